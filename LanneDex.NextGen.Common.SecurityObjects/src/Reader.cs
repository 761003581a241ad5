using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// The Reader persistent class.
    /// </summary>
    [System.CLSCompliant(false)]
    [ObjectKeyTagProperties(new[]
    {
        "ControllerClassType"
    })]
    [LookUpID("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false, new[]
    {
        "LanneDex.NextGen.Common.SecurityObjects.ISCController",
        "LanneDex.NextGen.Common.SecurityObjects.ApcController",
        "LanneDex.NextGen.Common.SecurityObjects.iStarController",
        "LanneDex.NextGen.Common.SecurityObjects.BaseController"
    })]
    [LookUpID("BoardObjectKey", "BoardID", "BoardClassType", "ObjectID", "Name", false, new[]
    {
        "LanneDex.NextGen.Common.SecurityObjects.ISCBoard",
        "LanneDex.NextGen.Common.SecurityObjects.ApcBoard",
        "LanneDex.NextGen.Common.SecurityObjects.iStarACMBoard",
        "LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerStar",
        "LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerMiniStar",
        "LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerWPSC",
        "LanneDex.NextGen.Common.SecurityObjects.ApcMainBoard",
        "LanneDex.NextGen.Common.SecurityObjects.BaseControllerMainBoard",
        "LanneDex.NextGen.Common.SecurityObjects.BaseControllerBoard"
    })]
    [LookUpID(
        typeof(Partition),
       nameof(Reader.PartitionKey),
       nameof(Reader.PartitionID),
       nameof(ObjectID),
       "Name")]
    [LookUpID(
        typeof(CrossFire.Common.Objects.TimeZone),
        nameof(Reader.TimeZoneKey),
        nameof(TimeZoneID),
        nameof(ObjectID),
        "Name")]
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Client)]
    [Guid("a364990e-55c4-4948-b78b-8261173c7bb9")]
    [PersistentClass("Reader", false)]
    [ClassDescription(typeof(Reader), "ReaderDescription")]
    [UserSelectable(UserSelectableParams.False)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [MonitorLookUpId(typeof(Elevator), nameof(Elevator.ReaderID), nameof(Elevator.ObjectID))]
    public class Reader : DataServiceObject, IReader, IControllerReference, IMaintenanceMode, IHardwareObject, ITimeZoneAware
    {
        /// <summary>
        /// The default controller class type, the same as the ControllerClassType.
        /// </summary>
        public virtual Type ControllerClassTypeDefault => ControllerClassType;

        /// <summary>
        /// Informational only. Identifies parent Input, and Output object for use with a given reader.
        /// </summary>
        [PropertyCacheEnabled("ParentClassType")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailAudit | NoAuditDetailAttributeOptions.NoCreateAudit | NoAuditDetailAttributeOptions.NoDeleteAudit)]
        public System.Type ParentObjectType
        {
            get => ParentClassType;
            set => ParentClassType = value;
        }

        /// <summary>
        /// Informational only. Identifies parent Input, and Output object for use with a given reader.
        /// </summary>
        [PropertyCacheEnabled("ParentID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailAudit | NoAuditDetailAttributeOptions.NoCreateAudit | NoAuditDetailAttributeOptions.NoDeleteAudit)]
        public int ParentObjectID
        {
            get => ParentID;
            set => ParentID = value;
        }

        /// <summary>
        /// Identifies Partition's PK through the class
        /// </summary>
        [PropertyCacheEnabled(nameof(PartitionID))]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailAudit | NoAuditDetailAttributeOptions.NoCreateAudit | NoAuditDetailAttributeOptions.NoDeleteAudit)]
        [UserInterfaceProperty(ControlType = UIControlType.SelectionControl, QuickSearch = false)]
        [ToolTipText(typeof(Reader), "PartitionToolTipText")]
        [UserSelectable(UserSelectableParams.UserQueryable)]
        public ObjectKey PartitionKey
        {
            // Any ID below 1, including the int.MinValue returned when the column is unset, maps
            // to a key with value 0 instead of a negative ID. For example, PartitionID =
            // -2147483648 gives ObjectKey(Partition, 0).
            get => PartitionID < 1
                ? new ObjectKey(typeof(Partition), 0)
                : new ObjectKey(typeof(Partition), PartitionID);

            set
            {
                // A null key, null values, or a null first value falls back to the server's
                // default partition instead of throwing. The TimeZoneKey setter throws in the same
                // case.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                    return;
                }

                // The first key value is cast directly, so it must already be a boxed int. Any
                // other numeric type throws InvalidCastException.
                PartitionID = (int)value.Values[0];
            }
        }

        /// <summary>
        /// Identifies TimeZone's PK through the class
        /// </summary>
        [PropertyCacheEnabled("TimeZoneID")]
        [UserInterfaceProperty(ControlType = UIControlType.DynamicSelectionControl)]
        [ToolTipText(typeof(Reader), "ReaderTimeZoneKeyToolTipText")]
        [UserSelectable(UserSelectableParams.UserQueryable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailAudit | NoAuditDetailAttributeOptions.NoCreateAudit | NoAuditDetailAttributeOptions.NoDeleteAudit)]
        public ObjectKey TimeZoneKey
        {
            get
            {
                return new ObjectKey(typeof(CrossFire.Common.Objects.TimeZone), TimeZoneID);
            }

            set
            {
                if (value != null)
                {
                    // Convert.ToInt32 accepts any convertible key value, such as long or string,
                    // unlike the direct casts used for PartitionKey and BoardObjectKey.
                    TimeZoneID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
                }
                else
                {
                    throw new ArgumentNullException();
                }
            }
        }

        /// <summary>
        /// Identifies Board's PK through the class
        /// </summary>
        [PropertyCacheEnabled(nameof(BoardID) + "," + nameof(BoardClassType))]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailAudit | NoAuditDetailAttributeOptions.NoCreateAudit | NoAuditDetailAttributeOptions.NoDeleteAudit)]
        [UserInterfaceProperty(ControlType = UIControlType.DynamicSelectionControl)]
        [ToolTipText(typeof(Reader), "ReaderBoardToolTipText")]
        [UserSelectable(UserSelectableParams.UserQueryable)]
        [Configurable]
        public virtual ObjectKey BoardObjectKey
        {
            get
            {
                // An unset or zero board ID still gives a typed key. It uses the stored class type
                // when there is one and iStarBoard otherwise, so callers never get a null key.
                if (BoardID < 1)
                {
                    if (BoardClassType == null)
                    {
                        return new ObjectKey(typeof(iStarBoard), 0);
                    }

                    return new ObjectKey(BoardClassType, 0);
                }

                return new ObjectKey(BoardClassType, BoardID);
            }

            set
            {
                // A null key leaves both BoardID and BoardClassType unchanged. When a key is
                // given, both are set together so the ID and the type cannot refer to different
                // boards.
                if (value != null)
                {
                    BoardID = (int)value.Values[0];
                    BoardClassType = value.ClassType;
                }
            }
        }

        /// <summary>
        /// A convenience property that searches for the board that the Reader points to.
        /// </summary>
        public virtual IDataServiceObject Board
        {
            get
            {
                // The Board getter loads lazily. Template readers always return null and never
                // trigger a lookup. Once a board is cached, it stays until PostSave clears it.
                Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In Reader Board get. ID: {0}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0]);
                if (Template)
                {
                    return null;
                }
                else if (this._board == null)
                {
                    // Find the Board because it has not been found yet.
                    this.SetRelatedObjects();
                }

                return this._board;
            }

            set
            {
                // Assigning null is ignored and does not clear the cached board. Only PostSave
                // resets the cache.
                if (value != null)
                {
                    this._board = value;
                }
            }
        }

        /// <summary>
        /// Identifies Controller's PK through the class
        /// </summary>
        [PropertyCacheEnabled(nameof(ControllerID) + "," + nameof(ControllerClassType))]
        [UserInterfaceProperty(ControlType = UIControlType.DynamicSelectionControl)]
        [ToolTipText(typeof(Reader), "ReaderControllerToolTipText")]
        [UserSelectable(UserSelectableParams.UserQueryable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailAudit | NoAuditDetailAttributeOptions.NoCreateAudit | NoAuditDetailAttributeOptions.NoDeleteAudit)]
        [Configurable]
        public virtual ObjectKey ControllerObjectKey
        {
            get
            {
                // The controller key follows the same pattern as the board key, but the fallback
                // type here is Controller. The property is read-only, so ControllerID and
                // ControllerClassType must be set directly.
                if (ControllerID < 1)
                {
                    if (ControllerClassType != null)
                    {
                        return new ObjectKey(ControllerClassType, 0);
                    }

                    return new ObjectKey(typeof(Controller), 0);
                }

                return new ObjectKey(this.ControllerClassType, this.ControllerID);
            }
        }

        /// <summary>
        /// A convenience property that searches for the Controller that the Reader points to.
        /// </summary>
        public virtual IDataServiceObject Controller
        {
            get
            {
                Utilities.XFFormattedTrace(
                    _traceSwitch,
                    TraceLevel.Verbose,
                    "In Reader Controller get. ID: {0}",
                    this.ObjectKey == null ? 0 : this.ObjectKey.Values[0]);
                // Same lazy rule as Board: templates return null, and otherwise SetRelatedObjects
                // fills both _board and _controller on first access.
                if (Template)
                {
                    return null;
                }
                else if (this._controller == null)
                {
                    // Find the Controller because it has not been found yet.
                    this.SetRelatedObjects();
                }

                return this._controller;
            }

            set
            {
                // Assigning null is ignored, the same as the Board setter.
                if (value != null)
                {
                    this._controller = value;
                }
            }
        }

        /// <summary>
        /// Same as the 'Controller.Name', but gets around an XML serialization bug that occurs when the Controller is not already loaded.
        /// </summary>
        public string ControllerName => Controller != null ? (string)_controller.Property[nameof(Name)] : string.Empty;

        /// <summary>
        /// Gets the Parent object reference which is the Board
        /// </summary>
        public IDataServiceObject Parent
        {
            get
            {
                Utilities.XFFormattedTrace(
                    _traceSwitch,
                    TraceLevel.Verbose,
                    "In Reader.Parent get. {0}",
                    this.ObjectKey == null ? 0 : this.ObjectKey.Values[0]);
                return this.Board;
            }
        }

        /// <summary>
        /// Reader Monitor State
        /// </summary>
        [PropertyCacheEnabled("TamperStatus,CommunicationOkStatus")]
        [MonitorState]
        [UserSelectable(UserSelectableParams.UserQueryable)]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [ToolTipText(typeof(Reader), "ReaderMonitorStateToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailAudit | NoAuditDetailAttributeOptions.NoCreateAudit | NoAuditDetailAttributeOptions.NoDeleteAudit)]
        public virtual ReaderMonitorState MonitorState => ReaderMonitorState.Inactive;

        /// <summary>
        /// The array of PropertyChangedEventArgs is converted; Reader has some values that need special conversion to human readable values for the log
        /// </summary>
        /// <param name="messageType">type of message being audited</param>
        /// <param name="args">array of PropertyChangedEventArgs</param>
        /// <param name="enableFieldAudit">boolean; is FieldAuditing turned on</param>
        /// <param name="noAuditDetailList">list of properties which do not get a detailed audit</param>
        /// <param name="auditProperties">list of properties to audit</param>
        /// <param name="enableNoDetailAudit">boolean; are no detail audits enabled</param>
        /// <returns></returns>
        protected override object[] ObjectAuditInfo(
            string messageType,
            LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args,
            Hashtable noAuditDetailList,
            Hashtable auditProperties,
            bool enableFieldAudit,
            bool enableNoDetailAudit,
            object reserved)
        {
            // Time-span conversion happens only for ObjectChanged messages with field audit on.
            // Every other message type passes the raw values to the base class.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                // The IDs are first turned into names, and then the time spans are reformatted in
                // the same array that the base class receives.
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);

                foreach (var arg in args)
                {
                    // The two timeouts are stored as Int64 ticks. This rewrites them as seconds
                    // for the log. For example, 300000000 ticks is written as "30".
                    if (arg.Property == nameof(DisableTimeOut) || arg.Property == nameof(TimeOut))
                    {
                        // Both values are boxed longs or null. A null value, such as a timeout
                        // that was never set, is written as zero, matching the property getters.
                        arg.NewValue = new TimeSpan(arg.NewValue is null ? 0L : (long)arg.NewValue).TotalSeconds.ToString();
                        arg.OldValue = new TimeSpan(arg.OldValue is null ? 0L : (long)arg.OldValue).TotalSeconds.ToString();
                    }
                }
            }

            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <summary>
        /// Sets defaults for a new reader, or loads the related objects into the container.
        /// </summary>
        /// <param name="loadContainer">whether or not to load the container</param>
        protected override void Initialize(bool loadContainer)
        {
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In Input Initialize. ID: {0}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0]);
            // New readers only get defaults: Entry direction, enabled, and zero timeouts. Related
            // objects are loaded only for existing readers, and only when loadContainer is set.
            if (this.State == ObjectState.New)
            {
                // Select New
                ReaderDirection = ReaderDirectionValue.Entry;
                Enabled = true;
                DisableTimeOut = new TimeSpan(0);
                TimeOut = new TimeSpan(0);
            }
            else if (loadContainer)
            {
                object[] values = { ObjectID };

                // Add link objects
                var container = ClientServerConnection.Instance.FindCollection(typeof(ReaderFormatPair), "ReaderID=?", values) as IDataServiceCollection;
                if (container != null)
                {
                    foreach (var e in container)
                    {
                        base.Container.Add(e);
                    }

                    container.Dispose();
                }

                // Add Inputs
                var inputs = ClientServerConnection.Instance.FindCollection(typeof(Input), "BoardID=? and BoardClassType = ?", new object[] { this.ObjectKey.Values[0], this.ObjectKey.ClassType.ToString() }) as IDataServiceCollection;
                if (inputs != null)
                {
                    foreach (var input in inputs)
                    {
                        this.Container.Add(input);
                    }

                    inputs.Dispose();
                }

                // Add outputs
                var outputs = ClientServerConnection.Instance.FindCollection(typeof(Output), "BoardID=? and BoardClassType = ?", new object[] { this.ObjectKey.Values[0], this.ObjectKey.ClassType.ToString() }) as IDataServiceCollection;
                if (outputs != null)
                {
                    foreach (var output in outputs)
                    {
                        this.Container.Add(output);
                    }

                    outputs.Dispose();
                }

                // For Validation, having an Action to a non-existing object is not allowed.
                var filter = "SourceID = ? and SourceType = ?";
                // The source ID is cast to int, and the type is passed by full name, so the query
                // matches how ActionItem stores its source.
                values = new object[] { (int)this.ObjectKey.Values[0], this.ObjectKey.ClassType.FullName };

                // Add Actions referring to this Reader
                var actions = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), filter, values) as IDataServiceCollection;
                if (actions != null)
                {
                    foreach (var action in actions)
                    {
                        this.Container.Add(action);
                    }

                    actions.Dispose();
                }
            }

            // This runs for both new and loaded readers, so whenever an aggregate is present it
            // overrides whatever PartitionID was set or loaded earlier.
            if (this.Aggregate != null)
            {
                SetPartitionToAggregatePartition();
            }
        }

        /// <summary>
        /// New the ToString() method, returns the reader name
        /// </summary>
        /// <returns>Formatted string representation of this reader</returns>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Deletes the object from the database.
        /// </summary>
        protected override void Delete()
        {
            // Walk up the aggregate chain while each parent is itself being deleted. If a
            // Controller is found in that chain, the whole controller tree is going away, so door
            // and elevator unlinking is skipped. Deleting a lone reader, or one whose parent is
            // not marked Delete, always reaches the door and elevator handling below.
            IDataServiceObject ourController = this;
            while (ourController.Aggregate != null && ourController.Aggregate.State == ObjectState.MarkedForDeletion)
            {
                if (ourController.Aggregate.GetType().IsInDerivationTree(typeof(Controller)))
                {
                    return;
                }

                ourController = ourController.Aggregate;
            }

            // Only door-type directions (offline, online, online mortice) unlink a door or
            // elevator. Readers with any other direction delete without touching door or elevator
            // records.
            if (ReaderDirection == ReaderDirectionValue.OfflineDoor || ReaderDirection == ReaderDirectionValue.OnlineDoor || ReaderDirection == ReaderDirectionValue.OnlineDoorMortice)
            {
                string selectionCriteria = "InReaderID = ? or OutReaderID = ?";
                object[] selectionValues = { ObjectID, ObjectID };
                // Only InReaderID and OutReaderID are searched here, while GetLocation also
                // matches the secondary reader columns. A door that holds this reader only as a
                // secondary reader is not found here and keeps that reference.
                Door door = ClientServerConnection.Instance.FindObject(typeof(Door), selectionCriteria, selectionValues, true) as Door;
                if (door != null)
                {
                    // This check must run before either reader reference is cleared. It throws
                    // when a DoorAreaLink exists for the door, which aborts the delete before the
                    // door is changed or added to the container.
                    CheckForUseByArea(door.ObjectID);
                    // Both sides are tested separately, so a door that uses this reader for entry
                    // and exit has both IDs reset to 0.
                    if (door.InReaderID == this.ObjectID)
                    {
                        door.InReaderID = 0;
                    }

                    if (door.OutReaderID == this.ObjectID)
                    {
                        door.OutReaderID = 0;
                    }

                    // The changed door is added to this reader's container so it is saved together
                    // with the delete.
                    this.Container.Add(door);
                }

                selectionCriteria = "ReaderID = ?";
                selectionValues = new object[] { ObjectID };
                Elevator elevator = ClientServerConnection.Instance.FindObject(typeof(Elevator), selectionCriteria, selectionValues, false) as Elevator;
                if (elevator != null)
                {
                    // The elevator loses its reader and is disabled, so it is not left enabled
                    // with no reader. It is saved through the container as the door is.
                    elevator.ReaderID = 0;
                    elevator.Enabled = false;
                    this.Container.Add(elevator);
                }
            }
        }

        /// <summary>
        /// Clears the cached board and controller after saving.
        /// </summary>
        protected override void PostSave()
        {
            // Both cached links are dropped after save, so the next read resolves them again from
            // the IDs that were just saved. For example, a reader moved to another board shows the
            // new board on its next read.
            _board = null;
            _controller = null;
        }

        /// <summary>
        /// Checks whether any input or output is attached to the given board.
        /// </summary>
        /// <param name="id">the id of the object to check</param>
        /// <returns>Boolean representing whether or not the board is in use by my input or output</returns>
        public static bool InputOrOutputAttached(int id)
        {
            IDataServiceCollection inputOrOutputOnBoard = null;
            try
            {
                CollectionCriteria criteria = new CollectionCriteria();
                criteria.TypeFullName = typeof(Input).FullName;
                criteria.WhereClause = "BoardID = ?";
                criteria.Arguments = new object[] { id };
                criteria.CollectionOptions = CollectionOptions.NoCache;
                inputOrOutputOnBoard = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;

                // Returns on the first non-empty result, so outputs are only queried when no input
                // is found. The same criteria object is reused with only the type name changed.
                if (inputOrOutputOnBoard != null && inputOrOutputOnBoard.Count > 0)
                {
                    return true;
                }

                criteria.TypeFullName = typeof(Output).FullName;
                inputOrOutputOnBoard = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;

                if (inputOrOutputOnBoard != null && inputOrOutputOnBoard.Count > 0)
                {
                    inputOrOutputOnBoard.Dispose();
                    return true;
                }

                inputOrOutputOnBoard.Dispose();
            }
            catch (DataServiceException dse)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(dse.Message);
                sb.Append(dse.StackTrace);
                sb.Append(dse.Source);
                Trace.WriteLine(sb.ToString());
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(ex.Message);
                sb.Append(ex.StackTrace);
                sb.Append(ex.Source);
                Trace.WriteLine(sb.ToString());
            }

            return false;
        }

        /// <summary>
        /// A convenience property that searches for the parent object that the Reader points to.
        /// </summary>
        public string BoardName => Board != null ? (string)Board.Property[nameof(Name)] : string.Empty;

        /// <summary>
        /// Returns a string describing the door location that this reader points to.
        /// </summary>
        public string Location => GetLocation(this.ObjectID);

        /// <summary>
        /// Get door and elevator associated with the given reader ID
        /// </summary>
        /// <param name="ReaderID">reader which may be associated with door, elevator or both</param>
        /// <returns>door name | elevator name | empty string</returns>
        [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.ClientOrDataServer)]
        public static string GetLocation(int ReaderID)
        {
            // Get door first because we don't want a Monitor state change later, elevators have monitor state changes
            IDataServiceCollection doorCollection = ClientServerConnection.Instance.FindCollection(
                collectionType: typeof(Door),
                whereClause: "InReaderID=? or OutReaderID=? or SecondaryInReaderID=? or SecondaryOutReaderID = ? ",
                args: new object[] { ReaderID, ReaderID, ReaderID, ReaderID }) as IDataServiceCollection;

            // If door has been found, break out of method
            if (doorCollection != null && doorCollection.Count > 0)
            {
                // When the first result is not an IDoor, the search goes on to elevators instead
                // of returning.
                if (doorCollection[0] is IDoor)
                {
                    return ((IDoor)doorCollection[0]).Name;
                }
            }

            if (doorCollection != null)
            {
                doorCollection.Dispose();
            }

            IDataServiceCollection elevatorCollection = ClientServerConnection.Instance.FindCollection(
                collectionType: typeof(Elevator),
                whereClause: "ReaderID=?",
                args: new object[] { ReaderID }) as IDataServiceCollection;

            // If elevator has been found, break out of method
            if (elevatorCollection != null && elevatorCollection.Count > 0)
            {
                if (elevatorCollection[0] is IElevator)
                {
                    return ((IElevator)elevatorCollection[0]).Name;
                }
            }

            if (elevatorCollection != null)
            {
                elevatorCollection.Dispose();
            }

            // Door or elevator could not be found
            return string.Empty;
        }

        /// <summary>
        /// Sets the PartitionID to the PartitionID of the Aggregate object.
        /// </summary>
        protected void SetPartitionToAggregatePartition()
        {
            if (this.Aggregate != null)
            {
                // The aggregate is read by reflection. It must expose a public PartitionID
                // property holding an int, or this throws.
                PropertyInfo partitionIDProperty = this.Aggregate.GetType().GetProperty("PartitionID");
                PartitionID = (int)partitionIDProperty.GetValue(this.Aggregate, null);
            }
        }

        /// <summary>
        /// Sets the related objects of the given object. This object is the controller and the parent objects are the Board. This needs to be set because when the
        /// object is new, the socket or controller object will not be set to anything.
        /// </summary>
        public void SetRelatedObjects()
        {
            // A new reader has no stored BoardID yet, so its board can only be the aggregate it is
            // being created under. There is no fallback, so a new reader without an aggregate
            // throws.
            if (this.State == ObjectState.New)
            {
                if (this.Aggregate == null)
                {
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Reader Aggregate is null");
                    throw new DataServiceException("Reader Aggregate is null");
                }

                this._board = this.Aggregate;
            }
            else if (this.Aggregate != null && this.BoardObjectKey.Equals(this.Aggregate.ObjectKey))
            {
                this._board = this.Aggregate;
            }
            else
            {
                try
                {
                    // A lookup that finds nothing leaves _board null, and the controller with it.
                    this._board = ClientServerConnection.Instance.FindObject(this.BoardClassType, new object[] { this.BoardID }, false) as IDataServiceObject;
                }
                catch (DataServiceException dse)
                {
                    Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Error, "Reader Board get failed. {0}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0]);
                    throw new DataServiceException("Reader Board get failed.", dse);
                }                
            }

            // The controller is always taken from the board's own Controller property, never from
            // this reader's ControllerID. When the two disagree, the board wins.
            this._controller = this._board == null ? null : (IDataServiceObject)this._board.Property[nameof(Controller)];
        }

        /// <summary>
        /// Validates the Reader object before saving.
        /// </summary>
        protected override void Validate()
        {
            // Validation only copies the aggregate's time zone onto this reader before save. It
            // does not reject any values.
            Utility.SetTimeZoneToAggregateTimeZone(this);
        }

        /// <summary>
        /// Checks whether the door cannot be deleted because it is being used by an area for time and attendance
        /// </summary>
        /// <param name="doorObjectId">object ID of the door to be checked</param>
        private void CheckForUseByArea(int doorObjectId)
        {
            // Verify that this door is not being used by an area.
            IDataServiceCollection doorLinks = ClientServerConnection.Instance.FindCollection(typeof(DoorAreaLink), "DoorID=?", new object[] { doorObjectId }, null, CollectionOptions.NoCache | CollectionOptions.FromServer) as IDataServiceCollection;
            // NoCache and FromServer force a fresh server read, so a link added by another client
            // since the cache was filled still blocks the delete.
            if (doorLinks.Count > 0)
            {
                // The reason code marks this as a dependent-collection failure, which separates a
                // blocked delete from a general data error.
                DataServiceException exception = new DataServiceException("ReaderLinkedToArea", typeof(Reader));
                exception.ReasonCode = DataServiceLayerExceptionCode.CollectionDependentException;
                throw exception;
            }
        }

        /// <summary>
        /// Clean up the container before saving.  This only gets called when the Reader was found in xflegacyview - User Defined fields rely on this
        /// </summary>
        public void CleanContainerforMaintenanceModeView()
        {
            // do nothing
        }

        /// <summary>
        /// The ObjectID property (PK)
        /// </summary>
        [PersistentProperty(nameof(ObjectID), DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Reader), "ReaderObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object result = this[nameof(ObjectID)];
                // int.MinValue stands for "not yet assigned" until the database generates the key
                // on insert.
                return (result is null) ? int.MinValue : (int)result;
            }
        }

        /// <summary>
        /// Formerly the 4 digit code for the Reader Short name
        /// </summary>
        [PersistentProperty(nameof(Name), DbType.String, Nullable = false, Size = 200, IsIndex = true)]
        [ToolTipText(typeof(Reader), "ReaderNameToolTipText")]
        [UserSelectable(UserSelectableParams.UserDisplayable)]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object result = this[nameof(Name)];
                return (result is null) ? string.Empty : (string)result;
            }

            set => this[nameof(Name)] = value;
        }

        /// <summary>
        /// User defined description
        /// </summary>
        [PersistentProperty(nameof(Description), DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(Reader), "ReaderDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.UserDisplayable)]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        public virtual string Description
        {
            get
            {
                object result = this[nameof(Description)];
                return (result is null) ? string.Empty : (string)result;
            }

            set => this[nameof(Description)] = value;
        }

        /// <summary>
        /// A GUID automatically assigned at creation of an item 
        /// </summary>
        [PersistentProperty(nameof(GUID), DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(Reader), "ReaderGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object result = this[nameof(GUID)];
                // An unset GUID reads as Guid.Empty instead of null, so callers cannot tell
                // "unset" from an empty GUID.
                return (result is null) ? new Guid("00000000000000000000000000000000") : (Guid)result;
            }

            set => this[nameof(GUID)] = value;
        }

        /// <summary>
        /// A porperty indication the object should not be deleted
        /// </summary>
        [PersistentProperty(nameof(Protected), DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Reader), "ReaderProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object result = this[nameof(Protected)];
                return (result is null) ? false : (bool)result;
            }

            set => this[nameof(Protected)] = value;
        }

        /// <summary>
        /// The TimeZone associated with this Reader.
        /// </summary>
        [PersistentProperty(nameof(TimeZoneID), DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Reader), "ReaderTimeZoneKeyToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [Configurable]
        public virtual int TimeZoneID
        {
            get
            {
                object result = this[nameof(TimeZoneID)];
                return (result is null) ? int.MinValue : (int)result;
            }

            set => this[nameof(TimeZoneID)] = value;
        }

        /// <summary>
        /// The time of the last modification of this object.
        /// </summary>
        [PersistentProperty(nameof(LastModifiedTime), DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(Reader), "ReaderLastModifiedTimeToolTipText")]
        [Configurable]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailAudit | NoAuditDetailAttributeOptions.NoCreateAudit | NoAuditDetailAttributeOptions.NoDeleteAudit)]
        [DynamicView(typeof(Reader), DynamicViewColumnType.Public, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object result = this[nameof(LastModifiedTime)];
                return (result is null) ? PlatformValues.MinDate : (DateTime)result;
            }

            set
            {
                // Values are always stored as UTC to match the Utc kind declared on the column. A
                // Local value is converted, and an Unspecified value is treated as local time by
                // ToUniversalTime.
                value = value.ToUniversalTime();
                this[nameof(LastModifiedTime)] = value;
            }
        }

        /// <summary>
        /// The CrossFire operator, if any, associated with the last modification of this object.
        /// </summary>
        [PersistentProperty(nameof(LastModifiedByID), DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(Reader), "ReaderLastModifiedByIDToolTipText")]
        [Configurable]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailAudit | NoAuditDetailAttributeOptions.NoCreateAudit | NoAuditDetailAttributeOptions.NoDeleteAudit)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object result = this[nameof(LastModifiedByID)];
                return (result is null) ? int.MinValue : (int)result;
            }

            set => this[nameof(LastModifiedByID)] = value;
        }

        /// <summary>
        /// PartitionID of the object
        /// </summary>
        [PersistentProperty(nameof(PartitionID), DbType.Int32, Nullable = false, IsIndex = true, DefaultValue = 1)]
        [ToolTipText(typeof(Reader), "ReaderPartitionIDToolTipText")]
        [Configurable]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object result = this[nameof(PartitionID)];
                return (result is null) ? int.MinValue : (int)result;
            }

            set => this[nameof(PartitionID)] = value;
        }

        /// <summary>
        /// True if this is a template object
        /// </summary>
        [PersistentProperty(nameof(Template), DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Reader), "ReaderTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.UserQueryable)]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                object result = this[nameof(Template)];
                return (result is null) ? false : (bool)result;
            }

            set => this[nameof(Template)] = value;
        }

        /// <summary>
        /// Physical location on board i.e. 0
        /// </summary>
        [PersistentProperty(nameof(SlotIndex), DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Reader), "ReaderSlotIndexToolTipText")]
        [UserSelectable(UserSelectableParams.UserQueryable)]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [ControlIntegerRangeValidation(-2, int.MaxValue)]
        public virtual int SlotIndex
        {
            get
            {
                object result = this[nameof(SlotIndex)];
                return (result is null) ? int.MinValue : (int)result;
            }

            set => this[nameof(SlotIndex)] = value;
        }

        /// <summary>
        /// The object ID of this reader's Controller object
        /// </summary>
        [PersistentProperty(nameof(ControllerID), DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Reader), "ReaderControllerIDToolTipText")]
        [Configurable]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ControllerID
        {
            get
            {
                object result = this[nameof(ControllerID)];
                return (result is null) ? int.MinValue : (int)result;
            }

            set => this[nameof(ControllerID)] = value;
        }

        /// <summary>
        /// ID of the Input to use as the comm failure indicator
        /// </summary>
        [PersistentProperty(nameof(CommFailureID), DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Reader), "ReaderCommFailureIDToolTipText")]
        [Configurable]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int CommFailureID
        {
            get
            {
                object result = this[nameof(CommFailureID)];
                return (result is null) ? int.MinValue : (int)result;
            }

            set => this[nameof(CommFailureID)] = value;
        }

        /// <summary>
        /// ID of the Input to use as the tamper indicator
        /// </summary>
        [PersistentProperty(nameof(AuxTamperInputID), DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Reader), "ReaderAuxTamperInputIDToolTipText")]
        [Configurable]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int AuxTamperInputID
        {
            get
            {
                object result = this[nameof(AuxTamperInputID)];
                return (result is null) ? int.MinValue : (int)result;
            }

            set => this[nameof(AuxTamperInputID)] = value;
        }

        /// <summary>
        /// ID of the Input to use as the comm failure indicator
        /// </summary>
        [PersistentProperty(nameof(AuxCommFailureID), DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Reader), "ReaderAuxCommFailureIDToolTipText")]
        [Configurable]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int AuxCommFailureID
        {
            get
            {
                object result = this[nameof(AuxCommFailureID)];
                return (result is null) ? int.MinValue : (int)result;
            }

            set => this[nameof(AuxCommFailureID)] = value;
        }

        /// <summary>
        /// The DisableTimeOut property
        /// </summary>
        [PersistentProperty(nameof(DisableTimeOut), DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Reader), "ReaderDisableTimeOutToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.NumericUpDown, QuickSearch = false)]
        public virtual TimeSpan DisableTimeOut
        {
            get
            {
                object result = this[nameof(DisableTimeOut)];
                // Stored as Int64 ticks. An unset value reads as zero, which is the same default
                // that Initialize sets for new readers.
                return (result is null) ? new TimeSpan(0) : new TimeSpan((long)result);
            }

            set => this[nameof(DisableTimeOut)] = value.Ticks;
        }

        /// <summary>
        /// The DuressCodeUsed property
        /// </summary>
        [PersistentProperty(nameof(DuressCodeUsed), DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Reader), "ReaderDuressCodeUsedToolTipText")]
        [UserSelectable(UserSelectableParams.UserDisplayable)]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        public virtual bool DuressCodeUsed
        {
            get
            {
                object result = this[nameof(DuressCodeUsed)];
                return (result is null) ? false : (bool)result;
            }

            set => this[nameof(DuressCodeUsed)] = value;
        }

        /// <summary>
        /// The TimeOut property
        /// </summary>
        [PersistentProperty(nameof(TimeOut), DbType.Int64, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Reader), "ReaderTimeOutToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        public virtual TimeSpan TimeOut
        {
            get
            {
                object result = this[nameof(TimeOut)];
                // Same tick storage as DisableTimeOut. ObjectAuditInfo relies on this when it
                // casts the audit values to long.
                return (result is null) ? new TimeSpan(0) : new TimeSpan((long)result);
            }

            set => this[nameof(TimeOut)] = value.Ticks;
        }

        /// <summary>
        /// UnUsed Host Card Format field
        /// </summary>
        [PersistentProperty(nameof(PadDigit), DbType.Byte, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Reader), "ReaderPadDigitToolTipText")]
        [ControlIntegerRangeValidation(byte.MinValue, byte.MaxValue)]
        public virtual byte PadDigit
        {
            get
            {
                object result = this[nameof(PadDigit)];
                return (result is null) ? (byte)0 : (byte)result;
            }

            set => this[nameof(PadDigit)] = value;
        }

        /// <summary>
        /// Displayed status message from polling
        /// </summary>
        [PersistentProperty(nameof(StatusMessage), DbType.String, Size = 128, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Reader), "ReaderStatusMessageToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailAudit | NoAuditDetailAttributeOptions.NoCreateAudit | NoAuditDetailAttributeOptions.NoDeleteAudit)]
        public virtual string StatusMessage
        {
            get
            {
                object result = this[nameof(StatusMessage)];
                return (result is null) ? string.Empty : (string)result;
            }

            set => this[nameof(StatusMessage)] = value;
        }

        /// <summary>
        /// Indicates whether a command packet can be sent to this keypad reader
        /// </summary>
        [PersistentProperty(nameof(KPCommandAllowed), DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Reader), "ReaderKPCommandAllowedToolTipText")]
        [Configurable(ConfigurableParams.VersionUpgradeOnly)]
        public virtual bool KPCommandAllowed
        {
            get
            {
                object result = this[nameof(KPCommandAllowed)];
                return (result is null) ? false : (bool)result;
            }

            set => this[nameof(KPCommandAllowed)] = value;
        }

        /// <summary>
        /// ID of the Schedule to use when permitting command packet execution
        /// </summary>
        [PersistentProperty(nameof(KPCommandScheduleID), DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Reader), "ReaderKPCommandScheduleIDToolTipText")]
        [Configurable]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int KPCommandScheduleID
        {
            get
            {
                object result = this[nameof(KPCommandScheduleID)];
                return (result is null) ? int.MinValue : (int)result;
            }

            set => this[nameof(KPCommandScheduleID)] = value;
        }

        /// <summary>
        /// The PINLength property
        /// </summary>
        [PersistentProperty(nameof(PINLength), DbType.Byte, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Reader), "ReaderPINLengthToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [ControlIntegerRangeValidation(byte.MinValue, byte.MaxValue)]
        public virtual byte PINLength
        {
            get
            {
                object result = this[nameof(PINLength)];
                return (result is null) ? (byte)0 : (byte)result;
            }

            set => this[nameof(PINLength)] = value;
        }

        /// <summary>
        /// The direction of the reader
        /// </summary>
        [PersistentProperty(nameof(ReaderDirection), DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(Reader), "ReaderReaderDirectionToolTipText")]
        [UserSelectable(UserSelectableParams.UserQueryable)]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        public virtual ReaderDirectionValue ReaderDirection
        {
            get
            {
                object result = this[nameof(ReaderDirection)];
                // The enum is stored as Int32. Unset reads as Entry, which matches the new-reader
                // default set in Initialize.
                return (result is null) ? ReaderDirectionValue.Entry : (ReaderDirectionValue)result;
            }

            set => this[nameof(ReaderDirection)] = (int)value;
        }

        /// <summary>
        /// The ObjectID of the Board associated with this Reader.
        /// </summary>
        [PersistentProperty(nameof(BoardID), DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Reader), "ReaderBoardIDToolTipText")]
        [Configurable]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int BoardID
        {
            get
            {
                object result = this[nameof(BoardID)];
                return (result is null) ? int.MinValue : (int)result;
            }

            set => this[nameof(BoardID)] = value;
        }

        /// <summary>
        /// The class name of the Board associated with this Reader. This property is used by the Client to determine the type of the Board which the Reader object was associated with.
        /// </summary>
        [PersistentProperty(nameof(BoardClassType), DbType.String, Size = 300, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Reader), "ReaderBoardClassTypeToolTipText")]
        public virtual Type BoardClassType
        {
            get
            {
                object result = this[nameof(BoardClassType)];
                // The type is stored by full name and resolved through TypeManager. Any value that
                // is not a string reads as null instead of throwing.
                if (result is null)
                {
                    return null;
                }

                if (result.GetType() != typeof(string))
                {
                    return null;
                }

                return TypeManager.Instance[(string)result];
            }

            set
            {
                // A null Type argument throws NullReferenceException here. Only a type whose
                // FullName is null, such as a generic parameter, stores null.
                if (value.FullName != null)
                {
                    this[nameof(BoardClassType)] = value.FullName;
                }
                else
                {
                    this[nameof(BoardClassType)] = null;
                }
            }
        }

        /// <summary>
        /// The class type name of the controller hosting this board.
        /// </summary>
        [PersistentProperty(nameof(ControllerClassType), DbType.String, Nullable = false, Size = 300, IsIndex = false)]
        [ToolTipText(typeof(Reader), "ReaderControllerClassTypeToolTipText")]
        public virtual Type ControllerClassType
        {
            get
            {
                var result = this[nameof(ControllerClassType)];
                if (result is null)
                {
                    return null;
                }

                if (result.GetType() != typeof(string))
                {
                    return null;
                }

                return TypeManager.Instance[(string)result];
            }

            set
            {
                // Same rule as BoardClassType. Note that the column is declared non-nullable,
                // while this branch can still write null.
                if (value.FullName != null)
                {
                    this[nameof(ControllerClassType)] = value.FullName;
                }
                else
                {
                    this[nameof(ControllerClassType)] = null;
                }
            }
        }

        /// <summary>
        /// Online status
        /// </summary>
        [PersistentProperty(nameof(OnlineStatus), DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Reader), "ReaderOnlineStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailAudit | NoAuditDetailAttributeOptions.NoCreateAudit | NoAuditDetailAttributeOptions.NoDeleteAudit)]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        public virtual bool OnlineStatus
        {
            get
            {
                object result = this[nameof(OnlineStatus)];
                return (result is null) ? false : (bool)result;
            }

            set => this[nameof(OnlineStatus)] = value;
        }

        /// <summary>
        /// Informational only. Identifies parent Input, and Output object for use with a given reader.
        /// </summary>
        [PersistentProperty(nameof(ParentID), DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Reader), "ReaderParentIDToolTipText")]
        [Configurable]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ParentID
        {
            get
            {
                object result = this[nameof(ParentID)];
                return (result is null) ? int.MinValue : (int)result;
            }

            set => this[nameof(ParentID)] = value;
        }

        /// <summary>
        /// Informational only. Identifies parent's Class Type for use with a given entity.
        /// </summary>
        [PersistentProperty(nameof(ParentClassType), DbType.String, Size = 300, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Reader), "ReaderParentClassTypeToolTipText")]
        public virtual Type ParentClassType
        {
            get
            {
                object result = this[nameof(ParentClassType)];
                if (result is null)
                {
                    return null;
                }

                if (result.GetType() != typeof(string))
                {
                    return null;
                }

                return TypeManager.Instance[(string)result];
            }

            set
            {
                if (value.FullName != null)
                {
                    this[nameof(ParentClassType)] = value.FullName;
                }
                else
                {
                    this[nameof(ParentClassType)] = null;
                }
            }
        }

        /// <summary>
        /// Identifies use of a keypad with the reader
        /// </summary>
        [PersistentProperty(nameof(KeyPadUsed), DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Reader), "ReaderKeyPadUsedToolTipText")]
        public virtual ReaderKeyPadUsed KeyPadUsed
        {
            get
            {
                object result = this[nameof(KeyPadUsed)];
                // Stored as Int32. Unset reads as No.
                return (result is null) ? ReaderKeyPadUsed.No : (ReaderKeyPadUsed)result;
            }

            set => this[nameof(KeyPadUsed)] = (int)value;
        }

        /// <summary>
        /// If this reader contains a keypad indicates what card format to get a card number from
        /// </summary>
        [PersistentProperty(nameof(KeyPadCardFormatID), DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Reader), "ReaderKeyPadCardFormatIDToolTipText")]
        [Configurable]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int KeyPadCardFormatID
        {
            get
            {
                object result = this[nameof(KeyPadCardFormatID)];
                return (result is null) ? int.MinValue : (int)result;
            }

            set => this[nameof(KeyPadCardFormatID)] = value;
        }

        /// <summary>
        /// Indicates that the keypad is disabled or enabled
        /// </summary>
        [PersistentProperty("KeyPadStatus", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Reader), "ReaderKeypadStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoDetailAudit | NoAuditDetailAttributeOptions.NoCreateAudit | NoAuditDetailAttributeOptions.NoDeleteAudit)]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        public virtual bool KeypadStatus
        {
            get
            {
                object result = this[nameof(KeypadStatus)];
                return (result is null) ? false : (bool)result;
            }

            set => this[nameof(KeypadStatus)] = value;
        }

        /// <summary>
        /// The slot index for the Keypad device
        /// </summary>
        [PersistentProperty(nameof(KPSlotIndex), DbType.Int16, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Reader), "ReaderKPSlotIndexToolTipText")]
        [ControlIntegerRangeValidation(short.MinValue, short.MaxValue)]
        public virtual short KPSlotIndex
        {
            get
            {
                object result = this[nameof(KPSlotIndex)];
                // short.MinValue marks "unset", in the same way int.MinValue does for the Int32
                // IDs.
                return (result is null) ? short.MinValue : (short)result;
            }

            set => this[nameof(KPSlotIndex)] = value;
        }

        /// <summary>
        /// Identifies whether this object is enabled or disabled
        /// </summary>
        [PersistentProperty(nameof(Enabled), DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
        [ToolTipText(typeof(Reader), "ReaderEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.UserDisplayable)]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        public virtual bool Enabled
        {
            get
            {
                object result = this[nameof(Enabled)];
                // An unset value reads as false, even though the column default is true and new
                // readers are set to true in Initialize.
                return (result is null) ? false : (bool)result;
            }

            set => this[nameof(Enabled)] = value;
        }

        /// <summary>
        /// Indicates whether maintenance mode is on (true) or off (false)
        /// </summary>
        [PersistentProperty(nameof(MaintenanceMode), DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Reader), "ReaderMaintenanceModeToolTipText")]
        [UserSelectable(UserSelectableParams.UserQueryable)]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        public virtual bool MaintenanceMode
        {
            get
            {
                object result = this[nameof(MaintenanceMode)];
                return (result is null) ? false : (bool)result;
            }

            set => this[nameof(MaintenanceMode)] = value;
        }

        /// <summary>trace switch object for this class</summary>
        protected static TraceSwitch _traceSwitch = new TraceSwitch("Reader", "Reader Trace Switch");

        /// <summary>Object for the Board that this class is related to.</summary>
        protected IDataServiceObject _board;

        /// <summary>Object for the Controller that this class is related to.</summary>
        protected IDataServiceObject _controller;
    }
}
