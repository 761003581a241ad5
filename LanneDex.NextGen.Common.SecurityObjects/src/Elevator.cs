/*
 * Models one elevator as a persisted data-service object tied to a controller, an optional reader
 * and input, and a set of floor buttons. Initialize loads buttons, action items and door access
 * schedules into Container. Validate checks button timing, input ownership, reader direction and
 * button uniqueness before a save, and Delete either refuses or marks linked clearance and
 * personnel items for deletion. Related readers and inputs are edited through the instance
 * Container already holds, so the elevator keeps one copy of each. Admit-status updates arrive
 * through PostJournal, which orders them by sequence number using a static JournalAction shared by
 * every Elevator, queueing early arrivals and draining them once gaps fill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using Utility = LanneDex.CrossFire.Common.Misc.Utility;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Contains information about a specific elevator.
    /// </summary>	
    [ClassDescription(typeof(Elevator), "ElevatorDescription")]
    [UserSelectable(UserSelectableParams.False)]
    [PersistentClass("Elevator", false)]
    [ObjectKeyTagProperties("ControllerClassType", "MaintenanceMode")]
    [LookUpID(typeof(Input), "InputKey", "InputID", "ObjectID", "Name")]
    [LookUpID(typeof(Reader), "ReaderKey", "ReaderID", "ObjectID", "Name")]
    [MonitorLookUpId(typeof(iStarController), "ObjectID", "ParentID", "ParentClassType")]
    [MonitorLookUpId(typeof(ApcController), "ObjectID", "ParentID", "ParentClassType")]
    [MonitorLookUpId(typeof(BaseController), "ObjectID", "ParentID", "ParentClassType")]
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), "TimeZoneKey", "TimeZoneID", "ObjectID", "Name")]
    [LookUpID("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ISCController", "LanneDex.NextGen.Common.SecurityObjects.iStarController", "LanneDex.NextGen.Common.SecurityObjects.ApcController", "LanneDex.NextGen.Common.SecurityObjects.BaseController" }, true)]
    [ConfigurableClass(ImportTopLevelAlways = true)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Button", "ObjectID", "ElevatorID", 49)]
    [Guid("e1053108-431f-466c-aca5-ed09e5f8c3e0")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [CLSCompliant(false)]
    public class Elevator : DataServiceObject, IHardwareObject, ITimeZoneAware, IActionable, IDriverRestartReload, IElevator
    {
        /// <summary>
        /// TraceSwitch for this class.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("Elevator", "Elevator Trace Switch");

        // Shared by every Elevator instance and keyed by ObjectID. It holds the last posted
        // sequence number and queued out-of-order journal actions, and is built with
        // ElevatorJournalAction as its callback.
        private static JournalAction _postJournalAction = new JournalAction(typeof(Elevator), ElevatorJournalAction);

        // Passed to DoJournalAction in the PostJournal setter, so queued actions drained there are
        // applied through PostJournalAction with the current instance.
        private static PostJournalActionDelegate _elevatorJournalActionDelegate = new PostJournalActionDelegate(PostJournalAction);

        // Cache for the Controller getter. It is filled on the first successful lookup and cleared
        // by PostSave, so a controller changed during a save is looked up again afterwards.
        private IDataServiceObject _controller;

        // Upper bound in seconds for ButtonActivationTime, compared against TotalSeconds in
        // Validate: exactly 900 passes and 900.5 fails.
        private const Int64 MAX_BUTTON_ACTIVATION_TIME = 900;//900 s = 0.25hr = 15m

        #region Elevator Delegates
        // When set, PostJournalAction invokes this with ObjectChangedEventArgs instead of calling
        // DataServicePersistHelper.NotifyDataServiceObjectChanged.
        private LanneDex.CrossFire.Common.Shared.DataServiceObjectChangedDelegate _eventServerDelegate;
        public LanneDex.CrossFire.Common.Shared.DataServiceObjectChangedDelegate EventServerObjectChangedDelegate
        {
            get { return this._eventServerDelegate; }
            set { _eventServerDelegate = value; }
        }

        #endregion

        public Elevator()
        {
        }

        // Writes the key straight into the property store, because ObjectID has no setter.
        public Elevator(int objectID) : this()
        {
            this["ObjectID"] = objectID;
        }

        /// <summary>
        /// Gets or sets the Partition of the Elevator,NULL = 0 
        /// </summary>
        [ToolTipText(typeof(Elevator), "PartitionToolTipText")]
        [PropertyCacheEnabled("PartitionID")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        [Configurable(ConfigurableParams.LocalOnly)]
        public ObjectKey PartitionKey
        {
            get
            {
                // A PartitionID below 1 maps to a key with ID 0. This includes the int.MinValue
                // returned when the stored value is null.
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Partition), 0);
                }

                return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Partition), PartitionID);
            }

            set
            {
                // A null key, or one with no first value, does not clear the ID. It falls back to
                // the application server's default partition.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                    return;
                }

                PartitionID = (int)(value.Values[0]);
            }
        }

        /// <summary>
        /// Gets or sets the Reader on this Elevator
        /// </summary>
        [ToolTipText(typeof(Elevator), "ElevatorReaderKeyToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("ReaderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        public ObjectKey ReaderKey
        {
            get
            {
                // Building the typed key needs the controller's ReaderType. With no reader, or
                // with no controller type, a plain Reader key with ID 0 is returned. ReaderID 0
                // and the int.MinValue returned when unset both take this path.
                if (ReaderID < 1 || ControllerClassType == null)
                {
                    return new ObjectKey(typeof(Reader), 0);
                }

                // The key's class comes from the controller's ReaderType, so the same ReaderID
                // yields a key of whatever reader class that controller reports. Reading this can
                // trigger the lazy controller lookup.
                return new ObjectKey(((LanneDex.NextGen.Common.SecurityObjects.Controller)Controller).ReaderType, ReaderID);
            }

            set
            {
                // A null key clears the reader to 0. A non-null key's first value is cast straight
                // to int.
                if (value != null)
                {
                    ReaderID = (int)value.Values[0];
                }
                else
                {
                    ReaderID = 0;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Input on this Elevator
        /// </summary>
        [ToolTipText(typeof(Elevator), "ElevatorInputKeyToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("InputID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        public ObjectKey InputKey
        {
            get
            {
                // An InputID of 0, a negative value or the unset int.MinValue all give an Input
                // key with ID 0.
                if (InputID < 1)
                {
                    return new ObjectKey(typeof(Input), 0);
                }

                return new ObjectKey(typeof(Input), InputID);
            }

            set
            {
                // A null key clears the input to 0. A non-null key's first value is cast straight
                // to int.
                if (value != null)
                {
                    InputID = (int)value.Values[0];
                }
                else
                {
                    InputID = 0;
                }
            }
        }

        /// <summary>
        /// Get the Name of the Parent the elevator is connected to
        /// </summary>
        [ToolTipText(typeof(Elevator), "ElevatorParentNameToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [PropertyCacheEnabled(null)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        public string ParentName
        {
            get
            {
                // Reads Name through the lazily resolved Controller, so the first call may query
                // the server. Empty text comes back when no controller is found or the lookup
                // fails. The result is the same as ControllerName; ParentID is not consulted.
                if (Controller != null)
                {
                    return (string)(Controller.Property["Name"]);
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Get the Name of the Controller the elevator is connected to
        /// </summary>
        [ToolTipText(typeof(Elevator), "ElevatorControllerNameToolTipText")]
        [PropertyCacheEnabled(null)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        public string ControllerName
        {
            get
            {
                // Returns the same value as ParentName, read through the cached or freshly
                // looked-up controller.
                if (Controller != null)
                {
                    return (string)(Controller.Property["Name"]);
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Gets or sets the ControllerObjectKey Key used in the UI.
        /// </summary>
        [ToolTipText(typeof(Elevator), "ElevatorControllerObjectKeyToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [PropertyCacheEnabled("ControllerID,ControllerClassType")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        public ObjectKey ControllerObjectKey
        {
            get
            {
                // Without a controller, the key still needs a class, and iStarController is used
                // when ControllerClassType is unset. Example: ControllerID 0 with ApcController
                // gives (ApcController, 0), and ControllerID 12 gives (ApcController, 12).
                if (ControllerID < 1)
                {
                    if (ControllerClassType == null)
                    {
                        return new ObjectKey(typeof(iStarController), 0);
                    }
                    else
                    {
                        return new ObjectKey(ControllerClassType, 0);
                    }
                }

                return new ObjectKey(ControllerClassType, ControllerID);
            }

            set
            {
                // Setting the key writes both ID and class type so the two stay paired. Null
                // resets them to 0 and iStarController, matching the getter's default.
                if (value != null)
                {
                    this.ControllerID = (int)(value.Values[0]);
                    this.ControllerClassType = value.ClassType;
                }
                else
                {
                    this.ControllerID = 0;
                    this.ControllerClassType = typeof(iStarController);
                }
            }
        }

        /// <summary>
        /// Gets or sets the controller.
        /// </summary>
        /// <value>The controller.</value>
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public IDataServiceObject Controller
        {
            get
            {
                // The cached object is returned without comparing it to ControllerObjectKey.
                // Setting ControllerID directly leaves the cache in place; only the Controller
                // setter and PostSave change it.
                if (_controller != null)
                {
                    return _controller;
                }

                try
                {
                    // A null result is stored as null, so later reads search again instead of
                    // reusing a miss.
                    _controller = ClientServerConnection.Instance.FindObject(ControllerObjectKey, false) as IDataServiceObject;
                    return _controller;
                }
                catch (DataServiceException)
                {
                    // A DataServiceException is traced and turned into null. Callers such as
                    // ParentName and IsParentControllerFromUltraFamily therefore see a missing
                    // controller rather than an exception.
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Elevator Controller get failed.");
                    return null;
                }
            }

            set
            {
                // The object is cached first, then routed through ControllerObjectKey so
                // ControllerID and ControllerClassType follow it. Null clears them to ID 0 and
                // iStarController.
                _controller = value;
                if (_controller != null)
                {
                    ControllerObjectKey = _controller.ObjectKey;
                }
                else
                {
                    ControllerObjectKey = null;
                }
            }
        }

        /// <summary>
        /// Gets or sets the MonitorState.
        /// </summary>
        /// <value>The current MonitorState.</value>
        [ToolTipText(typeof(Elevator), "ElevatorMonitorStateToolTipText")]
        [PropertyCacheEnabled("TamperStatus,CommStatus,OnlineStatus")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        [MonitorState]
        public ElevatorMonitorState MonitorState
        {
            get
            {
                // Checks run in priority order: a comm failure outranks tamper, which outranks
                // operator intervention. Example: CommFail with TamperStatus true reports
                // CommFail. OperatorIntervention with TamperStatus true reports Tampered.
                // OnlineStatus does not affect the result.
                if (CommStatus == ElevatorCommStatus.CommFail)
                {
                    return ElevatorMonitorState.CommFail;
                }
                else if (TamperStatus == true)
                {
                    return ElevatorMonitorState.Tampered;
                }
                else if (CommStatus == ElevatorCommStatus.OperatorIntervention)
                {
                    return ElevatorMonitorState.OperatorIntervention;
                }
                else
                {
                    return ElevatorMonitorState.Normal;
                }
            }
        }

        /// <summary>
        /// Writes a formatted trace message when the trace switch allows the level.
        /// </summary>
        public void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool traceEnabled = false;
            // Only the four listed levels can enable output. TraceLevel.Off or another value
            // leaves the flag false and writes nothing. The format string is not evaluated unless
            // the switch allows the level.
            switch (level)
            {
                case TraceLevel.Info:
                    traceEnabled = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceEnabled = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceEnabled = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceEnabled = _traceSwitch.TraceVerbose;
                    break;
            }

            if (traceEnabled)
            {
                Trace.WriteLine(String.Format(format, args));
            }
        }

        /// <summary>
        /// Writes the concatenated trace message when the trace switch allows the level.
        /// </summary>
        public void XFTrace(TraceLevel level, params object[] source)
        {
            bool traceEnabled = false;
            // Uses the same level-to-switch mapping as XFFormattedTrace.
            switch (level)
            {
                case TraceLevel.Info:
                    traceEnabled = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceEnabled = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceEnabled = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceEnabled = _traceSwitch.TraceVerbose;
                    break;
            }

            if (traceEnabled)
            {
                // Parts are joined with ToString and no separator, so ("Id:", 5) writes "Id:5".
                // The builder is created only when the switch allows the level.
                StringBuilder message = new StringBuilder();
                foreach (object part in source)
                {
                    message.Append(part.ToString());
                }
                Trace.WriteLine(message.ToString());
            }
        }

        /// <summary>
        /// print the contents of the object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The display text is the Name, which reads as empty text when unset.
            return Name;
        }

        /// <summary>
        /// This function is used to initialize this object.
        /// </summary>
        /// <remarks>This function should only be called from the DataServiceObject constructor</remarks>
        protected override void Initialize(bool loadContainer)
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In elevator.Initialize");

            // A new elevator starts with InputID 0 and skips both the controller type check and
            // container loading.
            if (State == ObjectState.New)
            {
                InputID = 0;
            }
            else if (!(ControllerClassType == typeof(iStarController)
                || ControllerClassType == typeof(ApcController)
                || ControllerClassType == typeof(ISCController)
                || typeof(BaseController).IsAssignableFrom(ControllerClassType)
                ))
            {
                // Reached when an existing elevator's ControllerClassType is none of
                // iStarController, ApcController or ISCController, and is not derived from
                // BaseController. An unset type also lands here, because IsAssignableFrom(null)
                // returns false.
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Bad ControllerClassType on Elevator Initialize");
                DataServiceException ex = new DataServiceException("BadControllerClassType", typeof(Elevator));
                ex.ReasonCode = DataServiceLayerExceptionCode.ContainerError;
                throw ex;
            }
            else if (loadContainer)
            {
                // When loadContainer is true, the children are loaded into Container: buttons by
                // ElevatorID, action items whose source matches this object's key, and door access
                // schedules parented to this elevator.
                using (IDataServiceCollection buttons = ClientServerConnection.Instance.FindCollection(typeof(Button), "ElevatorID = ?", ObjectID) as IDataServiceCollection)
                {
                    foreach (Button button in buttons)
                    {
                        Container.Add(button);
                    }
                }

                string where = "SourceID = ? and SourceType = ?";
                // The first key value is the ObjectID. SourceType is matched against the key
                // class's full type name.
                object[] values = { (Int32)(ObjectKey.Values)[0], ObjectKey.ClassType.FullName };
                using (IDataServiceCollection actions = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), where, values) as IDataServiceCollection)
                {
                    foreach (IDataServiceObject action in actions)
                    {
                        Container.Add(action);
                    }
                }

                // ParentClassType is matched on typeof(Elevator).ToString(), which is the full
                // type name, the same form the ParentClassType setter stores.
                using (IDataServiceCollection accessSchedules = ClientServerConnection.Instance.FindCollection(typeof(DoorAccessSchedule), "ParentID = ? AND ParentClassType = ?", new object[] { ObjectID, (typeof(Elevator).ToString()) }) as IDataServiceCollection)
                {
                    //Now Add the DoorAccessSchedule to the Container
                    foreach (IDataServiceObject accessSchedule in accessSchedules)
                    {
                        Container.Add(accessSchedule);
                    }
                }
            }
        }

        /// <summary>
        /// Copies this instance to new object.
        /// </summary>
        /// <param name="newObject">
        /// new object that data to be copied to
        /// </param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // Only the six configuration settings below are copied. Name, controller, reader,
            // input, partition and time zone are left for the target to set. A target that isn't
            // an IElevator raises a ContainerError.
            IElevator elevator = newObject as IElevator;
            if (elevator == null)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Copy of Elevator Object did not get an IElevator Object passed in.");
                DataServiceException ex = new DataServiceException("CopyToElevatorNotGetIElevatorObjectPassedIn", typeof(Elevator));
                ex.ReasonCode = DataServiceLayerExceptionCode.ContainerError;
                throw ex;
            }

            elevator.Description = Description;
            elevator.Protected = Protected;
            elevator.Enabled = Enabled;
            elevator.MaintenanceMode = MaintenanceMode;
            elevator.InputsUsed = InputsUsed;
            elevator.ButtonActivationTime = ButtonActivationTime;
        }

        /// <summary>
        /// Validate the parent controller is from ultra family or not
        /// </summary>
        /// <returns>
        /// true if from ultra family, otherwise false.
        /// </returns>
        private bool IsParentControllerFromUltraFamily()
        {
            // True only when the controller resolves to an iStarController whose ControllerType is
            // one of the six listed models. Other controller classes, including ApcController and
            // BaseController, give false, as does a failed lookup.
            if (Controller != null)
            {
                iStarController iStarController = Controller as iStarController;
                if (iStarController != null)
                {
                    if (iStarController.ControllerType == ControllerTypes.AP8xController_V5 ||
                        iStarController.ControllerType == ControllerTypes.AP16xController ||
                        iStarController.ControllerType == ControllerTypes.iStarUltraLController ||
                        iStarController.ControllerType == ControllerTypes.iStarUltraController ||
                        iStarController.ControllerType == ControllerTypes.iStarUltraSEController ||
                        iStarController.ControllerType == ControllerTypes.AP2xController)
                    {
                                return true;
                    }
                }
            }
            return false;
        }
        #region DataServiceObject Members
        protected override void Validate()
        {
            // New elevators get the full set of checks. Modified ones re-check only the properties
            // that changed. Both paths finish with ValidateLocalOnlyObject.
            if (State == ObjectState.New)
            {
                // ParentID and ParentClassType are copied from the controller, so ParentObjectID
                // and ParentObjectType report it. Example: ControllerID 12 with ParentID unset
                // (int.MinValue) sets ParentID to 12.
                if (ParentID != ControllerID)
                {
                    ParentID = ControllerID;
                    ParentClassType = ControllerClassType;
                }
                // Partition, time zone and expiring-clearance support are derived only when a
                // controller is assigned. For a non-Ultra controller the flag is not cleared here,
                // only left as it was.
                if (ControllerID > 0)
                {
                    Utility.SetPartitionToAggregatePartition(this);
                    Utility.SetTimeZoneToAggregateTimeZone(this);
                    if (IsParentControllerFromUltraFamily())
                    {
                        IsExpiringClearanceSupported = true;
                    }
                }

                // Rejects a negative seconds component or a total above
                // MAX_BUTTON_ACTIVATION_TIME. Example: the default 50,000,000 ticks is 5 s and
                // passes; 15 min 1 s is 901 s and fails with ElevatorButtonActiveTimeOutRange.
                if ((ButtonActivationTime.Seconds < 0) || (ButtonActivationTime.TotalSeconds > MAX_BUTTON_ACTIVATION_TIME))
                {
                    DataServiceException ex = new DataServiceException("ElevatorButtonActiveTimeOutRange", typeof(Elevator));
                    ex.ReasonCode = DataServiceLayerExceptionCode.ContainerError;
                    throw ex;
                }

                // Input and reader are checked before the buttons, so a bad input or reader fails
                // before ValidateButtons loads and parses any button.
                ValidateInput();
                ValidateReader();

                //Changing from Disable to Enable
                if (Enabled)
                {
                    // An enabled elevator needs at least one live button unless it is a template.
                    // ValidateButtons also throws on its own for blank or duplicate button fields,
                    // whatever the result would have been.
                    bool isbuttonseted = ValidateButtons();
                    int count = 0;
                    if (State == ObjectState.Modified)
                    {
                        //Check to make sure that the Changed Property is not only the statuses, StatusUpdateTable will do the update without calling Save
                        foreach (KeyValuePair<string, PropertyChangedEventArgs> pair in ChangedPropertyDictionary)
                        {
                            if (pair.Key.Equals("OnlineStatus") || pair.Key.Equals("TamperStatus")
                                || pair.Key.Equals("CommStatus") || pair.Key.Equals("AdmitStatus")
                                || pair.Key.Equals("MonitorState"))
                            {
                                count++;
                            }

                            if (pair.Key.Equals("Enabled"))
                            {
                                isbuttonseted = ValidateButtons();
                            }
                        }

                        if (count == ChangedProperties.Length)
                        {
                            isbuttonseted = true;
                        }
                    }

                    // Templates may be enabled with no buttons. Others raise
                    // ElevatorEnabledWithoutButton with reason MissingField.
                    if (!isbuttonseted && !Template)
                    {
                        DataServiceException ex = new DataServiceException("ElevatorEnabledWithoutButton", typeof(Elevator));
                        ex.ReasonCode = DataServiceLayerExceptionCode.MissingField;
                        throw ex;
                    }
                }
            }
            else if (State == ObjectState.Modified)
            {
                // On edits the activation time is checked only if it changed, so a stored
                // out-of-range value does not block unrelated edits.
                if (ChangedPropertyDictionary.ContainsKey("ButtonActivationTime") == true)
                {
                    if ((ButtonActivationTime.Seconds < 0) || (ButtonActivationTime.TotalSeconds > MAX_BUTTON_ACTIVATION_TIME))
                    {
                        DataServiceException ex = new DataServiceException("ElevatorButtonActiveTimeOutRange", typeof(Elevator));
                        ex.ReasonCode = DataServiceLayerExceptionCode.ContainerError;
                        throw ex;
                    }
                }

                if (ChangedPropertyDictionary.ContainsKey("InputID"))
                {
                    // make sure to reset the input owner
                    PropertyChangedEventArgs inputArgs = ChangedPropertyDictionary["InputID"];
                    // The replaced input is released: its owner is cleared and its type set to
                    // Inactive. An old value of 0 does nothing.
                    ResetSingleInputOwner((int)inputArgs.OldValue);
                }

                if (ChangedPropertyDictionary.ContainsKey("ReaderID"))
                {
                    // The new reader is checked first: an iStarReader with IsEnablingReader set is
                    // refused for an elevator.
                    CheckForAfterHoursReader();

                    // The replaced reader's direction goes back to InOut, through the container's
                    // instance if one is already there. An old ID of 0 or below, or one that no
                    // longer resolves, is skipped.
                    int oldReaderId = (int)ChangedPropertyDictionary["ReaderID"].OldValue;
                    if (oldReaderId > 0)
                    {
                        IReader oldReader = ClientServerConnection.Instance.FindObject(typeof(Reader), oldReaderId) as IReader;
                        if (oldReader != null)
                        {
                            if (!Container.Contains(oldReader))
                            {
                                // we always need the reader in the container
                                Container.Add(oldReader);
                            }
                            else
                            {
                                // need the object out of the container
                                oldReader = Container[Container.IndexOf(oldReader)] as IReader;
                            }
                            oldReader.ReaderDirection = ReaderDirectionValue.InOut;
                        }
                    }
                }

                if (ChangedPropertyDictionary.ContainsKey("ControllerID"))
                {
                    // The flag is recomputed from scratch when the controller changes, so moving
                    // from an Ultra-family controller to any other clears it.
                    IsExpiringClearanceSupported = false;
                    if (Controller != null && IsParentControllerFromUltraFamily())
                    {
                        IsExpiringClearanceSupported = true;
                    }
                }
            }

            // Runs for every state, including ones that are neither New nor Modified.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);
        }

        private void CheckForAfterHoursReader()
        {
            // ReaderKey needs Controller to pick its class, so this can trigger a controller
            // lookup. A missing reader, or one that isn't an iStarReader, passes.
            Reader theReader = ClientServerConnection.Instance.FindObject(ReaderKey) as Reader;
            if ((theReader != null) && (theReader is iStarReader) && ((iStarReader)theReader).IsEnablingReader)
            {
                DataServiceException exception = new DataServiceException("AHReaderNotElevator", ClassType);
                exception.ReasonCode = DataServiceLayerExceptionCode.ContainerError;
                throw exception;
            }
        }

        private bool ValidateButtons()
        {
                // A scratch DataTable with unique column constraints detects duplicates: adding a
                // row whose FloorID or OutputID already appears throws ConstraintException.
                // InputID is made unique only in FloorOutputAndInput mode. In other modes every
                // row carries input 0, so that column must allow repeats.
                DataTable buttonsTable = new DataTable();

                DataColumn FloorIDColumn = new DataColumn("FloorID", typeof(int));
                buttonsTable.Columns.Add(FloorIDColumn);

                DataColumn OutputIDColumn = new DataColumn("OutputID", typeof(int));
                buttonsTable.Columns.Add(OutputIDColumn);

                DataColumn InputIDColumn = new DataColumn("InputID", typeof(int));
                buttonsTable.Columns.Add(InputIDColumn);
                
                FloorIDColumn.Unique = true;
                OutputIDColumn.Unique = true;

                if (InputsUsed == ElevatorInputsChoices.FloorOutputAndInput)
                {
                    InputIDColumn.Unique = true;
                }

                if (State == ObjectState.Reference || State == ObjectState.MarkedForDeletion || State == ObjectState.MarkedForDeletion)
                {
                    // if we are a reference object then dont run buttons parser as
                    // this is invalid. reference must have at least one
                    return true;
                }

                // Buttons saved in the store but not yet in Container are merged in, so the check
                // covers stored and in-memory buttons together.
                bool isbuttonseted = false;
                string where = "ElevatorID = ?";
                object[] values = {ObjectID};

                //Get Buttons
                using (IDataServiceCollection buttons = ClientServerConnection.Instance.FindCollection(typeof(Button), where, values) as IDataServiceCollection)
                {
                    foreach (IDataServiceObject dataSrviceButton in buttons)
                    {
                        if (!Container.Contains(dataSrviceButton))
                        {
                            Container.Add(dataSrviceButton);
                        }
                    }
                }

                // Buttons marked for deletion are skipped, so they neither count as a button nor
                // clash with others.
                foreach (object item in Container)
                {
                    Button button = item as Button;
                    if (button != null && !button.MarkForDeletion)
                    {
                        int floorID = button.FloorID;
                        int outputID = button.OutputID;
                        int inputID = 0;

                        if (InputsUsed == ElevatorInputsChoices.FloorOutputAndInput)
                        {
                            inputID = button.InputID;
                        }

                        // Blank fields are rejected before the uniqueness check, so a row with
                        // zeros never reaches the table.
                        ValidateID(floorID, outputID, inputID);

                        try
                        {
                            // Example: buttons (floor 3, output 7) and (floor 3, output 8) fail on
                            // the second add because floor 3 repeats, raising
                            // ElevatorDuplidatedButtonFields with reason DuplicateRelationship.
                            buttonsTable.Rows.Add(new object[] { floorID, outputID, inputID });
                        }
                        catch (ConstraintException)
                        {
                            DataServiceException ex = new DataServiceException("ElevatorDuplidatedButtonFields", typeof(Elevator));
                            ex.ReasonCode = DataServiceLayerExceptionCode.DuplicateRelationship;
                            throw ex;
                        }

                        // Set once any button passes both checks. An empty Container, or one
                        // holding only deleted buttons, returns false.
                        isbuttonseted = true;
                    }
                }

                return isbuttonseted;
        }

        private void ValidateInput()
        {
            //Check to see if the inputID is 0
            if (InputsUsed == ElevatorInputsChoices.FloorAndInput)
            {
                // In FloorAndInput mode the elevator needs one existing input. A non-positive
                // InputID, including the unset int.MinValue, raises ElevatorEmptySingleInput. An
                // ID that doesn't resolve raises ElevatorInvalidSingleInput.
                if (InputID <= 0)
                {
                    DataServiceException exception = new DataServiceException("ElevatorEmptySingleInput", typeof(Elevator), (object[])null);
                    exception.ReasonCode = DataServiceLayerExceptionCode.ContainerError;
                    throw exception;
                }
                else
                {
                    IInput input = ClientServerConnection.Instance.FindObject(typeof(Input), InputID) as IInput;
                    if (input == null)
                    {
                        DataServiceException ex = new DataServiceException("ElevatorInvalidSingleInput", typeof(Elevator), (object[])null);
                        ex.ReasonCode = DataServiceLayerExceptionCode.ContainerError;
                        throw ex;
                    }

                    if (!Container.Contains(input))
                    {
                        // we always need it in the container
                        Container.Add(input);
                    }
                    else
                    {
                        // need the object out of the container
                        input = Container[Container.IndexOf(input)] as IInput;
                    }
                    // The elevator claims the input: it becomes the owner, and the input is made
                    // supervised and enabled. ResetSingleInputOwner undoes these settings.
                    input.Owner = this;
                    input.InputType = InputTypes.Supervised;
                    input.Enabled = true;

                    /////CC8x sets CTEN(controller level setting) to 1 when UnArmAlarmOnValidAccess property is false,
                    /////So here we need to set ArmedByDefault=true to ensure input working correctly
                    if (input is CC8xInput)
                    {
                        // Only CC8x inputs get this. Other input types keep their own
                        // ArmedByDefault value.
                        CC8xInput cc8xInput = input as CC8xInput;
                        cc8xInput.ArmedByDefault = true;
                    }
                }
            }

            // Runs whatever InputsUsed is, so switching away from FloorAndInput also frees the
            // previously used input.
            if (ChangedPropertyDictionary.ContainsKey("InputID"))
            {
                // Some input was previously in use as the input we must reset the owner
                PropertyChangedEventArgs inputArgs = ChangedPropertyDictionary["InputID"];
                ResetSingleInputOwner((int)inputArgs.OldValue);
            }
        }

        private void ValidateReader()
        {
            if (State == ObjectState.Modified)
            {
                if (ChangedPropertyDictionary.ContainsKey("ReaderID"))
                {
                    int oldReaderId = (int)ChangedPropertyDictionary["ReaderID"].OldValue;
                    if (oldReaderId > 0)
                    {
                        IReader oldReader = ClientServerConnection.Instance.FindObject(typeof(Reader), oldReaderId) as IReader;
                        if (oldReader != null)
                        {
                            if (!Container.Contains(oldReader))
                            {
                                // we always need the reader in the container
                                Container.Add(oldReader);
                            }
                            else
                            {
                                // need the object out of the container
                                oldReader = Container[Container.IndexOf(oldReader)] as IReader;
                            }
                            oldReader.ReaderDirection = ReaderDirectionValue.InOut;
                        }
                    }
                }
            }

            // if this is a template we dont need to check the reader
            if (Template)
            {
                // Templates skip the rest, including the after-hours check and the reader
                // direction change.
                return;
            }

            if (State == ObjectState.New)
            {
                // A new elevator with ReaderID 0 has no reader to check and passes here.
                if (this.ReaderID > 0)
                {
                    CheckForAfterHoursReader();

                    // A lookup returning null is an error only for an enabled elevator whose
                    // controller is not an ISCController.
                    IReader reader = ClientServerConnection.Instance.FindObject(typeof(Reader), ReaderID) as IReader;
                    if (reader != null)
                    {
                        if (!Container.Contains(reader))
                        {
                            // we always need it in the container
                            Container.Add(reader);
                        }
                        else
                        {
                            // need the object out of the container
                            reader = Container[Container.IndexOf(reader)] as IReader;
                        }
                        // The container's instance is the one marked, so the direction change
                        // stays with the object the elevator holds.
                        reader.ReaderDirection = ReaderDirectionValue.Elevator;
                    }
                    else if (Enabled && this.ControllerClassType != typeof(ISCController))
                    {
                        //If reader does not exist, then throw exception.
                        DataServiceException ex = new DataServiceException("ElevatorInvalidReader", typeof(Elevator), (object[])null);
                        ex.ReasonCode = DataServiceLayerExceptionCode.ContainerError;
                        throw ex;
                    }
                }
            }
            else if (Enabled && this.ControllerClassType != typeof(ISCController))
            {
                DataServiceException ex = new DataServiceException("ElevatorInvalidReader", typeof(Elevator), (object[])null);
                ex.ReasonCode = DataServiceLayerExceptionCode.ContainerError;
                throw ex;
            }
        }

        protected override void PostSave()
        {
            // Dropping the cached controller makes the next Controller read resolve
            // ControllerObjectKey again, picking up a controller changed in this save.
            _controller = null;
        }

        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, System.Collections.Hashtable noAuditDetailList, System.Collections.Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // make sure to convert any ID's to actual names
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                // IDs in the change list are turned into names first. Then ButtonActivationTime,
                // stored as ticks, is rewritten as seconds text. Example: 50,000,000 ticks becomes
                // "5". Only the first matching entry is converted, then the loop stops.
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
                foreach (PropertyChangedEventArgs arg in args)
                {
                    if (arg.Property == "ButtonActivationTime")
                    {
                        arg.NewValue = new TimeSpan((Int64)arg.NewValue).TotalSeconds.ToString();
                        arg.OldValue = new TimeSpan((Int64)arg.OldValue).TotalSeconds.ToString();
                        break;
                    }
                }

            }
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <summary>
        /// Makes sure that every field needed by the chosen input mode is set on a button.
        /// </summary>
        private void ValidateID(int floorID, int outputID, int inputID)
        {
            bool hasBlankField = false;
            // The required fields depend on InputsUsed. FloorOnly and FloorAndInput need floor and
            // output above 0. FloorOutputAndInput needs all three. Other InputsUsed values check
            // nothing. Example: FloorOutputAndInput with input 0 raises ElevatorButtonItemBlank.
            if (InputsUsed == ElevatorInputsChoices.FloorOnly || InputsUsed == ElevatorInputsChoices.FloorAndInput)
            {
                if (floorID <= 0 || outputID <= 0)
                {
                    hasBlankField = true;
                }
            }
            else if (InputsUsed == ElevatorInputsChoices.FloorOutputAndInput)
            {
                if (floorID <= 0 || outputID <= 0 || inputID <= 0)
                {
                    hasBlankField = true;
                }
            }

            if (hasBlankField)
            {
                DataServiceException ex = new DataServiceException("ElevatorButtonItemBlank", typeof(Elevator));
                ex.ReasonCode = DataServiceLayerExceptionCode.ContainerError;
                throw ex;
            }
        }

        public bool CauseListManagedByDevice
        {
            get
            {
                if (ControllerClassType == typeof(ApcController))
                    return false; // AP controllers save cause list on server all the time.
                // For other controllers, the device manages the cause list unless the controller
                // is a BaseController with EventServerManagedCauseList set. A null controller, or
                // one that isn't a BaseController, counts as device-managed.
                BaseController device = Controller as BaseController;
                return (device == null || !device.EventServerManagedCauseList);
            }
        }

        // Returns empty text for any list ID.
        public string GetDefaultCauseListValue(string listId) { return ""; }

        // Reports that actions on an elevator can't be executed directly.
        public bool CanDirectExecute { get { return false; } }

        public void CleanContainerforMaintenanceModeView()
        {
            // Adds objects rather than removing them. For each Button already in Container, it
            // loads the floor and output, and the input when InputID is above 0. Each is added to
            // that button's own Container.
            foreach (Button dso in Container.OfType<Button>())
            {
                DataServiceObject floor = ClientServerConnection.Instance.FindObject(dso.FloorKey, true) as DataServiceObject;
                dso.Container.Add(floor);

                DataServiceObject output = ClientServerConnection.Instance.FindObject(dso.OutputKey, true) as DataServiceObject;
                dso.Container.Add(output);

                if (dso.InputID > 0)
                {
                    DataServiceObject input = ClientServerConnection.Instance.FindObject(dso.InputKey, true) as DataServiceObject;
                    dso.Container.Add(input);
                }
            }
        }

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        protected override void Delete()
        {
            // verify that the elevator has no existing clearances
            using (IDataServiceCollection clearances = ClientServerConnection.Instance.FindCollection(
                                                                                    typeof(PersonnelCustomClearance),
                                                                                    "ElevatorID=?",
                                                                                    new object[] { ObjectID },
                                                                                    null,
                                                                                    CollectionOptions.WithMarkForDelete) as IDataServiceCollection)
            {
                // The query uses CollectionOptions.WithMarkForDelete. Any result, even a single
                // clearance, blocks the delete with ElevatorLinkedToCustomClearance before
                // anything else is changed.
                if (clearances.Count > 0)
                {
                    DataServiceException dse = new DataServiceException("ElevatorLinkedToCustomClearance", typeof(Elevator));
                    dse.ReasonCode = DataServiceLayerExceptionCode.ContainerError;
                    throw dse;
                }
            }

            // The reader goes back to InOut. In FloorAndInput mode the input is also released.
            // Both happen before child items are marked, so these edits sit in Container alongside
            // the deletions.
            ResetReaderDirection();

            if (InputsUsed == ElevatorInputsChoices.FloorAndInput && InputID > 0)
                ResetSingleInputOwner(InputID);

            //Find all Clearance Items, mark them for delete and put them onto the container
            string where;
            object[] values;
            where = "ElevatorID = ? ";
            values = new object[] { ObjectID };

            using (IDataServiceCollection dsoClearanceItems = ClientServerConnection.Instance.FindCollection(
                typeof(ClearanceItem),
                where,
                values) as IDataServiceCollection)
            {
                // Clearance items referencing the elevator are marked for deletion and held in
                // Container, so they stay with the elevator being deleted.
                if (dsoClearanceItems != null)
                {
                    foreach (IDataServiceObject dsoClrItem in dsoClearanceItems)
                    {
                        dsoClrItem.MarkForDeletion = true;
                        this.Container.Add(dsoClrItem);
                    }
                }
            }

            //Make sure the system does not have too many event to be deleted
            where = "ElevatorID = ? ";
            values = new object[] { ObjectID };

            using (IDataServiceCollection dsoPersonnelActionItemsEnumerable = ClientServerConnection.Instance.FindCollection(
                typeof(PersonnelActionItem),
                where,
                values,
                null,
                CollectionOptions.WithMarkForDelete) as IDataServiceCollection)
            {
                // More than 10,000 personnel action items stop the delete, with the elevator name
                // and the limit as message arguments; exactly 10,000 is allowed. This count uses
                // WithMarkForDelete, while the query below that marks the items uses the default
                // options.
                int systemMaxStringTable = 10000;

                if (dsoPersonnelActionItemsEnumerable != null && dsoPersonnelActionItemsEnumerable.Count > systemMaxStringTable)
                {
                    String[] args = new String[] { Name, systemMaxStringTable.ToString() };
                    DataServiceException ex = new DataServiceException("CantDeleteElevatorPersonnelTrigger", ClassType, args);
                    ex.ReasonCode = DataServiceLayerExceptionCode.ContainerError;
                    throw ex;
                }
            }


            using (IDataServiceCollection dsoPersonnelActionItems = ClientServerConnection.Instance.FindCollection(
                typeof(PersonnelActionItem),
                where,
                values) as IDataServiceCollection)
            {
                if (dsoPersonnelActionItems != null)
                {
                    foreach (IDataServiceObject dsoPersonnelActionItem in dsoPersonnelActionItems)
                    {
                        dsoPersonnelActionItem.MarkForDeletion = true;
                        this.Container.Add(dsoPersonnelActionItem);
                    }
                }
            }


            // Guard tour stops that use this elevator's full class name and ID block the delete
            // with CantDeleteElevatorGuardTourStop.
            if (GuardTour.IsDeviceUsedInGuardTourStop(ClassType.FullName, ObjectID))
            {
                string[] args = new string[] { Name };
                var dse = new DataServiceException("CantDeleteElevatorGuardTourStop", ClassType, args);
                dse.ReasonCode = DataServiceLayerExceptionCode.ContainerError;
                throw dse;
            }  

            // Tells the shared journal tracker about this ObjectID's deletion before base.Delete
            // runs.
            _postJournalAction.ObjectDeletion(this.ObjectID);

            // and call our base

            base.Delete();
        }

        private void ResetReaderDirection()
        {
            // Looks readers up through a collection query on ObjectID. Each match is set to InOut,
            // unmarked for deletion and added to Container. When nothing matches, nothing changes.
            string where = "ObjectID = ?";
            object[] values = { ReaderID };
            DataServiceCollection readers = ClientServerConnection.Instance.FindCollection(typeof(Reader), where, values) as DataServiceCollection;
            IDataServiceObject dso;

            // we found it thats all we need to do
            foreach (IDataServiceObject dsoItem in readers)
            {
                dso = dsoItem;
                ((IReader)dso).ReaderDirection = ReaderDirectionValue.InOut;
                dso.MarkForDeletion = false;
                Container.Add(dso);
            }

            readers.Dispose();
        }

        /// <summary>
        /// Clears the current Input owner from the Input
        /// </summary>
        private void ResetSingleInputOwner(int InputIDToReset)
        {
            // if we are resetting zero, do nothing
            if (InputIDToReset == 0)
            {
                // ID 0 means no input was in use, so there is nothing to release.
                return; // cool, our work is done here
            }

            // if the parent controller is already deleted, just return
            if (Aggregate != null && Aggregate.MarkForDeletion)
            {
                // When the aggregate is itself being deleted, the input is left alone and no
                // lookup is made.
                return; // doing load is error
            }

            // otherwise grab the Old Input
            IInput OldInput = ClientServerConnection.Instance.FindObject(typeof(Input), InputIDToReset) as IInput;
            // An ID that no longer resolves raises ElevatorInvalidSingleInput, which stops the
            // surrounding Validate or Delete.
            if (OldInput == null)
            {
                DataServiceException ex = new DataServiceException("ElevatorInvalidSingleInput", typeof(Elevator), (object[])null);
                ex.ReasonCode = DataServiceLayerExceptionCode.ContainerError;
                throw ex;
            }

            // always make sure its in our container - needed so its kept in memory
            if (!Container.Contains(OldInput))
            {
                // we always need it in the container
                Container.Add(OldInput);
            }
            else
            {
                // need the object out of the container
                OldInput = Container[Container.IndexOf(OldInput)] as IInput;
            }

            // and set the owner to null
            OldInput.Owner = null;
            // Besides Owner, the stored OwnerClassType is nulled and the input made Inactive,
            // undoing what ValidateInput set.
            OldInput.SetNull("OwnerClassType");
            OldInput.InputType = InputTypes.Inactive;
        }

        public Object[] PostJournal
        {
            set
            {
                // Index 0 carries the sequence and indexes from 1 carry admit-status names. A null
                // value is only traced with the elevator's name and ID.
                if (value != null)
                {
                    Object[] actionData = value;
                    try
                    {
                        int lastSequence = 0;
                        int currentSequence = 0;
                        // A sequence pair {sequence, key} is flattened back to the plain sequence
                        // in index 0, so PostJournalAction and queued copies see one shape. The
                        // key selects which counter GetSequence reads.
                        if (actionData[0].GetType().IsArray)
                        {
                            int[] sequenceInfo = (int[])actionData[0];
                            currentSequence = sequenceInfo[0];
                            int sequenceKey = sequenceInfo[1];
                            actionData[0] = currentSequence;
                            lastSequence = _postJournalAction.GetSequence(ObjectID, sequenceKey, currentSequence);
                        }
                        else
                        {
                            currentSequence = Convert.ToInt32(actionData[0].ToString());
                            lastSequence = _postJournalAction.GetSequence(ObjectID);
                        }

                        // Example with last posted 4: sequence 5 is posted at once, then queued
                        // actions are drained through DoJournalAction, which may advance the
                        // sequence before it is stored. Sequence 3 is traced as reversed and still
                        // posted without moving the counter. Sequence 7 is queued.
                        if (currentSequence == lastSequence + 1)
                        {
                            // next action in order, post it and drain any queued ones
                            PostJournalAction(this, actionData);
                            int sequence = currentSequence;
                            if (_postJournalAction.IsAnyJournalAction(ObjectID))
                            {
                                _postJournalAction.DoJournalAction(ObjectID, ref sequence, this, _elevatorJournalActionDelegate);
                            }
                            _postJournalAction.SetSequence(ObjectID, sequence);
                        }
                        else if (currentSequence < lastSequence + 1)
                        {
                            String message = String.Format("Elevator Admit Reverse: Name: {0}(Id:{1}), Pre-uId: {2}, Curr-uId: {3}", Name, ObjectID, lastSequence, currentSequence);
                            Trace.WriteLine(message);
                            PostJournalAction(this, actionData);
                        }
                        else
                        {
                            // out of order, queue it until the missing ones arrive
                            PostJournalAction pendingAction = new PostJournalAction(ObjectID, currentSequence, actionData);
                            // After queueing, a drain is attempted at once from the stored
                            // sequence, so an action that was already next in the queue is not
                            // held back.
                            _postJournalAction.AddJournalAction(ref pendingAction);

                            int sequence = _postJournalAction.GetSequence(ObjectID);
                            if (_postJournalAction.IsAnyJournalAction(ObjectID))
                            {
                                _postJournalAction.DoJournalAction(ObjectID, ref sequence, this, _elevatorJournalActionDelegate);
                            }
                            _postJournalAction.SetSequence(ObjectID, sequence);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are traced and swallowed, so a malformed action is dropped
                        // without reaching the caller of the setter.
                        Trace.WriteLine(ex.Message);
                        Trace.WriteLine(ex.Source);
                        Trace.WriteLine(ex.StackTrace);
                    }
                }
                else
                {
                    String PostValue = String.Format(CultureInfo.CurrentCulture, "Elevator Name: {0}, Id: {1}", Name, ObjectID);
                    Trace.WriteLine(PostValue);
                }
            }
        }

        private static void PostJournalAction(DataServiceObject dslObject, Object[] actionData)
        {
            Elevator scheduler = dslObject as Elevator;

            if (actionData != null && scheduler != null)
            {
                // Each non-empty status from index 1 is parsed case-insensitively into
                // DoorAdmitStatus, set on the elevator and published. Afterwards AdmitStatus
                // returns to 0, and that is published too. Example: an array with two status names
                // publishes three changes, one for each name in turn and then 0. Reset(false)
                // precedes every assignment.
                DoorAdmitStatus defaultADStatus = 0;
                DoorAdmitStatus currADStatus = 0;
                string tmpADStatus = string.Empty;

                for (int loop = 1; loop < actionData.Length; loop++)
                {
                    tmpADStatus = actionData[loop].ToString();
                    if (tmpADStatus.Length > 0)
                    {
                        scheduler.Reset(false);
                        // A name that isn't a DoorAdmitStatus member makes Enum.Parse throw. The
                        // rest of the array is abandoned, including the return to 0.
                        currADStatus = (DoorAdmitStatus)Enum.Parse(typeof(DoorAdmitStatus), tmpADStatus, true);
                        scheduler.AdmitStatus = currADStatus;

                        // With an event-server delegate set, the change goes to it with the class
                        // type, key Guid and ChangedProperties. Otherwise DataServicePersistHelper
                        // is notified.
                        if (scheduler.EventServerObjectChangedDelegate != null)
                        {
                            ObjectChangedEventArgs args = new ObjectChangedEventArgs(
                                scheduler.ClassType,
                                scheduler.ObjectKey.Guid,
                                "",
                                scheduler.ChangedProperties);
                            scheduler.EventServerObjectChangedDelegate.Invoke(scheduler, args);
                        }
                        else
                        {
                            DataServicePersistHelper.NotifyDataServiceObjectChanged(scheduler);
                        }
                    }
                    else
                    {
                        Trace.WriteLine("Zero Length Value(Journal Action), Elevator: " + scheduler.Name + ", " + scheduler.ObjectID + ", Seq.Id: ", actionData[0].ToString());
                    }
                }

                scheduler.Reset(false);
                scheduler.AdmitStatus = defaultADStatus;
                if (scheduler.EventServerObjectChangedDelegate != null)
                {
                    ObjectChangedEventArgs args = new ObjectChangedEventArgs(
                        scheduler.ClassType,
                        scheduler.ObjectKey.Guid,
                        "",
                        scheduler.ChangedProperties);
                    scheduler.EventServerObjectChangedDelegate.Invoke(scheduler, args);
                }
                else
                {
                    DataServicePersistHelper.NotifyDataServiceObjectChanged(scheduler);
                }
            }
        }

        /// <summary>
        /// Gets or sets the TimeZone.
        /// </summary>
        [ToolTipText(typeof(Elevator), "ElevatorTimeZoneKeyToolTipText")]
        [PropertyCacheEnabled("TimeZoneID")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        public ObjectKey TimeZoneKey
        {
            get
            {
                // No range check is made, so TimeZoneID 0, or the int.MinValue returned when
                // unset, goes into the key as is.
                return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), this.TimeZoneID);
            }

            set
            {
                if (value != null)
                {
                    // Converts the first key value with invariant culture, so a boxed long or a
                    // numeric string also works. A null key throws ArgumentNullException rather
                    // than clearing the ID.
                    TimeZoneID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
                }
                else
                {
                    throw new ArgumentNullException();
                }
            }
        }

        #endregion

        private static void ElevatorJournalAction(PostJournalAction action)
        {
            // Callback the shared JournalAction uses for queued actions. Because it is static, it
            // looks the elevator up again by ObjectID and posts the stored action data. A null
            // action is traced; an unknown elevator is skipped.
            if (action == null)
            {
                Trace.WriteLine("Null Elevator Action(DJA)");
                return;
            }

            Elevator scheduler = ClientServerConnection.Instance.FindObject(typeof(Elevator), action.ObjectID) as Elevator;
            if (scheduler != null)
            {
                Elevator.PostJournalAction(scheduler, action.ActionData);
            }
        }

        internal static void SyncApplyChangeFailed(Object sender, EventArgs args)
        {

            ApplyChangeFailedEnhancedEventArgs applyChangeFailedEventArgs = args as ApplyChangeFailedEnhancedEventArgs;
            // CustomSyncError starts empty and stays empty for errors that aren't SqlExceptions.
            applyChangeFailedEventArgs.CustomSyncError = "";
            System.Data.SqlClient.SqlException ex = applyChangeFailedEventArgs.SyncEvent.Error as System.Data.SqlClient.SqlException;

            DataServiceObject dso = SyncConflictUtilities.returnConflictDso(applyChangeFailedEventArgs);

            if (dso == null)
            {
                // Without a conflicting object, a generic message is set and no SQL details are
                // examined.
                applyChangeFailedEventArgs.CustomSyncError = String.Format(Properties.Resources.SqlErrorWithNoDSO, "");
                return;
            }

            if (ex != null)
            {
                // A SQL error numbered 547 whose message names FK_ClearanceItem_ElevatorID gets an
                // elevator-specific text with the conflicting object's Name. Any other
                // SqlException falls through to UnknownSqlError with the raw message.
                if (ex.Number == 547 && ex.Message.IndexOf("FK_ClearanceItem_ElevatorID", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    applyChangeFailedEventArgs.CustomSyncError = String.Format(Properties.Resources.ElevatorNotReplicateClearanceItem, dso["Name"]);

                }

                if (applyChangeFailedEventArgs.CustomSyncError == "")
                {
                    applyChangeFailedEventArgs.CustomSyncError = String.Format(Properties.Resources.UnknownSqlError, ex.Message);
                }
            }


        }

        #region  ControllerIdentification Members

        /// <summary>
        /// Gets or sets the ParentObjectType of the Device
        /// </summary>
        [PropertyCacheEnabled("ParentClassType")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        public Type ParentObjectType
        {
            // Alias for ParentClassType, which stores the type's full name.
            get { return ParentClassType; }
            set { ParentClassType = value; }
        }

        /// <summary>
        /// Gets or sets the ParentObjectID of the Device
        /// </summary>        
        [PropertyCacheEnabled("ControllerID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        public int ParentObjectID
        {
            // Validate copies ControllerID into ParentID for new elevators, which keeps this alias
            // in step with the ControllerID named in its cache attribute.
            get { return ParentID; }
            set { ParentID = value; }
        }

        #endregion

        #region Persistent Properties

        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Elevator), "ElevatorObjectIDToolTipText")]
        [ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
        public virtual int ObjectID
        {
            get
            {
                // Like the other int properties below, an unset value reads as int.MinValue, so
                // the "< 1" tests in the key getters treat it as no object.
                object value = this["ObjectID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
        }

        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true, DefaultValue = "")]
        [ToolTipText(typeof(Elevator), "ElevatorNameToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                // Null reads as empty text, which is also what ToString returns for an unnamed
                // elevator.
                object value = this["Name"];
                if (value == null)
                {
                    return "";
                }
                return (string)value;
            }
            set { this["Name"] = value; }
        }

        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Elevator), "ElevatorDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Description
        {
            get
            {
                object value = this["Description"];
                if (value == null)
                {
                    return "";
                }
                return (string)value;
            }
            set { this["Description"] = value; }
        }

        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Elevator), "ElevatorGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                if (value == null)
                {
                    // Guid.Empty stands for unset.
                    return Guid.Empty;
                }
                return (Guid)value;
            }
            set { this["GUID"] = value; }
        }

        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Elevator), "ElevatorProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object value = this["Protected"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set { this["Protected"] = value; }
        }

        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(Elevator), "ElevatorLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        [DynamicView(typeof(Elevator), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object value = this["LastModifiedTime"];
                if (value == null)
                {
                    // Unset reads as PlatformValues.MinDate.
                    return PlatformValues.MinDate;
                }
                return (DateTime)value;
            }
            set
            {
                // Values are stored in UTC. ToUniversalTime shifts a Local value and treats an
                // Unspecified one as local before shifting it.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(Elevator), "ElevatorLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        [ControlIntegerRangeValidation(1L, 2147483647L)]
        public virtual int LastModifiedByID
        {
            get
            {
                object value = this["LastModifiedByID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set { this["LastModifiedByID"] = value; }
        }

        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 1)]
        [ToolTipText(typeof(Elevator), "ElevatorPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [ControlIntegerRangeValidation(1L, 2147483647L)]
        public virtual int PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                if (value == null)
                {
                    // PartitionKey maps this unset value to a key with ID 0.
                    return int.MinValue;
                }
                return (int)value;
            }
            set { this["PartitionID"] = value; }
        }

        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Elevator), "ElevatorTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                object value = this["Template"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set { this["Template"] = value; }
        }

        [PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Elevator), "ElevatorEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Enabled
        {
            get
            {
                object value = this["Enabled"];
                if (value == null)
                {
                    // Unset reads as disabled, so Validate's button requirement and the reader
                    // existence check don't apply.
                    return false;
                }
                return (bool)value;
            }
            set { this["Enabled"] = value; }
        }

        [PersistentProperty("TimeZoneID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Elevator), "ElevatorTimeZoneToolTipText")]
        [ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
        [Configurable(ConfigurableParams.NotConfigurable)]
        public virtual int TimeZoneID
        {
            get
            {
                object value = this["TimeZoneID"];
                if (value == null)
                {
                    // Passed unchanged into TimeZoneKey.
                    return int.MinValue;
                }
                return (int)value;
            }
            set { this["TimeZoneID"] = value; }
        }

        [PersistentProperty("ReaderID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Elevator), "ElevatorReaderIDToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [ControlIntegerRangeValidation(0L, 2147483647L)]
        public virtual int ReaderID
        {
            get
            {
                object value = this["ReaderID"];
                if (value == null)
                {
                    // 0 is the stored default, meaning no reader. Both 0 and unset fail
                    // ReaderKey's ID check.
                    return int.MinValue;
                }
                return (int)value;
            }
            set { this["ReaderID"] = value; }
        }

        [PersistentProperty("ControllerID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Elevator), "ElevatorControllerIDToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [ControlIntegerRangeValidation(1L, 2147483647L)]
        public virtual int ControllerID
        {
            get
            {
                object value = this["ControllerID"];
                if (value == null)
                {
                    // The persisted default is 0, which ControllerObjectKey turns into a key with
                    // ID 0.
                    return int.MinValue;
                }
                return (int)value;
            }
            set { this["ControllerID"] = value; }
        }

        [PersistentProperty("InputsUsed", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(Elevator), "ElevatorInputsUsedToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ElevatorInputsChoices InputsUsed
        {
            get
            {
                object value = this["InputsUsed"];
                if (value == null)
                {
                    // Stored as int. Unset reads as 0, while the persisted default is 1.
                    return 0;
                }
                return (ElevatorInputsChoices)value;
            }
            set { this["InputsUsed"] = (int)value; }
        }

        [PersistentProperty("InputID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Elevator), "ElevatorInputIDToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [ControlIntegerRangeValidation(1L, 2147483647L)]
        public virtual int InputID
        {
            get
            {
                object value = this["InputID"];
                if (value == null)
                {
                    // There is no persisted default. Initialize sets 0 for a new elevator.
                    return int.MinValue;
                }
                return (int)value;
            }
            set { this["InputID"] = value; }
        }

        [PersistentProperty("ButtonActivationTime", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 50000000)]
        [ToolTipText(typeof(Elevator), "ElevatorButtonActivationTimeToolTipText")]
        [DynamicView(typeof(Elevator), DynamicViewColumnType.TimeSpan)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual TimeSpan ButtonActivationTime
        {
            get
            {
                object value = this["ButtonActivationTime"];
                if (value == null)
                {
                    // Stored as ticks, so the default 50,000,000 is 5 s. Unset reads as zero,
                    // which passes Validate's range check.
                    return new TimeSpan(0L);
                }
                return new TimeSpan((long)value);
            }
            set { this["ButtonActivationTime"] = value.Ticks; }
        }

        [PersistentProperty("ParentID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Elevator), "ElevatorParentIDToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [ControlIntegerRangeValidation(1L, 2147483647L)]
        public virtual int ParentID
        {
            get
            {
                object value = this["ParentID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set { this["ParentID"] = value; }
        }

        [PersistentProperty("ParentClassType", DbType.String, Size = 300, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Elevator), "ElevatorParentClassTypeToolTipText")]
        public virtual Type ParentClassType
        {
            get
            {
                object value = this["ParentClassType"];
                // The store holds the type's full name, and TypeManager resolves it back. A
                // non-string stored value reads as null.
                if (value == null || value.GetType() != typeof(string))
                {
                    return null;
                }
                return TypeManager.Instance[(string)value];
            }
            set
            {
                // A null type, or one without a FullName, clears the column.
                if (value != null && value.FullName != null)
                {
                    this["ParentClassType"] = value.FullName;
                    return;
                }
                this["ParentClassType"] = null;
            }
        }

        [PersistentProperty("ControllerClassType", DbType.String, Nullable = false, Size = 300, IsIndex = false)]
        [ToolTipText(typeof(Elevator), "ElevatorControllerClassTypeToolTipText")]
        public virtual Type ControllerClassType
        {
            get
            {
                object value = this["ControllerClassType"];
                if (value == null || value.GetType() != typeof(string))
                {
                    // Unset reads as null. Initialize then rejects an existing elevator, and
                    // ReaderKey returns ID 0.
                    return null;
                }
                return TypeManager.Instance[(string)value];
            }
            set
            {
                if (value != null && value.FullName != null)
                {
                    this["ControllerClassType"] = value.FullName;
                    return;
                }
                this["ControllerClassType"] = null;
            }
        }

        [PersistentProperty("AdmitStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Elevator), "ElevatorAdmitStatusToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual DoorAdmitStatus AdmitStatus
        {
            get
            {
                object value = this["AdmitStatus"];
                if (value == null)
                {
                    // PostJournalAction sets this once per journal entry and returns it to 0
                    // afterwards.
                    return 0;
                }
                return (DoorAdmitStatus)value;
            }
            set { this["AdmitStatus"] = (int)value; }
        }

        [PersistentProperty("CommStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Elevator), "ElevatorCommStatusToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual ElevatorCommStatus CommStatus
        {
            get
            {
                object value = this["CommStatus"];
                if (value == null)
                {
                    // Feeds MonitorState, where CommFail takes priority over tamper.
                    return 0;
                }
                return (ElevatorCommStatus)value;
            }
            set { this["CommStatus"] = (int)value; }
        }

        [PersistentProperty("OnlineStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Elevator), "ElevatorOnlineStatusToolTipText")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual OnlineStatus OnlineStatus
        {
            get
            {
                object value = this["OnlineStatus"];
                if (value == null)
                {
                    // Unset reads as OnlineStatus.Unknown rather than 0.
                    return OnlineStatus.Unknown;
                }
                return (OnlineStatus)value;
            }
            set { this["OnlineStatus"] = (int)value; }
        }

        [PersistentProperty("TamperStatus", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Elevator), "ElevatorTamperStatusToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool TamperStatus
        {
            get
            {
                object value = this["TamperStatus"];
                if (value == null)
                {
                    return false;
                }
                // Feeds MonitorState, where it outranks operator intervention but not a comm
                // failure.
                return (bool)value;
            }
            set { this["TamperStatus"] = value; }
        }

        [PersistentProperty("SendToJournal", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
        [ToolTipText(typeof(Elevator), "ElevatorSendToJournalToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool SendToJournal
        {
            get
            {
                object value = this["SendToJournal"];
                if (value == null)
                {
                    // Unset reads as false, while the persisted default is true.
                    return false;
                }
                return (bool)value;
            }
            set { this["SendToJournal"] = value; }
        }

        [PersistentProperty("SendToMonitorStation", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
        [ToolTipText(typeof(Elevator), "ElevatorSendToMonitorStationToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool SendToMonitorStation
        {
            get
            {
                object value = this["SendToMonitorStation"];
                if (value == null)
                {
                    // Unset reads as false, while the persisted default is true.
                    return false;
                }
                return (bool)value;
            }
            set { this["SendToMonitorStation"] = value; }
        }

        [PersistentProperty("ClearanceFilterStatus", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(Elevator), "ElevatorClearanceFilterStatusToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual int ClearanceFilterStatus
        {
            get
            {
                object value = this["ClearanceFilterStatus"];
                if (value == null)
                {
                    // Unset reads as int.MinValue, while the persisted default is 1.
                    return int.MinValue;
                }
                return (int)value;
            }
            set { this["ClearanceFilterStatus"] = value; }
        }

        [PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Elevator), "ElevatorMaintenanceModeToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool MaintenanceMode
        {
            get
            {
                object value = this["MaintenanceMode"];
                if (value == null)
                {
                    // Copied by CopyTo, and named with ControllerClassType in the class's key tag
                    // attribute.
                    return false;
                }
                return (bool)value;
            }
            set { this["MaintenanceMode"] = value; }
        }

        [PersistentProperty("IsExpiringClearanceSupported", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAndModify)]
        [UserSelectable(UserSelectableParams.False)]
        [Configurable(ConfigurableParams.ReadOnly)]
        public virtual bool IsExpiringClearanceSupported
        {
            get
            {
                object value = this["IsExpiringClearanceSupported"];
                if (value == null)
                {
                    // Derived in Validate from the controller model: it is set for Ultra-family
                    // iStar controllers and recomputed whenever ControllerID changes.
                    return false;
                }
                return (bool)value;
            }
            set { this["IsExpiringClearanceSupported"] = value; }
        }

        #endregion
    }
}
