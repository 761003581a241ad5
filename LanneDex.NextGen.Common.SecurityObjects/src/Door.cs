/*
 * Models an access-controlled door as a persistent data-service object. Each column-backed
 * property reads and writes an indexer property bag and maps null to a fixed default. Derived
 * ObjectKey properties turn stored IDs into keys for the readers, inputs, outputs, controller,
 * partition and time zone. Linked areas and the controller are fetched lazily through
 * ClientServerConnection and cached in fields, and PostSave drops the controller cache. The
 * Validate helpers hand ownership and roles of linked devices from old IDs to new ones through
 * Container, and Delete first refuses blocked deletes, then detaches or marks dependents.
 * Sequenced journal messages enter through the PostJournal setter and the static JournalAction
 * shared by all doors, which briefly sets AdmitStatus before restoring NormalAdmit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Door
    /// </summary>
    [CLSCompliant(false)]
    [ConfigurableClass(IsExportable = false)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ClearanceItem", "ObjectID", "DoorID", ChildCollectionAccess.All | ChildCollectionAccess.All, 41, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.DoorActionItem", "ObjectID", "DoorID", 42, ChildOrder = 2)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [PersistentClass("DoorView", false, SyncTable = "Door", ViewIsFullTable = true)]
    [ClassDescription(typeof(Door), "DoorDescription")]
    [UserSelectable(UserSelectableParams.CanExport)]
    [LookUpID("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ISCController", "LanneDex.NextGen.Common.SecurityObjects.ApcController", "LanneDex.NextGen.Common.SecurityObjects.iStarController", "LanneDex.NextGen.Common.SecurityObjects.BaseController" }, true)]
    [LookUpID(typeof(Reader), "InReaderObjectKey", "InReaderID", "ObjectID", "Name")]
    [LookUpID(typeof(Reader), "OutReaderObjectKey", "OutReaderID", "ObjectID", "Name")]
    [LookUpID(typeof(Input), "DoorSwitchObjectKey", "DoorSwitchID", "ObjectID", "Name")]
    [LookUpID(typeof(Output), "DoorLockObjectKey", "DoorLockID", "ObjectID", "Name")]
    [LookUpID(typeof(Input), "RTEObjectKey", "RTEID", "ObjectID", "Name")]
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), "TimeZoneKey", "TimeZoneID", "ObjectID", "Name")]
    [ObjectKeyTagProperties(new string[] { "ControllerClassType", "MaintenanceMode", "RequireManualActionInstructions", "ModeStatus" })]

    [DefaultSelectionColumns("Name,Description,OpenStatus,AlarmStateStatus,ModeStatus,ClearanceFilterStatus", SelectedColumnsOnly = true)]
    [TriggerSource(TriggerKeys = "DoorLocked, DoorUnlocked, DoorOpen, DoorClosed, DoorForced, DoorHeldOpen")]

    [Guid("93e0f16b-a624-4c25-b62d-f114d4aa86eb")]
    public class Door : DataServiceObject, IDoor, ITimeZoneAware, IControllerReference, IMaintenanceMode, IHardwareObject, IGetValidTriggerInfo
    {  
        // Cached entry area, filled either by the EntryArea setter or by FetchAreas; once it is
        // non-null the getter returns it without any lookup.
        private IDataServiceObject _entryArea = null;
        // Guards FetchAreas so the door-area link table is read at most once per instance, even
        // when no entry or exit area is linked and both caches therefore stay null.
        private bool _areasFetched = false;
        // Cached exit area, filled by the ExitArea setter or by FetchAreas in the same pass that
        // fills the entry area.
        private IDataServiceObject _exitArea = null;

        /// <summary>
        /// Momentary property values.
        /// </summary>
        protected object[] _momentaryPropertyValue;

        /// <summary>
        /// Trace switch of the Door.
        /// </summary>
        protected static TraceSwitch _traceSwitch = new TraceSwitch("Door", "Door Trace Switch");

        #region Constructors
        // Leaves the property bag empty, so every persistent getter returns its null default, for
        // example ObjectID reads Int32.MinValue and Name reads an empty string, until values are
        // loaded or assigned.
        public Door()
        {
        }

        // Writes the ID straight into the property bag because the ObjectID property has no
        // setter; every other property keeps its null default.
        public Door(int objectID)
        {
            this["ObjectID"] = objectID;
        }
        #endregion Constructors
        
        /// <summary>
        /// This property represents the value hold the property MaxShuntTime.
        /// </summary>
        public virtual int MaxShuntTime
        {
            // Base doors report no maximum shunt time; the property is virtual, so a derived door
            // type can return its own value.
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// This property represents the value hold the property MaxShuntExpireTime.
        /// </summary>
        public virtual int MaxShuntExpireTime
        {
            // Zero for base doors, like MaxShuntTime; derived door types can override it.
            get
            {
                return 0;
            }
        }

        // Alias for ParentClassType, so reads and writes go through the same stored full type name
        // and resolve it the same way.
        [PropertyCacheEnabled("ParentID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public System.Type ParentObjectType
        {
            get
            {
                return this.ParentClassType;
            }
            set
            {
                this.ParentClassType = value;
            }
        }
        // Alias for ParentID; an unset parent reads as Int32.MinValue, not 0.
        [PropertyCacheEnabled("ParentID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public int ParentObjectID
        {
            get
            {
                return this.ParentID;
            }
            set
            {
                ParentID = value;
            }
        }
        /// <summary>
        /// The entry area for one door must be defined through door and area link table.
        /// This property is used to access the entry area of one particular door.
        /// </summary>
        public virtual IDataServiceObject EntryArea
        {
            // Returns the cached area when present; otherwise runs FetchAreas and returns whatever
            // it cached, which stays null when the door has no link of type 1. A
            // DataServiceException from the lookup is traced and turned into null, so callers get
            // null both for no area and for a failed lookup, and because FetchAreas has already
            // set its flag, the lookup is not retried.
            get
            {
                if (_entryArea != null)
                    return _entryArea;
                try
                {
                    // Fetch areas from database
                    FetchAreas();
                    return _entryArea;
                }
                catch (DataServiceException)
                {
                    Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Error, "Entry area failed.");
                }
                return null;
            }
            set
            {
                // A null value is ignored and leaves any cached area in place. A non-null area
                // also copies its Name into the EntryAreaName bag entry; the EntryAreaName getter
                // still reads the name from the area object, not from that entry.
                if (value != null)
                {
                    _entryArea = value;
                    EntryAreaName = _entryArea.Property["Name"].ToString();
                }
            }
        }

        /// <summary>
        /// Get entry area's ID
        /// </summary>
        public virtual int EntryAreaID
        {
            get
            {
                // Reading EntryArea may trigger FetchAreas; when it returns non-null the field
                // holds the same object, so the ID is read from the field. With no linked area the
                // result is 0, not the Int32.MinValue used by the persistent ID properties.
                if (EntryArea != null)
                {
                    // Get entry area's ID.
                    return (int)_entryArea.Property["ObjectID"];
                }
                return 0;
            }
        }
        
        /// <summary>
        /// This property is used to hold the name of door's entry area.
        /// </summary>
        [PropertyCacheEnabled("ObjectID")]
        [ToolTipText(typeof(Door), "DoorEntryAreaNameToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [Configurable(ConfigurableParams.ReadOnly | ConfigurableParams.HighPerformance)]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public virtual string EntryAreaName
        {
            get
            {
                // The name comes from the linked area object; the bag entry written by the setter
                // is not consulted here. No linked area, or a failed lookup, gives an empty
                // string.
                if (EntryArea != null)
                {
                    // Get name of entry area.
                    return (string)_entryArea.Property["Name"];
                }
                return String.Empty;
            }
            set
            {
                this["EntryAreaName"] = value;
            }
        }

		// Resolves the controller through ControllerObjectKey and returns true only when it is an
		// iStarController whose ControllerType is one of the six listed values. A controller of
		// another class casts to null and gives false, and a ControllerID of 0 or less, including
		// the unset Int32.MinValue, skips the lookup and gives false. Whenever a controller was
		// fetched it is disposed before returning.
		public bool IsControllerUltra()
		{
			if (this.ControllerID > 0)
			{
				iStarController controller = ClientServerConnection.Instance.FindObject(this.ControllerObjectKey, false) as iStarController;
				if (controller != null)
				{
					// if the controller is ultra type 
					if (controller.ControllerType == ControllerTypes.iStarUltra ||
						controller.ControllerType == ControllerTypes.iSTAR_Ultra_CF ||
						controller.ControllerType == ControllerTypes.iStarUltraLite ||
						controller.ControllerType == ControllerTypes.iSTAR_UltraLite_CF ||
						controller.ControllerType == ControllerTypes.iSTAR_Pro ||
						controller.ControllerType == ControllerTypes.iSTAR_Pro_CF)
					{
						controller.Dispose();
						return true;
					}
				}
				if (controller != null)
				{
					controller.Dispose();
				}
				return false;
			}
			return false;
		}

        // Applies the same six-type test as IsControllerUltra to its own freshly fetched
        // iStarController: a controller of type iSTAR_Pro_CF returns true, while any other iStar
        // type, a non-iStar controller or no controller returns false. Each call performs a
        // separate lookup and disposes the result, so repeated checks fetch the controller every
        // time.
        public bool SupportSecondaryReader()
        {
            if (this.ControllerID > 0)
            {
                iStarController controller = ClientServerConnection.Instance.FindObject(this.ControllerObjectKey, false) as iStarController;
                if (controller != null)
                {
                    // if the controller is ultra type 
                    if (controller.ControllerType == ControllerTypes.iStarUltra ||
                        controller.ControllerType == ControllerTypes.iSTAR_Ultra_CF ||
                        controller.ControllerType == ControllerTypes.iStarUltraLite ||
                        controller.ControllerType == ControllerTypes.iSTAR_UltraLite_CF ||
                        controller.ControllerType == ControllerTypes.iSTAR_Pro ||
                        controller.ControllerType == ControllerTypes.iSTAR_Pro_CF)
                    {
                        controller.Dispose();
                        return true;
                    }
                }
                if (controller != null)
                {
                    controller.Dispose();
                }
                return false;
            }
            return false;
        }


        // Reads every DoorAreaLink row for this door, asking only for LinkType and AreaID, and
        // sorts them by type: 1 gives the entry area ID, 2 the exit area ID, and any other type is
        // ignored. When several rows share a type the last row read wins. Each non-zero ID is then
        // loaded as an Area; a result that does not cast to Area leaves that cache null.
        private void FetchAreas()
        {
            if (_areasFetched)
                return;
            // Set before the query runs, so an exception thrown below, which the EntryArea and
            // ExitArea getters catch, does not cause the lookup to repeat on later reads.
            _areasFetched = true;
            // The areas have not been fetched explicitly yet.
            // Get all areas.
            CollectionCriteria criteria = new CollectionCriteria(typeof(DoorAreaLink),

                "DoorID=?",new object[]{ObjectID},new string[] {"LinkType", "AreaID" });

            DataServiceCollection doorAreaLinks = ClientServerConnection.Instance.FindCollection(criteria) as DataServiceCollection;

            // Zero means no link of that type was seen, and it gates the Area lookups after the
            // loop.
            int entryAreaObjectID = 0;
            int exitAreaObjectID = 0;

            foreach (DataRow row in doorAreaLinks.DataTable.Rows)
            {
                // Get linked area ID.
                switch ((int)row["LinkType"])
                {
                    case 1:
                        entryAreaObjectID = (int)row["AreaID"];
                        break;
                    case 2:
                        exitAreaObjectID = (int)row["AreaID"];
                        break;
                }
            }

            if (entryAreaObjectID != 0)
            {
                // Get linked entry area.
                _entryArea = ClientServerConnection.Instance.FindObject(
                    typeof(Area), entryAreaObjectID, false) as Area;
            }

            // FetchAreas writes both caches, so a call started by the EntryArea getter replaces an
            // exit area assigned earlier through the ExitArea setter whenever a type 2 link row
            // exists.
            if (exitAreaObjectID != 0)
            {
                // Get linked exit area.
                _exitArea = ClientServerConnection.Instance.FindObject(
                    typeof(Area), exitAreaObjectID, false) as Area;
            }
        }

        /// <summary>
        /// The exit area for one door must be defined through door and area link table.
        /// This property is used to access the exit area of one particular door.
        /// </summary>
        public virtual IDataServiceObject ExitArea
        {
            // Same lazy pattern as EntryArea: cached value first, then one FetchAreas pass, and a
            // traced DataServiceException turns into null.
            get
            {
                if (_exitArea != null)
                    return _exitArea;
                try
                {
                    // Fetch areas from database
                    FetchAreas();
                    return _exitArea;
                }
                catch (DataServiceException)
                {
                    Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Error, "Exit area failed.");
                }
                return null;
            }
            set
            {
                // A null value is ignored. A non-null area is cached and its Name is written into
                // the ExitAreaName bag entry, which the ExitAreaName getter does not read back.
                if (value != null)
                {
                    _exitArea = value;	
                    ExitAreaName = _exitArea.Property["Name"].ToString(); 
                }
            }
        }

        /// <summary>
        ///  Get exit area's ID.
        /// </summary>
        public virtual int ExitAreaID
        {
            get
            {
                // Reading ExitArea may fetch the areas; a missing exit area gives 0 rather than
                // Int32.MinValue.
                if (ExitArea != null)
                {
                    // Get exit area's ID.
                    return (int)_exitArea.Property["ObjectID"];
                }
                return 0;
            }
        }
        
        /// <summary>
        /// This property is used to hold the name of door's exit area.
        /// </summary>
        [PropertyCacheEnabled("ObjectID")]
        [ToolTipText(typeof(Door),"DoorExitAreaNameToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [Configurable(ConfigurableParams.ReadOnly | ConfigurableParams.HighPerformance)]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public virtual string ExitAreaName
        {
            get
            {
                // Reads the name from the linked exit area object, or returns an empty string when
                // there is none.
                if (ExitArea != null)
                {
                    // Get name of exit area.
                    return (string)_exitArea.Property["Name"];
                }
                return String.Empty;
            }
            set
            {
                this["ExitAreaName"] = value;
            }
        }
        
        /// <summary>
        /// This property is used to hold the key of Partition object linked to this
        /// Door.
        /// </summary>
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(Door), "PartitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        [Configurable(ConfigurableParams.ReadOnly | ConfigurableParams.Hidden)]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = UIControlType.SelectionControl, QuickSearch=false)]
        public ObjectKey PartitionKey
        {
            get
            {
                // Any PartitionID below 1, including the Int32.MinValue of an unset value, yields
                // a Partition key with ID 0 instead of the raw value.
                if (this.PartitionID < 1)
                {
                    return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Partition), 0);
                }
                else
                {
                    return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Partition), this.PartitionID);
                }
            }
            set
            {
                // A null key, a key without values, or a null first value falls back to the
                // application server's default partition ID rather than clearing the partition.
                // Otherwise the first key value must be a boxed int, or the cast throws.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                    return;
                }
                PartitionID = (int)value.Values[0];
            }
        }
        
        /// <summary>
        /// This property is used to hold the Controller object key linked to the Door.
        /// It is a composite value derived from the ControllerID and ControllerClassType.
        /// </summary>
        [PropertyCacheEnabled("ControllerID,ControllerClassType")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = UIControlType.DynamicSelectionControl)]
        [ToolTipText(typeof(Door), "DoorControllerObjectKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public ObjectKey ControllerObjectKey
        {
            get
            {
                // The class type is kept even when there is no controller, so an unset door gives
                // a key of ControllerClassType, possibly null, with ID 0.
                if (this.ControllerID < 1)
                {
                    return new ObjectKey(this.ControllerClassType, 0);
                }
                return new ObjectKey(this.ControllerClassType, this.ControllerID);
            }
            set
            {
                // A non-null key sets both the ID, which must be a boxed int, and the class type
                // from the key. A null key only zeroes ControllerID and leaves the stored class
                // type as it was. The cached Controller is not reset here; PostSave clears it.
                if (value != null)
                {
                    this.ControllerID = (int)value.Values[0];
                    this.ControllerClassType = value.ClassType;
                }
                else
                {
                    this.ControllerID = 0;
                }
            }
        }

        /// <summary>
        /// This property is used to hold the key of TimeZone object linked to this
        /// Door.
        /// </summary>
        [PropertyCacheEnabled("TimeZoneID")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = UIControlType.DynamicSelectionControl)]
        [ToolTipText(typeof(Door), "DoorTimeZoneKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public ObjectKey TimeZoneKey
        {
            get
            {
                // Unlike the other key properties this does not clamp, so an unset TimeZoneID
                // produces a TimeZone key carrying Int32.MinValue.
                ObjectKey key = new ObjectKey
                (typeof(LanneDex.CrossFire.Common.Objects.TimeZone), this.TimeZoneID);
                return key;
            }
            set
            {
                // The first key value is converted with invariant formatting, so a boxed int, long
                // or numeric string is accepted; a null key throws ArgumentNullException instead
                // of clearing the ID.
                if (value != null)
                {
                    this.TimeZoneID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
                }
                else
                {
                    throw new ArgumentNullException(); 
                }
            }
        }

        // Empty in this class; being virtual, derived door types can supply trigger validation
        // from the door and event keys, the trigger source and the optional pre-fetched door and
        // event objects.
        public virtual void ValidateDoorTrigger(ObjectKey doorKey, ObjectKey eventKey, Type triggerSourceType, string triggerSourceName = null, Door theDoor = null, XFEvent theEvent = null, bool checkForActions = false)
        { }

        #region Validate and Save

		/// <summary>
		/// Method to Validate data
		/// </summary>
		protected override void Validate()
        {
            // Aligns the door's time zone through Utility.SetTimeZoneToAggregateTimeZone; any
            // exception from it is only traced, so validation continues with whatever TimeZoneID
            // the door holds.
            try
            {
                Utility.SetTimeZoneToAggregateTimeZone(this);
            }
		    catch (Exception)
		    {
		        Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Door Controller Time Zone setting failed.");
		    }

            // Only for an existing door whose TimeZoneID is among the changed properties: the new
            // ID is copied onto every DoorActionItem in Container, including items marked for
            // deletion, so the actions follow the door's zone.
            if (this.State == ObjectState.Modified && this.ChangedPropertyDictionary.ContainsKey("TimeZoneID"))
            {
                // Need to assign the time zone change to Actions
                foreach (Object item in this.Container)
                {
                    DoorActionItem action = item as DoorActionItem;
                    if (action != null)
                    {
                        action.TimeZoneID = this.TimeZoneID;
                    }
                }
            }

            // VisitorManagement is derived from Container: Enabled when at least one
            // DoorActionItem is not marked for deletion, Disabled otherwise. For example, two
            // actions of which one is marked for deletion give Enabled; if both are marked the
            // door becomes Disabled. Each assignment is skipped when the value already matches.
            // The result depends on Container holding the door's actions, which Initialize loads
            // only when asked to load the container.
            bool hasAction = false;
            foreach (Object item in this.Container)
            {
                DoorActionItem action = item as DoorActionItem;
                if (action != null && !action.MarkForDeletion)
                {
                    hasAction = true;
                    break;
                }
            }

            if (hasAction && this.VisitorManagement != DoorVisitorManagementStatus.Enabled)
            {
                this.VisitorManagement = DoorVisitorManagementStatus.Enabled;
            }

            if (!hasAction && this.VisitorManagement != DoorVisitorManagementStatus.Disabled)
            {
                this.VisitorManagement = DoorVisitorManagementStatus.Disabled;
            }
        }
        #endregion Validate and Save

        #region Controller
        /// <summary>
        /// This property returns the controller for the Door object.
        /// </summary>
        public virtual IDataServiceObject Controller
        {
            // Returns the cached controller when present; otherwise looks it up by
            // ControllerObjectKey and caches the result. A lookup that yields null caches null, so
            // the next read tries again. A DataServiceException is traced and gives null.
            get
            {
                if (_controller != null)
                {
                    return _controller;
                }

                try
                {
                    _controller = ClientServerConnection.Instance.FindObject(this.ControllerObjectKey, false) as IDataServiceObject;
                    return _controller;
                }
                catch (DataServiceException)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Door Controller get failed.");
                }
                return null;
            }
            set
            {
                // A null value is ignored. A non-null controller is cached and its key written
                // back through ControllerObjectKey, which also sets ControllerID and
                // ControllerClassType.
                if (value != null)
                {
                    _controller = value;
                    this.ControllerObjectKey = _controller.ObjectKey;
                }
            }
        }

        /// <summary>
        /// This is protected media object for the controller object, used for fast performance.
        /// </summary>
        protected IDataServiceObject _controller;
        #endregion Controller

        #region Journal
        // Write-only entry point for journal messages. Element 0 holds the sequence number, either
        // a plain int or an int array of current and panel sequence; the remaining elements are
        // admit status names that PostJournalAction applies. The setter compares the current
        // number with the last one recorded in the shared _postJournalAction for this ObjectID:
        // the next number in order is posted and queued followers are processed, a lower number is
        // posted at once as a panel restart, and a gap queues the message.
        public object[] PostJournal
        {
            set {
                if (value != null)
                {
                    object[] actionData = value;
                    if (actionData != null)
                    {
                        try
                        {
                            int previousSequenceId = 0;
                            int currentSequenceId = 0;

                            // An int array carries the panel sequence too: its first element is
                            // the current sequence and its second the panel sequence, and the
                            // array is replaced by the current value so element 0 is a plain int
                            // downstream. Any other object in element 0 must be a boxed int, or
                            // the cast throws and is caught below.
                            Type actionType = actionData[0].GetType();
                            if (actionType.IsArray)
                            {
                                int[] sequences = (int[])actionData[0];
                                currentSequenceId = sequences[0];
                                int panelSequenceId = sequences[1];
                                actionData[0] = currentSequenceId;
                                previousSequenceId = _postJournalAction.GetSequence(this.ObjectID, panelSequenceId, currentSequenceId);

                            }
                            else
                            {
                                currentSequenceId = (int)actionData[0];
                                previousSequenceId = _postJournalAction.GetSequence(this.ObjectID);
                            }

                            // In-order case, for example previous 41 and current 42: the message
                            // is posted, any queued messages for this door are handed to
                            // DoJournalAction with seq passed by reference starting at 42, and the
                            // final seq is stored as the last sequence.
                            if (currentSequenceId == previousSequenceId + 1)
                            {
                                // Post current message.
                                PostJournalAction(this, actionData);

                                // See if there are any other actions need to be performed.
                                int seq = currentSequenceId;
                                if (_postJournalAction.IsAnyJournalAction(this.ObjectID))
                                {
                                    _postJournalAction.DoJournalAction(this.ObjectID, ref seq, this, _doorJournalActionDelegate);
                                }
                                _postJournalAction.SetSequence(this.ObjectID, seq);
                            }
                            else if (currentSequenceId < previousSequenceId + 1) //this is a panel restart
                            {
                                // Lower-than-expected case, for example previous 41 and current 3:
                                // it is traced as a restart and posted, but SetSequence is not
                                // called on this path, so the recorded sequence stays at 41.
                                string restartStr = string.Format("Door Admit Reverse: Name: {0}(Id:{1}), Pre-uId: {2}, Curr-uId: {3}", this.Name, this.ObjectID, previousSequenceId, currentSequenceId);
                                Trace.WriteLine(restartStr);

                                // Post current message.
                                PostJournalAction(this, actionData);
                            }
                            else if (currentSequenceId > previousSequenceId + 1)
                            {
                                // Add current action to action list.
                                PostJournalAction doorAction = new PostJournalAction(this.ObjectID, currentSequenceId, actionData);
                                // Gap case, for example previous 41 and current 44: the message is
                                // queued under this door's ID with sequence 44, then queued work
                                // is processed starting from the stored sequence 41, and the
                                // resulting seq is stored back.
                                if (doorAction != null)
                                    _postJournalAction.AddJournalAction(ref doorAction);
                                else
                                {
                                    string msg = string.Format("Null Door Journal Action: Name: {0}(Id:{1}), Pre-uId: {2}, Curr-uId: {3}", this.Name, this.ObjectID, previousSequenceId, currentSequenceId);
                                    Trace.WriteLine(msg);
                                }
                                // Search for actions in the in the list that need to be performed.
                                int seq = _postJournalAction.GetSequence(this.ObjectID);
                                if (_postJournalAction.IsAnyJournalAction(this.ObjectID))
                                {
                                    _postJournalAction.DoJournalAction(this.ObjectID, ref seq, this, _doorJournalActionDelegate);
                                }
                                _postJournalAction.SetSequence(this.ObjectID, seq);
                            }
                        }
                        catch (DataServiceException err)
                        {
                            // Exceptions here, including an unknown status name rejected by
                            // Enum.Parse inside PostJournalAction, are written to the trace and
                            // not rethrown, so the setter always returns normally.
                            Trace.WriteLine(err.Message);
                            Trace.WriteLine(err.Source);
                            Trace.WriteLine(err.StackTrace);
                        }
                        catch (Exception err)
                        {
                            Trace.WriteLine(err.Message);
                            Trace.WriteLine(err.Source);
                            Trace.WriteLine(err.StackTrace);
                        }
                    }
                }
                else
                {
                    // A null array is only traced with the door's name and ID; nothing is posted
                    // and the stored sequence is untouched.
                    string msg = string.Format(CultureInfo.CurrentCulture, "Door Name: {0}, Id: {1}", this.Name, this.ObjectID);
                    Trace.WriteLine(msg);

                    return;
                }
            }
        }

        /// <summary>
        /// This field is used to process all of the important door journal actions in a 
        /// linear fashion which will guarantee the right execution.
        /// </summary>
        public static JournalAction _postJournalAction = new JournalAction(typeof(Door), new JournalActionDelegate(Door.DoorJournalAction));

        // Static delegate passed to DoJournalAction so queued messages are posted through the same
        // PostJournalAction path as in-order ones. Together with the static _postJournalAction,
        // this state is shared by every Door instance and kept apart only by ObjectID.
        public static PostJournalActionDelegate _doorJournalActionDelegate = new PostJournalActionDelegate(Door.PostJournalAction);

        // Pulses AdmitStatus for each status name from index 1 onward: each non-empty string is
        // parsed case-insensitively into DoorAdmitStatus, assigned after Reset(false), and a
        // change notification is raised. After the loop AdmitStatus is set back to NormalAdmit and
        // notified once more. For example, a sequence number followed by one status name yields
        // two notifications: that status, then NormalAdmit. A non-Door object or null data does
        // nothing.
        protected static void PostJournalAction(DataServiceObject dslObject, object[] actionData)
        {
            Door door = dslObject as Door;
            if (actionData != null && door != null)
            {
                DoorAdmitStatus originalStatus = DoorAdmitStatus.NormalAdmit;
                DoorAdmitStatus currentStatus = DoorAdmitStatus.NormalAdmit;
                string journalDesc = string.Empty;

                for (int i = 1; i < actionData.Length; i++)
                {
                    journalDesc = actionData[i].ToString();
                    if (journalDesc.Length > 0)
                    {
                        door.Reset(false);
                        currentStatus = (DoorAdmitStatus)Enum.Parse(typeof(DoorAdmitStatus), journalDesc, true);
                        door.AdmitStatus = currentStatus;
                        // Notifications go through EventServerObjectChangedDelegate when one is
                        // attached, passing the door's ClassType, key Guid and ChangedProperties;
                        // otherwise DataServicePersistHelper is asked to announce the change.
                        if (door.EventServerObjectChangedDelegate != null)
                        {
                            ObjectChangedEventArgs objectChangedArgs = new ObjectChangedEventArgs(door.ClassType, door.ObjectKey.Guid, "", door.ChangedProperties);
                            door.EventServerObjectChangedDelegate(door, objectChangedArgs);
                        }
                        else
                        {
                            DataServicePersistHelper.NotifyDataServiceObjectChanged(door);
                        }
                    }
                }

                // Runs even when no status string was non-empty, so a message with only a sequence
                // number still raises one NormalAdmit notification.
                door.Reset(false);
                door.AdmitStatus = originalStatus;
                if (door.EventServerObjectChangedDelegate != null)
                {
                    ObjectChangedEventArgs objectChangedArgs = new ObjectChangedEventArgs(door.ClassType, door.ObjectKey.Guid, "", door.ChangedProperties);
                    door.EventServerObjectChangedDelegate(door, objectChangedArgs);
                }
                else
                {
                    DataServicePersistHelper.NotifyDataServiceObjectChanged(door);
                }
            }
        }

        /// <summary>
        /// Do the Journal Action.
        /// </summary>
        /// <param name="action"></param>
        private static void DoorJournalAction(PostJournalAction action)
        {
            // Callback used by the shared JournalAction for queued messages: it reloads the door
            // by the action's ObjectID and posts the stored ActionData. A null action is traced
            // and ignored, and a door that cannot be found is skipped without a trace.
            if (action == null)
            {
                Trace.WriteLine("Null Door Action(DJA)");
                return;
            }

            Door door = ClientServerConnection.Instance.FindObject(typeof(Door), action.ObjectID) as Door;
            if (door != null)
                PostJournalAction(door, action.ActionData);
        }

        // When set, PostJournalAction raises admit status changes through this per-instance
        // delegate instead of DataServicePersistHelper.
        public DataServiceObjectChangedDelegate EventServerObjectChangedDelegate
        {
            get { return _eventServerDelegate; }
            set { _eventServerDelegate = value; }
        }

        private DataServiceObjectChangedDelegate _eventServerDelegate;

        #endregion Journal

        #region In Reader

        /// <summary>
        /// This property is used to hold the key of Reader object linked to this
        /// Door.
        /// </summary>
        [PropertyCacheEnabled("InReaderID")]
		[ToolTipText(typeof(Door), "DoorInReaderObjectKeyToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = UIControlType.SelectionControl)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public virtual ObjectKey InReaderObjectKey
        {
            // IDs below 1, including the unset Int32.MinValue, give a Reader key with ID 0.
            get
            {
                if (this.InReaderID < 1)
                {
                    return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Reader), 0);
                }
                return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Reader), this.InReaderID);
            }
            set
            {
                // A null key clears the link to 0; otherwise the first key value must be a boxed
                // int. Only the ID is stored here; reader directions are reassigned by
                // ValidateInReader.
                if (value != null)
                {
                    this.InReaderID = (int)value.Values[0];
                }
                else
                {
                    this.InReaderID = 0;
                }
            }
        }
        #endregion In Reader

        #region Out Reader

        /// <summary>
        /// This property is used to hold the key of Reader object linked to this
        /// Door.
        /// </summary>
        [PropertyCacheEnabled("OutReaderID")]
        [ToolTipText(typeof(Door), "DoorOutReaderObjectKeyToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = UIControlType.SelectionControl)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public virtual ObjectKey OutReaderObjectKey
        {
            // IDs below 1 give a Reader key with ID 0, as for the in reader.
            get
            {
                if (this.OutReaderID < 1)
                {
                    return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Reader), 0);
                }
                return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Reader), this.OutReaderID);
            }
            set
            {
                // A null key clears the link to 0; reader directions are reassigned separately by
                // ValidateOutReader.
                if (value != null)
                {
                    this.OutReaderID = (int)value.Values[0];
                }
                else
                {
                    this.OutReaderID = 0;
                }
            }
        }

        #endregion Out Reader

        #region Door Switch

        /// <summary>
        /// This property is used to hold the key of Input object linked to this
        /// Door as Door Switch.
        /// </summary>
        [PropertyCacheEnabled("DoorSwitchID")]
        [ToolTipText(typeof(Door), "DoorDoorSwitchObjectKeyToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = UIControlType.SelectionControl)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public virtual ObjectKey DoorSwitchObjectKey
        {
            // IDs below 1 give an Input key with ID 0.
            get
            {
                if (this.DoorSwitchID < 1)
                {
                    return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Input), 0);
                }
                return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Input), this.DoorSwitchID);
            }
            set
            {
                // A null key clears the link to 0; owner and input type of the affected inputs are
                // moved by ValidateDoorSwitch.
                if (value != null)
                {
                    this.DoorSwitchID = (int)value.Values[0];
                }
                else
                {
                    this.DoorSwitchID = 0;
                }
            }
        }
        #endregion Door Switch

        #region Door Lock

        /// <summary>
        /// This property is used to hold the key of Output object linked to this
        /// Door as Door Lock.
        /// </summary>
        [PropertyCacheEnabled("DoorLockID")]
        [ToolTipText(typeof(Door), "DoorDoorLockObjectKeyToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = UIControlType.SelectionControl)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public virtual ObjectKey DoorLockObjectKey
        {
            // IDs below 1 give an Output key with ID 0.
            get
            {
                if (this.DoorLockID < 1)
                {
                    return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Output), 0);
                }
                return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Output), this.DoorLockID);
            }
            set
            {
                // A null key clears the link to 0; owner and output type are moved by
                // ValidateDoorLock.
                if (value != null)
                {
                    this.DoorLockID = (int)value.Values[0];
                }
                else
                {
                    this.DoorLockID = 0;
                }
            }
        }
        #endregion Door Lock

        #region RTE

        /// <summary>
        /// RTE id
        /// </summary>
        internal static string _rteIdProperty = "RTEID";

        // Property-name strings for the linked device IDs, matching the bag keys the corresponding
        // ID properties use.
        internal static string _inReaderIdProperty = "InReaderID";

        internal static string _outReaderIdProperty = "OutReaderID";

        internal static string _doorSwitchIdProperty = "DoorSwitchID";

        internal static string _doorLockIdProperty = "DoorLockID";

        // Lists AdmitStatus, the one property that PostJournalAction sets briefly and then returns
        // to NormalAdmit.
        internal static string[] MomentaryPropertyName = new string[] { "AdmitStatus" };

        /// <summary>
        /// This property is used to hold the key of Input object linked to this
        /// Door as RTE.
        /// </summary>
        [PropertyCacheEnabled("RTEID")]
        [ToolTipText(typeof(Door), "DoorRTEObjectKeyToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = UIControlType.SelectionControl)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public virtual ObjectKey RTEObjectKey
        {
            // IDs below 1 give an Input key with ID 0.
            get
            {
                if (this.RTEID < 1)
                {
                    return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Input), 0);
                }
                return new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Input), this.RTEID);
            }
            set
            {
                // A null key clears the link to 0; the RTE input's owner and type are moved by
                // ValidateRTE.
                if (value != null)
                {
                    this.RTEID = (int)value.Values[0];
                }
                else
                {
                    this.RTEID = 0;
                }
            }
        }

        #endregion RTE

        #region ParentName
        /// <summary>
        ///This property retrives the name of parent.
        /// </summary>
        public virtual string ParentName
        {
            get
            {
                // Always empty in this class; derived door types can override it.
                return string.Empty;
            }
        }
        /// <summary>
        ///This property retrives the name of Controller. Empty is returned in case there
        ///is no Parent.
        /// </summary>
        public virtual string ControllerName
        {
            get
            {
                // Reading Controller may fetch and cache the controller, after which its Name is
                // read from the cached field. No controller or a failed lookup gives an empty
                // string.
                if (this.Controller != null)
                {
                    return (string)this._controller.Property["Name"];
                }
                return String.Empty;
            }
        }
        #endregion ParentName

        #region ModeStatusCombo
        /// <summary>
        /// This property is used to hold the Status of Door as it shows in the client.
        /// It will show Unlock State if the door is momentarily unlocking.
        /// </summary>
        [PropertyCacheEnabled("ModeStatusCombo")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public DoorModeStatus ModeStatusCombo
        {
            get
            {
                // During a momentary unlock this reports Unlocked whatever ModeStatus holds;
                // otherwise it passes ModeStatus through. The setter writes a separate
                // ModeStatusCombo bag entry that this getter does not read.
                if (this.MomentaryUnlockStatus == DoorMomentaryUnlockStatus.MomentaryUnlocking)
                {
                    return DoorModeStatus.Unlocked;
                }
                else
                {
                    return this.ModeStatus;
                }
            }
            set
            {
                this["ModeStatusCombo"] = value;
            }
        }
        #endregion

        #region AdmitUID1
        /// <summary>
        /// This property returns the AdmitUID1.
        /// </summary>
        [PropertyCacheEnabled("AdmitUID1")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public int AdmitUID1
        {
            get
            {
                // Unset reads as Int32.MinValue rather than 0.
                object obj = this["AdmitUID1"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["AdmitUID1"] = value; }
        }
        #endregion AdmitUID1

        #region AdmitUID2
        /// <summary>
        /// This property returns the AdmitUID2.
        /// </summary>
        [PropertyCacheEnabled("AdmitUID2")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public int AdmitUID2
        {
            get
            {
                // Unset reads as Int32.MinValue, as for AdmitUID1.
                object obj = this["AdmitUID2"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["AdmitUID2"] = value; }
        }
        #endregion AdmitUID2

        #region Monitor State
        /// <summary>
        /// This property returns the Monitor State.
        /// </summary>
        [PropertyCacheEnabled("AlarmStateStatus,OpenStatus,ModeStatus")]
        [ToolTipText(typeof(Door), "DoorMonitorStateToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [Configurable(ConfigurableParams.ReadOnly | ConfigurableParams.HighPerformance)]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [MonitorState]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public DoorMonitorState MonitorState
        {
            get
            {
                // Reduces three stored statuses to one by priority: an alarm (Forced or HeldOpen)
                // wins over everything, then an open door reports Open, and only a door that is
                // not Open falls through to its mode. For example AlarmStateStatus Normal,
                // OpenStatus Open and ModeStatus Locked give Open, while Forced with any other
                // values gives Forced.
                switch (AlarmStateStatus)
                {
                    case DoorAlarmStateStatus.Forced:
                        return DoorMonitorState.Forced;
                    case DoorAlarmStateStatus.HeldOpen:
                        return DoorMonitorState.HeldOpen;
                    default:
                        switch (OpenStatus)
                        {
                            case DoorOpenStatus.Open:
                                return DoorMonitorState.Open;
                            default:
                                switch (ModeStatus)
                                {
                                    case DoorModeStatus.Unlocked:
                                        // An Unlocked mode caused by a momentary unlock is shown
                                        // as Locked here, whereas ModeStatusCombo shows the same
                                        // case as Unlocked.
                                        if (MomentaryUnlockStatus == DoorMomentaryUnlockStatus.MomentaryUnlocking)
                                            return DoorMonitorState.Locked;
                                        else
                                            return DoorMonitorState.Unlocked;
                                    case DoorModeStatus.NoAccess:
                                        return DoorMonitorState.NoAccess;
                                    case DoorModeStatus.Locked:
                                        return DoorMonitorState.Locked;
                                    case DoorModeStatus.Secure:
                                        return DoorMonitorState.Secure;
                                    // Any mode not listed, including Unknown, maps to
                                    // DoorMonitorState.Unknown.
                                    default:
                                        return DoorMonitorState.Unknown;
                                }
                        }

                }
            }
        }
        #endregion Monitor State

        #region GetValidTriggers
        // Builds a new list of five property names on every call, so callers may change it freely;
        // being virtual, derived door types can return a different set.
        public virtual List<string> GetValidTriggers()
        {
            List<string> validTriggers = new List<string>();
            validTriggers.Add("AdmitStatus");
            validTriggers.Add("AlarmStateStatus");
            validTriggers.Add("DoubleSwipeStatus");
            validTriggers.Add("ModeStatus");
            validTriggers.Add("OpenStatus");
            return validTriggers;
        }
        #endregion GetValidTriggers

		/// <summary>
		/// Retrieve the Partition from the contoller and set it before
		/// saving to the database.
		/// </summary>
		protected void SetPartitionID()
		{
			// Copies the partition from the controller through the IController interface, so a
			// controller that does not implement it makes the cast throw. With no controller
			// PartitionID keeps its value. Reading Controller may fetch and cache the controller.
			if (Controller != null)
			{
				this.PartitionID = ((IController)this.Controller).PartitionID;
			}
		}

		/// <summary>
		/// Method to provide string representation
		/// </summary>
		/// <returns>String representation of the object</returns>
		public override string ToString()
		{
			// Returns an empty string when Name is unset, since the Name getter maps null to
			// empty.
			return Name;
		}

        #region Initialise Pre-load Object
        /// <summary>
        /// Extracts the DoorActionItems from the database and adds them to container.
        /// </summary>
        protected override void Initialize(bool loadContainer)
        {
            // Only an existing door with loadContainer true loads children: every DoorActionItem
            // whose DoorID equals the first value of this door's key is added to Container, which
            // Validate later scans to set VisitorManagement. The collection is disposed after
            // copying, and a new door keeps an empty container.
            if (this.State != ObjectState.New && (loadContainer))
            {
                string doorActionItemsWhere = "DoorID = ?";
                Object[] doorActionItemParamList = { (Int32)this.ObjectKey.Values[0] };

                using (IDataServiceCollection doorActionItemDataSet =
                  ClientServerConnection.Instance.FindCollection(typeof(DoorActionItem),
                  doorActionItemsWhere,
                  doorActionItemParamList) as IDataServiceCollection)
                {
                    foreach (IDataServiceObject dso in doorActionItemDataSet)
                    {
                        Container.Add(dso);
                    }
                }

            }
        }
        #endregion

		#region Delete

		// Refuses first, then prepares dependents in Container before base.Delete. Links to areas,
		// to personnel custom clearances, or to intrusion zones on the controller raise
		// DeleteNotAllowed before Container changes. Owned inputs and outputs are detached and
		// kept, readers lose their direction, and clearance items, random screenings, personnel
		// and door action items are marked for deletion. The personnel-trigger limit and the guard
		// tour stop check can still refuse later.
		protected override void Delete()
		{
			using (IDataServiceCollection doorAreaLinkCollection = ClientServerConnection.Instance.FindCollection(
				typeof(DoorAreaLink), "DoorID=?", new object[] { this.ObjectID }, null, CollectionOptions.NoPreLoad) as IDataServiceCollection)
			{
				// Any DoorAreaLink row for this door is enough to refuse with DoorLinkedToArea;
				// only the count is read.
				if (doorAreaLinkCollection.Count > 0)
				{
					DataServiceException dse = new DataServiceException("DoorLinkedToArea", typeof(Door));
					dse.ReasonCode = DataServiceLayerExceptionCode.DeleteNotAllowed;
					throw dse;
				}
			}

            // Same refusal, raised as DoorLinkedToCustomClearance, when any personnel custom
            // clearance references this door.
            using (IDataServiceCollection customClearanceCollection = ClientServerConnection.Instance.FindCollection(
                typeof(PersonnelCustomClearance), "DoorID=?", new object[] { this.ObjectID }, null, CollectionOptions.NoPreLoad) as IDataServiceCollection)
            {
                if (customClearanceCollection.Count > 0)
                {
                    DataServiceException dse = new DataServiceException("DoorLinkedToCustomClearance", typeof(Door));
                    dse.ReasonCode = DataServiceLayerExceptionCode.DeleteNotAllowed;
                    throw dse;
                }
            }

            // Throws DoorHasIntrusionZone when the controller has intrusion zones and this door
            // has a door-zone link.
            this.CheckForUseByIntrusionZones();

            // Devices owned by the door are found by OwnerID and the door's class type name, so a
            // device owned by another class with the same ID is not picked up.
            string whereClause = "OwnerID = ? AND OwnerClassType = ?";
            Object[] paramList = { this.ObjectID, this.ObjectKey.ClassType.ToString() };
            using (DataServiceCollection doorOutputCollection = ClientServerConnection.Instance.FindCollection(
                typeof(Output), whereClause, paramList) as DataServiceCollection)
            {
                doorOutputCollection.LoadContainerOnEnumeration = false;
                // Each owned output gets Owner null, is kept rather than deleted, and is added to
                // Container. Outputs on an ISC controller keep their type; on any other controller
                // they revert to General.
                foreach (IDataServiceObject dso in doorOutputCollection)
                {
                    (dso as IOutput).Owner = null;
                    dso.MarkForDeletion = false;

                    if (this.ControllerClassType != typeof(LanneDex.NextGen.Common.SecurityObjects.ISCController))
                    {
                        (dso as IOutput).OutputType = OutputTypes.General;
                    }

                    this.Container.Add(dso);
                }
            }

            using (DataServiceCollection doorInputCollection = ClientServerConnection.Instance.FindCollection(
                typeof(Input), whereClause, paramList) as DataServiceCollection)
            {
                doorInputCollection.LoadContainerOnEnumeration = false;
                // Inputs are released the same way; with an ISC controller an input keeps its type
                // unless it is Other, while any other controller resets every input to Default.
                foreach (IDataServiceObject dso in doorInputCollection)
                {
                    (dso as IInput).Owner = null;
                    dso.MarkForDeletion = false;

                    if (this.ControllerClassType != typeof(LanneDex.NextGen.Common.SecurityObjects.ISCController) || (dso as IInput).InputType == InputTypes.Other)
                    {
                        (dso as IInput).InputType = InputTypes.Default;
                    }

                    this.Container.Add(dso);
                }
            }

            // In case of Mustang Ints Reader delete, All Ints Reader children coll will be deleted if that reader is used on door.
            if (this.Aggregate == null || !this.Aggregate.GetType().IsInDerivationTree(typeof(LanneDex.NextGen.Common.SecurityObjects.Reader)))
            {
                // Both readers are fetched in one OR query, set to direction NotExist, kept rather
                // than deleted, and added to Container. An unset reader ID stays Int32.MinValue
                // and matches no row.
                whereClause = "ObjectID = ? OR ObjectID = ?";
                paramList = new object[] { this.InReaderID, this.OutReaderID };
                using (DataServiceCollection doorInOutReaderCollection = ClientServerConnection.Instance.FindCollection(
                    typeof(Reader), whereClause, paramList) as DataServiceCollection)
                {
                    doorInOutReaderCollection.LoadContainerOnEnumeration = false;
                    foreach (IDataServiceObject dso in doorInOutReaderCollection)
                    {
                        (dso as IReader).ReaderDirection = ReaderDirectionValue.NotExist;
                        dso.MarkForDeletion = false;

                        this.Container.Add(dso);
                    }
                }
            }
            whereClause = "DoorID = ? ";
            paramList = new object[] { this.ObjectID };
			// Clearance items for the door are marked for deletion and added to Container; a null
			// cast result skips the step.
			IDataServiceCollection ClearanceCollection = ClientServerConnection.Instance.FindCollection(typeof(ClearanceItem), whereClause, paramList) as DataServiceCollection;

			if (ClearanceCollection != null)
			{
				foreach (IDataServiceObject dso in ClearanceCollection)
				{
					dso.MarkForDeletion = true;
					this.Container.Add(dso);
				}
				ClearanceCollection.Dispose();
			}
            
            whereClause = "ParentID = ?";
            paramList = new object[] { this.ObjectID };
            // Random screening rows refer to the door through ParentID, unlike the DoorID key used
            // for the other dependents; each is marked for deletion and added to Container.
            IDataServiceCollection RandomScreeningCollections = ClientServerConnection.Instance.FindCollection(typeof(RandomScreening), whereClause, paramList) as DataServiceCollection;

            if (RandomScreeningCollections != null)
            {
                foreach (IDataServiceObject dso in RandomScreeningCollections)
                {
                    dso.MarkForDeletion = true;
                    this.Container.Add(dso);
                }
            }
            whereClause = "DoorID = ? ";
            paramList = new object[] { this.ObjectID };

            // Filter conditions for Personnel Action Items.
            IDataServiceCollection PersonnelActionCollection = ClientServerConnection.Instance.FindCollection(
                      typeof(PersonnelActionItem), whereClause, paramList, null,
                       CollectionOptions.NoPreLoad) as DataServiceCollection;

            // A door with more than 10000 personnel action items cannot be deleted: they are
            // counted without preloading and CantDeleteDoorPersonnelTrigger is raised with the
            // door name and the limit. Exactly 10000 still passes; 10001 refuses.
            int visitorThreshold = 10000;

            if (PersonnelActionCollection != null && PersonnelActionCollection.Count > visitorThreshold)
            {
                object[] parameters = { this.Name, visitorThreshold };
                DataServiceException dex = new DataServiceException("CantDeleteDoorPersonnelTrigger", ClassType, parameters);
                dex.ReasonCode = DataServiceLayerExceptionCode.DeleteNotAllowed;
                PersonnelActionCollection.Dispose();
                throw dex;
            }
			// Fetched again with default options for enumeration; each item is marked for deletion
			// and added to Container.
			PersonnelActionCollection = ClientServerConnection.Instance.FindCollection(
						typeof(PersonnelActionItem), whereClause, paramList) as DataServiceCollection;
            if (PersonnelActionCollection != null)
            {
                foreach (IDataServiceObject dso in PersonnelActionCollection)
                {
                    dso.MarkForDeletion = true;
                    this.Container.Add(dso);
                }
                PersonnelActionCollection.Dispose();
            }

            // DoorActionItems already in Container, such as those loaded by Initialize, are marked
            // first; the query below then adds only items Container does not already contain.
            foreach (Object item in Container)
            {
                DoorActionItem action = item as DoorActionItem;
                if (action != null)
                {
                    action.MarkForDeletion = true;
                }
            }

            // Uses the same DoorID filter built for the personnel action items.
            IDataServiceCollection DoorActionItemCollection = ClientServerConnection.Instance.FindCollection(
                        typeof(DoorActionItem), whereClause, paramList) as DataServiceCollection;
            if (DoorActionItemCollection != null)
            {
                foreach (IDataServiceObject dso in DoorActionItemCollection)
                {
                    dso.MarkForDeletion = true;
                    if (!Container.Contains(dso))
                    {
                        Container.Add(dso);
                    }
                }
                DoorActionItemCollection.Dispose();
            }

            // Checked after Container has been filled: a door used as a guard tour stop is refused
            // with CantDeleteDoorGuardTourStop, naming the door.
            if (GuardTour.IsDeviceUsedInGuardTourStop(this.ClassType.FullName, this.ObjectID))
            {
                object[] parameters = { Name };
                DataServiceException dex = new DataServiceException("CantDeleteDoorGuardTourStop", ClassType, parameters);
                dex.ReasonCode = DataServiceLayerExceptionCode.DeleteNotAllowed;
                throw dex;
            }
            // Informs the shared _postJournalAction that this ObjectID is deleted before
            // base.Delete runs.
            _postJournalAction.ObjectDeletion(ObjectID);
            base.Delete();

		}
		#endregion
        // Drops the cached controller so the next Controller read fetches it again by the current
        // ControllerObjectKey.
        protected override void PostSave()
        {
            _controller = null;
        }

        // For ObjectChanged messages with field audit enabled and both args and auditProperties
        // present, LookupNameWithID rewrites args by reference so lookup IDs appear as names; all
        // other cases pass to the base unchanged.
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        // Does nothing in this class.
        public void CleanContainerforMaintenanceModeView()
        {
        }

		// Sync failure handler that fills CustomSyncError with a readable message. It starts from
		// an empty string, which the later check uses to tell whether a specific message was
		// chosen. With no conflicting object found, the no-object message is set and the handler
		// returns. A SqlException gets either the door-specific clearance message or the
		// unknown-error message with the SQL text; any other error leaves the string empty.
		internal static void SyncApplyChangeFailed(object sender, EventArgs args)
		{
			ApplyChangeFailedEnhancedEventArgs syncErrArgs = args as ApplyChangeFailedEnhancedEventArgs;
            syncErrArgs.CustomSyncError = "";

			SqlException sqlExcep = syncErrArgs.SyncEvent.Error as SqlException;
			DataServiceObject dso = SyncConflictUtilities.returnConflictDso(syncErrArgs);
			if (dso == null)
			{
                syncErrArgs.CustomSyncError = string.Format(Properties.Resources.SqlErrorWithNoDSO, "");
				return;
			}

			if (sqlExcep != null)
			{
				// 547 is SQL Server's constraint-conflict error number; the constraint name is
				// matched case-insensitively in the message, and the resulting message names the
				// conflicting door.
				if (sqlExcep.Number == 547 && sqlExcep.Message.IndexOf("FK_ClearanceItem_DoorID", StringComparison.OrdinalIgnoreCase) >= 0)
				{
					syncErrArgs.CustomSyncError = String.Format(Properties.Resources.DoorNotReplicateClearanceItem, dso["Name"]);
				}

				if (syncErrArgs.CustomSyncError == "")
				{
                    syncErrArgs.CustomSyncError = String.Format(Properties.Resources.UnknownSqlError, sqlExcep.Message);
				}
			}
		}

        // Refuses deletion when the door's controller has at least one IntrusionZone and the door
        // has at least one DoorIntrusionZoneLink. The link query depends only on this door's ID,
        // so the first zone enumerated decides; each element is cast to iStarIntrusionZone by the
        // foreach. With no zones on the controller, links are not checked.
        private void CheckForUseByIntrusionZones()
        {
            IDataServiceCollection intrusionZoneCollection = ClientServerConnection.Instance.FindCollection(
                typeof(IntrusionZone), "ControllerID=?", new object[] { this.ControllerID }, null) as DataServiceCollection;
            if (intrusionZoneCollection != null && intrusionZoneCollection.Count > 0)
            {
                foreach (iStarIntrusionZone intrusionZone in intrusionZoneCollection)
                {
                    IDataServiceCollection intrusionZoneDoorLinkCollection = ClientServerConnection.Instance.FindCollection(
                        typeof(DoorIntrusionZoneLink), "DoorID = ?", new object[] { ObjectID }, null) as DataServiceCollection;
                    if (intrusionZoneDoorLinkCollection != null && intrusionZoneDoorLinkCollection.Count > 0)
                    {
                        DataServiceException dse = new DataServiceException("DoorHasIntrusionZone", typeof(iStarController));
                        dse.ReasonCode = DataServiceLayerExceptionCode.DeleteNotAllowed;
                        throw dse;
                    }
                }
            }
        }

        #region Door Switch
        // Treats the old ID as 0, so the current switch input is claimed without releasing any
        // previous one.
        protected void ValidateDoorSwitch()
        {
            ValidateDoorSwitch(null);
        }

        // Moves the door-monitor role from the input with the old ID to the one in DoorSwitchID;
        // nothing happens when the IDs match. Example with old 12 and new 15: input 12 gets Owner
        // null and, unless the controller is ISC, type Default; input 15 gets this door as Owner,
        // type DoorMonitor, and is armed by default when it is a CC8xInput. Both inputs end up in
        // Container. A new ID that cannot be found raises InvalidDSM.
        protected void ValidateDoorSwitch(object oldVal)
        {
            // oldVal may be any value Convert.ToInt32 accepts, read with invariant formatting;
            // null means there was no previous switch.
            int oldDoorSwitchId = oldVal == null ? 0 : Convert.ToInt32(oldVal, CultureInfo.InvariantCulture.NumberFormat);

			if (this.DoorSwitchID != oldDoorSwitchId)
            {
                if (oldDoorSwitchId != 0)
                {
					IInput doorSwitch = ClientServerConnection.Instance.FindObject(typeof(Input), oldDoorSwitchId, false) as IInput;
                    if (doorSwitch != null)
                    {
						// When Container already holds this input, the held instance is used
						// instead of the one just fetched, so edits land on a single object; the
						// other Validate helpers follow the same rule.
						if (!this.Container.Contains(doorSwitch))
						{
							this.Container.Add(doorSwitch);
						}
						else
						{
							doorSwitch = this.Container[this.Container.IndexOf(doorSwitch)] as IInput;
						}

						doorSwitch.Owner = null;
                        if (this.ControllerClassType != typeof(LanneDex.NextGen.Common.SecurityObjects.ISCController))
                        {
                            doorSwitch.InputType = InputTypes.Default;
                        }
                    }
                }
                // A DoorSwitchID of 0 or the unset Int32.MinValue only releases the old input and
                // claims nothing.
                if (this.DoorSwitchID > 0)
                {
                    IInput readerSupervisionInput = ClientServerConnection.Instance.FindObject(typeof(Input), this.DoorSwitchID, false) as IInput;
                    if (readerSupervisionInput != null)
                    {
						if (!this.Container.Contains(readerSupervisionInput))
						{
							this.Container.Add(readerSupervisionInput);
						}
						else
						{
							readerSupervisionInput = this.Container[this.Container.IndexOf(readerSupervisionInput)] as IInput;
						}
                        readerSupervisionInput.Owner = this;
                        readerSupervisionInput.InputType = InputTypes.DoorMonitor;

                        if (readerSupervisionInput is CC8xInput)
                        {
                            (readerSupervisionInput as CC8xInput).ArmedByDefault = true;
                        }
                    }
                    else
                    {
                        // If the given object can not be found raise an exception.
                        object[] parameters = { Name };
                        // Raised after the old input, if any, has already been released and added
                        // to Container.
                        DataServiceException dex = new DataServiceException("InvalidDSM", this.ClassType, parameters);
                        dex.ReasonCode = DataServiceLayerExceptionCode.DeleteNotAllowed;
                        throw dex;
                    }
                }
            }
        }
        #endregion Door Switch

        #region Door Lock
        // Treats the old ID as 0, so only the current lock output is claimed.
        protected void ValidateDoorLock()
        {
            ValidateDoorLock(null);
        }

        // Same pattern as ValidateDoorSwitch for outputs: the old lock output loses its Owner and,
        // on a non-ISC controller, reverts to General; the new one is owned by this door with type
        // DoorLock. Example: old 0 and new 8 claims output 8 only; old 8 and new 0 releases output
        // 8 only. A missing new output raises InvalidDoorLock.
        protected void ValidateDoorLock(object oldVal)
        {
            int oldDoorLockId = oldVal == null ? 0 : Convert.ToInt32(oldVal, CultureInfo.InvariantCulture.NumberFormat);
            if (this.DoorLockID != oldDoorLockId)
            {
                if (oldDoorLockId != 0)
                {
					IOutput doorLock = ClientServerConnection.Instance.FindObject(typeof(Output), oldDoorLockId, false) as IOutput;
                    if (doorLock != null)
                    {
						if (!this.Container.Contains(doorLock))
						{
							this.Container.Add(doorLock);
						}
						else
						{
							doorLock = this.Container[this.Container.IndexOf(doorLock)] as IOutput;
						}

						doorLock.Owner = null;
                        if (this.ControllerClassType != typeof(LanneDex.NextGen.Common.SecurityObjects.ISCController))
                        {
                            doorLock.OutputType = OutputTypes.General;
                        }
                    }
                }
                if (this.DoorLockID > 0)
                {
                    // Looked up fresh by DoorLockID; a null result means no such Output exists.
                    IOutput doorLock = ClientServerConnection.Instance.FindObject(typeof(Output), this.DoorLockID, false) as IOutput;
                    if (doorLock != null)
                    {
						if (!this.Container.Contains(doorLock))
						{
							this.Container.Add(doorLock);
						}
						else
						{
							doorLock = this.Container[this.Container.IndexOf(doorLock)] as IOutput;
						}
                        
						doorLock.Owner = this;
						doorLock.OutputType = OutputTypes.DoorLock;
                    }
                    else
                    {
						// If the given object can not be found raise an exception.
						object[] parameters = { Name };
						DataServiceException dex = new DataServiceException("InvalidDoorLock", this.ClassType, parameters);
						dex.ReasonCode = DataServiceLayerExceptionCode.DeleteNotAllowed;
						throw dex;
                    }    
                }
            }
        }
        #endregion Door Lock

        #region In Reader
        // Treats the old ID as 0, so the current in reader is set to In without releasing another
        // reader.
        protected virtual void ValidateInReader()
        {
            ValidateInReader(null);
        }

        /// <summary>
        ///  Inreader object clean up
        /// </summary>
        /// <param name="oldVal"></param>
        protected virtual void ValidateInReader(object oldVal)
        {
            // Moves the In direction between readers. The reader with the old ID is added to
            // Container and set to NotExist, unless it is still the door's out reader, in which
            // case it becomes Out. The reader with the new ID is then set to In. Example: in and
            // out both reader 7, in changed to 9: reader 7 becomes Out and reader 9 becomes In. An
            // ID of 0 or unset only releases the old reader.
            int oldInReaderId = oldVal == null ? 0 : Convert.ToInt32(oldVal, CultureInfo.InvariantCulture.NumberFormat);
            if (this.InReaderID != oldInReaderId)
            {
                if (oldInReaderId != 0) 
                {
                    IReader reader = ClientServerConnection.Instance.FindObject(typeof(Reader), oldInReaderId, false) as IReader;
                    if (reader != null)
                    {
                        if (!this.Container.Contains(reader))
                        {
                            this.Container.Add(reader);
                        }
                        else
                        {
                            reader = this.Container[this.Container.IndexOf(reader)] as IReader;
                        }

                        if (reader.ObjectID != this.OutReaderID)
                        {
                            reader.ReaderDirection = ReaderDirectionValue.NotExist;
                        }
                        else
                        {
                            // out
                            reader.ReaderDirection = ReaderDirectionValue.Out;
                        }
                    }
                }
                if (this.InReaderID > 0)
                {
                    // The lookup casts to Reader rather than IReader, so an object that is not a
                    // Reader counts as not found and raises InvalidInReader.
                    IReader reader = ClientServerConnection.Instance.FindObject(typeof(Reader), this.InReaderID, false) as Reader;
                    if (reader == null)
                    {
                        // If the given object can not be found raise an exception.
                        object[] parameters = { Name };
                        DataServiceException dex = new DataServiceException("InvalidInReader", this.ClassType, parameters);
                        dex.ReasonCode = DataServiceLayerExceptionCode.DeleteNotAllowed;
                        throw dex;
                    }

                    if (!this.Container.Contains(reader))
                    {
                        this.Container.Add(reader);
                    }
                    else
                    {
                        reader = this.Container[this.Container.IndexOf(reader)] as IReader;
                    }

                    reader.ReaderDirection = ReaderDirectionValue.In;
                }
            }
        }
        #endregion In Reader

        #region RTE
        // Treats the old ID as 0, so only the current RTE input is claimed.
        protected void ValidateRTE()
        {
            ValidateRTE(null);
        }

        /// <summary>
        /// This method is used for validating RTE object key property.
        /// </summary>
        /// <param name="oldVal">Original value got from database,</param>
        /// <returns>None</returns>
        protected virtual void ValidateRTE(object oldVal)
        {
            // RTE swap: the old input only loses its Owner and keeps its input type; the new input
            // is owned by this door, set to RequestToExit and armed by default when it is a
            // CC8xInput. Example with old 4 and new 6: input 4 gets Owner null, input 6 gets this
            // door with RequestToExit. A missing new input raises InvalidRTE.
            int oldRTEId = oldVal == null ? 0 : Convert.ToInt32(oldVal, CultureInfo.InvariantCulture.NumberFormat);
            // If RTE has been changed.
            if (this.RTEID != oldRTEId)
            {
                if (oldRTEId != 0)
                {
					IInput rte = ClientServerConnection.Instance.FindObject(typeof(Input), oldRTEId, false) as IInput;
                    if (rte != null)
                    {
						if (!this.Container.Contains(rte))
						{
							this.Container.Add(rte);
						}
						else
						{
							rte = this.Container[this.Container.IndexOf(rte)] as IInput;
						}
						rte.Owner = null;
                    }
                }
                if (this.RTEID > 0)
                {
                    IInput rte = ClientServerConnection.Instance.FindObject(typeof(Input), this.RTEID, false) as IInput;
                    if (rte != null)
                    {
						if (!this.Container.Contains(rte))
						{
							this.Container.Add(rte);
						}
						else
						{
							rte = this.Container[this.Container.IndexOf(rte)] as IInput;
						}

						rte.Owner = this;
						rte.InputType = InputTypes.RequestToExit;

                        if (rte is CC8xInput)
                        {
                            (rte as CC8xInput).ArmedByDefault = true;
                        }
                    }
                    else
                    {
                        // If the given object can not be found raise an exception.
                        object[] parameters = { Name };
                        DataServiceException dex = new DataServiceException("InvalidRTE", this.ClassType, parameters);
                        dex.ReasonCode = DataServiceLayerExceptionCode.DeleteNotAllowed;
                        throw dex;
                    }
                }
            }
        }
        #endregion RTE       

        #region Out Reader
        // Treats the old ID as 0, so only the current out reader is processed.
        protected virtual void ValidateOutReader()
        {
            ValidateOutReader(null);
        }

        /// <summary>
        /// This method is used for validating Out Reader object key property.
        /// </summary>
        /// <param name="oldVal">Original value got from database,</param>
        /// <returns>None</returns>
        protected virtual void ValidateOutReader(object oldVal)
        {
            // Mirror of ValidateInReader: the old out reader becomes NotExist unless it is still
            // the in reader, in which case it is set In. The new out reader is added to Container
            // and given a direction below; a missing one raises InvalidOutReader, and an ID of 0
            // or unset only releases the old reader.
            int oldOutReaderId = oldVal == null ? 0 : Convert.ToInt32(oldVal, CultureInfo.InvariantCulture.NumberFormat);
            if (this.OutReaderID != oldOutReaderId)
            {
                if (oldOutReaderId != 0)
                {
					IReader reader = ClientServerConnection.Instance.FindObject(typeof(Reader), oldOutReaderId, false) as IReader;
                    if (reader != null)
                    {
						if (!this.Container.Contains(reader))
						{
							this.Container.Add(reader);
						}
						else
						{
							reader = this.Container[this.Container.IndexOf(reader)] as IReader;
						}

						if (reader.ObjectID != this.InReaderID)
						{
							reader.ReaderDirection = ReaderDirectionValue.NotExist;
						}
						else
						{
							// In
							reader.ReaderDirection = ReaderDirectionValue.In;
						}
                    }
                }
                if (this.OutReaderID > 0)
                {
                    IReader reader = ClientServerConnection.Instance.FindObject(typeof(Reader), this.OutReaderID, false) as Reader;
                    if (reader == null)
                    {
                        // If the given object can not be found raise an exception.
                        object[] parameters = { Name };
                        DataServiceException dex = new DataServiceException("InvalidOutReader", this.ClassType, parameters);
                        dex.ReasonCode = DataServiceLayerExceptionCode.DeleteNotAllowed;
                        throw dex;
                    }

					if (!this.Container.Contains(reader))
					{
						this.Container.Add(reader);
					}
					else
					{
						reader = this.Container[this.Container.IndexOf(reader)] as IReader;
					}

                    // When the same reader serves both directions its direction is left as it was;
                    // for example, in 7 with out changed from 0 to 7 adds reader 7 to Container
                    // without changing its direction.
                    if (this.InReaderID != this.OutReaderID)
                    {
                        reader.ReaderDirection = ReaderDirectionValue.Out;
                    }
                }
            }
        }
        #endregion Out Reader

        #region Persistent Properties

        /// <summary>
        /// This property is used to hold the ID of the Door.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Door), "DoorObjectIDToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object obj = this["ObjectID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
        }

        /// <summary>
        /// This property is used to hold the name of the Door.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true)]
        [ToolTipText(typeof(Door), "DoorNameToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport)]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                // Unset reads as an empty string, which ToString also returns.
                object obj = this["Name"];
                if (obj == null)
                {
                    return "";
                }
                return (string)obj;
            }
            set { this["Name"] = value; }
        }

        /// <summary>
        /// This property is used to hold the description of the Door.
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Door), "DoorDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport)]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        public virtual string Description
        {
            get
            {
                object obj = this["Description"];
                if (obj == null)
                {
                    return "";
                }
                return (string)obj;
            }
            set { this["Description"] = value; }
        }

        /// <summary>
        /// This property is used to hold the GUID of the Door.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Door), "DoorGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                // Unset reads as Guid.Empty.
                object obj = this["GUID"];
                if (obj == null)
                {
                    return Guid.Empty;
                }
                return (Guid)obj;
            }
            set { this["GUID"] = value; }
        }

        /// <summary>
        /// This property tells whether the Door is protected.
        /// </summary>
        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Door), "DoorProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object obj = this["Protected"];
                if (obj == null)
                {
                    return false;
                }
                return (bool)obj;
            }
            set { this["Protected"] = value; }
        }

        /// <summary>
        /// This property is used to hold the time of the last modification, in UTC.
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(Door), "DoorLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.Hidden)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        [DynamicView(typeof(Door), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                // Unset reads as PlatformValues.MinDate rather than DateTime.MinValue.
                object obj = this["LastModifiedTime"];
                if (obj == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)obj;
            }
            set
            {
                // Stored in UTC: a Local or Unspecified value is converted from the machine's
                // local zone, a Utc value is kept. For example 10:00 Unspecified on a machine at
                // UTC+2 is stored as 08:00 UTC.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// This property is used to hold the ID of the last modifier.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(Door), "DoorLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.Hidden)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                // Unset reads as Int32.MinValue.
                object obj = this["LastModifiedByID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["LastModifiedByID"] = value; }
        }

        /// <summary>
        /// This property is used to hold the ID of the Partition.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = true, DefaultValue = 1)]
        [ToolTipText(typeof(Door), "DoorPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.Hidden)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                // Unset reads as Int32.MinValue, which PartitionKey turns into a key with ID 0.
                object obj = this["PartitionID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["PartitionID"] = value; }
        }

        /// <summary>
        /// This property is used to hold the ID of the TimeZone.
        /// </summary>
        [PersistentProperty("TimeZoneID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Door), "DoorTimeZoneToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [Configurable(ConfigurableParams.Hidden)]
        public virtual int TimeZoneID
        {
            get
            {
                // Unset reads as Int32.MinValue, which TimeZoneKey passes through unchanged.
                object obj = this["TimeZoneID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["TimeZoneID"] = value; }
        }

        /// <summary>
        /// This property tells whether the Door is a template.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Door), "DoorTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                // Unset reads as false.
                object obj = this["Template"];
                if (obj == null)
                {
                    return false;
                }
                return (bool)obj;
            }
            set { this["Template"] = value; }
        }

        /// <summary>
        /// This property is used to hold the ID of the in reader.
        /// </summary>
        [PersistentProperty("InReaderID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Door), "DoorInReaderIDToolTipText")]
        [Configurable(ConfigurableParams.Hidden)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int InReaderID
        {
            get
            {
                // Unset reads as Int32.MinValue; InReaderObjectKey maps it to 0 and the Validate
                // helpers treat it as no reader.
                object obj = this["InReaderID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["InReaderID"] = value; }
        }

        /// <summary>
        /// This property is used to hold the ID of the out reader.
        /// </summary>
        [PersistentProperty("OutReaderID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Door), "DoorOutReaderIDToolTipText")]
        [Configurable(ConfigurableParams.Hidden)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int OutReaderID
        {
            get
            {
                object obj = this["OutReaderID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["OutReaderID"] = value; }
        }

        /// <summary>
        /// This property is used to hold the ID of the board.
        /// </summary>
        [PersistentProperty("BoardID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Door), "DoorBoardIDToolTipText")]
        [Configurable(ConfigurableParams.Hidden)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int BoardID
        {
            get
            {
                // Unset reads as Int32.MinValue.
                object obj = this["BoardID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["BoardID"] = value; }
        }

        /// <summary>
        /// This property is used to hold the ID of the door switch input.
        /// </summary>
        [PersistentProperty("DoorSwitchID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Door), "DoorDoorSwitchIDToolTipText")]
        [Configurable(ConfigurableParams.Hidden)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int DoorSwitchID
        {
            get
            {
                object obj = this["DoorSwitchID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["DoorSwitchID"] = value; }
        }

        /// <summary>
        /// This property is used to hold the ID of the door lock output.
        /// </summary>
        [PersistentProperty("DoorLockID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Door), "DoorDoorLockIDToolTipText")]
        [Configurable(ConfigurableParams.Hidden)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int DoorLockID
        {
            get
            {
                object obj = this["DoorLockID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["DoorLockID"] = value; }
        }

        /// <summary>
        /// This property is used to hold the ID of the RTE input.
        /// </summary>
        [PersistentProperty("RTEID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Door), "DoorRTEIDToolTipText")]
        [Configurable(ConfigurableParams.Hidden)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int RTEID
        {
            get
            {
                object obj = this["RTEID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["RTEID"] = value; }
        }

        /// <summary>
        /// This property is used to hold the ID of the Controller.
        /// </summary>
        [PersistentProperty("ControllerID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Door), "DoorControllerIDToolTipText")]
        [Configurable(ConfigurableParams.Hidden)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int ControllerID
        {
            get
            {
                // Unset reads as Int32.MinValue, which IsControllerUltra and
                // SupportSecondaryReader treat like 0 and skip the lookup.
                object obj = this["ControllerID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["ControllerID"] = value; }
        }

        /// <summary>
        /// This property tells whether the Door relocks after it is opened.
        /// </summary>
        [PersistentProperty("RelockAfterOpen", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Door), "DoorRelockAfterOpenToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        public virtual bool RelockAfterOpen
        {
            get
            {
                object obj = this["RelockAfterOpen"];
                if (obj == null)
                {
                    return false;
                }
                return (bool)obj;
            }
            set { this["RelockAfterOpen"] = value; }
        }

        /// <summary>
        /// This property is used to hold the in directional link time.
        /// </summary>
        [PersistentProperty("InDirectionalLinkTime", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Door), "DoorInDirectionalLinkTimeToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int InDirectionalLinkTime
        {
            get
            {
                object obj = this["InDirectionalLinkTime"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["InDirectionalLinkTime"] = value; }
        }

        /// <summary>
        /// This property is used to hold the out directional link time.
        /// </summary>
        [PersistentProperty("OutDirectionalLinkTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Door), "DoorOutDirectionalLinkTimeToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int OutDirectionalLinkTime
        {
            get
            {
                object obj = this["OutDirectionalLinkTime"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["OutDirectionalLinkTime"] = value; }
        }

        /// <summary>
        /// This property is used to hold the class type of the Controller.
        /// </summary>
        [PersistentProperty("ControllerClassType", DbType.String, Nullable = false, Size = 300, IsIndex = false)]
        [ToolTipText(typeof(Door), "DoorControllerClassTypeToolTipText")]
        public virtual Type ControllerClassType
        {
            get
            {
                // Stored as the type's full name; a non-string bag value reads as null, and a
                // string is resolved through TypeManager.
                object obj = this["ControllerClassType"];
                if (obj == null)
                {
                    return null;
                }
                if (obj.GetType() != typeof(string))
                {
                    return null;
                }
                return TypeManager.Instance[(string)obj];
            }
            set
            {
                // A null type, or one without a full name, clears the stored name.
                if (value != null && value.FullName != null)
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
        /// This property is used to hold the admit status of the Door.
        /// </summary>
        [PersistentProperty("AdmitStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Door), "DoorAdmitStatusToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public virtual DoorAdmitStatus AdmitStatus
        {
            get
            {
                // Stored as an int and unboxed directly as the enum; unset reads as NormalAdmit,
                // the value PostJournalAction restores after each message.
                object obj = this["AdmitStatus"];
                if (obj == null)
                {
                    return DoorAdmitStatus.NormalAdmit;
                }
                return (DoorAdmitStatus)obj;
            }
            set { this["AdmitStatus"] = (int)value; }
        }

        /// <summary>
        /// This property is used to hold the alarm state of the Door.
        /// </summary>
        [PersistentProperty("AlarmStateStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Door), "DoorAlarmStateStatusToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [TriggerProperty(ValidActions = "CrossFire.Common.Actions.ActivateEvent, CrossFire.Common.Actions.ActivateEventOutsideTimespec, CrossFire.Common.Actions.ArmEvent, CrossFire.Common.Actions.DisarmEvent, CrossFire.Common.Actions.SendEmailLanneDex.NextGen.Common.Actions.ActivateOutput, LanneDex.NextGen.Common.Actions.LockDoorLanneDex.NextGen.Common.Actions.SecureDoor", AllowSchedule = true, CanSelectTimeZone = true, TriggerInfoList = "Normal, Normal, Normal, Normal; Forced, Forced, DoorForced, DoorForced; HeldOpen, HeldOpen, DoorHeldOpen, DoorHeldOpen")]
        public virtual DoorAlarmStateStatus AlarmStateStatus
        {
            get
            {
                // Unset reads as Normal, which MonitorState treats as no alarm and falls through
                // to OpenStatus.
                object obj = this["AlarmStateStatus"];
                if (obj == null)
                {
                    return DoorAlarmStateStatus.Normal;
                }
                return (DoorAlarmStateStatus)obj;
            }
            set { this["AlarmStateStatus"] = (int)value; }
        }

        /// <summary>
        /// This property is used to hold the mode of the Door.
        /// </summary>
        [PersistentProperty("ModeStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Door), "DoorModeStatusToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [TriggerProperty(ValidActions = "CrossFire.Common.Actions.ActivateEvent, CrossFire.Common.Actions.ActivateEventOutsideTimespec, CrossFire.Common.Actions.ArmEvent, CrossFire.Common.Actions.DisarmEvent, CrossFire.Common.Actions.SendEmailLanneDex.NextGen.Common.Actions.ActivateOutput, LanneDex.NextGen.Common.Actions.LockDoorLanneDex.NextGen.Common.Actions.SecureDoor", AllowSchedule = true, CanSelectTimeZone = true, TriggerInfoList = "Unlocked, Unlocked, DoorUnlocked, DoorUnlocked; Locked, Locked, DoorLocked, DoorLocked; NoAccess, NoAccess, DoorNoAccess, DoorNoAccess")]
        public virtual DoorModeStatus ModeStatus
        {
            get
            {
                // Unset reads as Unknown, which MonitorState reports as Unknown when there is no
                // alarm and the door is not open.
                object obj = this["ModeStatus"];
                if (obj == null)
                {
                    return DoorModeStatus.Unknown;
                }
                return (DoorModeStatus)obj;
            }
            set { this["ModeStatus"] = (int)value; }
        }

        /// <summary>
        /// This property is used to hold the online status of the Controller.
        /// </summary>
        [PersistentProperty("OnlineStatus", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = false, AutoGenerated = true)]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        [ToolTipText(typeof(Controller), "ControllerOnlineStatusToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        public virtual OnlineStatus ControllerOnlineStatus
        {
            get
            {
                // Backed by the OnlineStatus bag key; OpenStatusEx reports Unknown unless this
                // reads Online.
                object obj = this["OnlineStatus"];
                if (obj == null)
                {
                    return OnlineStatus.Unknown;
                }
                return (OnlineStatus)obj;
            }
            set { this["OnlineStatus"] = (int)value; }
        }

        /// <summary>
        /// This property is used to hold the momentary unlock status of the Door.
        /// </summary>
        [PersistentProperty("MomentaryUnlockStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Door), "DoorMomentaryUnlockStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        public virtual DoorMomentaryUnlockStatus MomentaryUnlockStatus
        {
            get
            {
                // Unset reads as Normal; only MomentaryUnlocking changes what ModeStatusCombo and
                // MonitorState report.
                object obj = this["MomentaryUnlockStatus"];
                if (obj == null)
                {
                    return DoorMomentaryUnlockStatus.Normal;
                }
                return (DoorMomentaryUnlockStatus)obj;
            }
            set { this["MomentaryUnlockStatus"] = (int)value; }
        }

        /// <summary>
        /// This property is used to hold the open status of the Door.
        /// </summary>
        [PersistentProperty("OpenStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0, AutoGenerated = true)]
        [ToolTipText(typeof(Door), "DoorOpenStatusToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [TriggerProperty(ValidActions = "CrossFire.Common.Actions.ActivateEvent, CrossFire.Common.Actions.ActivateEventOutsideTimespec, CrossFire.Common.Actions.ArmEvent, CrossFire.Common.Actions.DisarmEvent, CrossFire.Common.Actions.SendEmailLanneDex.NextGen.Common.Actions.ActivateOutput, LanneDex.NextGen.Common.Actions.LockDoorLanneDex.NextGen.Common.Actions.SecureDoor", AllowSchedule = true, CanSelectTimeZone = true, TriggerInfoList = "Open, Open, DoorOpen, DoorOpen; Closed, Closed, DoorClosed, DoorClosed")]
        public virtual DoorOpenStatus OpenStatus
        {
            get
            {
                // Unset reads as Unknown.
                object obj = this["OpenStatus"];
                if (obj == null)
                {
                    return DoorOpenStatus.Unknown;
                }
                return (DoorOpenStatus)obj;
            }
            set { this["OpenStatus"] = (int)value; }
        }

        /// <summary>
        /// This property returns the open status of the Door, or unknown while its controller is not online.
        /// </summary>
        [PropertyCacheEnabled("OpenStatus, OnlineStatus")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = UIControlType.DynamicSelectionControl)]
        [ToolTipText(typeof(Door), "DoorOpenStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        public virtual DoorOpenStatus OpenStatusEx
        {
            get
            {
                // Reads the same OpenStatus entry but reports Unknown unless
                // ControllerOnlineStatus is Online; an Open door on a controller that is not
                // Online reads Unknown here while OpenStatus still reads Open. The setter writes
                // OpenStatus directly.
                object obj = this["OpenStatus"];
                if (obj == null || ControllerOnlineStatus != OnlineStatus.Online)
                {
                    return DoorOpenStatus.Unknown;
                }
                return (DoorOpenStatus)obj;
            }
            set { this["OpenStatus"] = (int)value; }
        }

        /// <summary>
        /// This property is used to hold the ID of the parent.
        /// </summary>
        [PersistentProperty("ParentID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Door), "DoorParentIDToolTipText")]
        [Configurable(ConfigurableParams.Hidden)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int ParentID
        {
            get
            {
                // Unset reads as Int32.MinValue.
                object obj = this["ParentID"];
                if (obj == null)
                {
                    return Int32.MinValue;
                }
                return (Int32)obj;
            }
            set { this["ParentID"] = value; }
        }

        /// <summary>
        /// This property is used to hold the class type of the parent.
        /// </summary>
        [PersistentProperty("ParentClassType", DbType.String, Size = 300, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Door), "DoorParentClassTypeToolTipText")]
        public virtual Type ParentClassType
        {
            get
            {
                // Stored as a full type name and resolved through TypeManager, the same way as
                // ControllerClassType.
                object obj = this["ParentClassType"];
                if (obj == null)
                {
                    return null;
                }
                if (obj.GetType() != typeof(string))
                {
                    return null;
                }
                return TypeManager.Instance[(string)obj];
            }
            set
            {
                if (value != null && value.FullName != null)
                {
                    this["ParentClassType"] = value.FullName;
                }
                else
                {
                    this["ParentClassType"] = null;
                }
            }
        }

        /// <summary>
        /// This property tells whether the Door's activity is sent to the journal.
        /// </summary>
        [PersistentProperty("SendToJournal", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
        [ToolTipText(typeof(Door), "DoorSendToJournalToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        public virtual bool SendToJournal
        {
            get
            {
                // Unset reads as false.
                object obj = this["SendToJournal"];
                if (obj == null)
                {
                    return false;
                }
                return (bool)obj;
            }
            set { this["SendToJournal"] = value; }
        }

        /// <summary>
        /// This property tells whether the Door's activity is sent to the monitoring station.
        /// </summary>
        [PersistentProperty("SendToMonitorStation", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
        [ToolTipText(typeof(Door), "DoorSendToMonitorStationToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        public virtual bool SendToMonitorStation
        {
            get
            {
                object obj = this["SendToMonitorStation"];
                if (obj == null)
                {
                    return false;
                }
                return (bool)obj;
            }
            set { this["SendToMonitorStation"] = value; }
        }

        /// <summary>
        /// This property is used to hold the clearance filter status of the Door.
        /// </summary>
        [PersistentProperty("ClearanceFilterStatus", DbType.String, Nullable = false, Size = 128, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Door), "DoorClearanceFilterStatusToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        [Configurable(ConfigurableParams.ReadOnly | ConfigurableParams.HighPerformance)]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        public virtual string ClearanceFilterStatus
        {
            get
            {
                // Unset reads as an empty string.
                object obj = this["ClearanceFilterStatus"];
                if (obj == null)
                {
                    return "";
                }
                return (string)obj;
            }
            set { this["ClearanceFilterStatus"] = value; }
        }

        /// <summary>
        /// This property tells whether the Door is in maintenance mode.
        /// </summary>
        [PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Door), "DoorMaintenanceModeToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        public virtual bool MaintenanceMode
        {
            get
            {
                // Unset reads as false.
                object obj = this["MaintenanceMode"];
                if (obj == null)
                {
                    return false;
                }
                return (bool)obj;
            }
            set { this["MaintenanceMode"] = value; }
        }

        /// <summary>
        /// This property is used to hold the visitor management status of the Door.
        /// </summary>
        [PersistentProperty("VisitorManagementEnable", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Door), "DoorVisitorManagementToolTipText")]
        [UserSelectable(UserSelectableParams.CanExport | UserSelectableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        [Configurable(ConfigurableParams.Hidden)]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        public virtual DoorVisitorManagementStatus VisitorManagement
        {
            get
            {
                // Set by Validate from the door's action items; unset reads as Disabled.
                object obj = this["VisitorManagement"];
                if (obj == null)
                {
                    return DoorVisitorManagementStatus.Disabled;
                }
                return (DoorVisitorManagementStatus)obj;
            }
            set { this["VisitorManagement"] = (int)value; }
        }

        /// <summary>
        /// This property tells whether the Door supports expiring clearances.
        /// </summary>
        [PersistentProperty("IsExpiringClearanceSupported", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        [UserSelectable(UserSelectableParams.False)]
        [Configurable(ConfigurableParams.ReadOnly | ConfigurableParams.HighPerformance)]
        public virtual bool IsExpiringClearanceSupported
        {
            get
            {
                // Unset reads as false.
                object obj = this["IsExpiringClearanceSupported"];
                if (obj == null)
                {
                    return false;
                }
                return (bool)obj;
            }
            set { this["IsExpiringClearanceSupported"] = value; }
        }

        /// <summary>
        /// This property tells whether manual actions on the Door require instructions.
        /// </summary>
        [PersistentProperty("RequireManualActionInstructions", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DisableAll)]
        [UserSelectable(UserSelectableParams.CanExport)]
        [Configurable(ConfigurableParams.HighPerformance | ConfigurableParams.Editable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Checkbox", QuickSearch = false)]
        [ToolTipText(typeof(Door), "DoorRequireManualActionInstructionsTooltipText")]
        public virtual bool RequireManualActionInstructions
        {
            get
            {
                // Unset reads as false.
                object obj = this["RequireManualActionInstructions"];
                if (obj == null)
                {
                    return false;
                }
                return (bool)obj;
            }
            set { this["RequireManualActionInstructions"] = value; }
        }

        #endregion Persistent Properties
    }
}
