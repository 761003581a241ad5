using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents the API of a ChuidFormatType
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ChuidFormatType
    {
        /// <summary>
        /// Unknown CHUID format.
        /// </summary>
        [EnumMember]
        Unknown,

        /// <summary>
        /// CHUID format stores 32-bit card number. Channel level format this is base of old format. 32-bit card number is stored in credential.
        /// </summary>
        [EnumMember]
        CardOnly32Bit,

        /// <summary>
        /// CHUID format stores 64-bit card number. Channel level format.
        /// </summary>
        [EnumMember]
        CardOnly64Bit,

        /// <summary>
        /// CHUID format stores 32-bit PIN. This is base of user format. 32-bit PIN is stored in credential.
        /// </summary>
        [EnumMember]
        PINOnly,

        /// <summary>
        /// Extended CHUID
        /// </summary>
        [EnumMember]
        Extended,
        // names that callers use (107, 113)
        [EnumMember]
        CardOnly = 5,
        [EnumMember]
        CurrentFormat = 6,
        [EnumMember]
        Fasc_N = 7,
        [EnumMember]
        Government = 8,
        [EnumMember]
        HIDCorporate1000 = 9,
        [EnumMember]
        None = 10,
        [EnumMember]
        SmartID = 11,
        [EnumMember]
        Unspecified = 12,
        [EnumMember]
        tenDigitPacs = 13,
        [EnumMember]
        twentyDigitCHUID = 14,
    }
}
