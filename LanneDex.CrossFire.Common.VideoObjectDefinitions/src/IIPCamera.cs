/*
 * COM-visible contract for an IP camera: name, vendor type, resolution and address, placed by
 * partition and folder.
 */
using System;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [ComVisible(true)]
    [Guid("47be9ca0-59c3-11da-8cd6-0800200c9a66")]
    public interface IIPCamera : IObject, IDataServiceObject
    {
        string Name { get; set; }
        string Description { get; set; }
        bool Template { get; set; }
        string VendorType { get; set; }
        int Resolution { get; set; }
        /// <summary>
        /// PTZ is a bool here, while IVideoCamera.PTZ is an Int32, so values do not carry over
        /// between the two without conversion.
        /// </summary>
        bool PTZ { get; set; }
        int CameraNumber { get; set; }
        string IPAddress { get; set; }
        int PartitionID { get; set; }
        int FolderID { get; set; }
    }
}
