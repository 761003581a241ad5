using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// ILogBackupCategory interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("D6BCB3E9-C870-4318-A4A1-72E7A3516E3A")]
    public interface ILogBackupCategory: ILogBackupCategoryBase
    {
        /// <summary>
        /// Sets operation to perform.
        /// </summary>
        /// <value>The operation.</value>
        int Operation
        { get; set; }

        /// <summary>
        /// Tasks in logging queue for this <see cref="ILogBackupCategory"/> object.
        /// </summary>
        /// <value>The tasks.</value>
        object[] Tasks
        { get; set;}

        /// <summary>
        /// Determines whether tasks are done for this object.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is task done; otherwise, <c>false</c>.
        /// </value>
        bool IsTaskDone
        { get; }

        /// <summary>
        /// Gets the last error that happened on server when tasks were in progress.
        /// </summary>
        /// <value>The get last error.</value>
        ServerResult  GetLastError
        { get; }
    }
}
