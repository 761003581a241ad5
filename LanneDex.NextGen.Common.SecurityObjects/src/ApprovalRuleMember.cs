/*
 * Models one member of an approval rule: a target such as a partition, group or personnel record,
 * identified by type plus ID or GUID, with order, required count, expiration interval and list and
 * level values kept in the base object's string-keyed property store. TargetKey joins TargetType
 * and TargetID into an ObjectKey and splits one back apart. When the member belongs to an
 * ApprovalRule, Validate copies the rule's ID in, refreshes or checks the target according to its
 * type, and refuses new or modified members while a review task is open on the reviewable owner;
 * Delete applies the same review check. SyncApplyChangeFailed turns sync SQL failures into
 * readable messages, and ObjectAuditInfo rewrites the base audit record to describe the member in
 * terms of its rule, clearance and target.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using static LanneDex.CrossFire.Common.Shared.DataUtilities;
using System.Data.SqlClient;
using LanneDex.NextGen.Common.SecurityObjects.Properties;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Defines an approval rule member for an approval rule type
    /// </summary>
    [Guid("B74ACB6C-1B6F-4E0F-A92F-DF5E4CD39151")]
    [PersistentClass("ApprovalRuleMember", false), ClassDescription(typeof(ApprovalRuleMember), "ApprovalRuleMemberDescription")]
    [UserSelectable(UserSelectableParams.AllowSearch)]
    [DefaultSelectionColumns("Order, Required, MaximumExpirationInterval")]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.IncludesAllSystems, ExistOnMAS = false, IsGroupable = false)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class ApprovalRuleMember : DataServiceObject, IApprovalRuleMember
    {
      /// <summary>
      /// For displaying the target name in case of errors.
      /// </summary>
      [DataMember]
      public string TargetName { get; set; }

      /// <summary>
      /// ID of Approval Target
      /// </summary>
      [DataMember]
      public int TargetID { get; set; }

      /// <summary>
      /// Object key for the targeted approver.
      /// </summary>
      [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
      [PropertyCacheEnabled("TargetID,TargetType")]
      [ToolTipText(typeof(ApprovalRuleMember), "TargetToolTipText")]
      [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditForAdd | NoAuditDetailAttributeOptions.NoAuditForChange)]
      [UserSelectable(UserSelectableParams.AllowNull)]
      [Configurable(ConfigurableParams.SkipCompare | ConfigurableParams.LookupValPrimary | ConfigurableParams.LookupValSecondary | ConfigurableParams.CheckForRestrictedIDs)]
      public ObjectKey TargetKey
      {
        get
        {
          // The key is built from TargetType with TargetID, using 0 when the ID is below 1. For
          // example, a TargetID of -5 gives a key value of 0, while 42 gives 42.
          if (TargetID < 1)
          {
            return new ObjectKey(TargetType, 0);
          }

          return new ObjectKey(TargetType, TargetID);
        }

        // Only the first key value is read. A null key, a null values array or a null first value
        // clears TargetID to 0 and leaves TargetType as it was. A usable key sets both the ID and
        // the type, and its first value must be a boxed int for the cast to succeed.
        set
        {
          if (value == null || value.Values == null || value.Values[0] == null)
          {
            TargetID = 0;
          }
          else
          {
            TargetID = (int)value.Values[0];
            TargetType = value.ClassType;
          }
        }
      }

        /// <summary>
        /// Handler for a failed sync change on this class. It clears CustomSyncError, tries to
        /// recover the conflicting ApprovalRuleMember from the event args, and then builds a
        /// message from the SQL error, if there is one.
        /// </summary>
        internal static void SyncApplyChangeFailed(Object sender, EventArgs args)
        {
            // Check parameters.
            ApplyChangeFailedEnhancedEventArgs SyncArgs = args as ApplyChangeFailedEnhancedEventArgs;
            SyncArgs.CustomSyncError = "";

            // The error is cast with as, so a failure that is not a SqlException leaves
            // DatabaseError null. In that case no SQL-specific message is produced below, unless
            // the conflict object is also missing.
            SqlException DatabaseError = SyncArgs.SyncEvent.Error as SqlException;
            ApprovalRuleMember ConflictObject = SyncConflictUtilities.returnConflictDso(SyncArgs) as ApprovalRuleMember;

            // Without a recoverable member there is no name to report. The message then carries
            // only the SQL text, or empty text when the error was not SQL, and handling stops.
            if (ConflictObject == null)
            {
                SyncArgs.CustomSyncError = string.Format(Resources.SqlErrorWithNoDSO, DatabaseError != null ? DatabaseError.Message : string.Empty);
                return;
            }
            if (DatabaseError != null)
            {
                //FK_ApprovalRuleMember_ApprovalRule - 547
                //Special Error handling for a missing ApprovalRule
                if (DatabaseError.Number == 547 && DatabaseError.Message.IndexOf("FK_ApprovalRuleMember_ApprovalRule", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Both the error number and the constraint name must match, and the name test
                    // ignores case. Other constraint failures fall through to the generic message.
                    // The message names the parent rule, looked up through SyncArgs.GetName, along
                    // with this member's ObjectID.
                    string approvalRuleName = Resources.Unknown;
                    approvalRuleName = SyncArgs.GetName(typeof(ApprovalRule), ConflictObject.ApprovalRuleID); ;
                    string errorMessage = Resources.ApprovalRuleMemberNotReplicated;
                    SyncArgs.CustomSyncError = string.Format(errorMessage, approvalRuleName, ConflictObject.ObjectID.ToString());
                    // Attaches a proxy conflict object that refers to the parent ApprovalRule by
                    // its ID and full type name. The proxy is given the same rule name used in the
                    // message.
                    SyncArgs.ProxyObject = new ProxyConflictObject(ConflictObject.ApprovalRuleID,typeof(ApprovalRule).FullName);
                    SyncArgs.ProxyConflictName = approvalRuleName;
                }

                // Any SQL error the foreign-key branch did not handle ends with the generic
                // unknown-SQL-error text plus the database message.
                if (SyncArgs.CustomSyncError == "")
                {
                    SyncArgs.CustomSyncError = string.Format(Resources.UnknownSqlError, DatabaseError.Message);
                }
            }
        }

        /// <summary>
        /// Copies through the base implementation only; this class copies no fields of its own
        /// here.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            base.CopyTo(newObject);
        }

        /// <summary>
        /// Deletion is refused when this member belongs to an ApprovalRule whose own owner is
        /// IReviewable, that reviewable uses its approvers as reviewers, and at least one
        /// ReviewerApproverTask with its GUID has a status other than Completed.
        /// </summary>
        protected override void Delete()
        {
            // If we are an approver and have a parent then we need to check our approvers rule
            // because are about to delete ourselves as an approver.
            if (Aggregate != null && Aggregate is ApprovalRule)
            {
                var ruleParent = Aggregate as ApprovalRule;
                if (ruleParent.Aggregate != null && ruleParent.Aggregate is IReviewable)
                {
                    var reviewable = ruleParent.Aggregate as IReviewable;
                    string where = string.Empty;

                    // Only needed for Serverside validation. Client will have already validated
                    // through the use of IsDirty but the effort to setup a Strongly typed Datette is to
                    // large for the little value this method provides.
                    int numOfRecords = 0;
                    // The exception is thrown only when FetchCountOnly returns true and reports a
                    // count above zero. If the fetch returns false, the condition is false and
                    // deletion goes ahead. The where string starts empty and is passed by ref.
                    if (reviewable.ApproversSameAsReviewers && DataServiceLayerHelper.FetchCountOnly<ReviewerApproverTask>("SourceGUID = ? AND Status != ?",
                      new object[] { reviewable.GUID, TaskRequestStatus.Completed }, ref where, out numOfRecords) && numOfRecords > 0)
                    {
                        // Uses the same identifier string and CustomException reason code as the
                        // matching check in Validate, so both paths report the same way.
                        var ex = new DataServiceException("ApprovalRuleNoUpdatesAllowedWhileReviewInProgress", typeof(ApprovalRule));
                        ex.ReasonCode = DataServiceLayerExceptionCode.CustomException;
                        throw ex;
                    }
                }
            }

            // Base deletion runs only when no open review task has blocked it.
            base.Delete();
        }

        protected override void Initialize(bool loadAggregateCollection)
        {
            // This is an initialize function that is called whenever the object is 
            // created either through loading from the database or by creating new.
            // You can perform any needed actions here, such as setting up aggregate
            // relationships through the AddAggregateType function.
            // Performing any kind of expensive lookup functions however could greatly
            // slow down the user interface and are not recommended.
            base.Initialize(loadAggregateCollection);
        }

        /// <summary>
        /// Member-specific work happens only when the aggregate is an ApprovalRule; otherwise
        /// control goes straight to base validation.
        /// </summary>
        protected override void Validate()
        {
            if (Aggregate != null && Aggregate is ApprovalRule)
            {
                var approvalRule = Aggregate as ApprovalRule;

                // ApprovalRuleID is overwritten from the first value of the parent's ObjectKey on
                // every validation, which keeps it in line with the aggregate. The cast requires
                // that value to be a boxed int.
                ApprovalRuleID = (int)approvalRule.ObjectKey.Values[0];

                // The three target checks are exclusive branches. A partition target is refreshed
                // only when the rule's PartitionID is among its changed properties, a Group target
                // is checked against its member count, and a Personnel target must require exactly
                // one approval. A Partition target on a rule whose PartitionID did not change
                // matches none of the branches, so nothing happens to it.
                if (approvalRule.ChangedPropertyDictionary.ContainsKey("PartitionID") && TargetType == typeof(Partition))
                {
                    // Looks up the rule's current partition by type name and PartitionID. If it is
                    // found as a Partition, TargetGUID is pointed at it, so the target follows the
                    // rule's new partition.
                    var target = ClientServerConnection.Instance.FindObject(
                                 new ObjectKey(typeof(Partition).FullName, approvalRule.PartitionID), false);

                    var partition = target.Downcast<Partition>();
                    if (partition != null)
                    {
                        TargetGUID = partition.GUID;
                    }
                }
                else if (TargetType == typeof(Group))
                {
                    // The group is found by TargetGUID. If it can't be found, or the count fetch
                    // returns false, no check is made. For example, Required = 3 with a group of 2
                    // GroupMember rows throws, while Required = 2 passes.
                    string where = string.Empty;
                    string loadSetWhere = string.Empty;
                    Group group;
                    if (DataServiceLayerHelper.FindObject(TargetGUID, false, ref loadSetWhere, ref where, out group))
                    {
                        int numOfMembersInGroup = 0;
                        if (DataServiceLayerHelper.FetchCountOnly<GroupMember>("GroupID = ?",
                            new object[] { group.ObjectID }, ref where, out numOfMembersInGroup)
                            && Required > numOfMembersInGroup)
                        {
                            var ex = new DataServiceException("ApprovalRuleMemberRequiredValueExceedsGroupApprovers", typeof(ApprovalRuleMember), (object[])null);
                            ex.ReasonCode = DataServiceLayerExceptionCode.CustomException;
                            throw ex;
                        }
                    }
                }
                else if (TargetType == typeof(Personnel) && Required != 1)
                {
                    // Only one member in a person is valid so do not allow a setting other then one.
                    var ex = new DataServiceException("ApprovalRuleMemberRequiredValueExceedsApprovers", typeof(ApprovalRuleMember), (object[])null);
                    ex.ReasonCode = DataServiceLayerExceptionCode.CustomException;
                    throw ex;
                }

                // We are an approver and have a parent so we need to check our approvers rule because someone
                // is about to affect our approver's rule.
                if (State == ObjectState.Modified || State == ObjectState.New)
                {
                    // This open-review check mirrors the one in Delete, but it runs only for the
                    // New or Modified states. An unchanged member therefore passes validation even
                    // while a review is in progress.
                    if (approvalRule.Aggregate != null && approvalRule.Aggregate is IReviewable)
                    {
                        var reviewable = approvalRule.Aggregate as IReviewable;
                        string where = string.Empty;

                        // Only needed for Serverside validation. Client will have already validated
                        // through the use of IsDirty but the effort to setup a Strongly typed Datette is to
                        // large for the little value this method provides.
                        int numOfRecords = 0;
                        if (reviewable.ApproversSameAsReviewers && DataServiceLayerHelper.FetchCountOnly<ReviewerApproverTask>("SourceGUID = ? AND Status != ?",
                          new object[] { reviewable.GUID, TaskRequestStatus.Completed }, ref where, out numOfRecords) && numOfRecords > 0)
                        {
                            var ex = new DataServiceException("ApprovalRuleNoUpdatesAllowedWhileReviewInProgress", typeof(ApprovalRule));
                            ex.ReasonCode = DataServiceLayerExceptionCode.CustomException;
                            throw ex;
                        }
                    }
                }
            }

            // Base validation runs after the member-specific checks, and only if none of them
            // threw.
            base.Validate();
        }

        /// <summary>
        /// Builds the audit record in three stages. Lookup substitutions are applied to the
        /// changed-property args, the base record is produced from those args, and fixed positions
        /// of the returned array are then overwritten with rule, member and target details. The
        /// array must have at least 25 entries, because index 24 is written.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args,
            Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit,
            bool enableNoDetailAudit, object reserved)
        {
            // args is passed by ref, so the base call below sees whatever substitutions were made.
            AuditLogExtensions.SubstituteLookupAuditInfo(this, messageType, ref args, noAuditDetailList, auditProperties,
                enableFieldAudit, enableNoDetailAudit, reserved);
            object[] objects = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            ApprovalRule approvalRuleParent = null;
            if(Aggregate != null )
            {
                // The parent is read with as, so an aggregate that is not an ApprovalRule leaves
                // approvalRuleParent null, and those positions keep the base values.
                approvalRuleParent = Aggregate as ApprovalRule;
            }
            string clearanceName = null;

            // With a parent rule, the record names the rule and holds its full type name and GUID.
            // The clearance name is taken only when the rule's own aggregate is a Clearance;
            // otherwise it stays null.
            if (approvalRuleParent != null)
            {
                objects[13] = approvalRuleParent.Name;
                objects[11] = typeof(ApprovalRule).FullName;
                objects[12] = approvalRuleParent.GUID;
                var cl = approvalRuleParent.Aggregate as Clearance;
                if (cl != null)
                {
                    clearanceName = cl.FriendlyName;
                }
            }
            // The member itself is recorded by its ObjectID text and full type name, with
            // Guid.Empty stored in the neighbouring entry.
            objects[16] = ObjectID.ToString();
            objects[14] = typeof(ApprovalRuleMember).FullName;
            objects[15] = Guid.Empty;
            // Only the ObjectCreated message type is recorded as ReferenceAdded. Every other
            // message type, including changes, is recorded as ReferenceRemoved.
            var referenceName = "ReferenceRemoved";
            if (messageType.Equals("ObjectCreated"))
            {
                referenceName = "ReferenceAdded";
            }

            objects[8] = null;
            // These four field names pair by position with the four values built below, so both
            // arrays must keep the same order and length.
            string[] fields = { "ClearanceName", "ApprovalRuleMethod", "TargetType", "TargetName" };

            //We cannot depend on the attribute because the _v view will not have loaded the name.  TargetName is a non-persistent value.
            if (string.IsNullOrWhiteSpace(TargetName))
            {
                // TargetName is filled on demand by finding the object of TargetType whose GUID
                // equals TargetGUID. When it is found, TargetKey is reset from the found object's
                // key, which also sets TargetID and TargetType, and the name is copied if the
                // object has a Name property. The found object is disposed when the using block
                // ends.
                using (var downcast = ClientServerConnection.Instance.FindObject(TargetType, "GUID=?", 
                    new object[] { TargetGUID }, false).Downcast<DataServiceObject>())
                {
                    if (downcast != null)
                    {
                        TargetKey = downcast.ObjectKey;
                        if (downcast.Property.Contains("Name"))
                            TargetName = (string)downcast.Property["Name"];
                    }
                
                }
            }

            // The approval method text comes from the parent's ApprovalRuleMap and is empty when
            // there is no parent. TargetType.Name is the short type name, unlike the full names
            // stored for the rule and the member.
            object[] values = { clearanceName, approvalRuleParent != null ? approvalRuleParent.ApprovalRuleMap(approvalRuleParent.ApprovalMethod) : string.Empty, TargetType.Name, TargetName };
            AuditLogMessageHelp.AddFieldItems(objects, fields, values);
            // The reference action is stored in the record and is also passed with 1000100 to
            // JournalFormatObjects.FormatId, which produces the value stored at index 5.
            objects[24] = referenceName;
            objects[5] = JournalFormatObjects.FormatId(referenceName, 1000100);
            return objects;
        }

        /// <summary>
        /// When overridden in an inheriting class, gets a string representing the current object.
        /// </summary>
        /// <returns>A String representing the current object.</returns>
        public override string ToString()
        {
            // Produces multi-line diagnostic text with one property per line, each line ended by
            // AppendLine. MaximumExpirationInterval, ListID and TargetType are not included.
            var sb = new StringBuilder();
            sb.Append(string.Format("Approval Rule Member with parent Approval Rule={0} and ObjectID={1}", ApprovalRuleID,
                ObjectID)).AppendLine();
            sb.Append(string.Format("Op={0}", Op)).AppendLine();
            sb.Append(string.Format("Order={0}", Order)).AppendLine();
            sb.Append(string.Format("Required={0}", Required)).AppendLine();
            sb.Append(string.Format("SuperListID={0}", SuperListID)).AppendLine();
            sb.Append(string.Format("Level={0}", Level)).AppendLine();
            sb.Append(string.Format("TargetGUID={0}", TargetGUID)).AppendLine();
            sb.Append(string.Format("TargetID={0}", TargetID)).AppendLine();
            sb.Append(string.Format("TargetName={0}", TargetName)).AppendLine();
            return sb.ToString();
        }

        /// <summary>
        /// Unique system identifier.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(ApprovalRuleMember), "ApprovalRuleMemberObjectIDToolTipText")]
        [Configurable(ConfigurableParams.SkipCompare | ConfigurableParams.CheckForRestrictedIDs)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ObjectID
        {
            // There is no setter here; the value comes only from the property store. A stored null
            // returns int.MinValue, which lies outside the 1 to int.MaxValue range the validation
            // attribute allows, so it can't be mistaken for a real ID.
            get
            {
                var val = this["ObjectID"];
                if (val == null)
                {
                    return int.MinValue;
                }

                return (int)val;
            }
        }

        /// <summary>
        /// Target GUID of Approval Target
        /// </summary>
        [PersistentProperty("TargetGUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(ApprovalRuleMember), "ApprovalRuleMemberTargetGUIDToolTipText")]
        [Configurable(ConfigurableParams.CheckForRestrictedIDs | ConfigurableParams.RecomputeGUIDs)]
        public virtual Guid TargetGUID
        {
            get
            {
                // Guid is a value type, so when nothing is stored the getter returns a GUID
                // constructed from a fixed literal instead of null.
                var val = this["TargetGUID"];
                if (val == null)
                {
                    return new Guid("00000000000000000000000000000000");
                }

                return (Guid)val;
            }

            set
            {
                // Setting TargetGUID leaves TargetID and TargetType untouched; the Partition
                // branch of Validate changes only this value.
                this["TargetGUID"] = value;
            }
        }

        /// <summary>
        /// Target Type of Approval Target 
        /// </summary>
        [PersistentProperty("TargetType", DbType.String, Size = 300, IsIndex = false)]
        [ToolTipText(typeof(ApprovalRuleMember), "ApprovalRuleMemberTargetTypeToolTipText")]
        [Configurable(ConfigurableParams.CheckForRestrictedIDs | ConfigurableParams.RecomputeGUIDs)]
        public virtual Type TargetType
        {
            get
            {
                // The type is stored as its full-name string and resolved through TypeManager on
                // every read. A missing value, or a stored value that is not a string, gives null.
                var val = this["TargetType"];
                if (val == null)
                {
                    return null;
                }
                if (val.GetType() != typeof(string))
                {
                    return null;
                }

                return TypeManager.Instance[(string)val];
            }

            set
            {
                // Stores FullName, or null when the type has no full name, as with a generic type
                // parameter.
                if (value.FullName != null)
                {
                    this["TargetType"] = value.FullName;
                }
                else
                {
                    this["TargetType"] = null;
                }
            }
        }

        /// <summary>
        /// Approval Rule ID for Approver.
        /// </summary>
        [PersistentProperty("ApprovalRuleID", DbType.Int32, IsIndex = false)]
        [ToolTipText(typeof(ApprovalRuleMember), "ApprovalRuleMemberApprovalRuleIDToolTipText")]
        [Configurable(ConfigurableParams.SkipCompare | ConfigurableParams.CheckForRestrictedIDs)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ApprovalRuleID
        {
            get
            {
                // Returns int.MinValue when unset. Validate overwrites the value from the parent
                // rule's key each time it runs with an ApprovalRule aggregate.
                var val = this["ApprovalRuleID"];
                if (val == null)
                {
                    return int.MinValue;
                }

                return (int)val;
            }

            set
            {
                this["ApprovalRuleID"] = value;
            }
        }

        /// <summary>
        /// Order of Approval Target
        /// </summary>
        [PersistentProperty("Order", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ApprovalRuleMember), "ApprovalRuleMemberOrderToolTipText")]
        [Configurable(ConfigurableParams.CheckForRestrictedIDs | ConfigurableParams.RecomputeGUIDs)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        [UserSelectable(UserSelectableParams.AllowSearch)]
        public virtual int Order
        {
            // Like the other nullable int columns below, a stored null reads back as int.MinValue,
            // even though the column default is 0 and the range validation allows only 0 and
            // above.
            get
            {
                var val = this["Order"];
                if (val == null)
                {
                    return int.MinValue;
                }

                return (int)val;
            }

            set
            {
                this["Order"] = value;
            }
        }

        [PersistentProperty("Required", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ApprovalRuleMember), "ApprovalRuleMemberRequiredToolTipText")]
        [Configurable(ConfigurableParams.CheckForRestrictedIDs | ConfigurableParams.RecomputeGUIDs)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        [UserSelectable(UserSelectableParams.AllowSearch)]
        public virtual int Required
        {
            // Validate compares this count with the number of GroupMember rows for a Group target
            // and requires exactly 1 for a Personnel target.
            get
            {
                var val = this["Required"];
                if (val == null)
                {
                    return int.MinValue;
                }

                return (int)val;
            }

            set
            {
                this["Required"] = value;
            }
        }

        [PersistentProperty("MaximumExpirationInterval", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ApprovalRuleMember), "ApprovalRuleMemberMaximumExpirationIntervalToolTipText")]
        [Configurable(ConfigurableParams.CheckForRestrictedIDs | ConfigurableParams.RecomputeGUIDs)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        [UserSelectable(UserSelectableParams.AllowNull)]
        public virtual int MaximumExpirationInterval
        {
            // Reads and writes the raw stored int; unlike the searchable columns around it, this
            // property's UserSelectable attribute allows null.
            get
            {
                var val = this["MaximumExpirationInterval"];
                if (val == null)
                {
                    return int.MinValue;
                }

                return (int)val;
            }

            set
            {
                this["MaximumExpirationInterval"] = value;
            }
        }

        [PersistentProperty("SuperListID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ApprovalRuleMember), "ApprovalRuleMemberSuperListIDToolTipText")]
        [Configurable(ConfigurableParams.CheckForRestrictedIDs | ConfigurableParams.RecomputeGUIDs)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        [UserSelectable(UserSelectableParams.AllowSearch)]
        public virtual int SuperListID
        {
            // Only read and written through the property store in this class; ToString prints it.
            get
            {
                var val = this["SuperListID"];
                if (val == null)
                {
                    return int.MinValue;
                }

                return (int)val;
            }

            set
            {
                this["SuperListID"] = value;
            }
        }

        [PersistentProperty("ListID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ApprovalRuleMember), "ApprovalRuleMemberListIDToolTipText")]
        [Configurable(ConfigurableParams.CheckForRestrictedIDs | ConfigurableParams.RecomputeGUIDs)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        [UserSelectable(UserSelectableParams.AllowSearch)]
        public virtual int ListID
        {
            // Handled the same way as SuperListID, but it is left out of ToString.
            get
            {
                var val = this["ListID"];
                if (val == null)
                {
                    return int.MinValue;
                }

                return (int)val;
            }

            set
            {
                this["ListID"] = value;
            }
        }

        [PersistentProperty("Op", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ApprovalRuleMember), "ApprovalRuleMemberOpToolTipText")]
        [Configurable(ConfigurableParams.CheckForRestrictedIDs | ConfigurableParams.RecomputeGUIDs)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        [UserSelectable(UserSelectableParams.AllowSearch)]
        public virtual int Op
        {
            // Stored as a plain int with no mapping in this class; ToString prints it as a number.
            get
            {
                var val = this["Op"];
                if (val == null)
                {
                    return int.MinValue;
                }

                return (int)val;
            }

            set
            {
                this["Op"] = value;
            }
        }

        [PersistentProperty("Level", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(ApprovalRuleMember), "ApprovalRuleMemberLevelToolTipText")]
        [Configurable(ConfigurableParams.CheckForRestrictedIDs | ConfigurableParams.RecomputeGUIDs)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        [UserSelectable(UserSelectableParams.AllowSearch)]
        public virtual int Level
        {
            // Handled the same way as the other nullable int columns: int.MinValue when null, and
            // stored as given on set.
            get
            {
                var val = this["Level"];
                if (val == null)
                {
                    return int.MinValue;
                }

                return (int)val;
            }

            set
            {
                this["Level"] = value;
            }
        }
    }
}
