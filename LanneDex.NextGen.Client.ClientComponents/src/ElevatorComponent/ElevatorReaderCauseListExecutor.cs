/*
 * Offers the require-PIN cause list for elevator readers, built on CauseListExecutor with the
 * PinRequiredStatus property and PinEnabled and PinDisabled as its child actions. Permission comes
 * from the reader component's EnablePinCauseListExecutor. Execute runs on the component returned
 * by ElevatorExecutorHelper.FixupComponent. ShowOnContextMenu checks each selected elevator and
 * its controller before offering the item.
 */
using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.ReaderComponent;
using ClientInterfaceLayer = LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.ElevatorComponent
{
    public class ElevatorReaderCauseListExecutor : CauseListExecutor
    {
        public ElevatorReaderCauseListExecutor()
            : base(Properties.Resources.RequirePinCauses, null, true, "PinRequiredStatus",
                   new ManualActionExecutor[]{new PinEnabled(),
                                              new PinDisabled()},
                   new string[]{"PinRequiredStatus"})
        {
        }

        protected override bool CanExecute()
        {
            // The component must have an executor registered under EnablePinCauseListExecutor's
            // full name, and the operator's permission for that executor decides this one.
            return ClientComponentsManager.TheCurrentOperator.CanExecute(
                ClientComponent.Executors[typeof(ReaderComponent.EnablePinCauseListExecutor).FullName] as IExecutor);
        }

        public override object Execute(EventArgs args)
        {
            // As in ControlAccessExecutor, a null fix-up cancels with null; otherwise the fixed-up
            // component replaces the current one before the base runs.
            IClientComponent component = ElevatorExecutorHelper.FixupComponent(ClientComponent);
            if (component == null)
                return null;
            ClientComponent = component;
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
                        // Keys of other classes are ignored and leave show unchanged.
                        if (key.ClassType == typeof(Elevator))
                        {
                            if (key.ContainsProperty<string>("ControllerClassType"))
                            {
                                string clazz = key.Tag["ControllerClassType"] as string;
                                // When the tagged class resolves to a BaseController type, this
                                // first elevator decides the answer for the whole selection. It
                                // must be found and enabled, and it must have an enabled
                                // BaseController that reports support for elevator reader causes.
                                if (TypeManager.Instance[clazz] != null && typeof(BaseController).IsAssignableFrom(TypeManager.Instance[clazz]))
                                {
                                    IElevator elevator = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key, false) as IElevator;
                                    BaseController controller = (elevator?.Controller as BaseController);
                                    return ((controller == null) ? false : (elevator.Enabled && controller.Enabled && controller.ControllerSupportsElevatorReaderCauses));
                                }
                                // A tagged controller class other than iStarController or
                                // ApcController hides the item. Those two classes, or a key
                                // without the tag entry, fall through to the general check.
                                if (!((string)key.Tag["ControllerClassType"]).Equals(typeof(iStarController).FullName) && !((string)key.Tag["ControllerClassType"]).Equals(typeof(ApcController).FullName))
                                {
                                    return false;
                                }
                            }
                            IElevator obj = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key, false) as IElevator;
                            if (obj != null)
                            {
                                // The general check needs the elevator to be found, enabled and on
                                // an enabled controller; the first failure hides the item.
                                if (!(obj.Enabled && ClientUtilities.CommonObjectUtilities.IsControllerEnabled(obj.ControllerObjectKey)))
                                {
                                    show = false;
                                    break;
                                }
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
                return show;
            }
        }
    }
}
