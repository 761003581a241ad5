using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents an CommPortMonitorState
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum CommportMonitorState
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown,

        /// <summary>
        /// CommFail
        /// </summary>
        [EnumMember]
        CommFail,

        /// <summary>
        /// Disabled
        /// </summary>
        [EnumMember]
        Disabled,

        /// <summary>
        /// Online
        /// </summary>
        [EnumMember]
        Online,
        // names that callers use (107, 113)
        [EnumMember]
        Disconnected = 8,
        [EnumMember]
        PartiallyConnected = 10,
    }
}
