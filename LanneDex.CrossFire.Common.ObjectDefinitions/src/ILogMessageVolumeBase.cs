using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// ILogMessageVolumeBase interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("0B1E2E86-0C0E-45a7-8B20-1C797CBB92AD")]
    public interface ILogMessageVolumeBase : IObject
    {
        #region Required API

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        string Name
        { get; set; }

        /// <summary>
        /// Gets or sets the name of the group.
        /// </summary>
        /// <value>The name of the group.</value>
        string GroupName
        { get; set; }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        string FileName
        { get; set; }

        /// <summary>
        /// Gets or sets the name of the db.
        /// </summary>
        /// <value>The name of the db.</value>
        string DbName
        { get; set;}

        /// <summary>
        /// Gets or sets the type of the log.
        /// </summary>
        /// <value>The type of the log.</value>
        string LogType
        { get; set;}

        /// <summary>
        /// Gets or sets the start date time.
        /// </summary>
        /// <value>The start date time.</value>
        DateTime StartDateTime
        { get; set;}

        /// <summary>
        /// Gets or sets the end date time.
        /// </summary>
        /// <value>The end date time.</value>
        DateTime EndDateTime
        { get; set;}

        /// <summary>
        /// Gets or sets the start message ID.
        /// </summary>
        /// <value>The start message ID.</value>
        long StartMessageId
        { get; set;}

        /// <summary>
        /// Gets or sets the start message GUID.
        /// </summary>
        /// <value>The start message GUID.</value>
        Guid StartMessageGUID
        { get; set;}

        /// <summary>
        /// Gets or sets the end message ID.
        /// </summary>
        /// <value>The end message ID.</value>
        long EndMessageId
        { get; set;}

        /// <summary>
        /// Gets or sets the end message GUID.
        /// </summary>
        /// <value>The end message GUID.</value>
        Guid EndMessageGUID
        { get; set;}

        /// <summary>
        /// Gets or sets the size of the volume.
        /// </summary>
        /// <value>The size of the volume.</value>
        int VolumeSize
        { get; set;}

        /// <summary>
        /// Gets or sets the db volume status.
        /// </summary>
        /// <value>The status.</value>
        LogMessageVolumeStatus Status
        { get; set; }
        #endregion
    }
}
