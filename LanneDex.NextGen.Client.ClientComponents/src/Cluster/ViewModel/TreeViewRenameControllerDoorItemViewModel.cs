/*
 * Leaf tree node for a single component of a door, such as a reader or relay. The label given in
 * DoorItemName sits beside the object's own name. OnExpanded does nothing, so the node never loads
 * children.
 */
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    public class TreeViewRenameControllerDoorItemViewModel : TreeViewRenameViewModel
    {
        public TreeViewRenameControllerDoorItemViewModel(IClusterService clusterService, ClusterObject co, TreeViewItemViewModel parent, string doorItemName, bool lazyLoadChildren = true, ClusterObjectTypes clusterObjectType = ClusterObjectTypes.Door)
            : base(clusterService, co, parent, lazyLoadChildren, clusterObjectType)
        {
            // Label text supplied by the door node, taken from a localized resource.
            DoorItemName = doorItemName;
        }

        public virtual string DoorItemName { get; set; }

        protected override void OnExpanded()
        {

        }
    }
}
