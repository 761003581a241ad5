namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Card Technology Types
    /// </summary>
    public enum CardTechnologyType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Technology based on 26 bits wiegand reader format. Only one type is supported at the time.
        /// </summary>
        Magnetic = 1,

        /// <summary>
        /// Technology based on 26/30/ 34/ 48-bits wiegand reader format.
        /// </summary>
        Wiegand = 2,

        /// <summary>
        /// Technology based on 26 bits wiegand reader format. Only one type is supported at the time.
        /// </summary>
        Proximity = 3,

        /// <summary>
        /// Technology not implemented jet.
        /// </summary>
        RF = 4,

        /// <summary>
        /// Techology based on encrypted magnetic format
        /// </summary>
        EncryptedMagnetic = 5,
        // names that callers use (045, 050, 107, 113)
        AWClassicUsingMagValues = 6,
        HID = 7,
        HID_Prox = 8,
        SmartCard = 10,
        Wiegand26 = 11,
    }
}
