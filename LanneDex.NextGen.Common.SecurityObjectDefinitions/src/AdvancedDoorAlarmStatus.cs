using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents the controller's door alarm status.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum AdvancedDoorAlarmStatus
    {
        /// <summary>
        /// Status is unknown
        /// </summary>
        [EnumMember]
        Unknown,

        /// <summary>
        /// Door alarm is disabled
        /// </summary>
        [EnumMember]
        Disable,

        /// <summary>
        /// Door alarm is enabled
        /// </summary>
        [EnumMember]
        Enable
    }
}
