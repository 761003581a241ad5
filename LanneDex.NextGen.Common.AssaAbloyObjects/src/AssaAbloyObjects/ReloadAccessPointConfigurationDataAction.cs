namespace LanneDex.NextGen.Common.AssaAbloyObjects;

using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using System;

/// <summary>
///  Defines an action to reload the Access Point configuration / lockset.
/// </summary>
[Serializable]
public class ReloadAccessPointConfigurationDataAction : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ReloadAccessPointConfigurationDataAction"/> class.
    /// </summary>
    public ReloadAccessPointConfigurationDataAction()
        : base()
    {
        // Only the property write matters here. The "0" carries no meaning of its own and acts
        // only as the trigger for the reload.
        this.Property = "ReloadAccessPointConfigurationDataAction";
        this.Value = "0";
        // The type name tells this action apart from the provisioning reload.
        this.ConfigurationType = typeof(ReloadAccessPointConfigurationDataAction).ToString();
    }
}
