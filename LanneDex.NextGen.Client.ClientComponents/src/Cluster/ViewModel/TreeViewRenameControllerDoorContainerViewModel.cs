/*
 * Builds the read-only container node that groups a controller's doors. Here the node's own
 * ClusterObject is the controller. Expanding it asks the service for the controller's doors and
 * adds a TreeViewRenameControllerDoorViewModel for each one. Each door node gets this controller
 * and is created with lazy loading on. The name is shown with the Resources.Doorson prefix, which
 * is stripped on assignment.
 */
using System.Collections.Generic;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    public class TreeViewRenameControllerDoorContainerViewModel : TreeViewRenameViewModel
    {
        public TreeViewRenameControllerDoorContainerViewModel(IClusterService clusterService, ClusterObject co, TreeViewItemViewModel parent, bool lazyLoadChildren = true)
            : base(clusterService, co, parent, lazyLoadChildren, ClusterObjectTypes.Undefined)
        {
            // Type is set to Door after the base constructor receives Undefined.
            ClusterObjectType = ClusterObjectTypes.Door;
            IsReadOnly = true;
        }

        public override string Name
        {
            get
            {
                // The prefix is added only when it is not already found in the base name.
                if (base.Name.IndexOf(Resources.Doorson) != -1)
                    return base.Name;
                else
                    return Resources.Doorson + base.Name;
            }
            set
            {
                if (value == null) return;
                // The prefix is removed everywhere in the value, and null is ignored.
                if (value.StartsWith(Resources.Doorson)) value = value.Replace(Resources.Doorson, "");
                base.Name = value;
            }
        }

        protected override void OnExpanded()
        {
            ClusterService.UIServices.SetBusyStateOn();

            // ClusterObject is the controller, so this returns that controller's doors. The result
            // is iterated without a null check.
            IList<IClusterObject> doors = ClusterService.FilterDoorsByController(ClusterObject);

            foreach (ClusterObject door in doors)
            {
                // The controller is passed twice: as controllerCO, and again as the scope for the
                // door's own child queries. The door object is passed as its node object.
                var doorVM = new TreeViewRenameControllerDoorViewModel(ClusterService, ClusterObject, door, this, true);
                Children.Add(doorVM);
                doorVM.IsExpanded = true;
            }

            ClusterService.UIServices.SetBusyStateOff();
        }
    }
}
