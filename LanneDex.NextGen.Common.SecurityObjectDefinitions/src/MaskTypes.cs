namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Indicates the type of card format mask.
    /// </summary>
    public enum MaskTypes
    {
        /// <summary>
        /// Company mask.
        /// </summary>
        CompMask = 0,

        /// <summary>
        /// Fixed bit value.
        /// </summary>
        FixedValue,

        /// <summary>
        /// Fixed bit mask.
        /// </summary>
        FixedMask,

        /// <summary>
        /// Issue code mask.
        /// </summary>
        IssueMask,


        /// <summary>
        /// Site code mask.
        /// </summary>
        SiteMask,

        /// <summary>
        /// Card data mask.
        /// </summary>
        DataMask
    }
}
