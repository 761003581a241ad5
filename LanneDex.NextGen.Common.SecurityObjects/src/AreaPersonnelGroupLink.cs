/*
 * Models a persisted link between one area and one personnel group. The link carries per-group
 * occupancy limits, passthrough settings, a template flag and a user count status, all read and
 * written through the base class's named-value indexer. For new objects, Initialize defaults the
 * passthrough fields. Validate then fills the area key and template flag from the aggregate Area,
 * and checks the occupancy and passthrough rules only when the link is new or those properties
 * changed. ObjectAuditInfo rewrites audit entries so they name the parent area and personnel
 * group, and converts passthrough values to display text. SyncApplyChangeFailed turns
 * synchronization SQL failures into readable messages.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;

using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.LogMessageFormats;

using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Misc;
namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// A class that defines how a personnel group 
    /// relates to an area
    /// </summary>
    [CLSCompliant(false)] 
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Group), "PersonnelGroupObjectKey", "PersonnelGroupID", "ObjectID", "Name")]
    [LookUpID(typeof(Area), "AreaObjectKey", "AreaID", "ObjectID", "Name")]    
    [ObjectKeyTagProperties(new string[] { "AreaID", "PersonnelGroupID" })]
    [Guid("2263C054-BC7E-41aa-83C2-8131628E62C8"), 
    PersistentClass("AreaPersonnelGroupLink", false),
    DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects"), 
    ClassDescription(typeof(AreaPersonnelGroupLink), "AreaPersonnelGroupLinkDescription")]
    public class AreaPersonnelGroupLink : DataServiceObject, IAreaPersonnelGroupLink, ISynchronizationLinkTable
    {

        #region Property Declarations
            // Serialized with the data contract. It caches the key built by
            // PersonnelGroupObjectKey's getter, or holds the last key given to its setter.
            [DataMember]
            private ObjectKey _personnelGroupObjectKey = null;

            // Holds the last Area that Parent found as the aggregate, so Parent can still return
            // it when the aggregate is no longer an Area.
            private IDataServiceObject _area;
        #endregion

        #region Constructors

        /// <summary>
        /// Used to initialize a new instance of <see cref="AreaPersonnelGroupLink"/>.
        /// Data fields in the instance are initialized with default values or 
        /// calculated if necessary
        /// </summary>
        public AreaPersonnelGroupLink()
        {
        }
        #endregion

        #region Helper Methods


        /// <summary>
        /// This method gets called when the object is created and when it
        /// is updated.  It will initialize some default values if object is
        /// created.
        /// </summary>
        /// <param name="loadAggregateCollection"></param>
        protected override void Initialize(bool loadAggregateCollection)
        {
            // We need to default certain fields if we have no data in it since if 
            // we default it in the properties, it will get audited even though the user did not change it.
            if (State == ObjectState.New)
            {
                // ValidatePassthrough forces the interval to zero for the Disable option, so these
                // two defaults pass validation on a new link.
                PassthroughOption = PassthroughType.DisablePassthroughControl;    
                PassthroughInterval = System.TimeSpan.Zero;                                          
            }
        }

        /// <summary>
        /// Validates passthrough field
        /// </summary>
        private void ValidatePassthrough()
        {
            // Options not named in this switch pass with no check and keep whatever interval they
            // hold.
            switch (PassthroughOption)
            {
                case PassthroughType.DisablePassthroughControl:
                case PassthroughType.TimedPassthroughControl:
                    // Disabled and timed options keep no interval, so any interval set alongside
                    // them is overwritten with zero here.
                    PassthroughInterval = System.TimeSpan.Zero;  
                    break;
                case PassthroughType.ConsecutivePassthroughControl:     

                    // Consecutive control needs a positive interval; zero or any negative TimeSpan
                    // fails with a field validation error.
                    if (PassthroughInterval <= System.TimeSpan.Zero)
                    {
                        DataServiceException ex = new DataServiceException("PassthroughIntervalMustBeNonZero", typeof(AreaPersonnelGroupLink));
                        ex.ReasonCode = DataServiceLayerExceptionCode.FieldValidationError;
                        throw ex;       
                    }
                    // The test is a strict greater-than, so exactly 45 days passes while 45 days
                    // plus one second fails.
                    if (PassthroughInterval > new System.TimeSpan(45, 0, 0, 0))
                    {
                        DataServiceException ex = new DataServiceException("PassthroughTimeMaxError", typeof(AreaPersonnelGroupLink));
                        ex.ReasonCode = DataServiceLayerExceptionCode.FieldValidationError;
                        throw ex;
                    }                    
                    break;
            }          
        }

        /// <summary>
        /// Perform any construction logic for the object.
        /// If base class is being used to provide default rule,
        /// then no code need be implemented i.e../// Use the Initliaze method for customer behavior such as setting default values
        /// </summary>
        protected override void Validate()
        {
            // ObjectKey can be null before the object has a key, so 0 is traced in that case
            // instead of the first key value.
            LanneDex.CrossFire.Common.Shared.Utilities.XFFormattedTrace(_traceSwitch, TraceLevel.Verbose, "In AreaPersonnelGroupLink Validate. ID: {0}", this.ObjectKey == null ? 0 : this.ObjectKey.Values[0]);
            
            // The area key and template flag are filled only on creation; updates to an existing
            // link keep the values it already has.
            if (State == ObjectState.New)
            {
                // A new link has no area of its own yet, so it cannot be validated without the
                // aggregate that owns it.
                if (Aggregate == null)
                {
                    DataServiceException ex = new DataServiceException("NullAggregate", typeof(AreaPersonnelGroupLink));
                    ex.ReasonCode = DataServiceLayerExceptionCode.FieldValidationError;
                    throw ex;
                }

                // Need to set it here because it is normally sent with the dso but not this time.
                AreaObjectKey = Aggregate.ObjectKey;

                // The cast assumes the aggregate is an Area. A new link's template flag is
                // replaced by its parent's flag, whatever value was copied in.
                Template = ((Area)Aggregate).Template; //always set the template flag to the parents template flag, this is to cover copy/paste
            }

            // New links always get the occupancy check; existing ones only when either limit
            // appears in the changed-property dictionary, so edits to unrelated fields skip it.
            if (State == ObjectState.New ||
                ChangedPropertyDictionary.ContainsKey("MaximumOccupancy") ||
                ChangedPropertyDictionary.ContainsKey("MinimumOccupancy"))
            {
                ValidateOccupancyLimits();
            }

            if (State == ObjectState.New ||
                ChangedPropertyDictionary.ContainsKey("PassthroughInterval") ||
                ChangedPropertyDictionary.ContainsKey("PassthroughOption"))
            {
                // Besides throwing, this can rewrite PassthroughInterval to zero for disabled or
                // timed options.
                ValidatePassthrough();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the object identifier for this instance of AreaPersonnelGroupLink.
        /// This property maps to a column in a database table.
        /// </summary>
        [PersistentProperty("ObjectID", System.Data.DbType.Int32, IsIndex=true, PrimaryKey = true, AutoGenerated = true),
        ToolTipText(typeof(AreaPersonnelGroupLink), "AreaPersonnelGroupLinkObjectIDToolTipText"),    
        Configurable(ConfigurableParams.ReadOnly),
        ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public  virtual int ObjectID
        {
            get
            {
                object val = this["ObjectID"];
                if (val == null)
                    return Int32.MinValue;
                else
                    return (int)val;
            }
        }

        /// <summary>
        /// Gets or sets the globally unique identifier for this instance of AreaPersonnelGroupLink.
        /// This property maps to a column in a database table.
        /// </summary>
        [PersistentProperty("GUID", System.Data.DbType.Guid, AutoGenerated = true, IsIndex=true),
        ToolTipText(typeof(AreaPersonnelGroupLink), "AreaPersonnelGroupLinkGUIDToolTipText")]
        public  virtual Guid GUID
        {
            get
            {
                object val = this["GUID"];
                if (val == null)
                    return new Guid("00000000000000000000000000000000");
                else
                    return (Guid)val;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// 
        /// Gets or sets the last modified time for this instance of AreaPersonnelGroupLink.
        /// This property maps to a column in a database table.
        /// </summary>
        [PersistentProperty("LastModifiedTime", System.Data.DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind=DateTimeKind.Utc),
        ToolTipText(typeof(AreaPersonnelGroupLink), "AreaPersonnelGroupLinkLastModifiedTimeToolTipText"),    
        Configurable(ConfigurableParams.ReadOnly),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        DynamicView(typeof(AreaPersonnelGroupLink),DynamicViewColumnType.Custom, DateTimeKind = DateTimeKind.Local)]
        public  virtual DateTime LastModifiedTime
        {
            get
            {
                object val = this["LastModifiedTime"];
                if (val == null)
                    return PlatformValues.MinDate;
                else
                    return (System.DateTime)val;
            }
            set
            {
                // Values are normalized to UTC to match the column's DateTimeKind.Utc; a value of
                // Unspecified kind is treated as local time by ToUniversalTime.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// 
        /// Gets or sets the last modified time by for this instance of AreaPersonnelGroupLink.
        /// This property maps to a column in a database table.
        /// </summary>
        [PersistentProperty("LastModifiedByID", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1),
        ToolTipText(typeof(AreaPersonnelGroupLink), "AreaPersonnelGroupLinkLastModifiedByIDToolTipText"), 
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        Configurable(ConfigurableParams.ReadOnly),
        ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public  virtual int LastModifiedByID
        {
            get
            {
                // Int32.MinValue marks an unset modifier, even though the column declares a
                // default of 1.
                object val = this["LastModifiedByID"];
                if (val == null)
                    return Int32.MinValue;
                else
                    return (int)val;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// 
        /// Gets or sets the area id for this instance of AreaPersonnelGroupLink.
        /// This property maps to a column in a database table.
        /// </summary>
        [PersistentProperty("AreaID", System.Data.DbType.Int32, IsIndex=false),
        ToolTipText(typeof(AreaPersonnelGroupLink), "AreaPersonnelGroupLinkAreaIDToolTipText"),    
        Configurable(ConfigurableParams.ReadOnly),
        ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public  virtual int AreaID
        {
            get
            {
                // Unset reads as Int32.MinValue, which AreaObjectKey maps to a key of 0.
                object val = this["AreaID"];
                if (val == null)
                    return Int32.MinValue;
                else
                    return (int)val;
            }
            set
            {
                this["AreaID"] = value;
            }
        }

        /// <summary>
        /// Maps a combo DSO key field to the native string key field in the database
        /// </summary>
        [UserSelectable(UserSelectableParams.AllowOnInsertAndUpdate),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false),
        ToolTipText(typeof(AreaPersonnelGroupLink), "AreaKeyToolTipText"),
        PropertyCacheEnabled("AreaID"),
        Configurable(ConfigurableParams.ReadOnly),
        NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public ObjectKey AreaObjectKey
        {
            get
            {
                ObjectKey dsoKey;
                // Both 0 and the unset sentinel give a key whose value is 0. For example, AreaID
                // 12 gives an Area key with value 12, while an unset ID gives value 0.
                if (this.AreaID != 0 && this.AreaID != Int32.MinValue)
                    dsoKey = new ObjectKey(typeof(Area), this.AreaID);
                else
                    dsoKey = new ObjectKey(typeof(Area), 0);
                return dsoKey;
            }

            set
            {
                // A key with no values clears the area to 0. Otherwise the first key value is cast
                // to the int ID, so a key holding another value type fails the cast.
                if (value.Values == null)
                {
                    this.AreaID = 0;
                }
                else
                {
                    this.AreaID = (int)value.Values[0];
                }
            }

        }
            
        /// <summary>
        /// 
        /// Gets or sets the personnel group id for this instance of AreaPersonnelGroupLink.
        /// This property maps to a column in a database table.
        /// </summary>
        [PersistentProperty("PersonnelGroupID", System.Data.DbType.Int32, IsIndex=false),
        ToolTipText(typeof(AreaPersonnelGroupLink), "AreaPersonnelGroupLinkPersonnelGroupIDToolTipText"),    
        Configurable(ConfigurableParams.ReadOnly),
        ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public  virtual int PersonnelGroupID
        {
            get
            {
                // Unset reads as Int32.MinValue; PersonnelGroupObjectKey treats that like zero.
                object val = this["PersonnelGroupID"];
                if (val == null)
                    return Int32.MinValue;
                else
                    return (int)val;
            }
            set
            {
                this["PersonnelGroupID"] = value;
            }
        }

        /// <summary>
        /// Maps a combo DSO key field to the native string key field in the database
        /// </summary>
        [UserSelectable(UserSelectableParams.AllowOnInsertAndUpdate),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false),
        ToolTipText(typeof(Area), "PersonnelGroupObjectKeyToolTipText"),       
        PropertyCacheEnabled("PersonnelGroupID"),
        Configurable(ConfigurableParams.ReadOnly|ConfigurableParams.CreateDefaultPermissionsColumn),
        NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public ObjectKey PersonnelGroupObjectKey
        {
            get
            {
                // The key is built from PersonnelGroupID the first time it is read, then reused
                // from the field on later reads.
                if (this._personnelGroupObjectKey == null)
                {
                    // Zero, negative values and the unset sentinel all produce a Group key with
                    // value 0.
                    if (this.PersonnelGroupID > 0)
                        this._personnelGroupObjectKey = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Group), this.PersonnelGroupID);
                    else
                        this._personnelGroupObjectKey = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Group), 0);
                }

                return this._personnelGroupObjectKey;
            }

            set
            {
                // The given key is cached as it is, while the stored ID is clamped: a key with
                // value -5 sets PersonnelGroupID to 0, and one with value 7 sets it to 7.
                this._personnelGroupObjectKey = value;
                if (value.Values == null || (int)value.Values[0] < 0)
                    this.PersonnelGroupID = 0;
                else
                    this.PersonnelGroupID = (int)this._personnelGroupObjectKey.Values[0];
            }
        }

        /// <summary>
        /// 
        /// Gets or sets the maximum occupancy for this instance of AreaPersonnelGroupLink.
        /// This property maps to a column in a database table.
        /// </summary>
        [PersistentProperty("MaximumOccupancy", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(AreaPersonnelGroupLink), "AreaPersonnelGroupLinkMaximumOccupancyToolTipText"),
        UserSelectable(UserSelectableParams.AllowOnInsert),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false),
        ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public  virtual int MaximumOccupancy
        {
            get
            {
                // Unset reads as Int32.MinValue, which ValidateOccupancyLimits rejects as
                // negative.
                object val = this["MaximumOccupancy"];
                if (val == null)
                    return Int32.MinValue;
                else
                    return (int)val;
            }
            set
            {
                this["MaximumOccupancy"] = value;
            }
        }


        [ToolTipText(typeof(AreaPersonnelGroupLink), "AreaPersonnelGroupLinkMaximumOccupancyToolTipText"),
        PropertyCacheEnabled("MaximumOccupancy"),
        UserSelectable(UserSelectableParams.AllowOnInsertAndUpdate),
        Configurable(ConfigurableParams.CreateDefaultDynamicView|ConfigurableParams.CreateDefaultPermissionsColumn)]
        public string MaximumOccupancyDisplay
        {
            get
            {
                // Zero is shown as blank, so a limit of 0 displays as empty text and a limit of 25
                // as "25".
                if (MaximumOccupancy == 0)
                {
                    return string.Empty;
                }
                else
                {
                    return MaximumOccupancy.ToString();
                }
            }
        }
        /// <summary>
        /// 
        /// Gets or sets the minimum occupancy for this instance of AreaPersonnelGroupLink.
        /// This property maps to a column in a database table.
        /// </summary>
        [PersistentProperty("MinimumOccupancy", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(AreaPersonnelGroupLink), "AreaPersonnelGroupLinkMinimumOccupancyToolTipText"),
        UserSelectable(UserSelectableParams.AllowOnInsert),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown", QuickSearch = false),
        ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public  virtual int MinimumOccupancy
        {
            get
            {
                object val = this["MinimumOccupancy"];
                // Unset reads as Int32.MinValue, which ValidateOccupancyLimits rejects as
                // negative.
                if (val == null)
                    return Int32.MinValue;
                else
                    return (int)val;
            }
            set
            {
                this["MinimumOccupancy"] = value;
            }
        }

        [ToolTipText(typeof(AreaPersonnelGroupLink), "AreaPersonnelGroupLinkMinimumOccupancyToolTipText"),
        PropertyCacheEnabled("MinimumOccupancy"),
        UserSelectable(UserSelectableParams.AllowOnInsertAndUpdate),
        Configurable(ConfigurableParams.CreateDefaultDynamicView|ConfigurableParams.CreateDefaultPermissionsColumn)]
        public string MinimumOccupancyDisplay
        {
            get
            {
                // As with the maximum, a minimum of 0 shows as empty text and any other value as
                // its digits.
                if (MinimumOccupancy == 0)
                {
                    return string.Empty;
                }
                else
                {
                    return MinimumOccupancy.ToString();
                }
            }
        }


        /// <summary>
        /// 
        /// Gets or sets the user count status for this instance of AreaPersonnelGroupLink.
        /// This property maps to a column in a database table.
        /// </summary>
        [PersistentProperty("UserCountStatus", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0),
        ToolTipText(typeof(AreaPersonnelGroupLink), "AreaPersonnelGroupLinkUserCountStatusToolTipText"),
        UserSelectable(UserSelectableParams.AllowOnInsert),
        NoAuditDetail(NoAuditDetailAttributeOptions.All),
        Configurable(ConfigurableParams.CreateDefaultDynamicView|ConfigurableParams.CreateDefaultPermissionsColumn)]
        public virtual int UserCountStatus
        {
            get
            {
                // Unset reads as Int32.MinValue. AudittedUserCountStatus returns this same value.
                object val = this["UserCountStatus"];
                if (val == null)
                    return Int32.MinValue;
                else
                    return (int)val;
            }
            set
            {
                this["UserCountStatus"] = value;
            }
        }

        /// <summary>
        /// This property hides the actual user count status so that it doesn't get audited.
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.All),
        Configurable(ConfigurableParams.CreateDefaultDynamicView|ConfigurableParams.CreateDefaultPermissionsColumn),
        PropertyCacheEnabled()]
        public int AudittedUserCountStatusByUser
        {
            get
            {
                // The getter always returns 0 and the setter discards its value. The real flag
                // lives in the indexer under this property's name: AudittedUserCountStatus sets
                // it, and ObjectAuditInfo reads and clears it.
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// This property is used to update user count status that isn't audited.
        /// The synchronization status depends on the user count status having this computed behavior.
        /// </summary>
        [ToolTipText(typeof(Area), "AreaUserCountStatusToolTipText"),    
        Configurable(ConfigurableParams.CreateDefaultDynamicView|ConfigurableParams.CreateDefaultPermissionsColumn),
        PropertyCacheEnabled("UserCountStatus", AuditChange=true),
        UserSelectable(UserSelectableParams.AllowOnSimpleQueryAndDynamicView),
        SimpleQueryValueAdapter(PersistentPropertyName="UserCountStatus"),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false),
        ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public virtual int AudittedUserCountStatus
        {
            get
            {
                // Reads pass straight through to UserCountStatus, so both properties always read
                // the same value.
                return this.UserCountStatus;
            }
            set
            {
                // This entry is written on every set, even when the value is unchanged.
                this["AudittedUserCountStatus"] = value;
                //only update value when it is different from value in memory
                if (this.UserCountStatus != value)
                {
                    // Marks a user-made change, which ObjectAuditInfo later detects and clears.
                    // For example, with UserCountStatus at 3, setting 3 writes only the entry
                    // above, while setting 5 also writes 5 here and to UserCountStatus.
                    this[_audittedUserCountPropName] = value;
                    this.UserCountStatus = value;
                }
            }
        }

        // Indexer key for the pending user-change flag; it matches the name of the placeholder
        // property AudittedUserCountStatusByUser.
        private const string _audittedUserCountPropName = "AudittedUserCountStatusByUser";

        /// <summary>
        /// 
        /// Gets or sets the template for this instance of AreaPersonnelGroupLink.
        /// This property maps to a column in a database table.
        /// </summary>
        [PersistentProperty("Template", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false),
        ToolTipText(typeof(AreaPersonnelGroupLink), "AreaPersonnelGroupLinkTemplateToolTipText"),
        UserSelectable(UserSelectableParams.AllowOnInsertAndUpdate),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Template
        {
            get
            {
                // Unset reads as false, matching the column default.
                object val = this["Template"];
                if (val == null)
                    return false;
                else
                    return (bool)val;
            }
            set
            {
                this["Template"] = value;
            }
        }

        [PersistentProperty("PassthroughInterval", System.Data.DbType.Int64, Nullable = true, IsIndex = false),
        ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.AreaPersonnelGroupLink), "ClusterAreaPassthroughIntervalToolTipText"),
        UserSelectable(UserSelectableParams.AllowOnInsert),         
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TimeSpanEditor", QuickSearch = false),
        MaskTextBoxFormat(typeof(LanneDex.NextGen.Common.SecurityObjects.AreaPersonnelGroupLink), "PassthroughIntervalMask")]
        public virtual System.TimeSpan PassthroughInterval
        {
            get
            {
                // The column holds ticks as Int64. For example, 90 minutes is stored as
                // 54,000,000,000 ticks and read back as a 01:30:00 TimeSpan, while no value reads
                // as zero.
                object val = this["PassthroughInterval"];
                if (val == null)
                    return new System.TimeSpan(0);
                else
                    return new System.TimeSpan((long) val);
            }
            set
            {
               // Only Ticks is stored, which is why ObjectAuditInfo casts the old audit value to
               // long before rebuilding a TimeSpan.
               this["PassthroughInterval"] = value.Ticks;
            }
        }

        [ToolTipText(typeof(AreaPersonnelGroupLink), "ClusterAreaPassthroughIntervalToolTipText"),
        UserSelectable(UserSelectableParams.AllowOnInsertAndUpdate),                          
        PropertyCacheEnabled("PassthroughInterval"),
        Configurable(ConfigurableParams.CreateDefaultDynamicView|ConfigurableParams.CreateDefaultPermissionsColumn)]
        public string PassthroughIntervalDisplay
        {
            get
            {
                // Formatting is delegated to Area.FormatAreaTimeInterval; ObjectAuditInfo uses
                // this text as the new value of a PassthroughInterval change.
                return Area.FormatAreaTimeInterval(this.PassthroughInterval);
            }
        }

        /// <summary>
        /// 
        /// Gets or sets the passthrough type for this instance of AreaPersonnelGroupLink.
        /// This property maps to a column in a database table.
        /// </summary>
        [PersistentProperty("PassthroughOption", System.Data.DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0), 
        ToolTipText(typeof(AreaPersonnelGroupLink), "PassthroughOptionToolTipText"),        
        UserSelectable(UserSelectableParams.AllowOnInsertAndUpdate),         
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual PassthroughType PassthroughOption
        {
            get
            {
                // No value reads as DisablePassthroughControl, the same option Initialize sets on
                // new links.
                object val = this["PassthroughOption"];
                if (val == null)
                    return PassthroughType.DisablePassthroughControl;
                else
                    return (PassthroughType)val;
            }
            set
            {
                // Stored as its int value and read back by casting to the enum.
                this["PassthroughOption"] = (int)value;
            }
        }


        /// <summary>
        /// Gets or sets the timed passthrough enabled flag for this instance of AreaPersonnelGroupLink.
        /// This property maps to a column in a database table.
        /// </summary>
        [PersistentProperty("EnableTimedPassThrough", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false),
        ToolTipText(typeof(LanneDex.NextGen.Common.SecurityObjects.AreaPersonnelGroupLink), "AreaPersonnelGroupLinkEnableTimedPassThroughToolTipText"),
        UserSelectable(UserSelectableParams.AllowOnSimpleQueryAndDynamicView),
        UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool EnableTimedPassThrough
        {
            get
            {
                // Unset reads as false. CopyTo carries this flag over, but ValidatePassthrough
                // does not consult it.
                object val = this["EnableTimedPassThrough"];
                if (val == null)
                    return false;
                else
                    return (bool)val;
            }
            set
            {
                this["EnableTimedPassThrough"] = value;
            }
        }

        /// <summary>
        /// Return the Parent
        /// </summary>
        public IDataServiceObject Parent
        {
            get
            {
                // Only new objects require an aggregate. An existing link with no Area aggregate
                // returns whatever _area holds, which is null if no Area was seen before.
                if (State == ObjectState.New)
                {
                    if (Aggregate == null)
                    {
                        LanneDex.CrossFire.Common.Shared.Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "AreaPersonnelGroupLink Aggregate is null");
                        throw new DataServiceException("AreaPersonnelGroupLink Aggregate is null");
                    }
                }

                // Any aggregate that is not an Area is ignored rather than returned.
                if (Aggregate is Area)
                {
                    _area = Aggregate;
                }

                return _area;
            } // gets
        }

        DataServiceObject ISynchronizationLinkTable.NewLinkForMaster
        {
            // The link itself is handed to the synchronization layer as the new link for its
            // master.
            get { return this; }
        }
        #endregion

        /// <summary>
        /// Validates if min and max occupancy are set appropriately
        /// </summary>
        private void ValidateOccupancyLimits()
        {
            // Negative limits are rejected; Int32.MinValue, which the getter returns when no value
            // is held, also fails here.
            if (MaximumOccupancy < 0)
            {
                DataServiceException ex = new DataServiceException("MaxOccupancyMustBeGreaterThan0", typeof(AreaPersonnelGroupLink));
                ex.ReasonCode = DataServiceLayerExceptionCode.FieldValidationError;
                throw ex;
            }

            if (MinimumOccupancy < 0)
            {
                DataServiceException ex = new DataServiceException("MinOccupancyMustBeGreaterThan0", typeof(AreaPersonnelGroupLink));
                ex.ReasonCode = DataServiceLayerExceptionCode.FieldValidationError;
                throw ex;
            }

            // Zero on either side skips the ordering check. Max 10 with min 20 fails, max 0 with
            // min 20 passes, and max 20 with min 20 passes because equality is allowed.
            if (MaximumOccupancy != 0 && MinimumOccupancy != 0 && MaximumOccupancy < MinimumOccupancy)
            {
                DataServiceException ex = new DataServiceException("MaxMustBeGreaterThanOrEqualToMin", typeof(AreaPersonnelGroupLink));
                ex.ReasonCode = DataServiceLayerExceptionCode.FieldValidationError;
                throw ex;
            }
        }

        /// <summary>
        /// This method is where we return the customized audit string
        /// </summary>
        /// <remarks>We override this because we need to audit more detail for areas
        /// (we audit to the Parent, not to the AreaPersonnelGroupLink).</remarks> 
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList,
            Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            try
            {
                // A link whose parent area is marked for deletion produces no audit entry. Parent
                // throws for a new link without an aggregate, and the DataServiceException handler
                // turns that into a plain base audit.
                if (this.Parent.MarkForDeletion)
                {
                    return null;
                }
                if (enableFieldAudit)
                {
                    if (messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
                    {
                        // Ids in the changed-value args are converted to names before the rest of
                        // the rewriting, and only for field-level audits of changes.
                        LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
                    }
                }

				object[] auditInfo ;
                if (auditProperties != null)
                {
                    // Locking auditProperties keeps other users of the same table from seeing the
                    // flag at 0 between here and the finally block.
                    lock (auditProperties)
                    {
                        try
                        {
                        if (messageType.Equals("ObjectChanged") && args != null)
                        {
                            // A non-null entry means the count was changed through
                            // AudittedUserCountStatus to a different value.
                            object userCountStatusForAudit = this[_audittedUserCountPropName];

                            if (userCountStatusForAudit != null)
                            {
                                // Setting the flag to 0 and clearing the pending entry makes each
                                // such change take this path once. The finally block restores 1
                                // even if the base call throws.
                                auditProperties["AudittedUserCountStatus"] = 0;
                                //clear audit flag
                                this.SetNull(_audittedUserCountPropName);
                            }

                            // Every passthrough entry in args is converted to display text here
                            // before it is passed to the base audit.
                            for (int i = 0; i < args.Length; i++)
							{
                                if (args[i].Property.Equals("PassthroughInterval"))
                                {
                                    // The old value arrives as raw ticks, so it is rebuilt into a
                                    // TimeSpan and formatted. The new value is taken from the
                                    // current property instead of from args.
                                    args[i].OldValue = Area.FormatAreaTimeInterval(new System.TimeSpan((long)args[i].OldValue));
                                    args[i].NewValue = this.PassthroughIntervalDisplay;
                                }
                                else if (args[i].Property.Equals("PassthroughOption"))
                                {
                                    // Both option values are replaced by translated text for their
                                    // enum value.
                                    args[i].NewValue = LanneDex.CrossFire.Common.Shared.Utilities.GetTranslatedValue((PassthroughType)args[i].NewValue, typeof(AreaPersonnelGroupLink));
                                    args[i].OldValue = LanneDex.CrossFire.Common.Shared.Utilities.GetTranslatedValue((PassthroughType)args[i].OldValue, typeof(AreaPersonnelGroupLink));
                                }

                            }
                            // Changes with args go to the base audit with field auditing as
                            // requested.
                            auditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties,
                                enableFieldAudit, enableNoDetailAudit, reserved);
						}
						else
						{
                            // Other message types, and changes with no args, are audited with
                            // field auditing turned off.
                            auditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties,
                                false, enableNoDetailAudit, reserved);
						}
                        }
                        finally
                        {
                            //re-enable flag to update audited user count
                            auditProperties["AudittedUserCountStatus"] = 1;
                        }
                    }//lock
                }
                else
                {
                    // Without auditProperties, no flag handling or passthrough text conversion is
                    // done.
                    auditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, 
                        enableFieldAudit, enableNoDetailAudit, reserved);
                }

                // Slots 11 to 13 receive the parent's type name, GUID and name, so the entry is
                // attributed to the area rather than to the link.
                Area area = (Area) Parent;
                if (area != null)
                {
                    auditInfo[13] = area.Name;
                    auditInfo[11] = area.ObjectKey.ClassType.FullName;
                    auditInfo[12] = area.GUID;
                }

                // The group is looked up by ID through the client connection. If it is not found,
                // the group slots keep what the base audit put there.
                LanneDex.CrossFire.Common.Objects.Group personnelGroup = ClientServerConnection.Instance.FindObject(typeof(LanneDex.CrossFire.Common.Objects.Group), this.PersonnelGroupID, false) as LanneDex.CrossFire.Common.Objects.Group;
                if (personnelGroup != null)
                {
                    auditInfo[16] = personnelGroup.Name;
                    auditInfo[14] = personnelGroup.ObjectKey.ClassType.FullName;
                    auditInfo[15] = personnelGroup.GUID;
                    // The partition slot is filled only for a positive partition ID.
                    if(personnelGroup.PartitionID > 0)
                    {
                        auditInfo[20] = personnelGroup.PartitionID;
                    }
                }

                string auditMessageType = messageType;
                // Creating or deleting a link is recorded as a reference added to or removed from
                // the area.
                if (messageType.Equals("ObjectDeleted"))
                {
                    auditMessageType = "ReferenceRemoved";
                }
                else if (messageType.Equals("ObjectCreated"))
                {
                    auditMessageType = "ReferenceAdded";
                }

                auditInfo[24] = auditMessageType;
                // The format id is computed from the final message type, so a renamed type gets
                // its own id.
                auditInfo[5] = JournalFormatObjects.FormatId(auditMessageType, 1000100);
             
                return auditInfo;
            }
            catch(DataServiceException /* dsex */)
            {
                // Parent's missing-aggregate error, or a null dereference while enriching, falls
                // back to the unmodified base audit. By this point args may already hold the
                // converted names and display text.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch(NullReferenceException /* ex */)
            {
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch(XmlException /* xmlex */)
            {
                // XML, invalid-operation and argument errors suppress the audit entry entirely by
                // returning null.
                return null;
            }
            catch(InvalidOperationException /* ioex */)
            {
                return null;
            }
            catch (ArgumentException /* argex */)
            {
                return null;
            }

        }

        /// <summary>
        /// Copies properties from one dataservice object to another
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // Only another AreaPersonnelGroupLink receives values; any other target is left
            // untouched.
            AreaPersonnelGroupLink newAreaPersonnelGroupLink = newObject as AreaPersonnelGroupLink;
            if (newAreaPersonnelGroupLink != null)
            {
                // Six settings are copied; the IDs, GUID, area, template flag and user count
                // status are not. For a new copy, Validate later fills the area and template flag
                // from its aggregate.
                newAreaPersonnelGroupLink.PersonnelGroupID = this.PersonnelGroupID;
                newAreaPersonnelGroupLink.MaximumOccupancy = this.MaximumOccupancy;
                newAreaPersonnelGroupLink.MinimumOccupancy = this.MinimumOccupancy;
                newAreaPersonnelGroupLink.PassthroughInterval = this.PassthroughInterval;
                newAreaPersonnelGroupLink.PassthroughOption = this.PassthroughOption;
                newAreaPersonnelGroupLink.EnableTimedPassThrough = this.EnableTimedPassThrough;               
            }
        }        

        #region Debug

        // Shared by all instances; Validate traces at Verbose level and Parent at Error level
        // through it.
        private static TraceSwitch _traceSwitch = new TraceSwitch("AreaPersonnelGroupLink", "AreaPersonnelGroupLink Trace Switch");

        #endregion Debug

        /// <summary>
        /// Handles a sync error.
        /// </summary>
        internal static void SyncApplyChangeFailed(object sender, EventArgs args)
        {
            // Constraint name searched for, ignoring case, in the SQL error text.
            const string c_CsConstraintFKPersonnelGroupID = "FK_AreaPersonnelGroupLink_PersonnelGroupID";
            ApplyChangeFailedEnhancedEventArgs eventArgs =
                args as ApplyChangeFailedEnhancedEventArgs;
            // Starts empty so the checks below can tell whether a specific message has been set.
            eventArgs.CustomSyncError = "";

            // Null when the sync error is not a SqlException or when there is no error.
            SqlException sqlEx = eventArgs.SyncEvent.Error as System.Data.SqlClient.SqlException;


            // Without a conflicting object there is no area to name, so only the raw error text is
            // reported: the SqlException message, else the generic error message, else an empty
            // string.
            DataServiceObject apgl = SyncConflictUtilities.returnConflictDso(eventArgs);
            if (apgl == null)
            {
                string errorMessage = sqlEx != null ? sqlEx.Message : (eventArgs.SyncEvent.Error != null ? eventArgs.SyncEvent.Error.Message : String.Empty);
                eventArgs.CustomSyncError = String.Format(Properties.Resources.SqlErrorWithNoDSO, errorMessage);
                return;
            }

            if (sqlEx != null)
            {
                //log the error in server logs if needed
                Trace.WriteLine(String.Format("AreaPersonnelGroupLink: Number{0}: {1}", sqlEx.Number, sqlEx.Message));

                // Only number 547 with a message that names the personnel group foreign key gets
                // the specific message. That message names the area, looked up by the conflicting
                // link's AreaID.
                if (sqlEx.Number == 547) // Error in sync counterpart
                {
                    if (sqlEx.Message.IndexOf(c_CsConstraintFKPersonnelGroupID,
                        StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        string nameOfArea = eventArgs.GetName(typeof(Area), ((AreaPersonnelGroupLink)apgl).AreaID);
                        eventArgs.CustomSyncError = String.Format(Properties.Resources.AreaPersonnelGroupLinkNotReplicatePersonnelGroup, nameOfArea);
                    }

                }
                // Any SqlException left without a specific message gets the generic unknown-error
                // text. A non-SQL error with a conflicting object leaves CustomSyncError empty.
                if (eventArgs.CustomSyncError == "")
                {
                    eventArgs.CustomSyncError = String.Format(Properties.Resources.UnknownSqlError, sqlEx.Message);
                }
            }
        }
    }
}
