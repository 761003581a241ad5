namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    #region Using Directives
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;

    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    #endregion
    /// <summary>
    /// Interface for DoorAreaLink
    /// </summary>
    [Guid("F6116638-5424-41AD-A277-C4FD738E0694")]    
    [ComVisible(true)]
    public interface IDoorAreaLink : IObject, IDataServiceObject, IImportable
    {       
        /// <summary>
        /// Gets or sets the AreaID
        /// </summary>
        int AreaID { get; set; }
        /// <summary>
        /// Gets or sets the AreaKey
        /// </summary>
        ObjectKey AreaKey { get; set; }
        /// <summary>
        /// Gets or sets the AdjacentAreaID
        /// </summary>
        int AdjacentAreaID { get; set; }
        /// <summary>
        /// Gets or sets the AdjacentAreaKey
        /// </summary>
        ObjectKey AdjacentAreaKey { get; set; }
        /// <summary>
        /// Gets the Door for this Area Link
        /// </summary>
        IDoor OurDoor { get; }
        /// <summary>
        /// Gets or sets the DoorID
        /// </summary>
        int DoorID { get; set; }
        /// <summary>
        /// Gets or sets the DoorKey
        /// </summary>
        ObjectKey DoorKey { get; set; }       
        /// <summary>
        /// Gets or sets the ReaderObjectKey
        /// </summary>
        ObjectKey ReaderObjectKey { get; set; }
        /// <summary>
        /// Gets or sets the LinkType
        /// </summary>
        DoorLinkType LinkType { get; set; }
        /// <summary>
        /// Gets or sets the GUID
        /// </summary>
        Guid GUID { get; set; }    
    }
}
