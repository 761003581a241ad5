using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents a ClusterMonitorState
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ClusterMonitorState
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Disabled
        /// </summary>
        [EnumMember]
        Disabled,

        /// <summary>
        /// PrimaryOnline
        /// </summary>
        [EnumMember]
        PrimaryOnline,

        /// <summary>
        /// PrimaryOffline
        /// </summary>
        [EnumMember]
        PrimaryOffline,

        /// <summary>
        /// SecondaryOnline
        /// </summary>
        [EnumMember]
        SecondaryOnline,

        /// <summary>
        /// SecondaryOffline
        /// </summary>
        [EnumMember]
        SecondaryOffline,
        // names that callers use (107, 113)
        [EnumMember]
        Idle = 8,
        [EnumMember]
        Pending = 11,
        [EnumMember]
        Reconfiguring = 12,
        [EnumMember]
        Shutdown = 13,
    }
}
