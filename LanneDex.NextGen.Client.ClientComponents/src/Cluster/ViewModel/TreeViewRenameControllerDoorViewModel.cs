/*
 * Builds the tree node for a single door under a controller. On expansion it reads seven object
 * keys from the door's data-object properties: the inbound and outbound readers, door switch,
 * request-to-exit input, lock relay, secondary relay and shunt expiration relay. Each key is
 * resolved against the controller's children. Each object found is attached to the door's
 * data-object container and becomes a labeled leaf child. The block order fixes the child order.
 * Cleanup releases the controller object.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;
using LanneDex.NextGen.Client.ClientComponents.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    public class TreeViewRenameControllerDoorViewModel : TreeViewRenameViewModel
    {
        /// <summary>
        /// Controller whose child objects the door's keys are resolved against. It is released in
        /// Cleanup.
        /// </summary>
        private ClusterObject ControllerCO { get; set; }

        public TreeViewRenameControllerDoorViewModel(IClusterService clusterService, ClusterObject controllerCO, ClusterObject doorCO, TreeViewItemViewModel parent, bool lazyLoadChildren = true)
            : base(clusterService, doorCO, parent, lazyLoadChildren, ClusterObjectTypes.Undefined)
        {
            // The base constructor receives Undefined, and the type is then fixed to Door for this
            // node.
            ClusterObjectType = ClusterObjectTypes.Door;
            ControllerCO = controllerCO;
        }

        protected override void OnExpanded()
        {
            ClusterService.UIServices.SetBusyStateOn();

            // If the property is missing or holds something other than an ObjectKey, the as cast
            // yields null and the component is skipped.
            ObjectKey inReaderObjectKey = ClusterObject.dso.Property["InReaderObjectKey"] as ObjectKey;
            ClusterObject inReaderCO = null;
            if (inReaderObjectKey != null)
            {
                // The key is looked up among the controller's children. A null result means no
                // matching child, and nothing is added.
                inReaderCO = ClusterService.QueryOnControllerChildObjectKey(ControllerCO, inReaderObjectKey);
                if (inReaderCO != null)
                {
                    // The resolved data object is added to the door's container before the child
                    // node is built, so the door object holds the component alongside the tree.
                    ClusterObject.dso.Container.Add(inReaderCO.dso);
                    // The label comes from a localized resource. lazyLoadChildren is false and the
                    // leaf's OnExpanded is empty.
                    Children.Add(new TreeViewRenameControllerDoorItemViewModel(ClusterService, inReaderCO, this, Resources.RenameCluster_InboundReader, false));
                }
            }

            // Same pattern for the outbound reader. It is read from OutReaderObjectKey and placed
            // after the inbound reader.
            ObjectKey outReaderObjectKey = ClusterObject.dso.Property["OutReaderObjectKey"] as ObjectKey;
            ClusterObject outReaderCO = null;
            if (outReaderObjectKey != null)
            {
                outReaderCO = ClusterService.QueryOnControllerChildObjectKey(ControllerCO, outReaderObjectKey);
                if (outReaderCO != null)
                {
                    ClusterObject.dso.Container.Add(outReaderCO.dso);
                    Children.Add(new TreeViewRenameControllerDoorItemViewModel(ClusterService, outReaderCO, this, Resources.RenameCluster_OutboundReader, false));
                }
            }

            // The door switch monitor is resolved the same way, from DoorSwitchObjectKey.
            ObjectKey doorSwitchObjectKey = ClusterObject.dso.Property["DoorSwitchObjectKey"] as ObjectKey;
            ClusterObject doorSwitchCO = null;
            if (doorSwitchObjectKey != null)
            {
                doorSwitchCO = ClusterService.QueryOnControllerChildObjectKey(ControllerCO, doorSwitchObjectKey);
                if (doorSwitchCO != null)
                {
                    ClusterObject.dso.Container.Add(doorSwitchCO.dso);
                    Children.Add(new TreeViewRenameControllerDoorItemViewModel(ClusterService, doorSwitchCO, this, Resources.RenameCluster_DoorSwitchMonitor, false));
                }
            }

            // The request-to-exit input comes from RTEObjectKey.
            ObjectKey rteObjectKey = ClusterObject.dso.Property["RTEObjectKey"] as ObjectKey;
            ClusterObject rteCO = null;
            if (rteObjectKey != null)
            {
                rteCO = ClusterService.QueryOnControllerChildObjectKey(ControllerCO, rteObjectKey);
                if (rteCO != null)
                {
                    ClusterObject.dso.Container.Add(rteCO.dso);
                    Children.Add(new TreeViewRenameControllerDoorItemViewModel(ClusterService, rteCO, this, Resources.RenameCluster_RequestToExitInput, false));
                }
            }

            // The door lock relay comes from DoorLockObjectKey.
            ObjectKey doorLockObjectKey = ClusterObject.dso.Property["DoorLockObjectKey"] as ObjectKey;
            ClusterObject doorLockCO = null;
            if (doorLockObjectKey != null)
            {
                doorLockCO = ClusterService.QueryOnControllerChildObjectKey(ControllerCO, doorLockObjectKey);
                if (doorLockCO != null)
                {
                    ClusterObject.dso.Container.Add(doorLockCO.dso);
                    Children.Add(new TreeViewRenameControllerDoorItemViewModel(ClusterService, doorLockCO, this, Resources.RenameCluster_DoorLockRelay, false));
                }
            }


            // SecondaryRelayObjectKey is shown with the alternate shunt relay label.
            ObjectKey secondaryRelayObjectKey = ClusterObject.dso.Property["SecondaryRelayObjectKey"] as ObjectKey;
            ClusterObject secondaryRelayCO = null;
            if (secondaryRelayObjectKey != null)
            {
                secondaryRelayCO = ClusterService.QueryOnControllerChildObjectKey(ControllerCO, secondaryRelayObjectKey);
                if (secondaryRelayCO != null)
                {
                    ClusterObject.dso.Container.Add(secondaryRelayCO.dso);
                    Children.Add(new TreeViewRenameControllerDoorItemViewModel(ClusterService, secondaryRelayCO, this, Resources.RenameCluster_AlternateShuntRelay, false));
                }
            }

            // The shunt expiration relay is resolved last, so it is always the final child when
            // present.
            ObjectKey shuntExpirationRelayObjectKey = ClusterObject.dso.Property["ShuntExpirationRelayObjectKey"] as ObjectKey;
            ClusterObject shuntExpirationRelayCO = null;
            if (shuntExpirationRelayObjectKey != null)
            {
                shuntExpirationRelayCO = ClusterService.QueryOnControllerChildObjectKey(ControllerCO, shuntExpirationRelayObjectKey);
                if (shuntExpirationRelayCO != null)
                {
                    ClusterObject.dso.Container.Add(shuntExpirationRelayCO.dso);
                    Children.Add(new TreeViewRenameControllerDoorItemViewModel(ClusterService, shuntExpirationRelayCO, this, Resources.RenameCluster_ShuntExpirationRelay, false));
                }
            }

            // Ends the busy state set at the start. Any of the seven components can be absent
            // without affecting the others.
            ClusterService.UIServices.SetBusyStateOff();
        }

        public override void Cleanup()
        {
            if (ControllerCO != null)
            {
                // The controller is cleaned up and cleared, then the base cleanup runs.
                ControllerCO.Cleanup();
                ControllerCO = null;
            }
            base.Cleanup();
        }
    }
}
