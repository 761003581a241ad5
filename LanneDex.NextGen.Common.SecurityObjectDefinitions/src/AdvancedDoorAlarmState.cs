using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents AdvancedDoorAlarmState
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum AdvancedDoorAlarmState
    {
        /// <summary>
        /// Unknown state.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Active state.
        /// </summary>
        [EnumMember]
        Active = 1,

        /// <summary>
        /// Secure state.
        /// </summary>
        [EnumMember]
        Secure = 2,
        // names that callers use (113)
        [EnumMember]
        Off = 3,
        [EnumMember]
        Reset = 4,
    }
}
