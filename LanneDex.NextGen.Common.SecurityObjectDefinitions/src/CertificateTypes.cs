namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the API of a CertificateTypes
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum CertificateTypes
    {
        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// CertificateAuthority
        /// </summary>
        [EnumMember]
        CertificateAuthority = 1,

        /// <summary>
        /// Host
        /// </summary>
        [EnumMember]
        Host = 2,

        /// <summary>
        /// Controller
        /// </summary>
        [EnumMember]
        Controller = 3,
        // names that callers use (107, 113)
        [EnumMember]
        HostController = 8,
    }
}
