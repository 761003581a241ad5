/*
 * Wraps the ControlAccess action as a context-menu executor for elevator buttons. CanExecute
 * defers to the current operator's permission for the executor registered on the component under
 * this class's full name. Execute first passes the component through
 * ElevatorExecutorHelper.FixupComponent and then runs the base action. ShowOnContextMenu keeps the
 * item only while each selected button belongs to an enabled elevator on an enabled controller and
 * its floor is not disabled.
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
    public class ControlAccessExecutor : ManualActionExecutor
    {
        public ControlAccessExecutor()
            : base(Properties.Resources.ControlAccess, null, new ControlAccess(), true)
        {

        }

        protected override bool CanExecute()
        {
            // The lookup depends on the component having registered this executor under its full
            // type name, as ElevatorButtonClientComponent does.
            return ClientComponentsManager.TheCurrentOperator.CanExecute(
                base.ClientComponent.Executors[typeof(ElevatorComponent.ControlAccessExecutor).FullName] as IExecutor);
        }

        public override object Execute(EventArgs args)
        {
            // A null result from FixupComponent cancels the action and returns null. Otherwise the
            // fixed-up component replaces the current one before the base executes and stays in
            // place afterwards.
            IClientComponent component = ElevatorExecutorHelper.FixupComponent(base.ClientComponent);
            if (component == null)
                return null;
            base.ClientComponent = component;
            return base.Execute(args);
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                bool show = base.ShowOnContextMenu;
                if ((base.ClientComponent.DataObjectKeys != null) && (show == true))
                {
                    foreach (ObjectKey key in base.ClientComponent.DataObjectKeys)
                    {
                        if (key.ClassType == typeof(Button))
                        {
                            // A button whose tag names ISCController as its controller class
                            // returns false at once, without examining the remaining keys.
                            if (key.ContainsProperty<string>("ControllerClassType") && ((key.Tag["ControllerClassType"].Equals(typeof(ISCController).FullName))))
                            {
                                return false;
                            }
                            IButton instance = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key, false) as IButton;
                            if (instance != null)
                            {
                                // If the elevator or the floor cannot be found, that check is
                                // skipped rather than hiding the item.
                                IElevator elevator = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Elevator), instance.ElevatorID, false) as IElevator;
                                if (elevator != null)
                                {
                                    if (!elevator.Enabled || !ClientUtilities.CommonObjectUtilities.IsControllerEnabled(elevator.ControllerObjectKey))
                                    {
                                        show = false;
                                        break;
                                    }
                                }
                                IFloor floor = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Floor), instance.FloorID, false) as IFloor;
                                if (floor != null && !(floor.Enabled))
                                {
                                    show = false;
                                    break;
                                }

                                // Passing every check sets show back to true, so when no button
                                // fails the item stays shown.
                                show = true;
                            }
                            else
                            {
                                // A button key that no longer resolves to a button hides the item.
                                show = false;
                                break;
                            }
                        }
                        else if (key.ClassType == typeof(Group))
                        {
                            Group group = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key, false) as Group;
                            // A group of buttons hides the item; other groups and other key types
                            // leave show unchanged.
                            if ((group != null) && (group.GroupType == typeof(Button)))
                            {
                                show = false;
                                break;
                            }
                        }
                    }
                    return show;
                }
                return show;
            }
        }
    }
}
