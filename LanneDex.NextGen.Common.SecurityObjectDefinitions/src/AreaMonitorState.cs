using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents an Area Monitor State
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum AreaMonitorState
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown,

        /// <summary>
        /// Normal
        /// </summary>
        [EnumMember]
        Normal,

        /// <summary>
        /// Maximum
        /// </summary>
        [EnumMember]
        Maximum,

        /// <summary>
        /// Minimum
        /// </summary>
        [EnumMember]
        Minimum,

        /// <summary>
        /// Empty
        /// </summary>
        [EnumMember]
        Empty,

        /// <summary>
        /// Passthrough Groups Maximum
        /// </summary>
        [EnumMember]
        PGroupMaximum,

        /// <summary>
        /// Passthrough Groups Minimum
        /// </summary>
        [EnumMember]
        PGroupMinimum,
        // names that callers use (107, 113)
        [EnumMember]
        PersonnelRemovedByOperator = 16,
    }
}
