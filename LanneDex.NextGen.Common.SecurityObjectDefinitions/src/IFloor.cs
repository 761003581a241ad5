namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    #region Using Directives    
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;

    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    #endregion

    /// <summary>
    /// Interface for Floor
    /// </summary>
    [Guid("AB9E95AA-7A26-44e2-AE45-B450ED6835C0")]
    [ComVisible(true)]
    public interface IFloor : IObject, IDataServiceObject, IImportableEntity, IMaintenanceMode
    {
         /// <summary>
        /// Gets or sets the Floor Name
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets the Floor Description
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Gets or sets the Floor GUID
        /// </summary>
        Guid GUID { get; set; }
        /// <summary>
        /// Gets or sets the Protected Flag
        /// </summary>
        bool Protected { get; set; }
        /// <summary>
        /// Gets or sets the LastModifiedTime
        /// </summary>
        System.DateTime LastModifiedTime { get; set; }
        /// <summary>
        /// Gets or sets the LastModifiedByID
        /// </summary>
        int LastModifiedByID { get; set; }
        /// <summary>
        /// Gets or sets the PartitionID
        /// </summary>
        int PartitionID { get; set; }
        /// <summary>
        /// Gets or sets the Template Flag
        /// </summary>
        bool Template { get; set; }
        /// <summary>
        /// Gets or sets the ParentID
        /// </summary>
        int ParentID { get; set; }
        /// <summary>
        /// Gets or sets the ParentClassType
        /// </summary>
        Type ParentClassType { get; set; }
        /// <summary>
        /// Gets or sets the Enabled Flag
        /// </summary>
        bool Enabled { get; set; }
        /// <summary>
        /// Gets or sets the Online Status
        /// </summary>
        OnlineStatus OnlineStatus { get; set; }
         /// <summary>
        /// Gets or sets the universal partition ID.
        /// </summary>
        ObjectKey PartitionKey { get; set; }
    }
}
