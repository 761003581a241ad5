namespace LanneDex.NextGen.Client.Navigation
{
    partial class Configure
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ErrorProvider errorProviderConfig;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabAdmin;
        private System.Windows.Forms.GroupBox gbxGeneral;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewAppSet;
        private System.Windows.Forms.ToolTip toolTipConfig;
        private System.Windows.Forms.HelpProvider ConfigureHelpProvider;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnServer;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPort;
        private System.Windows.Forms.Button btnDefault;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configure));
            this.btnSave = new System.Windows.Forms.Button();
            this.errorProviderConfig = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabAdmin = new System.Windows.Forms.TabPage();
            this.btnDefault = new System.Windows.Forms.Button();
            this.gbxGeneral = new System.Windows.Forms.GroupBox();
            this.dataGridViewAppSet = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.columnKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnServer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTipConfig = new System.Windows.Forms.ToolTip(this.components);
            this.ConfigureHelpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderConfig)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabAdmin.SuspendLayout();
            this.gbxGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAppSet)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.toolTipConfig.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // errorProviderConfig
            // 
            this.errorProviderConfig.ContainerControl = this;
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabAdmin);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.toolTipConfig.SetToolTip(this.tabControl, resources.GetString("tabControl.ToolTip"));
            // 
            // tabAdmin
            // 
            this.tabAdmin.Controls.Add(this.btnDefault);
            this.tabAdmin.Controls.Add(this.gbxGeneral);
            this.tabAdmin.Controls.Add(this.btnSave);
            resources.ApplyResources(this.tabAdmin, "tabAdmin");
            this.tabAdmin.Name = "tabAdmin";
            this.toolTipConfig.SetToolTip(this.tabAdmin, resources.GetString("tabAdmin.ToolTip"));
            this.tabAdmin.UseVisualStyleBackColor = true;
            // 
            // btnDefault
            // 
            resources.ApplyResources(this.btnDefault, "btnDefault");
            this.btnDefault.Name = "btnDefault";
            this.ConfigureHelpProvider.SetShowHelp(this.btnDefault, ((bool)(resources.GetObject("btnDefault.ShowHelp"))));
            this.toolTipConfig.SetToolTip(this.btnDefault, resources.GetString("btnDefault.ToolTip"));
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // gbxGeneral
            // 
            resources.ApplyResources(this.gbxGeneral, "gbxGeneral");
            this.gbxGeneral.Controls.Add(this.dataGridViewAppSet);
            this.gbxGeneral.Name = "gbxGeneral";
            this.gbxGeneral.TabStop = false;
            // 
            // dataGridViewAppSet
            // 
            this.dataGridViewAppSet.AllowUserToAddRows = false;
            this.dataGridViewAppSet.AllowUserToDeleteRows = false;
            this.dataGridViewAppSet.AllowUserToResizeColumns = false;
            this.dataGridViewAppSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAppSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnKey,
            this.columnServer,
            this.columnPort});
            this.dataGridViewAppSet.ControlChanged = true;
            resources.ApplyResources(this.dataGridViewAppSet, "dataGridViewAppSet");
            this.dataGridViewAppSet.InvalidValueText = null;
            this.dataGridViewAppSet.Name = "dataGridViewAppSet";
            this.dataGridViewAppSet.OutOfRangeErrorText = null;
            this.toolTipConfig.SetToolTip(this.dataGridViewAppSet, resources.GetString("dataGridViewAppSet.ToolTip"));
            this.dataGridViewAppSet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAppSet_CellValueChanged);
            // 
            // columnKey
            // 
            this.columnKey.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnKey, "columnKey");
            this.columnKey.Name = "columnKey";
            this.columnKey.ReadOnly = true;
            // 
            // columnServer
            // 
            this.columnServer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnServer, "columnServer");
            this.columnServer.Name = "columnServer";
            this.columnServer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnServer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnPort
            // 
            this.columnPort.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.columnPort, "columnPort");
            this.columnPort.MaxInputLength = 5;
            this.columnPort.Name = "columnPort";
            this.columnPort.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Configure
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "Configure";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Configure_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderConfig)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabAdmin.ResumeLayout(false);
            this.tabAdmin.PerformLayout();
            this.gbxGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAppSet)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
