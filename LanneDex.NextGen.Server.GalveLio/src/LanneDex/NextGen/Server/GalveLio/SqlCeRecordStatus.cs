namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Stored as int in the Status column, so existing values must not be renumbered.
    /// </summary>
    public enum SqlCeRecordStatus
    {
        /// <summary>
        /// Used when no synchronization activity is in the process.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// Used when synchronization is in the process.
        /// </summary>
        Adding = 1,

        /// <summary>
        /// Used when records are marked for deletion.
        /// </summary>
        Deleting = 2,
    }
}
