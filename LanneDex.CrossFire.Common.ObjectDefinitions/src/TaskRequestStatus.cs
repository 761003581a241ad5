using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	// Journalling Outgoing Hardware Tasks
    [DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum TaskRequestStatus
    {
        /// <summary>
        /// Unknown is -1, so Initialized is the zero value and an unset field reads as Initialized.
        /// </summary>
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        Initialized = 0,
        [EnumMember]
        Started = 1,
        [EnumMember]
        InProgress = 2,
        [EnumMember]
        Completed = 3,
        [EnumMember]
		Rejected = 4,
        // Lifecycle of a task request: new values must be appended at the end because stored
        // values depend on the order.
        [EnumMember]
        Pending = 5,
        [EnumMember]
        Dismissed = 6,
        [EnumMember]
        Cancelled = 8,
        [EnumMember]
        AwaitingReview = 9,
        [EnumMember]
        PendingApproval = 11,
        [EnumMember]
        AutoApproved = 12,
        [EnumMember]
        ApprovedByComplianceOfficer = 13,
        [EnumMember]
        ActionComplete = 14,
    }
}
