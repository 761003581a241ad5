using System.Windows;
using System.Windows.Controls;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.CCURECamera;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.Actions.LoginAction;
using LanneDex.NextGen.Common.SecurityObjects;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Actions.KeyPadCommand;
using LanneDex.CrossFire.Common.Shared.CardholderImageSupport;
using CCURE6000;
using CCUREIDCapturing;
using LanneDex.CrossFire.Client.ClientComponents.CCUREBadgeDataMod;
using LanneDex.CrossFire.Client.ClientComponents.UiComponents;
using LanneDex.CrossFire.Common.Alerts;
using LanneDex.CrossFire.Common.Shared.ConfigSettingsSupport;

namespace LanneDex.NextGen.Client.ClientComponents.SwipeShow
{
    /// <summary>
    /// Selects which card-swipe events are shown. None is zero, so an unset field shows nothing.
    /// All covers both admitted and rejected swipes.
    /// </summary>
    internal enum SwipeAndShowMessages
    {
        None = 0,
        All,
        Admitted,
        Rejected
    }
}
