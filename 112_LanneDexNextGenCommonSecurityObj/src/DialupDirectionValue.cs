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
        [EnumMember]
        DialIn = 2,
        [EnumMember]
        DialOut = 3,
        [EnumMember]
        Dialin = 4,
        [EnumMember]
        Dialout = 5,
        [EnumMember]
        Inbound = 6,
        [EnumMember]
        Outbound = 7,
    }
}
