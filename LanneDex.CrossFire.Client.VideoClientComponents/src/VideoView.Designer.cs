using LanneDex.CrossFire.Common.VideoObjects;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
	partial class VideoView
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
			if (disposing && components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoView));
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.videoViewView = new LanneDex.CrossFire.Client.VideoClientComponents.VideoViewView();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.OneByBtn = new System.Windows.Forms.ToolStripButton();
			this.TwoByBtn = new System.Windows.Forms.ToolStripButton();
			this.ThreeByBtn = new System.Windows.Forms.ToolStripButton();
			this.FourByBtn = new System.Windows.Forms.ToolStripButton();
			this.OneLargeBy3Btn = new System.Windows.Forms.ToolStripButton();
			this.TwoLargeByEightBtn = new System.Windows.Forms.ToolStripButton();
			this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			resources.ApplyResources(this.splitContainer, "splitContainer");
			this.splitContainer.Name = "splitContainer";
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// splitContainer.Panel1
			// 
			this.helpProvider.SetShowHelp(this.splitContainer.Panel1, ((bool)(resources.GetObject("splitContainer.Panel1.ShowHelp"))));
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.videoViewView);
			this.splitContainer.Panel2.Controls.Add(this.toolStrip);
			this.helpProvider.SetShowHelp(this.splitContainer.Panel2, ((bool)(resources.GetObject("splitContainer.Panel2.ShowHelp"))));
			this.helpProvider.SetShowHelp(this.splitContainer, ((bool)(resources.GetObject("splitContainer.ShowHelp"))));
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageList, "imageList");
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// videoViewView
			// 
			resources.ApplyResources(this.videoViewView, "videoViewView");
			this.videoViewView.EditMode = false;
			this.videoViewView.Name = "videoViewView";
			this.helpProvider.SetShowHelp(this.videoViewView, ((bool)(resources.GetObject("videoViewView.ShowHelp"))));
			this.videoViewView.StaticMode = false;
			// 
			// toolStrip
			// 
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OneByBtn,
            this.TwoByBtn,
            this.ThreeByBtn,
            this.FourByBtn,
            this.OneLargeBy3Btn,
            this.TwoLargeByEightBtn});
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			this.helpProvider.SetShowHelp(this.toolStrip, ((bool)(resources.GetObject("toolStrip.ShowHelp"))));
			// 
			// OneByBtn
			// 
			this.OneByBtn.CheckOnClick = true;
			this.OneByBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OneByBtn.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources._1x1_1;
			resources.ApplyResources(this.OneByBtn, "OneByBtn");
			this.OneByBtn.Name = "OneByBtn";
			this.OneByBtn.CheckStateChanged += new System.EventHandler(this.OneByBtn_CheckStateChanged);
			this.OneByBtn.Click += new System.EventHandler(this.OneByBtn_Click);
			// 
			// TwoByBtn
			// 
			this.TwoByBtn.CheckOnClick = true;
			this.TwoByBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TwoByBtn.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources._2x2_1;
			resources.ApplyResources(this.TwoByBtn, "TwoByBtn");
			this.TwoByBtn.Name = "TwoByBtn";
			this.TwoByBtn.CheckStateChanged += new System.EventHandler(this.TwoByBtn_CheckStateChanged);
			this.TwoByBtn.Click += new System.EventHandler(this.TwoByBtn_Click);
			// 
			// ThreeByBtn
			// 
			this.ThreeByBtn.CheckOnClick = true;
			this.ThreeByBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ThreeByBtn.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources._3x3_1;
			resources.ApplyResources(this.ThreeByBtn, "ThreeByBtn");
			this.ThreeByBtn.Name = "ThreeByBtn";
			this.ThreeByBtn.CheckStateChanged += new System.EventHandler(this.ThreeByBtn_CheckStateChanged);
			this.ThreeByBtn.Click += new System.EventHandler(this.ThreeByBtn_Click);
			// 
			// FourByBtn
			// 
			this.FourByBtn.CheckOnClick = true;
			this.FourByBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FourByBtn.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources._4x4_1;
			resources.ApplyResources(this.FourByBtn, "FourByBtn");
			this.FourByBtn.Name = "FourByBtn";
			this.FourByBtn.CheckStateChanged += new System.EventHandler(this.FourByBtn_CheckStateChanged);
			this.FourByBtn.Click += new System.EventHandler(this.FourByBtn_Click);
			// 
			// OneLargeBy3Btn
			// 
			this.OneLargeBy3Btn.CheckOnClick = true;
			this.OneLargeBy3Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OneLargeBy3Btn.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources._1and5_1;
			resources.ApplyResources(this.OneLargeBy3Btn, "OneLargeBy3Btn");
			this.OneLargeBy3Btn.Name = "OneLargeBy3Btn";
			this.OneLargeBy3Btn.CheckStateChanged += new System.EventHandler(this.OneLargeBy3Btn_CheckStateChanged);
			this.OneLargeBy3Btn.Click += new System.EventHandler(this.OneLargeBy3Btn_Click);
			// 
			// TwoLargeByEightBtn
			// 
			this.TwoLargeByEightBtn.CheckOnClick = true;
			this.TwoLargeByEightBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TwoLargeByEightBtn.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources._2over8_1;
			resources.ApplyResources(this.TwoLargeByEightBtn, "TwoLargeByEightBtn");
			this.TwoLargeByEightBtn.Name = "TwoLargeByEightBtn";
			this.TwoLargeByEightBtn.CheckStateChanged += new System.EventHandler(this.TwoLargeByEightBtn_CheckStateChanged);
			this.TwoLargeByEightBtn.Click += new System.EventHandler(this.TwoLargeByEightBtn_Click);
			// 
			// bindingSource
			// 
			this.bindingSource.DataSource = typeof(LanneDex.CrossFire.Common.VideoObjects.TourView);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// VideoView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer);
            this.Name = "VideoView";
			this.Width = 635;
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Load += new System.EventHandler(this.VideoView_Load);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.Panel2.PerformLayout();
			this.splitContainer.ResumeLayout(false);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private VideoViewView videoViewView;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton TwoByBtn;
		private System.Windows.Forms.ToolStripButton ThreeByBtn;
		private System.Windows.Forms.ToolStripButton FourByBtn;
		private System.Windows.Forms.ToolStripButton OneLargeBy3Btn;
		private System.Windows.Forms.BindingSource bindingSource;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripButton OneByBtn;
        private System.Windows.Forms.ToolStripButton TwoLargeByEightBtn;


    }
}
