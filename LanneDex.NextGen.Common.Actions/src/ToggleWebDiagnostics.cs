using System;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Enable or disable all web application diagnostics
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.ActionSetFilter)]
    public class ToggleWebDiagnostics : SetProperty, IMomentaryAction, ICauseListAction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToggleWebDiagnostics"/> class.
        /// </summary>
        public ToggleWebDiagnostics()
        {
            // The property and the value are the same literal text, and the action is limited to
            // action-set filtering.
            this.Property = "ToggleWebDiagnostics";
            this.Value = "ToggleWebDiagnostics";
            // Must match the full name of the client-side configuration type.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.ToggleWebDiagnostics";
        }
    }
}
