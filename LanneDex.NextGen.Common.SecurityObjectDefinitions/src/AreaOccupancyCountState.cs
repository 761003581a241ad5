namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Area occupancy count status
    /// </summary>
    public enum AreaOccupancyCountState
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// Normal count state
        /// </summary>
        NormalCount = 1,

        /// <summary>
        /// Max count state
        /// </summary>
        MaxCount = 2,

        /// <summary>
        /// Min count state
        /// </summary>
        MinCount = 3
    }
}
