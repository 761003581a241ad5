/*
 * Provides the client-side component for ISCInput hardware objects and the shunt and unshunt
 * actions offered on them. The component keeps the base input executors except creation, template
 * creation and group adding, reports that new objects cannot be made, and offers no run-time
 * details executor. It chooses state icons from a monitor state, which is read from the single
 * selected object when one is present. The two executors start from the base context-menu decision
 * and hide the action when any selected key fails their checks.
 */
namespace LanneDex.NextGen.Client.ClientComponents.InputComponent
{
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Client.ClientComponentsFramework; 
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;
    using LanneDex.NextGen.Common.Actions;
 using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
 using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.Objects;

    /// <summary>
    /// The attribute sets edit as the default verb and places the component under the ISCCategory
    /// hardware category, with its icon and image resources.
    /// </summary>
    [ClientComponent(typeof(ISCInput), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "ISCInput", ImageResourceName = "input256", CategoryLevel = "Hardware|apCAndiStar|ISCCategory")]
    public class ISCInputClientComponent : InputClientComponent
    {
        public ISCInputClientComponent()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ISCInputClientComponent constructor");
        }

        public override void RegisterExecutors()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In InputClientComponent RegisterExecutors");
            // The three removals follow the base registration, so they take out entries that the
            // base call placed in Executors.
            base.RegisterExecutors();
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");            
        }

        /// <summary>
        /// Indicated whether we should be able to create a new Dor
        /// </summary>
        /// <returns>True if we can create a new Dor</returns>
        public override bool CanDoNew()
        {
            return false;
        }
		
        /// <summary>
        /// Returning null means no run-time details executor is offered for ISC inputs.
        /// </summary>
        public override IExecutor GetRunTimeDetailsExecutor()
        {
            return null;
        }

        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // Each read of the property builds a new edit control, so callers must not expect the
            // same instance twice.
            get { return new ISCInputEditControl(); }
        }

        #region Images
        /// <summary>
        /// Each holder takes a delegate rather than an image, and the fields are static, so all
        /// instances of the component share these six holders.
        /// </summary>
        static private readonly ImageHolder _imageInputActive = new ImageHolder(() => Resources.inputActive);
        static private readonly ImageHolder _imageInputOffline1 = new ImageHolder(() => Resources.inputOffline1);
        static private readonly ImageHolder _imageInputArmed1 = new ImageHolder(() => Resources.inputArmed1);
        static private readonly ImageHolder _imageInputSupervisionError1 = new ImageHolder(() => Resources.inputSupervisionError1);
        static private readonly ImageHolder _imageInputHardwareFault = new ImageHolder(() => Resources.inputHardwareFault);
        static private readonly ImageHolder _imageInputUnknown = new ImageHolder(() => Resources.inputUnknown);
        #endregion

        #region StateImage
        /// <summary>
        /// Returns the icon for a state value, trying the base class first unless defaults is true,
        /// then the monitor-state table, then the common offline states, and finally null.
        /// </summary>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image im = null;

            //In order to receive proper icon on database restore we need to check the state from the database and not the enum value
            if (!defaults)
            {
                // Only a selection of exactly one ISCInput overrides the passed value; with zero
                // or several objects, or another type, the caller's value is used unchanged.
                if (this.DataObjects.Count == 1 && this.DataObjects[0] is IISCInput)
                {
                    IISCInput dor = this.DataObjects[0] as IISCInput;
                    stateEnumValue = (int) dor.MonitorState;
                }
                
                // A non-null base image wins, so the local tables below only cover states the base
                // class does not map.
                im = base.StateImage(stateEnumValue, defaults);
                if (im != null)
                {
                    return im;
                }
            }

            // This block is reached when defaults is true, or when the base class returned null
            // for the state.
            if (im == null || defaults)
            {
                try
                {
                    // The monitor-state table is checked first, so a number that names a case in
                    // both enums gets the ISC icon, not the common one.
                    ISCInputMonitorState ims = (ISCInputMonitorState)stateEnumValue;
                    switch (ims)
                    {
                        case ISCInputMonitorState.Active:
                            return _imageInputActive;
                        case ISCInputMonitorState.Offline:
                            return _imageInputOffline1;
                        case ISCInputMonitorState.ArmedEnabled:
                            return _imageInputArmed1;
                        case ISCInputMonitorState.SupervisionError:
                            return _imageInputSupervisionError1;
                        case ISCInputMonitorState.HardwareFault:
                            return _imageInputHardwareFault;
                        case ISCInputMonitorState.Unknown:
                            return _imageInputUnknown;
                    }
                }
                catch { }
                try
                {
                    // Values that match no monitor-state case fall through to here, where both
                    // Offline and ControllerOffline share the offline icon; anything else ends in
                    // null.
                    CommonImageState cm = (CommonImageState)stateEnumValue;
                    switch (cm)
                    {
                        case CommonImageState.Offline:
                            { return _imageInputOffline1; }
                        case CommonImageState.ControllerOffline:
                            { return _imageInputOffline1; }
                    }
                }
                catch { }
            }
            return null;
        }
        #endregion
 }

 /// <summary>
 /// Offers the shunt action for the selected inputs through the manual action executor.
 /// </summary>
 public class ShuntInput : ManualActionExecutor
    {
        public ShuntInput()
            : base(Resources.Shunt, null, new Common.Actions.ShuntInput(), true)
        {
            
        }

        /// <summary>
        /// Starts from the base decision and only narrows it; with a null or empty key list the
        /// base value is returned as is.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                bool status = base.ShowOnContextMenu;
                if ((ClientComponent.DataObjectKeys != null) && status)
                {
                    foreach (CrossFire.Common.Core.ObjectKey item in ClientComponent.DataObjectKeys)
                    {
                        // A Group key whose first value is 1664, or a key tagged with a positive
                        // OwnerID, hides the action for the whole selection.
                        if ((item.ClassType == typeof(Group) && (int)item.Values[0] == 1664) || item.GetTagProperty<int>("OwnerID") > 0)
                        {
                            status = false;
                            break;
                        }
                        // Keys that do not resolve to an ISCInput skip the input checks and leave
                        // the result unchanged.
                        var input = ClientServerConnection.Instance.FindObject(item) as ISCInput;

                        if (input != null)
                        {
                            // Template inputs and inputs whose controller is not enabled cannot be
                            // shunted.
                            if ((input.Template == true) || (!CommonObjectUtilities.IsControllerEnabled(input.ControllerObjectKey)))
                            {
                                status = false;
                                break;
                            }
                        }

                        // Supervised inputs and inputs with no type also hide the action; one such
                        // key in the selection is enough.
                        if (input != null && ((input.InputType == InputTypes.Supervised) || (input.InputType == InputTypes.None)))
                        {
                            status = false;
                            break;
                        }
                    }
                }
                
                return status;
            }
        }
    }

    /// <summary>
    /// Offers the unshunt action with the same visibility rules as ShuntInput, but passes false
    /// where ShuntInput passes true.
    /// </summary>
    public class UnshuntInput : ManualActionExecutor
    {
        public UnshuntInput()
            : base(Resources.Unshunt, null, new Common.Actions.UnshuntInput(), false)
        {

        }

        public override bool ShowOnContextMenu
        {
            get
            {
                bool status = base.ShowOnContextMenu;
                if ((ClientComponent.DataObjectKeys != null) && status)
                {
                    foreach (CrossFire.Common.Core.ObjectKey item in ClientComponent.DataObjectKeys)
                    {
                        // The same checks as in ShuntInput apply, so for any selection both
                        // actions are shown or hidden together, given the same base result.
                        if ((item.ClassType == typeof(Group) && (int)item.Values[0] == 1664) || item.GetTagProperty<int>("OwnerID") > 0)
                        {
                            status = false;
                            break;
                        }
                        var input = ClientServerConnection.Instance.FindObject(item) as ISCInput;

                        if (input != null)
                        {
                            if ((input.Template == true) || (!CommonObjectUtilities.IsControllerEnabled(input.ControllerObjectKey)))
                            {
                                status = false;
                                break;
                            }
                        }

                        if (input != null && ((input.InputType == InputTypes.Supervised) || (input.InputType == InputTypes.None)))
                        {
                            status = false;
                            break;
                        }
                    }
                }

                return status;
            }
        }
    }
}
