/*
 * Binds the Elevator object type to a client component that supplies status images, an edit
 * control and the elevator's context-menu executors. RegisterExecutors takes the framework
 * defaults, drops the three view executors and adds the elevator-specific ones. The two PIN
 * executors reuse the reader component's PinEnabled and PinDisabled logic. Before running, they
 * call ElevatorExecutorHelper.FixupComponent, which swaps the elevator selection for the component
 * of the elevator's reader, so the inherited code acts on the reader key. Their menu entries are
 * hidden for groups, and for elevators that are disabled, not found in the server cache, or on a
 * disabled controller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.ReaderComponent;

namespace LanneDex.NextGen.Client.ClientComponents.ElevatorComponent
{
    /// <summary>
    /// DefaultVerb names an executor by its full type name, the same string form used as keys in
    /// Executors.
    /// </summary>
    [ClientComponent(typeof(Elevator), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "elevator", ImageResourceName = "elevatorNormal", CategoryLevel = "Hardware|apCAndiStar|Elevators", NodePermissionExplanationResource = "Priv_ElevatorsPermissionString")]
    public sealed class ElevatorClientComponent : ProductClientComponent
    {
        //Image Holders
        private static readonly ImageHolder _imageCardReject241 = new ImageHolder(() => Properties.Resources.cardReject241);
        /// <summary>
        /// Each holder wraps a lambda that reads the resource. StateImage returns these where an
        /// Image is expected, so a holder must convert to Image.
        /// </summary>
        private static readonly ImageHolder _imageElevatorNormal = new ImageHolder(() => Properties.Resources.elevatorNormal);
        private static readonly ImageHolder _imageElevatorCommFail = new ImageHolder(() => Properties.Resources.elevatorCommFail);
        private static readonly ImageHolder _imageElevatorError = new ImageHolder(() => Properties.Resources.elevatorError);
        private static readonly ImageHolder _imageElevatorOffline = new ImageHolder(() => Properties.Resources.elevatorOffline);

        /// <summary>
        /// Static, so every instance shares one switch, and it is passed to each XFTrace call in
        /// this class.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ElevatorComponent", "ElevatorComponent Trace Switch"); //sets tracing level based on .config file

        /// <summary>
        /// Standard constructor
        /// </summary>
        public ElevatorClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ElevatorClientComponent constructor");
        }

        /// <summary>
        /// Registers the Componenet executors
        /// </summary>
        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ElevatorClientComponent RegisterExecutors");

            // The base call must come first so that the removals below act on the default
            // executors it registers.
            base.RegisterExecutors();
            // With these three gone, elevators offer no popup view, current-tab view or plain
            // view.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            // Most entries are keyed by the executor's full type name. ShowAssociationExecutor and
            // AdminMonitorExecutor are keyed by their MenuID instead.
            Executors.Add(typeof(ElevatorReaderPinEnabledExecutor).FullName, new ElevatorReaderPinEnabledExecutor());
            Executors.Add(typeof(ElevatorReaderPinDisabledExecutor).FullName, new ElevatorReaderPinDisabledExecutor());
            Executors.Add(typeof(ElevatorReaderCauseListExecutor).FullName, new ElevatorReaderCauseListExecutor());
            Executors.Add(typeof(ElevatorButtonStatusList).FullName, new ElevatorButtonStatusList());
            Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
            Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());
        }

        /// <summary>
        /// Gets the state image by chacking the elevator status code
        /// </summary>
        public override Image StateImage(string stateCode)
        {
            // Enum.Parse accepts either a member name such as "Reject" or a numeric string, and
            // throws on any other text or on null. The resulting enum is then turned into its
            // integer value.
            int jlStateCodeValue = Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), stateCode), CultureInfo.InvariantCulture);
            JournalLogStateCode enumState = (JournalLogStateCode)jlStateCodeValue;
            IconConverter tstConverter = new IconConverter();
            switch (enumState)
            {
                case JournalLogStateCode.Reject:
                    return _imageCardReject241;
            }

            // Every journal state except Reject yields no image.
            return null;
        }

        // Gets an image corresponding to the supplies enumeration value. If the presentDefaultFlag
        // is true, any state code that does not have an associated image will display a default image.
        // Otherwise, null is returned.
        public override Image StateImage(int stateEnumValue, bool defaults)
        {

            // When defaults is false, the live server state of a single selected elevator replaces
            // the value passed in, and the base class's override image is tried first. When
            // defaults is true, the method goes straight to the elevator's own images.
            Image image = null;

            // Try to find an override state image
            // Try first with stateEnumValue
            if (!defaults)
            {
                // With zero or several selected objects, the passed stateEnumValue is kept
                // unchanged.
                if (DataObjects.Count == 1)
                {
                    IElevator elevator = DataObjects[0] as IElevator;

                    if (elevator != null)
                    {
                        // If the key is not found in the client's server connection, the cast
                        // gives null and the passed value is kept.
                        IElevator serverElevator = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(elevator.ObjectKey, false) as IElevator;

                        if (serverElevator != null)
                        {
                            // The server copy's MonitorState overrides the caller's value, so the
                            // image follows the current elevator state.
                            stateEnumValue = (int)serverElevator.MonitorState;
                        }
                    }
                }

                // The base lookup runs with the possibly replaced value. Only if it finds nothing
                // does the switch below use that same value.
                image = base.StateImage(stateEnumValue, defaults);

                if (image != null)
                    return image;
            }

            // Stick your own images here.
            if ((image == null) | defaults)
            {
                try
                {
                    // The integer is read as an ElevatorMonitorState first. For example, the
                    // numeric value of CommFail returns the comm-fail image, and values matching
                    // none of the four cases fall through.
                    ElevatorMonitorState doorMonitorStateEnum = (ElevatorMonitorState)stateEnumValue;
                    switch (doorMonitorStateEnum)
                    {
                        case ElevatorMonitorState.Normal:
                            return _imageElevatorNormal;
                        case ElevatorMonitorState.CommFail:
                            return _imageElevatorCommFail;
                        case ElevatorMonitorState.ELEVATORMONITORSTATE_ERROR:
                            return _imageElevatorError;
                        case ElevatorMonitorState.ELEVATORMONITORSTATE_OFFLINE:
                            return _imageElevatorOffline;
                    }
                }
                catch
                {
                }

                try
                {
                    // The same integer is reread as a CommonImageState, where only Offline maps to
                    // an image. If an elevator state and a common state share a number, the
                    // elevator mapping above wins because it is checked first.
                    CommonImageState commonStateEnum = (CommonImageState)stateEnumValue;
                    switch (commonStateEnum)
                    {
                        case CommonImageState.Offline:
                            return _imageElevatorOffline;
                    }
                }
                catch
                {
                }
            }
            // Reached when neither enum maps the value to an image.
            return null;
        }

        // Gets the client component UI
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // Each read builds a new control instance.
            get { return new ElevatorEditControl(); }
        }
    }

    /// <summary>
    /// General Elevator executor helper
    /// </summary>
    internal class ElevatorExecutorHelper
    {
        /// <summary>
        /// Resolves the component a PIN executor should run on, looking only at the first data
        /// object key. With a null component or no keys, it returns null. If the object found is
        /// not an elevator, including when none is found, it returns the component unchanged. For
        /// an elevator with ReaderID above 0, it returns the reader type's component with the
        /// reader key added. An elevator with ReaderID 0, or whose reader type has no component,
        /// gives null.
        /// </summary>
        public static IClientComponent FixupComponent(IClientComponent component)
        {
            if (component!=null && component.DataObjectKeys.Count > 0)
            {
                IDataServiceObject dataServiceObject = ClientServerConnection.Instance.FindObject(component.DataObjectKeys[0] as ObjectKey, false) as IDataServiceObject;
                if (dataServiceObject is IElevator)
                {
                    IElevator elevatorObject = dataServiceObject as IElevator;
                    if (elevatorObject != null && elevatorObject.ReaderID > 0)
                    {
                        IClientComponent cfg = ClientComponentsManager.GetComponent(elevatorObject.ReaderKey.ClassType);
                        if (cfg != null)
                        {
                            // The reader key becomes a data object of the reader component, so the
                            // inherited PIN logic targets the reader rather than the elevator.
                            cfg.DataObjectKeys.Add(elevatorObject.ReaderKey);
                            return cfg;
                        }
                    }
                }
                else
                    return component;
            }
            return null;
        }
    }
    /// <summary>
    /// Provides the ablity to enable a pin
    /// </summary>
    public class ElevatorReaderPinEnabledExecutor : LanneDex.NextGen.Client.ClientComponents.ReaderComponent.PinEnabled
    {

        protected override bool CanExecute()
        {
            // Permission is checked against the reader PinEnabled executor registered on the
            // current component, looked up by the base class's full type name, not by this class's
            // own key.
            return ClientComponentsManager.TheCurrentOperator.CanExecute(ClientComponent.Executors[typeof(LanneDex.NextGen.Client.ClientComponents.ReaderComponent.PinEnabled).FullName] as IExecutor);

        }

        // Executea the default command for this type
        public override object Execute(EventArgs args)
        {
            // The component is swapped before base.Execute so that the reader-side logic sees the
            // reader's key.
            IClientComponent cc = ElevatorExecutorHelper.FixupComponent(ClientComponent);
            if (cc != null)
            {
                ClientComponent = cc;
                return base.Execute(args);
            }

            // When no reader component could be resolved, nothing runs and null is returned.
            return null;
        }

        // Gets a value indicating whether this item should appear in the context menu when requests are made
        public override bool ShowOnContextMenu
        {
            get
            {
                // The result starts from the base answer; a false base answer is returned
                // unchanged. Any Group key hides the item at once. Each Elevator key that is
                // missing, disabled or on a disabled controller sets false and stops the loop,
                // while an enabled one sets true. Keys of other types are ignored. For example,
                // keys for an enabled elevator and then a disabled one give false.
                bool showOnContextMenu = base.ShowOnContextMenu;

                if (ClientComponent.DataObjectKeys != null && showOnContextMenu)
                {
                    foreach (ObjectKey ok in ClientComponent.DataObjectKeys)
                    {
                        if (ok.ClassType == typeof(Group))
                        {
                            return false;
                        }
                        else if (ok.ClassType == typeof(Elevator))
                        {
                            IElevator elevator = ClientServerConnection.Instance.FindObject(ok, false) as IElevator;

                            if (elevator != null)
                            {
                                if (elevator.Enabled == false || ClientUtilities.CommonObjectUtilities.IsControllerEnabled(elevator.ControllerObjectKey) == false)
                                {
                                    showOnContextMenu = false;
                                    break;
                                }
                                else
                                    showOnContextMenu = true;
                            }
                            else
                            {
                                showOnContextMenu = false;
                                break;
                            }
                        }
                    }
                }

                return showOnContextMenu;
            }
        }
    }
    /// <summary>
    /// Provides the ablity to disable a pin
    /// </summary>
    public class ElevatorReaderPinDisabledExecutor : LanneDex.NextGen.Client.ClientComponents.ReaderComponent.PinDisabled
    {

        protected override bool CanExecute()
        {
            // As in the enable executor, permission is checked against the reader PinDisabled
            // executor registered on the current component.
            return ClientComponentsManager.TheCurrentOperator.CanExecute(ClientComponent.Executors[typeof(LanneDex.NextGen.Client.ClientComponents.ReaderComponent.PinDisabled).FullName] as IExecutor);
        }

        // Executea the default command for this type
        public override object Execute(EventArgs args)
        {
            // Runs on the reader component from FixupComponent, and returns null without executing
            // when none is found.
            IClientComponent cc = ElevatorExecutorHelper.FixupComponent(ClientComponent);
            if (cc != null)
            {
                ClientComponent = cc;
                return base.Execute(args);
            }
            return null;
        }
        // Gets a value indicating whether this item should appear in the context menu when requests are made
        public override bool ShowOnContextMenu
        {
            get
            {
                // Uses the same visibility rule as the enable executor: groups hide the item, and
                // so does any elevator that is disabled, missing or on a disabled controller.
                bool showOnContextMenu = base.ShowOnContextMenu;

                if (ClientComponent.DataObjectKeys != null && showOnContextMenu)
                {
                    foreach (ObjectKey ok in ClientComponent.DataObjectKeys)
                    {
                        if (ok.ClassType == typeof(Group))
                        {
                            return false;
                        }
                        else if (ok.ClassType == typeof(Elevator))
                        {
                            IElevator elevator = ClientServerConnection.Instance.FindObject(ok, false) as IElevator;

                            if (elevator != null)
                            {
                                if (elevator.Enabled == false || ClientUtilities.CommonObjectUtilities.IsControllerEnabled(elevator.ControllerObjectKey) == false)
                                {
                                    showOnContextMenu = false;
                                    break;
                                }
                                else
                                    showOnContextMenu = true;
                            }
                            else
                            {
                                showOnContextMenu = false;
                                break;
                            }
                        }
                    }
                }
                return showOnContextMenu;
            }
        }
    }
}
