namespace LanneDex.NextGen.Client.ClientComponents.ExplorerBar
{
    partial class ExplorerBarEditControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplorerBarEditControl));
            this.explorerBarHelpProvider = new System.Windows.Forms.HelpProvider();
            this.explorerBarBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.explorerBarToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.explorerBarErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ExternalApplicationsPage = new System.Windows.Forms.TabPage();
            this.externalApplicationsGridView = new System.Windows.Forms.DataGridView();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.AddThirdPartyApp = new System.Windows.Forms.ToolStripButton();
            this.removeThirdPartyApp = new System.Windows.Forms.ToolStripButton();
            this.toolStripGeneral = new System.Windows.Forms.ToolStrip();
            this.AddGroup = new System.Windows.Forms.ToolStripButton();
            this.RemoveGroup = new System.Windows.Forms.ToolStripButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.GeneralPane = new System.Windows.Forms.TabPage();
            this.groupsDataGrid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarErrorProvider)).BeginInit();
            this.ExternalApplicationsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.externalApplicationsGridView)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.toolStripGeneral.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.GeneralPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupsDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // explorerBarErrorProvider
            // 
            this.explorerBarErrorProvider.ContainerControl = this;
            // 
            // ExternalApplicationsPage
            // 
            this.ExternalApplicationsPage.Controls.Add(this.externalApplicationsGridView);
            this.ExternalApplicationsPage.Controls.Add(this.toolStrip);
            resources.ApplyResources(this.ExternalApplicationsPage, "ExternalApplicationsPage");
            this.ExternalApplicationsPage.Name = "ExternalApplicationsPage";
            // 
            // externalApplicationsGridView
            // 
            this.externalApplicationsGridView.AllowUserToAddRows = false;
            this.externalApplicationsGridView.AllowUserToResizeRows = false;
            this.externalApplicationsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.externalApplicationsGridView, "externalApplicationsGridView");
            this.externalApplicationsGridView.Name = "externalApplicationsGridView";
            this.externalApplicationsGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddThirdPartyApp,
            this.removeThirdPartyApp});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // AddThirdPartyApp
            // 
            resources.ApplyResources(this.AddThirdPartyApp, "AddThirdPartyApp");
            this.AddThirdPartyApp.Name = "AddThirdPartyApp";
            this.AddThirdPartyApp.Click += new System.EventHandler(this.AddThirdPartyApp_Click);
            // 
            // removeThirdPartyApp
            // 
            resources.ApplyResources(this.removeThirdPartyApp, "removeThirdPartyApp");
            this.removeThirdPartyApp.Name = "removeThirdPartyApp";
            this.removeThirdPartyApp.Click += new System.EventHandler(this.removeThirdPartyApp_Click);
            // 
            // toolStripGeneral
            // 
            this.toolStripGeneral.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripGeneral.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddGroup,
            this.RemoveGroup});
            resources.ApplyResources(this.toolStripGeneral, "toolStripGeneral");
            this.toolStripGeneral.Name = "toolStripGeneral";
            // 
            // AddGroup
            // 
            this.AddGroup.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Add;
            this.AddGroup.Name = "AddGroup";
            resources.ApplyResources(this.AddGroup, "AddGroup");
            this.AddGroup.Click += new System.EventHandler(this.AddGroup_Click);
            // 
            // RemoveGroup
            // 
            this.RemoveGroup.Image = global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Remove;
            this.RemoveGroup.Name = "RemoveGroup";
            resources.ApplyResources(this.RemoveGroup, "RemoveGroup");
            this.RemoveGroup.Click += new System.EventHandler(this.RemoveGroup_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.GeneralPane);
            this.tabControl.Controls.Add(this.ExternalApplicationsPage);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // GeneralPane
            // 
            this.GeneralPane.Controls.Add(this.groupsDataGrid);
            this.GeneralPane.Controls.Add(this.toolStripGeneral);
            resources.ApplyResources(this.GeneralPane, "GeneralPane");
            this.GeneralPane.Name = "GeneralPane";
            // 
            // groupsDataGrid
            // 
            this.groupsDataGrid.AllowUserToAddRows = false;
            this.groupsDataGrid.AllowUserToDeleteRows = false;
            this.groupsDataGrid.AllowUserToResizeColumns = false;
            this.groupsDataGrid.AllowUserToResizeRows = false;
            this.groupsDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.groupsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.groupsDataGrid, "groupsDataGrid");
            this.groupsDataGrid.MultiSelect = false;
            this.groupsDataGrid.Name = "groupsDataGrid";
            this.groupsDataGrid.RowHeadersVisible = true;
            this.groupsDataGrid.ShowEditingIcon = true;
            // 
            // ExplorerBarEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "ExplorerBarEditControl";
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarErrorProvider)).EndInit();
            this.ExternalApplicationsPage.ResumeLayout(false);
            this.ExternalApplicationsPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.externalApplicationsGridView)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.toolStripGeneral.ResumeLayout(false);
            this.toolStripGeneral.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.GeneralPane.ResumeLayout(false);
            this.GeneralPane.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupsDataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.HelpProvider explorerBarHelpProvider;
        private System.Windows.Forms.BindingSource explorerBarBindingSource;
        private System.Windows.Forms.ToolTip explorerBarToolTip;
        private System.Windows.Forms.ErrorProvider explorerBarErrorProvider;
        private System.Windows.Forms.TabPage ExternalApplicationsPage;
        private System.Windows.Forms.DataGridView externalApplicationsGridView;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton AddThirdPartyApp;
        private System.Windows.Forms.ToolStripButton removeThirdPartyApp;
        private System.Windows.Forms.ToolStrip toolStripGeneral;
        private System.Windows.Forms.ToolStripButton AddGroup;
        private System.Windows.Forms.ToolStripButton RemoveGroup;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage GeneralPane;
        private System.Windows.Forms.DataGridView groupsDataGrid;
    }
}
