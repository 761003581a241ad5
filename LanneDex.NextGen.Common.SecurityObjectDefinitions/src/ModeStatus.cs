using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Zone mode status.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ModeStatus
    {
        /// <summary>
        /// Unknown zone mode.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Zone mode armed.
        /// </summary>
        [EnumMember]
        Armed = 1,

        /// <summary>
        /// Zone mode diarmed.
        /// </summary>
        [EnumMember]
        Disarmed = 2,
        // names that callers use (109, 113)
        [EnumMember]
        OutAndOrAutoArmed = 6,
    }
}
