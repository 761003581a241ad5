/*
 * Shows a black panel saying video is unavailable for a given IP address and camera number, and
 * re-centres that message in the parent on each resize.
 */
using System;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    public partial class VideoUnavaliable : UserControl
    {
        public VideoUnavaliable()
        {
            InitializeComponent();
            this.Name = "VideoUnavailable";
            this.SizeChanged += new EventHandler(VideoUnavaliable_SizeChanged);
        }

        private void VideoUnavaliable_SizeChanged(object sender, EventArgs e)
        {
            // Centres against the parent, clamped at zero so a smaller parent pins the box to the
            // edge; parent width 500, box 238 gives x 131.
            int newWidth = this.Parent.Width - videoLoss.Width;
            if (newWidth < 0)
                newWidth = 0;

            newWidth = newWidth / 2;

            int newHeight = this.Parent.Height - videoLoss.Height;

            if (newHeight < 0)
                newHeight = 0;

            newHeight = newHeight / 2;

            videoLoss.Location = new System.Drawing.Point(newWidth, newHeight);
        }

        public VideoUnavaliable(string ipAddress, string cameraNumber)
            : this()
        {
            // Fills the designer text's {0} and {1} placeholders.
            videoLoss.Text = string.Format(videoLoss.Text, ipAddress, cameraNumber);
        }
    }
}
