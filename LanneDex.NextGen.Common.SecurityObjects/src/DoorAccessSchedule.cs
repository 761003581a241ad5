/*
 * Stores one persisted access-schedule entry that ties a door or elevator parent to a TimeSpec
 * schedule, a door side and an access method. A single stored AccessMethod integer backs both
 * DoorMethod and ElevatorMethod, and ParentClassType decides which of the two is in effect.
 * Initialize gives new objects default values. Validate first copies the parent's ID and type from
 * the Aggregate for new objects, then checks the method range for that parent type and then the
 * side. ObjectAuditInfo takes the base audit record and rewrites it so the entry is logged against
 * its parent object. Persistent properties read and write through the base indexer and return
 * fixed fallback values when nothing is stored.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	[LookUpID(typeof(TimeSpec), "ScheduleObjectKey", "ScheduleID", "ObjectID", "Name")]
	[Guid("56934495-d0cf-4cc6-a90e-5062558e2603")]
	[PersistentClass("DoorAccessSchedule", false)]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[ClassDescription(typeof(DoorAccessSchedule), "DoorAccessScheduleDescription")]
	public class DoorAccessSchedule : DataServiceObject, IDoorAccessSchedule, IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
		/// <summary>
		/// Builds a TimeSpec key from ScheduleID only when the ID is positive. An unset ID reads as
		/// int.MinValue, so the getter traces and returns null for it. The setter ignores null, so
		/// ScheduleID keeps its current value in that case.
		/// </summary>
		public ObjectKey ScheduleObjectKey
		{
			get
			{
				if (this.ScheduleID > 0)
				{
					return new ObjectKey(typeof(TimeSpec), new object[]
					{
						this.ScheduleID
					});
				}
				Utilities.XFFormattedTrace(DoorAccessSchedule._traceSwitch, TraceLevel.Verbose, "Bad ScheduleID in DoorAccessSchedule", Array.Empty<object>());
				return null;
			}
			set
			{
				if (value != null)
				{
					// Takes the key's first value as the schedule ID. A boxed value that is not an
					// int throws InvalidCastException here.
					this.ScheduleID = (int)value.Values[0];
				}
			}
		}

		/// <summary>
		/// The backing field is also overwritten by ObjectAuditInfo with the parent's key.
		/// </summary>
		public virtual ObjectKey SourceKey
		{
			get
			{
				return this._sourceKey;
			}
			set
			{
				this._sourceKey = value;
			}
		}

		/// <summary>
		/// Both setters below write the same AccessMethod field. The elevator assignment therefore
		/// replaces the door one unless ParentClassType is ISCDoor at that moment.
		/// </summary>
		protected override void Initialize(bool loadContainer)
		{
			// An object not yet saved may have no ObjectKey, so the trace logs 0 instead of an ID.
			Utilities.XFFormattedTrace(DoorAccessSchedule._traceSwitch, TraceLevel.Verbose, "In DoorAccessSchedule Initialize. ID: {0}", new object[]
			{
				base.ObjectKey == null ? 0 : base.ObjectKey.Values[0]
			});
			if (base.State == ObjectState.New)
			{
				this.ScheduleID = 2;
				this.DoorMethod = DoorAccessMethod.CardOnly;
				this.ElevatorMethod = ElevatorAccessMethod.CardOnly;
			}
		}

		[UserSelectable(UserSelectableParams.Userselectable)]
		[UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox")]
		[PropertyCacheEnabled("AccessMethod,DoorMethod")]
		[ConfigurableAttribute(ConfigurableParams.MakeBrowsable | ConfigurableParams.MakeEditable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		public DoorAccessMethod DoorMethod
		{
			// Reads the shared AccessMethod integer as a door method. It returns 0 when the stored
			// value is not positive or when the parent is an Elevator. Example: a stored 7 with an
			// ISCDoor parent reads as 7 here, while ElevatorMethod reads 0 for the same value.
			get
			{
				if ((int)this.AccessMethod <= 0 || this.ParentClassType == typeof(Elevator))
				{
					return 0;
				}
				return (DoorAccessMethod)this.AccessMethod;
			}
			set
			{
				// Writes to an Elevator parent are dropped, so an elevator entry cannot take a
				// door-only method through this property.
				if (this.ParentClassType != typeof(Elevator))
				{
					this["AccessMethod"] = (int)value;
				}
			}
		}

		[UserSelectable(UserSelectableParams.Userselectable)]
		[UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox")]
		[PropertyCacheEnabled("AccessMethod,ElevatorMethod")]
		[ConfigurableAttribute(ConfigurableParams.MakeBrowsable | ConfigurableParams.MakeEditable)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		public ElevatorAccessMethod ElevatorMethod
		{
			get
			{
				// Only values 1 to 5 are valid elevator methods. A stored 6 or higher is door-only
				// and reads as 0, as does any value when the parent is ISCDoor.
				if ((int)this.AccessMethod <= 0 || (int)this.AccessMethod >= 6 || this.ParentClassType == typeof(ISCDoor))
				{
					return 0;
				}
				return (ElevatorAccessMethod)this.AccessMethod;
			}
			set
			{
				if (this.ParentClassType != typeof(ISCDoor))
				{
					this["AccessMethod"] = (int)value;
				}
			}
		}

		protected override void Validate()
		{
			Utilities.XFFormattedTrace(DoorAccessSchedule._traceSwitch, TraceLevel.Verbose, "In DoorAccessSchedule Validate. ID: {0}", new object[]
			{
				base.ObjectKey == null ? 0 : base.ObjectKey.Values[0]
			});
			// A new entry takes its parent identity from the Aggregate. Without an Aggregate the
			// save is rejected with NullAggregate.
			if (base.State == ObjectState.New)
			{
				if (base.Aggregate == null)
				{
					Utilities.XFTrace(DoorAccessSchedule._traceSwitch, TraceLevel.Error, new object[]
					{
						"Aggregate not set for DoorAccessSchedule."
					});
					throw new DataServiceException("NullAggregate", base.ClassType)
					{
						ReasonCode = DataServiceLayerExceptionCode.BussinessProxy
					};
				}
				// The parent ID is the first value of the aggregate's key, cast to int.
				this.ParentID = (int)base.Aggregate.ObjectKey.Values[0];
				this.ParentClassType = base.Aggregate.ObjectKey.ClassType;
			}
			// Door parents accept methods 1 to 8. A stored 0, a negative value or 9 reaches the
			// default case and throws BadAccessMethod. Parents other than ISCDoor and Elevator,
			// including a null type, skip the method check.
			if (this.ParentClassType == typeof(ISCDoor))
			{
				switch ((int)this.DoorMethod)
				{
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
					break;
				default:
					Utilities.XFTrace(DoorAccessSchedule._traceSwitch, TraceLevel.Error, new object[]
					{
						"Bad AccessMethod for DoorAccessSchedule."
					});
					throw new DataServiceException("BadAccessMethod", base.ClassType)
					{
						ReasonCode = DataServiceLayerExceptionCode.BussinessProxy
					};
				}
			}
			else if (this.ParentClassType == typeof(Elevator))
			{
				// The ElevatorMethod getter already maps 6 and higher to 0, so a door-only value
				// stored on an elevator entry fails here.
				switch ((int)this.ElevatorMethod)
				{
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
					break;
				default:
					Utilities.XFTrace(DoorAccessSchedule._traceSwitch, TraceLevel.Error, new object[]
					{
						"Bad AccessMethod for DoorAccessSchedule."
					});
					throw new DataServiceException("BadAccessMethod", base.ClassType)
					{
						ReasonCode = DataServiceLayerExceptionCode.BussinessProxy
					};
				}
			}
			// Side must be exactly Entrance or Exit. An unset Side reads as 0 through its getter.
			if (this.Side != DoorSideValue.Entrance && this.Side != DoorSideValue.Exit)
			{
				Utilities.XFTrace(DoorAccessSchedule._traceSwitch, TraceLevel.Error, new object[]
				{
					"Bad Door Side Value for DoorAccessSchedule."
				});
				throw new DataServiceException("BadDoorSideValue", base.ClassType)
				{
					ReasonCode = DataServiceLayerExceptionCode.BussinessProxy
				};
			}
			// Runs only after all local field checks have passed.
			AppServerValidationHelper.ValidateLocalOnlyObject(this);
		}

		/// <summary>
		/// For field-level ObjectChanged audits, IDs in the changed-property list are first turned
		/// into names. The base record is then fetched and re-pointed at the parent object. A null
		/// base record means no audit, so null is returned.
		/// </summary>
		protected override object[] ObjectAuditInfo(string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
			{
				LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
			}
			// Passes false as the last argument here. The fallback in the DataServiceException
			// handler passes the caller's value instead.
			object[] auditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);
			if (auditInfo == null)
			{
				return null;
			}
			try
			{
				string parentName = "";
				int parentPartitionID = 0;
				// parentName is always empty here, so this branch always runs and a non-null _sourceKey
				// is always replaced by the aggregate's or the looked-up parent's key.
				if (this._sourceKey == null || parentName.Length == 0)
				{
					// The parent is taken from the Aggregate when one is present. Otherwise it is
					// found by ParentClassType and ParentID. If that lookup finds nothing, the
					// base record is returned unchanged.
					if (base.Aggregate != null)
					{
						this._sourceKey = base.Aggregate.ObjectKey;
						parentName = (string)base.Aggregate.Property["Name"];
						if (base.Aggregate.Property.Contains("PartitionID"))
						{
							parentPartitionID = (int)base.Aggregate.Property["PartitionID"];
						}
					}
					else
					{
						ObjectKey key = new ObjectKey(this.ParentClassType, new object[]
						{
							this.ParentID
						});
						IDataServiceObject dataServiceObject = ClientServerConnection.Instance.FindObject(key) as IDataServiceObject;
						if (dataServiceObject == null)
						{
							return auditInfo;
						}
						parentName = (string)dataServiceObject.Property["Name"];
						this._sourceKey = dataServiceObject.ObjectKey;
						if (dataServiceObject.Property.Contains("PartitionID"))
						{
							parentPartitionID = (int)dataServiceObject.Property["PartitionID"];
						}
					}
				}
				else if (this._sourceKey != null && this._sourceKey.Tag.ContainsKey("PartitionID"))
				{
					parentPartitionID = (int)this._sourceKey.Tag["PartitionID"];
				}
				// Slot 16 receives Side and AccessMethod, formatted and joined with a comma.
				auditInfo[16] = string.Format("{0}, {1}", this.Side, this.AccessMethod);
				// The entry's own values in slots 11, 12 and 19 are copied to slots 14, 15 and 20
				// first. Slots 11 to 13 are then overwritten with the parent's class name, Guid
				// and name. Doing these steps in the other order would lose the original values.
				auditInfo[14] = auditInfo[11];
				auditInfo[15] = auditInfo[12];
				auditInfo[20] = auditInfo[19];
				auditInfo[11] = this._sourceKey.ClassType.FullName;
				auditInfo[12] = this._sourceKey.Guid;
				auditInfo[13] = parentName;
				// Slot 19 is replaced only when the parent has a positive PartitionID. Otherwise
				// it keeps the base value that was already copied to slot 20.
				if (parentPartitionID > 0)
				{
					auditInfo[19] = parentPartitionID;
				}
				// Sets the message ID from the message type and 1000101, and clears slot 9 to
				// Guid.Empty.
				auditInfo[5] = JournalFormatObjects.FormatId(messageType, 1000101);
				auditInfo[9] = Guid.Empty;
			}
			catch (DataServiceException)
			{
				// A DataServiceException during rewriting falls back to a fresh, unmodified base
				// record. XML, InvalidOperation and Argument exceptions suppress the audit by
				// returning null.
				return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
			}
			catch (XmlException)
			{
				return null;
			}
			catch (InvalidOperationException)
			{
				return null;
			}
			catch (ArgumentException)
			{
				return null;
			}
			return auditInfo;
		}

		/// <summary>
		/// Copies only the method that matches this entry's parent type, plus the schedule key and
		/// side. ParentID and ParentClassType are not copied. If ScheduleID is not positive, the
		/// copied key is null, and the target's setter then keeps the target's own schedule ID.
		/// </summary>
		public override void CopyTo(IDataServiceObject newObject)
		{
			IDoorAccessSchedule doorAccessSchedule = newObject as IDoorAccessSchedule;
			if (this.ParentClassType == typeof(ISCDoor))
			{
				doorAccessSchedule.DoorMethod = this.DoorMethod;
			}
			else if (this.ParentClassType == typeof(Elevator))
			{
				doorAccessSchedule.ElevatorMethod = this.ElevatorMethod;
			}
			doorAccessSchedule.ScheduleObjectKey = this.ScheduleObjectKey;
			doorAccessSchedule.Side = this.Side;
		}

		public DoorAccessSchedule()
		{
		}

		/// <summary>
		/// Generated on save. An unsaved object has no stored value and reads as int.MinValue.
		/// </summary>
		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
		[ToolTipText(typeof(DoorAccessSchedule), "DoorAccessScheduleObjectIDToolTipText")]
		[ControlIntegerRangeValidation(-2147483648L, 2147483647L)]
		public virtual int ObjectID
		{
			get
			{
				object obj = this["ObjectID"];
				if (obj == null)
				{
					return int.MinValue;
				}
				return (int)obj;
			}
		}

		[PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
		[ToolTipText(typeof(DoorAccessSchedule), "DoorAccessScheduleProtectedToolTipText")]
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
			set
			{
				this["Protected"] = value;
			}
		}

		[DynamicView(typeof(DoorAccessSchedule), DynamicViewColumnType.Detail, DateTimeKind = DateTimeKind.Local)]
		[ConfigurableAttribute(ConfigurableParams.HideInConfigTool)]
		[PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		[ToolTipText(typeof(DoorAccessSchedule), "DoorAccessScheduleLastModifiedTimeToolTipText")]
		public virtual DateTime LastModifiedTime
		{
			get
			{
				object obj = this["LastModifiedTime"];
				if (obj == null)
				{
					return PlatformValues.MinDate;
				}
				return (DateTime)obj;
			}
			set
			{
				// The value is converted to UTC before it is stored, matching the UTC persistence
				// setting. An unset value reads as PlatformValues.MinDate.
				value = value.ToUniversalTime();
				this["LastModifiedTime"] = value;
			}
		}

		[PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
		[ConfigurableAttribute(ConfigurableParams.HideInConfigTool)]
		[ToolTipText(typeof(DoorAccessSchedule), "DoorAccessScheduleLastModifiedByIDToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.All)]
		[ControlIntegerRangeValidation(1L, 2147483647L)]
		public virtual int LastModifiedByID
		{
			get
			{
				object obj = this["LastModifiedByID"];
				if (obj == null)
				{
					// An unset value reads as int.MinValue, which lies outside the declared range
					// of 1 and up.
					return int.MinValue;
				}
				return (int)obj;
			}
			set
			{
				this["LastModifiedByID"] = value;
			}
		}

		[ConfigurableAttribute(ConfigurableParams.HideInConfigTool)]
		[PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
		[ControlIntegerRangeValidation(1L, 2147483647L)]
		[ToolTipText(typeof(DoorAccessSchedule), "DoorAccessSchedulePartitionIDToolTipText")]
		public virtual int PartitionID
		{
			get
			{
				object obj = this["PartitionID"];
				if (obj == null)
				{
					return int.MinValue;
				}
				return (int)obj;
			}
			set
			{
				this["PartitionID"] = value;
			}
		}

		[ToolTipText(typeof(DoorAccessSchedule), "DoorAccessScheduleTemplateToolTipText")]
		[PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false)]
		public virtual bool Template
		{
			get
			{
				object obj = this["Template"];
				if (obj == null)
				{
					return false;
				}
				return (bool)obj;
			}
			set
			{
				this["Template"] = value;
			}
		}

		[ConfigurableAttribute(ConfigurableParams.HideInConfigTool)]
		[PersistentProperty("ScheduleID", DbType.Int32, IsIndex = false)]
		[ControlIntegerRangeValidation(1L, 2147483647L)]
		[ToolTipText(typeof(DoorAccessSchedule), "DoorAccessScheduleScheduleIDToolTipText")]
		public virtual int ScheduleID
		{
			get
			{
				// An unset value reads as int.MinValue. ScheduleObjectKey treats that value as bad
				// and returns null for it.
				object obj = this["ScheduleID"];
				if (obj == null)
				{
					return int.MinValue;
				}
				return (int)obj;
			}
			set
			{
				this["ScheduleID"] = value;
			}
		}

		[PersistentProperty("Side", DbType.Int32, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(DoorAccessSchedule), "DoorAccessScheduleSideToolTipText")]
		public virtual DoorSideValue Side
		{
			get
			{
				object obj = this["Side"];
				if (obj == null)
				{
					return 0;
				}
				return (DoorSideValue)obj;
			}
			set
			{
				this["Side"] = (int)value;
			}
		}

		[ToolTipText(typeof(DoorAccessSchedule), "DoorAccessScheduleParentClassTypeToolTipText")]
		[PersistentProperty("ParentClassType", DbType.String, Size = 300, Nullable = true, IsIndex = false)]
		public virtual Type ParentClassType
		{
			get
			{
				object obj = this["ParentClassType"];
				// The type is stored as its full name and resolved through TypeManager. A missing
				// value or a value that is not a string reads as null.
				if (obj != null && obj.GetType() == typeof(string))
				{
					return TypeManager.Instance[(string)obj];
				}
				return null;
			}
			set
			{
				if (value.FullName != null)
				{
					// Stores the full name string, not the Type object. A type whose FullName is
					// null is stored as null.
					this["ParentClassType"] = value.FullName;
					return;
				}
				this["ParentClassType"] = null;
			}
		}

		[ToolTipText(typeof(DoorAccessSchedule), "DoorAccessScheduleParentIDToolTipText")]
		[PersistentProperty("ParentID", DbType.Int32, Nullable = false, IsIndex = false)]
		[ConfigurableAttribute(ConfigurableParams.HideInConfigTool)]
		[ControlIntegerRangeValidation(0L, 2147483647L)]
		public virtual int ParentID
		{
			get
			{
				object obj = this["ParentID"];
				if (obj == null)
				{
					return int.MinValue;
				}
				return (int)obj;
			}
			set
			{
				this["ParentID"] = value;
			}
		}

		[ToolTipText(typeof(DoorAccessSchedule), "DoorAccessScheduleAccessMethodToolTipText")]
		[UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox")]
		[PersistentProperty("AccessMethod", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[UserSelectable(UserSelectableParams.False)]
		public virtual AccessMethod AccessMethod
		{
			// This is the single integer behind both DoorMethod and ElevatorMethod. An unset value
			// reads as 0, which both views report as 0, so Validate rejects it for door and
			// elevator parents.
			get
			{
				object obj = this["AccessMethod"];
				if (obj == null)
				{
					return 0;
				}
				return (AccessMethod)obj;
			}
			set
			{
				this["AccessMethod"] = (int)value;
			}
		}

		/// <summary>
		/// One switch shared by every instance and used for all trace output in this class.
		/// </summary>
		private static TraceSwitch _traceSwitch = new TraceSwitch("DoorAccessSchedule", "DoorAccessSchedule Trace Switch");

		/// <summary>
		/// Marked as a data member, so it is serialized with the object. It is set through
		/// SourceKey or replaced by ObjectAuditInfo.
		/// </summary>
		[DataMember]
		private ObjectKey _sourceKey;
	}
}
