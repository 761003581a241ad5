/*
 * COM-visible contract for one view carrying a TourID and a ViewOrder. It has grid, dwell, preset
 * and pattern settings, the camera shown, and snapshot and save flags.
 */
using System;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [ComVisible(true)]
    [Guid("68F30BC9-9D82-43ba-A446-F1D459029EC5")]
    public interface ITourView : IObject, IDataServiceObject
    {
        string Name { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        Boolean Protected { get; set; }
        Int32 PartitionID { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        Boolean Template { get; set; }

        int TourID { get; set; }
        /// <summary>
        /// The grid appears both as the integer GridType and as VideoGridEnum of type
        /// VideoGridType, and the interface does not relate the two.
        /// </summary>
        int GridType { get; set; }
        /// <summary>
        /// DwellTime is a long, the only 64-bit member on this interface.
        /// </summary>
        long DwellTime { get; set; }
        int Preset { get; set; }
        int Pattern { get; set; }
        string CameraInfo { get; set; }
        int CameraType { get; set; }
        int ViewOrder { get; set; }
        string IPAddress { get; set; }
        int CameraNumber { get; set; }
        bool SnapShot { get; set; }
        bool SaveToFile { get; set; }
        VideoGridType VideoGridEnum { get; set; }
        int FolderID { get; set; }
        /// <summary>
        /// CompareTo returns bool, not the int of IComparable, so it gives no ordering usable for
        /// sorting.
        /// </summary>
        bool CompareTo(object objectIn);
    }
}
