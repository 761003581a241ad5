namespace LanneDex.NextGen.Common.AssaAbloyObjects;

using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using System;

/// <summary>
///  Defines an action to start Reader Discovery for a door/Access point
/// </summary>
[Serializable]
public class DiscoverReaderAction : SetProperty, ICauseListAction, ITargetAction, IActionExecutor, IMomentaryAction
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DiscoverReaderAction"/> class.
    /// </summary>
    public DiscoverReaderAction()
        : base()
    {
        // Discovery starts by setting DiscoveryStatus to Pending. The enum is sent as its integer
        // value in text form.
        this.Property = "DiscoveryStatus";
        this.Value = Convert.ToInt32(DiscoverReaderStates.Pending).ToString();
        // The action's own type name identifies which action set the property.
        this.ConfigurationType = typeof(DiscoverReaderAction).ToString();
    }
}
