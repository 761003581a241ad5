/*
 * COM-visible contract for a camera on a CCTV switch, layered on the shared IObject and
 * IDataServiceObject contracts.
 */
using System;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    /// <summary>
    /// The fixed Guid is the interface's COM identity. Changing it, or reordering members, breaks
    /// existing COM clients.
    /// </summary>
    [ComVisible(true)]
    [Guid("63e640e0-59c3-11da-8cd6-0800200c9a66")]
    public interface ICCTVCamera : IObject, IDataServiceObject
    {
        string Name { get; set; }

        string Description { get; set; }

        int CameraNumber { get; set; }

        int SwitchID { get; set; }

        Guid GUID { get; set; }

        int PartitionID { get; set; }
    }
}
