/*
 * COM-visible contract for a video server: the common object fields, then address and live, remote
 * and alarm ports, and credentials. It also covers time zone and time sync, polling, frame-rate
 * adjustment, comm-fail handling and read-only monitor state.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;

using Utilities = LanneDex.CrossFire.Common.Shared.Utilities;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [ComVisible(true)]
    [Guid("729638C6-6F68-46e9-89EC-66CC791370EE")]
    public interface IVideoServer : IObject, IDataServiceObject
    {
        string Name { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        Boolean Protected { get; set; }
        Int32 PartitionID { get; set; }
        DateTime LastModifiedTime { get; set; }
        int LastModifiedByID { get; set; }
        Boolean Template { get; set; }
        Boolean Enabled { get; set; }
        Int32 FolderID { get; set; }

        string IPAddress { get; set; }
        Int32 LivePort { get; set; }
        Int32 RemotePort { get; set; }
        Int32 AlarmPort { get; set; }
        Int32 TimeZoneID { get; set; }
        /// <summary>
        /// VideoProtocol is an integer and VideoProtocolEnum a VideoProtocolType. In that enum, 0
        /// is the first protocol and Unknown is 9, so an unset enum value is not Unknown.
        /// </summary>
        Int32 VideoProtocol { get; set; }
        string Domain { get; set; }
        string UserID { get; set; }
        /// <summary>
        /// The password is held as bytes in Password and as a string in DecodedPassword. The
        /// interface does not say how the two relate.
        /// </summary>
        byte[] Password { get; set; }
        string DecodedPassword { get; set; }
        Boolean IPVirtualMode { get; set; }
        Int32 CommFailEventID { get; set; }
        Int32 PollPeriod { get; set; }
        Int32 CommFailDelay { get; set; }
        Utilities.AdjustFrameRateEnum AdjustFrameRate { get; set; }
        Boolean IsAdjustFrameRate { get; set; }
        Int32 CodecType { get; set; }
        Boolean Online { get; set; }
        ObjectKey TimeZoneKey { get; set; }
        ObjectKey CommFailEventKey { get; set; }
        Boolean TimeSync { get; set; }
        /// <summary>
        /// TimeSyncAtTimeSpan is read-only and sits beside the settable integer TimeSyncAt.
        /// </summary>
        TimeSpan TimeSyncAtTimeSpan { get; }
        Int32 TimeSyncAt { get; set; }
        Int32 AlarmRecordRate { get; set; }
        VideoProtocolType VideoProtocolEnum { get; set; }
        /// <summary>
        /// AlarmType uses ServerAlarmType. Commloss and CommRestore are booleans named after its
        /// two members other than Unknown.
        /// </summary>
        ServerAlarmType AlarmType { get; set; }
        bool Commloss { get; set; }
        bool CommRestore { get; set; }
        VideoServerMonitorState MonitorState { get;}
        VideoServerAlarm VideoServerAlarm { get; set; }
    }
}
