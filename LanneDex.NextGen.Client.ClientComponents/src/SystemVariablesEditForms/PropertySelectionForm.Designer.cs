namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    partial class PropertySelectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertySelectionForm));
            this.toolStripSaveAndClose = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnSaveClose = new System.Windows.Forms.ToolStripButton();
            this.gbSysVarSelProperty = new System.Windows.Forms.GroupBox();
            this.txHelpText = new System.Windows.Forms.TextBox();
            this.cbProperty = new System.Windows.Forms.ComboBox();
            this.labelSelProperty = new System.Windows.Forms.Label();
            this.toolStripSaveAndClose.SuspendLayout();
            this.gbSysVarSelProperty.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSaveAndClose
            // 
            this.toolStripSaveAndClose.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnSaveClose});
            resources.ApplyResources(this.toolStripSaveAndClose, "toolStripSaveAndClose");
            this.toolStripSaveAndClose.Name = "toolStripSaveAndClose";
            // 
            // toolStripBtnSaveClose
            // 
            this.toolStripBtnSaveClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripBtnSaveClose, "toolStripBtnSaveClose");
            this.toolStripBtnSaveClose.Name = "toolStripBtnSaveClose";
            this.toolStripBtnSaveClose.Click += new System.EventHandler(this.toolStripBtnSaveClose_Click);
            // 
            // gbSysVarSelProperty
            // 
            this.gbSysVarSelProperty.Controls.Add(this.txHelpText);
            this.gbSysVarSelProperty.Controls.Add(this.cbProperty);
            this.gbSysVarSelProperty.Controls.Add(this.labelSelProperty);
            resources.ApplyResources(this.gbSysVarSelProperty, "gbSysVarSelProperty");
            this.gbSysVarSelProperty.Name = "gbSysVarSelProperty";
            this.gbSysVarSelProperty.TabStop = false;
            // 
            // txHelpText
            // 
            this.txHelpText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txHelpText, "txHelpText");
            this.txHelpText.Name = "txHelpText";
            this.txHelpText.ReadOnly = true;
            // 
            // cbProperty
            // 
            this.cbProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProperty.FormattingEnabled = true;
            resources.ApplyResources(this.cbProperty, "cbProperty");
            this.cbProperty.Name = "cbProperty";
            // 
            // labelSelProperty
            // 
            resources.ApplyResources(this.labelSelProperty, "labelSelProperty");
            this.labelSelProperty.Name = "labelSelProperty";
            // 
            // PropertySelectionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbSysVarSelProperty);
            this.Controls.Add(this.toolStripSaveAndClose);
            this.Name = "PropertySelectionForm";
            this.toolStripSaveAndClose.ResumeLayout(false);
            this.toolStripSaveAndClose.PerformLayout();
            this.gbSysVarSelProperty.ResumeLayout(false);
            this.gbSysVarSelProperty.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripSaveAndClose;
        private System.Windows.Forms.ToolStripButton toolStripBtnSaveClose;
        private System.Windows.Forms.GroupBox gbSysVarSelProperty;
        private System.Windows.Forms.Label labelSelProperty;
        private System.Windows.Forms.ComboBox cbProperty;
        private System.Windows.Forms.TextBox txHelpText;
    }
}
