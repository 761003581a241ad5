namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Specifies the reason for import errors.
    /// </summary>
    public enum ImportErrorReason
    {
        /// <summary>
        /// Indicates the type is not importable for import process.
        /// </summary>
        TypeNotImportable = 0,

        /// <summary>
        /// Indicates the type is not supported for import process.
        /// </summary>
        TypeNotSupported = 1,

        /// <summary>
        /// Indicates the type is not independent for import process.
        /// </summary>
        TypeNotIndependent = 2,

        /// <summary>
        /// Indicates the type is not allowed for update during import process.
        /// </summary>
        UpdateNotAllowed = 3,

        /// <summary>
        /// Indicates the object to match is not specified.
        /// </summary>
        MatchNotSpecified = 4,

        /// <summary>
        /// Indicates the object to match is not found.
        /// </summary>
        MatchNotFound = 5,

        /// <summary>
        /// Indicates the multiple objects found with same match values.
        /// </summary>
        MatchNotUnique = 6,

        /// <summary>
        /// Indicates the object to match is missing.
        /// </summary>
        MatchValueMissing = 7
    }
}
