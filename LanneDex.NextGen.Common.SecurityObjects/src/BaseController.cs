/*
 * Abstract base for persisted controller objects. Its properties read and write a keyed value
 * store through `this["..."]`, and each getter falls back to a default when a value is absent.
 * Wrapper properties turn the `TimeZone` and `FolderID` integers into `ObjectKey` values for the
 * user interface. `Initialize` fills `Container` with the main board, action items and holiday
 * lists. `Validate` takes the partition from the hardware folder and pushes it onto the boards.
 * `Delete` gathers doors, elevators, events and holiday lists before `base.Delete`. Subclasses
 * supply `MainBoardType`, `DoorType` and `ValidateChangePartition`.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    // Each `ChildCollection` attribute names a child type with a pair of key properties,
    // `ObjectID` and `ControllerID`, plus a `ChildOrder`; each `LookUpID` names a referenced type,
    // the key property exposed here, the stored ID property, and the target's ID and name
    // properties.
    [ObjectKeyTagProperties("CertificateSigningStatus", "OnlineStatus", "MaintenanceMode")]
    [CLSCompliant (false)]
    [ClassDescription(typeof(BaseController), "BaseControllerDescription")]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.BaseControllerMainBoard", "ObjectID", "ControllerID", ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.BaseControllerBoard", "ObjectID", "ControllerID", ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Door", "ObjectID", "ControllerID", ChildCollectionAccess.Read | ChildCollectionAccess.All, ChildOrder = 3)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Elevator", "ObjectID", "ControllerID", ChildCollectionAccess.Read | ChildCollectionAccess.All, ChildOrder = 4)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ControllerHolidayList", "ObjectID", "ControllerID", ChildOrder = 5)]
    [LookUpID(typeof(HardwareFolder), "HardwareFolderObjectKey", "FolderID", "ObjectID", "Name")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), "TimeZoneKey", "TimeZone", "ObjectID", "Name")]
    [PersistentClass("BaseController", false)]
    [OwnerActionBehavior(OwnerActionBehaviorAttribute.CauseListBehavior.None)]
    [ShowAssociation(typeof(XFEvent), "ControllerID", "ObjectID")]
    [ShowAssociation(typeof(Group), "ObjectID", "ObjectID", typeof(GroupMember), "GroupID", "TargetObjectID", "GroupType")]
    [UserSelectable(UserSelectableParams.Tree)]
    [Guid("24B8D247-5ED3-4C38-B97B-7216420DF708")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public abstract class BaseController : Controller, IBaseController
    {
        // Shared by every instance; only the verbose traces in `Initialize` and `Validate` write
        // through it.
        private static readonly TraceSwitch _traceSwitch =
            new TraceSwitch("BaseController", "BaseController Trace Switch");

        #region Public Properties

        // Concrete main-board type of each subclass. `Initialize` either creates an object of this
        // type or looks one up by controller ID, and adds it to `Container`.
        public abstract Type MainBoardType { get; }

        // Concrete door type, supplied by each subclass.
        public abstract Type DoorType { get; }

        // Read-only numeric view of `TimeZone`. The `TimeZone` getter returns `int.MinValue` when
        // no value is stored, and that becomes 0 here, so an unset zone reads 0 and a stored 5
        // reads 5.
        [PropertyCacheEnabled("TimeZone")]
        [Configurable(ConfigurableParams.BitWiseUShort)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.UpdateAudit)]
        public int TimeZoneID
        {
            get
            {
                return TimeZone == int.MinValue ? 0 : TimeZone;
            }
        }

        // Exposes `TimeZone` as an `ObjectKey` of the `TimeZone` object type, so the UI can show
        // it as a lookup.
        [PropertyCacheEnabled("TimeZone")]
        [ToolTipText(typeof(BaseController), "BaseControllerTimeZoneKeyToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.UpdateAudit)]
        public ObjectKey TimeZoneKey
        {
            get
            {
                // An unset zone (`int.MinValue`) gives a key with value 0, matching `TimeZoneID`.
                if (TimeZone == int.MinValue)
                    return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), 0);
                return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), TimeZone);
            }
            set
            {
                // A null key, or a key whose `Values` is null, leaves `TimeZone` unchanged.
                // Otherwise the first value is converted with invariant culture, so a boxed int 7
                // or the string "7" both set `TimeZone` to 7.
                if (value == null)
                    return;
                if ((value.Values) != null)
                    TimeZone = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
            }
        }

        // Exposes `FolderID` as a `HardwareFolder` key for the selection control.
        [PropertyCacheEnabled("FolderID")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(ApcController), "BaseControllerHardwareFolderObjectKeyToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.UpdateAudit)]
        public ObjectKey HardwareFolderObjectKey
        {
            get
            {
                // Any negative `FolderID`, including the unset `int.MinValue` and -1, gives key
                // value 0; FolderID 12 gives key value 12.
                return new ObjectKey(typeof(HardwareFolder), FolderID >= 0 ? FolderID : 0);
            }
            set
            {
                // A null key or null `Values` sets `FolderID` to 0. Otherwise the first value is
                // unboxed with an `(int)` cast, so it must be a boxed int, unlike `TimeZoneKey`,
                // which converts with `Convert.ToInt32`.
                FolderID = (int)(value?.Values?[0] ?? 0);
            }
        }

        // Plain alias of `FolderID` in both directions, so an unset folder reads `int.MinValue`
        // here.
        [PropertyCacheEnabled("FolderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.UpdateAudit)]
        public int ParentObjectID
        {
            get
            {
                return FolderID;
            }
            set
            {
                FolderID = value;
            }
        }

        [PropertyCacheEnabled("FolderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.UpdateAudit)]
        public Type ParentObjectType
        {
            get
            {
                // Only the exact value -1 yields null; an unset `FolderID` (`int.MinValue`) or 0
                // still reports `HardwareFolder`.
                return FolderID == -1 ? null : typeof(HardwareFolder);
            }
            // Assignments are accepted and discarded; the type is always derived from `FolderID`.
            set
            {
            }
        }

        #endregion

        #region Public Methods

        // Copies this controller's settings onto another object that implements `IBaseController`.
        public override void CopyTo(IDataServiceObject newObject)
        {
            IBaseController newBaseController = newObject as IBaseController;
            // Targets that are not `IBaseController` are skipped entirely, so neither
            // `base.CopyTo` nor the state-image copy runs for them.
            if (newBaseController == null)
            {
                return;
            }

            // These three values are set before `base.CopyTo`; the state images are copied last,
            // after the base copy has finished.
            newBaseController.Enabled = this.Enabled;
            newBaseController.TimeZone = this.TimeZone;
            newBaseController.MaintenanceMode = this.MaintenanceMode;

            base.CopyTo(newBaseController);

            ObjectUtils.CopyStateImages(this, newObject);
        }

        // Flattens the tree for the maintenance-mode view by moving the main board's children up
        // into this container and dropping the main board.
        public virtual void CleanContainerforMaintenanceModeView()
        {
            IDataServiceObject mainBoard = this.Container.FirstOrDefault(c => c is BaseControllerMainBoard);
            if (mainBoard == null) return;
            // Each child goes in at index 0, so the children end up at the front in reverse order:
            // A, B, C under the main board become C, B, A ahead of the existing items.
            foreach (IDataServiceObject board in mainBoard.Container)
                Container.Insert(0, board);
            // The main board is removed only after its children have been copied out; with no main
            // board the method returns without changes.
            Container.Remove(mainBoard);
        }

        // Default answer is false; subclasses can override it for their own child types.
        public virtual bool GetParentIsController(DataServiceObject child)
        {
            return false;
        }

        // True only when both the ID and the class type match. Parent (X, 4) with board (X, 4)
        // gives true; with board (X, 5) or (Y, 4) it gives false.
        public virtual bool ValidateOutputBoard(Type parentClassType, Type boardClassType, int parentID, int boardID)
        {
            return boardID == parentID && boardClassType == parentClassType;
        }
        

        #endregion

        // Prepares the object after it is created or loaded. `loadContainer` decides whether any
        // child objects are added to `Container`.
        protected override void Initialize(bool loadContainer)
        {
            // A missing `ObjectKey` is logged as ID 0.
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In BaseController.Initialize; Id: {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);
            if (base.State == ObjectState.New)
            {
                // New objects start with `OnlineStatus` set to the raw value -1 and
                // `CertificateSigningStatus` set to `None`, whether or not the container is
                // loaded.
                this.OnlineStatus = (LanneDex.NextGen.Common.SecurityObjectDefinitions.OnlineStatus)(-1);
                this.CertificateSigningStatus = CertificateSigningRequest.None;
                if (!loadContainer)
                    return;
                // A new controller gets a freshly created main board of the subclass's
                // `MainBoardType` as its only initial child.
                base.Container.Add((IDataServiceObject)ClientServerConnection.Instance.CreateObject(this.MainBoardType));
            }
            else
            {
                if (!loadContainer)
                    return;
                // For a stored controller, the main board is looked up by this `ObjectID` and
                // added only if one is found.
                IDataServiceObject dataServiceObject = (IDataServiceObject)ClientServerConnection.Instance.FindObject(this.MainBoardType, "ControllerId = ?", this.ObjectID);
                if (dataServiceObject != null)
                    Container.Add(dataServiceObject);
                // Action items are matched by this object's first key value and its class type's
                // full name. The `as` cast yields null for any other result, which the null check
                // covers.
                using (IDataServiceCollection actionItems = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), "SourceID = ? and SourceType = ?", ObjectKey.Values[0], ObjectKey.ClassType.FullName) as IDataServiceCollection)
                {
                    if (actionItems != null)
                    {
                        // Items already in `Container` are skipped, so repeated loading does not
                        // add duplicates.
                        foreach (DataServiceObject actionItem in from nextAction in actionItems.Cast<DataServiceObject>()
                                                                 where !Container.Contains(nextAction)
                                                                 select nextAction)
                            Container.Add(actionItem);
                    }
                }
                // Holiday lists are matched on the concrete subclass's full name, so lists stored
                // under another class name are not loaded. The early return is safe because this
                // is the last step.
                using (IDataServiceCollection holidayLists = ClientServerConnection.Instance.FindCollection(typeof(ControllerHolidayList), "ControllerID = ? and ControllerClassType = ?", this.ObjectID, this.GetType().FullName) as IDataServiceCollection)
                {
                    if (holidayLists == null)
                        return;
                    foreach (DataServiceObject holidayList in from holidayList in holidayLists.Cast<DataServiceObject>()
                                                              where !Container.Contains(holidayList)
                                                              select holidayList)
                        Container.Add(holidayList);
                }
            }
        }

        // Runs only for non-template objects that are New or Modified. It aligns the folder and
        // partition, passes them down to the boards, then checks any partition move.
        protected override void Validate(IDataServiceObject currentOperator)
        {
            Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In BaseController.Validate; ID: {0}", ObjectKey == null ? 0 : ObjectKey.Values[0]);
            if (this.Template == true)
                return;
            if (base.State != ObjectState.New && base.State != ObjectState.Modified)
                return;
            // Runs first so that the boards below receive the folder's partition.
            this.ValidateFolder();
            // Every board in `Container` gets this controller's `PartitionID` and a back-reference
            // to this controller.
            foreach (IBaseControllerBoard controllerBoard in Container.OfType<IBaseControllerBoard>())
            {
                controllerBoard.PartitionID = PartitionID;
                controllerBoard.Controller = this;
            }
            // After a folder change, `PartitionID` is taken from the folder found by `FolderID`,
            // and the partition held before this lookup is passed with the new one to
            // `ValidateChangePartition`.
            if (ChangedPropertyDictionary.ContainsKey("FolderID"))
            {
                var currentPartition = PartitionID;
                HardwareFolder currentFolder = ClientServerConnection.Instance.FindObject(typeof (HardwareFolder), "ObjectID = ?", new object[] { FolderID }, false) as HardwareFolder;
                if (currentFolder != null)
                {
                    PartitionID = currentFolder.PartitionID;
                }
                ValidateChangePartition(currentOperator, currentPartition, PartitionID);
            }
            if (ChangedPropertyDictionary.ContainsKey("PartitionID"))
            {
                PropertyChangedEventArgs partitionArg = ChangedPropertyDictionary["PartitionID"];
                // Uses the recorded old value; `OldValue` is unboxed as an int. This can run in
                // addition to the folder check above when both properties changed.
                ValidateChangePartition(currentOperator, (int)partitionArg.OldValue, PartitionID);
            }
            AppServerValidationHelper.ValidateLocalOnlyObject(this);
            // `base.Validate` runs only when `TimeZone` is among the changed properties; otherwise
            // the method returns after the local-only check.
            if (!this.ChangedPropertyDictionary.ContainsKey("TimeZone"))
                return;
            base.Validate(currentOperator);
        }

        // Implemented by each subclass to check moving this controller from `oldPartitionID` to
        // `newPartitionID` on behalf of `currentOperator`.
        protected abstract void ValidateChangePartition(IDataServiceObject currentOperator, int oldPartitionID, int newPartitionID);

        // Replaces both `PartitionID` and `FolderID` with the values of the folder returned for
        // the current `FolderID`. The result's properties are read directly, so the code relies on
        // the lookup returning a folder.
        private void ValidateFolder()
        {
            HardwareFolder hardwareFolder = HardwareFolder.GetFolder<HardwareFolder>(FolderID);
            PartitionID = hardwareFolder.PartitionID;
            FolderID = hardwareFolder.ObjectID;
        }

        // Gathers dependent objects before the base deletion. Every query matches this `ObjectID`
        // together with the concrete subclass's full name.
        protected override void Delete()
        {
            string fullName = this.GetType().FullName;
            using (IDataServiceCollection doors = ClientServerConnection.Instance.FindCollection(typeof(Door), "ControllerID = ? AND ControllerClassType = ?", this.ObjectID, fullName) as IDataServiceCollection)
            {
                // The flag is set before the loop because it controls how the collection
                // enumerates.
                if (doors != null)
                    doors.LoadContainerOnEnumeration = true;
                // Doors are flagged for deletion and added to `Container`. A null collection is
                // treated as empty.
                foreach (Door door in doors?.OfType<Door>() ?? Enumerable.Empty<Door>())
                {
                    door.MarkForDeletion = true;
                    Container.Add(door);
                }
            }
            using (IDataServiceCollection elevators = ClientServerConnection.Instance.FindCollection(typeof(Elevator), "ControllerID = ? AND ControllerClassType = ?", this.ObjectID, fullName) as IDataServiceCollection)
            {
                if (elevators != null)
                    elevators.LoadContainerOnEnumeration = true;
                // Elevators get the same handling as doors.
                foreach (Elevator elevator in elevators?.OfType<Elevator>() ?? Enumerable.Empty<Elevator>())
                {
                    elevator.MarkForDeletion = true;
                    Container.Add(elevator);
                }
            }
            using (IDataServiceCollection eventList = ClientServerConnection.Instance.FindCollection(typeof(XFEvent), "ControllerID = ? AND ControllerClassType = ?", this.ObjectID, fullName) as IDataServiceCollection)
            {
                // Events are kept rather than deleted: each has `ControllerID` reset to 0 and is
                // added to `Container`.
                foreach (XFEvent xfEvent in eventList?.OfType<XFEvent>() ?? Enumerable.Empty<XFEvent>())
                {
                    xfEvent.ControllerID = 0;
                    Container.Add(xfEvent);
                }
            }
            using (IDataServiceCollection holidayLists = ClientServerConnection.Instance.FindCollection(typeof(ControllerHolidayList), "ControllerID = ? AND ControllerClassType = ?", ObjectID, fullName) as IDataServiceCollection)
            {
                // Holiday lists are flagged for deletion but, unlike doors and elevators, are not
                // added to `Container`.
                foreach (DataServiceObject holidayList in holidayLists ?? Enumerable.Empty<DataServiceObject>())
                {
                    holidayList.MarkForDeletion = true;
                }
            }
            // Runs only after all dependents have been gathered and flagged.
            base.Delete();
        }

        // Shows the controller by its `Name`, which is "" when unset.
        public override string ToString()
        {
            return Name;
        }

        #region Non Persistent Properties

        // Capability flag that defaults to false; controller types that support this override it.
        public virtual bool ControllerSupportsElevatorReaderCauses
        {
            get { return false; }
        }

        // Capability flag that defaults to false; subclasses override it as needed.
        public virtual bool ElevatorSupportsCommAndTamperTriggers
        {
            get { return false; }
        }


        
        /// <summary>
        /// Is this controller going to manage the creation/deletion of the cause list
        /// </summary>
        public virtual bool EventServerManagedCauseList
        {
            get
            {
                return true;
            }
        }

        #endregion

        [PersistentProperty("ObjectID", System.Data.DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(BaseController), "BaseControllerObjectIDToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public override int ObjectID
        {
            get
            {
                return base.ObjectID;
            }
        }

        /// <summary>
        /// GUID
        /// </summary>
        [PersistentProperty("GUID", System.Data.DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(BaseController), "BaseControllerGUIDToolTipText")]
        public virtual Guid GUID
        {
            // Reads `Guid.Empty` when no value is stored.
            get { return (Guid)(this["GUID"] ?? Guid.Empty); }
            set { this["GUID"] = value; }
        }

        /// <summary>
        /// Partition
        /// </summary>
        [PersistentProperty("PartitionID", System.Data.DbType.Int32, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(BaseController), "BaseControllerPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.FireForState)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int PartitionID
        {
            // Reads `int.MinValue` when unset. `Validate` overwrites it from the hardware folder
            // and copies it to every board.
            get { return (int)(this["PartitionID"] ?? int.MinValue); }
            set { this["PartitionID"] = value; }
        }
        // A missing value reads false, matching the column default. `CopyTo` copies this flag.
        [PersistentProperty("MaintenanceMode", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(BaseController), "BaseControllerMaintenanceModeToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool MaintenanceMode  
        {
            get { return (bool)(this["MaintenanceMode"] ?? false); }
            set { this["MaintenanceMode"] = value; }
        }

        /// <summary>
        /// Name
        /// </summary>
        [PersistentProperty("Name", System.Data.DbType.String, Nullable = false, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(BaseController), "BaseControllerNameToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            // A null stored name reads as "", which `ToString` then returns.
            get { return (string)this["Name"] ?? ""; }
            set { this["Name"] = value; }
        }

        /// <summary>
        /// Description
        /// </summary>
        [PersistentProperty("Description", System.Data.DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BaseController), "BaseControllerDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Description
        {
            get { return (string)this["Description"] ?? ""; }
            set { this["Description"] = value; }
        }

        /// <summary>
        /// Enabled
        /// </summary>
        [PersistentProperty("Enabled", System.Data.DbType.Boolean, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(BaseController), "BaseControllerEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        public virtual bool Enabled
        {
            // Reads false when unset; `CopyTo` copies it.
            get { return (bool)(this["Enabled"] ?? false); }
            set { this["Enabled"] = value; }
        }

        [PersistentProperty("CertificateSigningStatus", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BaseController), "BaseControllerCertificateSigningStatusToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.UpdateAudit)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual CertificateSigningRequest CertificateSigningStatus
        {
            // Reads the zero value of the enum when unset; `Initialize` sets `None` on new
            // objects.
            get { return (CertificateSigningRequest)(this["CertificateSigningStatus"] ?? (CertificateSigningRequest)0); }
            set { this["CertificateSigningStatus"] = value; }
        }

        /// <summary>
        /// Template
        /// </summary>
        [PersistentProperty("Template", System.Data.DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BaseController), "BaseControllerTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.All)]
        public virtual bool Template
        {
            // When true, `Validate` returns at once and performs none of its checks.
            get { return (bool)(this["Template"] ?? false); }
            set { this["Template"] = value; }
        }

        /// <summary>
        /// TimeZone
        /// </summary>
        [PersistentProperty("TimeZone", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(BaseController), "BaseControllerTimeZoneToolTipText")]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int TimeZone
        {
            // Reads `int.MinValue` when no value is stored, even though the column default is 0.
            // `TimeZoneID` and `TimeZoneKey` map that value to 0.
            get { return (int)(this["TimeZone"] ?? int.MinValue); }
            set { this["TimeZone"] = value; }
        }

        /// <summary>
        /// LastModifiedTime
        /// </summary>
        [PersistentProperty("LastModifiedTime", System.Data.DbType.DateTime, DateTimeKind = DateTimeKind.Utc, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BaseController), "BaseControllerLastModifiedTimeToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.UpdateAudit)]
        public virtual DateTime LastModifiedTime
        {
            // Reads `PlatformValues.MinDate` when unset. The setter stores UTC, and by .NET rules
            // a value of unspecified kind is treated as local time when converted.
            get { return (DateTime)(this["LastModifiedTime"] ?? PlatformValues.MinDate); }
            set { this["LastModifiedTime"] = value.ToUniversalTime(); }
        }

        /// <summary>
        /// LastModifiedByID
        /// </summary>
        [PersistentProperty("LastModifiedByID", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BaseController), "BaseControllerLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.FireForState)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.UpdateAudit)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int LastModifiedByID
        {
            // Reads `int.MinValue` when unset.
            get { return (int)(this["LastModifiedByID"] ?? int.MinValue); }
            set { this["LastModifiedByID"] = value; }
        }

        /// <summary>
        /// Protected
        /// </summary>
        [PersistentProperty("Protected", System.Data.DbType.Boolean, DefaultValue = 0, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(BaseController), "BaseControllerProtectedToolTipText")]
        public virtual bool Protected
        {
            // Reads false when unset.
            get { return (bool)(this["Protected"] ?? false); }
            set { this["Protected"] = value; }
        }

        /// <summary>
        /// FolderID
        /// </summary>
        [PersistentProperty("FolderID", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BaseController), "BaseControllerFolderIDToolTipText")]
        [Configurable(ConfigurableParams.FireForState)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int FolderID
        {
            // Reads `int.MinValue` when unset, although UI validation accepts only 1 and above.
            // `HardwareFolderObjectKey` maps negative values to 0, and `ParentObjectType` treats
            // -1 as having no parent.
            get { return (int)(this["FolderID"] ?? int.MinValue); }
            set { this["FolderID"] = value; }
        }

        /// <summary>
        /// ControllerType
        /// </summary>
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(Controller), "ControllerTypeNameToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [PersistentProperty("ControllerType", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        public override NextGen.Common.SecurityObjectDefinitions.ControllerTypes ControllerType
        {
            // Re-declared to attach persistence and UI metadata; the value is held by the base
            // class.
            get
            {
                return base.ControllerType;
            }
            set
            {
                base.ControllerType = value;
            }
        }

        /// <summary>
        /// Controller OnlineStatus
        /// </summary>
        [PersistentProperty("OnlineStatus", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(Controller), "ControllerOnlineStatusToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.UpdateAudit)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public override NextGen.Common.SecurityObjectDefinitions.OnlineStatus OnlineStatus
        {
            // Re-declared to attach persistence and UI metadata; `Initialize` sets it to -1 on new
            // objects.
            get
            {
                return base.OnlineStatus;
            }
            set
            {
                base.OnlineStatus = value;
            }
        }

        /// <summary>
        /// ClassType from base object
        /// </summary>
        [PersistentProperty("ClassType", System.Data.DbType.String, Size = 300, PrimaryKey = false, Nullable = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreateAudit | NoAuditDetailAttributeOptions.UpdateAudit)]
        public override Type ClassType
        {
            // Reports the runtime type, so each subclass is stored under its own class name.
            // `Initialize` and `Delete` query by that same name.
            get { return GetType(); }
        }

        // Before auditing, makes sure the audit lookup map for this class translates the
        // `TimeZone` ID into the `Name` of the matching `TimeZone` object.
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // The map is registered once per class full name; later calls find it and skip the
            // registration.
            if (!LookupNameWithID.LookupMapExists(ObjectKey.ClassType.FullName))
            {
                AuditLookupIdToNameInfo[] lookUps = new AuditLookupIdToNameInfo[1];
                lookUps[0] = new AuditLookupIdToNameInfo
                {
                    referencedType = typeof(LanneDex.CrossFire.Common.Objects.TimeZone),
                    referenceProperty = "TimeZone",
                    lookupProperty = "ObjectID",
                    nameProperty = "Name"
                };
                LookupNameWithID.AppendLookupMap(ObjectKey.ClassType, lookUps);
            }

            // IDs are turned into names only for `ObjectChanged` messages with field auditing on
            // and both arrays present. `args` is replaced by reference, so the base call receives
            // the converted values.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                // convert ID's to names.
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

    }
}
