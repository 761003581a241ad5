using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// The reason why the output went active.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum OutputActiveReasonStatus
    {
        /// <summary>
        /// Unknown reason, could have been a system startup, etc?
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Manual control through events, commands or api calls
        /// </summary>
        [EnumMember]
        Manual,

        /// <summary>
        /// Linked to another resource, like an input or a door
        /// </summary>
        [EnumMember]
        Link,

        /// <summary>
        /// Schedule controlled
        /// </summary>
        [EnumMember]
        Schedule,
        // names that callers use (113)
        [EnumMember]
        Standby = 4,
    }
}
