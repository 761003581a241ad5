using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Intrusion zone direction values.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum IntrusionZoneDirectionValues
    {
        /// <summary>
        /// Zone direction value unknown.
        /// </summary>
        [EnumMember]
        Unknown = -1,
        /// <summary>
        /// Zone direction value in.
        /// </summary>
        [EnumMember]
        In = 1,
        /// <summary>
        /// Zone direction value out.
        /// </summary>
        [EnumMember]
        Out = 2,
        // names that callers use (107, 113)
        [EnumMember]
        ExitAndEntrance = 5,
        [EnumMember]
        IntrusionZoneDirectionOSDP = 6,
    }
}
