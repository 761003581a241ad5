/*
 * Maps one stored ControllerHolidayList row, which links a controller to a holiday group inside a
 * partition, onto properties that read and write through the base class indexer. The integer ID
 * columns feed the ObjectKey properties at the top. Those properties turn unset or non-positive
 * IDs into keys with value 0, and their setters turn null keys back into default IDs. Validate is
 * the only member with logic beyond tracing. It requires an aggregate for new non-template rows
 * and copies the controller's ID and class type from a Controller aggregate before the local-only
 * check runs. The copy, delete and post-save hooks do nothing.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Stores holiday list information specific to a controller.
	/// </summary>
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
	[LookUpID(typeof(ApcController), "ControllerObjectKey", "ControllerID", "ObjectID", "Name")]
	[LookUpID(typeof(Group), "HolidayGroupObjectKey", "HolidayListID", "ObjectID", "Name")]
	[PersistentClass("ControllerHolidayList", false)]
	[Guid("419523df-76e0-4ac7-9c56-adb912d16c39")]
	[ClassDescription(typeof(ControllerHolidayList), "ControllerHolidayListDescription")]
    public class ControllerHolidayList : DataServiceObject, NextGen.Common.SecurityObjectDefinitions.IControllerHolidayList
    {
        /// <summary>
        /// Static, so one switch is shared by every instance; only the Verbose traces in Initialize
        /// and Validate consult it.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ControllerHolidayList", "ControllerHolidayList Trace Switch");

        #region Control Properties

        /// <summary>
        /// PartitionKey property for use in user interface.
        /// </summary>
        /// <value>The ObjectKey of the Partition.</value>
        [PropertyCacheEnabled("PartitionID")]
		[ToolTipText(typeof(ControllerHolidayList), "PartitionToolTipText")]
		[NoAuditDetail]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public ObjectKey PartitionKey
		{
			get
			{
				// PartitionID reports Int32.MinValue when the column is null, so an unset row also
				// lands here: null column -> MinValue -> MinValue < 1 -> key (Partition, 0). A
				// stored 0 or a negative ID gives the same key.
				if ((PartitionID < 1))
					return new ObjectKey(typeof(Partition), 0);
				else
					return new ObjectKey(typeof(Partition), this.PartitionID);
			}
			// Any of three null cases (the key, its Values, or its first value) falls back to the
			// application server's default partition ID instead of storing null. Otherwise the
			// first key value must be a boxed int, or the unboxing cast throws
			// InvalidCastException.
			set
			{
                // If protected then reset to a protected partition
				if ((value is null) || (value.Values is null)|| (value.Values[0] is null))
				{
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId; 
					return;
				}

				// Only Values[0] is used; any further key values are ignored.
				PartitionID = (int)value.Values[0];
			}
		}


        /// <summary>
        /// ControllerObjectKey property for use in user interface.
        /// </summary>
        /// <value>The ObjectKey of the Controller.</value>
        [PropertyCacheEnabled("ControllClassType,ControllerID")]
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListControllerObjectKeyToolTipText")]
        [Configurable(ConfigurableParams.UserConfigurable)]
        public ObjectKey ControllerObjectKey
        {
            // Read-only and built from the stored class-type name rather than a Type, so the key
            // names whatever class string the row holds.
            get
            {
                // Without a class type no key can be formed, so callers get null here, unlike
                // PartitionKey and HolidayListObjectKey, whose getters never return null.
                if (string.IsNullOrWhiteSpace(this.ControllerClassType))
                    return null;

                // Same shape as PartitionKey: an unset ControllerID (Int32.MinValue) or any value
                // below 1 becomes ID 0 under the stored class type.
                if ((ControllerID < 1))
                    return new ObjectKey(this.ControllerClassType, 0);

                return new ObjectKey(this.ControllerClassType, this.ControllerID);
            }
        }

		/// <summary>
		/// HolidayGroupObjectKey property for use in user interface.
		/// </summary>
		/// <value>The ObjectKey of the HolidayGroup.</value>
		[PropertyCacheEnabled("HolidayListObjectKey")]
		[UserSelectable(UserSelectableParams.Configurable)]
		[ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListHolidayListObjectKeyToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public ObjectKey HolidayListObjectKey
		{
			get
			{
				// Both branches use the Group type; an ID below 1, including the Int32.MinValue
				// reported for a null column, becomes Group key 0.
				if ((HolidayListID < 1))
					return new ObjectKey(typeof(Group), 0);
				else
					return new ObjectKey(typeof(Group), this.HolidayListID);
			}
			// Mirrors the PartitionKey setter, but a null key, null Values or null first value
			// stores the fixed ID 1 rather than a server-supplied default.
			set
			{
				if ((value is null) || (value.Values is null)|| (value.Values[0] is null))
				{
                    // Reset to Global List
                    this.HolidayListID = 1;
					return;
				}

				// Unboxing cast: the first key value must be an int, or this throws
				// InvalidCastException.
				this.HolidayListID = (int)value.Values[0];
			}
		}

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public ControllerHolidayList() :
            base()
        {
        }


        #region Object Mapped Properties

        /// <summary>
        /// Gets or sets the Object id field.
        /// </summary>
        /// <remarks>Database Column Name = ObjectID</remarks>
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListObjectIDToolTipText")]
        [PersistentProperty("ObjectID", DbType.Int32, AutoGenerated = true, IsIndex = true, PrimaryKey = true)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object oValue = this["ObjectID"];
                if (oValue is null)
                    return Int32.MinValue;
                else
                    return (int)oValue;
            }
        }

        /// <summary>
        /// Gets or sets the Name field.
        /// </summary>
        /// <remarks>Database Column Name = Name</remarks>
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListNameToolTipText")]
        [PersistentProperty("Name", DbType.String, Size = 100, Nullable = true, IsIndex = true)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                // Null from the indexer becomes an empty string, so Name and ToString never return
                // null even after the setter stores null.
                object oValue = this["Name"];
                if (oValue is null)
                    return "";
                else
                    return (string)oValue;
            }

            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Description field.
        /// </summary>
        /// <remarks>Database Column Name = Description</remarks>
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListDescriptionToolTipText")]
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Description
        {
            get
            {
                // Like Name, a null column reads back as empty; the setter stores whatever it is
                // given, null included.
                object oValue = this["Description"];
                if (oValue is null)
                    return "";
                else
                    return (string)oValue;
            }

            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the GUID field.
        /// </summary>
        /// <remarks>Database Column Name = GUID</remarks>
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListGUIDToolTipText")]
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        public virtual Guid GUID
        {
            get
            {
                // A null column yields a fixed Guid value instead of null; the setter stores any
                // Guid unchanged.
                object oValue = this["GUID"];
                if (oValue is null)
                    return new Guid("00000000000000000000000000000000");
                else
                    return (Guid)oValue;
            }

            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Protected field.
        /// </summary>
        /// <remarks>Database Column Name = Protected</remarks>
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListProtectedToolTipText")]
        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = 0)]
        public virtual bool Protected
        {
            get
            {
                // A null column reads as false, matching the DefaultValue = 0 declared for the
                // stored column.
                object oValue = this["Protected"];
                if (oValue is null)
                    return false;
                else
                    return (bool)oValue;
            }

            set
            {
                this["Protected"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the PartitionID field.
        /// </summary>
        /// <remarks>Database Column Name = PartitionID</remarks>
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListPartitionIDToolTipText")]
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true)]
        [Configurable(ConfigurableParams.UserConfigurable)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int PartitionID
        {
            // PartitionKey relies on this returning Int32.MinValue for null, so that an unset
            // partition maps to key 0.
            get
            {
                object oValue = this["PartitionID"];
                if (oValue is null)
                    return Int32.MinValue;
                else
                    return (int)oValue;
            }

            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the LastModifiedTime field.
        /// </summary>
        /// <remarks>Database Column Name = LastModifiedTime</remarks>
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListLastModifiedTimeToolTipText")]
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ObjectDetailAudit | NoAuditDetailAttributeOptions.ObjectFieldAudit | NoAuditDetailAttributeOptions.ObjectNoDetailAudit)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                // Null reads as PlatformValues.MinDate, so callers compare against that value to
                // detect an unset time.
                object oValue = this["LastModifiedTime"];
                if (oValue is null)
                    return PlatformValues.MinDate;
                else
                    return (DateTime)oValue;
            }

            set
            {
                // Values are converted to UTC before storing, matching DateTimeKind.Utc on the
                // column; a Local or Unspecified DateTime is shifted by the machine's offset, and
                // a Utc one passes through.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the LastModifiedByID field.
        /// </summary>
        /// <remarks>Database Column Name = LastModifiedByID</remarks>
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListLastModifiedByIDToolTipText")]
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false)]
        [Configurable(ConfigurableParams.UserConfigurable)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ObjectDetailAudit | NoAuditDetailAttributeOptions.ObjectFieldAudit | NoAuditDetailAttributeOptions.ObjectNoDetailAudit)]
        public virtual int LastModifiedByID
        {
            get
            {
                object oValue = this["LastModifiedByID"];
                if (oValue is null)
                    return Int32.MinValue;
                else
                    return (int)oValue;
            }

            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Enabled field.
        /// </summary>
        /// <remarks>Database Column Name = Enabled</remarks>
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListEnabledToolTipText")]
        [PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Enabled
        {
            get
            {
                object oValue = this["Enabled"];
                if (oValue is null)
                    return false;
                else
                    return (bool)oValue;
            }

            set
            {
                this["Enabled"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the FolderID field.
        /// </summary>
        /// <remarks>Database Column Name = FolderID</remarks>
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListFolderIDToolTipText")]
        [PersistentProperty("FolderID", DbType.Int32, Nullable = true, IsIndex = false)]
        [Configurable(ConfigurableParams.UserConfigurable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int FolderID
        {
            get
            {
                object oValue = this["FolderID"];
                if (oValue is null)
                    return Int32.MinValue;
                else
                    return (int)oValue;
            }

            set
            {
                this["FolderID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the Template field.
        /// </summary>
        /// <remarks>Database Column Name = Template</remarks>
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListTemplateToolTipText")]
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Template
        {
            // Template decides whether Validate demands an aggregate for new rows; null reads as
            // false, so the aggregate check applies by default.
            get
            {
                object oValue = this["Template"];
                if (oValue is null)
                    return false;
                else
                    return (bool)oValue;
            }

            set
            {
                this["Template"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the ControllerID field.
        /// </summary>
        /// <remarks>Database Column Name = ControllerID</remarks>
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListControllerIDToolTipText")]
        [PersistentProperty("ControllerID", DbType.Int32, Nullable = false, IsIndex = false)]
        [Configurable(ConfigurableParams.UserConfigurable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int ControllerID
        {
            get
            {
                object oValue = this["ControllerID"];
                if (oValue is null)
                    return Int32.MinValue;
                else
                    return (int)oValue;
            }

            // Validate overwrites this from a Controller aggregate on every save, so a value set
            // directly is kept only when the aggregate is not a Controller.
            set
            {
                this["ControllerID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the ControllerClassType field.
        /// </summary>
        /// <remarks>Database Column Name = ControllerClassType</remarks>
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListControllerClassTypeToolTipText")]
        [PersistentProperty("ControllerClassType", DbType.String, Nullable = true, IsIndex = false)]
        public virtual string ControllerClassType
        {
            get
            {
                // The as-cast makes a non-string value read as null, the same as an empty column;
                // ControllerObjectKey treats null or whitespace as having no key.
                string typeName = this["ControllerClassType"] as string;
                if (typeName != null)
                    return typeName;
                return null;
            }

            // Validate sets this to the aggregate Controller's Type.FullName, which
            // ControllerObjectKey then passes to ObjectKey.
            set
            {
                this["ControllerClassType"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the HolidayListID field.
        /// </summary>
        /// <remarks>Database Column Name = HolidayListID</remarks>
        [ToolTipText(typeof(ControllerHolidayList), "ControllerHolidayListHolidayListIDToolTipText")]
        [PersistentProperty("HolidayListID", DbType.Int32, Nullable = true, IsIndex = false)]
        [Configurable(ConfigurableParams.UserConfigurable)]
        [UserSelectable(UserSelectableParams.Configurable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual int HolidayListID
        {
            get
            {
                object oValue = this["HolidayListID"];
                if (oValue is null)
                    return Int32.MinValue;
                else
                    return (int)oValue;
            }

            // The HolidayListObjectKey setter writes 1 here when it is given a null key.
            set
            {
                this["HolidayListID"] = value;
            }
        }

        #endregion


		#region Auto-Generate
        /// <summary>
        /// Left empty, so any copy through this override leaves newObject's fields untouched.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
		{
		}

        /// <summary>
        /// Core initialization code for this type.
        /// </summary>
        protected override void Initialize(bool loadContainer)
        {
            // Logs the first key value, or 0 when ObjectKey is null; the override does nothing
            // besides this trace.
            Utilities.XFFormattedTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose,
                "In ControllerHolidayList.Initialize; Id: {0}", ObjectKey == null ? 0 : (ObjectKey.Values)[0]);
        }

        /// <summary>
        /// Validate the object before saving it to the database.
        /// </summary>
        protected override void Validate()
        {
            Utilities.XFFormattedTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose,
                "In ControllerHolidayList.Validate; ID: {0}", ObjectKey == null ? 0 : (ObjectKey.Values)[0]);

            // Only new, non-template rows must have an aggregate; templates, and rows in any other
            // state, skip the check and may validate without one.
            if (ObjectState.New == State && !Template)
            {
                if (Aggregate == null)
                {
                    // Throwing here stops Validate before the controller fields are copied or the
                    // local-only check runs; the reason code carried is NullAggregateReference.
                    DataServiceException ex = new DataServiceException("NullAggregate", typeof(ControllerHolidayList));
                    ex.ReasonCode = DataServiceLayerExceptionCode.NullAggregateReference;
                    throw ex;
                }
            }

            // Set default controller values
            Controller controller = Aggregate as Controller;
            // Runs on every validation, not only for new rows, so a Controller aggregate always
            // overwrites ControllerID and ControllerClassType; any other aggregate, or none,
            // leaves both as they were. Example: a Controller aggregate with ObjectID 12 sets
            // ControllerID to 12 and the class type to that controller's Type.FullName.
            if (controller != null)
            {
                this.ControllerID = controller.ObjectID;
                this.ControllerClassType = controller.ClassType.FullName;
            }

            // Called after the controller fields are copied, so the helper sees the updated
            // ControllerID and ControllerClassType.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);
        }

        protected override void Delete()
        {
            //nothing else to do
        }

        /// <summary>
        /// Returns Name, which is empty rather than null when unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        protected override void PostSave()
        {
        }

        #endregion
    }

}
