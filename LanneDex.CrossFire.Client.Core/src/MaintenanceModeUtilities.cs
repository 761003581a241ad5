namespace LanneDex.CrossFire.Client.Core
{
    using System.Windows.Forms;
    using System.Resources;

    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;

    public class MaintenanceModeUtilities
    {
        /// <summary>
        /// Disables the maintenance mode checkbox
        /// </summary>
        /// <param name="checkBox">The maintenance mode checkbox</param>
        public static void DisableCheckBox(CheckBox checkBox)
        {
            // The checkbox stays visible, only greyed out.
            checkBox.Enabled = false;
            checkBox.Visible = true;
        }
 
        /// <summary>
        /// Enables the maintenance mode checkbox
        /// </summary>
        /// <param name="checkBox">The maintenance mode checkbox</param>
        public static void EnableCheckBox(CheckBox checkBox)
        {
            checkBox.Enabled = true;
            checkBox.Visible = true;
        }
    }
}
