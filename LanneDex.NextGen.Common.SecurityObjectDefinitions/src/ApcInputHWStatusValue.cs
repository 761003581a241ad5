using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// ApcInputHWStatusValue
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ApcInputHWStatusValue
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown,

        /// <summary>
        /// Secure - NC
        /// </summary>
        [EnumMember]
        Secure,

        /// <summary>
        /// Active - NO
        /// </summary>
        [EnumMember]
        Active,

        /// <summary>
        /// OpenLoop
        /// </summary>
        [EnumMember]
        OpenLoop,

        /// <summary>
        /// ShortedLoop
        /// </summary>
        [EnumMember]
        ShortedLoop,

        /// <summary>
        /// Fault
        /// </summary>
        [EnumMember]
        Fault,

        /// <summary>
        /// Ground
        /// </summary>
        [EnumMember]
        Ground
    }
}
