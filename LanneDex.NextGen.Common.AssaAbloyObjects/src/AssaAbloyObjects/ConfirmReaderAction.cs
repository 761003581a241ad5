namespace LanneDex.NextGen.Common.AssaAbloyObjects;

using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using System;

/// <summary>
///  Defines an action to set the value for the Reader Confirmed property (set the property to false).
/// </summary>
[Serializable]
public class ConfirmReaderAction : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ConfirmReaderAction"/> class.
    /// </summary>
    public ConfirmReaderAction()
        : base()
    {
        // Running this action writes "0" to Confirmed, because Convert.ToInt32(false) is 0. That
        // sets the flag to false.
        this.Property = "Confirmed";
        // The value is sent as integer text, not "False", so the receiver parses it as a number.
        this.Value = Convert.ToInt32(false).ToString();
        this.ConfigurationType = typeof(ConfirmReaderAction).ToString();
    }
}
