namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents a Credential Field ID
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum CredentialFieldId
    {
        /// <summary>
        /// Card number.
        /// </summary>
        [EnumMember]
        CardNumber = 0,

        /// <summary>
        /// Facility number.
        /// </summary>
        [EnumMember]
        FacilityCode = 1,

        /// <summary>
        /// Issue code.
        /// </summary>
        [EnumMember]
        IssueCode = 2,

        /// <summary>
        /// Unique number for a US federal agency.
        /// </summary>
        [EnumMember]
        AgencyCode = 3,

        /// <summary>
        /// Unique number for an issuing system within a DEA agency.
        /// </summary>
        [EnumMember]
        SystemCode = 4,

        /// <summary>
        /// Credential series.
        /// </summary>
        [EnumMember]
        CredentialSeries = 5,

        /// <summary>
        /// Credential issue (100).
        /// </summary>
        [EnumMember]
        CredentialIssue = 6,

        /// <summary>
        /// HMAC.
        /// </summary>
        [EnumMember]
        HMAC = 7,

        /// <summary>
        /// Card Integer 1.
        /// </summary>
        [EnumMember]
        CardInt1 = 8,

        /// <summary>
        /// Card Integer 2.
        /// </summary>
        [EnumMember]
        CardInt2 = 9,

        /// <summary>
        /// Card Integer 3.
        /// </summary>
        [EnumMember]
        CardInt3 = 10,

        /// <summary>
        /// Card Integer 4.
        /// </summary>
        [EnumMember]
        CardInt4 = 11,

        /// <summary>
        /// Personnel identifier (PII).
        /// </summary>
        [EnumMember]
        PersonnelIdentifier = 12,

        /// <summary>
        /// Association category in Personnel Identity Verification.
        /// </summary>
        [EnumMember]
        AssociationCategory = 13,

        /// <summary>
        /// Organizational category in Personnel Identity Verification.
        /// </summary>
        [EnumMember]
        OrganizationalCategory = 14,

        /// <summary>
        /// Organization identifier.
        /// </summary>
        [EnumMember]
        OrganizationalIdentifier = 15,

        /// <summary>
        /// Unknown.
        /// </summary>
        [EnumMember]
        Unknown = 16,
        // names that callers use (045, 107, 113)
        [EnumMember]
        Authentication = 20,
        [EnumMember]
        CHUIDCardNumber = 21,
        [EnumMember]
        CHUIDFacilityCode = 22,
        [EnumMember]
        CHUIDFormatFlag = 23,
        [EnumMember]
        CustomField = 28,
        [EnumMember]
        None = 29,
        [EnumMember]
        PivICardNumber = 34,
        [EnumMember]
        PivISystemCode = 35,
        [EnumMember]
        System = 36,
    }
}
