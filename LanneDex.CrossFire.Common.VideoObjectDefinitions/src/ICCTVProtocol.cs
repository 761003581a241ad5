/*
 * COM-visible contract for a CCTV protocol definition: descriptive and audit fields plus command
 * text held as plain strings.
 */
using System;
using System.Runtime.InteropServices;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [ComVisible(true)]
    [Guid("347E734C-24F5-4049-8B21-DD76AC50A49D")]
    public interface ICCTVProtocol : IObject, IDataServiceObject
    {
        string Name { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        Boolean Protected { get; set; }
        DateTime LastModifiedTime { get; set; }
        Int32 LastModifiedByID { get; set; }
        /// <summary>
        /// Commands, PollCommand and TimeSyncCommand are free strings, and the interface imposes no
        /// format on them.
        /// </summary>
        string Commands { get; set; }
        string PollCommand { get; set; }
        string TimeSyncCommand { get; set; }
        /// <summary>
        /// Template appears on every interface in this namespace except ICCTVCamera.
        /// </summary>
        Boolean Template { get; set; }
        Int32 PartitionID { get; set; }
    }
}
