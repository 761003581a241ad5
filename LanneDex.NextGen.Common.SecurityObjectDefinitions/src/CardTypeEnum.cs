using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents an CardTypeEnum
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum CardTypeEnum : byte
    {
        /// <summary>
        /// The value indicating unknown card type.
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// The value indicating FIPS201 PIV card type.
        /// </summary>
        [EnumMember]
        PIV = 1,

        /// <summary>
        /// The value indicating FIPS201 TWIC card type.
        /// </summary>
        [EnumMember]
        TWIC = 2,

        /// <summary>
        /// The value indicating CAC card type(Does not contains FASCN and CHUID).
        /// </summary>
        [EnumMember]
        CAC = 3,

        /// <summary>
        /// The value indicating CAC card type(Contain FASCN and CHUID).
        /// </summary>
        [EnumMember]
        CACNG = 4,

        /// <summary>
        /// The value indicating PIVI card type (FASC-N Compressed, CHUID and PASCN).
        /// </summary>
        [EnumMember]
        PIVI = 5,

        /// <summary>
        /// The value indicating DOJ and DHS card type.
        /// </summary>
        [EnumMember]
        FRM1173 = 6,

        /// <summary>
        /// The value indicating state DL card type.
        /// </summary>
        [EnumMember]
        FORM2 = 7,

        /// <summary>
        /// The value indicating visual ID DL card type.
        /// </summary>
        [EnumMember]
        DL = 8,

        /// <summary>
        /// The value indicating passport card.
        /// </summary>
        [EnumMember]
        PASSPORT = 9,

        /// <summary>
        /// The value indicating Teslin card.
        /// </summary>
        [EnumMember]
        TESLIN = 10,

        /// <summary>
        /// The value indicating other card type.
        /// </summary>
        [EnumMember]
        OTHER = 11,
        // names that callers use (053)
        [EnumMember]
        HIGH_ASSURANCE = 12,
    }
}
