namespace WeldeLix.CrossFire.FicamEnrollmentPlugIn.Client.Component
{
    partial class FicamEnrollmentPlugIn
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(1053, 560);
            this.Name = "FicamEnrollmentPlugIn";
            this.Size = new System.Drawing.Size(1053, 560);
            this.ResumeLayout(false);
        }
    }
}
