/*
 * Persists one approver's recorded action on an access request as a row of the ApproverActions
 * table. Each row holds the approver's Personnel ID, the action state, a comment and a creation
 * time, and every value is stored through the base indexer by column name. The row belongs to an
 * AccessRequestInfo aggregate. Initialize stamps the creation time on new objects, and Validate
 * copies the aggregate's GUID into RequestInfoGUID before base validation runs. ApproverKey wraps
 * ApproverID as a Personnel lookup key for selection controls, and SyncApplyChangeFailed turns a
 * failed replication of such a row into a readable sync error.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
namespace LanneDex.NextGen.Common.SecurityObjects
{
	[LookUpID(typeof(Personnel), "ApproverKey", "ApproverID", "ObjectID", "Name")]
	[ConfigurableClass(LocalityType = ConfigurableClassLocalityType.NexusMachine, ExistOnMAS = false, IsGroupable = false)]
	[DefaultSelectionColumns("ApproverID, Comment")]
	[Guid("8D072D44-F095-4CFE-B95E-7E629FCC0B32")]
	[PersistentClass("ApproverActions", false)]
	[ClassDescription(typeof(AccessRequestApproverActions), "AccessRequestApproverActionsDescription")]
	[UserSelectableAttribute(UserSelectableParams.False)]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	public class AccessRequestApproverActions : DataServiceObject
	{
        /// <summary>
        /// Gets or sets an object of type ObjectKey.
        /// Setting ApproverKey to null will result in a key with ApproverID == int.MinValue
        /// </summary>
        [PropertyCacheEnabled("ApproverID")]
        [ToolTipText(typeof(AccessRequestInfo), "AccessRequestApproverIDToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreatedLog | NoAuditDetailAttributeOptions.ModifiedLog)]
        [UserSelectableAttribute(UserSelectableParams.Visible)]
        [ConfigurableAttribute(ConfigurableParams.Filter | ConfigurableParams.EventMessage)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        public ObjectKey ApproverKey
        {
            // Any ApproverID below 1, including the int.MinValue read when nothing is stored,
            // yields a Personnel key of 0 rather than a negative one; ApproverID 42 gives key 42,
            // while -5 or int.MinValue give key 0.
            get
            {
                if (ApproverID < 1)
                {
                    return new ObjectKey(typeof(Personnel), 0);
                }

                return new ObjectKey(typeof(Personnel), ApproverID);
            }
            set
            {
                // A null key, a key without a Values array, or a null first value all set the
                // approver to int.MinValue, which the getter then reports as key 0; otherwise the
                // first value is unboxed to int, so it must hold a boxed Int32 or the cast throws.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    ApproverID = int.MinValue;
                }
                else
                {
                    ApproverID = (int)value.Values[0];
                }
            }
        }

        /// <summary>
        /// Delegates entirely to the base copy, so no property handling specific to this type
        /// happens here.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            base.CopyTo(newObject);
        }

        /// <summary>
        /// The base initialization runs first so State is already set when the New check is made;
        /// only new objects get CreatedDate stamped, so loaded rows keep their stored time.
        /// </summary>
        protected override void Initialize(bool loadAggregateCollection)
        {
            base.Initialize(loadAggregateCollection);

	        if (this.State == ObjectState.New)
	        {
	            CreatedDate = DateTime.UtcNow;
	        }

            if (loadAggregateCollection)
            {
                LoadContainer();
            }
        }

        [DataMember]
        private bool _containerLoaded;
        /// <summary>
        /// Returns at once while ObjectID is 0; otherwise it sets _containerLoaded to true on the
        /// first call, and later calls see the flag and skip, with the flag carried along when the
        /// object is serialized as a DataMember.
        /// </summary>
        private void LoadContainer()
        {
            if (ObjectID == 0)
            {
                return;
            }

            if (!_containerLoaded)
            {
                
                _containerLoaded = true;
            }
        }

        protected override void Validate()
        {
            // The request GUID is taken from the aggregate only for new rows whose aggregate is an
            // AccessRequestInfo, so existing rows keep their stored link; it is set before
            // base.Validate so the value is already in place when base validation runs.
            if (this.State == ObjectState.New && Aggregate != null && Aggregate is AccessRequestInfo)
            {
                this.RequestInfoGUID = ((Aggregate as AccessRequestInfo).GUID);
            }

            base.Validate();
        }
        
       protected override Object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, System.Collections.Hashtable noAuditDetailList, System.Collections.Hashtable auditProperties, bool enableFieldAudit,bool enableNoDetailAudit, object reserved)
       {
           // args is passed by ref and this runs before the base builds the audit array, so
           // whatever array the substitution leaves in args is what the base audits.
           this.SubstituteLookupAuditInfo(messageType, ref args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            // Let the base handle the default stuff
            object[] auditInfo = base.ObjectAuditInfo(messageType, args,noAuditDetailList,auditProperties,enableFieldAudit,enableNoDetailAudit, reserved);

	        return auditInfo;
        }

        public override string ToString()
        {
            // Joins the GUID and the approver ID with an underscore, so a row with no stored
            // approver prints its GUID followed by _-2147483648.
            return string.Format("{0}_{1}", GUID, ApproverID);
        }

	    internal static void SyncApplyChangeFailed(object sender, EventArgs args)
	    {
            // The handler expects args to be an ApplyChangeFailedEnhancedEventArgs, since the
            // result of the as cast is used without a null check; CustomSyncError is emptied first
            // because an empty string later marks that no specific message has been chosen.
            var changeFailed = args as ApplyChangeFailedEnhancedEventArgs;
            changeFailed.CustomSyncError="";
            // The sync error may be some other exception type, in which case myException is null
            // and a message is produced only when no conflicting object is found, using an empty
            // exception text.
            System.Data.SqlClient.SqlException myException = changeFailed.SyncEvent.Error as System.Data.SqlClient.SqlException;

            AccessRequestApproverActions objectFailed = SyncConflictUtilities.returnConflictDso(changeFailed) as AccessRequestApproverActions;
	        // When no conflicting object of this type can be resolved, the generic message is used
	        // and handling stops.
	        if(objectFailed == null)
	        {
                changeFailed.CustomSyncError = String.Format(Resources.SqlErrorWithNoDSO, myException != null ? myException.Message : string.Empty);
		        return;
	        }
            if (myException != null)
            {
                // SQL Server error 547 is a constraint conflict; only when its text names
                // FK_ApproverActions_RequestInfo is the detailed message built, formatting the
                // parent request's name (looked up by RequestInfoGUID) and this row's ObjectID,
                // and attaching the failed row itself as the proxy conflict object under the
                // request's name.
                if (myException.Number == 547 && myException.Message.IndexOf("FK_ApproverActions_RequestInfo", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    string objectName = Resources.Unknown;
                    objectName = changeFailed.GetName(typeof(AccessRequestInfo), objectFailed.RequestInfoGUID);

                    var errorString = Resources.ApproverActionNotReplicated;
                    changeFailed.CustomSyncError = String.Format(errorString, objectName, objectFailed.ObjectID);
                    changeFailed.ProxyObject = new ProxyConflictObject(objectFailed);
                    changeFailed.ProxyConflictName = objectName;
                }
                // Any SQL error not matched above, including a 547 on another constraint, falls
                // back to the unknown-error text carrying the raw SQL message.
                if (changeFailed.CustomSyncError == "")
                {
                    changeFailed.CustomSyncError = string.Format(Resources.UnknownSqlError, myException.Message);
                }

            }
	    }

        /// <summary>
        /// Read-only and generated by the persistence layer; int.MinValue is returned while no
        /// value is stored.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = false, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(AccessRequestInfo), "ObjectIDToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.False)]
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

        /// <summary>
        /// The GUID is the primary key of the row; Guid.Empty is returned while no value is stored.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(AccessRequestInfo), "GUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                if (value == null)
                {
                    return Guid.Empty;
                }
                return (Guid)value;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Stored Personnel ID behind ApproverKey; int.MinValue when unset, which ApproverKey maps
        /// to key 0.
        /// </summary>
        [PersistentProperty("ApproverID", DbType.Int32, Nullable = false, IsIndex = true)]
        [ToolTipText(typeof(AccessRequestApproverActions), "AccessRequestApproverIDToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.False)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ConfigurableAttribute(ConfigurableParams.Import | ConfigurableParams.Export)]
        public virtual int ApproverID
        {
            get
            {
                object value = this["ApproverID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["ApproverID"] = value;
            }
        }

        /// <summary>
        /// Links the row to its parent AccessRequestInfo; for new rows Validate fills it from the
        /// aggregate.
        /// </summary>
        [PersistentProperty("RequestInfoGUID", DbType.Guid, Nullable = false, AutoGenerated = false, IsIndex = true)]
        [ToolTipText(typeof(AccessRequestInfo), "AccessRequestApproverActionsAccessRequestGUIDToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.Import | ConfigurableParams.Export)]
        [UserSelectableAttribute(UserSelectableParams.False)]
        public virtual Guid RequestInfoGUID
        {
            get
            {
                object value = this["RequestInfoGUID"];
                if (value == null)
                {
                    return Guid.Empty;
                }
                return (Guid)value;
            }
            set
            {
                this["RequestInfoGUID"] = value;
            }
        }

        /// <summary>
        /// Stored as its int value and cast back on read; with no stored value it returns
        /// default(AccessRequestStates), the enum value 0, which matches the column default of 0.
        /// </summary>
        [PersistentProperty("Action", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(AccessRequestApproverActions), "AccessRequestApproverActionsActionToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.Visible)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [ConfigurableAttribute(ConfigurableParams.Import | ConfigurableParams.Export)]
        public virtual AccessRequestStates Action
        {
            get
            {
                object value = this["Action"];
                if (value == null)
                {
                    return default(AccessRequestStates);
                }
                return (AccessRequestStates)value;
            }
            set
            {
                this["Action"] = (int)value;
            }
        }

        /// <summary>
        /// Limited to 4000 characters by the column; a missing value reads as an empty string
        /// rather than null.
        /// </summary>
        [PersistentProperty("Comment", DbType.String, Size = 4000, Nullable = false, AutoGenerated = false, IsIndex = false)]
        [ToolTipText(typeof(AccessRequestApproverActions), "AccessRequestApproverActionsCommentToolTipText")]
        [ConfigurableAttribute(ConfigurableParams.Import | ConfigurableParams.Export)]
        [UserSelectableAttribute(UserSelectableParams.Visible)]
        public virtual string Comment
        {
            get
            {
                object value = this["Comment"];
                if (value == null)
                {
                    return string.Empty;
                }
                return (string)value;
            }
            set
            {
                this["Comment"] = value;
            }
        }

        [PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = true)]
        [ToolTipText(typeof(AccessRequestApproverActions), "PartitionIDToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.False)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ConfigurableAttribute(ConfigurableParams.Filter)]
        public virtual int PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Reading an unset value returns PlatformValues.MinDate.
        /// </summary>
        [PersistentProperty("CreatedDate", DbType.DateTime, Nullable = false, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(AccessRequestInfo), "AccessRequestApproverActionsCreatedDateToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.Visible)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.CreatedLog | NoAuditDetailAttributeOptions.ModifiedLog)]
        [DynamicView(typeof(AccessRequestInfo), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        [ConfigurableAttribute(ConfigurableParams.Import | ConfigurableParams.Export)]
        public virtual DateTime CreatedDate
        {
            get
            {
                object value = this["CreatedDate"];
                if (value == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)value;
            }
            set
            {
                // Every value is converted to UTC: a Local time is shifted by the machine's
                // offset, an Unspecified one is treated as local and shifted too, and a Utc value
                // such as the DateTime.UtcNow stamped in Initialize is stored unchanged.
                value = value.ToUniversalTime();
                this["CreatedDate"] = value;
            }
        }
	}
}
