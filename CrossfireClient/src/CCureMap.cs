namespace CrossfireClient
{
    /// <summary>
    /// A legacy map's conversion, as the conversion log records it.
    /// </summary>
    public static class CCureMap
    {
        /// <summary>
        /// How far a map's conversion got; the log stores it as a number.
        /// </summary>
        public enum TypeConversionStatus
        {
            // a value of its own, so that an entry without a status is not read as converted
            CCURE_MAP_CONVERSION_COMPLETE = 1,
        }
    }
}
