namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Not a data contract, so these values don't cross service boundaries as enum members.
    /// </summary>
    public enum TransformType
    {
        Unknown = 0,
        
        Binary,
        
        /// <summary>
        /// Binary Coded Decimal
        /// </summary>
        BCD,

        BCDReversed,

        BCD4Bit,
        // names that callers use (107, 113)
        Inverted = 5,
        None = 6,
    }
}
