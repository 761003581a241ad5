using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Values run in declaration order from zero; inserting a member in the middle shifts every
    /// later stored value.
    /// </summary>
    [DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum ManualActionStatus
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Canceled,

        [EnumMember]
        Active,

        [EnumMember]
        Scheduled,

        [EnumMember]
        Initial,

        [EnumMember]
        Deleting,

        [EnumMember]
        Inactive,

        [EnumMember]
        Deleted,

        // the statuses the AssaAbloy driver reads: a failed action, and one being or being found
        // past its time cancelled (each a value of its own)
        [EnumMember]
        Error = 8,

        [EnumMember]
        CancellationPending = 9,

        [EnumMember]
        Expired = 10,
        // an expired action that was then cancelled (066 shows it with the expired icon)
        ExpiredCancelled = 11,
    }
}
