/*
 * Defines the persisted state and the save and delete rules shared by controller input objects.
 * Each configurable property is read and written through the object's string-keyed indexer, with a
 * fixed fallback when the stored value is null. On save, Validate works in a set order: it
 * requires an aggregate, runs IStarValidation on new or changed properties, places a new input's
 * parent under either the controller or the board, then calls ValidateAndSetOptions. That step
 * derives the input type from a negative slot index and then forces Supervised, ArmedByDefault,
 * ReverseSenseOfInput and ActivateOnSupervision to fit that type. Delete detaches the input from
 * its door, elevator or button owner, marks its door-input links for deletion and refuses when a
 * guard tour stop uses the device.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Input defintion class placeholder.
    /// </summary>
    [Guid("716e849d-9fbb-44f9-84f3-952d3759759e")]
    [ClassDescription(typeof(CC8xInput), "CC8xInputDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors", Justification = "CrossFire design model requires every class has a default constructor.")]
    [PanelAction(18)]
    [PanelAction(19)]
    [CLSCompliant(false)]
    [ObjectKeyTagProperties(new string[] { "OwnerID", "ControllerClassType", "InputType" })]
    [UserSelectableAttribute(UserSelectableParams.IsLocalizable)]
    public abstract class CC8xInput : Input, ICC8xInput
    {
        // Shared by all instances; the TraceSwitch level is read from the application's trace
        // configuration under the name given here, and Validate writes a verbose line through it
        // on every save.
        private static TraceSwitch _traceSwitch = new TraceSwitch("iStarInput", "Input Trace Switch");

        /// <summary>
        /// Initializes a new instance of the <see cref="CC8xInput" /> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Constructor is needed.")]
        public CC8xInput()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether [armed by default].
        /// </summary>
        /// <value><c>true</c> if [armed by default]; otherwise, <c>false</c>.</value>
        [PersistentProperty("ArmedByDefault", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(CC8xInput), "CC8xInputArmedByDefaultToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectableAttribute(UserSelectableParams.False)]
        public virtual bool ArmedByDefault
        {
            get
            {
                // A null value means nothing was stored, so the getter returns false instead of
                // unboxing null, which would throw.
                object var = this["ArmedByDefault"];
                if (var == null)
                {
                    return false;
                }
                else
                {
                    return (bool)var;
                }
            }

            set
            {
                this["ArmedByDefault"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the armed status of the input
        /// </summary>
        /// <value>current armed status</value>
        [PersistentProperty("ArmedStatus", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(CC8xInput), "CC8xInputArmedStatusToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [UserSelectableAttribute(UserSelectableParams.NonLocalizable)]
        [ConfigurableAttribute(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoNewValue | NoAuditDetailAttributeOptions.NoOldValue)]
        public virtual InputArmedStatus ArmedStatus
        {
            get
            {
                object var = this["ArmedStatus"];
                if (var == null)
                {
                    // default(InputArmedStatus) is the enum's zero value, which is also the column
                    // default of 0 declared on the property.
                    return default(InputArmedStatus);
                }
                else
                {
                    return (InputArmedStatus)var;
                }
            }

            set
            {
                // Stored as an int so that the indexer holds the same type as the Int32 column;
                // the getter casts it back to the enum.
                this["ArmedStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the supervision status of the input
        /// </summary>
        /// <value>current supervision status</value>
        [PersistentProperty("SupervisionStatus", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 5)]
        [ToolTipText(typeof(CC8xInput), "CC8xInputSupervisionStatusToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [UserSelectableAttribute(UserSelectableParams.NonLocalizable)]
        [ConfigurableAttribute(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoNewValue | NoAuditDetailAttributeOptions.NoOldValue)]
        public virtual InputSupervisionStatus SupervisionStatus
        {
            get
            {
                object var = this["SupervisionStatus"];
                if (var == null)
                {
                    // Null falls back to NoSupervision rather than to the enum's zero value.
                    return InputSupervisionStatus.NoSupervision;
                }
                else
                {
                    return (InputSupervisionStatus)var;
                }
            }

            set
            {
                this["SupervisionStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the supervision error status of the input
        /// </summary>
        /// <value>current supervision error status</value>
        [PersistentProperty("SupervisionErrorStatus", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 2)]
        [ToolTipText(typeof(CC8xInput), "CC8xInputSupervisionErrorStatusToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [UserSelectableAttribute(UserSelectableParams.NonLocalizable)]
        [ConfigurableAttribute(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoNewValue | NoAuditDetailAttributeOptions.NoOldValue)]
        public virtual InputSupervisionErrorStatus SupervisionErrorStatus
        {
            get
            {
                object var = this["SupervisionErrorStatus"];
                if (var == null)
                {
                    // Null falls back to MaxMinUndefined, so an input with no stored value does
                    // not read as Error, and MonitorState does not report SupervisionError for it.
                    return InputSupervisionErrorStatus.MaxMinUndefined;
                }
                else
                {
                    return (InputSupervisionErrorStatus)var;
                }
            }

            set
            {
                this["SupervisionErrorStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [input reverse sense].
        /// </summary>
        [PersistentProperty("ReverseSenseOfInput", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(CC8xInput), "CC8xInputReverseSenseOfInputToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.False)]
        public virtual bool ReverseSenseOfInput
        {
            get
            {
                object var = this["ReverseSenseOfInput"];
                if (var == null)
                {
                    // Null reads as normal sense.
                    return false;
                }
                else
                {
                    return (bool)var;
                }
            }

            set
            {
                this["ReverseSenseOfInput"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the status indicator for hardware based version of this input
        /// </summary>
        /// <value>hardware based status of this input</value>
        [PersistentProperty("iSTARInputHWStatus", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(CC8xInput), "CC8xInputiStarInputHWStatusToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [UserSelectableAttribute(UserSelectableParams.NonLocalizable)]
        [ConfigurableAttribute(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoNewValue | NoAuditDetailAttributeOptions.NoOldValue)]
        public virtual iSTARInputHWStatusValue iStarInputHWStatus
        {
            get
            {
                object var = this["iStarInputHWStatus"];
                if (var == null)
                {
                    // Null reads as On; the setter below stores the enum as an int, like the other
                    // status properties.
                    return iSTARInputHWStatusValue.On;
                }
                else
                {
                    return (iSTARInputHWStatusValue)var;
                }
            }

            set
            {
                this["iStarInputHWStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Cleans the maintenance mode view. Not used for Input
        /// </summary>
        public void CleanContainerforMaintenanceModeView()
        {
        }

        /// <summary>
        /// Gets a value indicating whether this instance is armed.
        /// </summary>
        /// <value><c>true</c> if this instance is armed; otherwise, <c>false</c>.</value>
        public bool IsArmed
        {
            get
            {
                // Only the Armed value counts; Disarmed and every other status give false.
                return ArmedStatus == InputArmedStatus.Armed;
            }
        }

        /// <summary>
        /// Gets the monitor state of the input
        /// </summary>
        /// <value>monitor state</value>
        [UserSelectableAttribute(UserSelectableParams.NonLocalizable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [PropertyCacheEnabledAttribute("ActiveStatus,Enabled,SupervisionErrorStatus,ArmedStatus,iStarInputHWStatus")]
        [MonitorState]
        [ToolTipText(typeof(iStarInput), "iStarInputMonitorStateToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoNewValue | NoAuditDetailAttributeOptions.NoOldValue)]
        public iStarInputMonitorState MonitorState
        {
            get
            {
                // Checks run in priority order: a shunt or bypass in ActiveStatus wins over
                // everything, then disabled, then supervision error, then armed state. Example:
                // ActiveStatus ShuntIn with Enabled false still gives ShuntIn; another
                // ActiveStatus with Enabled true, SupervisionErrorStatus Error and ArmedStatus
                // Armed gives SupervisionError.
                switch (ActiveStatus)
                {
                    case InputStateStatus.ShuntIn: // shunted is a priority.  If active also, display status would be message based 'x is also active'
                        return iStarInputMonitorState.ShuntIn;
                    case InputStateStatus.BypassData: // forced-off status
                        return iStarInputMonitorState.BypassData;
                    default:
                        if (!Enabled)
                        {
                            return iStarInputMonitorState.Disabled;
                        }
                        else if (SupervisionErrorStatus == InputSupervisionErrorStatus.Error)
                        {
                            return iStarInputMonitorState.SupervisionError;
                        }
                        else
                        {
                            switch (ArmedStatus)
                            {
                                case InputArmedStatus.Armed:
                                    return iStarInputMonitorState.ArmedEnabled;
                                case InputArmedStatus.Disarmed:
                                    return iStarInputMonitorState.DisarmedEnabled;
                                default:
                                    // Reached for any armed status other than Armed or Disarmed.
                                    return iStarInputMonitorState.Unknown;
                            }
                        }
                }
            }
        }

        /// <summary>
        /// This method is called by FrameworkObject.Save() to validate the iStarInput object before saving it. If the object is invalid, this method should throw a DataServiceException.
        /// </summary>
        protected override void Validate()
        {
            // When ObjectKey is null, 0 is logged; otherwise the first key value identifies the
            // input in the trace line.
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In iSTARInput Validate. ID: {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);
            // A new, non-template input must have an aggregate; templates and inputs that are
            // already saved may pass without one.
            if ((Aggregate == null) && (State == ObjectState.New) && (Template == false))
            {
                DataServiceException ex = new DataServiceException("NullAggregate", typeof(iStarInput));
                ex.ReasonCode = DataServiceLayerExceptionCode.NotValidProperty;
                throw ex;
            }

            if (Aggregate != null)
            {
                // The partition is taken from the aggregate before the type-specific checks run.
                SetPartitionToAggregatePartition();
            }

            // For new objects this checks only Debounce; for modified objects it rechecks each
            // changed placement property and reapplies the type rules for changed flags.
            IStarValidation();

            // Inputs under an IntrusionZone aggregate keep their own time zone; any other
            // aggregate pushes its time zone onto the input.
            if ((Aggregate != null) && !(Aggregate is IntrusionZone))
            {
                Utility.SetTimeZoneToAggregateTimeZone(this);
            }

            if (Template)
            {
                // Templates have no real placement, so the parent is cleared and the board,
                // controller, option and journal steps below are all skipped.
                ParentID = 0;
                return;
            }

            if (State == ObjectState.New)
            {
                // Board and controller are resolved lazily through SetRelatedObjects; if either
                // field is still null afterwards, the following dereference throws.
                if (this._board == null)
                {
                    this.SetRelatedObjects();
                }

                this.BoardObjectKey = this._board.ObjectKey;

                if (this._controller == null)
                {
                    this.SetRelatedObjects();
                }

                this.ControllerObjectKey = this._controller.ObjectKey;

                BaseController bc = this._controller as BaseController;
                // The parent is the controller when the board is an iStarGCBoard or an
                // ApcMainBoard, or when a BaseController controller says so for this input. In
                // every other case the parent is the board, including when the controller is not a
                // BaseController.
                if ((this.BoardClassType == typeof(iStarGCBoard)) || (this.BoardClassType == typeof(ApcMainBoard)) || (bc != null && bc.GetParentIsController(this)))
                {
                    this.ParentID = this.ControllerID;
                    this.ParentClassType = this.ControllerClassType;
                }
                else
                {
                    this.ParentID = this.BoardID;
                    this.ParentClassType = this.BoardClassType;
                }

                // Runs only for new inputs; modified inputs get the narrower per-property rules in
                // IStarValidation instead.
                this.ValidateAndSetOptions();

                if (this._owner == null)
                {
                    // An unresolved owner clears the owner key, so the new input is saved without
                    // an owner.
                    this.OwnerObjectKey = null;
                }
                else
                {
                    this.OwnerObjectKey = this._owner.ObjectKey;
                }
            }

            // Applies to both new and modified inputs. The key is refreshed from the resolved
            // owner only when that owner already has a key; otherwise the stored key is left
            // alone.
            if ((this._owner != null) && (this._owner.ObjectKey != null))
            {
                this.OwnerObjectKey = this._owner.ObjectKey;
            }

            // Only inputs sent to the monitor station have their journal flag forced; when
            // SendToMonitorStation is false, SendToJournal keeps its value. Example: a BatteryLow
            // input with both flags true ends with SendToJournal false, while an Alarm input with
            // SendToJournal false is switched to true.
            if (SendToMonitorStation)
            {
                /* input types which can not be received status from firmware cannot send to 
                 * journal. This is normally handled from GUI, but after import, we force it again here. */
                if (InputType == InputTypes.ACMonitor || InputType == InputTypes.ACMainsPower || InputType == InputTypes.Reader || InputType == InputTypes.BatteryLow || InputType == InputTypes.BatteryOk)
                {
                    if (SendToJournal)
                    {
                        SendToJournal = false;
                    }
                }
                else
                {
                    if (!SendToJournal)
                    {
                        SendToJournal = true;
                    }
                }
            }

            // Runs last, after every property above has been adjusted.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);
        }

        /// <summary>
        /// Validates the configuration and sets the options.
        /// </summary>
        private void ValidateAndSetOptions()
        {
            // Order matters: the input type is derived from the slot index first, so the four
            // steps that follow apply the rules for the derived type.
            SetNewInputTypeFromSlotIndex();

            SetiStarInputSupervised();

            ValidateAndSetArmedByDefault();

            ValidateAndSetReverseSense();

            ValidateAndSetActivateOnSupervisionError();
        }

        /// <summary>
        /// Cleans input type for special one.
        /// </summary>
        private void SetiStarInputSupervised()
        {
            // There are three groups. Alarm, Fault and DoorSupervised are forced supervised. The
            // ten door, alarm and access types in the last group are forced unsupervised.
            // RexInput, ElevatorAllowedFindEmergency, ButtonDirect, APBViolation, APBFindArea and
            // every unlisted type keep the value they already have.
            switch (InputType)
            {
                case InputTypes.Alarm:
                case InputTypes.Fault:
                case InputTypes.DoorSupervised:
                    Supervised = true;
                    break;
                case InputTypes.RexInput:
                case InputTypes.ElevatorAllowedFindEmergency:
                case InputTypes.ButtonDirect:
                case InputTypes.APBViolation:
                case InputTypes.APBFindArea:
                    break;
                case InputTypes.DoorGateExitSwitch:
                case InputTypes.DoorMagnet:
                case InputTypes.PsychonicAlert:
                case InputTypes.PanicAlarm:
                case InputTypes.ExceedMaxTime:
                case InputTypes.Maintenance:
                case InputTypes.AccessGranted:
                case InputTypes.AccessDenied:
                case InputTypes.AntiPassback:
                case InputTypes.WatchingID:
                    Supervised = false;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Validates and sets the armed by default.
        /// </summary>
        private void ValidateAndSetArmedByDefault()
        {
            // Only ever sets ArmedByDefault to true; no type clears it here, so a true value
            // chosen by the user is never reset.
            switch (InputType)
            {
                case InputTypes.DoorGateExitSwitch:
                case InputTypes.DoorMagnet:
                case InputTypes.PsychonicAlert:
                case InputTypes.PanicAlarm:
                case InputTypes.Fault:
                case InputTypes.ExceedMaxTime:
                case InputTypes.DoorSupervised:
                case InputTypes.Maintenance:
                case InputTypes.APBViolation:
                case InputTypes.APBFindArea:
                case InputTypes.AccessGranted:
                case InputTypes.AccessDenied:
                case InputTypes.AntiPassback:
                case InputTypes.WatchingID:
                    ArmedByDefault = true;
                    break;

                case InputTypes.RexInput:
                    // A RexInput or DoorContact input with no parent keeps its armed default.
                    if ((Parent != null) && (Parent.GetType() == typeof(iSTARAperioReader)))
                    {
                        ArmedByDefault = true;
                    }

                    break;

                case InputTypes.DoorContact:
                    // The parent must be exactly iSTARAperioReader; a subclass of it does not
                    // match.
                    if ((Parent != null) && (Parent.GetType() == typeof(iSTARAperioReader)))
                    {
                        ArmedByDefault = true;
                    }

                    break;
            }

            // Applied after the switch, whatever the input type: any input whose parent is exactly
            // an iStarPIM485Reader is armed by default.
            if ((Parent != null) && (Parent.GetType() == typeof(iStarPIM485Reader)))
            {
                ArmedByDefault = true;
            }
        }

        /// <summary>
        /// Validates and sets the reverse sense.
        /// </summary>
        private void ValidateAndSetReverseSense()
        {
            // Only forces normal sense; types not listed keep the user's setting, true or false.
            switch (InputType)
            {
                case InputTypes.Fault:
                case InputTypes.ExceedMaxTime:
                case InputTypes.DoorSupervised:
                case InputTypes.Maintenance:
                    ReverseSenseOfInput = false;
                    break;
            }

            // PanicAlarm is forced to normal sense only on an iStarUltraACMBoard parent.
            if (InputType == InputTypes.PanicAlarm && Parent != null && Parent.GetType() == typeof(iStarUltraACMBoard))
            {
                ReverseSenseOfInput = false;
            }
        }

        /// <summary>
        /// Validates and sets the actiavte on supervision failure.
        /// </summary>
        private void ValidateAndSetActivateOnSupervisionError()
        {
            // Only clears ActivateOnSupervision for the ten listed types; no type has it set to
            // true here.
            switch (InputType)
            {
                case InputTypes.DoorGateExitSwitch:
                case InputTypes.DoorMagnet:
                case InputTypes.PsychonicAlert:
                case InputTypes.PanicAlarm:
                case InputTypes.ExceedMaxTime:
                case InputTypes.Maintenance:
                case InputTypes.AccessGranted:
                case InputTypes.AccessDenied:
                case InputTypes.AntiPassback:
                case InputTypes.WatchingID:
                    ActivateOnSupervision = false;
                    break;

                default:
                    break;
            }
        }

        #region CopyTo Methods

        /// <summary>
        /// <para>This method is used to copy an object's properties to another object.</para>
        /// <para>When called, all of the properties of the current object are copied to newObject.  Any properties that exist on the current
        /// object that do not exist on newObject are discarded.  If the object contains any references to child objects in the form of object keys,
        /// the reference is copied without regard to cycling references.  Cycle handling with respect to references must be handled in the CreateObject()
        /// implementation, which must return a new instance of the object.</para>
        /// </summary>
        /// <param name="newObject">The object to which the current object's properties are to be copied.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // newObject must implement ICC8xInput; otherwise o is null and the first assignment
            // throws NullReferenceException.
            SecurityObjectDefinitions.ICC8xInput o = newObject as SecurityObjectDefinitions.ICC8xInput;

            // Only configuration settings are copied. Status values such as ArmedStatus and
            // SupervisionStatus, and the slot, board, controller and owner placement, are not set
            // on the target here.
            o.Debounce = this.Debounce;
            o.InputType = this.InputType;
            o.ArmedByDefault = this.ArmedByDefault;
            o.ActivateOnSupervision = this.ActivateOnSupervision;
            o.ReverseSenseOfInput = this.ReverseSenseOfInput;
            o.NormalMode = this.NormalMode;
            o.Enabled = this.Enabled;
            o.Description = this.Description;
            o.SendToJournal = this.SendToJournal;
            o.SendToMonitorStation = this.SendToMonitorStation;

            o.MaintenanceMode = this.MaintenanceMode;

            // State images are copied last through ObjectUtils, outside the ICC8xInput interface.
            ObjectUtils.CopyStateImages(this, newObject);
        }

        #endregion

        /// <summary>
        /// Perform extra clean up before delete
        /// </summary>
        protected override void Delete()
        {
            // Owner cleanup runs only when an owner is set. The three owner checks are
            // independent, and each one looks the owner up again by key.
            if (this.OwnerID > 0)
            {
                // IsSubclassOf excludes CC8xDoor itself, so only derived door types are handled;
                // the object found must also be a Door, or the cleanup is skipped.
                if (this.OwnerClassType.IsSubclassOf(typeof(CC8xDoor)))
                {
                    Door owner = ClientServerConnection.Instance.FindObject(this.OwnerObjectKey, false) as Door;
                    if (owner != null)
                    {
                        // The door's DoorSwitchObjectKey or RTEObjectKey is cleared, depending on
                        // which of the two types this input has. Other input types leave the
                        // door's keys alone, but the door is still added to Container.
                        if (InputType == InputTypes.DoorContact)
                        {
                            owner.DoorSwitchObjectKey = null;
                        }
                        else if (InputType == InputTypes.RexInput)
                        {
                            owner.RTEObjectKey = null;
                        }

                        this.Container.Add(owner);
                    }
                }

                if (this.OwnerClassType == typeof(Elevator))
                {
                    Elevator elevator = ClientServerConnection.Instance.FindObject(this.OwnerObjectKey, false) as Elevator;
                    if (elevator != null)
                    {
                        // The elevator is reset only when this input is an
                        // ElevatorAllowedFindEmergency input and the elevator uses Generic inputs:
                        // InputID is cleared, InputsUsed becomes Undefined and the elevator is
                        // disabled.
                        if ((this.InputType == InputTypes.ElevatorAllowedFindEmergency) && (elevator.InputsUsed == ElevatorInputsChoices.Generic))
                        {
                            elevator.InputID = 0;
                            elevator.InputsUsed = ElevatorInputsChoices.Undefined;
                            elevator.Enabled = false;
                        }

                        this.Container.Add(elevator);
                    }
                }

                if (this.OwnerClassType == typeof(Button))
                {
                    Button button = ClientServerConnection.Instance.FindObject(this.OwnerObjectKey, false) as Button;
                    if (button != null)
                    {
                        string filter = "ElevatorID = ? ";
                        object[] filterObjects = new object[] { button.ElevatorID };
                        // The query returns every button on the same elevator, this one included,
                        // so a count of exactly 1 means this button is the elevator's last and the
                        // elevator is disabled.
                        IDataServiceCollection buttons = ClientServerConnection.Instance.FindCollection(typeof(Button), filter, filterObjects) as IDataServiceCollection;
                        if (buttons != null)
                        {
                            if (buttons.Count == 1)
                            {
                                Elevator elevator = ClientServerConnection.Instance.FindObject(typeof(Elevator), button.ElevatorID, false) as Elevator;
                                elevator.Enabled = false;
                                this.Container.Add(elevator);
                            }

                            buttons.Dispose();
                        }

                        // A ButtonDirect input takes its owning button with it into deletion;
                        // other input types leave the button in place.
                        if (this.InputType == InputTypes.ButtonDirect)
                        {
                            button.MarkForDeletion = true;
                            this.Container.Add(button);
                        }
                    }
                }
            }

            //// Delete iStarDoorInputLink
            string filterCondition = "InputID = ? ";
            // Every door-input link whose InputID is this input is marked for deletion and added
            // to Container along with this delete.
            object[] filterValues = new object[] { ObjectID };

            IDataServiceCollection doorInputLinks = ClientServerConnection.Instance.FindCollection(typeof(iStarDoorInputLink), filterCondition, filterValues) as IDataServiceCollection;
            if (doorInputLinks != null)
            {
                foreach (IDataServiceObject l in doorInputLinks)
                {
                    l.MarkForDeletion = true;
                    this.Container.Add(l);
                }

                doorInputLinks.Dispose();
            }

            //// Check if the input is part of a guard tour -- if so, it cannot be deleted
            if (GuardTour.IsDeviceUsedInGuardTourStop(ClassType.FullName, ObjectID))
            {////input type used in a guard tour stop
                // This check comes after the owner and link changes above have been added to
                // Container; the input's Name is passed as the message token.
                object[] tokens = new object[] { Name };
                DataServiceException ex = new DataServiceException("CantDeleteInputGuardTourStop", ClassType, tokens);
                ex.ReasonCode = DataServiceLayerExceptionCode.NotValidProperty;
                throw ex;
            }
        }

        #region Data Validation
        // New objects always have Debounce checked. For modified objects, each check runs only
        // when ChangedPropertyDictionary holds the matching key, so unchanged properties are not
        // revalidated.
        protected void IStarValidation()
        {
            try
            {
                if (this.State == ObjectState.New)
                {
                    // Debounce is turned into text and parsed back by ValidateIStarDebounce, which
                    // throws when the value is out of range.
                    ValidateIStarDebounce(Debounce.ToString());
                }
                else if (this.State == ObjectState.Modified)
                {
                    if (ChangedPropertyDictionary.ContainsKey("Debounce"))
                    {
                        try
                        {
                            ValidateIStarDebounce(Debounce.ToString());
                        }
                        catch (DataServiceException)
                        {
                            throw;
                        }
                    }

                    if (ChangedPropertyDictionary.ContainsKey("ControllerID") || ChangedPropertyDictionary.ContainsKey("ControllerClassType"))
                    {
                        ValidateController();
                    }

                    if (ChangedPropertyDictionary.ContainsKey("BoardID") || ChangedPropertyDictionary.ContainsKey("BoardClassType"))
                    {
                        ValidateBoard();
                    }

                    if (ChangedPropertyDictionary.ContainsKey("OwnerID") || ChangedPropertyDictionary.ContainsKey("OwnerClassType"))
                    {
                        ValidateOwner();
                    }

                    if (ChangedPropertyDictionary.ContainsKey("SlotIndex"))
                    {
                        // A taken slot index rejects the save.
                        if (!ValidateSlotIndex())
                        {
                            // Reached when another input already uses the same controller, board
                            // and slot; a zero slot throws inside ValidateSlotIndex before this
                            // point.
                            DataServiceException ex = new DataServiceException("InvalidSlotIndex", typeof(iStarInput));
                            ex.ReasonCode = DataServiceLayerExceptionCode.NotValidProperty;
                            throw ex;
                        }
                    }

                    if (ChangedPropertyDictionary.ContainsKey("ReverseSenseOfInput"))
                    {
                        // These calls reapply the type rules, so a user change to one of these
                        // flags can be overridden on save. Example: setting ReverseSenseOfInput to
                        // true on a Fault input is reset to false.
                        ValidateAndSetReverseSense();
                    }

                    if (ChangedPropertyDictionary.ContainsKey("ArmedByDefault"))
                    {
                        ValidateAndSetArmedByDefault();
                    }

                    if (ChangedPropertyDictionary.ContainsKey("ActivateOnSupervision"))
                    {
                        ValidateAndSetActivateOnSupervisionError();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Returns true or throws; false is never returned. Parsing uses the current culture.
        // Example: "0" and "1000" return true, while "1001", "-1", "abc", null or a number beyond
        // int range all throw InvalidDebounceValue.
        public static bool ValidateIStarDebounce(string currentValue)
        {
            int intValue;
            bool valid = true;

            try
            {
                intValue = int.Parse(currentValue, CultureInfo.CurrentCulture);
                if ((intValue >= 0) && (intValue <= 1000))
                {
                    return true;
                }
                else
                {
                    valid = false;
                }
            }
            catch (ArgumentException)
            {
                // A null string makes int.Parse throw ArgumentNullException, which this catch
                // handles as an ArgumentException.
                valid = false;
            }
            catch (FormatException)
            {
                valid = false;
            }
            catch (OverflowException)
            {
                valid = false;
            }

            if (valid == false)
            {
                // The upper bound is passed as the message token and must match the 1000 used in
                // the range check above.
                DataServiceException ex = new DataServiceException("InvalidDebounceValue", typeof(iStarController), new object[] { 1000 });
                ex.ReasonCode = DataServiceLayerExceptionCode.NotValidProperty;
                throw ex;
            }

            return valid;
        }

        protected void ValidateController()
        {
            if (Template)
            {
                return;
            }

            // A ControllerID of zero means no controller is assigned, which non-template inputs
            // may not have.
            if (ControllerID == 0)
            {
                DataServiceException ex = new DataServiceException("InvalidControllerId", typeof(iStarInput));
                ex.ReasonCode = DataServiceLayerExceptionCode.NotValidProperty;
                throw ex;
            }
        }

        protected void ValidateBoard()
        {
            //// If this is a template, then don't need a board 
            if (Template)
            {
                return;
            }

            // Both ids must be set, and they must name the same object and class. Example: BoardID
            // 12 with ParentID 12 passes only if BoardClassType equals ParentClassType.
            if (BoardID == 0 || ParentID == 0)
            {
                DataServiceException ex = new DataServiceException("InvalidBoard", typeof(iStarInput));
                ex.ReasonCode = DataServiceLayerExceptionCode.NotValidProperty;
                throw ex;
            }

            if (BoardID != ParentID || BoardClassType != ParentClassType)
            {
                DataServiceException ex = new DataServiceException("BoardAndParentNotMatch", typeof(iStarInput));
                ex.ReasonCode = DataServiceLayerExceptionCode.NotValidProperty;
                throw ex;
            }
        }

        /// <summary>
        /// Checks whether the SlotIndex is not yet used by another input on the same board.
        /// </summary>
        /// <returns>Boolean of success</returns>
        protected bool ValidateSlotIndex()
        {
            bool valid = true;

            if (!Template)
            {
                // Slot 0 is never accepted; negative slots pass this check and are the ones
                // SetNewInputTypeFromSlotIndex uses for new inputs.
                if (SlotIndex == 0)
                {
                    DataServiceException ex = new DataServiceException("InvalidSlotIndex", typeof(iStarInput));
                    ex.ReasonCode = DataServiceLayerExceptionCode.NotValidProperty;
                    throw ex;
                }

                // Uniqueness covers controller, board and slot together, with classes compared by
                // full type name.
                object[] filterValues = new object[] { this.ControllerID, this.ControllerClassType.FullName, this.BoardID, this.BoardClassType.FullName, this.SlotIndex };
                string filterExpression = @" ControllerID=? AND ControllerClassType=? AND BoardID=? AND BoardClassType=? AND SlotIndex=? ";
                IDataServiceCollection inputs = null;

                try
                {
                    inputs = ClientServerConnection.Instance.FindCollection(typeof(iStarInput), filterExpression, filterValues, null, CollectionOptions.Force) as IDataServiceCollection;
                }
                catch (DataServiceException)
                {
                    return true;
                }
                catch (Exception)
                {
                    return true;
                }

                // Any matching input means the slot is taken.
                if (inputs != null && inputs.Count != 0)
                {
                    valid = false;
                }

                if (inputs != null)
                {
                    inputs.Dispose();
                }
            }

            return valid;
        }

        protected void ValidateInputType()
        {
            if (Template)
            {
                return;
            }

            // && binds tighter than ||, so the rejected values are those below 0 and those from 15
            // through 23. Example: 14 and 24 pass, while -1 and 16 fail.
            if ((int)InputType < 0 || (int)InputType >= 15 && (int)InputType < 24)
            {
                DataServiceException ex = new DataServiceException("InvalidInputType", typeof(iStarInput));
                ex.ReasonCode = DataServiceLayerExceptionCode.NotValidProperty;
                throw ex;
            }

            //// Some input types cant be use as the owner of the object
            if (InputType == InputTypes.ButtonDirect || InputType == InputTypes.ElevatorAllowedFindEmergency || InputType == InputTypes.DoorContact || InputType == InputTypes.RexInput)
            {
                // The action lookup uses this object's runtime class name, so it matches actions
                // against the concrete subclass.
                string filterOwner = GetType().FullName;
                if (ActionItem.IsObjectTargetOfAction(ObjectID, filterOwner))
                {
                    //// Input is assigned to door and is target of some action, cannot change type
                    object[] tokens = new object[] { Name };
                    DataServiceException ex = new DataServiceException("InvalidSpecialInput", this.ClassType, tokens);
                    ex.ReasonCode = DataServiceLayerExceptionCode.NotValidProperty;
                    throw ex;
                }
            }

            if (ChangedPropertyDictionary.ContainsKey("InputType"))
            {
                // Applied only when InputType itself changed, so flags a user sets later on an
                // unchanged type stay as chosen. Because SendToMonitorStation is set false here,
                // Validate's journal rule does not turn SendToJournal back on.
                if (InputType == InputTypes.RexInput)
                {
                    SendToJournal = false;
                    SendToMonitorStation = false;
                }

                if (InputType == InputTypes.EGate_FireAlarm || InputType == InputTypes.EGate_Exit || InputType == InputTypes.EGate_RestartGate || InputType == InputTypes.EGate_Override || InputType == InputTypes.AlarmReset || InputType == InputTypes.PanicTest)
                {
                    SendToJournal = false;
                    SendToMonitorStation = false;
                    ArmedByDefault = true;
                }
            }
        }

        protected virtual void ValidateOwner()
        {
            if (Template)
            {
                return;
            }

            // IsSubclassOf is strict, so a board of type iStarBoard itself fails this test,
            // matches none of the reader types and reaches the exception.
            if (BoardClassType.IsSubclassOf(typeof(iStarBoard)))
            {
                // A new input in a positive slot with no owner is reset to Alarm and its owner key
                // cleared; an owned input of any type but Alarm has its type checked instead.
                // Example: new, OwnerID 0, SlotIndex 3 and InputType DoorContact becomes Alarm.
                if ((State == ObjectState.New) && (OwnerID == 0) && (SlotIndex > 0) && (InputType != InputTypes.Alarm))
                {
                    this.OwnerObjectKey = null;
                    this.InputType = InputTypes.Alarm;
                }
                else if (OwnerID > 0 && InputType != InputTypes.Alarm)
                {
                    ValidateInputType();
                }
            }
            else if (BoardClassType == typeof(iStarReader) || BoardClassType == typeof(iStarPIM485Reader) || BoardClassType == typeof(iSTARAperioReader))
            {
                // Inputs on reader boards never keep an owner.
                OwnerID = 0;
            }
            else
            {
                DataServiceException ex = new DataServiceException("InputHasInvalidOwnerObject", typeof(iStarInput));
                ex.ReasonCode = DataServiceLayerExceptionCode.NotValidProperty;
                throw ex;
            }
        }

        /// <summary>
        /// Sets the new input type from slot index.
        /// </summary>
        public void SetNewInputTypeFromSlotIndex()
        {
            // Only new inputs with a negative slot get a type from the table; zero or positive
            // slots, and inputs already saved, keep their InputType.
            if (State == ObjectState.New)
            {
                if (SlotIndex < 0)
                {
                    // Keys must stay unique: the initializer adds each pair, so a repeated key
                    // throws ArgumentException while the table is built, outside the try below.
                    // Several keys map to the same type.
                    Dictionary<int, InputTypes> input = new Dictionary<int, InputTypes> 
                    {
                        { -3, InputTypes.PsychonicAlert },
                        { -4, InputTypes.DoorMagnet },
                        { -9, InputTypes.DoorSupervised },
                        { -8, InputTypes.ExceedMaxTime },
                        { -7, InputTypes.Fault },
                        { -6, InputTypes.Maintenance },
                        { -5, InputTypes.NotSupervised },
                        { -2, InputTypes.PanicAlarm },
                        { -13, InputTypes.AccessDenied },
                        { -10, InputTypes.Alarm },
                        { -15, InputTypes.WatchingID },
                        { -14, InputTypes.AntiPassback },
                        { -11, InputTypes.Alarm },
                        { -12, InputTypes.AccessGranted },
                        { -1, InputTypes.DoorGateExitSwitch },
                        { -18, InputTypes.DoorMagnet },
                        { -19, InputTypes.DoorMagnet },
                        { -20, InputTypes.PanicAlarm },
                        { -21, InputTypes.PanicAlarm },
                        { -22, InputTypes.PanicAlarm },
                        { -23, InputTypes.PanicAlarm },
                        { -24, InputTypes.PanicAlarm },
                        { -25, InputTypes.PanicAlarm },
                        { -26, InputTypes.PanicAlarm },
                        { -27, InputTypes.PanicAlarm },
                        { -35, InputTypes.DoorMagnet },
                        { -28, InputTypes.DoorGateExitSwitch }, 
                        { -34, InputTypes.PsychonicAlert },
                        { -31, InputTypes.Duress },
                        { -36, InputTypes.PoolAssignment },
                        { -32, InputTypes.AccessRequired },
                        { -29, InputTypes.DoorContact },
                        { -30, InputTypes.RexInput },
                        { -37, InputTypes.PanicAlarm },
                        { -38, InputTypes.PanicAlarm },
                        { -39, InputTypes.BondBeam },
                        { -40, InputTypes.PanicAlarm },
                        { -41, InputTypes.PanicAlarm },
                        { -42, InputTypes.PanicAlarm },
                        { -43, InputTypes.PanicAlarm },
                        { -44, InputTypes.PanicAlarm },
                    };

                    try
                    {
                        // A negative slot missing from the table, such as -16, -17 or -33, raises
                        // KeyNotFoundException, and the catch falls back to Alarm. Example: slot
                        // -2 gives PanicAlarm and slot -45 gives Alarm.
                        this.InputType = input[SlotIndex];
                    }
                    catch
                    {
                        this.InputType = InputTypes.Alarm;
                    }
                }
            }
        }
        #endregion
    }
}
