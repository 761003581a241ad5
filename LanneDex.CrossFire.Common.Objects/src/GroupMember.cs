/*
 * Links a parent Group to one member object, which is identified by a type (GroupType, stored as
 * its full name) and an integer TargetObjectID. The links are stored as persistent properties in
 * the object's property indexer. Validate copies the group ID and name from the parent Aggregate
 * and fills in the missing GroupType and TargetObjectGUID. In multi-server environments it also
 * checks that the member's partition fits the group's partition. ObjectAuditInfo takes the base
 * audit array and rewrites its slots with parent-group and target-object details, or falls back to
 * the plain base record when those details cannot be gathered. MemberKey, TargetKey and GroupKey
 * present ObjectKey views over the stored scalar ID and type properties.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Workflow;
using TORLEVO.Enterprise.Common.Journal;
using Vector2 = System.Drawing.PointF;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using TORLEVO.Enterprise.Common.Services;


namespace LanneDex.CrossFire.Common.Objects
{
    [CLSCompliant(false)]
    [ClassDescription(typeof(LanneDex.CrossFire.Common.Objects.GroupMember), "GroupMemberDescription")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [Guid("28ad0b17-a831-4b70-95d9-2f91b8f0aa37")]
    [LookUpID(typeof(Group), "GroupKey", "GroupID", "ObjectID", "Name")]
    [LookUpID("MemberKey", "TargetObjectID", "GroupType", "ObjectID", "Name", false, null)]
    [LookUpID("TimeZoneName", "TargetObjectID", "GroupType", "ObjectID", "TimeZoneID", false, null, IsUserSelectable = false, IsExportable = false, IsImportable = false)]
    [CascadeDelete("TargetObjectID", "GroupType", false, RemovableProperties = new string[] { "GroupID", "GroupName" })]
    [ObjectKeyTagProperties(new string[]{"GroupID"})]
    [PersistentClass("GroupMember", false)]
    public class GroupMember : LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject, IGroupMember
    {
        // Cached display name of the target object, serialized with the contract. TargetObjectName
        // maps null to an empty string.
        [DataMember]
        private string _targetObjectName = null;
        [DataMember]
        private string _groupName = null;
        // Backing field for TargetKey. Validate uses it to supply GroupType when that is unset.
        // ObjectAuditInfo fills it lazily from a lookup of the target, or reads name and partition
        // tags from it.
        [DataMember]
        private ObjectKey _targetObjectKey = null;
        // Backing field for SourceKey, the parent group's key. ObjectAuditInfo sets it from the
        // Aggregate, or reads a PartitionID tag from it when there is no Aggregate.
        [DataMember]
        private ObjectKey _groupKey = null;

        // Does nothing unless the parent Aggregate is present. The group ID is taken from the
        // first value of the parent's key, and the group name from its Name property.
        protected override void Validate()
        {
            if (Aggregate != null)
            {
                this.GroupID = (int)Aggregate.ObjectKey.Values[0];

                this.GroupName = (string)Aggregate.Property["Name"];

                // An explicitly set GroupType wins; the target key's class type is used only to
                // fill a missing one.
                if (this.GroupType == null && _targetObjectKey != null)
                {
                    this.GroupType = _targetObjectKey.ClassType;
                }

                DataServiceObject target = null;

                // The target lookup is skipped only when TargetObjectID is exactly 0. Otherwise
                // the object is fetched by GroupType and ID, with false passed as the third
                // argument.
                if (TargetObjectID != 0)
                {
                    target = ClientServerConnection.Instance.FindObject(GroupType, TargetObjectID, false) as DataServiceObject;

                    if (target != null)
                    {
                        // An existing TargetObjectGUID is kept; the target's key GUID is copied
                        // only when the stored one equals Guid.Empty.
                        if (TargetObjectGUID == Guid.Empty && target.ObjectKey != null)
                        {
                            TargetObjectGUID = target.ObjectKey.Guid;
                        }
                    }
                }
                // There are two mutually exclusive checks. In an authorized multi-server setup
                // with a partitioned member type, a helper validates the group's partition against
                // MemberKey. Otherwise, in a multi-server setup where the member itself is a
                // Partition, ValidatePartitionInAppServer decides. In all other cases there is no
                // partition check.
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && DataUtilities.IsPartitioned(this.GroupType))
                {
                    // The cast requires the parent's PartitionID property to hold an int.
                    int partitionID = (int)Aggregate.Property["PartitionID"];
                    AppServerReferenceValidationHelper.Instance.ValidateSingleLinkObjectPartition(partitionID, Aggregate.ObjectKey.ClassType.Name, this.MemberKey);
                }
                else if(ApplicationServerClient.Instance.IsMultiServerEnvironment && this.GroupType == typeof(Partition))
                {
                    int groupPartitionID = (int)Aggregate.Property["PartitionID"];
                    if (!ValidatePartitionInAppServer(groupPartitionID, this.MemberKey))
                    {
                        // The exception message carries the target partition's Name, taken from
                        // the object looked up above.
                        throw new DataServiceException("InvalidAppServerForPartitionGroup", typeof(Group), (target as Partition).Name);
                    }
                            
                }
            }
        }

        // Treats the first key value of MemberKey as the member partition's ID. Returns true when
        // the application server responsible for the group's partition lists that ID, or when the
        // ID is a global partition. For example: group partition 3 is served by a server handling
        // {3, 5}; member 5 gives true, and member 7 gives false unless 7 is global.
        private Boolean ValidatePartitionInAppServer(int groupPartitionId, ObjectKey MemberKey)
        {            
            // A null member key is rejected before any lookup.
            if (MemberKey == null)
            {
                throw new DataServiceException("AppServerValidationNullParameter", typeof(AppServerReferenceValidationHelper));
            }

            try
            {
                int partitionID = (int)MemberKey.Values[0];


                CoreApplicationServer forAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(groupPartitionId);
                if (forAppServer.PartitionResponsibilities.Contains(partitionID))
                {
                    return true;
                }                

                if (CoreAppServerPartitions.GlobalPartitions.Contains(partitionID))
                {
                    return true;             
                }
                return false;
            }
            catch (DataServiceException dse)
            {
                // A DataServiceException is rethrown to the caller; other exceptions are not
                // caught here and propagate unchanged.
                throw dse;            
            }
         }
    

        // Copies only the member identity, TargetObjectID and GroupType. GroupID, the GUIDs and
        // the names are not transferred. An object that is not an IGroupMember is silently left
        // untouched.
        public override void CopyTo(IDataServiceObject newObject)
        {
            IGroupMember target = newObject as IGroupMember;

            if (target != null)
            {
                target.TargetObjectID = TargetObjectID;
                target.GroupType = GroupType;
            }
        }

        // Builds the audit array for this member. GUID and GroupType are first marked as having no
        // audit detail, then the base array is produced and its indexed slots are rewritten with
        // group and target information. The fallback paths call the base again with the caller's
        // reserved argument, while the first call passes false.
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            if (noAuditDetailList == null)
            {
                // A new table is created only when the caller passed none. Otherwise the caller's
                // table is mutated in place, so the two entries remain in it afterwards.
                noAuditDetailList = new Hashtable
                {
                { "GUID", NoAuditDetailAttributeOptions.AttributePresent },
                { "GroupType", NoAuditDetailAttributeOptions.AttributePresent }
                };
            }
            else
            {
                if (!noAuditDetailList.ContainsKey("GUID"))
                {
                    noAuditDetailList.Add("GUID", NoAuditDetailAttributeOptions.AttributePresent);
                }

                if (!noAuditDetailList.ContainsKey("GroupType"))
                {
                    noAuditDetailList.Add("GroupType", NoAuditDetailAttributeOptions.AttributePresent);
                }
            }

            object[] objectAuditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, false);

            // A null from the base means there is nothing to audit, so no rewriting is attempted.
            if (objectAuditInfo == null)
            {
                return null;
            }

            // While the parent group is marked for deletion, no member audit record is produced at
            // all.
            if (this.Aggregate != null && this.Aggregate.MarkForDeletion)
            {
                return null;
            }

            try
            {
                int ownerPartitionId = 0;
                int targetObjectPartitionId = 0;

                // With an Aggregate, GroupName and SourceKey are refreshed from the parent.
                // Without one, the previously set SourceKey is relied on, and its Tag supplies the
                // owner partition.
                if (Aggregate != null)
                {
                    GroupName = (string)Aggregate.Property["Name"];

                    SourceKey = Aggregate.ObjectKey;

                    if (Aggregate.Property.Contains("PartitionID"))
                    {
                        ownerPartitionId = (int)Aggregate.Property["PartitionID"];
                    }
                }
                else
                {
                    if (SourceKey != null)
                    {
                        if (SourceKey.Tag.ContainsKey("PartitionID"))
                        {
                            ownerPartitionId = (int)SourceKey.Tag["PartitionID"];
                        }
                    }
                }

                string groupName = GroupName;
                string targetObjectName = TargetObjectName;

                // Slots are rewritten only when the group key, member type and a non-empty group
                // name are all known. Otherwise the base record is rebuilt unchanged.
                if ((SourceKey != null) && (GroupType != null) && (groupName.Length != 0))
                {
                    // Slot 3 receives the UTC time, the helper records the server's local time,
                    // and slot 2 receives the machine name.
                    objectAuditInfo[3] = DateTime.UtcNow;
                    
                    AuditLogMessageHelp.SetServerDateTime(objectAuditInfo,DateTime.Now);

                    objectAuditInfo[2] = CoreEnvironment.MachineName;

                    // When the target key is not yet known, the target is looked up to obtain its
                    // name, key and partition. A missing target raises DataServiceException, which
                    // the catch below turns into the plain base record.
                    if (_targetObjectKey == null)
                    {
                        try
                        {
                            if (GroupType != null)
                            {
                                IDataServiceObject target = ClientServerConnection.Instance.FindObject(GroupType, TargetObjectID, false) as IDataServiceObject;

                                if (target != null)
                                {
                                    // An ArgumentException while reading the target's properties
                                    // is ignored, keeping whichever values were already read.
                                    try
                                    {
                                        targetObjectName = (string)target.Property["Name"];

                                        _targetObjectKey = target.ObjectKey;

                                        if (target.Property.Contains("PartitionID"))
                                        {
                                            targetObjectPartitionId = (int)target.Property["PartitionID"];
                                        }
                                    }
                                    catch (ArgumentException)
                                    {
                                    }
                                }
                                else
                                {
                                    throw new DataServiceException();
                                }
                            }
                        }
                        catch (DataServiceException)
                        {
                            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
                        }
                    }
                    else
                    {
                        // With a known target key, partition and name come from its Tag entries,
                        // when they are present, instead of a lookup.
                        if (_targetObjectKey.Tag.ContainsKey("PartitionID"))
                        {
                            targetObjectPartitionId = (int)_targetObjectKey.Tag["PartitionID"];
                        }

                        if (_targetObjectKey.Tag.ContainsKey("Name"))
                        {
                            targetObjectName = (string)_targetObjectKey.Tag["Name"];
                        }
                    }


                    // Deletions use the ObjectDeletedMessage2 format; every other message type
                    // uses the ManualJournalMessage format.
                    string messageFormatType = AuditLogMessageTypes.ManualJournalMessage.ToString();

                    if (messageType.Equals(AuditLogMessageTypes.ObjectDeletedMessage.ToString()))
                    {
                        messageFormatType = AuditLogMessageTypes.ObjectDeletedMessage2.ToString();
                    }

                    // Parent object information
                    objectAuditInfo[13] = GroupName;
                    // Slots 11 and 12 hold the parent's class name (always Group) and the GUID of
                    // the group key.
                    objectAuditInfo[11] = typeof(Group).FullName;
                    objectAuditInfo[12] = SourceKey.Guid;

                    // Both owner-partition slots are written only for a positive ID. The default
                    // of 0 means no PartitionID was found, and the base values are left as they
                    // were.
                    if (ownerPartitionId > 0)
                    {
                        objectAuditInfo[19] = ownerPartitionId;
                        objectAuditInfo[18] = ownerPartitionId;
                    }

                    //  Target object information
                    objectAuditInfo[14] = _targetObjectKey.ClassType.FullName;
                    // Slots 14 and 15 depend on _targetObjectKey being set by one of the branches
                    // above.
                    objectAuditInfo[15] = _targetObjectKey.Guid;

                    if (targetObjectPartitionId > 0)
                    {
                        objectAuditInfo[20] = targetObjectPartitionId;
                    }

                    objectAuditInfo[24] = messageFormatType;

                    // The journal format ID depends on whether a target name is known: 1000100
                    // with the name in slot 16, or 1000102 with slot 16 emptied.
                    if (targetObjectName.Length > 0)
                    {
                        objectAuditInfo[16] = targetObjectName;
                        objectAuditInfo[5] = JournalFormatObjects.FormatId(messageFormatType, 1000100);
                    }
                    else
                    {
                        objectAuditInfo[16] = String.Empty;
                        objectAuditInfo[5] = JournalFormatObjects.FormatId(messageFormatType, 1000102);
                    }

                    //  Blank out the user GUID field
                    objectAuditInfo[9] = Guid.Empty;
                }
                else
                {
                    return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
                }
            }
            catch (DataServiceException)
            {
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            catch (System.Xml.XmlException)
            {
                return null;
            }
            catch (System.InvalidOperationException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }

            return objectAuditInfo;
        }

        public GroupMember()
            : base()
        {
        }

        // Sets the primary key through the internal setter; the other properties stay unset.
        public GroupMember(int objectID)
            : this()
        {
            this.ObjectID = objectID;
        }

        // Returns GroupID directly, so an unset group yields Int32.MinValue.
        public int GetParentObjectID()
        {
            return this.GroupID;
        }

        // The parent type is always Group, regardless of the member's GroupType.
        public Type GetParentClassType()
        {
            return typeof(Group);
        }

        /// <summary>
        /// Name of the target object
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.AttributePresent)]
        public virtual string TargetObjectName
        {
            // Never returns null; an unset name reads as an empty string, so Length checks in
            // ObjectAuditInfo are safe.
            get
            {
                if (this._targetObjectName == null)
                {
                    return "";
                }

                return this._targetObjectName;
            }
            set
            {
                this._targetObjectName = value;
            }
        }

        /// <summary>
        /// Name of the member group
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.AttributePresent)]
        public virtual string GroupName
        {
            // Never returns null, matching TargetObjectName; ObjectAuditInfo relies on this when
            // it tests groupName.Length.
            get
            {
                if (this._groupName == null)
                {
                    return "";
                }

                return this._groupName;
            }
            set
            {
                this._groupName = value;
            }
        }

        [NoAuditDetail(NoAuditDetailAttributeOptions.AttributePresent)]
        public virtual ObjectKey TargetKey
        {
            get
            {
                return this._targetObjectKey;
            }
            // Assigning a key also sets MemberKey (GroupType and TargetObjectID) and
            // TargetObjectGUID, keeping the stored properties in step with the cached key.
            set
            {
                this._targetObjectKey = value;
                MemberKey = _targetObjectKey;
                TargetObjectGUID = _targetObjectKey.Guid;
            }
        }

        [NoAuditDetail(NoAuditDetailAttributeOptions.AttributePresent)]
        [SimpleQueryValueAdapter(EditorAdapterTypeName = "LanneDex.CrossFire.Client.ClientComponents.Groups.GroupMemberEditorAdapter")]
        [UserSelectable(UserSelectableParams.ExcludeFromFavouriteSearchCriteria)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [PropertyCacheEnabled("GroupType, TargetObjectID")]
        [ToolTipText(typeof(GroupMember), "MemberKeyToolTipText")]
        [Configurable(ConfigurableParams.ObjectMovementRelatedProperty | ConfigurableParams.ExportAllowed)]
        public virtual ObjectKey MemberKey
        {
            // Rebuilt on each read from GroupType and TargetObjectID rather than cached. It is
            // null whenever the member type is unknown.
            get
            {
                if (this.GroupType != null)
                {
                    return new ObjectKey(GroupType, TargetObjectID);
                }
                else
                {
                    return null;
                }
            }
            // A null value is ignored, so the member cannot be cleared this way. A non-null key
            // must have an int as its first value.
            set
            {
                if (value != null)
                {
                    this.GroupType = value.ClassType;
                    this.TargetObjectID = (int)value.Values[0];
                }
            }
        }

        [NoAuditDetail(NoAuditDetailAttributeOptions.AttributePresent)]
        public virtual ObjectKey SourceKey
        {
            get
            {
                return this._groupKey;
            }
            set
            {
                this._groupKey = value;
            }
        }

        [SimpleQueryValueAdapter(EditorAdapterTypeName = "LanneDex.CrossFire.Client.ClientComponents.Groups.GroupKeyEditorAdapter")]
        [UserSelectable(UserSelectableParams.ExcludeFromFavouriteSearchCriteria)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [PropertyCacheEnabled("GroupID")]
        [ToolTipText(typeof(GroupMember), "GroupMemberGroupKeyToolTipText")]
        [Configurable(ConfigurableParams.Persistent | ConfigurableParams.ExportAllowed)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AttributePresent)]
        public ObjectKey GroupKey
        {
            // Never returns null. Any GroupID of 0 or less, including the unset Int32.MinValue,
            // yields a Group key whose value is 0.
            get
            {
                if (this.GroupID > 0)
                {
                    return new ObjectKey(typeof(Group), new object[1] { GroupID });
                }
                else
                {
                    return new ObjectKey(typeof(Group), new object[1] { 0 });
                }
            }
            set
            {
                // Assigning null sets GroupID to 0 rather than removing the stored value.
                if (value == null)
                {
                    this.GroupID = 0;
                    return;
                }
                this.GroupID = (int)value.Values[0];
            }
        }

        /// <summary>
        /// Unique object identifier
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        [ToolTipText(typeof(GroupMember), "GroupMemberObjectIDToolTipText")]
        public virtual int ObjectID
        {
            // Reads the stored value through the indexer. Int32.MinValue signals "unset", which
            // lies outside the validated range of 1 to Int32.MaxValue. The setter is internal and
            // is used by the ID constructor.
            get
            {
                object obj = this["ObjectID"];

                if (obj == null)
                {
                    return Int32.MinValue;
                }

                return (int)obj;
            }
            internal set
            {
                this["ObjectID"] = value;
            }
        }

        /// <summary>
        /// Foreign key to the object which is a member of the parent group
        /// </summary>
        [PersistentProperty("TargetObjectID", DbType.Int32, Nullable = false, IsIndex = false)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        [ToolTipText(typeof(GroupMember), "GroupMemberTargetObjectIDToolTipText")]
        [Configurable(ConfigurableParams.ObjectMovementRelatedProperty)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IDFieldPresent)]
        public virtual int TargetObjectID
        {
            // Uses the same unset convention as ObjectID. Note that Validate's test against 0 does
            // not treat Int32.MinValue as unset.
            get
            {
                object obj = this["TargetObjectID"];

                if (obj == null)
                {
                    return Int32.MinValue;
                }

                return (int)obj;
            }
            set
            {
                this["TargetObjectID"] = value;
            }
        }

        /// <summary>
        /// The foreign key to the parent group
        /// </summary>
        [PersistentProperty("GroupID", DbType.Int32, IsIndex = false)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        [ToolTipText(typeof(GroupMember), "GroupMemberGroupIDToolTipText")]
        [Configurable(ConfigurableParams.ObjectMovementRelatedProperty)]
        public virtual int GroupID
        {
            // Returns Int32.MinValue when unset; GroupKey maps that and any non-positive ID to a
            // key value of 0.
            get
            {
                object obj = this["GroupID"];

                if (obj == null)
                {
                    return Int32.MinValue;
                }

                return (int)obj;
            }
            set
            {
                this["GroupID"] = value;
            }
        }

        /// <summary>
        /// Unique object identifier
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(GroupMember), "GroupMemberGUIDToolTipText")]
        public virtual Guid GUID
        {
            // When no value is stored, a Guid parsed from a constant string is returned instead of
            // null.
            get
            {
                object obj = this["GUID"];

                if (obj == null)
                {
                    return new Guid("00000000000000000000000000000000");
                }

                return (Guid)obj;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Identifier matching for the target object
        /// </summary>
        [PersistentProperty("TargetObjectGUID", DbType.Guid, AutoGenerated = true, IsIndex = false)]
        [ToolTipText(typeof(GroupMember), "GroupMemberTargetObjectGUIDToolTipText")]
        [Configurable(ConfigurableParams.Persistent | ConfigurableParams.ExportAllowed)]
        public virtual Guid TargetObjectGUID
        {
            // Validate compares this value with Guid.Empty to decide whether to copy the target's
            // GUID into it.
            get
            {
                object obj = this["TargetObjectGUID"];

                if (obj == null)
                {
                    return new Guid("00000000000000000000000000000000");
                }

                return (Guid)obj;
            }
            set
            {
                this["TargetObjectGUID"] = value;
            }
        }

        /// <summary>
        /// The type of the object member of the group
        /// </summary>
        [PersistentProperty("GroupType", DbType.String, Size = 300, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(GroupMember), "GroupMemberGroupTypeToolTipText")]
        [Configurable(ConfigurableParams.ObjectMovementRelatedProperty | ConfigurableParams.ExportAllowed)]
        public virtual Type GroupType
        {
            // The type is stored as its full-name string and resolved back through TypeManager on
            // each read. The getter returns null when nothing is stored or when the stored value
            // is not a string.
            get
            {
                object obj = this["GroupType"];

                if (obj == null)
                {
                    return null;
                }

                if (obj.GetType() != typeof(string))
                {
                    return null;
                }

                return TypeManager.Instance[(string)obj];
            }
            // A null type, or one without a FullName, clears the stored value. For example,
            // assigning typeof(Partition) stores its full name.
            set
            {
                if (value != null && value.FullName != null)
                {
                    this["GroupType"] = value.FullName;
                }
                else
                {
                    this["GroupType"] = null;
                }
            }
        }

    }
}
