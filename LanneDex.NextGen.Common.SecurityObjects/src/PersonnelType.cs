namespace LanneDex.NextGen.Common.SecurityObjects
{
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Server.DataServiceLayer;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects.Properties;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents a NextGen PersonnelType object.
    /// </summary>
    /// <remarks>
    /// The PersonnelType object manages the configuration information for one or more Personnel objects assigned to this type.
    /// </remarks>
    [PersistentClassAttribute("PersonnelType", false)]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID("ExpirationPropertyClassTypeString", "ExpirationPropertyClassType", false, IsImportable = false, IsExportable = false)]
    [ClassDescription(typeof(PersonnelType), "PersonnelTypeDescription")]
    [Guid("3f0f3795-2334-4cec-9825-9e5ebf27b563")]
    [UserSelectable(UserSelectableParams.EnableUserSelectable)]
    [ConfigurableClassAttribute(LocalityType = ConfigurableClassLocalityType.Shared)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class PersonnelType : DataServiceObject, IPersonnelType
    {
        /// <summary>
        /// This is the ObjectID of the built-in visitor personnel type that ValidateVisitor
        /// protects. The field is public, static and writable, so changing it at run time changes
        /// which record is checked.
        /// </summary>
        public static int PERSONNEL_TYPE_VISITOR = 4;

        #region persistent properties
        /// <summary>
        /// Gets and sets the partition key.
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PartitionToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.EnableUserSelectable | UserSelectableParams.EnableUserUpdatable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Never)]
        [PropertyCacheEnabled("PartitionID")]
        [Configurable(ConfigurableParams.EnableShared)]
        public ObjectKey PartitionKey
        {
            get
            {
                // Any PartitionID below 1, including the Int32.MinValue the getter returns for a
                // null column, is exposed as a key with value 0 rather than a negative key.
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                return new ObjectKey(typeof(Partition), PartitionID);
            }
            set
            {
                // A missing key, or a key without a first value, moves the record to the server's
                // default partition instead of clearing it. Only Values[0] is read, and it must
                // box an int or the cast below throws.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                    return;
                }
                PartitionID = (int)value.Values[0];
            }
        }
        #endregion persistent properties

        protected override void Validate()
        {
            // The partition change check runs only when multi-server use is authorized; the field
            // checks after it run in every environment. The first check that fails throws, so
            // later checks are not reached.
            if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                AppServerValidationHelper.ValidatePartitionChange(this);
            }

            ValidateInactivityPeriod();
            ValidateVisitor();
            ValidateExpiration();
        }

        private void ValidateExpiration()
        {
            // A property name without its owning class cannot be resolved, so both must be set
            // together. An empty or whitespace-only name skips the check, so a class type with no
            // name still passes.
            if (!string.IsNullOrWhiteSpace(ExpirationBasedOnProperty) && null == ExpirationPropertyClassType)
            {
                DataServiceException ex = new DataServiceException("ExpirationPropertyClassTypeNull", typeof(PersonnelType));
                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
                throw ex;
            }
        }

        /// <summary>
        /// Returns the name.
        /// </summary>
        /// <returns>A string that represents the name of the PersonnelType.</returns>
        public override string ToString()
        {
            // Name never returns null, because the getter gives String.Empty for a null column.
            return Name;
        }

        /// <summary>
        /// Override of the default audit info method that will convert id's to names.
        /// </summary>
        /// <param name="messageType">The type of audit message.</param>
        /// <param name="args">Array of PropertyChangedEventArgs passed in if this was an ObjectChanged message.</param>
        /// <param name="noAuditDetailList">Hashtable list of properties that do not require details in audit messages.</param>
        /// <param name="auditProperties">Hashtable list of properties that should be audited.</param>
        /// <param name="enableFieldAudit">Boolean if true, will include detail for every property that has changed. If false, audit detail is restricted to the specific properties listed in auditProperties hashtable.</param>
        /// <param name="enableNoDetailAudit">Boolean if true will override any properties set in the noAuditDetailList.</param>
        /// <param name="reserved">Currently unused parameter.</param>
        /// <returns>An object array containing audit message parameters.</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Ids are replaced by names only for field-level audits of changed objects, and only
            // when both the changed-property list and the audit list are present. All other
            // messages pass through unchanged.
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                //IDs to names for changed properties
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <summary>
        /// Syncronization - Perform error checking for a synchronization failure event.
        /// </summary>
        /// <param name="sender">object source.</param>
        /// <param name="args">event args</param>
        public static new void SyncApplyChangeFailed(object sender, EventArgs args)
        {
            ApplyChangeFailedEnhancedEventArgs enhArgs = args as ApplyChangeFailedEnhancedEventArgs;
            // The error is cleared first, so the check further down can tell whether a specific
            // cause was found.
            enhArgs.CustomSyncError = "";  // until we know better

            SqlException replException = enhArgs.SyncEvent.Error as SqlException;

            // The conflicting object supplies the name used in the messages below; without it only
            // a general message can be given.
            DataServiceObject conflictDSO = SyncConflictUtilities.returnConflictDso(enhArgs);

            if (null == conflictDSO)
            {
                // An empty string fills the format slot because no object name is available.
                enhArgs.CustomSyncError = string.Format(Resources.SqlErrorWithNoDSO, "");
                return;
            }

            // Check for SQL errors
            if (replException != null)
            {
                //http://msdn.microsoft.com/en-us/library/cc645611.aspx
                //FK propagation between personnel type and personnel fails...
                if (replException.Number == 547)
                {
                    // The error number alone is not enough; only a failure naming the
                    // personnel-to-personnel-type constraint gets the specific message. Other
                    // constraint failures fall through to the generic SQL text.
                    if (replException.Message.IndexOf("FK_Personnel_PersonnelTypeID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        enhArgs.CustomSyncError = string.Format(Resources.PersonnelTypeNotReplicatePesonnel, conflictDSO["Name"]);
                    }
                }

                // If the SQL failure didnt resolve an error, log the SQL error.
                if (enhArgs.CustomSyncError == "")
                {
                    // Any SQL error without a specific message still reports its raw text. Non-SQL
                    // errors leave CustomSyncError empty.
                    enhArgs.CustomSyncError = string.Format(Resources.UnknownSqlError, replException.Message);
                }
            }
        }

        /// <summary>
        /// Validates a inactivity period value.
        /// Value must be between 0 to 2000 and can't be 1 or 2 (restricted values in the UX component).
        /// </summary>
        public void ValidateInactivityPeriod()
        {
            // The allowed values are 0 and 3 through 2000. The range attribute on the property
            // alone would still accept 1 and 2, which this check rejects. Example: 2 throws, 3
            // passes.
            if (InactivityPeriod == 1 || InactivityPeriod == 2 || InactivityPeriod < 0 || InactivityPeriod > 2000)
            {
                DataServiceException ex = new DataServiceException("InvalidInactivityPeriodValue", typeof(PersonnelType));
                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
                throw ex;
            }
        }

        /// <summary>
        /// Validates a can be visitor property for visitor personnel type
        /// Visitor personnel type with ObjectID == 4 must have a can be visitor property set to true
        /// </summary>
        public void ValidateVisitor()
        {
            // Only the record whose ObjectID equals PERSONNEL_TYPE_VISITOR must keep CanBeVisitor
            // set. A new, unsaved record reads ObjectID as Int32.MinValue, so it never matches
            // here.
            if (ObjectID == PERSONNEL_TYPE_VISITOR && !CanBeVisitor)
            {
                DataServiceException ex = new DataServiceException("InvalidVisitorValue", typeof(PersonnelType));
                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
                throw ex;
            }
        }
        #region Constructors

        /// <summary>
        /// Empty contructor
        /// </summary>
        public PersonnelType()
        { 
        }

        #endregion 

        #region Public Properties

        /// <summary>
        /// Gets the Object ID of the PersonnelType
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeObjectIDToolTipText")]
        [ControlIntegerRangeValidationAttribute(Int32.MinValue, Int32.MaxValue)]
        [PersistentProperty("ObjectID", System.Data.DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        public virtual int ObjectID 
        {
            get //ObjectID
            {
                object oVal = this["ObjectID"];
                // Int32.MinValue marks an unsaved record whose id has not been generated yet.
                if (oVal == null) { return Int32.MinValue;}

                return (int)oVal;
            }
        } //ObjectID

        /// <summary>
        /// Gets the Description instance of the PersonnelType
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeDescriptionToolTipText")]
        [PersistentProperty("Description", System.Data.DbType.String, Nullable = true, IsIndex = false, Size = 500)]
        [UserSelectable(UserSelectableParams.EnableUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Description
        {
            get //Description
            {
                object oVal = this["Description"];
                if (oVal == null) { return String.Empty;}

                return (String)oVal;
            }
            set //Description
            {
                this["Description"] = value;
            }
        } //Description

        /// <summary>
        /// Gets the GUID of the PersonnelType
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeGUIDToolTipText")]
        [PersistentProperty("GUID", System.Data.DbType.Guid, AutoGenerated = true, IsIndex = true)]
        public virtual Guid GUID 
        {
            get //GUID
            {
                object oVal = this["GUID"];
                // An all-zero Guid is returned while no GUID is stored.
                if (oVal == null) { return new Guid("00000000000000000000000000000000");}

                return (System.Guid)oVal;
            }
            set //GUID
            {
                this["GUID"] = value;
            }
        } //GUID

        /// <summary>
        /// Gets the object ID of the person that last modified this PersonnelType
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.EnableUserUpdatable)]
        [ControlIntegerRangeValidationAttribute(1, Int32.MaxValue)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Never)]
        [PersistentProperty("LastModifiedByID", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        public virtual int LastModifiedByID 
        {
            get //LastModifiedByID
            {
                object oVal = this["LastModifiedByID"];
                if (oVal == null) { return Int32.MinValue;}

                return (int)oVal;
            }
            set //LastModifiedByID
            {
                this["LastModifiedByID"] = value;
            }
        } //LastModifiedByID

        /// <summary>
        /// Gets the last modified time of the PersonnelType. DETC's UTC conversion pulls down the local server time the SQL server estimates when it committed the data to memory.
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.EnableUserUpdatable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Never)]
        [PersistentProperty("LastModifiedTime", System.Data.DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = System.DateTimeKind.Utc)]
        [DynamicView(typeof(PersonnelType), DynamicViewColumnType.DateTime_Type, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime LastModifiedTime 
        {
            get //LastModifiedTime
            {
                object oVal = this["LastModifiedTime"];
                // PlatformValues.MinDate stands in for a null column, so callers compare against
                // it rather than against null.
                if (oVal == null) { return PlatformValues.MinDate; }

                return (System.DateTime)oVal;
            }
            set //LastModifiedTime
            {
                // The value is stored as UTC to match the persistent column's DateTimeKind. A
                // value whose Kind is Unspecified is treated as local time by ToUniversalTime.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        } //LastModifiedTime

        /// <summary>
        /// Gets the Name of the PersonnelType
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeNameToolTipText")]
        [PersistentProperty("Name", System.Data.DbType.String, Nullable = false, IsIndex = true, Size = 100)]
        [UserSelectable(UserSelectableParams.EnableUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name 
        {
            get //Name
            {
                object oVal = this["Name"];
                if (oVal == null) { return String.Empty;}

                return (String)oVal;
            }
            set //Name
            {
                this["Name"] = value;
            }
        } //Name

        /// <summary>
        /// Gets and sets the Protected of the PersonnelType
        /// Indicates whether the object is allowed to be deleted from the system
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeProtectedToolTipText")]
        [PersistentProperty("Protected", System.Data.DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        public virtual bool Protected 
        {
            get //Protected
            {
                object oVal = this["Protected"];
                if (oVal == null) { return false;}

                return (bool)oVal;
            }
            set //Protected
            {
                this["Protected"] = value;
            }
        } //Protected

        /// <summary>
        /// Gets and sets the partition's ID of the PersonnelType
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypePartitionIDToolTipText")]
        [Configurable(ConfigurableParams.EnableUserUpdatable)]
        [ControlIntegerRangeValidationAttribute(Int32.MinValue, Int32.MaxValue)]
        [PersistentProperty("PartitionID", System.Data.DbType.Int32, Nullable = false, IsIndex = true)]
        public virtual int PartitionID 
        {
            get //PartitionID
            {
                object oVal = this["PartitionID"];
                // Int32.MinValue is below 1, so PartitionKey maps an unset partition to key 0.
                if (oVal == null) { return Int32.MinValue;}

                return (int)oVal;
            }
            set //PartitionID
            {
                this["PartitionID"] = value;
            }
        } //PartitionID

        /// <summary>
        /// Gets and sets the Inactivity Period of the PersonnelType
        /// The number of days to set a badge inactive if no access.
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeInactivityPeriodToolTipText")]
        [ControlIntegerRangeValidationAttribute(0, 2000)]
        [PersistentProperty("InactivityPeriod", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [UserSelectable(UserSelectableParams.EnableUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual int InactivityPeriod 
        {
            get //InactivityPeriod
            {
                object oVal = this["InactivityPeriod"];
                if (oVal == null) { return 0; }

                return (int)oVal;
            }
            set //InactivityPeriod
            {
                this["InactivityPeriod"] = value;
            }
        } //InactivityPeriod

        /// <summary>
        /// Gets and sets the Extension period of the PersonnelType in days
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeExpirationTimespanToolTipText")]
        [ControlIntegerRangeValidationAttribute(0, Int32.MaxValue)]
        [PersistentProperty("ExpirationTimespan", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [UserSelectable(UserSelectableParams.EnableUserUpdatable | UserSelectableParams.EnableUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual int ExpirationTimespan 
        {
            get //ExpirationTimespan
            {
                object oVal = this["ExpirationTimespan"];
                // -1 means no stored timespan, which differs from the declared default of 0.
                // DefaultExpirationTime depends on this difference.
                if (oVal == null) { return -1; }

                return (int)oVal;
            }
            set //ExpirationTimespan
            {
                this["ExpirationTimespan"] = value;
            }
        } //ExpirationTimespan

        /// <summary>
        /// Gets and sets the expiration type of the PersonnelType
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeExpirationTypeToolTipText")]
        [ControlIntegerRangeValidationAttribute(0, Int32.MaxValue)]
        [UserSelectable(UserSelectableParams.EnableUserUpdatable | UserSelectableParams.EnableUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [PersistentProperty("ExpirationType", System.Data.DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        public virtual ExpirationType ExpirationType 
        {
            get //ExpirationType
            {
                object oVal = this["ExpirationType"];
                if (oVal == null) { return ExpirationType.None; }

                return (ExpirationType)oVal;
            }
            set //ExpirationType
            {
                this["ExpirationType"] = value;
            }
        } //ExpirationType

        /// <summary>
        /// Gets and sets the expiration specific time of the PersonnelType
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeExpirationSpecificTimeToolTipText")]
        [DynamicView(typeof(PersonnelType), DynamicViewColumnType.Date_Type, DateTimeKind = DateTimeKind.Utc)]
        [UserSelectable(UserSelectableParams.EnableUserUpdatable | UserSelectableParams.EnableUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        [PersistentProperty("ExpirationSpecificTime", System.Data.DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = System.DateTimeKind.Utc)]
        public virtual DateTime ExpirationSpecificTime 
        {
            get //ExpirationSpecificTime
            {
                object oVal = this["ExpirationSpecificTime"];
                // The getter returns MicrosoftMinDate for a null column, and DefaultExpirationTime
                // reads that date as no specific time.
                if (oVal == null) { return PlatformValues.MicrosoftMinDate; }

                return (System.DateTime)oVal;
            }
            set //ExpirationSpecificTime
            {
                this["ExpirationSpecificTime"] = value;
            }
        } //ExpirationSpecificTime

        /// <summary>
        /// Gets and sets the name of the property on which to base the BadgeType expiration of the PersonnelType
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeExpirationPropertyToolTipText")]
        [UserSelectable(UserSelectableParams.EnableUserUpdatable | UserSelectableParams.EnableUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [PersistentProperty("ExpirationBasedOnProperty", System.Data.DbType.String, Nullable = true, IsIndex = false, Size = 200)]
        public virtual string ExpirationBasedOnProperty 
        {
            get //ExpirationBasedOnProperty
            {
                object oVal = this["ExpirationBasedOnProperty"];
                if (oVal == null) { return String.Empty; }

                return (String)oVal;
            }
            set //ExpirationBasedOnProperty
            {
                this["ExpirationBasedOnProperty"] = value;
            }
        } //ExpirationBasedOnProperty

        /// <summary>
        /// Gets and sets the class of the property on which to base the expiration of the PersonnelType
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeExpPropClassTypeToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [PersistentProperty("ExpirationPropertyClassType", System.Data.DbType.String, Nullable = true, IsIndex = false, Size = 300)]
        public virtual Type ExpirationPropertyClassType 
        {
            get //ExpirationPropertyClassType
            {
                object oVal = this["ExpirationPropertyClassType"];
                if (oVal == null) { return null; }

                // Only a stored type name can be resolved; any other stored value reads as no
                // type.
                if (oVal.GetType() != typeof(string))
                {
                    return null;
                }

                // The stored full name is resolved through TypeManager, so a name it does not know
                // yields whatever that lookup returns for it.
                return TypeManager.Instance[(string)oVal];
            }
            set //ExpirationPropertyClassType
            {
                // The type is persisted by its full name. A null type, or one without a full name,
                // clears the column.
                if (value != null && value.FullName != null)
                    this["ExpirationPropertyClassType"] = value.FullName;
                else
                    this["ExpirationPropertyClassType"] = null;
            }
        } //ExpirationPropertyClassType


        /// <summary>
        /// Gets and sets the flag indicating if the year of the expiration time property will be ignored
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeExpirationIgnoreYearToolTipText")]
        [UserSelectable(UserSelectableParams.EnableUserUpdatable | UserSelectableParams.EnableUserSelectable)]
        [PersistentProperty("ExpirationIgnoreYear", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool ExpirationIgnoreYear
        {
            get //ExpirationIgnoreYear
            {
                object oVal = this["ExpirationIgnoreYear"];
                if (oVal == null) { return false; }

                return (bool)oVal;
            }
            set //ExpirationIgnoreYear
            {
                this["ExpirationIgnoreYear"] = value;
            }
        } //ExpirationIgnoreYear

        /// <summary>
        /// Gets and sets can be visitor flag
        /// </summary>
        [ToolTipText(typeof(PersonnelType), "PersonnelTypeCanBeVisitorToolTipText")]
        [UserSelectable(UserSelectableParams.EnableUserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [PersistentProperty("CanBeVisitor", System.Data.DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        public virtual bool CanBeVisitor 
        {
            get //CanBeVisitor
            {
                object oVal = this["CanBeVisitor"];
                if (oVal == null) { return false; }

                return (bool)oVal;
            }
            set //CanBeVisitor
            {
                this["CanBeVisitor"] = value;
            }
        } //CanBeVisitor

        /// <summary>
        /// Gets the default expiration time helper
        /// </summary>
        public DefaultExpirationTimeHelper DefaultExpirationTime
        {
            get
            {
                // No expiration type means no default expiration at all; the other expiration
                // columns are ignored in that case.
                if (ExpirationType == ExpirationType.None)
                {
                    return null;
                }

                DateTime? time = null;
                // MicrosoftMinDate is what the getter returns for a null column, so matching it
                // means no specific date, and the helper then gets a null time instead of the
                // sentinel date.
                if (PlatformValues.MicrosoftMinDate != ExpirationSpecificTime)
                {
                    time = ExpirationSpecificTime;
                }

                // With a type set, a helper is built only when there is a usable timespan or a
                // specific date. Both getters fall back to sentinels (-1 and MicrosoftMinDate)
                // when the column is null, so null in both columns yields null here, while a
                // stored 0 timespan still yields a helper.
                if (ExpirationTimespan < 0 && !time.HasValue)
                {
                    return null;
                }
                else
                {
                    // ExpirationPropertyClassType can read back as null even after a type was
                    // stored, since the name may not resolve, so an empty string is passed rather
                    // than null. Example: type Timed with ExpirationTimespan 30 and no class type
                    // gives a helper with class name "".
                    return new DefaultExpirationTimeHelper(ExpirationType, ExpirationTimespan, ExpirationBasedOnProperty, ExpirationPropertyClassType?.FullName ?? "", ExpirationIgnoreYear, time);
                }
            }
        }
        #endregion
    } //PersonnelType
} //LanneDex.NextGen.Common.SecurityObjects
