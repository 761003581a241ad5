/*
 * Holds one approval rule and uses its member approvers, kept as child objects in Container, to
 * assign and complete approval task requests. AssignTaskApprovers is the entry point. On a request
 * whose status is Unknown it moves the request to Pending and assigns approvers according to
 * ApprovalMethod. On any later call it records the last approver and, for the ordered method,
 * counts already-recorded approvers tier by tier through the protected overload, assigning members
 * that are still unmet. Members load lazily once per instance, and email notification turns group,
 * partition or personnel targets into individual messages. Validate and Delete block changes while
 * an owning reviewable object has open review tasks, and ObjectAuditInfo uses ApprovalRuleMap to
 * write the method's display text into audit records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using HelperClass = LanneDex.CrossFire.Common.Shared.DataUtilities.DataServiceLayerHelper;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Children of type ApprovalRuleMember are linked by this rule's ObjectID through their
    /// ApprovalRuleID column. PartitionKey is resolved against Partition by ObjectID and shown by
    /// Name. The persistent table is named "ApprovalRule".
    /// </summary>
    [ForceDirtyOnAggregate]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApprovalRuleMember", "ObjectID", "ApprovalRuleID", ChildCollectionAccess.All, 28, ChildOrder = 1)]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.Workstation, ExistOnMAS = false, IsGroupable = false)]
    [DefaultSelectionColumnsAttribute("Name,Description,ApprovalRuleMethod")]
    [Guid("18C03709-AAA9-482A-9578-A124F9BF14CF")]
    [PersistentClass("ApprovalRule", false)]
    [ClassDescription(typeof(ApprovalRule), "ApprovalRuleDescription")]
    [UserSelectable(UserSelectableParams.ClassUserSelectable)]
    [DataContract(
        Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class ApprovalRule : DataServiceObject, IApprovalRule
    {
        /// <summary>
        /// Display-text cache keyed by ApprovalRuleMethod names. It is built on the first
        /// ApprovalRuleMap call and rebuilt only when it is null or empty, so the partition name
        /// inside its text is the one found at first build.
        /// </summary>
        [DataMember]
        private IDictionary<string, string> _approvalRulesMap;
        /// <summary>
        /// Static, so one switch is shared by every instance. It gates the verbose trace lines, and
        /// its TraceVerbose value is handed to the email configuration check.
        /// </summary>
        [CLSCompliant(false)]
        protected static TraceSwitch _traceSwitch = new TraceSwitch("ApprovalRule", "Access Approval Rule Trace Switch");
        /// <summary>
        /// Filled only by ApprovalRuleMap when the owner is a Clearance whose partition can be
        /// found. Otherwise it stays null, and string.Format renders it as nothing after the colon.
        /// </summary>
        [DataMember]
        private string _partitionName;
        /// <summary>
        /// Guards the lazy load so members are fetched and appended to Container only once. Without
        /// it, every read of Approvers would append another copy of every member.
        /// </summary>
        [DataMember]
        private bool _isApprovalRuleMembersLoaded;

        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(ApprovalRule), "ApprovalRulePartitionNameToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Created | NoAuditDetailAttributeOptions.Modified | NoAuditDetailAttributeOptions.Deleted)]
        [UserSelectable(UserSelectableParams.UserEditable)]
        [Configurable(ConfigurableParams.Required | ConfigurableParams.MasVisibility)]
        public ObjectKey PartitionKey
        {
            get
            {
                // PartitionID returns Int32.MinValue when unset, so any value below 1, including
                // that marker, is exposed as a Partition key with ID 0 rather than a negative ID.
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                return new ObjectKey(typeof(Partition), PartitionID);
            }
            set
            {
                // A missing key, or one without a first value, falls back to the server's default
                // partition ID. Otherwise the first key value is unboxed as int, which throws
                // InvalidCastException if it holds another type.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    PartitionID = (int)value.Values[0];
                }
            }
        }

        /// <summary>
        /// Loads the members on first use. The result is a lazy query, so it is re-evaluated
        /// against Container on each enumeration.
        /// </summary>
        public virtual IEnumerable<IApprovalRuleMember> Approvers
        {
            get
            {
                LoadApprovaRuleMembers();

                // OfType also yields instances of types derived from ApprovalRuleMember, which is
                // why counting and assignment code passes the result through FilterRuleMembers.
                return Container.OfType<ApprovalRuleMember>();
            }
        }

        public virtual IEnumerable<IApprovalRuleMember> OverdueApprovers
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Mutates and returns the same request. Status Unknown marks the creation call. Any other
        /// status is treated as an approval step by lastApproverKey, so a caller invokes this once
        /// when the request is created and again after each approval.
        /// </summary>
        public virtual ITaskRequest AssignTaskApprovers(ITaskRequest taskRequest, ObjectKey lastApproverKey, bool notify = false)
        {
            switch (taskRequest.Status)
            {
                case TaskRequestStatus.Unknown:
                {
                    // Pending is set first, so methods not handled below, such as None, leave the
                    // request Pending. SimpleAutoApprove then overrides this with Completed.
                    taskRequest.Status = TaskRequestStatus.Pending;

                    switch (ApprovalMethod)
                    {
                        case ApprovalRuleMethod.SimpleAutoApprove:
                        {
                            taskRequest.Status = TaskRequestStatus.Completed;
                            break;
                        }
                        case ApprovalRuleMethod.SimpleByPartition:
                        case ApprovalRuleMethod.SimpleByPersonAndGroup:
                        {
                            // Every member is assigned here, without FilterRuleMembers, using its
                            // TargetType and TargetID as the key. With notify set, each target is
                            // expanded into individual emails by EmailNewPendingRequests.
                            foreach (IApprovalRuleMember member in Approvers)
                            {
                                taskRequest.AddRelatedItem(TaskRequest.Tags.TAG_ASSIGNED_TO, new ObjectKey(member.TargetType, member.TargetID));
                                if(notify)
                                {
                                    EmailNewPendingRequests(member.TargetID, member.TargetType);
                                }
                            }

                            // The creation call also records lastApproverKey as completed-by.
                            taskRequest.AddRelatedItem(TaskRequest.Tags.TAG_COMPLETED_BY, lastApproverKey);
                            break;
                        }
                        case ApprovalRuleMethod.AdvancedAtLeastNFromEachListItem:
                        {
                            // Picks the positive Order values in ascending order; the first is the
                            // lowest tier. Example: members with orders 0, 2 and 1 give lowest
                            // tier 1, so only order-1 members are assigned now. When every order
                            // is 0, all members are assigned.
                            var orderedValues = Approvers.Where(a => a.Order > 0).Distinct().OrderBy(a => a.Order).Select(a => a.Order);
                            if (orderedValues.Count() > 0)
                            {
                                // notify is passed as true, so these first-tier assignees are
                                // emailed whatever the caller's notify argument.
                                AddApproversToTaskRequest(taskRequest, Approvers.Where(a => a.Order == orderedValues.First()).ToList(), true);
                            }
                            else
                            {
                                AddApproversToTaskRequest(taskRequest, Approvers.ToList(), true);
                            }

                            taskRequest.AddRelatedItem(TaskRequest.Tags.TAG_COMPLETED_BY, lastApproverKey);
                            break;
                        }

                    }
                    break;
                }
                default:
                {
                    // Every call after creation records the approving key as completed-by before
                    // the method-specific handling.
                    taskRequest.AddRelatedItem(TaskRequest.Tags.TAG_COMPLETED_BY, lastApproverKey);

                    switch (ApprovalMethod)
                    {
                        case ApprovalRuleMethod.SimpleByPartition:
                        case ApprovalRuleMethod.SimpleByPersonAndGroup:
                        {
                            // For the simple methods a single approval completes the request.
                            taskRequest.Status = TaskRequestStatus.Completed;
                            break;
                        }
                        case ApprovalRuleMethod.AdvancedAtLeastNFromEachListItem:
                        {
                            // The excluded list collects every approver so far. The protected
                            // overload matches rule members against this list, so recording the
                            // key here is what lets the approval count.
                            taskRequest.AddRelatedItem(TaskRequest.Tags.TAG_ASSIGNED_EXCLUDED, lastApproverKey);
                            // count1 is the Required total over all counted members and count2 the
                            // total over ordered members only. Example: order 1 requiring 1, order
                            // 2 requiring 2 and an unordered member requiring 1 give count1 = 4
                            // and count2 = 3.
                            int count1 = FilterRuleMembers(Approvers).Sum(a => a.Required);
                            int count2 = FilterRuleMembers(Approvers.Where(a => a.Order > 0)).Sum(a => a.Required);
                            // Ascending distinct positive tiers, such as 1 then 2, which are
                            // walked in that sequence.
                            IEnumerable<int> orderedValues = FilterRuleMembers(Approvers.Where(a => a.Order > 0)).OrderBy(a => a.Order).Select(a => a.Order).Distinct();

                            // A one-item list holding 0 selects the unordered members, whose Order
                            // is 0, in the overload.
                            var orderValues = new List<int>();
                            orderValues.Add(0);

                            int count3 = 0;

                            if (orderedValues.Count() == 0)
                            {
                                // With no ordered members, only the order-0 group is matched.
                                count3 = AssignTaskApprovers(taskRequest, orderValues, notify);
                            }
                            else
                            {
                                // Ordered tiers are matched first. Only when they are fully
                                // matched (count3 equals count2) and unordered members still
                                // require approvals are the order-0 members matched as well. With
                                // the numbers above, count3 = 3 moves on to order 0, which can add
                                // 1 and reach count1 = 4.
                                count3 = AssignTaskApprovers(taskRequest, orderedValues, notify);

                                if (count2 == count3 && count2 < count1)
                                {
                                    count3 += AssignTaskApprovers(taskRequest, orderValues, notify);
                                }
                            }

                            // When the matched approvals equal the total required, the request is
                            // approved. Otherwise approvals are still missing: a request that was
                            // Pending becomes PendingApproval, and one in any other unfinished
                            // status, such as PendingApproval itself, stays or becomes
                            // PendingApproval as well.
                            if (count1 == count3)
                            {
                                taskRequest.Status = TaskRequestStatus.Completed;
                            }
                            else if (taskRequest.Status == TaskRequestStatus.Pending)
                            {
                                taskRequest.Status = TaskRequestStatus.PendingApproval;
                            }
                            else
                            {
                                taskRequest.Status = TaskRequestStatus.PendingApproval;
                            }

                            break;
                        }
                    }
                    break;
                }
            }
            return taskRequest;
        }

        /// <summary>
        /// Assigns each filtered member's TargetKey unless it is already among the assigned items,
        /// so repeated calls never duplicate an assignee or its email. The assigned list is re-read
        /// for each member, so keys added earlier in the same loop are seen.
        /// </summary>
        private void AddApproversToTaskRequest(ITaskRequest taskRequest, List<IApprovalRuleMember> approvers, bool notify = false)
        {
            foreach (IApprovalRuleMember member in FilterRuleMembers(approvers))
            {
                IEnumerable<ObjectKey> keys = taskRequest.GetRelatedItems(TaskRequest.Tags.TAG_ASSIGNED_TO);
                if (!keys.Contains(member.TargetKey))
                {
                    taskRequest.AddRelatedItem(TaskRequest.Tags.TAG_ASSIGNED_TO, member.TargetKey);
                    if (notify)
                    {
                        // The first key value is unboxed as the target ID for the notification; a
                        // non-int value throws.
                        EmailNewPendingRequests((int)member.TargetKey.Values[0], member.TargetKey.ClassType);
                    }
                }
            }
        }

        /// <summary>
        /// Compares the exact runtime type, so only ReviewOverdueRuleMember instances are dropped
        /// and types derived from it pass. Being virtual, this is the single hook that decides
        /// which members count toward matching and assignment.
        /// </summary>
        protected virtual IEnumerable<IApprovalRuleMember> FilterRuleMembers(IEnumerable<IApprovalRuleMember> rules)
        {
            return rules.Where(a => a.GetType() != typeof(ReviewOverdueRuleMember));
        }

        /// <summary>
        /// Expands an approver target into people. A Group yields each group member's
        /// TargetObjectID, a Partition yields its personnel with CanApproveRequests = 1, and
        /// Personnel is emailed directly. Other types send nothing. The result is always true;
        /// per-person results are ignored, and exceptions from EmailNewPendingRequest propagate and
        /// stop the loop.
        /// </summary>
        public bool EmailNewPendingRequests(int approverID, Type approverType)
        {
            if (approverType == typeof(Group))
            {
                string operation = string.Empty;
                string message = string.Empty;
                Group group;
                // A group that cannot be fetched is skipped silently; the message and operation
                // outputs are not read.
                if (HelperClass.FindObject<Group>(approverID, true, ref message, ref operation, out group))
                {
                    foreach (GroupMember groupMember in group.Container.OfType<GroupMember>())
                        EmailNewPendingRequest(groupMember.TargetObjectID);
                }
            }
            else if (approverType == typeof(Partition))
            {
                string operation = string.Empty;
                string message = string.Empty;
                DataServiceCollection personnel;
                // The ? placeholder is bound to approverID from the parameter array.
                if (HelperClass.FindCollection<Personnel>("PartitionID = ? and CanApproveRequests = 1", new object[] { approverID },
                        ref message, ref operation, out personnel))
                {
                    foreach (DataServiceObject approver in personnel)
                    {
                        // Collection entries that are not Personnel are skipped.
                        Personnel p = approver as Personnel;
                        if (p != null)
                            EmailNewPendingRequest(p.ObjectID);
                    }
                }
            }
            else if (approverType == typeof(Personnel))
                EmailNewPendingRequest(approverID);

            return true;
        }

        /// <summary>
        /// Sends one notification to a single person. The result is false when the address, subject
        /// or body is empty or when sending fails, and true when the mail is sent or when no
        /// Personnel is found. Exceptions raised inside the try block are replaced by an
        /// ApplicationException with a generic message, and only the original message is traced.
        /// </summary>
        public bool EmailNewPendingRequest(int approverID)
        {
            // This check sits outside the try block, so its exception reaches the caller as is
            // instead of being rewrapped by the catch below.
            if (!IsAccessMgmtEmailConfigured())
            {
                ApplicationException exception =
                    new ApplicationException(
                        string.Format(CultureInfo.CurrentUICulture,
                            Resources.EmailInformationNotConfigured));
                // The same "EmailException" Data key is set on the rewrapped send failure below,
                // so both failures carry one marker.
                exception.Data.Add("EmailException", null);
                Trace.WriteLineIf(_traceSwitch.TraceError, exception.Message);
                throw exception;
            }
            try
            {
                Personnel personnel = ClientServerConnection.Instance.FindObject(typeof(Personnel), approverID, false) as Personnel;
                // A null lookup result, whether the person is missing or is not Personnel, skips
                // sending and falls through to return true.
                if (personnel != null)
                {
                    string personnelEmailAddress = personnel.EmailAddress;
                    string firstName = personnel.FirstName;
                    string lastName = personnel.LastName;

                    string emailSubject = string.Empty;
                    string emailBodyMessage = string.Empty;
                    string approverReviewerName = string.Empty;

                    // The body starts with the current local date in long form followed by the
                    // short time, both formatted with the current culture.
                    DateTime now = DateTime.Now;
                    string sendTime = now.ToLongDateString();
                    string sendDate = now.ToShortTimeString();
                    // Joins first and last name with one space; a null part becomes empty.
                    approverReviewerName = string.Format("{0} {1}", firstName, lastName);

                    emailBodyMessage = sendTime + " " + sendDate
                                       +
                                       Environment.NewLine +
                                       Environment.NewLine +
                                       string.Format(Resources.AccessEmailSalutation, approverReviewerName);


                    emailBodyMessage = emailBodyMessage + Environment.NewLine + Environment.NewLine;

                    string uri = string.Empty;
                    // The configuration check already required this system variable to be
                    // non-empty, so the link below has a base.
                    string baseURI = SystemVariables.GetSystemVariableString("CCurePortal", "SysVarURLVisitorMgmtWebsite", "");
                    string instructions = Resources.AccesEmailInstructions;
                    emailSubject = Resources.PendingToDeleteSubject;
                    // Add messagebody
                    emailBodyMessage = emailBodyMessage + string.Format(Resources.HowManyPendingToDeleteDetailsSingular, 1);
                    emailBodyMessage = emailBodyMessage + Environment.NewLine + Environment.NewLine +
                                       string.Format(Resources.HowManyCanApproveSingular, 1);
                    emailBodyMessage = emailBodyMessage + Environment.NewLine + Environment.NewLine;
                    // The deep-link path is appended directly to the base URL, so a base ending in
                    // "/" produces a double slash.
                    uri = baseURI + string.Format("/#/login/linkJump?appState={0}",
                        "ccure.access.approvals.review.clearance-review");
                    emailBodyMessage = emailBodyMessage + instructions + Environment.NewLine + uri;

                    // The body always contains text by this point, so in practice this guards
                    // against a person without an email address or an empty subject resource.
                    if (!string.IsNullOrEmpty(personnelEmailAddress) &&
                        !string.IsNullOrEmpty(emailSubject) && !string.IsNullOrEmpty(emailBodyMessage))
                    {
                        if (!EmailUtility.Instance.SendEmail(null,
                            personnelEmailAddress, emailSubject, emailBodyMessage, null, true))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            catch (Exception e)
            {
                // Any failure from the lookup, formatting or sending is reported through the
                // resource message; the cause appears only in the trace output.
                ApplicationException exception =
                    new ApplicationException(
                        string.Format(CultureInfo.CurrentUICulture,
                            Resources.UnabletoSendEmail));
                exception.Data.Add("EmailException", null);
                Trace.WriteLineIf(_traceSwitch.TraceError, e.Message);
                throw exception;
            }
            return true;
        }

        /// <summary>
        /// True when the system variable holding the website base URL is non-empty; the same value
        /// becomes the base of the emailed link.
        /// </summary>
        public static bool IsCCurePortalURLConfigured()
        {
            return (!string.IsNullOrEmpty(SystemVariables.GetSystemVariableString("CCurePortal", "SysVarURLVisitorMgmtWebsite", "")));
        }

        /// <summary>
        /// Email is treated as configured only when both the base URL and the mail settings are
        /// present; the trace switch's verbose flag is passed on to the mail check.
        /// </summary>
        public static bool IsAccessMgmtEmailConfigured()
        {
            return IsCCurePortalURLConfigured() && EmailUtility.Instance.IsEmailConfigured(_traceSwitch.TraceVerbose);
        }

        /// <summary>
        /// Walks the given order tiers in sequence. For each counted member of a tier it adds the
        /// member's Required to a running total, counts matches between the member and the
        /// approvers recorded as excluded, and assigns the member when the running totals differ.
        /// Both totals run across members and tiers, and the walk stops after the first unsatisfied
        /// tier, so later tiers are not assigned yet. It returns the total matches over the visited
        /// tiers.
        /// </summary>
        protected virtual int AssignTaskApprovers(ITaskRequest currentTask, IEnumerable<int> orderValues, bool notify = false)
        {
            // Every fetched group is collected here so the finally block can dispose it even when
            // matching throws.
            IList<Group> approverGroups = null;
            int matchedCount = 0;
            int exclusiveRequiredCount = 0;
            try
            {
                foreach (int order in orderValues)
                {
                    // g is reset once per tier. Inside the member loop only foundGroup, which is
                    // set for each member, decides whether g may be used.
                    Group g = null;

                    foreach (IApprovalRuleMember member in FilterRuleMembers(Approvers.Where(a => a.Order == order)))
                    {
                        if (_traceSwitch.TraceVerbose)
                        {
                            Trace.WriteLine(
                                string.Format("Approval Rule: AssignTaskApprovers: Processing rule member={0}",
                                    member));
                        }

                        // Required is added before matching, so the early exit below compares
                        // against a total that includes this member.
                        exclusiveRequiredCount += member.Required;
                        bool foundGroup = false;

                        if (member.TargetType == typeof(Group))
                        {
                            string operation = string.Empty;
                            string message = string.Empty;
                            foundGroup = HelperClass.FindObject<Group>(member.TargetID, true,
                            ref message, ref operation, out g);

                            if (foundGroup)
                            {
                                if (approverGroups == null)
                                    approverGroups = new List<Group>();
                                approverGroups.Add(g);
                            }
                            else
                            {
                                if (_traceSwitch.TraceVerbose)
                                {
                                    StringBuilder sb = new StringBuilder();
                                    sb.Append(
                                        "Approval Rule: AssignTaskApprovers: Failed to retrieve a group from the database during assigning task approvers.");
                                    sb.AppendLine().Append(string.Format("Error = {0}", operation));
                                    sb.AppendLine().Append(string.Format("TraceMessage = {0}", message));
                                    Trace.WriteLine(sb);
                                }
                            }
                        }

                        // Scans approvers recorded so far. The loop stops as soon as cumulative
                        // matches reach the cumulative requirement. Example: a group member
                        // requiring 1 with two approving group members counts the first, reaches 1
                        // = 1 and ignores the second.
                        foreach (ObjectKey exclusiveKey in currentTask.GetRelatedItems(TaskRequest.Tags.TAG_ASSIGNED_EXCLUDED))
                        {
                            if (exclusiveRequiredCount == matchedCount)
                            {
                                break;
                            }

                            // A key matches a group when a non-deleted GroupMember has the key's
                            // ID as TargetObjectID and the key's class type as GroupType.
                            if ((member.TargetType == typeof(Group) && foundGroup))
                            {
                                if (g.Container.OfType<GroupMember>().Where(gm =>
                                        gm.MarkForDeletion == false &&
                                        gm.TargetObjectID == (int)exclusiveKey.Values[0] &&
                                        gm.GroupType == exclusiveKey.ClassType).Count() > 0)
                                {
                                    if (_traceSwitch.TraceVerbose)
                                    {
                                        Trace.WriteLine(
                                            string.Format("Approval Rule: AssignTaskApprovers: Person with ObjectKey={0} satisfies rule.",
                                                exclusiveKey));
                                    }
                                    matchedCount++;
                                }
                            }
                            else if (member.TargetType == typeof(Personnel) && exclusiveKey.ClassType == typeof(Personnel))
                            {
                                if (member.TargetID == (int)exclusiveKey.Values[0])
                                {
                                    Trace.WriteLineIf(_traceSwitch.TraceVerbose,
                                        string.Format("Approval Rule: AssignTaskApprovers: Person with ObjectKey={0} satisfies rule.",
                                            exclusiveKey));
                                    matchedCount++;
                                }
                            }
                            else if (_traceSwitch.TraceVerbose)
                            {
                                StringBuilder sb = new StringBuilder();
                                sb.Append("Invalid approver rule target Type.");
                                sb.AppendLine().Append(string.Format("TargetType = {0}", member.TargetType.FullName));
                                Trace.WriteLine(sb);
                            }
                        }

                        // The member counts as satisfied only when the cumulative totals are
                        // equal. Otherwise its target is assigned with notification forced on, and
                        // repeats are prevented inside AddApproversToTaskRequest.
                        if (matchedCount == exclusiveRequiredCount)
                        {
                            if (_traceSwitch.TraceVerbose)
                            {
                                Trace.WriteLine("Approval Rule: AssignTaskApprovers: Has been satisfied.");
                            }
                        }
                        else
                        {
                            //otherwise assign task
                            AddApproversToTaskRequest(currentTask, new List<IApprovalRuleMember>() { member }, true);
                        }

                    }

                    // An unsatisfied tier ends the walk, so later tiers wait until this one is
                    // met. The caller then compares the returned count with its own totals to
                    // decide on further tiers.
                    if (exclusiveRequiredCount != matchedCount)
                        break;
                }
            }
            finally
            {
                // Only successfully fetched groups were collected, so each one disposed here was
                // created by this call.
                if (approverGroups != null)
                {
                    foreach (Group g in approverGroups)
                        g.Dispose();
                    approverGroups.Clear();
                    approverGroups = null;
                }
            }

            return matchedCount;
        }

        public override void CopyTo(IDataServiceObject newObject)
        {
            base.CopyTo(newObject);
        }

        /// <summary>
        /// A rule owned by an IReviewable whose approvers are its reviewers cannot be deleted while
        /// any ReviewerApproverTask for the owner's GUID is not Completed. When the count query
        /// itself reports failure, the deletion proceeds.
        /// </summary>
        protected override void Delete()
        {
            if (Aggregate != null && Aggregate is IReviewable)
            {
                //Cannot delete approval rule if Is in progress of review
                IReviewable aggregateReviewable = this.Aggregate as IReviewable;
                DataServiceObject aggregateDSO = aggregateReviewable as DataServiceObject;

                string operation = string.Empty;
                int objectCount = 0;

                // The two ? placeholders are bound in order to the owner's GUID and the Completed
                // status.
                if (aggregateReviewable.ApproversSameAsReviewers && HelperClass.FetchCountOnly<ReviewerApproverTask>("SourceGUID = ? AND Status != ?",
                    new object[] { aggregateReviewable.GUID, TaskRequestStatus.Completed }, ref operation, out objectCount))
                {
                    if (objectCount > 0)
                    {
                        DataServiceException exception =
                            new DataServiceException("ApprovalRuleNoUpdatesAllowedWhileReviewInProgress",
                                typeof(ApprovalRule));
                        exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                        throw exception;
                    }
                }
            }
            base.Delete();
        }

        /// <summary>
        /// Members load only when the caller asks for the aggregate collection; otherwise they load
        /// on the first read of Approvers.
        /// </summary>
        protected override void Initialize(bool loadAggregateCollection)
        {
            if (loadAggregateCollection)
            {
                LoadApprovaRuleMembers();
            }
        }

        /// <summary>
        /// The flag is set only after loading returns, so a load that throws leaves it false and
        /// the next call tries again.
        /// </summary>
        public void LoadApprovaRuleMembers()
        {
            if (!_isApprovalRuleMembersLoaded)
            {
                LoadApprovalRuleMembersByType<ApprovalRuleMember>();
                _isApprovalRuleMembersLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the members of MemberType whose ApprovalRuleID is this rule's ObjectID, resolves
        /// each target by its GUID to fill TargetKey and TargetName, then appends them all to
        /// Container. Being generic and protected, it can be called with any IApprovalRuleMember
        /// type.
        /// </summary>
        protected void LoadApprovalRuleMembersByType<MemberType>() where MemberType : IApprovalRuleMember
        {
            object[] param = new object[1] { ObjectID };

            using (IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(MemberType), "ApprovalRuleID = ?", param) as IDataServiceCollection)
            {
                if (collection != null)
                {
                    // The members in this array are what end up in Container after the collection
                    // is disposed.
                    IDataServiceObject[] coll = collection.ToArray();
                    foreach (IDataServiceObject o in coll)
                    {
                        MemberType member = (MemberType)o;
                        // The resolved target is disposed once its key and name are read; the
                        // member keeps only those two values.
                        using (DataServiceObject target = DataUtilities.Downcast<DataServiceObject>(ClientServerConnection.Instance.FindObject(member.TargetType, "GUID=?", new object[] { member.TargetGUID }, false)))
                        {
                            if (target != null)
                            {
                                member.TargetKey = target.ObjectKey;

                                // Targets without a Name property keep their key but get no
                                // TargetName from here.
                                if (target.Property.Contains("Name"))
                                {
                                    member.TargetName = (string)target.Property["Name"];
                                }
                            }
                            else
                            {
                                // When the target lookup returns null, TargetKey is left unchanged
                                // and the name shows the NoPrivilege resource text.
                                member.TargetName = string.Format(CultureInfo.CurrentUICulture, Resources.NoPrivilege);
                            }
                        }
                    }
                    Container.AddRange(coll);
                }
            }
        }
        /// <summary>
        /// Checks the rule before saving. SimpleByPersonAndGroup (any selected approvers) needs at least one member. In
        /// ordered mode, no Order may exceed the number of counted members and each Required must
        /// be at least 1. When the rule is owned by a reviewable object, the rule follows the
        /// owner's partition and cannot change while a review is in progress.
        /// </summary>
        protected override void Validate()
        {
            if (ApprovalMethod == ApprovalRuleMethod.SimpleByPersonAndGroup)
            {
                // Any ApprovalRuleMember in Container satisfies this check, including derived
                // member types.
                IDataServiceObject o = Container.Where(a => a is ApprovalRuleMember).FirstOrDefault();
                if (o == null)
                {
                    DataServiceException exception = new DataServiceException("InvalidApprovalRule_NoApprovers", typeof(ApprovalRule));
                    exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                    throw exception;
                }
            }
            if (ApprovalMethod == ApprovalRuleMethod.AdvancedAtLeastNFromEachListItem)
            {
                // Only members that are neither review nor review-overdue types are counted.
                // Example: with three counted members, orders from 0 to 3 pass and an order of 4
                // is rejected; negative orders are not checked here.
                var typedList = Container.OfType<ApprovalRuleMember>().Where(t => t.GetType() != typeof(ReviewRuleMember) && t.GetType() != typeof(ReviewOverdueRuleMember)).ToList();
                var orderOutOfRange = typedList.Where(arm => arm.Order > typedList.Count());
                if (orderOutOfRange.Any())
                {
                    DataServiceException exception2 = new DataServiceException("ApprovalRuleMemberOrderValueExceedsApprovers", typeof(ApprovalRule));
                    exception2.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                    throw exception2;
                }
                var requiredValuesAreLessThanOne = typedList.Where(arm => arm.Required < 1);
                if (requiredValuesAreLessThanOne.Any())
                {
                    DataServiceException exception2 = new DataServiceException("ApprovalRuleMemberRequiredValueLessThanOne", typeof(ApprovalRule));
                    exception2.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                    throw exception2;
                }
            }
            if (Aggregate != null && Aggregate is IReviewable)
            {
                IReviewable  aggregateReviewable = this.Aggregate as IReviewable;
                DataServiceObject aggregateDSO = aggregateReviewable as DataServiceObject;
                // The rule follows its owner's partition only when that partition changed in the
                // owner's current edit; otherwise PartitionID is left alone.
                if (aggregateDSO.ChangedPropertyDictionary.ContainsKey("PartitionID"))
                {
                    if (PartitionID != aggregateReviewable.PartitionID)
                        PartitionID = aggregateReviewable.PartitionID;
                }

                // A rule owned by a reviewable object is always saved as a non-template.
                Template = false;

                bool scheduleChanged = aggregateDSO.ChangedPropertyDictionary.ContainsKey("NextReviewDate") ||
                    aggregateDSO.ChangedPropertyDictionary.ContainsKey("LastReviewDate") ||
                    aggregateDSO.ChangedPropertyDictionary.ContainsKey("LastReviewedBy") ||
                    aggregateDSO.ChangedPropertyDictionary.ContainsKey("ReviewerComment") ||
                    aggregateDSO.ChangedPropertyDictionary.ContainsKey("ReviewScheduleID") ||
                    aggregateDSO.ChangedPropertyDictionary.ContainsKey("ReviewScheduleKey");

                // Existing rules are always checked for an open review. A new rule is checked only
                // when the owner's review schedule or review state changed in the same edit.
                if (scheduleChanged || base.State != ObjectState.New)
                {
                    //Cannot update approval rule if Is in progress of review
                    string operation = string.Empty;
                    int objectCount = 0;
                    // As in Delete, a failed count query lets validation continue.
                    if (aggregateReviewable.ApproversSameAsReviewers && HelperClass.FetchCountOnly<ReviewerApproverTask>("SourceGUID = ? AND Status != ?",
                    new object[] { aggregateReviewable.GUID, TaskRequestStatus.Completed }, ref operation, out objectCount))
                    {
                        if (objectCount > 0)
                        {
                            DataServiceException exception =
                                new DataServiceException("ApprovalRuleNoUpdatesAllowedWhileReviewInProgress",
                                    typeof(ApprovalRule));
                            exception.ReasonCode = DataServiceLayerExceptionCode.ValidationError;
                            throw exception;
                        }
                    }
                }

                // Owner identity is stamped on every validation, so it tracks the current
                // aggregate.
                OwnerGUID = aggregateReviewable.GUID;
                OwnerType = aggregateReviewable.ObjectKey.ClassType;
            }
            base.Validate();
        }

        /// <summary>
        /// After lookup values are substituted in args, the base audit array is rewritten at fixed
        /// positions. An owning Clearance is written as parent, then this rule's name, type and
        /// GUID, the operation ID and the method's display text. ObjectCreated maps to
        /// "ReferenceAdded"; every other message type, such as a modification or deletion, maps to
        /// "ReferenceRemoved".
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // args is passed by reference, so the base call below receives the substituted values.
            AuditLogExtensions.SubstituteLookupAuditInfo(this, messageType, ref args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            object[] values = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            Clearance ac = null;
            if (Aggregate != null)
            {
                ac = Aggregate as Clearance;
            }

            // For owners that are not a Clearance, the parent fields produced by the base call are
            // kept.
            if (ac != null)
            {
                //Audit log requires owner to be logged as parent due to being an Approval Rule
                values[13] = ac.FriendlyName;
                values[11] = typeof(Clearance).FullName;
                values[12] = ac.GUID;
            }

            values[16] = Name;
            values[14] = typeof(ApprovalRule).FullName;
            values[15] = GUID;

            string operationId = "ReferenceRemoved";
            if (messageType.Equals("ObjectCreated"))
            {
                operationId = "ReferenceAdded";
            }

            values[8] = null;
            // The method is logged as its display text from ApprovalRuleMap, not as its stored
            // integer.
            AuditLogMessageHelp.AddFieldItems(values, new string[] { "ApprovalRuleMethod" },
                new object[] { ApprovalRuleMap(ApprovalMethod) });

            values[24] = operationId;
            values[5] = JournalFormatObjects.FormatId(operationId, 1000100);
            return values;
        }

        /// <summary>
        /// Returns "" when Name is unset, because the Name getter maps null to an empty string.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Looks up the display text by the enum name. A method value outside the nine keys added
        /// here throws KeyNotFoundException from the dictionary indexer.
        /// </summary>
        public string ApprovalRuleMap(ApprovalRuleMethod arm)
        {
            if (_approvalRulesMap == null || !_approvalRulesMap.Any())
            {
                _approvalRulesMap = new Dictionary<string, string>();
                //Get partition name here
                Clearance ownerAC = null;
                if (Aggregate != null)
                {
                    ownerAC = Aggregate as Clearance;
                    if (ownerAC != null)
                    {
                        // Uses the owning clearance's partition, not this rule's PartitionID.
                        Partition p = ClientServerConnection.Instance.FindObject(ownerAC.PartitionKey, false) as Partition;

                        if (p != null)
                        {
                            _partitionName = p.Name;
                        }
                    }
                }
                
                _approvalRulesMap.Add(ApprovalRuleMethod.None.ToString(), Resources.ApprovalRules_NoApprovalNeeded);
                _approvalRulesMap.Add(ApprovalRuleMethod.SimpleAutoApprove.ToString(), Resources.ApprovalRules_AutoApprove);
                // With no owning Clearance, the partition text ends in ": " followed by nothing.
                _approvalRulesMap.Add(ApprovalRuleMethod.SimpleByPartition.ToString(), String.Format("{0}: {1}", Resources.ApprovalRules_AnyApproversFromPartition, _partitionName));
                _approvalRulesMap.Add(ApprovalRuleMethod.SimpleByPersonAndGroup.ToString(), Resources.ApprovalRules_AnySelectedApprovers);
                _approvalRulesMap.Add(ApprovalRuleMethod.AdvancedAtLeastNFromEachListItem.ToString(), Resources.ApprovalRules_MultipleApprovalsOrderedRequired);
                _approvalRulesMap.Add(ApprovalRuleMethod.NoReview.ToString(),Resources.ApprovalRules_NoReviewNeeded);
                _approvalRulesMap.Add(ApprovalRuleMethod.ReviewersAreApprovers.ToString(),Resources.ApprovalRules_ReviewersAreApprovers);
                _approvalRulesMap.Add(ApprovalRuleMethod.SimpleByPartitionReview.ToString(), string.Format("{0}: {1}", Resources.ApprovalRules_AnyReviewerFromPartition, _partitionName));
                _approvalRulesMap.Add(ApprovalRuleMethod.SimpleByPersonAndGroupReview.ToString(), Resources.ApprovalRules_AnySelectedReviewer);
            }
            return _approvalRulesMap[arm.ToString()];
        }

        #region Data persistent properties. Manual code is allowed after this region.

        /*Source table name ApprovalRule*/

        /// <summary>
        /// Data persistent code for the ObjectID object persistent Property  
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey=true, AutoGenerated=true, IsIndex=true)]
        [ToolTipText(typeof(ApprovalRule), "ApprovalRuleObjectIDToolTipText")]
        [Configurable(ConfigurableParams.Hidden)]
        [ControlIntegerRangeValidation(1, 2147483647)]
        public virtual Int32 ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                if (value == null)
                {
                    // Int32.MinValue marks an unsaved or null ID; PartitionKey treats any value
                    // below 1 the same way.
                    return Int32.MinValue; // Null value.
                }
                return (Int32)value;
            }
        }
        /// <summary>
        /// Data persistent code for the Name object persistent Property  
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable=false, Size=100, IsIndex=true)]
        [UserSelectable(UserSelectableParams.RequiredProperty)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual System.String Name
        {
            get
            {
                object value = this["Name"];
                if (value == null)
                {
                    return ""; // Null value.
                }
                return (System.String)value;
            }
            set
            {
                this["Name"] = value;
            }
        }
        /// <summary>
        /// Data persistent code for the Description object persistent Property  
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size=500, Nullable=true, IsIndex=false)]
        [UserSelectable(UserSelectableParams.RequiredProperty)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual System.String Description
        {
            get
            {
                object value = this["Description"];
                if (value == null)
                {
                    return ""; // Null value.
                }
                return (System.String)value;
            }
            set
            {
                this["Description"] = value;
            }
        }
        /// <summary>
        /// Data persistent code for the GUID object persistent Property  
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated=true, IsIndex=true)]
        public virtual System.Guid GUID
        {
            get
            {
                object value = this["GUID"];
                if (value == null)
                {
                    // Unset GUIDs read as Guid.Empty rather than null.
                    return new Guid("00000000000000000000000000000000"); // Null value.
                }
                return (System.Guid)value;
            }
            set
            {
                this["GUID"] = value;
            }
        }
        /// <summary>
        /// Data persistent code for the LastModifiedTime object persistent Property  
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [Configurable(ConfigurableParams.Hidden)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Created | NoAuditDetailAttributeOptions.Modified | NoAuditDetailAttributeOptions.Deleted)]
        [DynamicView(typeof(ApprovalRule), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        public virtual System.DateTime LastModifiedTime
        {
            get
            {
                object value = this["LastModifiedTime"];
                if (value == null)
                {
                    return PlatformValues.MinDate; // Null value.
                }
                return (System.DateTime)value;
            }
            set
            {
                // Local and Unspecified kinds are converted using the local time zone, while a Utc
                // value is stored unchanged. Readers get UTC back.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }
        /// <summary>
        /// Data persistent code for the LastModifiedByID object persistent Property  
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [Configurable(ConfigurableParams.Hidden)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Created | NoAuditDetailAttributeOptions.Modified | NoAuditDetailAttributeOptions.Deleted)]
        [ControlIntegerRangeValidation(1, 2147483647)]
        public virtual Int32 LastModifiedByID
        {
            get
            {
                object value = this["LastModifiedByID"];
                if (value == null)
                {
                    return Int32.MinValue; // Null value.
                }
                return (Int32)value;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }
        /// <summary>
        /// Data persistent code for the PartitionID object persistent Property  
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable=false, IsIndex=true, DefaultValue=1)]
        [UserSelectable(UserSelectableParams.DetailRequiredProperty)]
        [Configurable(ConfigurableParams.Hidden)]
        [ControlIntegerRangeValidation(1, 2147483647)]
        public virtual Int32 PartitionID
        {
            get
            {
                object value = this["PartitionID"];
                if (value == null)
                {
                    return Int32.MinValue; // Null value.
                }
                return (Int32)value;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Data persistent code for the Template object persistent Property  
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue=false)]
        [UserSelectable(UserSelectableParams.UserEditable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual System.Boolean Template
        {
            get
            {
                object value = this["Template"];
                if (value == null)
                {
                    return false; // Null value.
                }
                return (System.Boolean)value;
            }
            set
            {
                this["Template"] = value;
            }
        }
        /// <summary>
        /// Data persistent code for the ApprovalMethod object persistent Property  
        /// </summary>
        [PersistentProperty("ApprovalMethod", DbType.Int32, Nullable=false, IsIndex=false)]
        [UserSelectable(UserSelectableParams.UserEditable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]        
        public virtual ApprovalRuleMethod ApprovalMethod
        {
            get
            {
                object value = this["ApprovalMethod"];
                if (value == null)
                {
                    // A null column reads as None, which ApprovalRuleMap can still translate.
                    return ApprovalRuleMethod.None; // Null value.
                }
                return (ApprovalRuleMethod)value;
            }
            set
            {
                // The enum is stored as its integer value; the getter unboxes that integer
                // straight to the enum.
                this["ApprovalMethod"] = (int)value;
            }
        }
        /// <summary>
        /// Data persistent code for the IsPrivate object persistent Property  
        /// </summary>
        [PersistentProperty("IsPrivate", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue=0)]
        [Configurable(ConfigurableParams.BuiltIn)]
        [ControlIntegerRangeValidation(0, 2147483647)]
        [UserSelectable(UserSelectableParams.DetailRequiredProperty)]
        public virtual System.Boolean IsPrivate
        {
            get
            {
                object value = this["IsPrivate"];
                if (value == null)
                {
                    return false; // Null value.
                }
                return (System.Boolean)value;
            }
            set
            {
                this["IsPrivate"] = value;
            }
        }
        /// <summary>
        /// Data persistent code for the OwnerGUID object persistent Property  
        /// </summary>
        [PersistentProperty("OwnerGUID", DbType.Guid, AutoGenerated=true, IsIndex=true)]
        public virtual System.Guid OwnerGUID
        {
            get
            {
                object value = this["OwnerGUID"];
                if (value == null)
                {
                    return new Guid("00000000000000000000000000000000"); // Null value.
                }
                return (System.Guid)value;
            }
            set
            {
                this["OwnerGUID"] = value;
            }
        }
        /// <summary>
        /// Data persistent code for the OwnerType object persistent Property  
        /// </summary>
        [PersistentProperty("OwnerType", DbType.String, Size=300, IsIndex=false)]
        [Configurable(ConfigurableParams.BuiltIn)]
        public virtual System.Type OwnerType
        {
            get
            {
                object value = this["OwnerType"];
                if (value == null)
                {
                    return null; // Null value.
                }
                // A stored value that is not a string yields null instead of a cast failure.
                if (value.GetType() != typeof(string))
                {
                    return null;
                }
                // The stored full type name is resolved back to a Type through TypeManager.
                return TypeManager.Instance[(string)value];
            }
            set
            {
                // A null Type, or one without a full name, clears the column.
                if(value != null && value.FullName != null)
                    this["OwnerType"] = value.FullName;
                else
                    this["OwnerType"] = null;

            }
        }

        #endregion Data persistent properties. Manual code is allowed after this point.
    }
}
