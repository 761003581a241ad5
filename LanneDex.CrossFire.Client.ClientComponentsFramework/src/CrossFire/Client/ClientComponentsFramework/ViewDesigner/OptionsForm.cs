/*
 * A dockable document pane that hosts option editors in a table layout. Callers add each editor
 * through AddOptionControl, which appends one labeled row per call. The designer setup limits
 * docking to the document area and hides the close button, so the pane cannot be docked to a side
 * or closed from its tab.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using WeifenLuo.WinFormsUI.Docking;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    /// <summary>
    /// This form provides the UI options
    /// </summary>
    public class OptionsForm : DockContent, IOptionsEditor
    {
        private IContainer components;
        /// <summary>
        /// Receives one row per AddOptionControl call, in call order.
        /// </summary>
        private TableLayoutControl tableOptions;

        public OptionsForm()
        {
            InitializeComponent();
        }

        #region IOptionsEditor Members

        public void AddOptionControl(string label, Control editor)
        {
            // Only the label and editor vary per call; the last two row arguments are always an
            // empty string and null.
            tableOptions.AppendRow(label, editor, "", null);
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.tableOptions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            this.SuspendLayout();
            // 
            // tableOptions
            // 
            resources.ApplyResources(this.tableOptions, "tableOptions");
            this.tableOptions.Name = "tableOptions";
            // 
            // OptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.tableOptions);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Name = "OptionsForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Document;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
