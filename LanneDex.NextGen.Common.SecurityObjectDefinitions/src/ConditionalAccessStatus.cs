using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents a conditional access status in iSTAR
    /// </summary>
    public enum ConditionalAccessStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Enabled
        /// </summary>
        [EnumMember]
        Enabled,

        /// <summary>
        /// Disabled
        /// </summary>
        [EnumMember]
        Disabled,
        // names that callers use (113)
        [EnumMember]
        ConditionalAccessRequested = 3,
    }
}
