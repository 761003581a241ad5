using System;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Defines operation being done inside this object.
    /// </summary>
    public enum LogMessageManagementOperations
    {
        /// <summary>
        /// Empty object.
        /// </summary>
        None,

        /// <summary>
        /// Object will be used for performing backup.
        /// </summary>
        Backup,

        /// <summary>
        /// Object will be used for performing truncate.
        /// </summary>
        Truncate,

        /// <summary>
        /// Object will be used for performing un-restore all.
        /// </summary>
        UnrestoreAll
    }
}
