using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	// SPARQ issue #: 2928 - Journalling Outgoing Hardware Tasks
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
        Complete = 6,
        [EnumMember]
        Dismissed = 7,
        [EnumMember]
        Outstanding = 8,
        [EnumMember]
        Cancelled = 9,
        [EnumMember]
        AwaitingReview = 10,
        [EnumMember]
        Approved = 11,
        [EnumMember]
        PendingApproval = 12,
        [EnumMember]
        AutoApproved = 13,
        [EnumMember]
        ApprovedByComplianceOfficer = 14,
        [EnumMember]
        ActionComplete = 15,
        /// <summary>
        /// A new request is given Unknown; the request processor and the approval rule read that
        /// state as Unprocessed and None.
        /// </summary>
        Unprocessed = Unknown,
        None = Unknown
    }
}
