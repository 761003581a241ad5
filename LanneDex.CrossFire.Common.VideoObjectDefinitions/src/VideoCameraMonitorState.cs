/*
 * States read from IVideoCamera.MonitorState. Normal is 4 and comes last, so the default 0 is
 * Unknown rather than Normal.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum VideoCameraMonitorState
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Recording = 1,

        [EnumMember]
        Alarm = 2,

        [EnumMember]
        Commloss = 3,

        [EnumMember]
        Normal = 4
    }
}
