/*
 * Answers three guard tour questions for the security objects layer and defines the objects those
 * answers rest on. IsScheduleUsedInTimeZone runs two server queries by schedule ID: guard tour
 * scheduling entries, then tours whose Reader1ScheduleID matches. It returns true on the first one
 * whose tour sits in the requested timezone. GetGuardTourStopInputs_SP wraps a stored procedure
 * returning the ObjectIDs of the Input objects for a tour's stops. GuardTourMessageLink ties a
 * parent GuardTour aggregate to either a predefined message or a group, and GuardTourMessageView
 * is a read-only view row of a tour's messages. Inside the link, LoadParentInfo and LoadTargetInfo
 * fill private cached fields that ObjectAuditInfo must load before it writes them into the audit
 * record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using TORLEVO.Enterprise.Common.Services;


namespace LanneDex.NextGen.Common.SecurityObjects
{
    //Class declarations
    #region Class declarations

    #region public class ScheduleUsageChecker

    /// <summary>
    /// ScheduleUsageChecker is a class which can perform checks to ensure if a
    /// schedule is used or not in a particular timezone.
    /// </summary>
    public class ScheduleUsageChecker : IScheduleUsageChecker
    {
        /// <summary>
        /// This method returns if a schedule is used in a particular timezone.
        /// </summary>
        /// <param name="scheduleID">The Schedule ID for which the query is to be done.</param>
        /// <param name="timezoneID">The timezone ID for which the user needs to know the usage.</param>
        /// <returns>True - if the schedule is used in the particular timezone. False - otherwise.</returns>
        public bool IsScheduleUsedInTimeZone(int scheduleID, int timezoneID)
        {
            // The "?" placeholder is bound positionally from args, and the same args array is
            // reused for the second query because both queries filter on the same scheduleID.
            string filter = "ScheduleID = ?";
            object[] args = { scheduleID };

            // Fetches every GuardTourScheduling entry that references this schedule, across all
            // timezones; the timezone is filtered in the loop below, not in the query.
            IDataServiceCollection guardTourScheduling = ClientServerConnection.Instance.FindCollection(
                typeof(GuardTourScheduling), filter, args) as IDataServiceCollection;
            // Set before the foreach so the setting is in force for the enumeration that follows;
            // the second query sets it the same way.
            guardTourScheduling.LoadContainerOnEnumeration = false;

            foreach (GuardTourScheduling entry in guardTourScheduling)
            {
                // Each entry's timezone is reached through its Tour, so a match means the owning
                // tour, not the scheduling entry, is in the timezone.
                if (entry.Tour.TimeZoneID == timezoneID)
                {
                    // Returns on the first match, so the remaining entries and the second query
                    // are skipped.
                    return true;
                }
            }

            // Second source of usage: tours that use the schedule directly as their reader 1
            // schedule; here the tour's own TimeZoneID is compared.
            filter = "Reader1ScheduleID = ?";
            IDataServiceCollection guardTour = ClientServerConnection.Instance.FindCollection(
                typeof(GuardTour), filter, args) as IDataServiceCollection;
            guardTour.LoadContainerOnEnumeration = false;

            foreach (GuardTour entry in guardTour)
            {
                if (entry.TimeZoneID == timezoneID)
                {
                    return true;
                }
            }

            // Reached only when neither query found a match in the timezone; e.g. a schedule 7
            // used only by tours in timezone 2 gives false when asked about timezone 3.
            return false;
        }
    }

    #endregion public class ScheduleUsageChecker

    #region public class GetGuardTourStopInputs_SP

    /// <summary>
    /// Wraps the GetGuardTourStopInputs stored procedure; results are read as Input objects
    /// (GrammarType), and only their ObjectID column is taken from each returned row.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class GetGuardTourStopInputs_SP : CFStoredProcedure
    {
        /// <summary>
        /// Both values are passed as typed Int input parameters whose names must match the
        /// procedure's declared parameters exactly.
        /// </summary>
        public GetGuardTourStopInputs_SP(int tourID, int deviceType) 
        {
            StoredProcParameters = new DbParameter[]
            {
               new SqlParameter { ParameterName = "@TourID", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.Int, Value = tourID },
               new SqlParameter { ParameterName = "@DeviceType", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.Int, Value = deviceType },
            };
            // Only the ObjectID column is listed, so each row yields just the ID of an Input and
            // no other property values.
            ReaderProperties = new List<string> { "ObjectID" };

        }
        public override string StoredProcedureName
        {
            get
            {
                // Must match the stored procedure name in the database; a mismatch fails only when
                // the procedure is executed.
                return "GetGuardTourStopInputs";
            }
        }

            public override Type GrammarType
            {
                // Tells the stored procedure base which object type the returned ObjectIDs belong
                // to.
                get { return typeof(Input); }
            }
    }

    #endregion public class GetGuardTourStopInputs_SP
    #region public class GuardTourMessageLink

    /// <summary>
    /// A link row under a parent GuardTour that points at either one predefined message (MessageID)
    /// or one group (GroupID); the LookUpID attributes map each key property to its ID column and
    /// the target's Name.
    /// </summary>
    [CLSCompliant(false)]
    [LookUpID(typeof(GuardTour), "TourKey", "TourID", "ObjectID", "Name",
        IsImportable = false)]
    [LookUpID(typeof(PredefinedMessage), "MessageObjectKey", "MessageID",
        "ObjectID", "Name")]
    [LookUpID(typeof(Group), "GroupObjectKey", "GroupID",
        "ObjectID", "Name")]
    [ForceDirtyOnAggregate]
    [CanMonitor(false)]
    [Guid("D70B8B4B-137B-4C62-B036-6DA8248CA3BA")]
    [PersistentClass("GuardTourMessageLink", false)]
    [ClassDescription(typeof(GuardTourMessageLink), "GuardTourMessageLinkDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class GuardTourMessageLink : DataServiceObject, IGuardTourMessageLink
    {
        #region Public properties

        #region TourKey

        [PropertyCacheEnabled("TourID")]
        [ToolTipText(typeof(GuardTourMessageLink), "GuardTourMessageLinkTourKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        [UserSelectable(UserSelectableParams.IsKey)]
        public ObjectKey TourKey
        {
            get
            {
                // Any ID below 1, including the int.MinValue the TourID getter returns for a null
                // column, is exposed as a key with ID 0 rather than a negative one.
                if (this.TourID < 1)
                {
                    return new ObjectKey(typeof(GuardTour), 0);
                }
                else
                {
                    return new ObjectKey(typeof(GuardTour), this.TourID);
                }
            }

            set
            {
                // A missing key or key value falls back to tour 1 here, whereas the message and
                // group setters fall back to 0.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    this.TourID = 1; // Set tour to System Reserved tour.
                }
                else
                {
                    this.TourID = (int)value.Values[0];
                }
            }
        }

        #endregion

        #region MessageObjectKey

        [PropertyCacheEnabled("MessageID")]
        [ToolTipText(typeof(GuardTourMessageLink), "GuardTourMessageLinkMessageKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        [UserSelectable(UserSelectableParams.IsKey)]
        [Configurable(ConfigurableParams.IncludeSystemReservedReference)]
        public ObjectKey MessageObjectKey
        {
            get
            {
                if (this.MessageID < 1)
                {
                    return new ObjectKey(typeof(PredefinedMessage), 0);
                }
                else
                {
                    return new ObjectKey(typeof(PredefinedMessage), this.MessageID);
                }
            }

            set
            {
                // Any message ID below 1 is stored as 0, meaning no message; e.g. a key holding -5
                // stores MessageID 0.
                if (value == null || value.Values == null || (int)value.Values[0] < 1)
                {
                    this.MessageID = 0;
                }
                else
                {
                    this.MessageID = (int)value.Values[0];
                }
            }
        }

        #endregion

        #region GroupObjectKey

        [PropertyCacheEnabled("GroupID")]
        [ToolTipText(typeof(GuardTourMessageLink), "GuardTourMessageLinkGroupKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        [UserSelectable(UserSelectableParams.IsKey)]
        [Configurable(ConfigurableParams.IncludeSystemReservedReference)]
        public ObjectKey GroupObjectKey
        {
            get
            {
                if (this.GroupID < 1)
                {
                    return new ObjectKey(typeof(Group), 0);
                }
                else
                {
                    return new ObjectKey(typeof(Group), this.GroupID);
                }
            }

            set
            {
                // The group setter tests for below 0 instead of below 1; an incoming 0 is stored
                // as 0 either way, so the result matches the message setter.
                if (value == null || value.Values == null || (int)value.Values[0] < 0)
                {
                    this.GroupID = 0;
                }
                else
                {
                    this.GroupID = (int)value.Values[0];
                }
            }
        }

        #endregion

        #region TargetName

        [PropertyCacheEnabled("GroupID,MessageID")]
        [UserSelectable(UserSelectableParams.IsValue)]
        public virtual string TargetName
        {
            get
            {
                // Recomputed on every read: LoadTargetInfo queries the server for the group or
                // message each time, so reading TargetName in a loop costs one lookup per read.
                this.LoadTargetInfo();
                return this._targetName;
            }
        }
        private string _targetName;

        #endregion

        #region TargetIsGroup

        [PropertyCacheEnabled("GroupID,MessageID")]
        [UserSelectable(UserSelectableParams.IsValue)]
        public bool TargetIsGroup
        {
            get
            {
                // A null GroupID reads as int.MinValue, so a link without a group reports false
                // and is treated as a message link.
                return this.GroupID > 0;
            }
        }

        #endregion

        #region TargetGUID

        /// <summary>
        /// The target fields below are filled by LoadTargetInfo and read directly by
        /// ObjectAuditInfo through their backing fields.
        /// </summary>
        private Guid TargetGUID
        {
            get
            {
                return this._targetGuid;
            }

            set
            {
                this._targetGuid = value;
            }
        }
        private Guid _targetGuid;

        #endregion

        #region TargetPartitionID

        private int TargetPartitionID
        {
            get
            {
                return this._targetPartitionID;
            }

            set
            {
                this._targetPartitionID = value;
            }
        }
        private int _targetPartitionID;

        #endregion

        #region ParentName

        /// <summary>
        /// The parent fields below are filled only by LoadParentInfo, and only when the aggregate
        /// is a GuardTour.
        /// </summary>
        private string ParentName
        {
            get
            {
                return this._parentName;
            }

            set
            {
                this._parentName = value;
            }
        }
        private string _parentName;

        #endregion

        #region ParentType

        private string ParentType
        {
            get
            {
                return this._parentType;
            }

            set
            {
                this._parentType = value;
            }
        }
        private string _parentType;

        #endregion

        #region ParentPartitionID

        /// <summary>
        /// Holds the parent tour's partition; ObjectAuditInfo writes it only when it is above 0.
        /// </summary>
        private int ParenttPartitionID
        {
            get
            {
                return this._parentPartitionID;
            }

            set
            {
                this._parentPartitionID = value;
            }
        }
        private int _parentPartitionID;

        #endregion

        #region ParentGuid

        private Guid ParenttGuid
        {
            get
            {
                return this._parentGuid;
            }

            set
            {
                this._parentGuid = value;
            }
        }
        private Guid _parentGuid;

        #endregion

        #endregion

        #region Validation.
        /// <summary>
        /// Sets the database objects reference fields if the have changed as a
        /// result of the repair.
        /// </summary>
        protected override void Validate()
        {
            // The checks run only when the link has a parent aggregate; a link without one passes
            // Validate unchanged.
            if (this.Aggregate != null)
            {
                if (this.Aggregate is GuardTour)
                {
                    // TourID is always overwritten from the parent tour, so a repaired or
                    // renumbered tour carries its links with it.
                    this.TourID = (this.Aggregate as GuardTour).ObjectID;
                }
                else
                {
                    // Any non-GuardTour parent is rejected; the link's own ObjectID is passed as
                    // the message argument.
                    object[] args = { this.ObjectID };
                    DataServiceException exception =
                        new DataServiceException("GuardTourMessageInvalidParent", typeof(GuardTourMessageLink), args);
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                    throw exception;
                }

                // A link must point at something: both IDs at or below 0, including null columns
                // read as int.MinValue, fail validation.
                if (this.MessageID <= 0 && this.GroupID <= 0)
                {
                    DataServiceException exception =
                        new DataServiceException("ErrorAssigningGuardTourMessageLink2", typeof(GuardTourMessageLink));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationFailure;
                    throw exception;
                }
                else if (this.GroupID == 0)
                {
                    this.SetNull("GroupID");
                }
                else if (this.MessageID == 0)
                {
                    this.SetNull("MessageID");
                }
            }
        }
        #endregion

        #region Other Methods
        /// <summary>
        /// Override of copyTo that will apply any modifications that have 
        /// been made on a generated type onto the current type.
        /// </summary>
        /// <param name="newObject">object to sync to</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // Copies the tour and exactly one target; the null state is carried over with SetNull
            // rather than by copying int.MinValue.
            IGuardTourMessageLink link = newObject as IGuardTourMessageLink;
            link.TourID = this.TourID;

            // A null MessageID reads as int.MinValue; e.g. MessageID null and GroupID 4 gives the
            // copy GroupID 4 with MessageID null. If neither ID is null, only TourID is copied.
            if (this.MessageID == int.MinValue)
            {
                link.SetNull("MessageID");
                link.GroupID = this.GroupID;
            }
            else if (this.GroupID == int.MinValue)
            {
                link.MessageID = this.MessageID;
                link.SetNull("GroupID");
            }
        }

        /// <summary>
        /// Returns the data values of the object being modified.  Will return null if the parent
        /// aggregate is missing or marked for deletion.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args,
                                                    Hashtable noAuditDetailList, Hashtable auditProperties,
                                                    bool enableFieldAudit, bool enableNoDetailAudit,
                                                    object reserved)
        {
            // No audit record at all when there is no parent aggregate or the parent tour is
            // marked for deletion. A non-GuardTour parent still passes, with the parent fields
            // left as they were.
            if (!this.LoadParentInfo())
            {
                return null;
            }

            // When no target name could be resolved, the plain base record is used with the
            // caller's reserved value instead of the association record built below.
            if (!this.LoadTargetInfo())
            {
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties,
                                            enableFieldAudit, enableNoDetailAudit, reserved);
            }

            //  call base to get base set of values
            object[] fields = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties,
                                            enableFieldAudit, enableNoDetailAudit, false);

            //  convert ids into names
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
            {
                // Runs only for ObjectChanged messages with field auditing on and both args and
                // auditProperties supplied; args is rewritten in place.
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            //  set audit fields with the attributes that we need to log
            try
            {
                // The record is positional: slot 3 gets the UTC time, the helper stores local
                // server time, and slot 2 gets the machine name.
                fields[3] = DateTime.UtcNow;
                AuditLogMessageHelp.SetServerDateTime(fields, DateTime.Now);
                fields[2] = CoreEnvironment.MachineName;

                //  update parent data fields
                fields[13] = this._parentName;
                // Parent details go into slots 11 to 13. The partition is written only when
                // positive, into both slots 19 and 18, so unpartitioned parents keep the base
                // values there.
                fields[11] = this._parentType;
                fields[12] = this._parentGuid;
                if (this._parentPartitionID > 0)
                {
                    fields[19] = this._parentPartitionID;
                    fields[18] = this._parentPartitionID;
                }

                //  calculate operation type
                string operation = ObjectEditOperation.AssociateToParent.ToString();
                // Defaults to AssociateToParent; only an ObjectCreated message is logged as a
                // creation.
                if (messageType.Equals("ObjectCreated"))
                {
                    operation = ObjectEditOperation.ObjectCreated.ToString();
                }

                //  calculate the type of the target object
                Type targetType = null;
                // Same precedence as LoadTargetInfo (group before message), so the type agrees
                // with the loaded name. Reaching here means a name was found, which needs one of
                // the IDs above 0, so targetType is set.
                if (this.GroupID > 0)
                {
                    targetType = typeof(Group);
                }
                else if (this.MessageID > 0)
                {
                    targetType = typeof(PredefinedMessage);
                }

                //  update target data fields
                fields[24] = operation;
                fields[14] = targetType.FullName;
                fields[15] = this._targetGuid;
                if (this._targetPartitionID > 0)
                {
                    // The target partition goes into slot 20 only when positive.
                    fields[20] = this._targetPartitionID;
                }
                fields[16] = this._targetName;

                //  we have to calculate this value here for performance considerations
                fields[5] =
                    JournalFormatObjects.FormatId(operation, 1000100);

                //  these fields don't need to be supplied for associations
                fields[8] = "";
                fields[9] = Guid.Empty;

            }
            catch (DataServiceException)
            {
                // A DataServiceException while filling slots falls back to the plain base record.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties,
                                            enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (System.Xml.XmlException)
            {
                // XML, invalid operation and argument errors suppress the record entirely by
                // returning null. Exception types not caught here propagate to the caller.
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
        #endregion

        #region SyncApplyChangeFailed

        /// <summary>
        /// Synchronisation error handling event handler for class: GuardTourMessageLink, used to add application
        /// specific synchronisaton failed messages
        /// </summary>
        /// <param name="sender">Object raising the event.</param>
        /// <param name="args">ApplyChangeFailedEnhancedEventArgs.</param>
        internal static void SyncApplyChangeFailed(object sender, EventArgs args)
        {
            // CustomSyncError is cleared first so the empty check further down can tell whether a
            // specific message has been set.
            ApplyChangeFailedEnhancedEventArgs e = args as ApplyChangeFailedEnhancedEventArgs;
            e.CustomSyncError = "";

            // Null when the sync error is not a SqlException; the messages below then use an empty
            // string or are skipped.
            SqlException sqlexception = e.SyncEvent.Error as SqlException;

            // Resolves the data object involved in the conflict; null means the failing row could
            // not be mapped to an object.
            DataServiceObject dso = SyncConflictUtilities.returnConflictDso(e);

            // Without an object, the generic no-object message is used, filled with the SQL
            // message when there is one.
            if (dso == null)
            {
                // Not a valid DSO
                e.CustomSyncError = String.Format(Properties.Resources.SqlErrorWithNoDSO,
                    sqlexception != null ? sqlexception.Message : String.Empty);
                return;
            }


            // Use the error details to populate the custom sync error messages.
            if (sqlexception != null)
            {
                // With an object and a SqlException, an unset message becomes the unknown SQL
                // error text. A non-SQL error with an object leaves CustomSyncError empty.
                if (e.CustomSyncError == "")
                {
                    // Not handled a specific error so return the SQL Exception message
                    e.CustomSyncError = String.Format(Properties.Resources.UnknownSqlError, sqlexception.Message);
                }
            }
        }
        #endregion

        #region Private methods.


        /// <summary>
        /// Loads a target objects details.
        /// </summary>
        /// <returns>True if the details where loaded.</returns>
        private bool LoadTargetInfo()
        {
            // Only the name is reset on each call; the target GUID and partition keep earlier
            // values unless this call overwrites them.
            this._targetName = String.Empty;
            ObjectKey targetKey = null;
            // Group takes precedence: GroupID 3 with MessageID 8 resolves to Group 3, and the
            // message is ignored.
            if (this.GroupID > 0)
            {
                targetKey = new ObjectKey(typeof(Group), this.GroupID);
            }
            else if (this.MessageID > 0)
            {
                targetKey = new ObjectKey(typeof(PredefinedMessage), this.MessageID);
            }

            Type targetType = (targetKey != null) ? targetKey.ClassType : null;
            if (targetType != null)
            {
                int id = (int)targetKey.Values[0];
                if (id > 0)
                {
                    IDataServiceObject targetObject =
                        ClientServerConnection.Instance.FindObject(targetType,
                                        "ObjectId = ?", new object[] { id }, false) as IDataServiceObject;

                    // The name is read only if the loaded object's property bag has a Name entry;
                    // otherwise it stays empty.
                    if (targetObject != null && targetObject.Property.Contains("Name"))
                    {
                        this._targetName = (string)targetObject.Property["Name"];
                    }

                    // In case of partitioned system append the partition.
                    if (Partition.IsPartitionedSystem() && (targetObject != null) && (targetObject.Property.Contains("PartitionID")))
                    {
                        int partitionID = (int)targetObject.Property["PartitionID"];
                        string partitionName = Partition.GetPartitionName(partitionID);
                        this._targetName = String.Format("{0} [{1}]", this._targetName, partitionName);
                        this._targetPartitionID = partitionID;
                    }

                    if (targetObject != null && targetObject.Property.Contains("GUID"))
                    {
                        // The GUID is cached only when present, for use in the audit record's
                        // target slot.
                        this._targetGuid = (Guid)targetObject.Property["GUID"];
                    }
                }
            }

            // Only an empty name counts as a failure; callers use this result to decide whether
            // the association audit record can be built.
            if (String.IsNullOrEmpty(this._targetName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads a parent objects details.
        /// </summary>
        /// <returns>True if the details where loaded.</returns>
        private bool LoadParentInfo()
        {
            // Without a parent aggregate there is nothing to describe, and ObjectAuditInfo then
            // suppresses the record.
            if (this.Aggregate == null)
            {
                return false;
            }

            // Only GuardTour parents fill the parent fields; any other aggregate type returns true
            // with the fields unchanged.
            if (this.Aggregate is GuardTour)
            {
                GuardTour tour = this.Aggregate as GuardTour;
                // A tour being deleted returns false, so its links write no individual audit
                // records during that deletion.
                if (tour == null || tour.MarkForDeletion)
                {
                    return false;
                }
                this._parentName = tour.Name;
                this._parentPartitionID = tour.PartitionID;
                // The full type name of the parent is stored, matching the FullName used for the
                // target type in the audit record.
                this._parentType = tour.ClassType.FullName;
                this._parentGuid = tour.GUID;
            }

            return true;
        }
        #endregion

        #region Construction

        public GuardTourMessageLink()
        {
        }

        #endregion

        #region Persistent Properties
        #region Object ID

        /// <summary>
        /// Id of Link Object
        /// </summary>
        [PersistentProperty("ObjectID", System.Data.DbType.Int32, PrimaryKey = true,
            AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(GuardTourMessageLink), "GuardTourMessageLinkObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }
        }
        #endregion

        #region Tour ID

        /// <summary>
        /// ID of tour associated with this object
        /// </summary>
        [PersistentProperty("TourID", System.Data.DbType.Int32, PrimaryKey = false, IsIndex = true)]
        [ToolTipText(typeof(GuardTourMessageLink), "GuardTourMessageLinkTourIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [Configurable(ConfigurableParams.IncludeWithAbridgedExportAndImport)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual int TourID
        {
            get
            {
                // The same int.MinValue sentinel as ObjectID; Validate overwrites this from the
                // parent tour.
                object value = this["TourID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }

            set
            {
                this["TourID"] = value;
            }
        }
        #endregion

        #region Message ID

        /// <summary>
        /// ID of predefined message (if this object represents predefined message)
        /// </summary>
        [PersistentProperty("MessageID", System.Data.DbType.Int32, PrimaryKey = false,
            IsIndex = true, DefaultValue = 0)]
        [ToolTipText(typeof(GuardTourMessageLink), "GuardTourMessageLinkMessageIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [Configurable(ConfigurableParams.IncludeWithAbridgedExportAndImport)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual int MessageID
        {
            get
            {
                // Null reads as int.MinValue while a stored 0 reads as 0; CopyTo relies on this to
                // tell a nulled target from an unset one.
                object value = this["MessageID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }

            set
            {
                this["MessageID"] = value;
            }
        }
        #endregion

        #region Group ID

        /// <summary>
        /// ID of device Group (if this object represents all messages for a user group
        /// </summary>
        [PersistentProperty("GroupID", System.Data.DbType.Int32, PrimaryKey = false,
            IsIndex = true, DefaultValue = 0)]
        [ToolTipText(typeof(GuardTourMessageLink), "GuardTourMessageLinkGroupIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [Configurable(ConfigurableParams.IncludeWithAbridgedExportAndImport)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual int GroupID
        {
            get
            {
                // Same null sentinel as MessageID; Validate turns a 0 here into null whenever the
                // link targets a message.
                object value = this["GroupID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }

            set
            {
                this["GroupID"] = value;
            }
        }
        #endregion

        #endregion

    }

    #endregion
    #region public class GuardTourMessageView

    /// <summary>
    /// Represents all messages configured for a specified tour.
    /// </summary>
    [PersistentClass("GuardTourMessage_view", true)]
    [Guid("893BDE60-97AD-4441-8F49-81CD9FA4D949")]
    [ConfigurableClass(IsExportable = false)]
    [ClassDescription(typeof(GuardTourMessageView), "PredefinedMessageViewDescription")]
    [UserSelectable(UserSelectableParams.IsKey)]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]

    public class GuardTourMessageView : DataServiceObject, IGuardTourMessageView
    {
        [PersistentProperty("GUID", System.Data.DbType.Guid, AutoGenerated = true,
            IsIndex = true)]
        [ToolTipText(typeof(GuardTourMessageView), "PredefinedMessageViewGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                if (value == null)
                {
                    // A null GUID column returns a fixed Guid value instead of failing on the
                    // unboxing cast.
                    return new Guid("00000000000000000000000000000000");
                }

                return (Guid)value;
            }

            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// The class type of the data service object.
        /// This overrides the DSO base class.  We use this cachedType 
        /// to enhance performance. 
        /// This property will return the recordsets class type
        /// but the Data Manager needs it to be the real class type.
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public override System.Type ClassType
        {
            get
            {
                // Returns the runtime type, so a subclass reports its own type rather than the
                // base view type.
                return GetType();
            }
        }

        public override string ToString()
        {
            // Display text is the Name, which is an empty string when the column is null.
            return this.Name;
        }

        /// <summary>
        /// Read-Only object ID
        /// </summary>
        [PersistentProperty("ObjectID", System.Data.DbType.Int32, PrimaryKey = true, IsIndex = false)]
        [ToolTipText(typeof(GuardTourMessageView), "PredefinedMessageViewObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                // Primary key of the view, readable only; a null column reads as int.MinValue.
                object value = this["ObjectID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }
        }

        /// <summary>
        /// Name
        /// </summary>
        [PersistentProperty("Name", System.Data.DbType.String, Nullable = false, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(GuardTourMessageView), "PredefinedMessageViewNameToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object value = this["Name"];
                if (value == null)
                {
                    // Null names read as an empty string, so ToString never returns null.
                    return "";
                }

                return (string)value;
            }

            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// ID of tour
        /// </summary>
        [PersistentProperty("TourID", System.Data.DbType.Int32, PrimaryKey = false, IsIndex = true)]
        [ToolTipText(typeof(GuardTourMessageView), "PredefinedMessageViewEventIDToolTipText")]
        [Configurable(ConfigurableParams.IncludeWithAbridgedExportAndImport)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int TourID
        {
            get
            {
                // Read-only here, unlike the writable TourID on GuardTourMessageLink; a null
                // column reads as int.MinValue.
                object value = this["TourID"];
                if (value == null)
                {
                    return int.MinValue;
                }

                return (int)value;
            }
        }

    }


    #endregion
    #endregion Class declarations

}
