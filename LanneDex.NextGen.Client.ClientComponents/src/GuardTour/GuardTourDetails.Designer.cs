namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    partial class GuardTourDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuardTourDetails));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnLogMessage = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageShowStops = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.toolStripDisplayDoc = new System.Windows.Forms.ToolStrip();
            this.btnDisplayDoc = new System.Windows.Forms.ToolStripButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvDocuments = new System.Windows.Forms.DataGridView();
            this.DocumentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Origin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxTourStatus = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LabelGuard = new System.Windows.Forms.Label();
            this.textBoxGuard = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelTourHadErrors = new System.Windows.Forms.Label();
            this.labelGuardInDuress = new System.Windows.Forms.Label();
            this.labelTourNotRunning = new System.Windows.Forms.Label();
            this.labelTourHasErrors = new System.Windows.Forms.Label();
            this.labelTourIsRunning = new System.Windows.Forms.Label();
            this.textBoxLastStop = new System.Windows.Forms.TextBox();
            this.textBoxPercentComplete = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxTourType = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.GuardTourDetailsHelpProvider = new System.Windows.Forms.HelpProvider();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageShowStops.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.toolStripDisplayDoc.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocuments)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnLogMessage});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // btnLogMessage
            // 
            resources.ApplyResources(this.btnLogMessage, "btnLogMessage");
            this.btnLogMessage.Name = "btnLogMessage";
            this.btnLogMessage.Click += new System.EventHandler(this.btnLogMessage_Click);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageShowStops);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageShowStops
            // 
            this.tabPageShowStops.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPageShowStops, "tabPageShowStops");
            this.tabPageShowStops.Name = "tabPageShowStops";
            this.tabPageShowStops.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.toolStripDisplayDoc);
            this.tabPage1.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // toolStripDisplayDoc
            // 
            this.toolStripDisplayDoc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDisplayDoc});
            resources.ApplyResources(this.toolStripDisplayDoc, "toolStripDisplayDoc");
            this.toolStripDisplayDoc.Name = "toolStripDisplayDoc";
            // 
            // btnDisplayDoc
            // 
            this.btnDisplayDoc.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.viewdocument;
            resources.ApplyResources(this.btnDisplayDoc, "btnDisplayDoc");
            this.btnDisplayDoc.Name = "btnDisplayDoc";
            this.btnDisplayDoc.Click += new System.EventHandler(this.btnDisplayDoc_Click);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.dgvDocuments);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // dgvDocuments
            // 
            this.dgvDocuments.AllowUserToAddRows = false;
            this.dgvDocuments.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvDocuments, "dgvDocuments");
            this.dgvDocuments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DocumentName,
            this.Origin,
            this.Description});
            this.dgvDocuments.MultiSelect = false;
            this.dgvDocuments.Name = "dgvDocuments";
            this.dgvDocuments.RowTemplate.Height = 24;
            this.dgvDocuments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // DocumentName
            // 
            this.DocumentName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.DocumentName.FillWeight = 300F;
            resources.ApplyResources(this.DocumentName, "DocumentName");
            this.DocumentName.Name = "DocumentName";
            this.DocumentName.ReadOnly = true;
            // 
            // Origin
            // 
            this.Origin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Origin.FillWeight = 200F;
            resources.ApplyResources(this.Origin, "Origin");
            this.Origin.Name = "Origin";
            this.Origin.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Description.FillWeight = 300F;
            resources.ApplyResources(this.Description, "Description");
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            // 
            // textBoxTourStatus
            // 
            resources.ApplyResources(this.textBoxTourStatus, "textBoxTourStatus");
            this.textBoxTourStatus.Name = "textBoxTourStatus";
            this.textBoxTourStatus.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // LabelGuard
            // 
            resources.ApplyResources(this.LabelGuard, "LabelGuard");
            this.LabelGuard.Name = "LabelGuard";
            // 
            // textBoxGuard
            // 
            resources.ApplyResources(this.textBoxGuard, "textBoxGuard");
            this.textBoxGuard.Name = "textBoxGuard";
            this.textBoxGuard.ReadOnly = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelTourHadErrors);
            this.groupBox4.Controls.Add(this.labelGuardInDuress);
            this.groupBox4.Controls.Add(this.labelTourNotRunning);
            this.groupBox4.Controls.Add(this.labelTourHasErrors);
            this.groupBox4.Controls.Add(this.labelTourIsRunning);
            this.groupBox4.Controls.Add(this.textBoxLastStop);
            this.groupBox4.Controls.Add(this.textBoxPercentComplete);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.textBoxTourType);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.textBoxGuard);
            this.groupBox4.Controls.Add(this.textBoxTourStatus);
            this.groupBox4.Controls.Add(this.LabelGuard);
            this.groupBox4.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // labelTourHadErrors
            // 
            resources.ApplyResources(this.labelTourHadErrors, "labelTourHadErrors");
            this.labelTourHadErrors.Name = "labelTourHadErrors";
            this.GuardTourDetailsHelpProvider.SetShowHelp(this.labelTourHadErrors, ((bool)(resources.GetObject("labelTourHadErrors.ShowHelp"))));
            // 
            // labelGuardInDuress
            // 
            resources.ApplyResources(this.labelGuardInDuress, "labelGuardInDuress");
            this.labelGuardInDuress.ForeColor = System.Drawing.Color.Red;
            this.labelGuardInDuress.Name = "labelGuardInDuress";
            this.GuardTourDetailsHelpProvider.SetShowHelp(this.labelGuardInDuress, ((bool)(resources.GetObject("labelGuardInDuress.ShowHelp"))));
            // 
            // labelTourNotRunning
            // 
            resources.ApplyResources(this.labelTourNotRunning, "labelTourNotRunning");
            this.labelTourNotRunning.Name = "labelTourNotRunning";
            this.GuardTourDetailsHelpProvider.SetShowHelp(this.labelTourNotRunning, ((bool)(resources.GetObject("labelTourNotRunning.ShowHelp"))));
            // 
            // labelTourHasErrors
            // 
            resources.ApplyResources(this.labelTourHasErrors, "labelTourHasErrors");
            this.labelTourHasErrors.Name = "labelTourHasErrors";
            // 
            // labelTourIsRunning
            // 
            resources.ApplyResources(this.labelTourIsRunning, "labelTourIsRunning");
            this.labelTourIsRunning.Name = "labelTourIsRunning";
            this.GuardTourDetailsHelpProvider.SetShowHelp(this.labelTourIsRunning, ((bool)(resources.GetObject("labelTourIsRunning.ShowHelp"))));
            // 
            // textBoxLastStop
            // 
            resources.ApplyResources(this.textBoxLastStop, "textBoxLastStop");
            this.textBoxLastStop.Name = "textBoxLastStop";
            this.textBoxLastStop.ReadOnly = true;
            // 
            // textBoxPercentComplete
            // 
            resources.ApplyResources(this.textBoxPercentComplete, "textBoxPercentComplete");
            this.textBoxPercentComplete.Name = "textBoxPercentComplete";
            this.textBoxPercentComplete.ReadOnly = true;
            this.GuardTourDetailsHelpProvider.SetShowHelp(this.textBoxPercentComplete, ((bool)(resources.GetObject("textBoxPercentComplete.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.GuardTourDetailsHelpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxTourType
            // 
            resources.ApplyResources(this.textBoxTourType, "textBoxTourType");
            this.textBoxTourType.Name = "textBoxTourType";
            this.textBoxTourType.ReadOnly = true;
            this.GuardTourDetailsHelpProvider.SetShowHelp(this.textBoxTourType, ((bool)(resources.GetObject("textBoxTourType.ShowHelp"))));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // GuardTourDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "GuardTourDetails";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GuardTourDetails_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageShowStops.ResumeLayout(false);
            this.tabPageShowStops.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.toolStripDisplayDoc.ResumeLayout(false);
            this.toolStripDisplayDoc.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocuments)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnLogMessage;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageShowStops;
        private System.Windows.Forms.TextBox textBoxTourStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ToolStrip toolStripDisplayDoc;
        private System.Windows.Forms.ToolStripButton btnDisplayDoc;
        private System.Windows.Forms.DataGridView dgvDocuments;
        private System.Windows.Forms.Label LabelGuard;
        private System.Windows.Forms.TextBox textBoxGuard;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBoxTourType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxLastStop;
        private System.Windows.Forms.TextBox textBoxPercentComplete;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelTourHasErrors;
        private System.Windows.Forms.Label labelTourIsRunning;
        private System.Windows.Forms.Label labelTourNotRunning;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocumentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Origin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.Label labelGuardInDuress;
        private System.Windows.Forms.Label labelTourHadErrors;
        private System.Windows.Forms.HelpProvider GuardTourDetailsHelpProvider;
    }
}
