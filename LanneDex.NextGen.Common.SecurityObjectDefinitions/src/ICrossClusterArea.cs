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
    /// Interface for CrossClusterArea
    /// </summary>
    [Guid("F693FA96-9ACB-4AEF-BFBF-21386457109B")]
    [ComVisible(true)]
    public interface ICrossClusterArea : IObject, IDataServiceObject
    {
        /// <summary>
        /// Gets or sets CrossClusterAreaObjectKey
        /// </summary>
        ObjectKey CrossClusterAreaObjectKey { get; set; }

        /// <summary>
        /// Gets or sets the Name of the Area
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the Description of the Area.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the GUID of the Area
        /// </summary>
        Guid GUID { get; set; }

        /// <summary>
        /// Gets or sets the universal partition ID.
        /// </summary>
        int PartitionID { get; set; }
    }
}
