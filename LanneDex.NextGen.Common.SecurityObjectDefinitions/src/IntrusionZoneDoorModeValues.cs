using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Intrusion zone door mode values.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum IntrusionZoneDoorModeValues
    {
        /// <summary>
        /// Zone disarm door mode value locked.
        /// </summary>
        [EnumMember]
        Locked = 1,
        /// <summary>
        /// Zone disarm door mode value secured.
        /// </summary>
        [EnumMember]
        Secured = 2,
        /// <summary>
        /// Zone disarm door mode value unlocked.
        /// </summary>
        [EnumMember]
        Unlocked = 3,
        // names that callers use (107, 113)
        [EnumMember]
        IntrusionZoneDoorModeValuesUnconfigured = 4,
    }
}
