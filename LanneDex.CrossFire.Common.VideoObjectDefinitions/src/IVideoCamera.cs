/*
 * COM-visible contract for a camera on a video server and the widest interface here. It carries
 * identity and audit fields, server and number, PTZ preset and pattern state, and pre- and
 * post-alarm times. It also holds alarm flags and monitor state. ServerName, MonitorState and
 * TotalCameras have no setter, so callers can only read them.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [ComVisible(true)]
    [Guid("CC5A5A8E-6F79-4a90-998E-D5D2C8319005")]
    public interface IVideoCamera : IObject, IDataServiceObject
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
        Int32 ServerID { get; set; }
        Int32 Number { get; set; }
        /// <summary>
        /// CameraType and VideoCameraEnum are both VideoCameraType. In that enum, Unknown is -1,
        /// and the default 0 is Fixed.
        /// </summary>
        VideoCameraType CameraType { get; set; }
        Int32 FrameRate { get; set; }
        Int32 PresetPosition { get; set; }
        Int32 PTZ { get; set; }
        Int32 BIDAction { get; set; }
        Int32 CurrentPreset { get; set; }
        Int32 CurrentPattern { get; set; }
        string IPAddress { get; set; }
        Int32 PreAlarmTime { get; set; }
        Int32 PostAlarmTime { get; set; }
        DateTime RecordEndTime { get; set; }
        /// <summary>
        /// AlarmType holds one CameraAlarmType. The eight Boolean members that follow match, by
        /// name and one for one, that enum's eight members after Unknown.
        /// </summary>
        CameraAlarmType AlarmType { get; set; }
        Boolean Alarmin { get; set; }
        Boolean Videoloss { get; set; }
        Boolean Override { get; set; }
        Boolean Motion { get; set; }
        Boolean Perimeter { get; set; }
        Boolean Light { get; set; }  
        Boolean Advanced { get; set; }
        Boolean Museum { get; set; }
        VideoCameraType VideoCameraEnum { get; set; }
        string ServerName { get; }
        VideoCameraMonitorState MonitorState { get; }
        Boolean Recording { get; set; }
        /// <summary>
        /// VideoCameraAlarm uses its own enum, with Unknown at 0.
        /// </summary>
        VideoCameraAlarm VideoCameraAlarm { get; set;}
        Int32 TotalCameras { get; }
        Boolean FullScreen { get; set; }
        Guid EventGUID {get; set;}
        string SoftTriggerDetail { get; set; }
    }
}
