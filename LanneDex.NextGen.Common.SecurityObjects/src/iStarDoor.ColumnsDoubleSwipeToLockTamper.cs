using System;
using System.Data;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// class iStarDoor.
	/// </summary>
	public partial class iStarDoor : CC8xDoor, IiStarDoor, IProcessActionable
	{
		/// <summary>
		/// Gets or sets the DoubleSwipePermission property that controls the enabled/disabled state of 2 swipe function.
		/// </summary>
		[PersistentProperty("DoubleSwipePermission", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorDoubleSwipePermissionToolTipText")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.ExcludeFromQuery)]
		public virtual DoubleSwipePermission DoubleSwipePermission
		{
			get
			{
				object value = this["DoubleSwipePermission"];
				// A null column reads as Denied, so a door with no stored value never allows the
				// two-swipe function.
				return value == null ? DoubleSwipePermission.Denied : (DoubleSwipePermission)value;
			}

			set
			{
				// The enum is stored as its int value to match the Int32 column. The getter
				// unboxes it straight back to the enum, so the enum must keep an int underlying
				// type.
				this["DoubleSwipePermission"] = (int)value;
			}
		}

		/// <summary>
		/// Gets or sets the Double swipe priority (when the iStar door is secure and another valid credential must be swiped at another door within a time period. 
		/// A value given to the door by the unlock logic. The higher the number, the higher the door's priority. 
		/// Doors with a high priority (a large number) control which doors are unlocked and which ones are not when a credential is allowed at a door. 
		/// The highest-priority numbers are given to fire doors or fire aisle doors when they are unlocked. 
		/// If two doors are competing to unlock to open a common area, the highest-priority number is granted.
		/// </summary>
		[PersistentProperty("DoubleSwipePriority", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 75)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorDoubleSwipePriorityToolTipText")]
        [ControlIntegerRangeValidation(0, 200)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
		[UserSelectable]
		public virtual int DoubleSwipePriority
		{
			get
			{
				object value = this["DoubleSwipePriority"];
				// A null column reads as int.MinValue, not the persisted default of 75. That value
				// lies outside the 0 to 200 range allowed in the editor, so callers must treat it
				// as "unset" and not as a very low priority.
				return value == null ? int.MinValue : (int)value;
			}

			set
			{
				// Unlike the schedule and group ids, int.MinValue is not turned into null here.
				// The value is stored exactly as given, so the range limit is applied only by the
				// user interface validation.
				this["DoubleSwipePriority"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the Double swipe relock_schedule_id (timespec id) when the iStar door is secure and another valid credential must be swiped at another door within a time period. 
		/// Leave blank if you do not want to have a schedule defined without a value. When given a value, the double-swipe feature executes only when this schedule is true.
		/// </summary>
		[PersistentProperty("DoubleSwipeRelockScheduleID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorDoubleSwipeRelockScheduleIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		[Configurable(ConfigurableParams.Import)]
		public virtual int DoubleSwipeRelockScheduleID
		{
			get
			{
				object value = this["DoubleSwipeRelockScheduleID"];
				// A null column means no relock schedule is set, and the getter reports it as
				// int.MinValue. Callers must test for int.MinValue before treating this as a
				// schedule id.
				return value == null ? int.MinValue : (int)value;
			}

			set
			{
				int i = value;
				// int.MinValue is the "no schedule" marker. It is stored as null so the column
				// stays empty rather than holding a real number. For example, setting int.MinValue
				// stores null, and the getter then reads it back as int.MinValue, so the sentinel
				// round-trips.
				if (i == int.MinValue)
				{
					this["DoubleSwipeRelockScheduleID"] = null;
				}
				else
				{
					this["DoubleSwipeRelockScheduleID"] = i;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets the DoubleSwipe personnel_group_id (iStarGroup ID). 
		/// The iStarDoor requires that a valid credential must be swiped and it is a member of the personnel group specified by this field and within a time period that a second swipe of any credential is required. 
		/// Leave blank to have no double-swipe personnel group.
		/// </summary>
		[PersistentProperty("DoubleSwipePersonnelGroupID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorDoubleSwipePersonnelGroupIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]		
        [Configurable(ConfigurableParams.Import)]
		public virtual int DoubleSwipePersonnelGroupID
		{
			get
			{
				object value = this["DoubleSwipePersonnelGroupID"];
				// An empty column reads as int.MinValue, which means no double-swipe personnel
				// group. Test for it before looking the group up.
				return value == null ? int.MinValue : (int)value;
			}

			set
			{
				int i = value;
				// Same sentinel rule as the relock schedule. int.MinValue clears the group and
				// stores null, and any other value is stored as given, with no check that the
				// group exists.
				if(i == int.MinValue)
				{
					this["DoubleSwipePersonnelGroupID"] = null;
				}
				else
				{
					this["DoubleSwipePersonnelGroupID"] = i;
				}
			}
		}

		/// <summary>
		/// Gets or sets the second DoubleSwipe personnel_group_id (iStarGroup ID). 
		/// The iStarDoor requires that a valid credential must be swiped and it is a member of the personnel group specified by this field and within a time period that a second swipe of any credential is required. 
		/// Leave blank to have no double-swipe personnel group.
		/// </summary>
		[PersistentProperty("DoubleSwipePersonnelGroup2ID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorDoubleSwipePersonnelGroup2IDToolTipText")]
	    [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		[Configurable(ConfigurableParams.Import)]
		public virtual int DoubleSwipePersonnelGroup2ID
		{
			get
			{
				object value = this["DoubleSwipePersonnelGroup2ID"];
				// An empty second group reads as int.MinValue, so both group slots share the same
				// "not set" value.
				return value == null ? int.MinValue : (int)value;
			}

			set
			{
				int i = value;
				// Same null mapping as the first group. int.MinValue clears the second group, and
				// both groups are cleared and set independently of each other.
				if (i == int.MinValue)
				{
					this["DoubleSwipePersonnelGroup2ID"] = null;
				}
				else
				{
					this["DoubleSwipePersonnelGroup2ID"] = i;
				}
			}
		}
		
		/// <summary>
		/// Gets or sets a DoubleSwipeStatus.
		/// </summary>
		[PersistentProperty("DoubleSwipeStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorDoubleSwipeStatusToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.ExcludeFromQuery)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditCommand)]
		public virtual DoubleSwipeStatus DoubleSwipeStatus
		{
			get
			{
				object value = this["DoubleSwipeStatus"];
				// Null reads as SecondSwipeNotRequired, so a door with no recorded status does not
				// wait for a second swipe.
				return value == null ? DoubleSwipeStatus.SecondSwipeNotRequired : (DoubleSwipeStatus)value;
			}

			set
			{
				// Stored as an int to match the Int32 column, and read back by unboxing to the
				// enum.
				this["DoubleSwipeStatus"] = (int)value;
			}
		}
		
		/// <summary>
		/// Gets or sets a ClusterID.
		/// </summary>
		[PersistentProperty("ClusterID", DbType.Int32, Nullable = true, IsIndex = false)]
        [Configurable(ConfigurableParams.Import)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorClusterIDToolTipText")]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
		public virtual int ClusterID
		{
			get
			{
				object value = this["ClusterID"];
				// A null column reads as int.MinValue. That lies below the validated minimum of 1,
				// so it can only mean "no cluster", never a real cluster number.
				return value == null ? int.MinValue : (int)value;
			}

			set
			{
				// The value is stored as given, and int.MinValue is not mapped to null. Only the
				// getter treats a null column as unset.
				this["ClusterID"] = value;
			}
		}

		/// <summary>
		/// Gets or sets a DoorIntrusionZoneStatus.
		/// </summary>
		[PersistentProperty("DoorIntrusionZoneStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorDoorIntrusionZoneStatusToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.ExcludeFromQuery)]
        [Configurable(ConfigurableParams.LiveMonitoring | ConfigurableParams.NotSuppressAudit)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditCommand | NoAuditDetailAttributeOptions.AuditConfiguration)]
		public virtual IntrusionZoneStatusValues DoorIntrusionZoneStatus
		{
			get
			{
				object value = this["DoorIntrusionZoneStatus"];
				// Null reads as Open, so a missing live value is shown to operators as an open
				// zone.
				return value == null ? IntrusionZoneStatusValues.Open : (IntrusionZoneStatusValues)value;
			}

			set
			{
				// Stored as an int to match the Int32 column, and read back by unboxing to the
				// enum.
				this["DoorIntrusionZoneStatus"] = (int)value;
			}
		}
		
		/// <summary>
		/// Gets or sets a InstrusionZoneDisplayName.
		/// </summary>
		[PersistentProperty("ReaderDisplayName", DbType.String, Size = 16, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(iStarDoor), "iStarDoorInstrusionZoneDisplayNameToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [UserSelectable]
		public virtual string InstrusionZoneDisplayName
		{
			get
			{
				object value = this["InstrusionZoneDisplayName"];
				// Null reads as an empty string, so callers never receive null. The column holds
				// at most 16 characters.
				return value == null ? string.Empty : (string)value;
			}

			set
			{
				this["InstrusionZoneDisplayName"] = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a CrashBarChangeTime.
		/// </summary>
		[PersistentProperty("CrashBarChangeTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "CrashBarChangeTimeToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 10000)]
		[UserSelectable]
		public virtual int CrashBarChangeTime
		{
			get
			{
				object value = this["CrashBarChangeTime"];
				// A null column reads as int.MinValue instead of the persisted default of 0.
				// Callers must check for it before using the value, because it lies outside the
				// valid 0 to 10000 range.
				return value == null ? int.MinValue : (int)value;
			}

			set
			{
				this["CrashBarChangeTime"] = value; 
			}
		}
		
		/// <summary>
		/// Gets or sets a BondSensorChangeTime.
		/// </summary>
		[PersistentProperty("BondSensorChangeTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorBondSensorChangeTimeToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 10000)]
		[UserSelectable]
		public virtual int BondSensorChangeTime
		{
			get
			{
				object value = this["BondSensorChangeTime"];
				// Same rule as the crash bar time: null reads as int.MinValue, which lies outside
				// 0 to 10000, so test for it before use.
				return value == null ? int.MinValue : (int)value;
			}

			set
			{
				this["BondSensorChangeTime"] = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a LatchBoltChangeTime.
		/// </summary>
		[PersistentProperty("LatchBoltChangeTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorLatchBoltChangeTimeToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 10000)]
		[UserSelectable]
		public virtual int LatchBoltChangeTime
		{
			get
			{
				object value = this["LatchBoltChangeTime"];
				// Null reads as int.MinValue, outside the validated 0 to 10000 range, and means no
				// value has been stored.
				return value == null ? int.MinValue : (int)value;
			}

			set
			{
				this["LatchBoltChangeTime"] = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a CamSensorChangeTime.
		/// </summary>
		[PersistentProperty("CamSensorChangeTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorCamSensorChangeTimeToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 10000)]
		[UserSelectable]
		public virtual int CamSensorChangeTime
		{
			get
			{
				object value = this["CamSensorChangeTime"];
				// Null reads as int.MinValue, outside the validated 0 to 10000 range, and means no
				// value has been stored.
				return value == null ? int.MinValue : (int)value;
			}

			set
			{
				this["CamSensorChangeTime"] = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a DSMSideAChangeTime.
		/// </summary>
		[PersistentProperty("DSMSideAChangeTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorDSMSideAChangeTimeToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 10000)]
		[UserSelectable]
		public virtual int DSMSideAChangeTime
		{
			get
			{
				object value = this["DSMSideAChangeTime"];
				// Null reads as int.MinValue, outside the validated 0 to 10000 range, and means no
				// value has been stored.
				return value == null ? int.MinValue : (int)value;
			}

			set
			{
				this["DSMSideAChangeTime"] = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a DSMSideBChangeTime.
		/// </summary>
		[PersistentProperty("DSMSideBChangeTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorDSMSideBChangeTimeToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 10000)]
		[UserSelectable]
		public virtual int DSMSideBChangeTime
		{
			get
			{
				object value = this["DSMSideBChangeTime"];
				// Null reads as int.MinValue, outside the validated 0 to 10000 range, and means no
				// value has been stored.
				return value == null ? int.MinValue : (int)value;
			}

			set
			{
				this["DSMSideBChangeTime"] = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a RTEChangeTime.
		/// </summary>
		[PersistentProperty("RTEChangeTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorRTEChangeTimeToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(0, 10000)]
        [UserSelectable]
		public virtual int RTEChangeTime
		{
			get
			{
				object value = this["RTEChangeTime"];
				// Null reads as int.MinValue, outside the validated 0 to 10000 range, and means no
				// value has been stored.
				return value == null ? int.MinValue : (int)value;
			}

			set
			{
				this["RTEChangeTime"] = value;
			}
		}
		
		/// <summary>
		/// Gets or sets a DoorOpenAlarmStatus.
		/// </summary>
		[PersistentProperty("DoorOpenAlarmStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorOpenAlarmStatusToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.ExcludeFromQuery)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditCommand)]
		public virtual AdvancedDoorAlarmState DoorOpenAlarmStatus
		{
			get
			{
				object value = this["DoorOpenAlarmStatus"];
				// Null reads as Reset, so a missing status is shown as no active door-open alarm.
				return value == null ? AdvancedDoorAlarmState.Reset : (AdvancedDoorAlarmState)value;
			}

			set
			{
				// Stored as an int to match the Int32 column, and read back by unboxing to
				// AdvancedDoorAlarmState.
				this["DoorOpenAlarmStatus"] = (int)value;
			}
		}
		
		/// <summary>
		/// Gets or sets a LockUnsecuredStatus.
		/// </summary>
		[PersistentProperty("LockUnsecuredStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorLockUnsecuredStatusToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.ExcludeFromQuery)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditCommand)]
        public virtual AdvancedDoorAlarmState LockUnsecuredStatus
		{
			get
			{
				object value = this["LockUnsecuredStatus"];
				// Null reads as Reset, so a missing status is shown as no active lock-unsecured
				// alarm.
				return value == null ? AdvancedDoorAlarmState.Reset : (AdvancedDoorAlarmState)value;
			}

			set
			{
				this["LockUnsecuredStatus"] = (int)value;
			}
		}
		
		/// <summary>
		/// Gets or sets a LockTamperStatus.
		/// </summary>
		[PersistentProperty("LockTamperStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorLockTamperStatusToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.ExcludeFromQuery)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditCommand)]
        public virtual AdvancedDoorAlarmState LockTamperStatus
		{
			get
			{
				object value = this["LockTamperStatus"];
				// Null reads as Reset, so a missing status is shown as no active lock-tamper
				// alarm.
				return value == null ? AdvancedDoorAlarmState.Reset : (AdvancedDoorAlarmState)value;
			}
			
			set
			{
				// Stored as an int to match the Int32 column, and read back by unboxing to
				// AdvancedDoorAlarmState.
				this["LockTamperStatus"] = (int)value;
			}
		}
	}
}
