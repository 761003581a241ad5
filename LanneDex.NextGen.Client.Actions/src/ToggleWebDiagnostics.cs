using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using NextGenAction = LanneDex.NextGen.Common.Actions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Enables or disables all web application diagnostics; it has no target, so its editor is empty.
    /// </summary>
    [ActionFilter(ActionFilterTypes.ActionSetFilter)]
    public class ToggleWebDiagnostics : SetPropertyActionNoTargetBase, IActionConfiguration
    {
        public ToggleWebDiagnostics()
            : base(new NextGenAction.ToggleWebDiagnostics(), typeof(ToggleWebDiagnostics))
        {
        }
    }
}
