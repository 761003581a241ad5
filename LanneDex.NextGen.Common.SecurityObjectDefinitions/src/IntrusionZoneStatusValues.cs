using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Zone status definition.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum IntrusionZoneStatusValues
    {
        /// <summary>
        /// Unknown zone state.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Zone in normal condition.
        /// </summary>
        [EnumMember]
        Normal = 1,

        /// <summary>
        /// Zone in alarm condition.
        /// </summary>
        [EnumMember]
        OffNormal,
        // names that callers use (113)
        [EnumMember]
        Open = 3,
        [EnumMember]
        Standard = 4,
    }
}
