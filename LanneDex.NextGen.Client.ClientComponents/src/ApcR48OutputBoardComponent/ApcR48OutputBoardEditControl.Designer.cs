namespace LanneDex.NextGen.Client.ClientComponents.ApcR48OutputBoardComponent
{
    partial class ApcR48OutputBoardEditControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TabPage tabPage110;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApcR48OutputBoardEditControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStripOutputs1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreateOutputs1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteOutputs1 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewOutputs1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxBoardIndex = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxACMBoard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelBoardIndex = new System.Windows.Forms.Label();
            this.labelBoard = new System.Windows.Forms.Label();
            this.labelController = new System.Windows.Forms.Label();
            this.Output17_32 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.toolStripOutputs2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreateOutputs2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteOutputs2 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewOutputs2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.Output33_48 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolStripOutputs3 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreateOutputs3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteOutputs3 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewOutputs3 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.GroupPage = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.ApcR48OutputBoardBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ApcR48OutputBoardErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ApcR48OutputBoardHelpProvider = new System.Windows.Forms.HelpProvider();
            this.ApcR48OutputBoardToolTip = new System.Windows.Forms.ToolTip(this.components);
            tabPage110 = new System.Windows.Forms.TabPage();
            tabPage110.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStripOutputs1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs1)).BeginInit();
            this.TabControl.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.Output17_32.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.toolStripOutputs2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs2)).BeginInit();
            this.Output33_48.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.toolStripOutputs3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs3)).BeginInit();
            this.GroupPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ApcR48OutputBoardBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApcR48OutputBoardErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPage110
            // 
            tabPage110.Controls.Add(this.groupBox1);
            resources.ApplyResources(tabPage110, "Output1_16");
            tabPage110.Name = "Output1_16";
            this.ApcR48OutputBoardHelpProvider.SetShowHelp(tabPage110, ((bool)(resources.GetObject("Output1_16.ShowHelp"))));
            tabPage110.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.toolStripOutputs1);
            this.groupBox1.Controls.Add(this.dataGridViewOutputs1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.ApcR48OutputBoardHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // toolStripOutputs1
            // 
            this.toolStripOutputs1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOutputs1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateOutputs1,
            this.toolStripButtonDeleteOutputs1});
            resources.ApplyResources(this.toolStripOutputs1, "toolStripOutputs1");
            this.toolStripOutputs1.Name = "toolStripOutputs1";
            this.ApcR48OutputBoardHelpProvider.SetShowHelp(this.toolStripOutputs1, ((bool)(resources.GetObject("toolStripOutputs1.ShowHelp"))));
            this.toolStripOutputs1.TabStop = true;
            // 
            // toolStripButtonCreateOutputs1
            // 
            resources.ApplyResources(this.toolStripButtonCreateOutputs1, "toolStripButtonCreateOutputs1");
            this.toolStripButtonCreateOutputs1.Name = "toolStripButtonCreateOutputs1";
            // 
            // toolStripButtonDeleteOutputs1
            // 
            resources.ApplyResources(this.toolStripButtonDeleteOutputs1, "toolStripButtonDeleteOutputs1");
            this.toolStripButtonDeleteOutputs1.Name = "toolStripButtonDeleteOutputs1";
            // 
            // dataGridViewOutputs1
            // 
            this.dataGridViewOutputs1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewOutputs1.InvalidValueText = null;
            resources.ApplyResources(this.dataGridViewOutputs1, "dataGridViewOutputs1");
            this.dataGridViewOutputs1.Name = "dataGridViewOutputs1";
            this.dataGridViewOutputs1.OutOfRangeErrorText = null;
            this.ApcR48OutputBoardHelpProvider.SetShowHelp(this.dataGridViewOutputs1, ((bool)(resources.GetObject("dataGridViewOutputs1.ShowHelp"))));
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
            this.leftToolStripPanel.Name = "leftToolStripPanel";
            this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
            this.rightToolStripPanel.Name = "rightToolStripPanel";
            this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // topToolStripPanel
            // 
            resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
            this.topToolStripPanel.Name = "topToolStripPanel";
            this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
            this.bottomToolStripPanel.Name = "bottomToolStripPanel";
            this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.GeneralPage);
            this.TabControl.Controls.Add(tabPage110);
            this.TabControl.Controls.Add(this.Output17_32);
            this.TabControl.Controls.Add(this.Output33_48);
            this.TabControl.Controls.Add(this.GroupPage);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.ApcR48OutputBoardHelpProvider.SetShowHelp(this.TabControl, ((bool)(resources.GetObject("TabControl.ShowHelp"))));
            // 
            // GeneralPage
            // 
            this.GeneralPage.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBoxBoardIndex);
            this.groupBox3.Controls.Add(this.textBoxACMBoard);
            this.groupBox3.Controls.Add(this.textBoxController);
            this.groupBox3.Controls.Add(this.labelBoardIndex);
            this.groupBox3.Controls.Add(this.labelBoard);
            this.groupBox3.Controls.Add(this.labelController);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // textBoxBoardIndex
            // 
            this.textBoxBoardIndex.ControlChanged = true;
            resources.ApplyResources(this.textBoxBoardIndex, "textBoxBoardIndex");
            this.textBoxBoardIndex.Name = "textBoxBoardIndex";
            this.textBoxBoardIndex.ReadOnly = true;
            // 
            // textBoxACMBoard
            // 
            this.textBoxACMBoard.ControlChanged = true;
            resources.ApplyResources(this.textBoxACMBoard, "textBoxACMBoard");
            this.textBoxACMBoard.Name = "textBoxACMBoard";
            this.textBoxACMBoard.ReadOnly = true;
            // 
            // textBoxController
            // 
            this.textBoxController.ControlChanged = true;
            resources.ApplyResources(this.textBoxController, "textBoxController");
            this.textBoxController.Name = "textBoxController";
            this.textBoxController.ReadOnly = true;
            // 
            // labelBoardIndex
            // 
            resources.ApplyResources(this.labelBoardIndex, "labelBoardIndex");
            this.labelBoardIndex.Name = "labelBoardIndex";
            // 
            // labelBoard
            // 
            resources.ApplyResources(this.labelBoard, "labelBoard");
            this.labelBoard.Name = "labelBoard";
            // 
            // labelController
            // 
            resources.ApplyResources(this.labelController, "labelController");
            this.labelController.Name = "labelController";
            // 
            // Output17_32
            // 
            this.Output17_32.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.Output17_32, "Output17_32");
            this.Output17_32.Name = "Output17_32";
            this.Output17_32.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.toolStripOutputs2);
            this.groupBox4.Controls.Add(this.dataGridViewOutputs2);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.ApcR48OutputBoardHelpProvider.SetShowHelp(this.groupBox4, ((bool)(resources.GetObject("groupBox4.ShowHelp"))));
            this.groupBox4.TabStop = false;
            // 
            // toolStripOutputs2
            // 
            this.toolStripOutputs2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOutputs2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateOutputs2,
            this.toolStripButtonDeleteOutputs2});
            resources.ApplyResources(this.toolStripOutputs2, "toolStripOutputs2");
            this.toolStripOutputs2.Name = "toolStripOutputs2";
            this.ApcR48OutputBoardHelpProvider.SetShowHelp(this.toolStripOutputs2, ((bool)(resources.GetObject("toolStripOutputs2.ShowHelp"))));
            this.toolStripOutputs2.TabStop = true;
            // 
            // toolStripButtonCreateOutputs2
            // 
            resources.ApplyResources(this.toolStripButtonCreateOutputs2, "toolStripButtonCreateOutputs2");
            this.toolStripButtonCreateOutputs2.Name = "toolStripButtonCreateOutputs2";
            // 
            // toolStripButtonDeleteOutputs2
            // 
            resources.ApplyResources(this.toolStripButtonDeleteOutputs2, "toolStripButtonDeleteOutputs2");
            this.toolStripButtonDeleteOutputs2.Name = "toolStripButtonDeleteOutputs2";
            // 
            // dataGridViewOutputs2
            // 
            this.dataGridViewOutputs2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewOutputs2.InvalidValueText = null;
            resources.ApplyResources(this.dataGridViewOutputs2, "dataGridViewOutputs2");
            this.dataGridViewOutputs2.Name = "dataGridViewOutputs2";
            this.dataGridViewOutputs2.OutOfRangeErrorText = null;
            this.ApcR48OutputBoardHelpProvider.SetShowHelp(this.dataGridViewOutputs2, ((bool)(resources.GetObject("dataGridViewOutputs2.ShowHelp"))));
            // 
            // Output33_48
            // 
            this.Output33_48.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.Output33_48, "Output33_48");
            this.Output33_48.Name = "Output33_48";
            this.Output33_48.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.toolStripOutputs3);
            this.groupBox2.Controls.Add(this.dataGridViewOutputs3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.ApcR48OutputBoardHelpProvider.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // toolStripOutputs3
            // 
            this.toolStripOutputs3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOutputs3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateOutputs3,
            this.toolStripButtonDeleteOutputs3});
            resources.ApplyResources(this.toolStripOutputs3, "toolStripOutputs3");
            this.toolStripOutputs3.Name = "toolStripOutputs3";
            this.ApcR48OutputBoardHelpProvider.SetShowHelp(this.toolStripOutputs3, ((bool)(resources.GetObject("toolStripOutputs3.ShowHelp"))));
            this.toolStripOutputs3.TabStop = true;
            // 
            // toolStripButtonCreateOutputs3
            // 
            resources.ApplyResources(this.toolStripButtonCreateOutputs3, "toolStripButtonCreateOutputs3");
            this.toolStripButtonCreateOutputs3.Name = "toolStripButtonCreateOutputs3";
            // 
            // toolStripButtonDeleteOutputs3
            // 
            resources.ApplyResources(this.toolStripButtonDeleteOutputs3, "toolStripButtonDeleteOutputs3");
            this.toolStripButtonDeleteOutputs3.Name = "toolStripButtonDeleteOutputs3";
            // 
            // dataGridViewOutputs3
            // 
            this.dataGridViewOutputs3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewOutputs3.InvalidValueText = null;
            resources.ApplyResources(this.dataGridViewOutputs3, "dataGridViewOutputs3");
            this.dataGridViewOutputs3.Name = "dataGridViewOutputs3";
            this.dataGridViewOutputs3.OutOfRangeErrorText = null;
            this.ApcR48OutputBoardHelpProvider.SetShowHelp(this.dataGridViewOutputs3, ((bool)(resources.GetObject("dataGridViewOutputs3.ShowHelp"))));
            // 
            // GroupPage
            // 
            this.GroupPage.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.GroupPage, "GroupPage");
            this.GroupPage.Name = "GroupPage";
            this.GroupPage.UseVisualStyleBackColor = true;
            this.GroupPage.Enter += new System.EventHandler(this.GroupPage_Enter);
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.ApcR48OutputBoardHelpProvider.SetShowHelp(this.groupBoxGroups, ((bool)(resources.GetObject("groupBoxGroups.ShowHelp"))));
            this.groupBoxGroups.TabStop = false;
            // 
            // ApcR48OutputBoardErrorProvider
            // 
            this.ApcR48OutputBoardErrorProvider.ContainerControl = this;
            // 
            // ApcR48OutputBoardEditControl
            // 
            this.Controls.Add(this.TabControl);
            this.Name = "ApcR48OutputBoardEditControl";
            resources.ApplyResources(this, "$this");
            tabPage110.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStripOutputs1.ResumeLayout(false);
            this.toolStripOutputs1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs1)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.GeneralPage.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.Output17_32.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.toolStripOutputs2.ResumeLayout(false);
            this.toolStripOutputs2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs2)).EndInit();
            this.Output33_48.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.toolStripOutputs3.ResumeLayout(false);
            this.toolStripOutputs3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOutputs3)).EndInit();
            this.GroupPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ApcR48OutputBoardBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApcR48OutputBoardErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
