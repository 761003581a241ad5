namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    partial class VideoTourEditControl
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoTourEditControl));
            this.videoTourBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.videoTourErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.videoTourToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.loopingChkBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.previewButton = new System.Windows.Forms.Button();
            this.textOverlayChkBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.videoTourHelpProvider = new System.Windows.Forms.HelpProvider();
            this.tourInfo = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.videoTourDataGridView = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.ViewName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dwellTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dwellTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.preset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pattern = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.addToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.removeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.moveUpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.moveDownToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.videoTourBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoTourErrorProvider)).BeginInit();
            this.tourInfo.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoTourDataGridView)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // videoTourBindingSource
            // 
            this.videoTourBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.VideoObjects.VideoTour);
            // 
            // videoTourErrorProvider
            // 
			this.videoTourErrorProvider.ContainerControl = this;
            // 
            // loopingChkBox
            // 
            this.loopingChkBox.Checked = true;
            this.loopingChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.loopingChkBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.videoTourBindingSource, "Loop", true));
            resources.ApplyResources(this.loopingChkBox, "loopingChkBox");
            this.loopingChkBox.Name = "loopingChkBox";
            this.videoTourToolTip.SetToolTip(this.loopingChkBox, resources.GetString("loopingChkBox.ToolTip"));
            // 
            // previewButton
            // 
            resources.ApplyResources(this.previewButton, "previewButton");
            this.previewButton.Name = "previewButton";
            this.videoTourHelpProvider.SetShowHelp(this.previewButton, ((bool)(resources.GetObject("previewButton.ShowHelp"))));
            this.videoTourToolTip.SetToolTip(this.previewButton, resources.GetString("previewButton.ToolTip"));
            this.previewButton.Click += new System.EventHandler(this.previewButton_Click);
            // 
            // textOverlayChkBox
            // 
            this.textOverlayChkBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.videoTourBindingSource, "ShowText", true));
            resources.ApplyResources(this.textOverlayChkBox, "textOverlayChkBox");
            this.textOverlayChkBox.Name = "textOverlayChkBox";
            this.videoTourHelpProvider.SetShowHelp(this.textOverlayChkBox, ((bool)(resources.GetObject("textOverlayChkBox.ShowHelp"))));
            this.videoTourToolTip.SetToolTip(this.textOverlayChkBox, resources.GetString("textOverlayChkBox.ToolTip"));
            // 
            // tourInfo
            // 
            this.tourInfo.BackColor = System.Drawing.Color.Transparent;
            this.tourInfo.Controls.Add(this.groupBox5);
            this.tourInfo.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tourInfo, "tourInfo");
            this.tourInfo.Name = "tourInfo";
            this.tourInfo.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.videoTourDataGridView);
            this.groupBox5.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // videoTourDataGridView
            // 
            this.videoTourDataGridView.AllowUserToAddRows = false;
            this.videoTourDataGridView.AllowUserToDeleteRows = false;
            this.videoTourDataGridView.AllowUserToResizeColumns = false;
            this.videoTourDataGridView.AllowUserToResizeRows = false;
            this.videoTourDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.videoTourDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.videoTourDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.videoTourDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ViewName,
            this.gridType,
            this.dwellTime,
            this.preset,
            this.Pattern});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.videoTourDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.videoTourDataGridView, "videoTourDataGridView");
            this.videoTourDataGridView.MultiSelect = false;
            this.videoTourDataGridView.Name = "videoTourDataGridView";
            this.videoTourDataGridView.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.videoTourDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.videoTourDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.videoTourDataGridView.Sorted += new System.EventHandler(this.videoTourDataGridView_Sorted);
            this.videoTourDataGridView.Click += new System.EventHandler(this.videoTourDataGridView_Click);
            this.videoTourDataGridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.videoTourDataGridView_MouseDoubleClick);
            // 
            // ViewName
            // 
            this.ViewName.FillWeight = 193.6402F;
            resources.ApplyResources(this.ViewName, "ViewName");
            this.ViewName.Name = "ViewName";
            this.ViewName.ReadOnly = true;
            this.ViewName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridType
            // 
            this.gridType.FillWeight = 86.24861F;
            resources.ApplyResources(this.gridType, "gridType");
            this.gridType.Name = "gridType";
            this.gridType.ReadOnly = true;
            this.gridType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dwellTime
            // 
            this.dwellTime.FillWeight = 62.50909F;
            resources.ApplyResources(this.dwellTime, "dwellTime");
            this.dwellTime.Name = "dwellTime";
            this.dwellTime.ReadOnly = true;
            this.dwellTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // preset
            // 
            this.preset.FillWeight = 76.02211F;
            resources.ApplyResources(this.preset, "preset");
            this.preset.Name = "preset";
            this.preset.ReadOnly = true;
            this.preset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Pattern
            // 
            this.Pattern.FillWeight = 61.58008F;
            resources.ApplyResources(this.Pattern, "Pattern");
            this.Pattern.Name = "Pattern";
            this.Pattern.ReadOnly = true;
            this.Pattern.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripButton,
            this.removeToolStripButton,
            this.moveUpToolStripButton,
            this.moveDownToolStripButton});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // addToolStripButton
            // 
            resources.ApplyResources(this.addToolStripButton, "addToolStripButton");
            this.addToolStripButton.Name = "addToolStripButton";
            this.addToolStripButton.Click += new System.EventHandler(this.addToolStripButton_Click);
            // 
            // removeToolStripButton
            // 
            resources.ApplyResources(this.removeToolStripButton, "removeToolStripButton");
            this.removeToolStripButton.Name = "removeToolStripButton";
            this.removeToolStripButton.Click += new System.EventHandler(this.removeToolStripButton_Click);
            // 
            // moveUpToolStripButton
            // 
            resources.ApplyResources(this.moveUpToolStripButton, "moveUpToolStripButton");
            this.moveUpToolStripButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.moveUpToolStripButton.Name = "moveUpToolStripButton";
            this.moveUpToolStripButton.Click += new System.EventHandler(this.moveUpToolStripButton_Click);
            // 
            // moveDownToolStripButton
            // 
            resources.ApplyResources(this.moveDownToolStripButton, "moveDownToolStripButton");
            this.moveDownToolStripButton.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.moveDownToolStripButton.Name = "moveDownToolStripButton";
            this.moveDownToolStripButton.Click += new System.EventHandler(this.moveDownToolStripButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.previewButton);
            this.groupBox1.Controls.Add(this.textOverlayChkBox);
            this.groupBox1.Controls.Add(this.loopingChkBox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tourInfo);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // VideoTourEditControl
            // 
            this.Controls.Add(this.tabControl1);
            this.Name = "VideoTourEditControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.VideoTourEditControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.videoTourBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoTourErrorProvider)).EndInit();
            this.tourInfo.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoTourDataGridView)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.ErrorProvider videoTourErrorProvider;
        private System.Windows.Forms.ToolTip videoTourToolTip;
        private System.Windows.Forms.HelpProvider videoTourHelpProvider;
        private System.Windows.Forms.BindingSource videoTourBindingSource;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tourInfo;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox1;
        private ClientComponentsFramework.ControlLibrary.CheckBox loopingChkBox;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private ClientComponentsFramework.ControlLibrary.DataGridView videoTourDataGridView;
        private System.Windows.Forms.ToolStripButton addToolStripButton;
        private System.Windows.Forms.ToolStripButton removeToolStripButton;
        private System.Windows.Forms.ToolStripButton moveUpToolStripButton;
        private System.Windows.Forms.ToolStripButton moveDownToolStripButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn ViewName;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dwellTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn preset;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pattern;
        private System.Windows.Forms.Button previewButton;
        private ClientComponentsFramework.ControlLibrary.CheckBox textOverlayChkBox;
    }
}
