/*
 * COM-visible contract describing a recording by server address, camera, credentials and a start
 * and end time, on top of the common object and audit fields.
 */
using System;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [ComVisible(true)]
    [Guid("D1889D59-C3D3-4a55-B7BF-79B27E8691F9")]
    public interface IRecordVideo : IObject, IDataServiceObject
    {
        string Name { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        Boolean Protected { get; set; }
        Int32 PartitionID { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        bool Template { get; set; }

        string IPAddress { get; set; }
        int CameraID { get; set; }
        /// <summary>
        /// CameraNumber is a short here but an int on the other camera interfaces, so numbers above
        /// 32767 do not fit.
        /// </summary>
        short CameraNumber { get; set; }
        int CommPort { get; set; }
        string UserID { get; set; }
        string Domain { get; set; }
        /// <summary>
        /// Password is a plain string here, unlike IVideoServer, which holds it as bytes beside a
        /// decoded string.
        /// </summary>
        string Password { get; set; }
        DateTime StartDateTime { get; set; }
        DateTime EndDateTime { get; set; }
        bool BeginOfRecording { get; set; }
    }
}
