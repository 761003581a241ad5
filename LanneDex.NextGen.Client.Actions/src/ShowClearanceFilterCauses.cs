/*
 * Client configuration for the show-clearance-filter-causes action, tagged with the readers action
 * filter. Its constructor aims the action at iStarReader and records this class as the
 * configuration type.
 */
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.Actions
{
    [ActionFilter(ActionFilterTypes.ReadersActions)]
    public class ShowClearanceFilterCauses : SetPropertyActionBase, IActionConfiguration
    {
        public ShowClearanceFilterCauses()
        {
            // The name is qualified even though Common.Actions is imported, because the enclosing
            // namespace's own class of this name would otherwise be chosen.
            var actionObject = new LanneDex.NextGen.Common.Actions.ShowClearanceFilterCauses();
            actionObject.TargetType = typeof(iStarReader).FullName;
            actionObject.ConfigurationType = typeof(ShowClearanceFilterCauses).FullName;
            ActionObject = actionObject;
        }

    }
}
