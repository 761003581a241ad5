namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    partial class SelectEventForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectEventForm));
            this.gbSysVarSelEvent = new System.Windows.Forms.GroupBox();
            this.selectionControlEvent = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.toolStripSaveAndClose = new System.Windows.Forms.ToolStrip();
            this.btnSaveAndClose = new System.Windows.Forms.ToolStripButton();
            this.gbSysVarSelEvent.SuspendLayout();
            this.toolStripSaveAndClose.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSysVarSelEvent
            // 
            this.gbSysVarSelEvent.Controls.Add(this.selectionControlEvent);
            resources.ApplyResources(this.gbSysVarSelEvent, "gbSysVarSelEvent");
            this.gbSysVarSelEvent.Name = "gbSysVarSelEvent";
            this.gbSysVarSelEvent.TabStop = false;
            // 
            // selectionControlEvent
            // 
            this.selectionControlEvent.ClientComp = null;
            this.selectionControlEvent.DisableNewOption = false;
            this.selectionControlEvent.EnableGroupToolbar = true;
            this.selectionControlEvent.GlobalOnlyOverride = false;
            this.selectionControlEvent.GroupsEnabled = false;
            this.selectionControlEvent.GroupWhereClause = null;
            this.selectionControlEvent.Info = null;
            resources.ApplyResources(this.selectionControlEvent, "selectionControlEvent");
            this.selectionControlEvent.Name = "selectionControlEvent";
            this.selectionControlEvent.ObjectCountThreshold = 2500;
            this.selectionControlEvent.ObjectsEnabled = true;
            this.selectionControlEvent.ReadOnly = false;
            this.selectionControlEvent.SelectionColumns = null;
            this.selectionControlEvent.StaticDisplayList = null;
            this.selectionControlEvent.ValidPropertyList = new string[0];
            // 
            // toolStripSaveAndClose
            // 
            this.toolStripSaveAndClose.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSaveAndClose.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveAndClose});
            resources.ApplyResources(this.toolStripSaveAndClose, "toolStripSaveAndClose");
            this.toolStripSaveAndClose.Name = "toolStripSaveAndClose";
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.btnSaveAndClose, "btnSaveAndClose");
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Click += new System.EventHandler(this.click_SaveAndClose);
            // 
            // SelectEventForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripSaveAndClose);
            this.Controls.Add(this.gbSysVarSelEvent);
            this.Name = "SelectEventForm";
            this.gbSysVarSelEvent.ResumeLayout(false);
            this.toolStripSaveAndClose.ResumeLayout(false);
            this.toolStripSaveAndClose.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbSysVarSelEvent;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlEvent;
        private System.Windows.Forms.ToolStrip toolStripSaveAndClose;
        private System.Windows.Forms.ToolStripButton btnSaveAndClose;
    }
}
