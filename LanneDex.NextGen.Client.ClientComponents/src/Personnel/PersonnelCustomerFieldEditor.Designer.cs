namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    partial class PersonnelCustomerFieldEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsButtonSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel tsLabelID;
        private System.Windows.Forms.ToolStripLabel tsLabelIdValue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tsLabelNewText;
        private System.Windows.Forms.ToolStripTextBox tsTextBoxNewText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tsLabelLanguage;
        private System.Windows.Forms.ToolStripComboBox tsComboBoxLanguage;
        private System.Windows.Forms.ToolStripLabel tsLabelVisible;
        private System.Windows.Forms.ToolStripComboBox tsComboBoxVisible;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Panel panelParent;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.ToolStripButton tsButtonPublish;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonnelCustomerFieldEditor));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLabelID = new System.Windows.Forms.ToolStripLabel();
            this.tsLabelIdValue = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLabelNewText = new System.Windows.Forms.ToolStripLabel();
            this.tsTextBoxNewText = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLabelVisible = new System.Windows.Forms.ToolStripLabel();
            this.tsComboBoxVisible = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLabelLanguage = new System.Windows.Forms.ToolStripLabel();
            this.tsComboBoxLanguage = new System.Windows.Forms.ToolStripComboBox();
            this.tsButtonPublish = new System.Windows.Forms.ToolStripButton();
            this.panelParent = new System.Windows.Forms.Panel();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsButtonSave,
            this.toolStripSeparator2,
            this.tsLabelID,
            this.tsLabelIdValue,
            this.toolStripSeparator1,
            this.tsLabelNewText,
            this.tsTextBoxNewText,
            this.toolStripSeparator3,
            this.tsLabelVisible,
            this.tsComboBoxVisible,
            this.toolStripSeparator4,
            this.tsLabelLanguage,
            this.tsComboBoxLanguage,
            this.tsButtonPublish});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsButtonSave
            // 
            this.tsButtonSave.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Save;
            resources.ApplyResources(this.tsButtonSave, "tsButtonSave");
            this.tsButtonSave.Name = "tsButtonSave";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsLabelID
            // 
            this.tsLabelID.Name = "tsLabelID";
            resources.ApplyResources(this.tsLabelID, "tsLabelID");
            // 
            // tsLabelIdValue
            // 
            this.tsLabelIdValue.Name = "tsLabelIdValue";
            resources.ApplyResources(this.tsLabelIdValue, "tsLabelIdValue");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsLabelNewText
            // 
            this.tsLabelNewText.Name = "tsLabelNewText";
            resources.ApplyResources(this.tsLabelNewText, "tsLabelNewText");
            // 
            // tsTextBoxNewText
            // 
            this.tsTextBoxNewText.Name = "tsTextBoxNewText";
            resources.ApplyResources(this.tsTextBoxNewText, "tsTextBoxNewText");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsLabelVisible
            // 
            this.tsLabelVisible.Name = "tsLabelVisible";
            resources.ApplyResources(this.tsLabelVisible, "tsLabelVisible");
            // 
            // tsComboBoxVisible
            // 
            this.tsComboBoxVisible.AutoToolTip = true;
            this.tsComboBoxVisible.Name = "tsComboBoxVisible";
            resources.ApplyResources(this.tsComboBoxVisible, "tsComboBoxVisible");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsLabelLanguage
            // 
            this.tsLabelLanguage.Name = "tsLabelLanguage";
            resources.ApplyResources(this.tsLabelLanguage, "tsLabelLanguage");
            // 
            // tsComboBoxLanguage
            // 
            this.tsComboBoxLanguage.Name = "tsComboBoxLanguage";
            resources.ApplyResources(this.tsComboBoxLanguage, "tsComboBoxLanguage");
            this.tsComboBoxLanguage.Sorted = true;
            // 
            // tsButtonPublish
            // 
            resources.ApplyResources(this.tsButtonPublish, "tsButtonPublish");
            this.tsButtonPublish.Name = "tsButtonPublish";
            // 
            // panelParent
            // 
            resources.ApplyResources(this.panelParent, "panelParent");
            this.panelParent.Name = "panelParent";
            // 
            // PersonnelCustomerFieldEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelParent);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PersonnelCustomerFieldEditor";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
