/*
 * COM-visible contract for a video tour: common fields, server and folder, display flags, looping
 * and live video, a start and stop time, and an address.
 */
using System;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [ComVisible(true)]
    [Guid("28EC29FC-565C-4d35-83AB-950963221417")]
    public interface IVideoTour : IObject , IDataServiceObject
    {
        string      Name { get; set; }
        string      Description { get; set; }
        Guid        GUID { get; set; }
        Boolean     Protected { get; set; }
        Int32       PartitionID { get; set; }
        DateTime    LastModifiedTime { get; set; }
        Int32       LastModifiedByID { get; set; }
        Boolean     Template { get; set; }
        Int32       ServerID { get; set; }
        Int32       FolderID { get; set; }
        /// <summary>
        /// DisplaySize is an integer, while VideoDisplaySizeEnum is a VideoDisplaySize whose
        /// Unknown is -1 and whose sizes run from 0 (160x120) to 2 (640x480).
        /// </summary>
        Int32       DisplaySize { get; set; }
        Boolean     VisibleFlag { get; set; }
        Boolean     CompactDisplay { get; set; }
        Boolean     Loop { get; set; }
        Boolean     LiveVideo { get; set; }
        Boolean     ShowText { get; set; }
        /// <summary>
        /// StartDateTime and StopDateTime are separately settable, and the interface does not
        /// require them to be in order.
        /// </summary>
        DateTime    StartDateTime { get; set; }
        DateTime    StopDateTime { get; set; }
        string      IPAddress { get; set; }
        VideoDisplaySize VideoDisplaySizeEnum { get; set; }         
    }
}
