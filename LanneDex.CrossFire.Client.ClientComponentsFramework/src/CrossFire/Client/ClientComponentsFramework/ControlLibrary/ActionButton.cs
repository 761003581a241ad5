namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A button that starts an action (such as the personnel editor's request for assistance): it
    /// shows ImageActionON while it is pressed and ImageActionOFF otherwise.
    /// </summary>
    public class ActionButton : Button
    {
        private Image imageActionOff;

        public Image ImageActionON { get; set; }

        public Image ImageActionOFF
        {
            get { return this.imageActionOff; }
            set
            {
                this.imageActionOff = value;
                this.Image = value;
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (mevent.Button == MouseButtons.Left && this.ImageActionON != null)
            {
                this.Image = this.ImageActionON;
            }

            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            this.Image = this.imageActionOff;
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            this.Image = this.imageActionOff;
            base.OnMouseLeave(e);
        }
    }
}
