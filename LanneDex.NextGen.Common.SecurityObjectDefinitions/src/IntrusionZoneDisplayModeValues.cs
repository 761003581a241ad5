using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Intrusion zone keypad display mode values.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum IntrusionZoneDisplayModeValues
    {
        /// <summary>
        /// Zone display mode value blank.
        /// </summary>
        [EnumMember]
        Blank = 1,
        /// <summary>
        /// Zone display mode value status.
        /// </summary>
        [EnumMember]
        Status = 2,
        // names that callers use (107, 113)
        [EnumMember]
        EarlyWarning = 3,
        [EnumMember]
        IntrusionZoneDisplayModeValuesUnused = 4,
    }
}
