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
        Denied = 3,
        // names that callers use (107, 113)
        [EnumMember]
        APPROVE_REQUEST = 4,
        [EnumMember]
        CertificateSigningNotApplicable = 5,
        [EnumMember]
        DENY_REQUEST = 6,
        [EnumMember]
        IN_PROGRESS = 7,
        [EnumMember]
        None = 8,
    }
}
