namespace LanneDex.NextGen.Client.ClientComponents.ApcI32InputBoardComponent
{
    partial class ApcI32InputBoardEditControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TabPage input1_16;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ApcI32InputBoardEditControl ) );
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.toolStripInputs1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreateInputs1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteInputs1 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewInputs1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ApcI32InputBoardBindingSource = new System.Windows.Forms.BindingSource( this.components );
            this.ApcI32InputBoardErrorProvider = new System.Windows.Forms.ErrorProvider( this.components );
            this.ApcI32InputBoardHelpProvider = new System.Windows.Forms.HelpProvider();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.General = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxBoardIndex = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxBoard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Input17_32 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.toolStripInputs2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCreateInputs2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteInputs2 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewInputs2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.Group = new System.Windows.Forms.TabPage();
            this.groupBox7 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.ApcI32InputBoardToolTip = new System.Windows.Forms.ToolTip( this.components );
            this.toolStripInputs = new System.Windows.Forms.ToolStrip();
            input1_16 = new System.Windows.Forms.TabPage();
            input1_16.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.toolStripInputs1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewInputs1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ApcI32InputBoardBindingSource ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ApcI32InputBoardErrorProvider ) ).BeginInit();
            this.tabControl1.SuspendLayout();
            this.General.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.Input17_32.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.toolStripInputs2.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewInputs2 ) ).BeginInit();
            this.Group.SuspendLayout();
            this.SuspendLayout();
            // 
            // Input1_16
            // 
            input1_16.Controls.Add( this.groupBox4 );
            resources.ApplyResources( input1_16, "Input1_16" );
            input1_16.Name = "Input1_16";
            this.ApcI32InputBoardHelpProvider.SetShowHelp( input1_16, ( (bool)( resources.GetObject( "Input1_16.ShowHelp" ) ) ) );
            input1_16.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add( this.toolStripInputs1 );
            this.groupBox4.Controls.Add( this.dataGridViewInputs1 );
            resources.ApplyResources( this.groupBox4, "groupBox4" );
            this.groupBox4.Name = "groupBox4";
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.groupBox4, ( (bool)( resources.GetObject( "groupBox4.ShowHelp" ) ) ) );
            this.groupBox4.TabStop = false;
            // 
            // toolStripInputs1
            // 
            this.toolStripInputs1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripInputs1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateInputs1,
            this.toolStripButtonDeleteInputs1} );
            resources.ApplyResources( this.toolStripInputs1, "toolStripInputs1" );
            this.toolStripInputs1.Name = "toolStripInputs1";
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.toolStripInputs1, ( (bool)( resources.GetObject( "toolStripInputs1.ShowHelp" ) ) ) );
            this.toolStripInputs1.TabStop = true;
            // 
            // toolStripButtonCreateInputs1
            // 
            resources.ApplyResources( this.toolStripButtonCreateInputs1, "toolStripButtonCreateInputs1" );
            this.toolStripButtonCreateInputs1.Name = "toolStripButtonCreateInputs1";
            // 
            // toolStripButtonDeleteInputs1
            // 
            resources.ApplyResources( this.toolStripButtonDeleteInputs1, "toolStripButtonDeleteInputs1" );
            this.toolStripButtonDeleteInputs1.Name = "toolStripButtonDeleteInputs1";
            // 
            // dataGridViewInputs1
            // 
            this.dataGridViewInputs1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewInputs1.InvalidValueText = null;
            resources.ApplyResources( this.dataGridViewInputs1, "dataGridViewInputs1" );
            this.dataGridViewInputs1.Name = "dataGridViewInputs1";
            this.dataGridViewInputs1.OutOfRangeErrorText = null;
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.dataGridViewInputs1, ( (bool)( resources.GetObject( "dataGridViewInputs1.ShowHelp" ) ) ) );
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources( this.leftToolStripPanel, "leftToolStripPanel" );
            this.leftToolStripPanel.Name = "leftToolStripPanel";
            this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding( 0 );
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources( this.rightToolStripPanel, "rightToolStripPanel" );
            this.rightToolStripPanel.Name = "rightToolStripPanel";
            this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding( 0 );
            // 
            // topToolStripPanel
            // 
            resources.ApplyResources( this.topToolStripPanel, "topToolStripPanel" );
            this.topToolStripPanel.Name = "topToolStripPanel";
            this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding( 0 );
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources( this.bottomToolStripPanel, "bottomToolStripPanel" );
            this.bottomToolStripPanel.Name = "bottomToolStripPanel";
            this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding( 0 );
            // 
            // ApcI32InputBoardErrorProvider
            // 
            this.ApcI32InputBoardErrorProvider.ContainerControl = this;
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = ( (long)( 0 ) );
            resources.ApplyResources( this.groupBoxGroups, "groupBoxGroups" );
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.groupBoxGroups, ( (bool)( resources.GetObject( "groupBoxGroups.ShowHelp" ) ) ) );
            this.groupBoxGroups.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add( this.General );
            this.tabControl1.Controls.Add( input1_16 );
            this.tabControl1.Controls.Add( this.Input17_32 );
            this.tabControl1.Controls.Add( this.Group );
            resources.ApplyResources( this.tabControl1, "tabControl1" );
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.tabControl1, ( (bool)( resources.GetObject( "tabControl1.ShowHelp" ) ) ) );
            // 
            // General
            // 
            this.General.Controls.Add( this.groupBox2 );
            resources.ApplyResources( this.General, "General" );
            this.General.Name = "General";
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.General, ( (bool)( resources.GetObject( "General.ShowHelp" ) ) ) );
            this.General.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add( this.textBoxBoardIndex );
            this.groupBox2.Controls.Add( this.textBoxBoard );
            this.groupBox2.Controls.Add( this.textBoxController );
            this.groupBox2.Controls.Add( this.label1 );
            this.groupBox2.Controls.Add( this.label2 );
            this.groupBox2.Controls.Add( this.label3 );
            resources.ApplyResources( this.groupBox2, "groupBox2" );
            this.groupBox2.Name = "groupBox2";
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.groupBox2, ( (bool)( resources.GetObject( "groupBox2.ShowHelp" ) ) ) );
            this.groupBox2.TabStop = false;
            // 
            // textBoxBoardIndex
            // 
            this.textBoxBoardIndex.ControlChanged = true;
            resources.ApplyResources( this.textBoxBoardIndex, "textBoxBoardIndex" );
            this.textBoxBoardIndex.Name = "textBoxBoardIndex";
            this.textBoxBoardIndex.ReadOnly = true;
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.textBoxBoardIndex, ( (bool)( resources.GetObject( "textBoxBoardIndex.ShowHelp" ) ) ) );
            // 
            // textBoxBoard
            // 
            this.textBoxBoard.ControlChanged = true;
            resources.ApplyResources( this.textBoxBoard, "textBoxBoard" );
            this.textBoxBoard.Name = "textBoxBoard";
            this.textBoxBoard.ReadOnly = true;
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.textBoxBoard, ( (bool)( resources.GetObject( "textBoxBoard.ShowHelp" ) ) ) );
            // 
            // textBoxController
            // 
            this.textBoxController.ControlChanged = true;
            resources.ApplyResources( this.textBoxController, "textBoxController" );
            this.textBoxController.Name = "textBoxController";
            this.textBoxController.ReadOnly = true;
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.textBoxController, ( (bool)( resources.GetObject( "textBoxController.ShowHelp" ) ) ) );
            // 
            // label1
            // 
            resources.ApplyResources( this.label1, "label1" );
            this.label1.Name = "label1";
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.label1, ( (bool)( resources.GetObject( "label1.ShowHelp" ) ) ) );
            // 
            // label2
            // 
            resources.ApplyResources( this.label2, "label2" );
            this.label2.Name = "label2";
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.label2, ( (bool)( resources.GetObject( "label2.ShowHelp" ) ) ) );
            // 
            // label3
            // 
            resources.ApplyResources( this.label3, "label3" );
            this.label3.Name = "label3";
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.label3, ( (bool)( resources.GetObject( "label3.ShowHelp" ) ) ) );
            // 
            // Input17_32
            // 
            this.Input17_32.Controls.Add( this.groupBox5 );
            resources.ApplyResources( this.Input17_32, "Input17_32" );
            this.Input17_32.Name = "Input17_32";
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.Input17_32, ( (bool)( resources.GetObject( "Input17_32.ShowHelp" ) ) ) );
            this.Input17_32.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add( this.toolStripInputs2 );
            this.groupBox5.Controls.Add( this.dataGridViewInputs2 );
            resources.ApplyResources( this.groupBox5, "groupBox5" );
            this.groupBox5.Name = "groupBox5";
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.groupBox5, ( (bool)( resources.GetObject( "groupBox5.ShowHelp" ) ) ) );
            this.groupBox5.TabStop = false;
            // 
            // toolStripInputs2
            // 
            this.toolStripInputs2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripInputs2.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreateInputs2,
            this.toolStripButtonDeleteInputs2} );
            resources.ApplyResources( this.toolStripInputs2, "toolStripInputs2" );
            this.toolStripInputs2.Name = "toolStripInputs2";
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.toolStripInputs2, ( (bool)( resources.GetObject( "toolStripInputs2.ShowHelp" ) ) ) );
            this.toolStripInputs2.TabStop = true;
            // 
            // toolStripButtonCreateInputs2
            // 
            resources.ApplyResources( this.toolStripButtonCreateInputs2, "toolStripButtonCreateInputs2" );
            this.toolStripButtonCreateInputs2.Name = "toolStripButtonCreateInputs2";
            // 
            // toolStripButtonDeleteInputs2
            // 
            resources.ApplyResources( this.toolStripButtonDeleteInputs2, "toolStripButtonDeleteInputs2" );
            this.toolStripButtonDeleteInputs2.Name = "toolStripButtonDeleteInputs2";
            // 
            // dataGridViewInputs2
            // 
            this.dataGridViewInputs2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewInputs2.InvalidValueText = null;
            resources.ApplyResources( this.dataGridViewInputs2, "dataGridViewInputs2" );
            this.dataGridViewInputs2.Name = "dataGridViewInputs2";
            this.dataGridViewInputs2.OutOfRangeErrorText = null;
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.dataGridViewInputs2, ( (bool)( resources.GetObject( "dataGridViewInputs2.ShowHelp" ) ) ) );
            // 
            // Group
            // 
            this.Group.Controls.Add( this.groupBox7 );
            resources.ApplyResources( this.Group, "Group" );
            this.Group.Name = "Group";
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.Group, ( (bool)( resources.GetObject( "Group.ShowHelp" ) ) ) );
            this.Group.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.ExtValue = ( (long)( 0 ) );
            resources.ApplyResources( this.groupBox7, "groupBox7" );
            this.groupBox7.Name = "groupBox7";
            this.ApcI32InputBoardHelpProvider.SetShowHelp( this.groupBox7, ( (bool)( resources.GetObject( "groupBox7.ShowHelp" ) ) ) );
            this.groupBox7.TabStop = false;
            // 
            // toolStripInputs
            // 
            resources.ApplyResources( this.toolStripInputs, "toolStripInputs" );
            this.toolStripInputs.Name = "toolStripInputs";
            // 
            // ApcI32InputBoardEditControl
            // 
            this.Controls.Add( this.tabControl1 );
            this.Name = "ApcI32InputBoardEditControl";
            resources.ApplyResources( this, "$this" );
            input1_16.ResumeLayout( false );
            this.groupBox4.ResumeLayout( false );
            this.groupBox4.PerformLayout();
            this.toolStripInputs1.ResumeLayout( false );
            this.toolStripInputs1.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewInputs1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ApcI32InputBoardBindingSource ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ApcI32InputBoardErrorProvider ) ).EndInit();
            this.tabControl1.ResumeLayout( false );
            this.General.ResumeLayout( false );
            this.groupBox2.ResumeLayout( false );
            this.groupBox2.PerformLayout();
            this.Input17_32.ResumeLayout( false );
            this.groupBox5.ResumeLayout( false );
            this.groupBox5.PerformLayout();
            this.toolStripInputs2.ResumeLayout( false );
            this.toolStripInputs2.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridViewInputs2 ) ).EndInit();
            this.Group.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ToolStrip toolStripInputs1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateInputs1;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteInputs1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewInputs1;
        private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        private System.Windows.Forms.BindingSource ApcI32InputBoardBindingSource;
        private System.Windows.Forms.ErrorProvider ApcI32InputBoardErrorProvider;
        private System.Windows.Forms.HelpProvider ApcI32InputBoardHelpProvider;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage General;
        private System.Windows.Forms.GroupBox groupBox2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxBoardIndex;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxBoard;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxController;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage Input17_32;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ToolStrip toolStripInputs2;
        private System.Windows.Forms.ToolStripButton toolStripButtonCreateInputs2;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteInputs2;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewInputs2;
        private System.Windows.Forms.TabPage Group;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBox7;
        private System.Windows.Forms.ToolTip ApcI32InputBoardToolTip;
        private System.Windows.Forms.ToolStrip toolStripInputs;
    }
}
