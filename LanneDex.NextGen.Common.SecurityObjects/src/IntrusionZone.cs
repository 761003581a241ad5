namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.NextGen.Common.LogMessageFormats;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using TORLEVO.Enterprise.Common.Services;

    /// <summary>
    /// The class-level attributes register the zone under the persistent name IntrusionZone,
    /// describe a TimeZone lookup for TimeZoneKey and TimeZoneID against ObjectID and Name, and
    /// list MaintenanceMode as a key tag property; the attributes on each property below drive
    /// caching, UI controls, auditing and replication.
    /// </summary>
    [Guid("cdde0591-47dc-466f-8de4-fabb450b8371")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [PersistentClassAttribute("IntrusionZone", false)]
    [ClassDescription(typeof(IntrusionZone), "IntrusionZoneDescription")]
    [CLSCompliant(false)]
    [UserSelectableAttribute(UserSelectableParams.Monitoring, MinimumSupportedVersion = "1.92.0.0")]
    [LookUpIDAttribute(typeof(CrossFire.Common.Objects.TimeZone), "TimeZoneKey", "TimeZoneID", "ObjectID", "Name")]
    [ObjectKeyTagPropertiesAttribute(new string[] { "MaintenanceMode" })]
    public class IntrusionZone : DataServiceObject, IIntrusionZone
    {
        /// <summary>
        /// Trace Switch for this Class.
        /// </summary>
        static private TraceSwitch _traceSwitch = new TraceSwitch("IntrusionZone", "IntrusionZone Trace Switch");

        /// <summary>
        /// This is used with the Controller property to get at the parent controller object
        /// </summary>
        protected IDataServiceObject _controller = null;

        #region properties

        /// <summary>
        /// Returns the Controller object
        /// </summary>
        virtual public IDataServiceObject Controller
        {
            // Resolves the controller lazily from ControllerObjectKey and caches it in
            // _controller; once cached, later reads return the same object without another server
            // call.
            get
            {
                // if we already have the Controller, then return it
                if (null != _controller)
                {
                    return _controller;
                }

                // then request it from the server
                try
                {
                    // A null result from FindObject, or a result that is not an
                    // IDataServiceObject, leaves _controller null, so the next read asks the
                    // server again.
                    _controller = ClientServerConnection.Instance.FindObject(ControllerObjectKey, false) as IDataServiceObject;
                    return _controller;
                }
                catch (DataServiceException)
                {
                    // A DataServiceException is logged at Error level through the class trace
                    // switch and turned into a null result; nothing is cached, so a later read
                    // retries. Exceptions of any other type pass through to the caller.
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Door Controller get failed.");
                    return null;
                }
            }
        }

        /// <summary>
        /// Exit Delay
        /// </summary>
        [PropertyCacheEnabled("ExitDelayTime")]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneExitDelayTimeToolTipText")]
        [Configurable(ConfigurableParams.NoImport | ConfigurableParams.NoExport)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        public string ExitDelayTimeDisplay
        {
            get
            {
                // Only the Minutes and Seconds parts of ExitDelayTime are used to build the text.
                // Example: a 90-second delay has Minutes 1 and Seconds 30 and displays as
                // "00:01:30".
                TimeSpan span = new TimeSpan(0, this.ExitDelayTime.Minutes, this.ExitDelayTime.Seconds);
                return span.ToString();
            }
        }

        /// <summary>
        /// Enter Delay
        /// </summary>
        [PropertyCacheEnabled("EntranceDelayTime")]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneEntranceDelayTimeToolTipText")]
        [Configurable(ConfigurableParams.NoImport | ConfigurableParams.NoExport)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        public string EntranceDelayTimeDisplay
        {
            get
            {
                // Built the same way as ExitDelayTimeDisplay; an entrance delay of 20 minutes 30
                // seconds displays as "00:20:30".
                TimeSpan span = new TimeSpan(0, this.EntranceDelayTime.Minutes, this.EntranceDelayTime.Seconds);
                return span.ToString();
            }
        }

        /// <summary>
        /// PartitionID number of the IntrusionZone.
        /// </summary>
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZonePartitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        [Configurable(ConfigurableParams.Replication | ConfigurableParams.NoExport)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch=false)]
        /// <summary>
        /// Returns the PartitionKey object
        /// </summary>
        public ObjectKey PartitionKey
        {
            get
            {
                // Any PartitionID below 1, including the int.MinValue that the PartitionID getter
                // returns for a missing value, produces a Partition key with 0 rather than a
                // negative ID.
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                return new ObjectKey(typeof(Partition), PartitionID);
            }
            set
            {
                // A null key, a key without values, or a null first value falls back to the
                // application server's default partition; otherwise the first key value must be a
                // boxed int, since it is cast directly.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    PartitionID = (int)value.Values[0];
                }
            }
        }

        /// <summary>
        /// Controller object key
        /// </summary>
        [PropertyCacheEnabled("ControllerID,ControllerClassType")]
        [ToolTipText(typeof(IntrusionZone), "ControllerObjectKeyToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        virtual public ObjectKey ControllerObjectKey
        {
            get
            {
                // Same mapping as PartitionKey, with the class type taken from
                // ControllerClassType, which reads as null when nothing is stored or the stored
                // value is not a string.
                if (ControllerID < 1)
                {
                    return new ObjectKey(ControllerClassType, 0);
                }
                return new ObjectKey(ControllerClassType, ControllerID);
            }
            set
            {
                // Setting null only zeroes ControllerID and leaves ControllerClassType as it was;
                // a non-null key must carry a boxed int as its first value and sets both the ID
                // and the class type.
                if (value != null)
                {
                    ControllerID = (int)value.Values[0];
                    ControllerClassType = value.ClassType;
                }
                else
                {
                    ControllerID = 0;
                }
            }
        }

        /// <summary>
        /// IntrusionZone disarm input object key
        /// </summary>
        [PropertyCacheEnabled("DisarmInputID,DisarmInputClassType")]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneDisarmInputObjectKeyToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        virtual public ObjectKey DisarmInputObjectKey
        {
            get
            {
                // Returns a key with 0 for any disarm input ID below 1; ValidateDisarmInput uses
                // this key to fetch the input from the server.
                if (DisarmInputID < 1)
                {
                    return new ObjectKey(DisarmInputClassType, 0);
                }
                return new ObjectKey(DisarmInputClassType, DisarmInputID);
            }
            set
            {
                // Null clears only the ID and DisarmInputClassType keeps its value; that zero ID
                // is what ValidateDisarmMethod treats as no input chosen.
                if (value != null)
                {
                    DisarmInputID = (int)value.Values[0];
                    DisarmInputClassType = value.ClassType;
                }
                else
                {
                    DisarmInputID = 0;
                }
            }
        }

        /// <summary>
        /// IntrusionZone arm input object key
        /// </summary>
        [PropertyCacheEnabled("ArmInputID,ArmInputClassType")]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneArmInputObjectKeyToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        virtual public ObjectKey ArmInputObjectKey
        {
            get
            {
                // Same mapping as DisarmInputObjectKey, used by ValidateArmInput to fetch the arm
                // input.
                if (ArmInputID < 1)
                {
                    return new ObjectKey(ArmInputClassType, 0);
                }
                return new ObjectKey(ArmInputClassType, ArmInputID);
            }
            set
            {
                // Null clears only ArmInputID; ValidateArmMethod then refuses a save whose arm
                // method needs an input.
                if (value != null)
                {
                    ArmInputID = (int)value.Values[0];
                    ArmInputClassType = value.ClassType;
                }
                else
                {
                    ArmInputID = 0;
                }
            }
        }

        /// <summary>
        /// The Monitor State Property is used to caculate the value for
        /// monitor state value (DC, Dis, Alm, Re and Arm)
        /// </summary>
        /// <returns>The value of the monitor state based on
        /// the value of the modestatus, violationstatus and readytoarmstatus</returns>
        [PropertyCacheEnabled("Enabled,ModeStatus,ViolationStateStatus,ReadyToArmStatus")]
        [MonitorState]
        [UserSelectable(UserSelectableParams.Monitoring)]
        [UserInterfaceProperty(
             ControlType   = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
             QuickSearch   = false)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneMonitorStateToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        virtual public InstrusionZoneMonitorState MonitorState
        {
            get
            {
                // A disabled zone reports Disabled before any status is read, and a Violated
                // status outranks the mode, so an enabled, armed and violated zone reports
                // Violated.
                if (!Enabled)
                {
                    return InstrusionZoneMonitorState.Disabled;
                }

                ViolationStateStatus violation = ViolationStateStatus;

                if (violation.Equals(ViolationStateStatus.Violated))
                {
                    return InstrusionZoneMonitorState.Violated;
                }
                else
                {
                    // With either known ready-to-arm value, NotReadyToArm or ReadyToArm, the
                    // result depends only on ModeStatus: Armed gives Armed and every other mode,
                    // Unknown included, gives Disarmed.
                    switch (ReadyToArmStatus)
                    {
                        case ReadyToArmStateStatus.NotReadyToArm:
                           {
                               if (ModeStatus == ModeStatus.Armed)
                               {
                                   return InstrusionZoneMonitorState.Armed;
                               }
                               else
                               {
                                   return InstrusionZoneMonitorState.Disarmed;
                               }
                           }
                        case ReadyToArmStateStatus.ReadyToArm:
                            {
                                if (ModeStatus == ModeStatus.Armed)
                                {
                                    return InstrusionZoneMonitorState.Armed;
                                }
                                else
                                {
                                    return InstrusionZoneMonitorState.Disarmed;
                                }
                            }
                        // For any other ready-to-arm value, such as Unknown, the mode has to be
                        // exactly Armed or Disarmed to map to a named state.
                        default:
                            {
                                switch (ModeStatus)
                                {
                                    case ModeStatus.Armed:
                                        {
                                            return InstrusionZoneMonitorState.Armed;
                                        }
                                    case ModeStatus.Disarmed:
                                        {
                                            return InstrusionZoneMonitorState.Disarmed;
                                        }
                                    default:
                                        {
                                            // Reached only when neither the ready-to-arm value nor
                                            // the mode matched a case above, for example
                                            // ReadyToArmStatus Unknown with ModeStatus Unknown;
                                            // the getter then returns -1 cast to the enum, so
                                            // readers of MonitorState must cope with a value
                                            // outside the named cases.
                                            return (InstrusionZoneMonitorState)(-1);
                                        }
                                }
                            }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Method called after Object has been constructed and when 
        /// properties has changed.
        /// </summary>
        /// <param name="loadContainer"></param>
        protected override void Initialize(bool loadContainer)
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In IntrusionZone.Initialize");
            // A new zone is skipped, as is any call with loadContainer false; otherwise input
            // links are loaded before door links, both into Container.
            if (State != ObjectState.New)
            {
                if (loadContainer)
                {
                    LoadInputLinks();
                    LoadDoorLinks();
                }

            }
        }

        /// <summary>
        /// Used to make a copy containing the information in the system GUID
        /// </summary>
        /// <param name="newObject"></param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // The target must implement IIntrusionZone; anything else, null included, raises
            // ArgumentException before any property is written.
            IIntrusionZone newIZ = newObject as IIntrusionZone;
            if (newIZ == null)
                throw new ArgumentException("CopyTo of IntrusionZone Object did not get an IIntrusionZone Object passed in.");

            // Only the assignments below are copied. ControllerObjectKey is assigned after
            // ControllerClassType and ControllerID, and on an IntrusionZone target its setter
            // writes both again from the same key, so the three agree.
            newIZ.ControllerClassType = ControllerClassType;
            newIZ.ControllerID = ControllerID;
            newIZ.ControllerObjectKey = ControllerObjectKey;
            newIZ.Description = Description;
            newIZ.IntrusionZoneDisarmMethod = IntrusionZoneDisarmMethod;
            newIZ.IntrusionZoneArmMethod = IntrusionZoneArmMethod;
            // The class-type setters read value.FullName and need a non-null Type; the null checks
            // leave the target's own value in place instead of passing null.
            if (DisarmInputClassType != null)
                newIZ.DisarmInputClassType = DisarmInputClassType;
            newIZ.EntranceDelayTime = EntranceDelayTime;
            newIZ.ExitDelayTime = ExitDelayTime;
            if (ArmInputClassType != null)
                newIZ.ArmInputClassType = ArmInputClassType;
            newIZ.MaintenanceMode = MaintenanceMode;

            // Only Container items that are ActionItem instances are carried over, each as a fresh
            // object; input links, door links and any other members are not copied to the new
            // zone.
            foreach (object obj in Container)
            {
                if (obj is ActionItem)
                {
                    ActionItem item = (ActionItem)obj;
                    if (item != null)
                    {
                        // A new ActionItem is created through the client-server connection and
                        // filled by the item's own CopyTo, then the value, name, source type and
                        // schedule fields are assigned explicitly.
                        IActionItem objectCopy = ClientServerConnection.Instance.CreateObject(typeof(ActionItem)) as IActionItem;
                        item.CopyTo(objectCopy);
                        objectCopy.PropertyValue = item.PropertyValue;
                        objectCopy.PropertyName = item.PropertyName;
                        // SourceID is set from this zone's ObjectID rather than copied from the
                        // item.
                        objectCopy.SourceID = ObjectID;
                        objectCopy.SourceType = item.SourceType;
                        objectCopy.ScheduleID = item.ScheduleID;
                        newIZ.Container.Add(objectCopy);
                    }
                }
            }
        }
		
		/// <summary>
        /// Validate the value of most IntrusionZone properties before saving to the database.
        /// </summary>
        protected override void Validate()
        {
            // Templates skip the field checks and instead may hold no input or door link. A
            // non-template zone runs every check when new, and when modified only the checks whose
            // key appears in ChangedPropertyDictionary, plus the door-link check.
            if (!Template)
            {
                if (State == ObjectState.New)
                {
                    // For a new zone the steps run in this order: link inputs are retyped, then
                    // partition, arm input, disarm input, arm method, disarm method, door links,
                    // and finally both delays; the first check that throws stops the rest.
                    SetInputTypesOfIZToIZ();
                    ValidatePartition();
                    ValidateArmInput();
                    ValidateDisarmInput();
                    ValidateArmMethod();
                    ValidateDisarmMethod();
                    CheckDoorLinksForSchlageDevices();

                    // ExitDelayTime is checked against the arming limit of 180 seconds and
                    // EntranceDelayTime against the disarm limit of 1230 seconds; both failures
                    // report DataContainsInvalidParameters.
                    if (!ValidateArmingDelay(this.ExitDelayTime.Minutes, this.ExitDelayTime.Seconds ))
                    {
                        DataServiceException exception = new DataServiceException("InvalidArmDelayValue", typeof(IntrusionZone));
                        exception.ReasonCode = DataServiceLayerExceptionCode.DataContainsInvalidParameters;
                        throw exception;
                    }

                    if (!ValidateDisarmDelay(this.EntranceDelayTime.Minutes, this.EntranceDelayTime.Seconds))
                    {
                        DataServiceException exception = new DataServiceException("InvalidDisarmDelayValue", typeof(IntrusionZone));
                        exception.ReasonCode = DataServiceLayerExceptionCode.DataContainsInvalidParameters;
                        throw exception;
                    }
                }
                else if (State == ObjectState.Modified)
                {
                    // The keys checked here are the indexer keys the setters write, such as
                    // "IntrusionZoneArmMethod" rather than the column name "ArmMethod", so a
                    // renamed key would silently skip its check.
                    if(ChangedPropertyDictionary.ContainsKey("PartitionID"))
                        ValidatePartition();
                    // Changing only ArmInputID re-runs ValidateArmInput but not ValidateArmMethod;
                    // the method check runs on a modified zone only when the arm method itself
                    // changed.
                    if (ChangedPropertyDictionary.ContainsKey("ArmInputID"))
                        ValidateArmInput();
                    if (ChangedPropertyDictionary.ContainsKey("DisarmInputID"))
                        ValidateDisarmInput();
                    if (ChangedPropertyDictionary.ContainsKey("IntrusionZoneArmMethod"))
                        ValidateArmMethod();
                    if (ChangedPropertyDictionary.ContainsKey("IntrusionZoneDisarmMethod"))
                        ValidateDisarmMethod();
                    if (ChangedPropertyDictionary.ContainsKey("EntranceDelayTime"))
                    {
                        if (!ValidateDisarmDelay(this.EntranceDelayTime.Minutes, this.EntranceDelayTime.Seconds))
                        {
                            DataServiceException exception = new DataServiceException("InvalidDisarmDelayValue", typeof(IntrusionZone));
                            exception.ReasonCode = DataServiceLayerExceptionCode.DataContainsInvalidParameters;
                            throw exception;
                        }
                    }
                    if (ChangedPropertyDictionary.ContainsKey("ExitDelayTime"))
                    {
                        if (!ValidateArmingDelay(this.ExitDelayTime.Minutes, this.ExitDelayTime.Seconds))
                        {
                            DataServiceException exception = new DataServiceException("InvalidArmDelayValue", typeof(IntrusionZone));
                            exception.ReasonCode = DataServiceLayerExceptionCode.DataContainsInvalidParameters;
                            throw exception;
                        }
                    }
                    // Door links are checked on every modified save, but the check looks only at
                    // links in the New state, so links that already exist are not checked again.
                    CheckDoorLinksForSchlageDevices();
                }
            }

            else
            {
                // Any IntrusionZoneInputLink or DoorIntrusionZoneLink in a template's container
                // rejects the save with InvalidIntrusionZoneLinks.
                foreach (object obj in Container)
                {
                    if (obj is IntrusionZoneInputLink ||
                        obj is DoorIntrusionZoneLink)
                    {
                        DataServiceException exception = new DataServiceException("InvalidIntrusionZoneLinks", typeof(IntrusionZone));
                        exception.ReasonCode = DataServiceLayerExceptionCode.DataContainsInvalidParameters;
                        throw exception;
                    }
                }
            }
            // Runs for templates and non-templates alike, and only after every check above has
            // passed.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);
        }


        protected void SetInputTypesOfIZToIZ()
        {
            // Only a new zone's input links are processed. Each link whose input is not already an
            // iStarInput in Container is fetched from the server and sorted by its ProtectionInput
            // flag; inputs already in Container keep their type.
            if (this.State == ObjectState.New)
            {
                List<iStarInput> InputList = new List<iStarInput>();
                List<iStarInput> ProtectionList = new List<iStarInput>();
                // Iterates a ToArray snapshot of Container; the inputs found are added only after
                // the loop, through the two lists.
                foreach (CrossFire.Common.DataServiceLayer.IDataServiceObject link in this.Container.ToArray<IDataServiceObject>())
                {
                    if (link is IntrusionZoneInputLink)
                    {
                        IntrusionZoneInputLink tempLink = (IntrusionZoneInputLink)(object)link;
                        if (tempLink != null)
                        {

                            // Matches by ObjectID against iStarInput objects already in Container;
                            // a match skips the link entirely.
                            iStarInput input = Container.OfType<iStarInput>().FirstOrDefault(dataObj => dataObj.ObjectID == tempLink.InputID);

                            if (input == null)
                            {
                                input = ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInput), tempLink.InputID, false) as iStarInput;

                                int id = 0;
                                // Links with ProtectionInput false go to InputList and the rest to
                                // ProtectionList; a lookup that yields no iStarInput adds nothing,
                                // and Contains prevents a repeat entry of an input already listed.
                                if (tempLink.ProtectionInput == false)
                                {
                                    id = tempLink.InputID;
                                    iStarInput tmpInput = ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInput), id, false) as iStarInput;
                                    if (tmpInput != null)
                                    {
                                        if (!InputList.Contains(tmpInput))
                                        {
                                            InputList.Add(tmpInput);
                                        }
                                    }
                                }
                                else
                                {
                                    id = tempLink.InputID;
                                    iStarInput tmpInput = ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInput), id, false) as iStarInput;
                                    if (tmpInput != null)
                                    {
                                        if (!ProtectionList.Contains(tmpInput))
                                        {
                                            ProtectionList.Add(tmpInput);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Plain link inputs get InputTypes.IntrusionZone and protection inputs get
                // InputTypes.IntrusionZoneProtected before each is added to Container.
                if (InputList.Count > 0)
                {
                    foreach (LanneDex.NextGen.Common.SecurityObjects.iStarInput inputPTObj in InputList)
                    {
                        inputPTObj.InputType = InputTypes.IntrusionZone;
                        this.Container.Add(inputPTObj);
                    }
                }
                if (ProtectionList.Count > 0)
                {
                    foreach (LanneDex.NextGen.Common.SecurityObjects.iStarInput inputPTObj in ProtectionList)
                    {
                        inputPTObj.InputType = InputTypes.IntrusionZoneProtected;
                        this.Container.Add(inputPTObj);
                    }
                }
            }
        }

        /// <summary>
        /// To validate invalid IntrusionZone Methods.
        /// </summary>
        protected void ValidateArmMethod()
        {
            if (IntrusionZoneArmMethod == ArmMethod.None ||
                IntrusionZoneArmMethod == ArmMethod.KeyPressAndClearance ||
                IntrusionZoneArmMethod == ArmMethod.KeyPressClearanceAndPersonnelGroup)
            {
                // The arm methods without an active input take no input, so any stored arm input
                // is cleared.
                SetNull("ArmInputID");
            }

            else
            {
                if (IntrusionZoneArmMethod == ArmMethod.ActiveInputAndClearance ||
                   IntrusionZoneArmMethod == ArmMethod.ActiveInputClearanceAndPersonnelGroup)
                {
                    // The input-driven arm methods need an arm input. Zero or a missing value means
                    // none is chosen, and the save is refused. Arm methods not listed here are
                    // neither cleared nor checked.
                    if (ArmInputID == 0 || ArmInputID == int.MinValue)
                    {
                        DataServiceException exception = new DataServiceException("NoArmingInputSelected", typeof(IntrusionZone));
                        exception.ReasonCode = DataServiceLayerExceptionCode.DataContainsInvalidParameters;
                        throw exception;
                    }
                }
            }
        }

        /// <summary>
        /// To validate invalid disArm Methods.
        /// </summary>
        protected void ValidateDisarmMethod()
        {
            // The disarm methods that take no input clear DisarmInputID through SetNull, so a
            // value left from an earlier input-driven method is removed; disarm methods not named
            // in either branch are neither cleared nor checked.
            if (IntrusionZoneDisarmMethod == DisarmMethod.None ||
                IntrusionZoneDisarmMethod == DisarmMethod.ClearanceOnly ||
                IntrusionZoneDisarmMethod == DisarmMethod.ClearanceAndPersonnelGroup)
            {
                SetNull("DisarmInputID");
            }
            else
            {
                // ClearanceAndActiveInput and ClearanceActiveInputAndPersonnelGroup need a disarm
                // input; 0, or the int.MinValue that DisarmInputID returns when nothing is stored,
                // rejects the save with NoDisarmingInputSelected.
                if (IntrusionZoneDisarmMethod == DisarmMethod.ClearanceAndActiveInput ||
                    IntrusionZoneDisarmMethod == DisarmMethod.ClearanceActiveInputAndPersonnelGroup)
                {
                    // The input-driven disarm methods need a disarm input. Zero or a missing value
                    // means none is chosen, and the save is refused.
                    if (DisarmInputID == 0 || DisarmInputID == int.MinValue)
                    {
                        DataServiceException exception = new DataServiceException("NoDisarmingInputSelected", typeof(IntrusionZone));
                        exception.ReasonCode = DataServiceLayerExceptionCode.DataContainsInvalidParameters;
                        throw exception;
                    }
                }
            }
        }

        /// <summary>
        /// This validates the partition setting for the Intrusion Zone by copying the
        /// partition from the controller into the IntrusionZone.
        /// </summary>
        virtual protected void ValidatePartition()
        {
            // Runs only when the zone has an aggregate, which is then cast to iStarController,
            // raising InvalidCastException for any other type; its PartitionID overwrites the
            // zone's partition, including one set through PartitionKey. Without an aggregate the
            // zone keeps its own PartitionID.
            if (base.Aggregate != null)
            {
                PartitionID = ((iStarController)base.Aggregate).PartitionID;
            }
        }

        /// <summary>
        /// To validate IntrusionZone disarm input .
        /// </summary>
        public void ValidateDisarmInput()
        {
            // Needs a non-zero ID and a stored class type; the input is fetched by key, set to
            // InputTypes.IntrusionZone and added to Container. A lookup that yields no iStarInput
            // leaves everything unchanged.
            if (DisarmInputID != 0 && DisarmInputClassType != null && DisarmInputObjectKey != null)
            {
                iStarInput dInput = ClientServerConnection.Instance.FindObject(DisarmInputObjectKey, false) as iStarInput;
                if (dInput != null)
                {
                    dInput.InputType = LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.IntrusionZone;
                    this.Container.Add(dInput);
                }
            }
        }

        /// <summary>
        /// To validate IntrusionZone arm input .
        /// </summary>
        public void ValidateArmInput()
        {
            // Mirrors ValidateDisarmInput for the arm input; both assign the same
            // InputTypes.IntrusionZone, not a separate arm or disarm type.
            if (ArmInputID != 0 && ArmInputClassType != null && ArmInputObjectKey != null)
            {
                iStarInput aInput = ClientServerConnection.Instance.FindObject(ArmInputObjectKey, false) as iStarInput;
                if (aInput != null)
                {
                    aInput.InputType = LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.IntrusionZone;
                    this.Container.Add(aInput);
                }
            }
        }

        /// <summary>
        /// To validate the arming delay.
        /// </summary>
        static public bool ValidateArmingDelay(int minute, int second)
        {
            // Counts only the minutes and seconds given, with 180 seconds allowed inclusive.
            // Example: 3 min 0 s gives 180 and passes, 3 min 1 s gives 181 and fails. Validate
            // passes the Minutes and Seconds parts of ExitDelayTime.
            if ((minute * 60 + second) > 180)
            {
                return false;
            }
            return true;
        }

        /// <summary>
		/// To validate the disarming delay.
		/// </summary>
		static public bool ValidateDisarmDelay(int minute, int second)
        {
            // Allows up to 1230 seconds inclusive, that is 20 minutes 30 seconds: 20 min 30 s
            // gives 1230 and passes, 20 min 31 s gives 1231 and fails. Validate passes the Minutes
            // and Seconds parts of EntranceDelayTime.
            if ((minute * 60 + second) > 1230)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// IntrusionZone deletion.
        /// </summary>
        protected override void Delete()
        {
            // delete all doorIZLinks to this object
            string whereClause = "IntrusionZoneID = ?";
            // Both lookups use the same parameterized filter on IntrusionZoneID with this zone's
            // ObjectID. Links are not deleted here directly: each is marked for deletion and
            // handed to Container.
            object[] objectArray = { ObjectID };

            IDataServiceCollection 
            doorLinkCollection = ClientServerConnection.Instance.FindCollection(typeof(DoorIntrusionZoneLink), whereClause, objectArray)
                                          as IDataServiceCollection;
            if (doorLinkCollection != null)
            {
                foreach (IDataServiceObject o in doorLinkCollection)
                {
                    o.MarkForDeletion = true;
                    Container.Add(o);
                }
                // Each collection is disposed after its objects have been moved into Container.
                doorLinkCollection.Dispose();
            }

            IDataServiceCollection
            iZoneLinkCollection = ClientServerConnection.Instance.FindCollection(typeof(IntrusionZoneInputLink), whereClause, objectArray)
                                              as IDataServiceCollection;
            if (iZoneLinkCollection != null)
            {
                foreach (IDataServiceObject z in iZoneLinkCollection)
                {
                    z.MarkForDeletion = true;
                    Container.Add(z);

                    IntrusionZoneInputLink inputLink = z as IntrusionZoneInputLink;
                    if (inputLink != null)
                    {
                        // The linked input is updated straight on the server rather than through
                        // Container: its InputType goes back to InputTypes.NotAssigned, reversing
                        // the type that SetInputTypesOfIZToIZ gives link inputs.
                        ObjectKey key = new ObjectKey(typeof(iStarInput), inputLink.InputID);
                        LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes inputType = InputTypes.NotAssigned;
                        if (key != null)
                        {
                            ClientServerConnection.Instance.UpdateObject(key, new string[] { "InputType" },
                                new object[] { inputType });
                        }
                        inputLink.Dispose();
                    }
                }

                iZoneLinkCollection.Dispose();
            }
        } 
        #region private property and util functions that will be used by ObjectStateChangeBroker
        /// <summary>
        /// used in AuditLogHandler to format state change message
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Name;
        }

        // Rewrites the change arguments before the base class builds the audit items; the rewrite
        // runs only for ObjectChanged messages when the caller requests field auditing and both
        // args and auditProperties are present.
        protected override object[] ObjectAuditInfo(
            string messageType,
            PropertyChangedEventArgs[] args,
            Hashtable noAuditDetailList,
            Hashtable auditProperties,
            bool enableFieldAudit,
            bool enableNoDetailAudit,
            object reserved)
        {
            // ---overridden to convert entrance and exit delay to minute:second
            if (enableFieldAudit && messageType.Equals("ObjectChanged"))
            {
                if (args != null && auditProperties != null)
                {
                    // handle FK
                    LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
                    // args is passed by ref to ConvertIdsToNames, so the loop walks whatever array
                    // that call leaves. Delay values arrive as boxed tick counts, as the delay
                    // setters store them, and leave as mm:ss text; a 90-second delay's 900000000
                    // ticks become "01:30".
                    foreach (PropertyChangedEventArgs arg in args)
                    {
                        // convert EntranceDelayTime to minute:second
                        if (arg.Property == "EntranceDelayTime" || arg.Property == "ExitDelayTime")
                        {
                            arg.NewValue = FormatTimeSpanToMinsAndSeconds(new System.TimeSpan((long)arg.NewValue));
                            arg.OldValue = FormatTimeSpanToMinsAndSeconds(new System.TimeSpan((long)arg.OldValue));
                        }
                    }
                }
            }

            // The base call gets the system variable Audit/EnableFieldAuditing, read with false as
            // its default, in place of the caller's enableFieldAudit flag, which only governed the
            // rewrite above.
            bool bEnableFieldAudit = CCureSystemVariables.GetSystemVariableBool(
               "Audit", "EnableFieldAuditing", false, false);

            object[] logItems = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties,
                bEnableFieldAudit, enableNoDetailAudit, reserved);

            return logItems;
        }

        /// <summary>
        /// This method is related to audit log, to convert time span object to string with format like 13:55 (minutes:seconds).
        /// </summary>
        /// <param name="value">The time span value needs to be formatted.</param>
        /// <returns>String formatted.</returns>
        private string FormatTimeSpanToMinsAndSeconds(System.TimeSpan value)
        {
            // Uses only the Minutes and Seconds components, each padded to two digits: 95 seconds
            // gives "01:35" and 5 seconds gives "00:05".
            return string.Format("{0:D2}:{1:D2}", value.Minutes, value.Seconds);
        }

        /// <summary>
        /// Gets a list of all the doors currently attached to this intrusion zone
        /// </summary>
        private void LoadDoorLinks()
        {
            // Uses the same IntrusionZoneID filter as Delete. A failed lookup is written to Trace
            // and leaves the collection null, so the zone loads without door links instead of
            // failing.
            IDataServiceCollection doorLinkCollection = null;

            string whereClause = "IntrusionZoneID = ?";
            object[] objectArray = { ObjectID };

            try
            {
                doorLinkCollection =
                    ClientServerConnection.Instance.FindCollection(typeof(DoorIntrusionZoneLink), whereClause, objectArray)
                        as IDataServiceCollection;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Unable to find DoorLinkCollection " + e.Message);
            }

            if (doorLinkCollection != null)
            {
                foreach (DoorIntrusionZoneLink inputLink in doorLinkCollection)
                {
                    Container.Add(inputLink);
                }
                doorLinkCollection.Dispose();
            }
        }

        /// <summary>
        /// Gets a list of all the inputs currently attached to this intrusion zone
        /// </summary>
        private void LoadInputLinks()
        {
            // Same pattern as LoadDoorLinks, for IntrusionZoneInputLink objects; a failed lookup
            // is written to Trace and the zone loads without input links.
            string whereClause = "IntrusionZoneID = ?";
            object[] objectArray = { ObjectID };
            IDataServiceCollection inputLinkCollection = null;
            try
            {
                inputLinkCollection =
                    ClientServerConnection.Instance.FindCollection(typeof(IntrusionZoneInputLink), whereClause, objectArray)
                        as IDataServiceCollection;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Unable to find InputLinkCollection " + e.Message);
            }

            if (inputLinkCollection != null)
            {
                foreach (IntrusionZoneInputLink inputLink in inputLinkCollection)
                {
                    Container.Add(inputLink);
                }
                inputLinkCollection.Dispose();
            }
        }

        /// <summary>
        /// Check the if Schlage readers are being used in the Door Link. Schlage readers can not be used 
        /// as Intrusion Input.
        /// </summary>
        private void CheckDoorLinksForSchlageDevices()
        {
            // Walks base.Container and inspects only door links in the New state with a positive
            // DoorID; each linked door is fetched and checked only when its concrete type is
            // exactly iStarDoor, so derived door types are not checked.
            foreach (DataServiceObject o in base.Container)
            {
                if (o is IDoorIntrusionZoneLink && o.State == ObjectState.New)
                {
                    LanneDex.NextGen.Common.SecurityObjectDefinitions.IDoorIntrusionZoneLink link =
                        o as LanneDex.NextGen.Common.SecurityObjectDefinitions.IDoorIntrusionZoneLink;
                    if (link != null && link.DoorID > 0)
                    {
                        LanneDex.NextGen.Common.SecurityObjectDefinitions.IDoor door = ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.Door), link.DoorID) as LanneDex.NextGen.Common.SecurityObjectDefinitions.IDoor;
                        if (door != null && door.GetType().Equals(typeof(Common.SecurityObjects.iStarDoor)))
                        {
                            // The door is refused when its in-reader is itself an
                            // iStarPIM485Reader, or when its lock output, RTE input or door switch
                            // input has iStarPIM485Reader as its parent class type. Each part is
                            // checked only when its ID is positive and its key is non-null, and
                            // the first match throws.
                            if (door.InReaderID > 0 && door.InReaderObjectKey != null)
                            {
                                Common.SecurityObjectDefinitions.IiStarReader reader = ClientServerConnection.Instance.FindObject(door.InReaderObjectKey, false) as LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarReader;
                                if (reader != null && reader.GetType().Equals(typeof(Common.SecurityObjects.iStarPIM485Reader)))
                                {
                                    DataServiceException exception = new DataServiceException("SchlageDoorCannotBeUsedForIntrusionZones", typeof(Area));
                                    exception.ReasonCode = DataServiceLayerExceptionCode.DataContainsInvalidParameters;
                                    throw exception;
                                }
                            }
                            if (door.DoorLockID > 0 && door.DoorLockObjectKey != null)
                            {
                                Common.SecurityObjectDefinitions.IOutput doorLock = ClientServerConnection.Instance.FindObject(door.DoorLockObjectKey, false) as Common.SecurityObjectDefinitions.IOutput;
                                if (doorLock != null && doorLock.ParentClassType == typeof(Common.SecurityObjects.iStarPIM485Reader))
                                {
                                    DataServiceException exception = new DataServiceException("SchlageDoorCannotBeUsedForIntrusionZones", typeof(Area));
                                    exception.ReasonCode = DataServiceLayerExceptionCode.DataContainsInvalidParameters;
                                    throw exception;
                                }
                            }
                            if (door.RTEID > 0 && door.RTEObjectKey != null)
                            {
                                iStarInput dRTE = ClientServerConnection.Instance.FindObject(door.RTEObjectKey, false) as iStarInput;
                                if (dRTE != null && dRTE.ParentClassType == typeof(Common.SecurityObjects.iStarPIM485Reader))
                                {
                                    DataServiceException exception = new DataServiceException("SchlageDoorCannotBeUsedForIntrusionZones", typeof(Area));
                                    exception.ReasonCode = DataServiceLayerExceptionCode.DataContainsInvalidParameters;
                                    throw exception;
                                }
                            }
                            if (door.DoorSwitchID > 0 && door.DoorSwitchObjectKey != null)
                            {
                                iStarInput dSwitch = ClientServerConnection.Instance.FindObject(door.DoorSwitchObjectKey, false) as iStarInput;
                                if (dSwitch != null && dSwitch.ParentClassType == typeof(Common.SecurityObjects.iStarPIM485Reader))
                                {
                                    DataServiceException exception = new DataServiceException("SchlageDoorCannotBeUsedForIntrusionZones", typeof(Area));
                                    exception.ReasonCode = DataServiceLayerExceptionCode.DataContainsInvalidParameters;
                                    throw exception;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region properties

        /// <summary>
        /// Put a tiemzone on the intrusion zone
        /// </summary>
        [PropertyCacheEnabled("TimeZoneID")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneTimeZoneKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        public ObjectKey TimeZoneKey
        {
            get
            {
                // Wraps TimeZoneID with no range mapping, so a missing ID appears as int.MinValue
                // in the key, unlike the other key properties that map IDs below 1 to 0.
                return new ObjectKey(typeof(CrossFire.Common.Objects.TimeZone), this.TimeZoneID);
            }
            set
            {
                // The first key value goes through Convert.ToInt32 with the invariant culture, so
                // a boxed int, a long in range or a numeric string all work; a null key throws
                // ArgumentNullException instead of clearing the ID.
                if (value != null)
                {
                    TimeZoneID = System.Convert.ToInt32(value.Values[0],
                        NumberFormatInfo.InvariantInfo);
                }
                else
                {
                    throw new ArgumentNullException();
                }
            }
        }

        #endregion

        #region methods

        public void CleanContainerforMaintenanceModeView()
        {
        }
        #endregion

        #region Persistent Properties

        /// <summary>
        /// The primary key of the IntrusionZone.
        /// </summary>
        [PersistentPropertyAttribute("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneObjectIDToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        [Configurable(ConfigurableParams.Replication)]
        [ControlIntegerRangeValidation(1, 0x7fffffffL)]
        virtual public int ObjectID
        {
            get
            {
                object val = this["ObjectID"];
                return (val == null) ? int.MinValue : (int)val;
            }
            protected set
            {
                this["ObjectID"] = value;
            }
        }

        /// <summary>
        /// The name of the IntrusionZone.
        /// </summary>
        [PersistentProperty("Name", DbType.String,
            Nullable = false, Size = 100, IsIndex = true)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneNameToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView)]
        [UserInterfaceProperty(
             ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
             QuickSearch = true)]
        virtual public string Name
        {
            get
            {
                object val = this["Name"];
                return (val == null) ? "" : (string)val;
            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// The description of the IntrusionZone.
        /// </summary>
        [PersistentPropertyAttribute("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView)]
        [UserInterfaceProperty(
             ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
             QuickSearch = false)]
        virtual public string Description
        {
            get
            {
                object val = this["Description"];
                return (val == null) ? "" : (string)val;
            }
            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// The unique GUID of the intrusion zone
        /// </summary>
        [PersistentPropertyAttribute("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneGUIDToolTipText")]
        virtual public Guid GUID
        {
            get
            {
                object val = this["GUID"];
                return (val == null) ? new Guid("00000000000000000000000000000000") : (Guid)val;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// When set to TRUE, only the Primary serever can modify this IntrusionZone.
        /// </summary>
        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneProtectedToolTipText")]
        [Configurable(ConfigurableParams.Replication)]
        virtual public bool Protected
        {
            get
            {
                object val = this["Protected"];
                return (val == null) ? false : (bool)val;
            }
            set
            {
                this["Protected"] = value;
            }
        }

        /// <summary>
        /// modified time
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.Replication)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        [DynamicView(typeof(IntrusionZone), DynamicViewColumnType.DateTimeLocal, DateTimeKind = DateTimeKind.Local)]
        virtual public DateTime LastModifiedTime
        {
            get
            {
                object val = this["LastModifiedTime"];
                return (val == null) ? PlatformValues.MinDate : (DateTime)val;
            }
            set
            {
                // The value is converted to UTC before storage, matching the Utc kind on the
                // column; a value of Unspecified kind is treated as local time by ToUniversalTime.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// The ObjectID of the last person to modify this IntrusionZone.
        /// </summary>
        [PersistentPropertyAttribute("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.Replication)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        [ControlIntegerRangeValidation(1, 0x7fffffffL)]
        virtual public int LastModifiedByID
        {
            get
            {
                object val = this["LastModifiedByID"];
                return (val == null) ? int.MinValue : (int)val;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// The PartitionID of the IntrusionZone.
        /// </summary>
        [PersistentPropertyAttribute("PartitionID", DbType.Int32, Nullable = false, IsIndex = true, DefaultValue = 1)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZonePartitionIDToolTipText")]
        [Configurable(ConfigurableParams.Replication)]
        [ControlIntegerRangeValidation(1, 0x7fffffffL)]
        virtual public int PartitionID
        {
            get
            {
                object val = this["PartitionID"];
                // A missing value reads as int.MinValue, which PartitionKey maps to a key with 0;
                // ValidatePartition may overwrite this from the aggregate controller on save.
                return (val == null) ? int.MinValue : (int)val;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// When set to TRUE, this IntrusionZone can only be used as a template.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        [UserInterfaceProperty(
             ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
             QuickSearch = true)]
        virtual public bool Template
        {
            get
            {
                object val = this["Template"];
                return (val == null) ? false : (bool)val;
            }
            set
            {
                this["Template"] = value;
            }
        }

        /// <summary>
        /// If set to TRUE, the IntrusionZone is visible to the Access Control System.
        /// </summary>
        [PersistentPropertyAttribute("Enabled", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView)]
        [UserInterfaceProperty(
             ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
             QuickSearch = true)]
        virtual public bool Enabled
        {
            get
            {
                object val = this["Enabled"];
                return (val == null) ? false : (bool)val;
            }
            set
            {
                this["Enabled"] = value;
            }
        }

        /// <summary>
        /// ObjectID of the IntrusionZone's iStar controller
        /// </summary>
        [PersistentPropertyAttribute("ControllerID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneControllerIDToolTipText")]
        [Configurable(ConfigurableParams.Replication)]
        [ControlIntegerRangeValidation(0x00000000L, 0x7fffffffL)]
        virtual public int ControllerID
        {
            get
            {
                object val = this["ControllerID"];
                // A missing value reads as int.MinValue; ControllerObjectKey maps both that and 0
                // to a key with 0.
                return (val == null) ? int.MinValue : (int)val;
            }
            set
            {
                this["ControllerID"] = value;
            }
        }

        /// <summary>
        /// Defines the type of the IntrusionZone's Controller
        /// </summary>
        [PersistentPropertyAttribute("ControllerClassType", DbType.String, Nullable = false, Size = 300, IsIndex = false)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneControllerClassTypeToolTipText")]
        virtual public Type ControllerClassType
        {
            get
            {
                object val = this["ControllerClassType"];
                // Stored as the type's full name; a missing or non-string value reads as null, and
                // a string is resolved through TypeManager.Instance. The setter reads
                // value.FullName, so it needs a non-null Type; a generic parameter type, whose
                // FullName is null, stores null.
                if (val == null)
                {
                    return null;
                }
                if (val.GetType() != typeof(string))
                {
                    return null;
                }
                else
                {
                    return TypeManager.Instance[(string)val];
                }
            }
            set
            {
                if (value.FullName != null)
                {
                    this["ControllerClassType"] = value.FullName;
                }
                else
                {
                    this["ControllerClassType"] = null;
                }
            }
        }

        /// <summary>
        /// Stores the Mode Changed Method Status of the Intrusion Zone.
        /// </summary>
        [PersistentProperty("ModeChangedMethodStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneModeChangedMethodToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        [Configurable(ConfigurableParams.NoImport | ConfigurableParams.NoExport)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        [UserInterfaceProperty(
             ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
             QuickSearch = false)]
        virtual public ModeChangedMethodStatus ModeChangedMethod
        {
            get
            {
                // The indexer key "ModeChangedMethod" differs from the column name
                // "ModeChangedMethodStatus". The enum is stored as an int and unboxed straight to
                // the enum on read.
                object val = this["ModeChangedMethod"];
                return (val == null) ? ModeChangedMethodStatus.Unknown : (ModeChangedMethodStatus)val;
            }
            set
            {
                this["ModeChangedMethod"] = (int)value;
            }
        }

        /// <summary>
        /// Stores the Mode  Status of the Intrusion Zone.
        /// </summary>
        [PersistentProperty("ModeStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneModeStatusToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        [Configurable(ConfigurableParams.NoImport | ConfigurableParams.NoExport)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        virtual public ModeStatus ModeStatus
        {
            get
            {
                object val = this["ModeStatus"];
                return (val == null) ? ModeStatus.Unknown : (ModeStatus)val;
            }
            set
            {
                this["ModeStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Stores the ready to Arm Status of the Intrusion Zone.
        /// </summary>
        [PersistentProperty("ReadyToArmStateStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneReadyToArmStatusToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        [Configurable(ConfigurableParams.NoImport | ConfigurableParams.NoExport)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        virtual public ReadyToArmStateStatus ReadyToArmStatus
        {
            get
            {
                // The indexer key "ReadyToArmStatus" differs from the column name
                // "ReadyToArmStateStatus"; MonitorState reads this value.
                object val = this["ReadyToArmStatus"];
                return (val == null) ? ReadyToArmStateStatus.Unknown : (ReadyToArmStateStatus)val;
            }
            set
            {
                this["ReadyToArmStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Stores the violation State Status of the Intrusion Zone.
        /// </summary>
        [PersistentProperty("ViolationStateStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneViolationStateStatusToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        [Configurable(ConfigurableParams.NoImport | ConfigurableParams.NoExport)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        virtual public ViolationStateStatus ViolationStateStatus
        {
            get
            {
                object val = this["ViolationStateStatus"];
                return (val == null) ? ViolationStateStatus.Unknown : (ViolationStateStatus)val;
            }
            set
            {
                this["ViolationStateStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Stores the ModeChangedMethodOccuredTime of the Intrusion Zone.
        /// </summary>
        [PersistentProperty("ModeChangedMethodOccuredTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneModeChangedMethodOccuredTimeToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        [Configurable(ConfigurableParams.NoImport | ConfigurableParams.NoExport)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        [DynamicView(typeof(IntrusionZone), DynamicViewColumnType.DateTimeWithSeconds, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(
             ControlType   = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker",
             QuickSearch   = false)]
        virtual public DateTime ModeChangedMethodOccuredTime
        {
            get
            {
                object val = this["ModeChangedMethodOccuredTime"];
                return (val == null) ? PlatformValues.MinDate : (DateTime)val;
            }
            set
            {
                value = value.ToUniversalTime();
                this["ModeChangedMethodOccuredTime"] = value;
            }
        }

        /// <summary>
        /// Stores the first Violating cause Status of the Intrusion Zone.
        /// </summary>
        [PersistentProperty("FirstViolatingCauseStatus", DbType.String, Nullable = true, Size = 100, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneFirstViolatingCauseStatusToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        [Configurable(ConfigurableParams.NoImport | ConfigurableParams.NoExport)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        [UserInterfaceProperty(
             ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
             QuickSearch = false)]
        virtual public string FirstViolatingCauseStatus
        {
            get
            {
                object val = this["FirstViolatingCauseStatus"];
                return (val == null) ? "" : (string)val;
            }
            set
            {
                this["FirstViolatingCauseStatus"] = value;
            }
        }

        /// <summary>
        /// Disarm method of the IZ 
        /// </summary>
        [PersistentPropertyAttribute("DisarmMethod", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneIntrusionZoneDisarmMethodToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        [UserInterfaceProperty(
             ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox",
             QuickSearch = false)]
        virtual public DisarmMethod IntrusionZoneDisarmMethod
        {
            get
            {
                object val = this["IntrusionZoneDisarmMethod"];
                // A missing value reads as None, the column's default. The key
                // "IntrusionZoneDisarmMethod" differs from the column name "DisarmMethod".
                return (val == null) ? DisarmMethod.None : (DisarmMethod)val;
            }
            set
            {
                // Stored as an int under the key "IntrusionZoneDisarmMethod", the key Validate
                // looks up in ChangedPropertyDictionary to decide whether to run
                // ValidateDisarmMethod again.
                this["IntrusionZoneDisarmMethod"] = (int)value;
            }
        }

        /// <summary>
        /// For specified DisarmMethods, this ObjectID Property value provides the ObjectID value
        /// of the input that starts the disarm process for the IntrusionZone
        /// </summary>
        [PersistentPropertyAttribute("DisarmInputID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneDisarmInputIDToolTipText")]
        [Configurable(ConfigurableParams.Replication)]
        [ControlIntegerRangeValidation(0x00000000L, 0x7fffffffL)]
        virtual public int DisarmInputID
        {
            get
            {
                object val = this["DisarmInputID"];
                return (val == null) ? int.MinValue : (int)val;
            }
            set
            {
                // ValidateDisarmMethod treats both 0 and the int.MinValue fallback as no disarm
                // input, and clears this key through SetNull for methods that take no input.
                this["DisarmInputID"] = value;
            }
        }

        /// <summary>
        /// For specified DisarmMethods, this ClassType Property provides the ClassType
        /// of the input that starts the disarm process for the IntrusionZone
        /// </summary>
        [PersistentPropertyAttribute("DisarmInputClassType", DbType.String, Nullable = true, Size = 300, IsIndex = false)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneDisarmInputClassTypeToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        virtual public Type DisarmInputClassType
        {
            get
            {
                object val = this["DisarmInputClassType"];
                if (val == null)
                {
                    return null;
                }
                if (val.GetType() != typeof(string))
                {
                    return null;
                }
                else
                {
                    return TypeManager.Instance[(string)val];
                }
            }
            set
            {
                // Same name-based storage as ControllerClassType. CopyTo skips this setter when
                // the source type is null, since the setter needs a non-null Type.
                if (value.FullName != null)
                {
                    this["DisarmInputClassType"] = value.FullName;
                }
                else
                {
                    this["DisarmInputClassType"] = null;
                }
            }
        }

        /// <summary>
        /// The arm method of the IZ from the Intrusion Zone Status Pane
        /// </summary>
        [PersistentPropertyAttribute("ArmMethod", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneIntrusionZoneArmMethodToolTipText")]
        [UserSelectable(UserSelectableParams.ShowInDynamicView | UserSelectableParams.Concurrency)]
        [UserInterfaceProperty(
             ControlType   = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox",
             QuickSearch   = false)]
        virtual public ArmMethod IntrusionZoneArmMethod
        {
            get
            {
                object val = this["IntrusionZoneArmMethod"];
                // A missing value reads as None, the column's default. The key
                // "IntrusionZoneArmMethod" differs from the column name "ArmMethod".
                return (val == null) ? ArmMethod.None : (ArmMethod)val;
            }
            set
            {
                // Stored as an int under the key "IntrusionZoneArmMethod", which Validate checks
                // in ChangedPropertyDictionary before running ValidateArmMethod on a modified
                // zone.
                this["IntrusionZoneArmMethod"] = (int)value;
            }
        }

        /// <summary>
        /// For specified ArmMethods, this ObjectID Property value provides the ObjectID value
        /// of the input that starts the Arm process for the IntrusionZone
        /// </summary>
        [PersistentPropertyAttribute("ArmInputID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneArmInputIDToolTipText")]
        [Configurable(ConfigurableParams.Replication)]
        [ControlIntegerRangeValidation(0x00000000L, 0x7fffffffL)]
        virtual public int ArmInputID
        {
            get
            {
                object val = this["ArmInputID"];
                return (val == null) ? int.MinValue : (int)val;
            }
            set
            {
                this["ArmInputID"] = value;
            }
        }

        /// <summary>
        /// For specified ArmMethods, this ClassType Property provides the ClassType
        /// of the input that starts the Arm process for the IntrusionZone
        /// </summary>
        [PersistentPropertyAttribute("ArmInputClassType", DbType.String, Nullable = true, Size = 300, IsIndex = false)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneArmInputClassTypeToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoCreateDetail | NoAuditDetailAttributeOptions.NoDeleteDetail)]
        virtual public Type ArmInputClassType
        {
            get
            {
                object val = this["ArmInputClassType"];
                if (val == null)
                {
                    return null;
                }
                if (val.GetType() != typeof(string))
                {
                    return null;
                }
                else
                {
                    return TypeManager.Instance[(string)val];
                }
            }
            set
            {
                if (value.FullName != null)
                {
                    this["ArmInputClassType"] = value.FullName;
                }
                else
                {
                    this["ArmInputClassType"] = null;
                }
            }
        }

        /// <summary>
        /// When arming a zone with DELAYED, EntryDelay is used for doors designated as EntryExit
        /// </summary>
        [PersistentProperty("EntranceDelayTime", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneEntranceDelayTimeToolTipText")]
        [UserInterfaceProperty(
             ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown",
             QuickSearch = false)]
        virtual public System.TimeSpan EntranceDelayTime
        {
            get
            {
                object val = this["EntranceDelayTime"];
                // Stored as a tick count in a 64-bit column; one second is 10,000,000 ticks, so a
                // 30-second delay is stored as 300000000. A missing value reads as a zero-length
                // span.
                return (val == null) ? new System.TimeSpan(0) : new System.TimeSpan((long)val);
            }
            set
            {
                this["EntranceDelayTime"] = value.Ticks;
            }
        }

        /// <summary>
        /// When arming a zone with DELAYED, ExitDelay is used for doors designated as EntryExit
        /// </summary>
        [PersistentProperty("ExitDelayTime", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneExitDelayTimeToolTipText")]
        [UserInterfaceProperty(
             ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown",
             QuickSearch = false)]
        virtual public System.TimeSpan ExitDelayTime
        {
            get
            {
                object val = this["ExitDelayTime"];
                return (val == null) ? new System.TimeSpan(0) : new System.TimeSpan((long)val);
            }
            set
            {
                // Stored as ticks like EntranceDelayTime; ObjectAuditInfo turns the old and new
                // tick values into mm:ss text, and Validate limits the Minutes and Seconds parts
                // to 180 seconds in all.
                this["ExitDelayTime"] = value.Ticks;
            }
        }

        // The range attribute allows int.MinValue, the same value the getter returns for a missing
        // ID, and TimeZoneKey passes it through unchanged.
        [PersistentProperty("TimeZoneID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneTimeZoneToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, 0x7fffffffL)]
        [Configurable(ConfigurableParams.Replication)]
        /// <summary>
        /// The TimeZone object ID.
        /// </summary>
        virtual public int TimeZoneID
        {
            get
            {
                object val = this["TimeZoneID"];
                return (val == null) ? int.MinValue : (int)val;
            }
            set
            {
                this["TimeZoneID"] = value;
            }
        }

        // MaintenanceMode is named in the class's ObjectKeyTagPropertiesAttribute and is copied by
        // CopyTo; a missing value reads as false.
        [PersistentPropertyAttribute("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(IntrusionZone), "IntrusionZoneMaintenanceModeToolTipText")]
        [UserSelectable(UserSelectableParams.Concurrency)]
        [UserInterfaceProperty(
             ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
             QuickSearch = false)]
        virtual public bool MaintenanceMode
        {
            get
            {
                object val = this["MaintenanceMode"];
                return (val == null) ? false : (bool)val;
            }
            set
            {
                this["MaintenanceMode"] = value;
            }
        }

        #endregion

        #region IAlarmCauseUser: Members

        /// <summary>
        /// This will get the value of the property, indicating where the 
        /// Cause List was managed.
        /// </summary>
        public bool CauseListManagedByDevice
        {
            get 
            {
                // Zones whose ControllerClassType is ApcController report false at once without
                // fetching the controller. Any other zone reads Controller and reports true when
                // it cannot be resolved to a BaseController or when that controller's
                // EventServerManagedCauseList is false.
                if (ControllerClassType == typeof(ApcController))
                {
                    return false;
                }
                else
                {
                    BaseController device = this.Controller as BaseController;
                    return device == null || !device.EventServerManagedCauseList;
                }
                
            }
        }

        // For listId "ModeStatus" the default is ModeStatus.Unknown written as its integer value;
        // any other list ID gets an empty string.
        public string GetDefaultCauseListValue(string listId)
        {
            string result = string.Empty;

            // if this is a mode cause list, return "unknown"
            if (listId == "ModeStatus")
            {
                result = ((int)ModeStatus.Unknown).ToString();
            }
            return result;
        }


        #endregion
    }
}
