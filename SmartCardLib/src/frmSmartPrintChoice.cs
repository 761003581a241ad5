/*
 * A dialog that shows a list of template names and lets the user choose whether a smart card is
 * printed, programmed, or both. The caller passes the names, a device type and a resource manager.
 * On load, the names are copied into the combo box, and the radio group is hidden unless the
 * device is BadgerPlus. OK or Cancel sets the PrintCard and ProgramCard flags and the
 * DialogResult, which the caller reads after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace SmartCardLib
{
    public class frmSmartPrintChoice : Form
    {
        List<String> _names;
        IniFileLib.SmartCardInfo.DeviceTypes _type;
        internal GroupBox choiceGroup;
        internal RadioButton printRadio;
        internal RadioButton allRadio;
        internal RadioButton programRadio;
        private Button cancelButton;
        private Button okButton;
        private ToolTip toolTip1;
        private GroupBox templateGroup;
        internal TextBox TextBox2;
        internal ComboBox templateCombo;
        private HelpProvider helpProvider1;
        bool _printCard = false;
        bool _programCard = false;
        ResourceManager _resources = null;
        private IContainer components = null;

        public frmSmartPrintChoice(List<String> names, IniFileLib.SmartCardInfo.DeviceTypes type, ResourceManager resources)
        {
            InitializeComponent();
            _names = names;
            _type = type;
            _resources = resources;
        }

        private void frmSmartPrintChoice_Load(object sender, EventArgs e)
        {
            // Only BadgerPlus offers the three-way choice. For other devices the group is hidden,
            // and the form shrinks by the group's height so no blank gap is left.
            if (_type != IniFileLib.SmartCardInfo.DeviceTypes.BadgerPlus)
            {
                choiceGroup.Visible = false;
                this.Size = new Size(Size.Width, Size.Height - choiceGroup.Height);
            }

            // With an empty list there is nothing to pick, so the dialog reports the error, clears
            // both flags and closes with Cancel from inside Load.
            if (_names.Count < 1)
            {
                MessageBox.Show(_resources.GetString("NoTemplates.Text"), _resources.GetString("CCureIdError.Text"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this._programCard = false;
                this._printCard = false;
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else
            {
                for (int i = 0; i < _names.Count; i++)
                {
                    templateCombo.Items.Add(_names[i]);
                }
                // The list is non-empty in this branch, so index 0 always exists and the first
                // template starts selected.
                templateCombo.SelectedIndex = 0;
                this.TopLevel = true;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Device type overrides the radios: Encode only programs and BadgerPlusThermal always
            // does both. Otherwise, if neither allRadio nor printRadio is checked, the result
            // falls through to program-only.
            if (_type == IniFileLib.SmartCardInfo.DeviceTypes.Encode)
            {
                _programCard = true;
                _printCard = false;
            }
            else if (_type == IniFileLib.SmartCardInfo.DeviceTypes.BadgerPlusThermal)
            {
                _programCard = true;
                this._printCard = true;
            }
            else if (allRadio.Checked)
            {
                _programCard = true;
                _printCard = true;
            }
            else if (printRadio.Checked)
            {
                _programCard = false;
                _printCard = true;
            }
            else
            {
                _programCard = true;
                _printCard = false;
            }
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this._programCard = false;
            this._printCard = false;
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void templateCombo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Discards every typed character, so the combo text cannot be edited by typing.
            e.Handled = true;
        }

        /// <summary>
        /// Read by the caller after the dialog closes. Cancel and the empty-list path leave it
        /// false.
        /// </summary>
        public bool PrintCard
        {
            get
            {
                return this._printCard; 
            }
            set
            {
                this._printCard = value; 
            }
        }

        public bool ProgramCard
        {
            get
            {
                return this._programCard;
            }
            set
            {
                this._programCard = value;
            }
        }

        /// <summary>
        /// The components container owns the tooltip, so disposing it releases that too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, sizes and positions come from the form's resources through ApplyResources, not
        /// from values set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSmartPrintChoice));
            this.choiceGroup = new GroupBox();
            this.printRadio = new RadioButton();
            this.allRadio = new RadioButton();
            this.programRadio = new RadioButton();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.templateGroup = new GroupBox();
            this.TextBox2 = new TextBox();
            this.templateCombo = new ComboBox();
            this.helpProvider1 = new HelpProvider();
            this.choiceGroup.SuspendLayout();
            this.templateGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // choiceGroup
            // 
            this.choiceGroup.Controls.Add(this.printRadio);
            this.choiceGroup.Controls.Add(this.allRadio);
            this.choiceGroup.Controls.Add(this.programRadio);
            resources.ApplyResources(this.choiceGroup, "choiceGroup");
            this.choiceGroup.Name = "choiceGroup";
            this.choiceGroup.TabStop = false;
            // 
            // printRadio
            // 
            resources.ApplyResources(this.printRadio, "printRadio");
            this.printRadio.Name = "printRadio";
            this.printRadio.TabStop = true;
            this.printRadio.UseVisualStyleBackColor = true;
            // 
            // allRadio
            // 
            resources.ApplyResources(this.allRadio, "allRadio");
            this.allRadio.Name = "allRadio";
            this.allRadio.TabStop = true;
            this.allRadio.UseVisualStyleBackColor = true;
            // 
            // programRadio
            // 
            resources.ApplyResources(this.programRadio, "programRadio");
            this.programRadio.Name = "programRadio";
            this.programRadio.TabStop = true;
            this.programRadio.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // templateGroup
            // 
            this.templateGroup.Controls.Add(this.TextBox2);
            this.templateGroup.Controls.Add(this.templateCombo);
            resources.ApplyResources(this.templateGroup, "templateGroup");
            this.templateGroup.Name = "templateGroup";
            this.templateGroup.TabStop = false;
            // 
            // TextBox2
            // 
            this.TextBox2.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.TextBox2, "TextBox2");
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.ReadOnly = true;
            // 
            // templateCombo
            // 
            this.templateCombo.FormattingEnabled = true;
            resources.ApplyResources(this.templateCombo, "templateCombo");
            this.templateCombo.Name = "templateCombo";
            this.templateCombo.KeyPress += new KeyPressEventHandler(this.templateCombo_KeyPress);
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // frmSmartPrintChoice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.templateGroup);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.choiceGroup);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSmartPrintChoice";
            this.ShowIcon = false;
            this.Load += new EventHandler(this.frmSmartPrintChoice_Load);
            this.choiceGroup.ResumeLayout(false);
            this.choiceGroup.PerformLayout();
            this.templateGroup.ResumeLayout(false);
            this.templateGroup.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
