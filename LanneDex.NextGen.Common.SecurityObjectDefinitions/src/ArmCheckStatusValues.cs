using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents the API of a ArmCheckStatusValues
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ArmCheckStatusValues
    {
        /// <summary>
        /// Unknown status
        /// </summary>
        [EnumMember]
        Unknown,

        /// <summary>
        /// Failed after 3 attempts
        /// </summary>
        [EnumMember]
        Failed
    }
}
