using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// ILogBackupCategoryBase interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("3550321A-8D86-4785-9C13-E7AF6894838E")]
    public interface ILogBackupCategoryBase : IObject
    {
        #region Required API
        
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name
        { get; set; }

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        Guid GUID
        {get; set;}

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ILogBackupCategory"/> is protected.
        /// </summary>
        /// <value><c>true</c> if protected; otherwise, <c>false</c>.</value>
        bool Protected
        {get; set;}

        /// <summary>
        /// Gets or sets the type of the log.
        /// </summary>
        /// <value>The type of the log.</value>
        string LogType
        { get; set; }

        /// <summary>
        /// Gets or sets the full name of the backup.
        /// </summary>
        /// <value>The full name of the backup.</value>
        string BackupFullPathName
        { get; set; }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        string FileName
        { get; set; }

        /// <summary>
        /// Gets or sets the name of the group.
        /// </summary>
        /// <value>The name of the group.</value>
        string GroupName
        { get; set; }

        /// <summary>
        /// Gets or sets the backup date time.
        /// </summary>
        /// <value>The backup date time.</value>
        DateTime BackupDateTime
        { get; set; }

        /// <summary>
        /// Gets or sets the start date time.
        /// </summary>
        /// <value>The start date time.</value>
        DateTime StartDateTime
        { get; set; }

        /// <summary>
        /// Gets or sets the end date time.
        /// </summary>
        /// <value>The end date time.</value>
        DateTime EndDateTime
        { get; set; }

        /// <summary>
        /// Gets or sets the start message id.
        /// </summary>
        /// <value>The start message id.</value>
        long StartMessageId
        { get; set; }

        /// <summary>
        /// Gets or sets the end message id.
        /// </summary>
        /// <value>The end message id.</value>
        long EndMessageId
        { get;set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ILogBackupCategory"/> is current restored.
        /// </summary>
        /// <value><c>true</c> if current restored; otherwise, <c>false</c>.</value>
        bool CurrentRestored
        { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ILogBackupCategory"/> is current in DB.
        /// </summary>
        /// <value><c>true</c> if current in DB; otherwise, <c>false</c>.</value>
        bool CurrentInDb
        { get; set; }

        /// <summary>
        /// Gets or sets the name of the db.
        /// </summary>
        /// <value>The name of the db.</value>
        string DbName
        { get; set; }

        /// <summary>
        /// Gets or sets the size of the volume.
        /// </summary>
        /// <value>The size of the volume.</value>
        int VolumeSize
        { get; set; }

        /// <summary>
        /// Gets or sets the backup method.
        /// </summary>
        /// <value>The method.</value>
        DatabaseBackupMethod Method
        { get; set; }
        #endregion
    }
}
