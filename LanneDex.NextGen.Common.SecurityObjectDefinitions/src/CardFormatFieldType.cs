namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Card Format Field Types
    /// </summary>
    public enum CardFormatFieldType
    {
        /// <summary>
        /// Field by unknown type
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Field contains card facility data
        /// </summary>
        CardFacilityCode = 1,

        /// <summary>
        /// Field that contains SiteCode data
        /// </summary>
        SiteCode = 2,

        /// <summary>
        /// Field contains card number data
        /// </summary>
        CardNumber = 3,

        /// <summary>
        /// Field contains issue code data
        /// </summary>
        IssueCode = 4,

        /// <summary>
        /// Contains fixed magnetic data
        /// </summary>
        FixData = 5,

        /// <summary>
        /// Even parity field
        /// </summary>
        EvenParity = 6,

        /// <summary>
        /// Odd parity field
        /// </summary>
        OddParity = 7,

        /// <summary>
        /// LRC checksum field
        /// </summary>
        LRC = 8,

        /// <summary>
        /// Represents the expiration date
        /// </summary>
        ExpirationDate = 9,

        /// <summary>
        /// Field that contains Binary keypad data
        /// </summary>
        BinaryKeypadData = 10,

        /// <summary>
        /// Field that contains BCD Keypad data
        /// </summary>
        BCDKeypadData = 11,

        /// <summary>
        /// Field that contains Binary Physical Card Data
        /// </summary>
        BinaryPhysicalCardData = 12,

        /// <summary>
        /// Field that contains BCD Physical Card data
        /// </summary>
        BCDPhysicalcarddata = 13,

        /// <summary>
        /// Valid only for keypads. Valid only for card format id 101 (FASCN)
        /// </summary>
        EscortID = 14,

        /// <summary>
        /// Valid only for readers. Valid only for card format id 101 (FASCN). Involves Associtation category (AC), Organization ID, person ID (PID). Removes parity
        /// </summary>
        MaskedParity = 15,

        /// <summary>
        /// Represents the card status.
        /// </summary>
        CardStatus = 16,

        /// <summary>
        /// Represents the card status data.
        /// </summary>
        CardStatusData = 17,

        /// <summary>
        /// Represents lockout time.
        /// </summary>
        LockoutTime = 18,

        /// <summary>
        /// Fixed Binary Field
        /// </summary>
        FixedBinary = 19,
        // names that callers use (045, 050, 107, 113)
        CMN_FIELD_TYPE_BINARY_VALUE = 20,
        Card = 21,
        Complement = 22,
        ConstantValue = 23,
        CustomSingle = 24,
        Customer = 25,
        ExtendedAsciiString = 26,
        Ident = 30,
        IntegerDecimal = 31,
        IntegerHexadecimal = 32,
        LeadingNine = 34,
        LeadingZero = 35,
        None = 37,
        Parity = 38,
        RawData = 41,
        Separator = 42,
        Ssa7BitAsciiWithParity = 44,
        Standard = 45,
        Tranac = 46,
        UnusedBits = 47,
        iStarFacilityCode = 48,
        iStarManufacturers = 49,
        iStarNumeric = 50,
        mExpiration = 51,
    }
}
