/*
 * A read-only variant of the bound text box whose Text always reads as empty and ignores any
 * assigned value, so it never displays content.
 */
namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public class TextBoxReadOnly : TextBox
    {
        public TextBoxReadOnly()
            : base()
        {
            this.ReadOnly = true;
            base.Text = "";
        }

        public override string Text
        {
            get
            {
                return "";
            }
            set
            {
                base.Text = "";
            }
        }
    }
}
