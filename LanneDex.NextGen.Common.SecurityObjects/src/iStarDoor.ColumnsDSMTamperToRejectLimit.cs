/*
 * Defines a set of persisted door settings on the partial iStarDoor class: alarm enable states,
 * tamper and reject-limit status, maintenance and reporting flags, conditional access settings and
 * secondary reader IDs. Every property keeps its value in the object's string-keyed indexer, using
 * the property name as the key, and every getter turns a null entry into a fallback value so
 * callers never unbox null. Enum setters write the underlying int, and the getters unbox that int
 * straight back to the enum type. The attributes describe each property's column, tooltip, UI
 * control, editability, audit handling and integer range to the wider framework, while the
 * accessors themselves check nothing. The properties do not read one another, so they can be set
 * in any order.
 */
using System;
using System.Runtime.Serialization;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Data;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// The software object representation of an Intelligent Starpoint Door.
    /// </summary>
    public partial class iStarDoor : CC8xDoor, IiStarDoor
    {
        /// <summary>
        /// Gets or sets the current DSM (door status monitoring) tamper status.
        /// </summary>
        /// <value>The DSM tamper status.</value>
        [PersistentProperty("DSMTamperStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorDSMTamperStatusToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Editable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreNullableType)]
        public virtual AdvancedDoorAlarmState DSMTamperStatus
        {
            // Reads the boxed value stored under the property name; a null entry means nothing has
            // been stored yet, and returning Off avoids unboxing null, which would throw
            // NullReferenceException.
            get
            {
                object a = this["DSMTamperStatus"];
                if (a == null)
                {
                    return AdvancedDoorAlarmState.Off;
                }

                // Unboxing works only when the stored object is the enum itself or its underlying
                // integer type, which the setter's int conversion provides. Enum casts do not
                // check range, so a stored int with no named member comes back as an unnamed enum
                // value rather than failing.
                return (AdvancedDoorAlarmState)a;
            }
            set
            {
                // Stores the plain integer so the value matches the Int32 column declared above
                // and can be unboxed again by the getter.
                this["DSMTamperStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the enable status for DSM (door status monitoring) tamper alarms.
        /// </summary>
        /// <value>The enable status for DSM tamper alarms.</value>
        [PersistentProperty("DSMTamperAlarmsEnable", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 2)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorDSMTamperAlarmsEnableStatusToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Editable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreNullableType)]
        public virtual AdvancedDoorAlarmStatus DSMTamperAlarmsEnableStatus
        {
            get
            {
                // The indexer key here is the property name, DSMTamperAlarmsEnableStatus, not the
                // column name DSMTamperAlarmsEnable in PersistentProperty; the getter and setter
                // must keep using the same key for a value to round-trip.
                object o = this["DSMTamperAlarmsEnableStatus"];
                if (o == null)
                {
                    // Disable is only the in-memory answer for a missing entry; any stored int,
                    // whatever its value, is returned through the cast below instead.
                    return AdvancedDoorAlarmStatus.Disable;
                }

                return (AdvancedDoorAlarmStatus)o;
            }
            set
            {
                this["DSMTamperAlarmsEnableStatus"] = (int)value; ;
            }
        }

        /// <summary>
        /// Gets or sets the enable status for door open tamper alarms.
        /// </summary>
        /// <value>The enable status for door open tamper alarms.</value>
        [PersistentProperty("DoorOpenTamperAlarmsEnable", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 2)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorOpenTamperAlarmsEnableStatusToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Editable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreNullableType)]
        public virtual AdvancedDoorAlarmStatus DoorOpenTamperAlarmsEnableStatus
        {
            get
            {
                // Same null-fallback pattern as the other enable-status properties; the lookup
                // yields object so that "not set" can be told apart from a stored member.
                object o = this["DoorOpenTamperAlarmsEnableStatus"];
                if (o == null)
                {
                    return AdvancedDoorAlarmStatus.Disable;
                }

                return (AdvancedDoorAlarmStatus)o;
            }
            set
            {
                // Writing any member, Disable included, leaves a non-null int in the store, so
                // afterwards the getter no longer takes its fallback branch.
                this["DoorOpenTamperAlarmsEnableStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the enable status for lock unsecured alarms.
        /// </summary>
        /// <value>The enable status for lock unsecured alarms.</value>
        [PersistentProperty("LockUnsecuredAlarmsEnable", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 2)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorLockUnsecuredAlarmsEnableStatusToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Editable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreNullableType)]
        public virtual AdvancedDoorAlarmStatus LockUnsecuredAlarmsEnableStatus
        {
            get
            {
                object o = this["LockUnsecuredAlarmsEnableStatus"];
                if (o == null)
                {
                    return AdvancedDoorAlarmStatus.Disable;
                }
                // A non-null entry that is not a boxed int or AdvancedDoorAlarmStatus makes this
                // unbox throw InvalidCastException, so anything writing this key directly must
                // store an int.
                return (AdvancedDoorAlarmStatus)o;
            }
            set
            {
                this["LockUnsecuredAlarmsEnableStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the enable status for Door lock tamper alarms.
        /// </summary>
        /// <value>The enable status for Door lock tamper alarms.</value>
        [PersistentProperty("LockTamperAlarmsEnable", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 2)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorLockTamperAlarmsEnableStatusToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Editable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreNullableType)]
        public virtual AdvancedDoorAlarmStatus LockTamperAlarmsEnableStatus
        {
            get
            {
                object o = this["LockTamperAlarmsEnableStatus"];
                if (o == null)
                {
                    // Reading an unset lock tamper entry gives Disable without writing anything
                    // back, so the entry stays null until the setter runs.
                    return AdvancedDoorAlarmStatus.Disable;
                }
                return (AdvancedDoorAlarmStatus)o;
            }
            set
            {
                this["LockTamperAlarmsEnableStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets a value controlling whether 'alarms' deemed as non-cirtical will be reported.
        /// </summary>
        /// <value><c>true</c> if [report non alarms]; otherwise, <c>false</c>.</value>
        [PersistentProperty("ReportNonAlarms", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorReportNonAlarmsToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        [UserSelectable(UserSelectableParams.False)]
        public virtual bool ReportNonAlarms
        {
            get
            {
                // Unlike the enum properties, this value is kept as a boxed bool, matching the
                // Boolean column, so the unbox below expects a bool and not an int.
                object o = this["ReportNonAlarms"];
                if (o == null)
                {
                    // An unset entry reads as false, so non-critical reports stay off until true
                    // is stored.
                    return false;
                }
                return (bool)o;
            }
            set
            {
                // The bool goes in as-is; no integer conversion is needed because the getter
                // unboxes to bool.
                this["ReportNonAlarms"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the request to exit enable status.
        /// </summary>
        /// <value>The request to exit enable status.</value>
        [PersistentProperty("RTEEnable", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 2)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorRTEEnableStatusToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Editable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreNullableType)]
        public virtual AdvancedDoorAlarmStatus RTEEnableStatus
        {
            get
            {
                object o = this["RTEEnableStatus"];
                if (o == null)
                {
                    // Disable is returned for a missing request-to-exit entry, the same fallback
                    // the alarm enable properties use.
                    return AdvancedDoorAlarmStatus.Disable;
                }

                return (AdvancedDoorAlarmStatus)o;
            }
            set
            {
                this["RTEEnableStatus"] = (int)value;
            }
        }


        /// <summary>
        /// Gets or sets the enable status for forced door alarms.
        /// </summary>
        /// <value>The enable status for forced door alarms.</value>
        [PersistentProperty("DoorForcedAlarmsEnable", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 2)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorForcedAlarmsEnableStatusToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Editable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreNullableType)]
        public virtual AdvancedDoorAlarmStatus DoorForcedAlarmsEnableStatus
        {
            get
            {
                // The local is named a here rather than o, but the logic is the same
                // null-check-then-unbox used throughout.
                object a = this["DoorForcedAlarmsEnableStatus"];
                if (a == null)
                {
                    return AdvancedDoorAlarmStatus.Disable;
                }

                return (AdvancedDoorAlarmStatus)a;
            }
            set
            {
                this["DoorForcedAlarmsEnableStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the enable status for door held alarms.
        /// </summary>
        /// <value>The enable status for door held alarms.</value>
        [PersistentProperty("DoorHeldAlarmsEnable", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 2)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorHeldAlarmsEnableStatusToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Editable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreNullableType)]
        public virtual AdvancedDoorAlarmStatus DoorHeldAlarmsEnableStatus
        {
            get
            {
                object o = this["DoorHeldAlarmsEnableStatus"];
                if (o == null)
                {
                    // A held-door entry that was never set reads as Disable; a stored int is cast
                    // back without any check against the enum's members.
                    return AdvancedDoorAlarmStatus.Disable;
                }
                return (AdvancedDoorAlarmStatus)o;
            }
            set
            {
                this["DoorHeldAlarmsEnableStatus"] = (int)value;
            }
        }


        /// <summary>
        /// Gets or sets whether the alarms on the door will be suppressed (in maintenance mode) or not.
        /// </summary>
        /// <value><c>true</c> if maintenance mode; otherwise, <c>false</c>.</value>
        [PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorMaintenanceModeToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.CheckBox, QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Editable)]
        public virtual bool MaintenanceMode
        {
            get
            {
                object o = this["MaintenanceMode"];
                if (o == null)
                {
                    // With no stored value the door reads as not in maintenance mode.
                    return false;
                }

                return (bool)o;
            }
            set
            {
                // Stores the bool directly, keeping the entry non-null from then on, even when
                // false is written.
                this["MaintenanceMode"] = value;
            }
        }

        /// <summary>
        /// Gets or sets if conditional access is active or not.
        /// </summary>
        /// <value>The conditional access status.</value>
        [PersistentProperty("ConditionalAccessStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorConditionalAccessStatusToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Editable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreNullableType)]
        public virtual ConditionalAccessStatus ConditionalAccessStatus
        {
            get
            {
                object a = this["ConditionalAccessStatus"];
                if (a == null)
                {
                    // Inside this class the property and the enum share the name
                    // ConditionalAccessStatus; C# resolves ConditionalAccessStatus.Disabled to the
                    // enum member because Disabled is a static member of the type.
                    return ConditionalAccessStatus.Disabled;
                }

                return (ConditionalAccessStatus)a;
            }
            set
            {
                // Converted to int so the Int32 column and the getter's unbox line up, as with the
                // other enum setters.
                this["ConditionalAccessStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the conditional access schedule id.
        /// </summary>
        /// <value>The conditional access schedule id.</value>
        [PersistentProperty("ConditionalAccessScheduleID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorConditionalAccessScheduleToolTipText")]
        [Configurable(ConfigurableParams.PathFullUpdate)]
        [ControlIntegerRangeValidation(SharedGlobals.NullObjectKey, Int32.MaxValue)]
        public virtual int ConditionalAccessScheduleID
        {
            get
            {
                object a = this["ConditionalAccessScheduleID"];
                if (a == null)
                {
                    // A missing schedule reads back as the SharedGlobals.NullObjectKey sentinel
                    // rather than a real ID; the range attribute above starts at that sentinel, so
                    // "no schedule" falls inside the declared range.
                    return SharedGlobals.NullObjectKey;
                }

                return (int)a;
            }
            set
            {
                int scheduledId = value;

                // The sentinel maps to null in the store: setting NullObjectKey writes null and
                // returns, and the getter then gives NullObjectKey back. Setting 5 instead stores
                // a boxed 5 and reads back as 5.
                if (scheduledId == SharedGlobals.NullObjectKey)
                {
                    this["ConditionalAccessScheduleID"] = null;
                    return;
                }

                // Any value other than the sentinel is stored as a boxed int with no further range
                // check here.
                this["ConditionalAccessScheduleID"] = scheduledId;
            }
        }

        /// <summary>
        /// Gets or sets the conditional access request event id.
        /// </summary>
        /// <value>The conditional access request event id.</value>
        [PersistentProperty("ConditionalAccessRequestEventID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorConditionalAccessRequestEventToolTipText")]
        [Configurable(ConfigurableParams.PathFullUpdate)]
        [ControlIntegerRangeValidation(SharedGlobals.NullObjectKey, Int32.MaxValue)]
        public virtual int ConditionalAccessRequestEventID
        {
            get
            {
                object a = this["ConditionalAccessRequestEventID"];
                if (a == null)
                {
                    // Like the schedule ID, an empty entry reads back as the NullObjectKey
                    // sentinel.
                    return SharedGlobals.NullObjectKey;
                }

                return (int)a;
            }
            set
            {
                int eventId = value;

                // Writing the sentinel clears the entry to null instead of storing the number,
                // keeping "no event" as an absent value in the store.
                if (eventId == SharedGlobals.NullObjectKey)
                {
                    this["ConditionalAccessRequestEventID"] = null;
                    return;
                }

                this["ConditionalAccessRequestEventID"] = eventId;
            }
        }

        /// <summary>
        /// Gets or sets the conditional access delay.
        /// </summary>
        /// <value>The conditional access delay.</value>
        [PersistentProperty("ConditionalAccessDelay", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "iStarDoorConditionalAccessDelayToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [UserSelectable(UserSelectableParams.False)]
        [ControlIntegerRangeValidation(0, 120)]
        public virtual int ConditionalAccessDelay
        {
            get
            {
                object a = this["ConditionalAccessDelay"];
                if (a == null)
                {
                    // An unset delay reads back as SharedGlobals.NullObjectKey, the sentinel the
                    // ID properties use, so callers must tell it apart from a real delay value.
                    return SharedGlobals.NullObjectKey;
                }

                return (int)a;
            }
            set
            {
                // The setter stores any int directly; it neither maps the sentinel to null nor
                // enforces the 0 to 120 range declared by the validation attribute.
                this["ConditionalAccessDelay"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the second in reader identifier.
        /// </summary>
        /// <value>The in reader identifier.</value>
        [PersistentProperty("SecondaryInReaderID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Door), "DoorSecondaryInReaderIDToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Read)]
        [Configurable(ConfigurableParams.PathFullUpdate)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int SecondaryInReaderID
        {
            get
            {
                object a = this["SecondaryInReaderID"];
                if (a == null)
                {
                    // An unset reader reads back as NullObjectKey, but unlike
                    // ConditionalAccessScheduleID the setter does not turn that sentinel into
                    // null, so writing it stores the number itself.
                    return SharedGlobals.NullObjectKey;
                }

                return (int)a;
            }
            set
            {
                // Stores the value unchanged; the 1 to Int32.MaxValue range on the attribute is
                // not checked in this setter.
                this["SecondaryInReaderID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the second out reader id.
        /// </summary>
        /// <value>The second out reader id.</value>
        [PersistentProperty("SecondaryOutReaderID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Door), "DoorSecondaryOutReaderIDToolTipText")]
        [UserInterfaceProperty(ControlType = UIControlType.TextBox, QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Read)]
        [Configurable(ConfigurableParams.PathFullUpdate)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int SecondaryOutReaderID
        {
            get
            {
                object a = this["SecondaryOutReaderID"];
                if (a == null)
                {
                    // Mirrors SecondaryInReaderID: the NullObjectKey sentinel comes back for a
                    // missing entry, and the setter stores whatever int it receives.
                    return SharedGlobals.NullObjectKey;
                }

                return (int)a;
            }
            set
            {
                this["SecondaryOutReaderID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the reject limit reached status.
        /// </summary>
        /// <value>The reject limit reached status.</value>
        [PersistentProperty("RejectLimitReachedStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(iStarDoor), "RejectLimitReachedStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IgnoreAuditHistory | NoAuditDetailAttributeOptions.IgnoreNullableType)]
        [UserInterfaceProperty(ControlType = UIControlType.ComboBox, QuickSearch = false)]
        [Configurable(ConfigurableParams.Path)]
        [UserSelectable(UserSelectableParams.Editable)]
        public virtual DoorConsecutiveRejectsStatus RejectLimitReachedStatus
        {
            // This property combines two NoAuditDetail options with a bitwise OR, so both apply
            // together, while the other enum properties in this class pass only
            // IgnoreNullableType.
            get
            {
                object a = this["RejectLimitReachedStatus"];
                if (a == null)
                {
                    // Cleared is the fallback when no reject-limit status has been stored.
                    return DoorConsecutiveRejectsStatus.Cleared;
                }

                return (DoorConsecutiveRejectsStatus)a;
            }

            set
            {
                // Stored as the enum's integer value, so the getter's unbox to
                // DoorConsecutiveRejectsStatus succeeds.
                this["RejectLimitReachedStatus"] = (int)value;
            }
        }
    }
}
