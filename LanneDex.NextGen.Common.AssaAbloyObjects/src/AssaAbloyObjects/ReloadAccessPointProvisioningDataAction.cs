namespace LanneDex.NextGen.Common.AssaAbloyObjects;

using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using System;

/// <summary>
///  Defines an action to reload the Access Point provisioning data.
/// </summary>
[Serializable]
public class ReloadAccessPointProvisioningDataAction : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ReloadAccessPointProvisioningDataAction"/> class.
    /// </summary>
    public ReloadAccessPointProvisioningDataAction()
        : base()
    {
        // The property name is what selects a provisioning reload. The fixed "0" value is only
        // there to trigger the write.
        this.Property = "ReloadAccessPointProvisioningDataAction";
        this.Value = "0";
        // The type name tells this action apart from the configuration reload.
        this.ConfigurationType = typeof(ReloadAccessPointProvisioningDataAction).ToString();
    }
}
