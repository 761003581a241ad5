namespace LanneDex.NextGen.Common.AssaAbloyObjects;

using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using System;

/// <summary>
/// Defines AssaAbloy DSR Cloud Download to refresh the configuration on the Cloud
/// </summary>
[Serializable]
public class AssaAbloyDSRDownloadAction : SetProperty, ICauseListAction, ITargetAction, IActionExecutor, IMomentaryAction
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AssaAbloyDSRDownloadAction" /> class.
    /// </summary>
    public AssaAbloyDSRDownloadAction()
        : this(AssaAbloyDSRDownloadOptions.None)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AssaAbloyDSRDownloadAction" /> class.
    /// </summary>
    /// <param name="options">Options to target AccessPoint or Door</param>
    public AssaAbloyDSRDownloadAction(AssaAbloyDSRDownloadOptions options)
        : base()
    {
        // The controller recognizes this action by the property name. The options travel as their
        // integer value in text form, for example None becomes its numeric value.
        this.Property = "AssaAbloyDSRDownloadAction";
        this.Value = ((int)options).ToString();
        // The action's own type name is recorded so it can be matched back to this action class.
        this.ConfigurationType = typeof(AssaAbloyDSRDownloadAction).ToString();
    }
}
