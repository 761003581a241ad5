/*
 * Defines a persistent clearance entry that ties one door, door group, elevator or elevator group
 * to a parent clearance or custom clearance, together with a schedule and, for elevators, a floor
 * or floor group. Each integer ID property reads and writes a named slot through the base indexer
 * and returns Int32.MinValue when that slot is null, so the rest of the class tests for a target
 * with "> 0". The ObjectKey properties wrap those same slots for selection controls. Validate runs
 * before a save, copies the parent's ID and name from Aggregate, and enforces the allowed
 * combinations. ObjectAuditInfo reshapes the base audit record so that it names the parent
 * clearance, or the personnel record that owns a custom clearance. SyncApplyChangeFailed turns
 * foreign-key failures raised during synchronization into readable messages.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Runtime.Serialization;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using TORLEVO.Enterprise.Common.Services;
using static LanneDex.CrossFire.Common.Shared.Utilities;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	// Each LookUpID attribute pairs a key property with the ID column behind it and the lookup
	// columns ObjectID and Name. Group is listed three times because door groups, elevator groups
	// and floor groups share one class. The two properties named in ObjectKeyTagProperties are
	// kept only in the indexer and are reset to 0 by Initialize.
	[LookUpID(typeof(Clearance), "ClearanceKey", "ClearanceID", "ObjectID", "Name")]
	[LookUpID(typeof(Door), "DoorKey", "DoorID", "ObjectID", "Name")]
	[LookUpID(typeof(TimeSpec), "ScheduleKey", "ScheduleID", "ObjectID", "Name")]
	[LookUpID(typeof(Elevator), "ElevatorKey", "ElevatorID", "ObjectID", "Name")]
	[LookUpID(typeof(Floor), "FloorKey", "FloorID", "ObjectID", "Name")]
	[LookUpID(typeof(Group), "DoorGroupKey", "DoorGroupID", "ObjectID", "Name")]
	[LookUpID(typeof(Group), "ElevatorGroupKey", "ElevatorGroupID", "ObjectID", "Name")]
	[LookUpID(typeof(Group), "FloorGroupKey", "FloorGroupID", "ObjectID", "Name")]
    [CLSCompliant(false)]
    [ObjectKeyTagProperties("ProcessingOrder", "NumberOfChangesThisTransaction")]
    [ForceDirtyOnAggregate]
    [System.Runtime.InteropServices.Guid("fb289c90-3a79-4ede-a6c2-38e51e1dea4d")]
	#region ClearanceItem
	[PersistentClass("ClearanceItem", false)]
    [ClassDescription(typeof(ClearanceItem),"ClearanceItemDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	public class ClearanceItem : DataServiceObject, IClearanceItem, ISynchronizationLinkTable
	{
		#region Members
        // A generated field to optimize the retrieval of the DSO for ItemTarget calculation. Never delete manually.
        private DataServiceObject _itemDso;
        /// <summary>
        /// Edited as a range through a selection control. Its getter and setter go through the
        /// ClearanceID slot, which Validate overwrites from the parent aggregate anyway.
        /// </summary>
        [LanneDex.CrossFire.Common.Shared.UserSelectable(UserSelectableParams.ReadWrite)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[PropertyCacheEnabled("ClearanceID")]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemClearanceNameToolTipText")]
		[Configurable(ConfigurableParams.Range)]
        public virtual ObjectKey ClearanceKey
		{
			// When the slot is null the key is built with 0, so a selection control sees a key
			// that matches no object instead of a null key.
			get { return new ObjectKey(typeof(Clearance), new object[] { (this["ClearanceID"] == null ? 0 : this["ClearanceID"]) }); }
			// The setter casts the first key value to int without any null or range check, so the
			// key it receives must carry an int in position 0.
			set { this.ClearanceID = (int)value.Values[0]; }
		}
        /// <summary>
        /// Unlike ClearanceKey, this key is nullable: clearing the selection nulls the DoorID
        /// column rather than storing 0.
        /// </summary>
        [LanneDex.CrossFire.Common.Shared.UserSelectable(UserSelectableParams.IsNullable)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[PropertyCacheEnabled("DoorID")]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemDoorNameToolTipText")]
		[Configurable(ConfigurableParams.Required)]
        public virtual ObjectKey DoorKey
		{
			get 
			{
				// A null DoorID becomes a key holding 0. The DoorID property itself would report
				// Int32.MinValue for the same state.
				return new ObjectKey(typeof(Door), new object[] { (this["DoorID"] == null ? 0 : this["DoorID"]) });
			}
			set 
			{
				// A null key, a null value array, a null first value, or an ID of 0 or below all
				// count as "no door". For example, a key holding -1 results in SetNull("DoorID").
				if(value == null || value.Values == null || value.Values[0] == null || (int)value.Values[0] <= 0)
				{
					// The column is nulled instead of being written as 0, so DoorID later reads as
					// Int32.MinValue and every "> 0" test in this class treats the item as having
					// no door.
					this.SetNull("DoorID");
					// Return early so the assignment in the else branch never runs for an empty
					// selection.
					return;
				}
				else
				{
				this.DoorID = (int)value.Values[0];
				}
			}
		}
        [LanneDex.CrossFire.Common.Shared.UserSelectable(UserSelectableParams.IsNullable)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[PropertyCacheEnabled("ScheduleID")]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemScheduleNameToolTipText")]
        public virtual ObjectKey ScheduleKey
		{
			// The schedule key follows the same null-to-0 rule as the other keys, but it wraps the
			// TimeSpec type.
			get { return new ObjectKey(typeof(TimeSpec), new object[] { (this["ScheduleID"] == null ? 0 : this["ScheduleID"]) }); }
			// The setter has no empty-selection branch: the first key value must be an int, and it
			// is written straight into ScheduleID.
			set { this.ScheduleID = (int)value.Values[0]; }
		}
        [LanneDex.CrossFire.Common.Shared.UserSelectable(UserSelectableParams.IsNullable)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[PropertyCacheEnabled("ElevatorID")]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemElevatorNameToolTipText")]
		[Configurable(ConfigurableParams.Required)]
        public virtual ObjectKey ElevatorKey
		{
			get 
			{
				return new ObjectKey(typeof(Elevator), new object[] { (this["ElevatorID"] == null ? 0 : this["ElevatorID"]) });
			}
			set 
			{
				// Same empty-selection rule as DoorKey. Values of 0 or below, or missing values,
				// null the ElevatorID column.
				if(value == null || value.Values == null || value.Values[0] == null || (int)value.Values[0] <= 0)
				{
					this.SetNull("ElevatorID");
					return;
				}
				else
				{
				this.ElevatorID = (int)value.Values[0];
				}
			}
		}
        [LanneDex.CrossFire.Common.Shared.UserSelectable(UserSelectableParams.IsNullable)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[PropertyCacheEnabled("FloorID")]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemFloorNameToolTipText")]
		[Configurable(ConfigurableParams.Required)]
        public virtual ObjectKey FloorKey
		{
			get 
			{
				return new ObjectKey(typeof(Floor), new object[] { (this["FloorID"] == null ? 0 : this["FloorID"]) });
			}
			set 
			{
				if(value == null || value.Values == null || value.Values[0] == null || (int)value.Values[0] <= 0)
				{
					this.SetNull("FloorID");
					return;
				}
				else
				{
				this.FloorID = (int)value.Values[0];
				}
			}
		}
        [LanneDex.CrossFire.Common.Shared.UserSelectable(UserSelectableParams.IsNullable)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[PropertyCacheEnabled("DoorGroupID")]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemDoorNameToolTipText")]
		[Configurable(ConfigurableParams.Required)]
        public virtual ObjectKey DoorGroupKey
		{
			get 
			{
				// Door groups are Group objects, so the key type is Group and not Door. Only the
				// column name tells a door group apart from the other two group kinds.
				return new ObjectKey(typeof(Group), new object[] { (this["DoorGroupID"] == null ? 0 : this["DoorGroupID"]) });
			}
			set 
			{
				if(value == null || value.Values == null || value.Values[0] == null || (int)value.Values[0] <= 0)
				{
					this.SetNull("DoorGroupID");
					return;
				}
				else
				{
				this.DoorGroupID = (int)value.Values[0];
				}
			}
		}
        [LanneDex.CrossFire.Common.Shared.UserSelectable(UserSelectableParams.IsNullable)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[PropertyCacheEnabled("ElevatorGroupID")]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemElevatorNameToolTipText")]
		[Configurable(ConfigurableParams.Required)]
        public virtual ObjectKey ElevatorGroupKey
		{
			get 
			{
				// Elevator groups share the Group type. ItemTarget and the deletion audit name
				// give this column priority over DoorGroupID.
				return new ObjectKey(typeof(Group), new object[] { (this["ElevatorGroupID"] == null ? 0 : this["ElevatorGroupID"]) });
			}
			set 
			{
				if(value == null || value.Values == null || value.Values[0] == null || (int)value.Values[0] <= 0)
				{
					this.SetNull("ElevatorGroupID");
					return;
				}
				else
				{
				this.ElevatorGroupID = (int)value.Values[0];
				}
			}
		}
        [LanneDex.CrossFire.Common.Shared.UserSelectable(UserSelectableParams.IsNullable)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
		[PropertyCacheEnabled("FloorGroupID")]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemFloorNameToolTipText")]
		[Configurable(ConfigurableParams.Required)]
        public virtual ObjectKey FloorGroupKey
		{
			get 
			{
				// Floor groups also resolve to Group. Validate rejects a floor group unless an
				// elevator or elevator group is also set.
				return new ObjectKey(typeof(Group), new object[] { (this["FloorGroupID"] == null ? 0 : this["FloorGroupID"]) });
			}
			set 
			{
				if(value == null || value.Values == null || value.Values[0] == null || (int)value.Values[0] <= 0)
				{
					this.SetNull("FloorGroupID");
					return;
				}
				else
				{
				this.FloorGroupID = (int)value.Values[0];
				}
			}
		}

		/// <summary>
		/// Parent clearance name captured by Validate from the aggregate. ObjectAuditInfo falls
		/// back to it when it cannot read a name from Parent.
		/// </summary>
		[DataMember]
        private string _clearanceName;
		/// <summary>
		/// Returns an empty string instead of null when nothing has been stored. Its value comes
		/// from _name, which ObjectAuditInfo fills with a compound description when the item is
		/// deleted.
		/// </summary>
		public virtual string Name
		{
			get
			{
				// Callers of Name never receive null, even before any audit has set the field.
				if (_name == null)
				{
					return "";
				}
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		/// <summary>
		/// Holds the text built from the door, group, elevator, floor and schedule names during a
		/// delete audit. Name reads it back.
		/// </summary>
		[DataMember]
        private string _name;
		/// <summary>
		/// The parent is loaded on demand from ClearanceID. The getter therefore has a side effect:
		/// it stores the found object in Aggregate, which Validate, the delete methods and
		/// ObjectAuditInfo also read.
		/// </summary>
		public IClearance Parent
		{
			get
			{
				// Only a missing aggregate triggers the lookup. An aggregate that is already set
				// is never replaced here, even when it is not a Clearance.
				if (Aggregate == null)
				{
					// The lookup asks for a Clearance with the stored ClearanceID and passes false
					// as the last argument. The "as" cast leaves Aggregate null when the result is
					// not a DataServiceObject.
					Aggregate = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Clearance), new object[] { ClearanceID }, false) as DataServiceObject;
				}
				// When Aggregate is not an IClearance, for example another kind of parent, this
				// returns null even though Aggregate itself is set.
				return Aggregate as IClearance;
			}
		}
        /// <summary>
        /// Has no PersistentProperty attribute, so it lives only in the indexer. It is one of the
        /// two values listed in ObjectKeyTagProperties on the class.
        /// </summary>
        [PropertyCacheEnabled("")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreAddress | NoAuditDetailAttributeOptions.KeepPrivate)]
        [Configurable(ConfigurableParams.Range)]
		public int ProcessingOrder
		{
			get 
			{ 
				// The slot is null until Initialize or a caller sets it, so an unset value reads
				// as 0.
				object value = this["ProcessingOrder"];
				if (value != null) 
				{
					return (int)value; 
				}
				else
				{
					// 0 is both the unset value and the value Initialize writes.
					return 0; 
				}
			}
			set 
			{ 
				this["ProcessingOrder"] = value; 
			}
		}
        /// <summary>
        /// A per-transaction counter held in the indexer like ProcessingOrder. It reads 0 when
        /// unset and is reset to 0 by Initialize.
        /// </summary>
        [PropertyCacheEnabled("")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreAddress | NoAuditDetailAttributeOptions.KeepPrivate)]
        [Configurable(ConfigurableParams.Range)]
		public int NumberOfChangesThisTransaction
		{
			get 
			{ 
				object value = this["NumberOfChangesThisTransaction"];
				if (value != null) 
				{
					return (int)value; 
				}
				else
				{
					return 0; 
				}
			}
			set 
			{ 
				this["NumberOfChangesThisTransaction"] = value; 
			}
		}

        /// <summary>
        /// An accessor that provides the dynamicdataprovider with information on what we are targetting. It can be the door or the elevator
        /// On a multistation system, this can be an important task to gather information about a door that could be on any of the ten stations
        /// Therefore we have to dynamically figure out where the door is.
        /// </summary>
        public DataServiceObject ItemTarget
        {
            get
            {
                // The lookup runs only while _itemDso is null. If no target is found the field
                // stays null, so the next read tries again.
                if (_itemDso == null)
                {
                    // door
                    if (this.DoorID > 0)
                    {
                        // A door wins over every other target, because the checks run in the order
                        // door, group, elevator.
                        _itemDso = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Door), this.DoorID), false) as DataServiceObject;
                    }
                    // door group
                    else if (this.ElevatorGroupID > 0 || this.DoorGroupID > 0)
                    {
                        // When both group columns are positive, ElevatorGroupID is used. For
                        // example, ElevatorGroupID 7 and DoorGroupID 3 look up Group 7.
                        _itemDso = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Group), this.ElevatorGroupID > 0 ? this.ElevatorGroupID : this.DoorGroupID), false) as DataServiceObject;
                    }
                    // elevator
                    else if (this.ElevatorID > 0)
                    {
                        // An elevator is reached only when no door and no group is set. Floors and
                        // floor groups are never returned as the target.
                        _itemDso = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Elevator), this.ElevatorID), false) as DataServiceObject;
                    }
                }
                // Once an object has been found it is returned on every later read without
                // checking the ID columns again.
                return _itemDso;
            }
        }

		/// <summary>
		/// Primary key, generated by the data layer on insert, with no setter here.
		/// </summary>
		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey=true, AutoGenerated=true, IsIndex=true)]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemObjectIDToolTipText")]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual int ObjectID
		{
			get { 
				object value = this["ObjectID"];
				if (value == null) 
				{
					// Int32.MinValue marks an item that has not been assigned an ObjectID, which
					// is normally the case before its first save.
					return Int32.MinValue; 
				}
				else
				{
					return (int)value; 
				}
			}
		}

		[PersistentProperty("GUID", DbType.Guid, AutoGenerated=true, IsIndex=false)]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemGUIDToolTipText")]
		public virtual Guid GUID
		{
			get { 
				object value = this["GUID"];
				if (value == null) 
				{
					return new Guid("00000000000000000000000000000000"); 
				}
				else
				{
					return (Guid)value; 
				}
			}
			set
			{
				this["GUID"] = value;
			}
		}

		/// <summary>
		/// Not nullable, with a default of false in the mapping. The getter also reports false if
		/// the slot is still null.
		/// </summary>
		[PersistentProperty("Protected", DbType.Boolean, Nullable=false, IsIndex=false, DefaultValue=false)]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemProtectedToolTipText")]
		public virtual bool Protected
		{
			get { 
				object value = this["Protected"];
				if (value == null) 
				{
					// An unset slot reads as false, matching the column default.
					return false; 
				}
				else
				{
					return (bool)value; 
				}
			}
			set
			{
				this["Protected"] = value;
			}
		}

		/// <summary>
		/// Stored as UTC, and shown in the dynamic view converted to local time.
		/// </summary>
		[PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable=true, IsIndex=false, DateTimeKind=DateTimeKind.Utc)]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemLastModifiedTimeToolTipText")]
		[Configurable(ConfigurableParams.Info)]
		[DynamicView(typeof(ClearanceItem), DynamicViewColumnType.AlarmHelp | DynamicViewColumnType.Other, DateTimeKind=DateTimeKind.Local)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreAddress | NoAuditDetailAttributeOptions.KeepPrivate)]
		public virtual DateTime LastModifiedTime
		{
			get 
			{ 
				object value = this["LastModifiedTime"];
				if (value == null) 
				{
				  // A null column is reported as PlatformValues.MinDate rather than as an
				  // exception or DateTime.MinValue.
				  return PlatformValues.MinDate; 
				}
				else
				{
					return (DateTime)value; 
				}
			}

			set 
			{ 
				// ToUniversalTime treats a value whose Kind is Unspecified as local time. A value
				// that is already UTC is left as it is.
				value = value.ToUniversalTime();
				this["LastModifiedTime"] = value; 
			}
		}

		/// <summary>
		/// The mapping defaults this column to 1, and validation accepts only values of 1 or more.
		/// An unset slot still reads as Int32.MinValue.
		/// </summary>
		[PersistentProperty("LastModifiedByID", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue=1)]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemLastModifiedByIDToolTipText")]
		[Configurable(ConfigurableParams.Info)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreAddress | NoAuditDetailAttributeOptions.KeepPrivate)]
		[ControlIntegerRangeValidation(1, Int32.MaxValue)]
		public virtual int LastModifiedByID
		{
			get { 
				object value = this["LastModifiedByID"];
				if (value == null) 
				{
				  // Int32.MinValue is the sentinel that every integer column of this class uses
				  // for null.
				  return Int32.MinValue; 
				}
				else
				{
					return (int)value; 
				}
			}

			set 
			{ 
				this["LastModifiedByID"] = value; 
			}
		}

		/// <summary>
		/// Validation requires 1 or more. Validate copies the parent aggregate's ObjectID into this
		/// property before every save, so whatever a caller wrote is replaced.
		/// </summary>
		[PersistentProperty("ClearanceID", DbType.Int32, IsIndex=false)]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemClearanceIDToolTipText")]
		[Configurable(ConfigurableParams.Info)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[ControlIntegerRangeValidation(1, Int32.MaxValue)]
		public virtual int ClearanceID
		{
			get { 
				object value = this["ClearanceID"];
				if (value == null) 
				{
				  // A null ClearanceID reads as Int32.MinValue. Parent then looks up a Clearance
				  // with that value.
				  return Int32.MinValue; 
				}
				else
				{
					return (int)value; 
				}
			}

			set 
			{ 
				this["ClearanceID"] = value; 
			}
		}

		/// <summary>
		/// Nullable target column. Validation allows 0, but every check in this class tests "&gt;
		/// 0", so both 0 and null mean "no door".
		/// </summary>
		[PersistentProperty("DoorID", DbType.Int32, Nullable=true, IsIndex=false)]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemDoorIDToolTipText")]
        [Configurable(ConfigurableParams.Info)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        [ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public virtual int DoorID
		{
			get { 
				object value = this["DoorID"];
				if (value == null) 
				{
				  // Int32.MinValue for null is what lets "DoorID > 0" skip items that have no
				  // door.
				  return Int32.MinValue; 
				}
				else
				{
					return (int)value; 
				}
			}

			set 
			{ 
				this["DoorID"] = value; 
			}
		}

		/// <summary>
		/// One of the four target columns counted by Validate, which demands that exactly one of
		/// them be positive.
		/// </summary>
		[PersistentProperty("DoorGroupID", DbType.Int32, Nullable=true, IsIndex=false)]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemDoorGroupIDToolTipText")]
		[Configurable(ConfigurableParams.Info)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[ControlIntegerRangeValidation(0, Int32.MaxValue)]
		public virtual int DoorGroupID
		{
			get { 
				object value = this["DoorGroupID"];
				if (value == null) 
				{
				  return Int32.MinValue; 
				}
				else
				{
					return (int)value; 
				}
			}

			set 
			{ 
				this["DoorGroupID"] = value; 
			}
		}

		/// <summary>
		/// An elevator item also needs a positive FloorID or FloorGroupID, or
		/// ValidateConflictSchedule rejects it.
		/// </summary>
		[PersistentProperty("ElevatorID", DbType.Int32, Nullable=true, IsIndex=false)]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemElevatorIDToolTipText")]
		[Configurable(ConfigurableParams.Info)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[ControlIntegerRangeValidation(0, Int32.MaxValue)]
		public virtual int ElevatorID
		{
			get { 
				object value = this["ElevatorID"];
				if (value == null) 
				{
				  return Int32.MinValue; 
				}
				else
				{
					return (int)value; 
				}
			}

			set 
			{ 
				this["ElevatorID"] = value; 
			}
		}

		/// <summary>
		/// Takes priority over DoorGroupID in ItemTarget and in the delete audit name.
		/// </summary>
		[PersistentProperty("ElevatorGroupID", DbType.Int32, Nullable=true, IsIndex=false)]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemElevatorGroupIDToolTipText")]
		[Configurable(ConfigurableParams.Info)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[ControlIntegerRangeValidation(0, Int32.MaxValue)]
		public virtual int ElevatorGroupID
		{
			get { 
				object value = this["ElevatorGroupID"];
				if (value == null) 
				{
				  return Int32.MinValue; 
				}
				else
				{
					return (int)value; 
				}
			}

			set 
			{ 
				this["ElevatorGroupID"] = value; 
			}
		}

		/// <summary>
		/// A floor is valid only together with an elevator or elevator group, and never together
		/// with FloorGroupID.
		/// </summary>
		[PersistentProperty("FloorID", DbType.Int32, Nullable=true, IsIndex=false)]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemFloorIDToolTipText")]
		[Configurable(ConfigurableParams.Info)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[ControlIntegerRangeValidation(0, Int32.MaxValue)]
		public virtual int FloorID
		{
			get { 
				object value = this["FloorID"];
				if (value == null) 
				{
				  return Int32.MinValue; 
				}
				else
				{
					return (int)value; 
				}
			}

			set 
			{ 
				this["FloorID"] = value; 
			}
		}

		/// <summary>
		/// A floor group is the alternative to FloorID for elevator items. Exactly one of the two
		/// must be positive for an elevator item.
		/// </summary>
		[PersistentProperty("FloorGroupID", DbType.Int32, Nullable=true, IsIndex=false)]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemFloorGroupIDToolTipText")]
		[Configurable(ConfigurableParams.Info)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[ControlIntegerRangeValidation(0, Int32.MaxValue)]
		public virtual int FloorGroupID
		{
			get { 
				object value = this["FloorGroupID"];
				if (value == null) 
				{
				  return Int32.MinValue; 
				}
				else
				{
					return (int)value; 
				}
			}

			set 
			{ 
				this["FloorGroupID"] = value; 
			}
		}

		/// <summary>
		/// Validation requires 1 or more, and ValidateConflictSchedule rejects every item whose
		/// ScheduleID is not positive.
		/// </summary>
		[PersistentProperty("ScheduleID", DbType.Int32, IsIndex=false)]
		[LanneDex.CrossFire.Common.Shared.ToolTipText(typeof(ClearanceItem), "ClearanceItemScheduleIDToolTipText")]
		[Configurable(ConfigurableParams.Info)]
        [LanneDex.CrossFire.Common.Shared.UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[ControlIntegerRangeValidation(1, Int32.MaxValue)]
		public virtual int ScheduleID
		{
			get { 
				object value = this["ScheduleID"];
				if (value == null) 
				{
				  return Int32.MinValue; 
				}
				else
				{
					return (int)value; 
				}
			}

			set 
			{ 
				this["ScheduleID"] = value; 
			}
		}
        #endregion
        /// <summary>
        /// Handles a failed synchronization change by writing a message into CustomSyncError. An
        /// empty string means that no specific text has been chosen yet.
        /// </summary>
        internal static void SyncApplyChangeFailed(object sender, EventArgs args)
        {
            // The handler relies on receiving ApplyChangeFailedEnhancedEventArgs. Every later step
            // reads from this cast result.
            ApplyChangeFailedEnhancedEventArgs apply = args as ApplyChangeFailedEnhancedEventArgs;

            // Reset to empty and not null, because the check near the end compares against
            // string.Empty to detect errors that no branch handled.
            apply.CustomSyncError = string.Empty;

            // Only SQL Server errors are examined further. Other exception types leave sqle null.
            SqlException sqle = apply.SyncEvent.Error as SqlException;                  // identify sql error
            // Finds the object whose change failed. For this handler that object is cast to
            // ClearanceItem when a foreign-key name matches.
            DataServiceObject dso = SyncConflictUtilities.returnConflictDso(apply);     // what caused violation?

            // With no conflicting object there is no clearance name to report, so only the raw error
            // message is passed through.
            if (dso == null)                                                            // no DSO associated, need to return error
            {
                apply.CustomSyncError = string.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.SqlErrorWithNoDSO, apply.SyncEvent.Error != null ? apply.SyncEvent.Error.Message : string.Empty);
                return;
            }

            // When the error is not an SqlException but an object was found, no branch below runs
            // and CustomSyncError stays empty.
            if (sqle != null)                                                           // catching a sql error
            {                 
                // 547 is the number SQL Server reports for a constraint conflict. The message text
                // then names which foreign key was violated.
                if (sqle.Number == 547)
                {
                    // Each foreign-key check is a separate if, so if a message named more than one
                    // key the last matching block would set the text. The names do not overlap:
                    // "FK_ClearanceItem_FloorID" is not found inside
                    // "FK_ClearanceItem_FloorGroupID".
                    if (sqle.Message.IndexOf("FK_ClearanceItem_DoorID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // what is the name of the associated clearance
                        string name0 = apply.GetName(typeof(Clearance), ((ClearanceItem)dso).ClearanceID);
                        apply.CustomSyncError = string.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ClearanceItemNotReplicateDoor, name0);
                    }
                    if (sqle.Message.IndexOf("FK_ClearanceItem_FloorID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        string name0 = apply.GetName(typeof(Clearance), ((ClearanceItem)dso).ClearanceID);
                        apply.CustomSyncError = string.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ClearanceItemNotReplicateFloor, name0);
                    }

                    if (sqle.Message.IndexOf("FK_ClearanceItem_ElevatorID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        string name0 = apply.GetName(typeof(Clearance), ((ClearanceItem)dso).ClearanceID);
                        apply.CustomSyncError = string.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ClearanceItemNotReplicateElevator, name0);
                    }

                    if (sqle.Message.IndexOf("FK_ClearanceItem_ElevatorGroupID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        string name0 = apply.GetName(typeof(Clearance), ((ClearanceItem)dso).ClearanceID);
                        apply.CustomSyncError = string.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ClearanceItemNotReplicateElevatorGroup, name0);
                    }
                    if (sqle.Message.IndexOf("FK_ClearanceItem_FloorGroupID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        string name0 = apply.GetName(typeof(Clearance), ((ClearanceItem)dso).ClearanceID);
                        apply.CustomSyncError = string.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ClearanceItemNotReplicateFloorGroup, name0);
                    }
                    if (sqle.Message.IndexOf("FK_ClearanceItem_DoorGroupID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        string name0 = apply.GetName(typeof(Clearance), ((ClearanceItem)dso).ClearanceID);
                        apply.CustomSyncError = string.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ClearanceItemNotReplicateDoorGroup, name0);
                    }
                    if (sqle.Message.IndexOf("FK_ClearanceItem_ScheduleID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        string name0 = apply.GetName(typeof(Clearance), ((ClearanceItem)dso).ClearanceID);
                        apply.CustomSyncError = string.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ClearanceItemNotReplicateSchedule, name0);
                    }
                    // A missing parent clearance has no name to look up, so this message uses the
                    // item's own ObjectID instead.
                    if (sqle.Message.IndexOf("FK_ClearanceItem_ClearanceID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        apply.CustomSyncError = string.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.ClearanceItemNotReplicateClearance, dso["ObjectID"]);
                    }

                }

                // Any SQL error left without text, including errors other than 547 and 547 errors
                // naming an unlisted key, gets the generic message with the raw SQL text.
                if (apply.CustomSyncError == string.Empty) // unhandled error.  Handled text is clearly defined "" instead of null.
                {
                    apply.CustomSyncError = string.Format(LanneDex.NextGen.Common.SecurityObjects.Properties.Resources.UnknownSqlError, sqle.Message);
                }
            }
        }

/// <summary>
/// Custom delete code to prevent a ClearanceItem directly from being deleted; this means ClearanceItem will
/// return -1.
/// </summary>
/// <returns>
/// Returning 1 - means that no more deletion code should be run in this DSO.
/// Returning -1 means this DSO follows default delete processing.
/// </returns>
public override int PerformCustomDelete()
{
  // When the parent reports that its delete handles its children, returning 1 stops this item's
  // own delete code so that the parent removes it.
  if(Aggregate != null && Aggregate.DeleteHandlesContainer == true)
  {//Let the parent do the deletes
    return 1;
  }
    // No parent, or a parent that does not handle its children, means the item goes through
    // default delete processing.
    return -1;
}

public override bool DeleteHandlesContainer
{
	get
	{
		// Mirrors the parent's setting, so the flag passes down from a parent that handles its
		// children, and is false when there is no parent.
		return (Aggregate != null && Aggregate.DeleteHandlesContainer == true);
	}
}

        /// <summary>
        /// Additional Initialize Handling
        /// </summary>
        /// <param name="loadContainer">When loading an object, can optimize queries if loadContainer is false; assume that container objects will not be needed.</param>
        protected override void Initialize(bool loadContainer)
        {
            // Both counters start at 0 on every initialization, so an object reused through the
            // data layer does not keep counts from an earlier transaction.
            ProcessingOrder = 0;
            NumberOfChangesThisTransaction = 0;
        }

		/// <summary>
		/// Additional validation.  Will be called before the base class saves data.
		///  Validation - throwing of DataServiceExceptions.  It is up to the class to provide localized error messages
		///  ReasonCode = DataServiceLayerExceptionCode.AdditionalInformationRequired + "ClearanceItem"
		///  ReasonCode = DataServiceLayerExceptionCode.DataIntegrityCheckFailed + "ClearanceItem"
		///  ReasonCode = DataServiceLayerExceptionCode.RelatedObjectMissing + "ClearanceItem"
		///  ReasonCode = DataServiceLayerExceptionCode.OtherConstraintViolation + "ClearanceItem"
		/// </summary>
		protected override void Validate()
		{
            // The parent must be either a Clearance or a CustomClearance. Anything else fails the
            // save with ClearanceItemInvalidParent.
            if (Aggregate != null)
            {
                if (Aggregate is Clearance)
                {
                    // The parent's ID and name are copied on every validation, so ClearanceID
                    // always matches the aggregate that is being saved, whatever value was set
                    // directly.
                    this.ClearanceID = (Aggregate as IClearance).ObjectID;
                    _clearanceName = (Aggregate as IClearance).Name;
                }
                else if (Aggregate is CustomClearance)
                {
                    this.ClearanceID = (Aggregate as ICustomClearance).ObjectID;
                    _clearanceName = (Aggregate as ICustomClearance).Name;
                }
                else
                {
                    // The item's own ObjectID is passed with the error. It is Int32.MinValue when
                    // the item has never been saved.
                    object[] identifierArray = { ObjectID };

				    DataServiceException dse = new DataServiceException("ClearanceItemInvalidParent", typeof(ClearanceItem), identifierArray);
				    dse.ReasonCode = DataServiceLayerExceptionCode.DataIntegrityCheckFailed;
				    throw dse;
                }
            }


            // An item without a parent cannot be saved on its own. It has to be added through a
            // clearance.
            if (Aggregate == null)
				{
					object[] identifierArray = { ObjectID };

					DataServiceException dse = new DataServiceException("ClearanceItemAddingNotAllowed", typeof(ClearanceItem), identifierArray);
					dse.ReasonCode = DataServiceLayerExceptionCode.DataIntegrityCheckFailed;
					throw dse;
				}

			// Counts how many of the four target columns are positive. aggregateTarget keeps the
			// key of the last positive one, which is the only one once count has been checked to
			// be 1.
			int count = 0;
			ObjectKey aggregateTarget = null;
			// Null columns read as Int32.MinValue, so they are never counted. For example, with
			// only ElevatorGroupID 4 set, count becomes 1 and aggregateTarget is ElevatorGroupKey.
			if(DoorID > 0)
			{
					count++;
					aggregateTarget = DoorKey;
			}
			if(DoorGroupID > 0)
			{
					count++;
					aggregateTarget = DoorGroupKey;
			}
			if(ElevatorID > 0)
			{
					count++;
					aggregateTarget = ElevatorKey;
			}
			if(ElevatorGroupID > 0)
			{
					count++;
					aggregateTarget = ElevatorGroupKey;
			}
 			// No door, door group, elevator or elevator group: the item has nothing to grant
 			// access to.
 			if(count == 0)
			{
  				DataServiceException dse = new DataServiceException("NoDoorOrElevatorAssigned", typeof(ClearanceItem), (object[])null);
  				dse.ReasonCode = DataServiceLayerExceptionCode.DataIntegrityCheckFailed;
  				throw dse;
			}
			// Two targets, for example DoorID 2 and ElevatorID 5, give count 2 and are rejected as
			// ambiguous.
			if(count > 1)
			{
  				DataServiceException dse = new DataServiceException("ClearanceItemTypeAmbiguous", typeof(ClearanceItem), (object[])null);
  				dse.ReasonCode = DataServiceLayerExceptionCode.DataIntegrityCheckFailed;
  				throw dse;
			}

			// This check runs before ValidateConflictSchedule, so a door combined with a floor
			// reports FloorButNoElevator and not the more general schedule conflict.
			if((FloorID > 0 || FloorGroupID > 0) && (ElevatorID <= 0 && ElevatorGroupID <= 0))
			{//You cannot have a floor, without an elevator.
  				DataServiceException dse = new DataServiceException("FloorButNoElevator", typeof(ClearanceItem), (object[])null);
  				dse.ReasonCode = DataServiceLayerExceptionCode.DataIntegrityCheckFailed;
  				throw dse;
			}
            // Checks the complete combination, including the schedule, against the short list of
            // allowed shapes.
            ValidateConflictSchedule(this.DoorID, this.DoorGroupID, this.ElevatorID, this.ElevatorGroupID, this.FloorID, this.FloorGroupID, this.ScheduleID);

			// Only in an authorized multi-server setup are the linked objects checked to be on the
			// correct server.
			if(ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized == true)
			{//Make sure this is on the right server
				ObjectKey floorKeyToValidate = null;

				// FloorID is preferred over FloorGroupID. The earlier checks already ensure that
				// at most one of them is positive.
				if(FloorID > 0)
				{
					floorKeyToValidate = FloorKey;
				}
				else if(FloorGroupID > 0)
				{
					floorKeyToValidate = FloorGroupKey;
				}
				// Validates the parent key, the single target key and the schedule key, and adds
				// the floor key when there is one.
				if(floorKeyToValidate == null)
					AppServerReferenceValidationHelper.Instance.ValidateLinkObjectKeys(new ObjectKey[] { Aggregate.ObjectKey, aggregateTarget, ScheduleKey}, this);
				else
					AppServerReferenceValidationHelper.Instance.ValidateLinkObjectKeys(new ObjectKey[] { Aggregate.ObjectKey, aggregateTarget, floorKeyToValidate, ScheduleKey }, this);
			}
		}

		/// <summary>
        /// A clearance item must name exactly one target together with a schedule.  A floor or
        /// floor group requires an elevator or elevator group.
        /// We can do door + schedule
        /// We can do doorgroup + schedule
        /// We can do elevator/elevatorgroup + floor + schedule
        /// We can do elevator/elevatorgroup + floorgroup + schedule
        /// Any other combination is rejected.
        /// </summary>
        /// <param name="d">doorID</param>
        /// <param name="dg">doorgroupID</param>
        /// <param name="e">elevatorID</param>
        /// <param name="eg">elevatorgroupID</param>
        /// <param name="f">floorID</param>
        /// <param name="fg">floorgroupID</param>
        /// <param name="s">scheduleID</param>
        private void ValidateConflictSchedule(int d, int dg, int e, int eg, int f, int fg, int s)
        {
            // Item Ok cases
            if (d > 0 && s > 0 && dg <= 0 && e <= 0 && eg <= 0 && f <= 0 && fg <= 0) { return; }
            // Each accepted case requires a positive schedule and exactly the named target columns
            // positive, with every other column 0 or null. For example, DoorGroupID 9 and
            // ScheduleID 2, with the rest unset, passes here.
            if (dg > 0 && s > 0 && d <= 0 && e <= 0 && eg <= 0 && f <= 0 && fg <= 0) { return; }
            // An elevator must come with exactly one of FloorID or FloorGroupID. ElevatorID 5 with
            // no floor matches none of these lines and is rejected.
            if (e > 0 && f > 0 && s > 0 && d <= 0 && dg <= 0 && eg <= 0 && fg <= 0) { return; }
            if (eg > 0 && f > 0 && s > 0 && d <= 0 && dg <= 0 && e <= 0 && fg <= 0) { return; }
            if (e > 0 && fg > 0 && s > 0 && d <= 0 && dg <= 0 && eg <= 0 && f <= 0) { return; }
            if (eg > 0 && fg > 0 && s > 0 && d <= 0 && dg <= 0 && e <= 0 && f <= 0) { return; }

            // Item Not OK, throw error
            DataServiceException dse = new DataServiceException("ClearanceItemConflictSchedule", typeof(ClearanceItem), (object[])null);
            dse.ReasonCode = DataServiceLayerExceptionCode.DataIntegrityCheckFailed;
            throw dse;

        }

		/// <summary>
		/// Copy data from/To this object that is not handled in the normal DCE column copy processes.
		/// Primarily used to copy any hidden or UI only properties that is tied to this object 
		/// </summary>
		/// <param name="newObject">The target object this clearance item's data will be copied to.</param>
		public override void CopyTo(IDataServiceObject newObject)
		{
			// Accepts any IClearanceItem. Any other object ends with an ArgumentException before
			// anything is copied.
			IClearanceItem target = newObject as IClearanceItem;

			if (target == null)
			{
				throw new ArgumentException("CopyTo of Clearance Item Object did not get an IClearance Object passed in.");
			}

            // Only positive IDs are copied, so the target keeps its existing values for any column
            // that is unset here. A door takes precedence over a door group.
            if (this.DoorID > 0)
            {
                target.DoorID = this.DoorID;
            }
            else if (this.DoorGroupID > 0)
            {
                target.DoorGroupID = this.DoorGroupID;
            }

            if (this.ElevatorID > 0)
            {
                target.ElevatorID = this.ElevatorID;
            }
            else if (this.ElevatorGroupID > 0)
            {
                target.ElevatorGroupID = this.ElevatorGroupID;
            }

            if (this.FloorID > 0)
            {
                target.FloorID = this.FloorID;
            }
            else if (this.FloorGroupID > 0)
            {
                target.FloorGroupID = this.FloorGroupID;
            }

            // A missing schedule is not copied, which leaves the target's ScheduleID unchanged.
            if (this.ScheduleID > 0)
            {
                target.ScheduleID = this.ScheduleID;
            }
		}

        /// <summary>
        /// Replicates the code of a normal object audit class, but uses an extended
        /// tag to retrieve "possibly desired" information.
        /// </summary>
        /// <param name="messageType">Recognized values are "ObjectCreated", "ObjectDeleted" and "ObjectChanged".</param>
        /// <param name="args">Array of PropertyChangedEventArgs containing changes to this object.</param>
        /// <param name="noAuditDetailList">notAuditable property list</param>
        /// <param name="auditProperties">auditable property key list</param>
        /// <param name="enableFieldAudit">flag to indicate whether to run field audit</param>
        /// <param name="enableNoDetailAudit">flag to indicate whether to run no detail audit</param>
        /// <param name="reserved">Unused null.</param>
        /// <returns>The standard complement of audit parameters.</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // this object ("clearance item") can be created/destroyed/changed alongside (or independently of) "personnel custom clearance" objects
            // "clearance item" objects can also be swapped out of base clearances and into the new custom clearance communities, or abandon custom
            // settings and go back to base clearances

            // ignore messages for creation/destruction of this object per se
            if (this.Aggregate != null && this.Aggregate.MarkForDeletion == true)
            {
                //This is happening because of a parent delete, log the parents delete and not the childs.
                return null;
            }
            // These locals gather the target's ID and type name, either from the change list or
            // from the current columns, for the synthetic audit entries built further down.
            int childObjectID = 0;  // identify which end of cleareance is the child (door, elev, floor, etc.)
            string childObjectType = string.Empty;  // store for actual "child" audit string
            string parentObjectType = string.Empty; // store for actual parent audit string
            bool dirtyCleanFlag = ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer;
            string fieldToCompare = string.Empty;
            CustomClearance customClearance = null; // check for personnel clearance parent, use that instead of a normal clearance

            // For changes, the target comes from the change list. fieldToCompare stays empty on
            // this path.
            if (messageType == "ObjectChanged")
            {
                int oldValue = 0;
                string oldObjectType = string.Empty;
                // Every argument is examined, so if several target columns changed at once the
                // last one in the array sets childObjectID and childObjectType.
                foreach (PropertyChangedEventArgs arg in args)
                {
                    // A null OldValue or NewValue leaves the matching local untouched. A door that
                    // has just been cleared sets only the old value.
                    if (arg.Property == "DoorID")
                    {
                        if (arg.OldValue != null)
                        {
                            oldValue = (int)arg.OldValue;
                            oldObjectType = DoorKey.TypeFullName;
                        }

                        if (arg.NewValue != null)
                        {
                            childObjectID = (int)arg.NewValue;
                            childObjectType = DoorKey.TypeFullName;
                        }
                    }
                    else if (arg.Property == "DoorGroupID")
                    {
                        if (arg.OldValue != null)
                        {
                            oldValue = (int)arg.OldValue;
                            oldObjectType = DoorGroupKey.TypeFullName;
                        }

                        if (arg.NewValue != null)
                        {
                            childObjectID = (int)arg.NewValue;
                            childObjectType = DoorGroupKey.TypeFullName;
                        }
                    }
                    else if (arg.Property == "ElevatorID")
                    {
                        if (arg.OldValue != null)
                        {
                            oldValue = (int)arg.OldValue;
                            oldObjectType = ElevatorKey.TypeFullName;
                        }

                        if (arg.NewValue != null)
                        {
                            childObjectID = (int)arg.NewValue;
                            childObjectType = ElevatorKey.TypeFullName;
                        }
                    }
                    else if (arg.Property == "ElevatorGroupID")
                    {
                        if (arg.OldValue != null)
                        {
                            oldValue = (int)arg.OldValue;
                            oldObjectType = ElevatorGroupKey.TypeFullName;
                        }

                        if (arg.NewValue != null)
                        {
                            childObjectID = (int)arg.NewValue;
                            childObjectType = ElevatorGroupKey.TypeFullName;
                        }
                    }
                }
            }
            else
            {
                // assume this is the correct place to find the data
                if (this.DoorID > 0)
                {
                    // Created and deleted items read the current columns in the order door, door
                    // group, elevator, elevator group. The first positive one becomes the child,
                    // and its column name is kept in fieldToCompare.
                    childObjectID = this.DoorID;
                    childObjectType = this.DoorKey.TypeFullName;
                    fieldToCompare = "DoorID";
                }
                else if (this.DoorGroupID > 0)
                {
                    childObjectID = this.DoorGroupID;
                    childObjectType = this.DoorGroupKey.TypeFullName;
                    fieldToCompare = "DoorGroupID";
                }
                else if (this.ElevatorID > 0)
                {
                    childObjectID = this.ElevatorID;
                    childObjectType = this.ElevatorKey.TypeFullName;
                    fieldToCompare = "ElevatorID";
                }
                else if (this.ElevatorGroupID > 0)
                {
                    childObjectID = this.ElevatorGroupID;
                    childObjectType = this.ElevatorGroupKey.TypeFullName;
                    fieldToCompare = "ElevatorGroupID";
                }
            }

            //Determine if our clearance is really a personnel clearance
            customClearance = ClientServerConnection.Instance.FindObject(typeof(CustomClearance), new object[] { ClearanceID }, false) as CustomClearance;

            // The parent counts as a personnel custom clearance if an object of that type exists
            // under ClearanceID.
            if (customClearance != null)
            {//New object created, we are a custom personnel clearance
                // For an item of a custom clearance, deletes and changes produce no audit entry
                // here, and only creations go on.
                if (messageType == "ObjectDeleted" || messageType == "ObjectChanged")
                {//We never want to transact a change, or a delete.  These create a clearance change only
                    return null;
                }
            }

            // special requirement: process change to print clearance items on personnel records
            if (enableFieldAudit == true && messageType == "ObjectCreated" && customClearance != null && args == null)
            {
                // it's a created item, not a changed one
                messageType = "ObjectChanged";
                // A creation under a custom clearance, with field audit on and no change list, is
                // recorded as a change. Two property entries are made up with empty old values:
                // one for ScheduleID and one for the target column found above.
                args = new PropertyChangedEventArgs[2];
                args[0] = new PropertyChangedEventArgs("ScheduleID", "", this.ScheduleID.ToString(), true, true );
                args[1] = new PropertyChangedEventArgs(fieldToCompare, "", childObjectID.ToString(), true, true );

                // convert IDs to names and add to translations hashtable
                if (enableFieldAudit && args != null && auditProperties != null)
                {
                    // ConvertIdsToNames replaces the arguments by ref. Only auditProperties can
                    // stop this call, because the other two conditions are already true at this
                    // point.
                    LanneDex.CrossFire.Common.LogMessageFormats.LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
                }
            }

            // assemble compound name for "ObjectDeleted" conditions - use a key value to determine what we're looking at
            if (messageType == "ObjectDeleted")
            {
                // For deletes, a readable description is built from the names of the linked
                // objects, because the IDs alone are hard to read in the journal.
                string compoundName = string.Empty;
                // A door item becomes "DoorName - ". When the door cannot be found the text stays
                // empty and no name is stored.
                if (this.DoorID > 0)
                {
                    LanneDex.NextGen.Common.SecurityObjects.Door door = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Door), this.DoorID), false) as LanneDex.NextGen.Common.SecurityObjects.Door;
                    if (door != null)
                    {
                        compoundName = door.Name;
                        compoundName += " - ";
                    }
                }
                else if (this.ElevatorGroupID > 0 || this.DoorGroupID > 0)
                {
                    // The group name comes from the elevator group when one is set, and otherwise
                    // from the door group, matching ItemTarget.
                    LanneDex.CrossFire.Common.Objects.Group group = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Group), this.ElevatorGroupID > 0 ? this.ElevatorGroupID : this.DoorGroupID), false) as LanneDex.CrossFire.Common.Objects.Group;
                    if (group != null)
                    {
                        compoundName = group.Name;
                        compoundName += " - ";
                    }

                    // Floor details are added only for elevator groups. FloorID is preferred over
                    // FloorGroupID, and each name is followed by a space.
                    if (this.ElevatorGroupID > 0)
                    {
                        if (this.FloorID > 0)
                        {
                            LanneDex.NextGen.Common.SecurityObjects.Floor floor = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Floor), this.FloorID), false) as LanneDex.NextGen.Common.SecurityObjects.Floor;
                            if (floor != null)
                            {
                                compoundName += floor.Name + " ";
                            }
                        }
                        else if (this.FloorGroupID > 0)
                        {
                            group = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Group), this.FloorGroupID), false) as LanneDex.CrossFire.Common.Objects.Group;
                            if (group != null)
                            {
                                compoundName += group.Name + " ";
                            }
                        }
                    }
                }
                else if (this.ElevatorID > 0)
                {
                    // An elevator item with floor "3" gives "ElevatorName - 3 ". Nothing is added
                    // when the elevator itself cannot be found.
                    LanneDex.NextGen.Common.SecurityObjects.Elevator elevator = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Elevator), this.ElevatorID), false) as LanneDex.NextGen.Common.SecurityObjects.Elevator;
                    if (elevator != null)
                    {
                        compoundName = elevator.Name;
                        compoundName += " - ";
                        // Floor lookups happen only inside the elevator branch, so a missing
                        // elevator also drops the floor part.
                        if (this.FloorID > 0)
                        {
                            LanneDex.NextGen.Common.SecurityObjects.Floor floor = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Floor), this.FloorID), false) as LanneDex.NextGen.Common.SecurityObjects.Floor;
                            if (floor != null)
                            {
                                compoundName += floor.Name + " ";
                            }
                        }
                        else if (this.FloorGroupID > 0)
                        {
                            LanneDex.CrossFire.Common.Objects.Group group = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Group), this.FloorGroupID), false) as LanneDex.CrossFire.Common.Objects.Group;
                            if (group != null)
                            {
                                compoundName += group.Name + " ";
                            }
                        }
                    }

                }

                // Door or Elevator + floor? etc.
                if (compoundName != string.Empty)
                {
                    // Stored in _name, so Name returns the compound text from now on. An empty
                    // compound name leaves _name unchanged.
                    _name = compoundName;

                    if (this.ScheduleID > 0)
                    {
                        // The schedule name is appended directly after the trailing space or dash.
                        // For example, "Lift A - 3 " followed by schedule "Weekdays" gives "Lift A
                        // - 3 Weekdays".
                        CrossFire.Common.Objects.ScheduleItem scheduleItem = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(CrossFire.Common.Objects.ScheduleItem), this.ScheduleID), false) as CrossFire.Common.Objects.ScheduleItem;
                        if (scheduleItem != null)
                        {
                            _name += scheduleItem.Name;
                        }
                    }
                }
            }
            
            // go eat the basic audit form return values linking to the "base" clearance
            Object[] audit = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            // The base method can decline to audit. That result is passed through without being
            // reshaped.
            if (audit == null)
            {
                return null;
            }

            // Later steps overwrite fixed positions of the base audit array. Only the exception
            // types caught below are handled, and only a DataServiceException falls back to the
            // unmodified base result.
            try
            {
                // For custom clearances the entry is attributed to the personnel record that owns
                // the clearance, and the custom clearance becomes the child object.
                if (customClearance != null)
                {

                    // for personnel clearances, the "child" object identifiers and actual "this" object identifiers are mixed.
                    // everything behind the "Object Changed" line needs to obtain it's information from the customclearance parent, otherwise
                    // the audit won't construct correctly.  Yes, it sucks a lot.

                    // update "Personnel" info
                    audit[11] = typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName;

                    // Calculating the personnels name is an expensive operation so do it once.
                    Personnel personnel = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Personnel), customClearance.PersonnelID), false) as Personnel;
                    // The person's GUID, name and partition replace the values at positions 12, 13
                    // and 19, next to the Personnel type name written at 11.
                    if (personnel != null)
                    {
                        audit[12] = personnel.GUID;
                        audit[13] = personnel.Name;
                        audit[19] = personnel.PartitionID;
                    }
                    else
                    {
                        // No owning personnel record can be found, so no entry is produced at all
                        // rather than a partly rewritten one.
                        return null;
                    }

                    // update "child" object info
                    audit[16] = customClearance.Name;
                    // The child positions take the custom clearance type, GUID and partition,
                    // beside its name at position 16.
                    audit[14] = typeof(PersonnelCustomClearance).FullName;
                    audit[15] = customClearance.GUID;

                    audit[20] = customClearance.PartitionID;

                }
                else
                {

                    // Starts from the name captured in Validate. The parent's current name
                    // replaces it below when the parent can be loaded.
                    string derivedClearanceName = this._clearanceName;
                    ObjectKey parentKey = null;
                    // _clearanceName is null when Validate has not run on this instance, so it is
                    // turned into an empty string before Length is read.
                    if (derivedClearanceName == null)
                    {
                        derivedClearanceName = "";
                    }

                    // Stays 0 unless the parent supplies a partition. A value of 0 leaves the base
                    // partition entries alone.
                    int newPartitionId = 0;

                    // delete case for items splitting off to PersonnelClearances is a pain; handle it specially
                    if (this.Parent != null && this.Parent.ObjectID != 0)
                    {
                        // Reading Parent can load the Clearance into Aggregate. A parent whose
                        // ObjectID is 0 is skipped.
                        derivedClearanceName = this.Parent.Name;
                        parentKey = this.Parent.ObjectKey;
                        newPartitionId = this.Parent.PartitionID;
                    }
                    else if (parentKey != null && parentKey.Tag.ContainsKey("PartitionID"))
                    {
                        newPartitionId = (int)parentKey.Tag["PartitionID"];
                    }

                    // Without a parent key or a usable name, the base audit is returned as it
                    // came, naming only this item.
                    if (parentKey == null || derivedClearanceName.Length == 0)
                    {
                        return audit;
                    }

                    // update (already created and stored) types and info
                    if (parentObjectType == string.Empty)
                    {
                        // parentObjectType is not assigned earlier in this method, so it always
                        // takes the parent key's class name here.
                        parentObjectType = parentKey.ClassType.FullName;
                    }

                    // The order matters: the item's own type, GUID, name and partition at 11, 12,
                    // 13 and 19 are first copied into the child positions 14, 15, 16 and 20, and
                    // only then are they overwritten with the parent's values.
                    audit[16] = audit[13];            // update "base clearance name"
                    audit[14] = audit[11];
                    audit[15] = audit[12];
                    audit[20] = audit[19];

                    // The parent clearance takes the main object positions, so the journal lists
                    // the entry under the clearance and this item becomes its detail.
                    audit[11] = parentObjectType;
                    audit[12] = parentKey.Guid;
                    audit[13] = derivedClearanceName;

                    // note the new partitions for this one
                    if (newPartitionId > 0)
                    {
                        // Both partition positions take the parent's partition, so the entry is
                        // filed where the clearance lives.
                        audit[19] = newPartitionId;     // partitionID property
                        audit[18] = newPartitionId;     // D.V.partitionID value
                    }
                }

                // correct the format of the string applied to the "child" item over "this" object
                if (audit[16] != null && ((string)audit[16]).Length > 0)
                {
                    // A non-empty child name at position 16 selects the format that includes the
                    // child. The cast assumes that position holds a string or null.
                    audit[5] = JournalFormatObjects.FormatId(messageType, 1000100);
                }
                else
                {
                    // Without a child name the other format is used.
                    audit[5] = JournalFormatObjects.FormatId(messageType, 1000101);
                }

				// Don't use an operator on this change.  Only the identity of the user counts
				audit[9] = System.Guid.Empty;
 
            }
            catch (DataServiceException)
            {
                // if all else fails, resort to normal "audit" method
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (System.Xml.XmlException)
            {
                // XML errors while building the entry produce null, the same result as the earlier
                // paths that drop this item's entry.
                return null;
            }
            catch (InvalidOperationException)
            {
                // Invalid operations are handled like the XML case and produce no entry.
                return null;
            }
            catch (System.ArgumentException)
            {
                // Argument errors, including those thrown by lookups, also produce no entry.
                return null;
            }

            // Reached only after the array has been rewritten for a custom clearance or for a
            // parent clearance.
            return audit;
        }

		#region ISynchronizationLinkTable Members

		/// <summary>
		/// During synchronization this item serves as its own link object for the master, with no
		/// separate copy created.
		/// </summary>
		DataServiceObject ISynchronizationLinkTable.NewLinkForMaster
		{
			get { return this; }
		}

		#endregion
	}
	#endregion
}
