/*
 * Builds the read-only container node that groups a controller's elevators, where the node's
 * ClusterObject is the controller. Expanding it queries the controller's elevators and adds a
 * TreeViewRenameControllerElevatorViewModel for each one. Each elevator node receives this
 * controller and the elevator object, is created with lazy loading on, and is expanded at once.
 * The name is shown with the Resources.Elevatorsonon prefix, which is stripped before storing.
 */
using System.Collections.Generic;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    public class TreeViewRenameControllerElevatorContainerViewModel : TreeViewRenameViewModel
    {
        public TreeViewRenameControllerElevatorContainerViewModel(IClusterService clusterService, ClusterObject co, TreeViewItemViewModel parent, bool lazyLoadChildren = true)
            : base(clusterService, co, parent, lazyLoadChildren, ClusterObjectTypes.Undefined)
        {
            // The Undefined type given to the base is replaced with Elevator.
            ClusterObjectType = ClusterObjectTypes.Elevator;
            IsReadOnly = true;
        }

        public override string Name
        {
            get
            {
                // The prefix is prepended unless the base name already contains it anywhere.
                if (base.Name.IndexOf(Resources.Elevatorson) != -1)
                    return base.Name;
                else
                    return Resources.Elevatorson + base.Name;
            }
            set
            {
                if (value == null) return;
                // Every occurrence of the prefix is stripped, and a null value is ignored.
                if (value.StartsWith(Resources.Elevatorson)) value = value.Replace(Resources.Elevatorson, "");
                base.Name = value;
            }
        }

        protected override void OnExpanded()
        {
            ClusterService.UIServices.SetBusyStateOn();

            // The controller is this node's own object. The returned list is iterated directly.
            IList<IClusterObject> elevators = ClusterService.FilterElevatorsByController(ClusterObject);

            foreach (ClusterObject elevator in elevators)
            {
                // The controller is passed as the scope object for the elevator node, and the
                // elevator object is passed as the node's own object.
                var elevatorVM = new TreeViewRenameControllerElevatorViewModel(ClusterService, ClusterObject, elevator, this, true);
                Children.Add(elevatorVM);
                elevatorVM.IsExpanded = true;
            }

            ClusterService.UIServices.SetBusyStateOff();
        }
    }
}
