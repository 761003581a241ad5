using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// DialupDirectionValue
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DialupDirectionValue
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = -1,

        /// <summary>
        /// In
        /// </summary>
        [EnumMember]
        In,

        /// <summary>
        /// Out
        /// </summary>
        [EnumMember]
        Out,
        // names that callers use (107, 113)
    }
}
