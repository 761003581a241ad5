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
        // the name 088's manual actions give a waiting action
        Queued = Scheduled,
    }
}
