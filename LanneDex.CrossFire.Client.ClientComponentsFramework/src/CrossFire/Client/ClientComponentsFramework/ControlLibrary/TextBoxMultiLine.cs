/*
 * A multi-line variant of the bound text box that accepts Enter as a new line, wraps words and
 * scrolls vertically. Its starting height of 60 pixels also becomes its minimum height, so it
 * cannot be made shorter while its width stays free.
 */
using System.Windows.Forms;


namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public class TextBoxMultiLine : TextBox
    {
        private System.ComponentModel.IContainer components;

        public TextBoxMultiLine()
            : base()
        {
            this.InitializeComponent();
            this.Multiline = true;
            this.AcceptsReturn = true;
            this.Height = 60;
            this.ScrollBars = ScrollBars.Vertical;
            this.WordWrap = true;
            this.MinimumSize = new System.Drawing.Size(0, this.Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
