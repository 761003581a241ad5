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
    /// Read-only view of a door-to-area link that spans clusters; it exposes only the GUID, AreaID
    /// and DoorID, so no setter here can change the link. The Guid attribute is the COM identity;
    /// changing it or the member order breaks COM clients built against this interface.
    /// </summary>
    [Guid("44BE9135-C873-4C06-B002-077DFCBC763C")]
    [ComVisible(true)]
    public interface IDoorAreaLinkCrossCluster : IObject, IDataServiceObject
    {
        /// <summary>
        /// Gets the GUID
        /// </summary>
        Guid GUID { get; }       

        /// <summary>
        /// Gets the AreaID
        /// </summary>
        int AreaID { get; }      

        /// <summary>
        /// Gets the DoorID
        /// </summary>
        int DoorID { get; }      
    }
}
