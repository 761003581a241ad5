/*
 * Defines the approval and review rule methods as a DataContract enum, so each rule is exchanged
 * as a fixed named member. Every member carries EnumMember, so all 39 values, 0 through 38, take
 * part in serialization.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Values are sent between server and clients by DataContract, so existing numbers must not be
    /// renumbered; add new rules at the end.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum ApprovalRuleMethod
    {
        /// <summary>
        /// None is 0, the default of any field of this type, so an unset rule reads as None rather
        /// than as a real method.
        /// </summary>
        [EnumMember]
        None = 0,
        [EnumMember]
        SimpleByPartition = 1,
        [EnumMember]
        SimpleByPersonAndGroup = 2,
        [EnumMember]
        SimpleAutoApprove = 3,
        /// <summary>
        /// Values are written explicitly, so reordering lines changes no number, but renaming a
        /// member changes what the DataContract serializer writes for it.
        /// </summary>
        [EnumMember]
        AdvancedAtLeastNFromEachListItem = 4,
        [EnumMember]
        AdvancedAtLeastNFromEachListOneItemOrLeastNFromEachListTwoItem = 5,
        [EnumMember]
        AdvancedAtLeastNFromAnyListItem = 6,
        [EnumMember]
        NoReview = 7,
        [EnumMember]
        ReviewersAreApprovers = 8,
        /// <summary>
        /// These two pair with values 1 and 2 by name only; nothing in the enum links them.
        /// </summary>
        [EnumMember]
        SimpleByPartitionReview = 9,
        [EnumMember]
        SimpleByPersonAndGroupReview = 10,
        // the clearance's approval and review rules and the review rule's order (113)
        [EnumMember]
        ApprovalRuleForEveryone = 11,
        [EnumMember]
        ApprovalRuleForEmergencyUse = 12,
        [EnumMember]
        ApprovalRuleForEmergencyUseOnlyButAddingApproversTurnsIntoVariableCount = 13,
        [EnumMember]
        ApprovalRuleForVariableCountUsePrivateContainer = 14,
        [EnumMember]
        ApprovalRuleForEmergencyUsePrivateContainer = 15,
        [EnumMember]
        ApprovalRuleForReviewDefault = 16,
        [EnumMember]
        ApprovalRuleForReviewCustom = 17,
        [EnumMember]
        Sequential = 18,
        [EnumMember]
        Parallel = 19,
        // the approval and review methods that 107's clearance editor branches on (values of their own)
        [EnumMember]
        AnyEnterprise = 20,
        [EnumMember]
        ClearanceOwner = 21,
        [EnumMember]
        ClimbHierarchy = 22,
        [EnumMember]
        EmpAndSupManySimpleApprovals = 23,
        [EnumMember]
        MatrixRequireAll = 24,
        [EnumMember]
        MemberCumulative = 25,
        [EnumMember]
        MemberPool = 26,
        [EnumMember]
        Self = 27,
        [EnumMember]
        Simple = 28,
        [EnumMember]
        SimpleApprove = 29,
        [EnumMember]
        SimpleScript = 30,
        [EnumMember]
        SimpleScriptApprover = 31,
        [EnumMember]
        SimpleScriptOrdered = 32,
        [EnumMember]
        SimpleScriptReview = 33,
        [EnumMember]
        SimpleTicket = 34,
        [EnumMember]
        SimpleTicketOrdered = 35,
        [EnumMember]
        SimpleTicketReview = 36,
        [EnumMember]
        Workflow = 37,
        /// <summary>
        /// WorkflowParallel holds the highest value, 38, so a new member goes after it with 39 and
        /// a comma added here.
        /// </summary>
        [EnumMember]
        WorkflowParallel = 38
    }
}
