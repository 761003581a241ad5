/*
 * Lets the user edit portrait export settings and, on Export, checks them, saves them as the new
 * automatic-export defaults and closes with OK. The constructor loads the saved defaults into the
 * embedded settings control, and the caller later reads that control's current value through
 * ExportCommand. The Cancel button closes the form with Cancel without saving.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;
using Button = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    public class PersonnelPortraitExportForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PersonnelPortraitExportControl controlActionConfig;
        private Button buttonExport;
        private Button buttonCancel;
        private TableLayoutPanel panelButtons;
        private ErrorProvider errorProvider;
        private PersonnelPortraitExportSettings _settings = new PersonnelPortraitExportSettings();

        public PersonnelPortraitExportForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates controlActionConfig.
            controlActionConfig.Value = _settings.AutomaticExportDefaults;
        }

        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public PersonnelPortraitExportCommand ExportCommand
        {
            get
            {
                // Reads the control's value on each call rather than the saved settings.
                return controlActionConfig.Value;
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Clears any error icon left from a previous click so that only the current problem
            // shows.
            errorProvider.Clear();

            string errorPathNotExists;
            // A missing output folder keeps the form open. The error icon goes to the control's
            // top-left, pulled 20 pixels inward by the negative padding, and the method returns
            // before anything is saved.
            if (!Directory.Exists(controlActionConfig.Value.AbsoluteOutputPath))
            {
                errorPathNotExists = string.Format(
                                           Resources.ErrorFolderDoesNotExist,
                                           controlActionConfig.Value.AbsoluteOutputPath);

                errorProvider.SetIconAlignment(controlActionConfig, ErrorIconAlignment.TopLeft);
                errorProvider.SetIconPadding(controlActionConfig, -20);
                errorProvider.SetError(controlActionConfig, errorPathNotExists);
                return;
            }

            bool proceed;
            // Whitespace-only patterns count as empty. OK on the warning replaces the pattern with
            // PersonnelPortraitExportSettings.DefaultFilePattern and continues; Cancel leaves the
            // form open with nothing saved.
            if (string.IsNullOrEmpty(controlActionConfig.Value.FileNamePattern.Trim()))
            {
                DialogResult result = MessageBox.Show(
                    this,
                    Resources.ErrorFilePatternEmpty,
                    Resources.Error,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning);

                proceed = DialogResult.OK == result;

                if (proceed)
                {
                    controlActionConfig.Value.FileNamePattern = PersonnelPortraitExportSettings.DefaultFilePattern;
                }
            }
            else
            {
                proceed = true;
            }

            if (proceed)
            {
                // Save is called before DialogResult is set, so a close with OK always follows a
                // save of the current values.
                _settings.AutomaticExportDefaults = controlActionConfig.Value;
                _settings.Save();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// cleanup
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelPortraitExportForm));
            this.buttonExport = new Button();
            this.buttonCancel = new Button();
            this.panelButtons = new TableLayoutPanel();
            this.controlActionConfig = new PersonnelPortraitExportControl();
            this.errorProvider = new ErrorProvider(this.components);
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new EventHandler(this.buttonExport_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panelButtons
            // 
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Controls.Add(this.buttonExport, 0, 0);
            this.panelButtons.Controls.Add(this.buttonCancel, 1, 0);
            this.panelButtons.Name = "panelButtons";
            // 
            // controlActionConfig
            // 
            resources.ApplyResources(this.controlActionConfig, "controlActionConfig");
            this.controlActionConfig.EnableFolderBrowser = true;
            this.controlActionConfig.Name = "controlActionConfig";
            this.controlActionConfig.ShowQueryControl = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // PersonnelPortraitExportForm
            // 
            this.AcceptButton = this.buttonExport;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.controlActionConfig);
            this.Controls.Add(this.panelButtons);
            this.Name = "PersonnelPortraitExportForm";
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
