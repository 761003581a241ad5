using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// ILogMessageVolume interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("E5EC954D-3E0F-4610-BDA0-321731FC491D")]
    public interface ILogMessageVolume : ILogMessageVolumeBase
    {
        /// <summary>
        /// Sets operation to perform.
        /// </summary>
        /// <value>The operation.</value>
        int Operation
        { get; set; }
        
        /// <summary>
        /// Gets the name of the backup file.
        /// </summary>
        /// <returns>backup file name</returns>
        string GetBackupFileName(DateTime  time);

        /// <summary>
        /// Gets or sets the backup method.
        /// </summary>
        /// <value>The method.</value>
        DatabaseBackupMethod Method
        { get; set;}

        /// <summary>
        /// Tasks in logging queue for this <see cref="ILogMessageVolume"/> object.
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
        ServerResult GetLastError
        { get; }
    }
}
