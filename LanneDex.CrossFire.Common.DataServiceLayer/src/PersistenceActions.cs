namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// The values are implicit (Inserted = 0 ... None = 3), so new members must be added at the
    /// end.
    /// </summary>
    public enum PersistenceActions
    {
        /// <summary>
        /// Object was inserted
        /// </summary>
        Inserted,
        /// <summary>
        /// Object was updated
        /// </summary>
        Updated,
        /// <summary>
        /// Object was deleted
        /// </summary>
        Deleted,
        /// <summary>
        /// No action was taken
        /// </summary>
        None,
    }
}
