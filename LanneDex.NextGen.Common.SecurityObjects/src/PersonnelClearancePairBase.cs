/*
 * Defines a persisted link record that pairs one personnel object with one clearance, keyed on
 * PersonnelID, ClearanceID, StartDateTime and EndDateTime. Stored values live in the base object's
 * string indexer, and each getter maps a missing value to a fixed fallback such as int.MinValue,
 * 0, an empty string, Guid.Empty or PlatformValues.MinDate. Validate fills the IDs from the owning
 * aggregate, rejects unowned new links, checks the IDs and dates, and then runs multi-server
 * reference checks. ProcessAuditInfo rewrites the base audit record as a reference added/removed
 * entry, with the personnel as primary object and the clearance as secondary.
 * SyncApplyChangeFailed turns SQL failures during synchronization into readable messages and a
 * proxy conflict on the personnel record.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;

using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// The ObjectKeyTagProperties list names the extra values carried with the object's key, while
    /// the four properties marked PrimaryKey further down form the persisted key, so changing
    /// either date also changes the key.
    /// </summary>
    [CLSCompliant(false),
    ClassDescription(typeof(PersonnelClearancePairBase), "PersonnelClearancePairBaseDescription"),
    ObjectKeyTagProperties(new string[] { "PersonnelID", "ClearanceID", "ProcessingOrder", "NumberOfChangesThisTransaction", "ParentIsDeleted", "TransactionIdentifier" }),
    PersistentClass("PersonnelClearancePair", false, CanDoubleHop=true),
    LookUpID(typeof(Personnel), "PersonnelKey", "PersonnelID", "ObjectID", "Name"),
    ForceDirtyOnAggregate(),
    Guid("4B674A3C-51D7-4D08-9CCD-405C1FA8DA5C"),
    DataContract(
     Namespace = "LanneDex.NextGen.Common.SecurityObjects"
    )]
    public class PersonnelClearancePairBase : DataServiceObject, IPersonnelClearancePairBase, ISynchronizationLinkTable
    {
        #region Private Fields
        // Held only in this field, not in the indexer, and not marked DataMember, so data contract
        // serialization leaves it out.
        private bool _isValidated;

        // Cached personnel display name, set by Validate from a Personnel aggregate and by
        // ProcessAuditInfo from Parent when it is still empty.
        [DataMember] 
        private string _personnelName;
        // Backing field for TargetKey, the clearance side of the link; ProcessAuditInfo fills it
        // from the clearance when it is null or has an empty Guid.
        [DataMember]
        private ObjectKey _clearanceKey;
        // Backing field for SourceKey, the personnel side of the link; ProcessAuditInfo fills it
        // from Parent when it is null.
        [DataMember]
        private ObjectKey _personnelKey;

        #endregion
        #region Public Properties

        // Resolved again on every read from PersonnelID rather than cached, so it follows later ID
        // changes; int.MinValue is what PersonnelID returns when no ID was stored.
        public IPersonnel Personnel
        {
            get
            {
                if (PersonnelID != int.MinValue)
                {
                    ObjectKey personnelKey = new ObjectKey(typeof(Personnel), this.PersonnelID);
                    // The as cast yields null when the lookup finds nothing or finds an object
                    // that is not a Personnel.
                    return ClientServerConnection.Instance.FindObject(personnelKey, false) as Personnel;
                }
                return null;
            }
            // Only the ID is stored, so the next get looks the object up again by that ID.
            set
            {
                this.PersonnelID = value.ObjectID;
            }
        }

        [NoAuditDetail()]
        public virtual bool IsValidated
        {
            get { return _isValidated; }
            set { _isValidated = value; }
        }

        // Loads the personnel by PersonnelID only when no aggregate is set, and caches it in
        // Aggregate; when the aggregate is some other type, such as a CustomClearance in Validate,
        // the as cast makes this return null.
        public IPersonnel Parent
        {
            get
            {
                if (Aggregate == null)
                {
                    Aggregate = ClientServerConnection.Instance.FindObject(typeof(Personnel), new Object[] { PersonnelID }, false) as DataServiceObject;
                }

                return Aggregate as IPersonnel;
            }
        }

        // Never returns null; an empty string marks an unknown name, which ProcessAuditInfo tests
        // through Length == 0.
        public virtual string PersonnelName
        {
            get
            {
                if (_personnelName == null)
                {
                    return "";
                }
                return _personnelName;
            }
            set
            {
                _personnelName = value;
            }
        }

        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("PersonnelID")]
        [UserSelectable(UserSelectableParams.AddWizard)]
        [ToolTipText(typeof(Personnel), "CredentialPersonnelKeyToolTipText")]
        [Configurable()]
        public ObjectKey PersonnelKey
        {
            // Both 0 and the unset marker int.MinValue produce a key with value 0; for example, a
            // new pair with no PersonnelID yields (Personnel, 0) rather than (Personnel,
            // -2147483648).
            get 
            { 
                if ( (PersonnelID != 0) && (PersonnelID != int.MinValue) )
                    return new ObjectKey(typeof(Personnel), PersonnelID);
                else
                    return new ObjectKey(typeof(Personnel), 0);
            }

            set 
            {
                // A key with no values clears the link to ID 0; otherwise only the first key value
                // is used and it must be a boxed int, or the cast throws.
                if (value.Values == null)
                {
                    this.PersonnelID = 0;
                    return;
                }

                this.PersonnelID = (int)value.Values[0];
            }
        }

        public static bool HasPermissions
        {
            // Fixed at false for every instance.
            get { return false; }
        }

        [NoAuditDetail(NoAuditDetailAttributeOptions.GenerateActivityLog | NoAuditDetailAttributeOptions.AuditAllChanges)]
        [PropertyCacheEnabled("")]
        [Configurable()]
        public int ProcessingOrder
        {
            get
            {
                // Returns 0 until a value is stored; Initialize stores 0 explicitly so the indexer
                // holds a value from the start.
                object val = this["ProcessingOrder"];
                if (val != null)
                    return (int)val;
                return 0;
            }
            set
            {
                this["ProcessingOrder"] = value;
            }
        }

        [NoAuditDetail(NoAuditDetailAttributeOptions.GenerateActivityLog | NoAuditDetailAttributeOptions.AuditAllChanges)]
        [PropertyCacheEnabled("")]
        [Configurable()]
        public int NumberOfChangesThisTransaction
        {
            get
            {
                // Same pattern as ProcessingOrder: 0 when nothing is stored.
                object val = this["NumberOfChangesThisTransaction"];
                if (val != null)
                    return (int)val;
                return 0;
            }
            set
            {
                this["NumberOfChangesThisTransaction"] = value;
            }
        }

        [NoAuditDetail(NoAuditDetailAttributeOptions.GenerateActivityLog | NoAuditDetailAttributeOptions.AuditAllChanges)]
        [PropertyCacheEnabled("")]
        [Configurable()]
        public string TransactionIdentifier
        {

            get
            {
                // An absent identifier reads as an empty string, so callers cannot tell unset
                // apart from explicitly empty.
                object val = this["TransactionIdentifier"];
                if (val != null)
                    return (string)val;
                return "";
            }
            set
            {
                this["TransactionIdentifier"] = value;
            }
        }

        [Configurable()]
        [PropertyCacheEnabled("")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.GenerateActivityLog | NoAuditDetailAttributeOptions.AuditAllChanges)]
        public bool ParentIsDeleted
        {
            get
            {
                // A missing value reads as false, which matches the value Initialize stores.
                Object val = this["ParentIsDeleted"];
                if (val == null)
                    return false;
                return (bool)val;
            }

            set
            {
                this["ParentIsDeleted"] = value;
            }
        }

        #endregion
        #region Persistent Properties

        [PersistentProperty("ObjectID", DbType.Int32, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(PersonnelClearancePairBase), "PersonnelClearancePairObjectIDToolTipText")]
        [ControlIntegerRangeValidation(1, 2147483647)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.GenerateActivityLog | NoAuditDetailAttributeOptions.AuditAllChanges)]
        public virtual int ObjectID
        {
            // Read-only here because the store generates it; it reads as 0 until a value has been
            // assigned.
            get
            {
                object val = this["ObjectID"];
                if (val == null)
                    return 0;
                return (int)val;
            }
        }

        [PersistentProperty("PersonnelID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
        [ToolTipText(typeof(PersonnelClearancePairBase), "PersonnelClearancePairPersonnelIDToolTipText")]
        [Configurable(ConfigurableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(-2147483648, 2147483647)]
        public virtual int PersonnelID
        {
            get
            {
                // int.MinValue, rather than 0, signals that nothing was stored, so an explicit 0
                // stays distinguishable; PersonnelKey and Personnel both depend on this
                // difference.
                object val = this["PersonnelID"];
                if (val == null)
                    return int.MinValue;
                return (int)val;
            }
            set
            {
                this["PersonnelID"] = value;
            }
        }

        [PersistentProperty("ClearanceID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
        [ToolTipText(typeof(PersonnelClearancePairBase), "PersonnelClearancePairClearanceIDToolTipText")]
        [Configurable(ConfigurableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(1, 2147483647)]
        public virtual int ClearanceID
        {
            get
            {
                // Uses the same int.MinValue marker as PersonnelID; ValidateClearanceID checks
                // only for 0.
                object val = this["ClearanceID"];
                if (val == null)
                    return int.MinValue;
                return (int)val;
            }
            set
            {
                this["ClearanceID"] = value;
            }
        }

        [PersistentProperty("StartDateTime", DbType.DateTime, PrimaryKey = true, IsIndex = true, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = null)]
        [ToolTipText(typeof(PersonnelClearancePairBase), "ClearanceStartDateToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime StartDateTime
        {
            get
            {
                object val = this["StartDateTime"];
                // A missing start date reads as PlatformValues.MinDate, so the getter cannot
                // reveal absence; CheckValidForDelete and ValidateStartEndDates read the indexer
                // directly for that reason.
                if (val == null)
                    return PlatformValues.MinDate;
                return (DateTime)val;
            }
            set
            {
                // Drops fractions of a second and the Kind, matching DateTimeKind.Unspecified in
                // the attribute; for example, 10:15:30.750 is stored as 10:15:30.000, so two
                // settings that differ only below a second give the same key.
                value = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second);
                this["StartDateTime"] = value;
            }
        }

        [PersistentProperty("EndDateTime", DbType.DateTime, PrimaryKey = true, IsIndex = true, DateTimeKind = DateTimeKind.Unspecified, DefaultValue = null)]
        [ToolTipText(typeof(PersonnelClearancePairBase), "ClearanceEndDateToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual DateTime EndDateTime
        {
            get
            {
                object val = this["EndDateTime"];
                if (val == null)
                    return PlatformValues.MinDate;
                return (DateTime)val;
            }
            set
            {
                // Same truncation as StartDateTime, since the end date is also part of the key.
                value = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second);
                this["EndDateTime"] = value;
            }
        }

        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(PersonnelClearancePairBase), "GUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                // Guid.Empty until the store has generated a value.
                object val = this["GUID"];
                if (val == null)
                    return Guid.Empty;
                return (Guid)val;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        [PersistentProperty("RequestGUID", DbType.Guid, Nullable = true, IsIndex = false)]
        public virtual Guid RequestGUID
        {
            get
            {
                // Nullable in the store; a missing value reads as Guid.Empty.
                object val = this["RequestGUID"];
                if (val == null)
                    return Guid.Empty;
                return (Guid)val;
            }
            set
            {
                this["RequestGUID"] = value;
            }
        }

        #endregion
        #region Public Methods

        // The personnel end of the link for synchronization, kept apart from PersonnelID and
        // filled lazily by ProcessAuditInfo.
        public virtual ObjectKey SourceKey
        {
            get { return _personnelKey; }

            set { _personnelKey = value; }
        }

        // The clearance end of the link for synchronization, filled lazily by ProcessAuditInfo.
        public virtual ObjectKey TargetKey
        {
            get { return _clearanceKey; }

            set { _clearanceKey = value; }
        }

        // Sync failure handler that writes its result into the event args: the conflicting
        // object's name data, a message, and a proxy pointing at the personnel record. If the
        // error is not a SqlException and a conflicting object was found, CustomSyncError stays
        // empty.
        internal static void SyncApplyChangeFailed(Object sender, EventArgs args)
        {
            ApplyChangeFailedEnhancedEventArgs failureArgs = args as ApplyChangeFailedEnhancedEventArgs;
            // Reset first so the check at the end can tell whether one of the specific branches
            // produced a message.
            failureArgs.CustomSyncError = "";

            // Null when the sync error is of another exception type; the no-object message then
            // gets an empty detail string.
            SqlException sqlEx = failureArgs.SyncEvent.Error as SqlException;
            DataServiceObject errantDSO = SyncConflictUtilities.returnConflictDso(failureArgs);
            if (errantDSO == null)
            {
                failureArgs.CustomSyncError = string.Format(Resources.SqlErrorWithNoDSO, sqlEx != null ? sqlEx.Message : string.Empty);
                return;
            }

            if (sqlEx != null)
            {
                if (sqlEx.Number == 547) // FK conflict
                {
                    // The constraint is found by a case-insensitive search for its name inside the
                    // server's message text.
                    if (sqlEx.Message.IndexOf("FK_PersonnelClearancePair_ClearanceID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        string personnelName = Resources.Unknown;
                        string clearanceName = Resources.Unknown;

                        personnelName = failureArgs.GetName(typeof(Personnel), ((PersonnelClearancePairBase)errantDSO).PersonnelID);
                        clearanceName = failureArgs.GetName(typeof(ClearanceBase), ((PersonnelClearancePairBase)errantDSO).ClearanceID);

                        // Arguments are personnel name then clearance name for this resource; the
                        // PersonnelID branch below passes them in the reverse order.
                        failureArgs.CustomSyncError = string.Format(Resources.PersonnelClearPairNotReplicated, personnelName, clearanceName);
                        // Both constraint branches point the proxy at the personnel record by
                        // PersonnelID, even when the failing reference is the clearance.
                        failureArgs.ProxyObject = new ProxyConflictObject(((PersonnelClearancePairBase)errantDSO).PersonnelID, typeof(Personnel).FullName);
                        failureArgs.ProxyConflictName = personnelName;
                    }
                    else if (sqlEx.Message.IndexOf("FK_PersonnelClearancePair_PersonnelID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        string personnelName = Resources.Unknown;
                        string clearanceName = Resources.Unknown;

                        personnelName = failureArgs.GetName(typeof(Personnel), ((PersonnelClearancePairBase)errantDSO).PersonnelID);
                        clearanceName = failureArgs.GetName(typeof(ClearanceBase), ((PersonnelClearancePairBase)errantDSO).ClearanceID);

                        // This resource takes the clearance name first and the personnel name
                        // second.
                        failureArgs.CustomSyncError = string.Format(Resources.PersonnelClearPairNotReplicated_2, clearanceName, personnelName);
                        failureArgs.ProxyObject = new ProxyConflictObject(((PersonnelClearancePairBase)errantDSO).PersonnelID, typeof(Personnel).FullName);
                        failureArgs.ProxyConflictName = personnelName;
                    }
                }

                // Catches error 547 on any other constraint name and every other SQL error number,
                // so a SqlException never leaves the message empty.
                if (failureArgs.CustomSyncError == "")
                    failureArgs.CustomSyncError = string.Format(Resources.UnknownSqlError, sqlEx.Message);
            }
        }

        #endregion
        #region Implementation methods 

        // Stores explicit defaults for the three transaction-tracking values; loadContainer is not
        // used here.
        protected override void Initialize(bool loadContainer)
        {
            ProcessingOrder = 0;
            ParentIsDeleted = false;
            NumberOfChangesThisTransaction = 0;
        }

        // Records the current ClearanceID and PersonnelID as deleted values before the base
        // deletion runs. An existing entry is replaced rather than added again, so a repeated
        // Delete keeps the latest values.
        protected override void Delete()
        {
            if (!DeletedPropertyDictionary.ContainsKey("ClearanceID"))
            {
                DeletedPropertyDictionary.Add("ClearanceID", new PropertyDeletedEventArgs("ClearanceID", this.ClearanceID));
            }
            else
            {
                DeletedPropertyDictionary["ClearanceID"] = new PropertyDeletedEventArgs("ClearanceID", this.ClearanceID);
            }
            if (!DeletedPropertyDictionary.ContainsKey("PersonnelID"))
            {
                DeletedPropertyDictionary.Add("PersonnelID", new PropertyDeletedEventArgs("PersonnelID", this.PersonnelID));
            }
            else
            {
                DeletedPropertyDictionary["PersonnelID"] = new PropertyDeletedEventArgs("PersonnelID", this.PersonnelID);
            }
            base.Delete(); 
        }

        public override string[] GlobalLinkKeys
        {
            get
            {
                // Returns the shared static array itself, so every caller sees the same single
                // key, PersonnelID.
                return PersonnelClearancePairBase._globalLinkKeys;
            }
        }

        public override Int32 PerformCustomDelete()
        {
            // Returns 1 only when an aggregate exists and handles container deletion; this is the
            // same condition DeleteHandlesContainer reports.
            if (this.Aggregate != null && Aggregate.DeleteHandlesContainer)
                return 1;

            return -1;
        }

        public override bool DeleteHandlesContainer
        {
            get
            {
                // Defers to the owning aggregate; a pair with no aggregate never claims to handle
                // deletion.
                return this.Aggregate != null && Aggregate.DeleteHandlesContainer;
            }
        }

        // Acts only on objects marked for deletion. When either key date was never stored, it
        // fills it with MinDate and rebuilds this object's key so the delete matches on all four
        // key columns.
        public void CheckValidForDelete()
        {
            if (State == ObjectState.MarkedForDeletion)
            {
                bool modifiedDates = false;
                // Reads the indexer rather than StartDateTime because the getter maps a missing
                // value to MinDate and cannot show absence.
                object val = this["StartDateTime"];
                if (val == null)
                {
                    modifiedDates = true;
                    StartDateTime = PlatformValues.MinDate;
                }

                val = this["EndDateTime"];
                if (val == null)
                {
                    modifiedDates = true;
                    EndDateTime = PlatformValues.MinDate;
                }

                if (modifiedDates)
                {
                    // A temporary copy with the same four key values and the deletion state is
                    // used only to build a key; its values are then copied into this object's key.
                    PersonnelClearancePairBase pc = ClientServerConnection.Instance.CreateObject(GetType()) as PersonnelClearancePairBase;
                    pc.PersonnelID = PersonnelID;
                    pc.ClearanceID = ClearanceID;
                    pc.EndDateTime = EndDateTime;
                    pc.StartDateTime = StartDateTime;
                    pc.State = ObjectState.MarkedForDeletion;
                    ObjectKey objKey = DataServiceCollection.BuildObjectKey(pc, false);
                    ObjectKey.Values = objKey.Values;
                }
            }
        }

        #endregion

        #region Support methods

        // The clearance argument can be replaced by the aggregate when the aggregate is a
        // CustomClearance. New objects get full ID, date and server checks; existing objects are
        // checked again only for changed ID properties.
        protected void Validate(ClearanceBase clearBase)
        {
            ClearanceBase clearance = clearBase;

            // The trace line is written only when the switch is set to verbose.
            if (_traceSwitch.TraceVerbose)
            {
                Trace.WriteLine("Validate  PersonnelClearancePairBase");
            }

            if (Aggregate != null)
            {
                if (Aggregate is Personnel)
                {
                    // With a Personnel aggregate, the ID and cached name are overwritten from the
                    // owner, so ValidatePersonnelID compares matching values unless the owner's ID
                    // is 0.
                    PersonnelID = (Aggregate as IPersonnel).ObjectID;
                    PersonnelName = (Aggregate as IPersonnel).Name;
                }
                else if (Aggregate is CustomClearance)
                {
                    clearance = Aggregate as ClearanceBase;
                    ClearanceID = clearance.ObjectID;
                }
            }
            else if (Aggregate == null && State == ObjectState.New)
            {
                // A new pair is rejected when no owning object is set.
                DataServiceException ex = new DataServiceException("AddingOfClearancesNotAllowed", typeof(PersonnelClearancePairBase));
                ex.ReasonCode = DataServiceLayerExceptionCode.HardConstraintViolated;
                throw ex;
            }

            if (State == ObjectState.New)
            {
                ValidatePersonnelID();
                ValidateClearanceID(clearance);
                // Fills missing dates with MinDate so the new object has a complete four-part key.
                ValidateStartEndDates();

                // Personnel is resolved from the PersonnelID set above; clearance is the argument
                // or the aggregate clearance.
                DoAppServerValidation(new ObjectKey[] { Personnel.ObjectKey, clearance.ObjectKey });
            }
            else
            {
                // Becomes true after the first server validation, so a change to both IDs triggers
                // the server call only once; DoAppServerValidation returns true on every path that
                // completes.
                bool dummy = false;
                foreach (PropertyChangedEventArgs args in ChangedProperties)
                {
                    switch (args.Property.ToString())
                    {
                        case "PersonnelID":
                            
                            ValidatePersonnelID();
                            if (!dummy)
                                dummy = DoAppServerValidation(new ObjectKey[] { Personnel.ObjectKey, clearance.ObjectKey });
                            break;

                        case "ClearanceID":
                            
                            ValidateClearanceID(clearance);
                            if (!dummy)
                                dummy = DoAppServerValidation(new ObjectKey[] { Personnel.ObjectKey, clearance.ObjectKey });
                            break;
                    }
                }                
            }
        }

        // Builds the audit record for adding or removing this link. A null base record gives null.
        // Missing personnel data falls back to the base record with the personnel field-audit
        // setting, and missing clearance data does the same. Some exceptions return the base
        // record or null instead of the rewritten fields.
        protected object[] ProcessAuditInfo(
            string messageType,
            PropertyChangedEventArgs[] args,
            Hashtable noAuditDetailList,
            Hashtable auditProperties,
            bool enableFieldAudit,
            bool enableNoDetailAudit,
            object reserved,
            string clearanceName, 
            ClearanceBase clearance)
        {
            bool enablePersonnelFieldAuditing;

            // This first base call passes false in the last position, not reserved; the fallback
            // calls pass reserved.
            object[] fields = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit,
                false);

            if (fields == null)
                return null;

            try
            {
                // The system variable decides field auditing only for the fallback records; an
                // ArgumentException from the lookup turns it on.
                enablePersonnelFieldAuditing = CCureSystemVariables.GetSystemVariableBool(
                    "Audit", "EnablePersonnelFieldAuditing", false);
            }
            catch (ArgumentException)
            {
                enablePersonnelFieldAuditing = true;
            }

            try
            {
                string personnelName = PersonnelName;
                string clearName = clearanceName;

                int personnelPartitionId = 0;
                int clearancePartitionId = 0;

                // Both a key and a name are needed; if either is missing, both are taken from
                // Parent, which is null when the aggregate is not a Personnel.
                if ((SourceKey == null) || (personnelName.Length == 0))
                {
                    if (Parent != null)
                    {
                        PersonnelName = Parent.Name;
                        personnelName = PersonnelName;
                        SourceKey = Parent.ObjectKey;
                        personnelPartitionId = Parent.PartitionID;
                    }

                    if ((SourceKey == null) || (personnelName.Length == 0))
                    {
                        return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enablePersonnelFieldAuditing, enableNoDetailAudit,
                            reserved);
                    }
                }
                else if (SourceKey != null && SourceKey.Tag.ContainsKey("PartitionID"))
                {
                    personnelPartitionId = (int)SourceKey.Tag["PartitionID"];
                }

                // Both the UTC time and the local server time are stamped on the record.
                fields[(int)AuditLogMessageItems.ServerUTC] = DateTime.UtcNow;
                AuditLogMessageHelp.SetServerDateTime(fields, DateTime.Now);
                fields[(int)AuditLogMessageItems.ServerName] = CoreEnvironment.MachineName;

                fields[(int)AuditLogMessageItems.PrimaryObjectName] = personnelName;
                fields[(int)AuditLogMessageItems.PrimaryObjectType] = SourceKey.ClassType.FullName;
                fields[(int)AuditLogMessageItems.PrimaryObjectIdentity] = SourceKey.Guid;

                // Only positive partition IDs are written, so a 0 leaves whatever the base record
                // put in these slots.
                if (personnelPartitionId > 0)
                {
                    fields[(int)AuditLogMessageItems.PrimaryPartitionID] = personnelPartitionId;
                    fields[(int)AuditLogMessageItems.PartitionID] = personnelPartitionId;
                }

                string messageType2;

                messageType2 = "ReferenceRemoved";

                // Any message type other than ObjectCreated, including modifications, is recorded
                // as ReferenceRemoved.
                if (messageType.Equals("ObjectCreated"))
                {
                    messageType2 = "ReferenceAdded";
                }

                fields[(int)AuditLogMessageItems.MessageType] = messageType2;

                // A target key with an empty Guid is treated the same as no key and is replaced
                // from the clearance argument.
                if ((TargetKey == null) || TargetKey.Guid.Equals(Guid.Empty))
                {
                    if (clearance != null)
                    {
                        clearName = clearance.Name;
                        TargetKey = clearance.ObjectKey;
                        clearancePartitionId = clearance.PartitionID;
                    }
                    else
                    {
                        return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enablePersonnelFieldAuditing,
                            enableNoDetailAudit, reserved);
                    }
                }
                else if (TargetKey != null && TargetKey.Tag.ContainsKey("PartitionID"))
                {
                    clearancePartitionId = (int)TargetKey.Tag["PartitionID"];
                }

                fields[(int)AuditLogMessageItems.SecondaryObjectType] = TargetKey.ClassType.FullName;
                fields[(int)AuditLogMessageItems.SecondaryObjectIdentity] = TargetKey.Guid;


                if (clearancePartitionId > 0)
                {
                    fields[(int)AuditLogMessageItems.SecondaryPartitionID] = clearancePartitionId;
                }

                // The formatter ID depends on whether a clearance name is known; for example, an
                // empty clearName writes an empty secondary name and uses 1000102 instead of
                // 1000100.
                if (clearName.Length > 0)
                {
                    fields[(int)AuditLogMessageItems.SecondaryObjectName] = clearName;
                    fields[(int)AuditLogMessageItems.FormatterID] = JournalFormatObjects.FormatId(messageType2, 1000100);
                }
                else
                {
                    fields[(int)AuditLogMessageItems.SecondaryObjectName] = "";
                    fields[(int)AuditLogMessageItems.FormatterID] =
                        JournalFormatObjects.FormatId(messageType2, 1000102);
                }
                // Operator fields are blanked here rather than taken from the base record.
                fields[(int)AuditLogMessageItems.OperatorName] = "";
                fields[(int)AuditLogMessageItems.OperatorIdentity] = Guid.Empty;
            }
            catch (DataServiceException)
            {
                // Unlike the fallbacks above, this one passes the caller's enableFieldAudit and
                // not the system variable.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit,
                    reserved);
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

            return fields;
        }

        // Fills each missing date with MinDate and keeps stored dates; unlike CheckValidForDelete,
        // it does not rebuild the key.
        protected void ValidateStartEndDates()
        {
            Object val = this["StartDateTime"];
            if (val == null)
            {
                StartDateTime = PlatformValues.MinDate;
            }

            val = this["EndDateTime"];
            if (val == null)
            {
                EndDateTime = PlatformValues.MinDate;
            }
        }

        protected bool DoAppServerValidation(ObjectKey[] objectKeys)
        {
            // Returns true at once outside an authorized multi-server setup, so the link keys are
            // checked only in that environment.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized == false)
                return true;

            //Not performing Back reference validation for PACL because of 2 reasons
            //1. PersonnelClearancePairBase acts as a LinkObject & These link objects have
            //   DoBackReferencenValidation = false. So, this method will not exist.
            //2. In An IIS Router setup environment, the backreference call for this 
            //   link objects will hoping across two IIS Routers and will cause infinite call
            AppServerReferenceValidationHelper.Instance.ValidateLinkObjectKeys(objectKeys, this);

            // Reached after the helper returns, so the result is always true.
            return true;
        }

        #endregion

        #region Private Methods
        // Applies only under a Personnel aggregate; Parent then returns that aggregate, so the ID
        // must equal the owner's ID and must not be 0.
        private void ValidatePersonnelID()
        {
            if (Aggregate is Personnel)
            {
                if (this.PersonnelID != Parent.ObjectID || this.PersonnelID == 0)
                {
                    DataServiceException ex = new DataServiceException("PersonnelIDCannotChange", typeof(PersonnelClearancePairBase));
                    ex.ReasonCode = DataServiceLayerExceptionCode.HardConstraintViolated;
                    throw ex;
                }
            }
        }

        // Zero IDs and a null clearance raise the same ParentClearanceNotFound error with the ID
        // as its argument; for example, ClearanceID 0 gives the argument 0.
        private void ValidateClearanceID(ClearanceBase clearance)
        {
            if (this.ClearanceID == 0)
            {
                object[] fatality = { this.ClearanceID };
                DataServiceException ex = new DataServiceException("ParentClearanceNotFound", typeof(Clearance), fatality);
                ex.ReasonCode = DataServiceLayerExceptionCode.HardConstraintViolated;
                throw ex;
            }

            if (clearance == null)
            {
                object[] fatality = { this.ClearanceID };
                DataServiceException ex = new DataServiceException("ParentClearanceNotFound", typeof(Clearance), fatality);
                ex.ReasonCode = DataServiceLayerExceptionCode.HardConstraintViolated;
                throw ex;
            }
        }

        #endregion

        #region Private data
        
        // Global access controls
        private static string[] _globalLinkKeys = new string[] { "PersonnelID" };

        // Shared by all instances and subclasses; its level controls the verbose trace in
        // Validate.
        protected static TraceSwitch _traceSwitch = new TraceSwitch("PersonnelClearancePairBase", "PersonnelClearancePairBase Trace Switch");

        #endregion

        #region ISynchronizationLinkTable methods

        // Runs inside a master-server default-partition, single-selection context with an
        // unconditional router switch, so a Parent lookup made here happens under those contexts.
        // It adds this link to the parent's container and returns the parent; both contexts end
        // when the using blocks exit.
        DataServiceObject ISynchronizationLinkTable.NewLinkForMaster
        {
            get 
            {
                using (new ContextActivator<ISelectedObjectContext>(
                   new SelectedObjectContext(RouterUtilities.MasterApplicationServer.DefaultPartitionId,
                                              ObjectSelectionOperation.SelectSingle)))
                using (new ContextActivator<IRouterSwitchContext>
                    (new UnconditionalRouterSwitchContext()))
                {
                    IPersonnel parent = this.Parent;
                    parent.Container.Add(this);
                    return parent as DataServiceObject;
                }
            }
        }
        #endregion
    }
}
