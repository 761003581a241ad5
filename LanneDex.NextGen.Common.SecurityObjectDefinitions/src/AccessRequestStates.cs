using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents AccessRequestStates
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum AccessRequestStates
    {
        /// <summary>
        /// Unknown state.
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Active state.
        /// </summary>
        [EnumMember]
        Active = 1,

        /// <summary>
        /// Approved state.
        /// </summary>
        [EnumMember]
        Approved = 2,

        /// <summary>
        /// Draft state.
        /// </summary>
        [EnumMember]
        Draft = 3,

        /// <summary>
        /// Expired state.
        /// </summary>
        [EnumMember]
        Expired = 4,

        /// <summary>
        /// Pending state.
        /// </summary>
        [EnumMember]
        Pending = 5,

        /// <summary>
        /// Rejected state.
        /// </summary>
        [EnumMember]
        Rejected = 6,

        /// <summary>
        /// Renewed state.
        /// </summary>
        [EnumMember]
        Renewed = 7,

        /// <summary>
        /// Revoked state.
        /// </summary>
        [EnumMember]
        Revoked = 8,

        /// <summary>
        /// SoonToExpire state.
        /// </summary>
        [EnumMember]
        SoonToExpire = 9,
        // names that callers use (107, 113)
        [EnumMember]
        Completed = 10,
        [EnumMember]
        Created = 11,
        [EnumMember]
        Failed = 12,
        [EnumMember]
        New = 13,
    }
}
