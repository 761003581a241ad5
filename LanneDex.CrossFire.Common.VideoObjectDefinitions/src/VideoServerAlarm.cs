/*
 * Values for IVideoServer.VideoServerAlarm: Unknown is 0, Offline 1 and Online 2, the reverse of
 * the order in VideoServerMonitorState.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum VideoServerAlarm
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Offline = 1,

        [EnumMember]
        Online = 2
    }
}
