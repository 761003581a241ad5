/*
 * Declares an internal enum with four values: None, All, Admitted and Rejected.
 */
using System.Windows;
using System.Windows.Controls;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.SwipeShow
{
    internal enum SwipeAndShowMessages
    {
        /// <summary>
        /// None is 0, so a default value is None, and the later members are implicitly 1, 2 and 3.
        /// </summary>
        None = 0,
        All,
        Admitted,
        Rejected
    }
}
