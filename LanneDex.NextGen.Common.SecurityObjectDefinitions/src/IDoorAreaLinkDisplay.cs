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
    /// Read-only display view of a door-to-area link. It carries the IDs together with the names of
    /// the adjacent area, the door and the in and out readers, so a list can be shown without
    /// loading each referenced object. No member can be set through this interface. Its COM Guid
    /// and member order must stay fixed for COM callers.
    /// </summary>
    [Guid("27097E56-EE83-4979-BCE0-9FCEF55791EC")]
    [ComVisible(true)]
    public interface IDoorAreaLinkDisplay : IObject, IDataServiceObject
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
        /// Gets the AdjacentAreaID
        /// </summary>
        int AdjacentAreaID { get; }

        /// <summary>
        /// Gets the AdjacentAreaName
        /// </summary>
        string AdjacentAreaName { get; }

        /// <summary>
        /// Gets the DoorID
        /// </summary>
        int DoorID { get; }

        /// <summary>
        /// Gets the DoorName
        /// </summary>
        string DoorName { get; }

        /// <summary>
        /// Gets the InReaderID
        /// </summary>
        int InReaderID { get; }

        /// <summary>
        /// Gets the InReaderName
        /// </summary>
        string InReaderName { get; }

        /// <summary>
        /// Gets the OutReaderID
        /// </summary>
        int OutReaderID { get; }

        /// <summary>
        /// Gets the OutReaderName
        /// </summary>
        string OutReaderName { get; }
    }
}
