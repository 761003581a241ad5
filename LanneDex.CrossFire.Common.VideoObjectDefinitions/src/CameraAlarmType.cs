/*
 * Alarm categories for a camera, read through IVideoCamera.AlarmType. Values are implicit, running
 * from Unknown = 0 through Museum = 8.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [DataContract (Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum CameraAlarmType
    {
        [EnumMember]
        Unknown,

        /// <summary>
        /// Each member after Unknown has a Boolean flag of the same name on IVideoCamera.
        /// </summary>
        [EnumMember]
        Alarmin,

        [EnumMember]
        Videoloss,

        [EnumMember]
        Override,

        [EnumMember]
        Motion,

        [EnumMember]
        Perimeter,

        [EnumMember]
        Light,

        [EnumMember] 
        Advanced,

        [EnumMember]
        Museum
    }
}
