/*
 * Defines a persistent scheduler record with a name, description, scheduler type, sleep period,
 * seven weekday flags and four contact-time strings, each stored through the base object's
 * string-keyed indexer. Validate checks name uniqueness and the sleep-period bounds, choosing the
 * checks by New or Modified state. Delete first detaches non-template AssaAbloyReader records that
 * point at this scheduler, then calls base.Delete. PartitionKey converts between an ObjectKey and
 * PartitionID, falling back to the application server's default partition. The getters turn a
 * missing stored value into a fixed fallback, such as an empty string, Int32.MinValue, false,
 * Guid.Empty, PlatformValues.MinDate or CommUser.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.Serialised, ExistOnMAS = false, ExistInDefaultPartitionOnly = true)]
    [Guid("9E184D17-C8AC-423f-BA15-3C798B4263A0")]
    [PersistentClass("AssaAbloyScheduler", false)]
    [UserSelectable(UserSelectableParams.Available)]
    [ClassDescription(typeof(AssaAbloyScheduler), "AssaAbloySchedulerDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
    public class AssaAbloyScheduler : DataServiceObject, IAssaAbloyScheduler
    {
        /// <summary>
        /// Inclusive bounds for SleepPeriod. ValidateSleepPeriod applies them only when
        /// SchedulerType is AlwaysON, so 0 or 70000 is rejected there and the default of 60 passes.
        /// </summary>
        public const Int32 MinSleepPeriodValue = 1;
        public const Int32 MaxSleepPeriodValue = 65535;

        /// <summary>
        /// Returns the stored name, or an empty string when Name has never been set, because the
        /// Name getter maps null to string.Empty.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
        
        #region " CopyTo method and validation "

        /// <summary>
        /// Copies only the scheduling fields: description, type, sleep period, weekday flags and
        /// contact times. Name, GUID, FolderID, PartitionID and Template are not assigned here, so
        /// whether they reach the target depends on base.CopyTo.
        /// </summary>
        public override void CopyTo(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject newObject)
        {
            var scheduler = (newObject as IAssaAbloyScheduler);
            // The type check runs before any assignment, so a wrong target type throws
            // ArgumentException and leaves it untouched. A null newObject also fails this test and
            // throws.
            if (!(newObject is IAssaAbloyScheduler))
            {
                throw new ArgumentException("CopyTo of AssaAbloyScheduler Object did not get an IAssaAbloyScheduler Object passed in.");
            }
                                                                                                                              
            scheduler.Description = this.Description;
            scheduler.SchedulerType = this.SchedulerType;
            scheduler.SleepPeriod = this.SleepPeriod;
            scheduler.Monday = this.Monday;
            scheduler.Tuesday = this.Tuesday;
            scheduler.Wednesday = this.Wednesday;
            scheduler.Thursday = this.Thursday;
            scheduler.Friday = this.Friday;
            scheduler.Saturday = this.Saturday;
            scheduler.Sunday = this.Sunday;
            scheduler.ContactTime1 = this.ContactTime1;
            scheduler.ContactTime2 = this.ContactTime2;
            scheduler.ContactTime3 = this.ContactTime3;
            scheduler.ContactTime4 = this.ContactTime4;
            // Runs after the scheduler-specific fields are set, so the base class finishes the
            // copy.
            base.CopyTo(newObject);
        }

        #endregion

        /// <summary>
        /// Any state other than New or Modified runs no check at all. Failures surface as the
        /// DataServiceException thrown by the helper methods.
        /// </summary>
        protected override void Validate(IDataServiceObject currentOperator)
        {
            // A new object checks both the name and the sleep period. A modified object rechecks a
            // field only when that field is in ChangedPropertyDictionary. So changing only
            // SchedulerType to AlwaysON does not recheck SleepPeriod here.
            if (this.State == ObjectState.New)
            {
                this.ValidateName();
                this.ValidateSleepPeriod();
            }
            else if (this.State == ObjectState.Modified)
            {
                if (ChangedPropertyDictionary.ContainsKey("Name"))
                {
                    this.ValidateName();
                }

                if (ChangedPropertyDictionary.ContainsKey("SleepPeriod"))
                {
                    this.ValidateSleepPeriod();    
                }

            }
        }

        /// <summary>
        /// Readers are detached before base.Delete runs, and that order keeps the scheduler's
        /// ObjectID available for the lookup.
        /// </summary>
        protected override void Delete()
        {
            this.RemoveReaderContactSchedulerReference();
            base.Delete();
        }

        /// <summary>
        /// Finds the readers whose SchedulerID equals this ObjectID and whose Template is false, so
        /// template readers keep their reference. Each match gets SchedulerID 0, with this
        /// scheduler's Name copied into SchedulerName.
        /// </summary>
        private void RemoveReaderContactSchedulerReference()
        {
            // The query takes its positional parameters in order: this.ObjectID fills "SchedulerID
            // = ?" and false fills "Template = ?". The as-cast yields null when the result is not
            // an IDataServiceCollection.
            var readerCollection = ClientServerConnection.Instance.FindCollection(typeof(AssaAbloyReader), "SchedulerID = ? AND Template = ?", this.ObjectID, false) as IDataServiceCollection;

            // Both a missing collection and a result of the wrong type end here, and then no
            // reader is changed.
            if( readerCollection == null )
                return;

            foreach (AssaAbloyReader reader in readerCollection)
            {
                if (reader != null)
                {
                    // SchedulerID 0 detaches the reader. The scheduler's name is kept on the
                    // reader as text, so the former link stays readable after the delete.
                    reader.SchedulerID = 0;
                    reader.SchedulerName = Name;
                    // The reader is not saved directly in this method. It is added to this
                    // object's Container, so its change goes along with this object's own
                    // operation.
                    base.Container.Add(reader);
                }
            }
        }

        /// <summary>
        /// Exposes the partition as an ObjectKey over the persisted PartitionID column, and the
        /// LookUpID attribute on the class refers to this property by name.
        /// </summary>
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerPartitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Never | NoAuditDetailAttributeOptions.Insert | NoAuditDetailAttributeOptions.Delete)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [PropertyCacheEnabled("PartitionID")]
        [Configurable(ConfigurableParams.Update | ConfigurableParams.Delete)]
        public ObjectKey PartitionKey
        {
            get
            {
                // Only IDs of 1 or more produce a real key. An unset PartitionID, which reads as
                // Int32.MinValue, or a zero or negative value gives a key with 0.
                if (PartitionID >= 1)
                {
                    return new ObjectKey(typeof(Partition), PartitionID);
                }

                return new ObjectKey(typeof(Partition), 0);
            }
            set
            {
                // A null key, a null Values array or a null first value all select the application
                // server's DefaultPartitionId, so clearing the key never stores null.
                if (value == null || value.Values?[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    // This unboxes the first key value straight to Int32. A boxed value of any
                    // other type, such as a long, throws InvalidCastException.
                    PartitionID = (Int32)value.Values[0];
                }
            }
        }

        /// <summary>
        /// Queries every scheduler with the same Name, and any match at all counts as a duplicate.
        /// On a modified object this runs only when Name changed, so the stored row still has the
        /// old name and a match belongs to a different scheduler.
        /// </summary>
        private void ValidateName()
        {
            // FindCollection is called without the extra boolean argument that the reader lookup
            // passes.
            var dataCollection = ClientServerConnection.Instance.FindCollection(typeof(AssaAbloyScheduler), "Name= ?", this.Name) as IDataServiceCollection;
            
            var existingObject = dataCollection?.FirstOrDefault();

            // A null collection, an empty collection or a first item that is not an
            // AssaAbloyScheduler all mean the name is free.
            if (!(existingObject is AssaAbloyScheduler scheduler))
            {
                return;
            }

            // The found scheduler is disposed before the throw, because nothing else holds it once
            // the exception leaves this method.
            scheduler.Dispose();

            // The exception carries the "DuplicateNameUsed" key and the InvalidArgument reason
            // code.
            throw new DataServiceException("DuplicateNameUsed", ClassType) { ReasonCode = DataServiceLayerExceptionCode.InvalidArgument };
        }

        /// <summary>
        /// Throws "AssaAbloyScheduleOutOfBounds" when an AlwaysON scheduler has a SleepPeriod
        /// outside 1 to 65535. Every other scheduler type returns at once.
        /// </summary>
        private void ValidateSleepPeriod()
        {
            //Only validate sleepPeriod when concerning a poll scheduler
            if (this.SchedulerType != SchedulerType.AlwaysON)
            {
                return;
            }

            // An unset SleepPeriod reads as Int32.MinValue, so an AlwaysON scheduler with no
            // stored period fails this check.
            if (SleepPeriod < MinSleepPeriodValue || SleepPeriod > MaxSleepPeriodValue)
            {
                throw new DataServiceException("AssaAbloyScheduleOutOfBounds", ClassType) { ReasonCode = DataServiceLayerExceptionCode.InvalidArgument };
            }
        }

        /// <summary>
        /// Read-only, generated by the store as the primary key. Until a value is stored, the
        /// getter returns Int32.MinValue.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerObjectIDToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 ObjectID
        {
            get
            {
                var value = this["ObjectID"];
                return value == null ? Int32.MinValue : (Int32)value;
            }
        }

        /// <summary>
        /// Required column of up to 100 characters. ValidateName checks it for uniqueness among
        /// schedulers, and ToString returns it.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Size = 100, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerNameToolTipText")]
        [UserSelectable(UserSelectableParams.Available)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                var value = this["Name"];
                return value == null ? string.Empty : (string)value;
            }
            set
            {
                this["Name"] = value;
            }
        }

        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.Available)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Description
        {
            get
            {
                var value = this["Description"];
                return value == null ? string.Empty : (string)value;
            }
            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// A missing value reads as Guid.Empty, even though the column is declared non-nullable.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerGUIDToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        public virtual Guid GUID
        {
            get
            {
                var value = this["GUID"];
                return value == null ? Guid.Empty : (Guid)value;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Nullable column, and an unset value reads as Int32.MinValue rather than null.
        /// </summary>
        [PersistentProperty("FolderID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerFolderIDToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 FolderID
        {
            get
            {
                var value = this["FolderID"];
                return value == null ? Int32.MinValue : (Int32)value;
            }
            set
            {
                this["FolderID"] = value;
            }
        }

        /// <summary>
        /// Kept in UTC, while the dynamic-view attribute presents it in local time. A missing value
        /// reads as PlatformValues.MinDate.
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerLastmodifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.Update)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Never | NoAuditDetailAttributeOptions.Insert | NoAuditDetailAttributeOptions.Delete)]
        [DynamicView(typeof(AssaAbloyAccessMode), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                var value = this["LastModifiedTime"];
                return value == null ? PlatformValues.MinDate : (DateTime)value;
            }
            set
            {
                // ToUniversalTime treats Unspecified values as local time, so a caller passing an
                // already-UTC value with Unspecified kind gets it shifted.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerLastModifiedByIDToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 LastModifiedByID
        {
            get
            {
                var value = this["LastModifiedByID"];
                return value == null ? Int32.MinValue : (Int32)value;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// The persisted default is 1. The PartitionKey getter treats any value below 1 as
        /// partition 0, and the PartitionKey setter writes this property.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.Update)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual Int32 PartitionID
        {
            get
            {
                var value = this["PartitionID"];
                return value == null ? Int32.MinValue : (Int32)value;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Stored as an Int32 column with a persisted default of 2. When nothing is stored, the
        /// getter falls back to CommUser.
        /// </summary>
        [PersistentProperty("SchedulerType", DbType.Int32, IsIndex = false, Nullable = true, DefaultValue = 2)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerSchedulerTypeToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual SchedulerType SchedulerType
        {
            get
            {
                var value = this["SchedulerType"];
                // Unboxing the stored Int32 straight to the enum works because the setter always
                // writes an Int32.
                return value == null ? SchedulerType.CommUser : (SchedulerType)value;
            }
            set
            {
                // The explicit Int32 cast keeps the boxed stored value an int rather than the enum
                // type, which is the form the getter's unboxing expects.
                this["SchedulerType"] = (Int32)value;
            }
        }

        /// <summary>
        /// The attribute allows 1 to Int32.MaxValue, but the 65535 upper cap is enforced only by
        /// ValidateSleepPeriod, and only for AlwaysON schedulers.
        /// </summary>
        [PersistentProperty("SleepPeriod", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 60)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerSleepPeriodToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [Configurable(ConfigurableParams.Add | ConfigurableParams.Update | ConfigurableParams.Delete)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual Int32 SleepPeriod
        {
            get
            {
                var value = this["SleepPeriod"];
                // Int32.MinValue marks a period that was never stored, and it lies outside
                // MinSleepPeriodValue.
                return value == null ? Int32.MinValue : (Int32)value;
            }
            set
            {
                this["SleepPeriod"] = value;
            }
        }

        /// <summary>
        /// ContactTime1 to ContactTime4 are free text of up to 100 characters. They are not parsed
        /// or validated here, and CopyTo carries them to the copy.
        /// </summary>
        [PersistentProperty("ContactTime1", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerContactTime1ToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        public virtual string ContactTime1
        {
            get
            {
                var value = this["ContactTime1"];
                return value == null ? string.Empty : (string)value;
            }
            set
            {
                this["ContactTime1"] = value;
            }
        }

        [PersistentProperty("ContactTime2", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerContactTime2ToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        public virtual string ContactTime2
        {
            get
            {
                var value = this["ContactTime2"];
                return value == null ? string.Empty : (string)value;
            }
            set
            {
                this["ContactTime2"] = value;
            }
        }

        [PersistentProperty("ContactTime3", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerContactTime3ToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        public virtual string ContactTime3
        {
            get
            {
                var value = this["ContactTime3"];
                return value == null ? string.Empty : (string)value;
            }
            set
            {
                this["ContactTime3"] = value;
            }
        }

        [PersistentProperty("ContactTime4", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerContactTime4ToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        public virtual string ContactTime4
        {
            get
            {
                var value = this["ContactTime4"];
                return value == null ? string.Empty : (string)value;
            }
            set
            {
                this["ContactTime4"] = value;
            }
        }

        /// <summary>
        /// Template marks a scheduler as a template, and a missing value reads as false.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, DefaultValue = false, IsIndex = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                var value = this["Template"];
                return value != null && (bool)value;
            }
            set
            {
                this["Template"] = value;
            }
        }

        /// <summary>
        /// The seven weekday flags are stored independently, so any combination, including none, is
        /// accepted. CopyTo copies all seven.
        /// </summary>
        [PersistentProperty("Monday", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerMondayToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        public virtual bool Monday
        {
            get
            {
                var value = this["Monday"];
                // A missing value reads as false, the same as the persisted default.
                return value != null && (bool)value;
            }
            set
            {
                this["Monday"] = value;
            }
        }

        [PersistentProperty("Tuesday", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerTuesdayToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        public virtual bool Tuesday
        {
            get
            {
                var value = this["Tuesday"];
                return value != null && (bool)value;
            }
            set
            {
                this["Tuesday"] = value;
            }
        }

        [PersistentProperty("Wednesday", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerWednesdayToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        public virtual bool Wednesday
        {
            get
            {
                var value = this["Wednesday"];
                return value != null && (bool)value;
            }
            set
            {
                this["Wednesday"] = value;
            }
        }

        [PersistentProperty("Thursday", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerThursdayToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        public virtual bool Thursday
        {
            get
            {
                var value = this["Thursday"];
                return value != null && (bool)value;
            }
            set
            {
                this["Thursday"] = value;
            }
        }

        [PersistentProperty("Friday", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerFridayToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        public virtual bool Friday
        {
            get
            {
                var value = this["Friday"];
                return value != null && (bool)value;
            }
            set
            {
                this["Friday"] = value;
            }
        }

        [PersistentProperty("Saturday", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerSaturdayToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        public virtual bool Saturday
        {
            get
            {
                var value = this["Saturday"];
                return value != null && (bool)value;
            }
            set
            {
                this["Saturday"] = value;
            }
        }

        [PersistentProperty("Sunday", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyScheduler), "AssaAbloySchedulerSundayToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        public virtual bool Sunday
        {
            get
            {
                var value = this["Sunday"];
                return value != null && (bool)value;
            }
            set
            {
                this["Sunday"] = value;
            }
        }
    }
}
