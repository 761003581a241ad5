using System;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Defines operation being done inside this object
    /// </summary>
    public enum LogBackupManagementOperations
    {
        /// <summary>
        /// Empty object
        /// </summary>
        None,

        /// <summary>
        /// Object will be used for performing restore
        /// </summary>
        Restore,

        /// <summary>
        /// Object will be used for performing un-restore
        /// </summary>
        Unrestore,

        /// <summary>
        /// Object will be used for performing remove
        /// </summary>
        Remove,

        /// <summary>
        /// Object will be used for performing un-restore all
        /// </summary>
        UnrestoreAll
    }
}
