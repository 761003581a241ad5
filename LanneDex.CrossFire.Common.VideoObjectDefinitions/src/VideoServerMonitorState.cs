/*
 * State read from IVideoServer.MonitorState. Online is 1 and Offline 2, so casting numbers between
 * this enum and VideoServerAlarm swaps them.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum VideoServerMonitorState
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Online = 1,

        [EnumMember]
        Offline = 2
    }
}
