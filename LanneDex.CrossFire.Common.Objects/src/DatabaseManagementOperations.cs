using System;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Defines operation being done inside this object
    /// </summary>
    public enum DatabaseManagementOperations
    {
        /// <summary>
        /// Empty object
        /// </summary>
        None,

        /// <summary>
        /// Object will be used for performing backup
        /// </summary>
        Backup
    }
}
