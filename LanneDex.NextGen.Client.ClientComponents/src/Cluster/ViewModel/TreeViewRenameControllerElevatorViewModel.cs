/*
 * Tree node for an elevator under a controller. It keeps the controller's cluster object alongside
 * its own. When first expanded, it looks up the reader referenced by its data object's ReaderKey
 * property among the controller's children. A reader that is found is added to this object's
 * container and shown as a single non-lazy child node.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    public class TreeViewRenameControllerElevatorViewModel : TreeViewRenameViewModel
    {
        private ClusterObject ControllerCO { get; set; }

        public TreeViewRenameControllerElevatorViewModel(IClusterService clusterService, ClusterObject controllerCO, ClusterObject doorCO, TreeViewItemViewModel parent, bool lazyLoadChildren = true)
            : base(clusterService, doorCO, parent, lazyLoadChildren, ClusterObjectTypes.Undefined)
        {
            // The base constructor receives Undefined, and the type is set to Elevator afterwards.
            ClusterObjectType = ClusterObjectTypes.Elevator;
            ControllerCO = controllerCO;
        }

        protected override void OnExpanded()
        {
            // Busy state brackets the lookup. A missing key or a lookup that returns null leaves
            // the node with no children.
            ClusterService.UIServices.SetBusyStateOn();

            ObjectKey outBoundReaderKey = ClusterObject.dso.Property["ReaderKey"] as ObjectKey;
            ClusterObject outBoundReaderCO = null;
            if (outBoundReaderKey != null)
            {
                outBoundReaderCO = ClusterService.QueryOnControllerChildObjectKey(ControllerCO, outBoundReaderKey);
                if (outBoundReaderCO != null)
                {
                    // The reader's data object is attached to this object's container before its
                    // node is created.
                    ClusterObject.dso.Container.Add(outBoundReaderCO.dso);
                    Children.Add(new TreeViewRenameControllerElevatorItemViewModel(ClusterService, outBoundReaderCO, this, Resources.RenameCluster_InboundReader, false, ClusterObjectTypes.Elevator));
                }
            }

            ClusterService.UIServices.SetBusyStateOff();
        }

        public override void Cleanup()
        {
            if (ControllerCO != null)
            {
                ControllerCO.Cleanup();
                ControllerCO = null;
            }
            base.Cleanup();
        }
    }
}
