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
        Status = 2
    }
}
