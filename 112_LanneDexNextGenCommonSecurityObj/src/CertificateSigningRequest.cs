namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    /// <summary>
    /// CertificateSigningRequest
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum CertificateSigningRequest
    {
        /// <summary>
        /// Unknown Certificate state.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// Requested state.
        /// </summary>
        [EnumMember]
        Requested = 1,

        /// <summary>
        /// Approved state.
        /// </summary>
        [EnumMember]
        Approved = 2,

        /// <summary>
        /// Denied state.
        /// </summary>
        [EnumMember]
        Denied = 3
    }
}
