namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents the Credential Identifier (CHUID) in LNL controller
    /// </summary>
    public enum CHUIDType
    {
        /// <summary>
        /// Used to store data related to a card (62 bits)
        /// </summary>
        EXTENDEDCHUID = 0,

        /// <summary>
        /// Used to store CHUID of type CPNOnly (30 bits)
        /// </summary>
        PINACCESSONLY = 1,

        /// <summary>
        /// Used to store old data related to a card (10 bits)
        /// </summary>
        LEGACYCHUID = 2
    }
}
