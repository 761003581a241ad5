using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Instrusion panel zone monitor states.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum InstrusionZoneMonitorState
    {
        /// <summary>
        /// Zone monitor state unknown.
        /// </summary>
        [EnumMember]
        Unknown = -1,

        /// <summary>
        /// Zone monitor state disabled.
        /// </summary>
        [EnumMember]
        Disabled = 1,

        /// <summary>
        /// Zone monitor state violated.
        /// </summary>
        [EnumMember]
        Violated = 2,

        /// <summary>
        /// Zone monitor state not ready to armed.
        /// </summary>
        [EnumMember]
        NotReadyToArm = 3,

        /// <summary>
        /// Zone monitor state armed.
        /// </summary>
        [EnumMember]
        Armed = 4,

        /// <summary>
        /// Zone monitor state disarmed.
        /// </summary>
        [EnumMember]
        Disarmed = 5,
        // names that callers use (113)
        [EnumMember]
        Poll = 8,
    }
}
