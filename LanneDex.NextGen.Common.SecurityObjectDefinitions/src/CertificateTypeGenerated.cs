namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the CertificateTypeGenerated
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum CertificateTypeGenerated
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
        /// SingleController
        /// </summary>
        [EnumMember]
        SingleController = 3,

        /// <summary>
        /// AllControllers
        /// </summary>
        [EnumMember]
        AllControllers = 4,

        /// <summary>
        /// HostAndSingleController
        /// </summary>
        [EnumMember]
        HostAndSingleController = 5,

        /// <summary>
        /// HostAndAllControllers
        /// </summary>
        [EnumMember]
        HostAndAllControllers = 6,
        // names that callers use (107)
        [EnumMember]
        ControllerForAllControllers = 8,
        [EnumMember]
        ControllerForEachController = 9,
        [EnumMember]
        HostForAllControllers = 10,
        [EnumMember]
        HostForEachController = 11,
        [EnumMember]
        NoCertificates = 12,
    }
}
