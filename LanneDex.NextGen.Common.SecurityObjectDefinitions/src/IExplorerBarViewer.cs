namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    #region Using Directives
    using System;
    using System.Runtime.InteropServices;    
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    #endregion
    /// <summary>
    /// Interface for IExplorerBarViewer
    /// </summary>
    [Guid("2C4FABB0-FF1F-4bf1-AEF8-483E00A9BBD9")]
    [ComVisible(true)]
    public interface IExplorerBarViewer : IObject, IDataServiceObject, ILayoutObject
    {
        /// <summary>
        /// Gets or sets the GUID
        /// </summary>
         Guid GUID { get; set; }
        /// <summary>
        /// Gets or sets the flag indicating if the object is Protected or not
        /// </summary>
         bool Protected { get; set; }
        /// <summary>
        /// Gets or sets the LastModifiedTime
        /// </summary>
         DateTime LastModifiedTime { get; set; }
        /// <summary>
        /// Gets or sets the LastModifiedByID
        /// </summary>
         int LastModifiedByID { get; set; }
        /// <summary>
        /// Gets or sets the PartitionID
        /// </summary>
         int PartitionID { get; set; }
        /// <summary>
        /// Gets or sets the ExternalApplications
        /// </summary>
         string ExternalApplications { get; set; }
        /// <summary>
        /// Gets or sets the Groups
        /// </summary>
         string Groups { get; set; }
        /// <summary>
        /// Gets or sets the ViewerName
        /// </summary>
         string ViewerName { get; set; }
    }
}
