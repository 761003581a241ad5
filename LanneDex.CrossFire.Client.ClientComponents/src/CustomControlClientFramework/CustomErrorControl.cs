using System.Drawing;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.CustomControlClientFramework
{
    /// <summary>
    /// Stands on a screen in place of a user defined field's editor that could not be made (a custom control that
    /// did not load, or a property that is not shown): a read-only, disabled box saying so.
    /// </summary>
    public class CustomErrorControl : TextBox
    {
        public CustomErrorControl()
        {
            ReadOnly = true;
            Enabled = false;
            ForeColor = Color.Red;
            Text = "The field's control is not available.";
        }
    }
}
