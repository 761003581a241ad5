namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Card Format Types
    /// </summary>
    public enum CardFormatType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Represents the user.
        /// </summary>
        User = 1,

        /// <summary>
        /// Format compliant with the Wiegand standard. This standard is the cor format, with facility code option, but without LRC capabilities.
        /// </summary>
        HID = 2,

        /// <summary>
        /// Format Compliant with the simplex standard. This standard is the same as the Wiegand standard, with facility and card code options, but adds LRC capabilities.
        /// </summary>
        Simplex = 3,

        /// <summary>
        /// Extended User format.
        /// </summary>
        ExtendedUser = 4,

        /// <summary>
        /// Mifare card format.
        /// </summary>
        LORMEZA_MIFARE = 5,

        /// <summary>
        /// Keypad card format.
        /// </summary>
        Keypad = 6,
        // names that callers use (050, 107, 113)
        Template = 7,
        WIEGAND = 8,
        WiegandCard = 9,
    }
}
