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
        SecondaryOffline
    }
}
