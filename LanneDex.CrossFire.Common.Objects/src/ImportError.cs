namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Specifies the type of import errors.
    /// </summary>
    public enum ImportError
    {
        /// <summary>
        /// Indicates the import process is already running.
        /// </summary>
        AlreadyRunning = 0,

        /// <summary>
        /// Indicates the object type being imported is invalid.
        /// </summary>
        InvalidType = 1,

        /// <summary>
        /// Indicates the match criterion is invalid.
        /// </summary>
        InvalidMatchCriteria = 2,

        /// <summary>
        /// Indicates the property value is invalid.
        /// </summary>
        InvalidPropertyValue = 3,

        /// <summary>
        /// Indicates the lookup failed.
        /// </summary>
        LookupFailed = 4,

        /// <summary>
        /// Indicates the data import source is error.
        /// </summary>
        DataSourceError = 5,

        /// <summary>
        /// Indicates the default partition is not available.
        /// </summary>
        DefaultPartitionNotAvailable = 6,

        /// <summary>
        /// Indicates the weak reference failed.
        /// </summary>
        WeakReferenceFailed = 7,

        /// <summary>
        /// Indicates the global import is not allowed in current context.
        /// </summary>
        MVGlobalImportNotAllowed = 8,

        /// <summary>
        /// Indicates the local import is not allowed in current context.
        /// </summary>
        MVLocalImportNotAllowed = 9,
    }
}
