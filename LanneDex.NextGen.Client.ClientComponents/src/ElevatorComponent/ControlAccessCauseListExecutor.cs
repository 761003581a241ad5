/*
 * A cause-list menu entry that groups the controlled and uncontrolled access actions under the
 * "ControlledAccessStatus" property and decides its own visibility from the current selection. The
 * constructor hands the two child executors and the property name to CauseListExecutor.
 * ShowOnContextMenu starts from the base visibility, then walks the selected keys. For each button
 * key it looks up the button, then its elevator by ElevatorID and its floor by FloorID, through
 * the shared client-server connection.
 */
using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.ElevatorComponent
{
    using ClientInterfaceLayer = LanneDex.CrossFire.Common.ClientInterfaceLayer;
    /// <summary>
    /// Cause-list action over "ControlledAccessStatus" offering controlled and uncontrolled access
    /// actions.
    /// </summary>
    public class ControlAccessCauseListExecutor : CauseListExecutor
    {
        /// <summary>
        /// Each cause list builds its own ControlAccessExecutor and UnControlAccessExecutor
        /// instances, in that order.
        /// </summary>
        public ControlAccessCauseListExecutor()
            : base(Properties.Resources.ControlAccessCauses, null, true, "ControlledAccessStatus",
                   new ManualActionExecutor[]{new ControlAccessExecutor (),
                                              new UnControlAccessExecutor()},
                   new string[]{"ControlledAccessStatus"})
        {
        }


        /// <summary>
        /// Unlike the single actions, groups are not checked here, so a button group does not hide
        /// this entry.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                // If the base already hides the entry, or there are no keys, no lookups run and
                // that base value is returned unchanged.
                bool show = base.ShowOnContextMenu;
                if ((base.ClientComponent.DataObjectKeys != null) && (show == true))
                {
                    // Keys of any class other than Button, such as groups or elevators, are
                    // skipped and leave show as it was.
                    foreach (ObjectKey key in base.ClientComponent.DataObjectKeys)
                    {
                        if (key.ClassType == typeof(Button))
                        {
                            // ISCController buttons return false immediately, skipping the
                            // remaining keys.
                            if (key.ContainsProperty<string>("ControllerClassType") && ((key.Tag["ControllerClassType"].Equals(typeof(ISCController).FullName))))
                            {
                                return false;
                            }
                            // A button key that cannot be resolved hides the entry for the whole
                            // selection.
                            IButton instance = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key, false) as IButton;
                            if (instance != null)
                            {
                                IElevator elevator = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Elevator), instance.ElevatorID, false) as IElevator;
                                if (elevator != null)
                                {
                                    // Disabled elevator or controller hides the entry; a missing
                                    // elevator does not.
                                    if (!elevator.Enabled || !ClientUtilities.CommonObjectUtilities.IsControllerEnabled(elevator.ControllerObjectKey))
                                    {
                                        show = false;
                                        break;
                                    }
                                }
                                IFloor floor = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Floor), instance.FloorID, false) as IFloor;
                                // Only a found, disabled floor hides the entry.
                                if (floor != null && !(floor.Enabled))
                                {
                                    show = false;
                                    break;
                                }

                                // Reset per button. For example, with selection [Group, enabled
                                // button on enabled elevator and floor] the group is skipped and
                                // this sets true.
                                show = true;
                            }
                            else
                            {
                                show = false;
                                break;
                            }
                        }
                    }
                }
                // With no Button keys at all, the result is simply the base value.
                return show;
            }
        }

    }
}
