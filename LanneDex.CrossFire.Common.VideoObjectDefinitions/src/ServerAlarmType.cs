/*
 * Server alarm kinds read through IVideoServer.AlarmType: Unknown is 0, then Commloss is 1 and
 * Commrestore is 2.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [DataContract (Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum ServerAlarmType { 
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        Commloss = 1,

        [EnumMember]
        Commrestore = 2
    }
}
