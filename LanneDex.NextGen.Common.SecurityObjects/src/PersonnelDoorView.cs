/*
 * Exposes stored personnel-to-door association rows as a read-only object: each property reads one
 * column through the base indexer and has no setter, so nothing written here flows back to
 * storage. A missing column value is mapped to a fixed default per type: Int32.MinValue for ids,
 * PlatformValues.MinDate for dates and false for flags. The composite key is formed by personnel,
 * door, activation and expiration dates and schedule, all marked PrimaryKey. ScheduleKey is
 * derived on demand from the schedule column so the schedule can be looked up as a TimeSpec
 * object.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Personnel to Door Association View.
	/// </summary>
	[CLSCompliant(false)]
	[PersistentClass("PersonnelDoorView", true)]
    [ClassDescription(typeof(PersonnelDoorView), "PersonnelDoorViewDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[Guid("0149F16D-B642-4565-907E-56673D90A7B8")]
	[LookUpID(typeof(Door), "DoorKey", "DoorID", "ObjectID", "Name")]
	[LookUpID(typeof(TimeSpec), "ScheduleKey", "ScheduleID", "ObjectID", "Name")]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Door", "DoorID", "ObjectID", ChildCollectionAccess.Searchable, 29)]
	public class PersonnelDoorView : DataServiceObject, IPersonnelDoorView
	{
		#region Constructors

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		public PersonnelDoorView()
		{
		}

		#endregion //Constructors

		#region Persistent Properties
				
		/// <summary>
		/// Gets the personnel id.
		/// </summary>
		/// <value>The object id.</value>
		[PersistentProperty("PersonnelID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
		[UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
		[ControlIntegerRangeValidation( Int32.MinValue, Int32.MaxValue)]
		public virtual int PersonnelID
		{
			get
			{
				// The base indexer returns null when the row holds no value for this column, which
				// is the only case that takes the default branch.
				object value = this["PersonnelID"];
				if (value == null)
				{
					// Int32.MinValue, not 0, marks an absent personnel id, so callers testing for
					// a missing person must compare against Int32.MinValue.
					return Int32.MinValue;
				}
				// The cast assumes the stored value is a boxed int; any other boxed type would
				// throw InvalidCastException here.
				return (int) value;
			}
		}

        /// <summary>
        /// Gets the door id.
        /// </summary>
        /// <value>The door id.</value>
        [PersistentProperty("DoorID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
        [ToolTipText(typeof(PersonnelDoorView), "PersonnelDoorViewDoorIDToolTipText")]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox")]
        public virtual int DoorID
        {
            get
            {
                object value = this["DoorID"];
                if (value == null)
                {
                    // Same sentinel as PersonnelID: a row with no door reads as Int32.MinValue.
                    return Int32.MinValue;
                }
                return (int)value;
            }
        }

        /// <summary>
        /// Gets the ActivationDate.
        /// </summary>
        /// <value>The ActivationDate.</value>
        [PersistentProperty("ActivationDate", DbType.DateTime, PrimaryKey = true, IsIndex = true, DateTimeKind = DateTimeKind.Unspecified)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker")]
        [UserSelectable(UserSelectableParams.OptionalSearchOutputTable)]
        [ToolTipText(typeof(PersonnelDoorView), "PersonnelDoorViewActivationDateToolTipText")]
        [DynamicView(typeof(PersonnelDoorView), DynamicViewColumnType.DateTimeParameters, DateTimeKind = DateTimeKind.Unspecified)]
        public virtual DateTime ActivationDate
        {
            get
            {
                // Activation date is stored with DateTimeKind.Unspecified per its attribute, so
                // the value is returned without any time zone conversion.
                object value = this["ActivationDate"];
                if (value == null)
                {
                    // PlatformValues.MinDate is returned for a missing date rather than
                    // DateTime.MinValue, so comparisons for an unset date should use
                    // PlatformValues.MinDate.
                    return PlatformValues.MinDate;
                }
                // Whether this date actually limits access is told by UseActivationDate, not by
                // the date value itself.
                return (DateTime)value;
            }
        }

        /// <summary>
        /// Gets the ExpirationDate.
        /// </summary>
        /// <value>The ExpirationDate.</value>
        [PersistentProperty("ExpirationDate", DbType.DateTime, PrimaryKey = true, IsIndex = true, DateTimeKind = DateTimeKind.Unspecified)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker")]
        [UserSelectable(UserSelectableParams.OptionalSearchOutputTable)]
        [ToolTipText(typeof(PersonnelDoorView), "PersonnelDoorViewExpirationDateToolTipText")]
        [DynamicView(typeof(PersonnelDoorView), DynamicViewColumnType.DateTimeParameters, DateTimeKind = DateTimeKind.Unspecified)]
        public virtual DateTime ExpirationDate
        {
            get
            {
                object value = this["ExpirationDate"];
                if (value == null)
                {
                    // A missing expiration date reads as the same PlatformValues.MinDate as a
                    // missing activation date, so the two cannot be told apart by value alone.
                    return PlatformValues.MinDate;
                }
                // UseExpirationDate governs whether this value is meaningful for the row.
                return (DateTime)value;
            }
        }

        /// <summary>
        /// Gets the UseExpirationDate.
        /// </summary>
        /// <value>The UseExpirationDate.</value>
        [PersistentProperty("UseExpirationDate", DbType.Boolean, IsIndex = false)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        [UserSelectable(UserSelectableParams.OptionalSearchOutputTable)]
        [ToolTipText(typeof(PersonnelDoorView), "PersonnelDoorViewUseExpirationDateToolTipText")]
        public virtual bool UseExpirationDate
        {
            get
            {
                object value = this["UseExpirationDate"];
                if (value == null)
                {
                    // An absent flag reads as false, so a row lacking the column behaves as if the
                    // expiration date is not in use.
                    return false;
                }
                return (bool)value;
            }
        }

        /// <summary>
        /// Gets the UseActivationDate.
        /// </summary>
        /// <value>The UseActivationDate.</value>
        [PersistentProperty("UseActivationDate", DbType.Boolean, IsIndex = false)]
        [UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox")]
        [UserSelectable(UserSelectableParams.OptionalSearchOutputTable)]
        [ToolTipText(typeof(PersonnelDoorView), "PersonnelDoorViewUseActivationDateToolTipText")]
        public virtual bool UseActivationDate
        {
            get
            {
                object value = this["UseActivationDate"];
                if (value == null)
                {
                    // As with UseExpirationDate, a missing value reads as false.
                    return false;
                }
                return (bool)value;
            }
        }

		/// <summary>
		/// Gets the schedule id.
		/// </summary>
		/// <value>The object id.</value>
		[ToolTipText(typeof(PersonnelDoorView), "ClearanceItemScheduleIDToolTipText")]
		[PersistentProperty("ScheduleID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
        public virtual int ScheduleID
		{
			get
			{
				object value = this["ScheduleID"];
				if (value == null)
				{
					// This getter yields Int32.MinValue for no schedule, while ScheduleKey below
					// uses 0 for the same case, so the two disagree on how an empty schedule is
					// represented.
					return Int32.MinValue;
				}
				return (int) value;
			}
		}

        /// <summary>
        /// ScheduleKey has no column of its own; the cache attribute ties it to ScheduleID, and the
        /// class-level LookUpID maps it to TimeSpec by ObjectID and Name.
        /// </summary>
        [PropertyCacheEnabled("ScheduleID"), UserSelectable(UserSelectableParams.OptionalSearchOutputTable), UserInterfaceProperty(QuickSearch = false, ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(PersonnelDoorView), "ClearanceItemScheduleNameToolTipText")]
        public virtual ObjectKey ScheduleKey
        {
            get
            {
                // Reads the raw indexer rather than ScheduleID, so a null column gives a key of
                // {0} and a stored 42 gives {42}, never Int32.MinValue; the value is passed boxed
                // in a one-element array.
                return new ObjectKey(typeof(TimeSpec), new object[] { this["ScheduleID"] == null ? 0 : this["ScheduleID"] });
            }
        }

		#endregion //Persistent Properties
    }
}
