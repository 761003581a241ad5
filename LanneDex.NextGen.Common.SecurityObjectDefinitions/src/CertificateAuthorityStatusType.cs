using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents the CertificateAuthorityStatusType
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum CertificateAuthorityStatusType : byte
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Valid
        /// </summary>
        [EnumMember]
        Valid = 1,

        /// <summary>
        /// Invalid
        /// </summary>
        [EnumMember]
        Invalid = 2,
        // names that callers use (051)
        [EnumMember]
        Maintained = 3,
    }
}
