/*
 * Alarm values for IVideoCamera.VideoCameraAlarm, numbered explicitly from Unknown at 0 to Alarm
 * at 4. Serialization writes member names, not these numbers.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
     [DataContract(Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum VideoCameraAlarm
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Normal = 1,

        [EnumMember]
        Motion = 2,

        [EnumMember]
        Analytics = 3,

        [EnumMember]
        Alarm = 4
    }
}
