/*
 * Leaf tree node for one component of an elevator, labeled by ElevatorItemName. Name passes
 * straight through to the base with no prefix handling. OnExpanded is empty, so no children are
 * ever loaded.
 */
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    public class TreeViewRenameControllerElevatorItemViewModel : TreeViewRenameViewModel
    {
        public TreeViewRenameControllerElevatorItemViewModel(IClusterService clusterService, ClusterObject co, TreeViewItemViewModel parent, string elevatorItemName, bool lazyLoadChildren = true, ClusterObjectTypes clusterObjectType = ClusterObjectTypes.Elevator)
            : base(clusterService, co, parent, lazyLoadChildren, clusterObjectType)
        {
            // Label text supplied by whoever creates the leaf.
            ElevatorItemName = elevatorItemName;
        }

        public virtual string ElevatorItemName { get; set; }

        public override string Name
        {
            // Overrides Name without changing it, so any base behaviour for the name applies as it
            // is.
            get { return base.Name; }
            set { base.Name = value; }
        }

        protected override void OnExpanded()
        {

        }
    }
}
