namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    partial class VideoTourViewControl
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
            if( disposing && (components != null) )
            {
                LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UnregisterClientCallback(
                    typeof(LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs),
					new System.EventHandler(TourViewChanged));
                LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UnregisterClientCallback(
                    typeof(LanneDex.CrossFire.Common.Core.ObjectDeletedEventArgs),
                    new System.EventHandler(TourViewDeleted));
                LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UnregisterClientCallback(
                    typeof(LanneDex.CrossFire.Common.Core.ObjectChangedEventArgs),
                    new System.EventHandler(VideoViewsChanged));

                if ( _presetsVideoViewNameByCameraId != null )
                {
                    _presetsVideoViewNameByCameraId.Clear( );
                    _presetsVideoViewNameByCameraId = null;
                }
                if( _videoControls != null )
                {
                    _videoControls.Clear();
                    _videoControls = null;
                }

                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoTourViewControl));
            this.videoTourToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripButtonBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPause = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.videoTourTrackBar = new System.Windows.Forms.TrackBar();
            this.videoTourViewToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.videoTourViewHelpProvider = new System.Windows.Forms.HelpProvider();
            this.videoTourTimer = new System.Windows.Forms.Timer(this.components);
            this.videoTourDwellTimer = new System.Windows.Forms.Timer(this.components);
            this.panel = new System.Windows.Forms.Panel();
            this.videoTourToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoTourTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // videoTourToolStrip
            // 
            resources.ApplyResources(this.videoTourToolStrip, "videoTourToolStrip");
            this.videoTourToolStrip.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.videoTourToolStrip.GripMargin = new System.Windows.Forms.Padding(1);
            this.videoTourToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.videoTourToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar,
            this.toolStripButtonBack,
            this.toolStripButtonPause,
            this.toolStripButtonNext,
            this.toolStripSeparator2});
            this.videoTourToolStrip.Name = "videoTourToolStrip";
            // 
            // toolStripProgressBar
            // 
            resources.ApplyResources(this.toolStripProgressBar, "toolStripProgressBar");
            this.toolStripProgressBar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 1);
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            // 
            // toolStripButtonBack
            // 
            resources.ApplyResources(this.toolStripButtonBack, "toolStripButtonBack");
            this.toolStripButtonBack.AutoToolTip = false;
            this.toolStripButtonBack.CheckOnClick = true;
            this.toolStripButtonBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBack.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButtonBack.Name = "toolStripButtonBack";
            this.toolStripButtonBack.CheckedChanged += new System.EventHandler(this.toolStripButtonBack_CheckedChanged);
            this.toolStripButtonBack.Click += new System.EventHandler(this.toolStripButtonBack_Click);
            // 
            // toolStripButtonPause
            // 
            resources.ApplyResources(this.toolStripButtonPause, "toolStripButtonPause");
            this.toolStripButtonPause.AutoToolTip = false;
            this.toolStripButtonPause.CheckOnClick = true;
            this.toolStripButtonPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPause.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButtonPause.Name = "toolStripButtonPause";
            this.toolStripButtonPause.CheckedChanged += new System.EventHandler(this.toolStripButtonPause_CheckedChanged);
            // 
            // toolStripButtonNext
            // 
            resources.ApplyResources(this.toolStripButtonNext, "toolStripButtonNext");
            this.toolStripButtonNext.AutoToolTip = false;
            this.toolStripButtonNext.Checked = true;
            this.toolStripButtonNext.CheckOnClick = true;
            this.toolStripButtonNext.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNext.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.nextHot;
            this.toolStripButtonNext.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripButtonNext.Name = "toolStripButtonNext";
            this.toolStripButtonNext.CheckedChanged += new System.EventHandler(this.toolStripButtonNext_CheckedChanged);
            this.toolStripButtonNext.Click += new System.EventHandler(this.toolStripButtonNext_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // videoTourTrackBar
            // 
            resources.ApplyResources(this.videoTourTrackBar, "videoTourTrackBar");
            this.videoTourTrackBar.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.videoTourTrackBar.Name = "videoTourTrackBar";
            this.videoTourTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.videoTourViewToolTip.SetToolTip(this.videoTourTrackBar, resources.GetString("videoTourTrackBar.ToolTip"));
            this.videoTourTrackBar.ValueChanged += new System.EventHandler(this.videoTourTrackBar_ValueChanged);
            // 
            // videoTourTimer
            // 
            this.videoTourTimer.Interval = 1000;
            this.videoTourTimer.Tick += new System.EventHandler(this.videoTourTimer_Tick);
            // 
            // videoTourDwellTimer
            // 
            this.videoTourDwellTimer.Interval = 1000;
            this.videoTourDwellTimer.Tick += new System.EventHandler(this.videoTourDwellTimer_Tick);
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            // 
            // VideoTourViewControl
            // 
            this.Controls.Add(this.panel);
            this.Controls.Add(this.videoTourTrackBar);
            this.Controls.Add(this.videoTourToolStrip);
            this.Name = "VideoTourViewControl";
            resources.ApplyResources(this, "$this");
            this.videoTourToolStrip.ResumeLayout(false);
            this.videoTourToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoTourTrackBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip videoTourToolStrip;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripButton toolStripButtonBack;
        private System.Windows.Forms.ToolStripButton toolStripButtonNext;
        private System.Windows.Forms.TrackBar videoTourTrackBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonPause;
        private System.Windows.Forms.ToolTip videoTourViewToolTip;
        private System.Windows.Forms.HelpProvider videoTourViewHelpProvider;
        private System.Windows.Forms.Timer videoTourTimer;
        private System.Windows.Forms.Timer videoTourDwellTimer;
        private System.Windows.Forms.Panel panel;
    }
}
