/*
 * A menu action that takes elevator buttons out of controlled access by wrapping an
 * UncontrolAccess action in ManualActionExecutor. Permission is checked against the executor
 * registered under this class's full name in the component's Executors table. Execute first swaps
 * the component through ElevatorExecutorHelper.FixupComponent, then runs the base.
 * ShowOnContextMenu starts from the base visibility and checks each button and group key. A button
 * is checked against its controller type, its elevator and its floor. Keys of any other class are
 * ignored.
 */
using System;
using LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.ElevatorComponent
{
    using ClientInterfaceLayer = LanneDex.CrossFire.Common.ClientInterfaceLayer;
    /// <summary>
    /// Menu action that takes elevator buttons out of controlled access; it mirrors
    /// ControlAccessExecutor's visibility rules.
    /// </summary>
    public class UnControlAccessExecutor : ManualActionExecutor
    {
        /// <summary>
        /// The label comes from the UncontrolAccess resource string. The fourth argument is false
        /// here, where ControlAccessExecutor passes true.
        /// </summary>
        public UnControlAccessExecutor()
            : base(Properties.Resources.UncontrolAccess, null, new UncontrolAccess(), false)
        {

        }

        /// <summary>
        /// Rights are judged on the registered entry looked up by type name, not on this instance
        /// directly.
        /// </summary>
        protected override bool CanExecute()
        {
            // If that entry is not an IExecutor, the "as" cast passes null to the operator check.
            return ClientComponentsManager.TheCurrentOperator.CanExecute(
                base.ClientComponent.Executors[typeof(UnControlAccessExecutor).FullName] as IExecutor);
        }

        /// <summary>
        /// The fixed-up component replaces base.ClientComponent and stays set after this call, so
        /// later calls on this executor see it.
        /// </summary>
        public override object Execute(EventArgs args)
        {
            // A null component from the helper cancels the action without calling the base.
            IClientComponent component = ElevatorExecutorHelper.FixupComponent(base.ClientComponent);
            // This check is needed before the swap. Assigning null would leave the executor with
            // no component for later visibility checks.
            if (component == null)
                return null;
            base.ClientComponent = component;
            return base.Execute(args);
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                // Base visibility is the starting point; a false here skips every lookup.
                bool show = base.ShowOnContextMenu;
                // A null key list also returns the base value untouched.
                if ((base.ClientComponent.DataObjectKeys != null) && (show == true))
                {
                    foreach (ObjectKey key in base.ClientComponent.DataObjectKeys)
                    {
                        // Elevator, floor or other key classes fall through both branches without
                        // changing show.
                        if (key.ClassType == typeof(Button))
                        {
                            // A button on an ISCController hides the action for the whole
                            // selection.
                            if (key.ContainsProperty<string>("ControllerClassType") && ((key.Tag["ControllerClassType"].Equals(typeof(ISCController).FullName))))
                            {
                                // This returns immediately, so keys after an ISCController button
                                // are never looked up.
                                return false;
                            }
                            // An unresolvable button hides the action for the whole selection.
                            IButton instance = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key, false) as IButton;
                            if (instance != null)
                            {
                                IElevator elevator = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Elevator), instance.ElevatorID, false) as IElevator;
                                if (elevator != null)
                                {
                                    // A missing elevator is tolerated; a found disabled elevator
                                    // or disabled controller hides the action.
                                    if (!elevator.Enabled || !ClientUtilities.CommonObjectUtilities.IsControllerEnabled(elevator.ControllerObjectKey))
                                    {
                                        show = false;
                                        break;
                                    }
                                }
                                // The floor is found by the button's FloorID. A floor that is not
                                // found does not block the action.
                                IFloor floor = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Floor), instance.FloorID, false) as IFloor;
                                if (floor != null && !(floor.Enabled))
                                {
                                    show = false;
                                    break;
                                }
                                // Reset per button, so only a failing key breaks out with false.
                                show = true;
                            }
                            else
                            {
                                show = false;
                                break;
                            }
                        }
                        else if (key.ClassType == typeof(Group))
                        {
                            // A group that cannot be found, or one whose members are not buttons,
                            // leaves show unchanged. For example, a selection of only an output
                            // group returns the base value.
                            Group group = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key, false) as Group;
                            // Button groups are never offered this action.
                            if ((group != null) && (group.GroupType == typeof(Button)))
                            {
                                show = false;
                                break;
                            }
                        }
                    }
                    // Returned after the loop ends or breaks.
                    return show;
                }
                // Reached only when keys are null or the base hid the action.
                return show;
            }
        }
    }
}
