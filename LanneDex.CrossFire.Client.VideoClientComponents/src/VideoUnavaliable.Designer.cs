namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    partial class VideoUnavaliable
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
            this.videoLoss = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // videoLoss
            // 
            this.videoLoss.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.videoLoss.BackColor = System.Drawing.Color.Black;
            this.videoLoss.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.videoLoss.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.videoLoss.ForeColor = System.Drawing.Color.White;
            this.videoLoss.Location = new System.Drawing.Point(3, 78);
            this.videoLoss.Multiline = true;
            this.videoLoss.Name = "videoLoss";
            this.videoLoss.ReadOnly = true;
            this.videoLoss.Size = new System.Drawing.Size(238, 86);
            this.videoLoss.TabIndex = 1;
            this.videoLoss.Text = "Video is Unavailable\r\nIP Address: {0} \r\nCamera Number: {1}";
            this.videoLoss.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.videoLoss.WordWrap = false;
            // 
            // VideoUnavaliable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.videoLoss);
            this.Name = "VideoUnavaliable";
            this.Size = new System.Drawing.Size(244, 249);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox videoLoss;

    }
}
