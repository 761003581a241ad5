/*
 * Actions for a video server, numbered explicitly: TimeSync is 0 and FrameRateAdj is 1.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [DataContract (Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum ServerActionType
    {
        [EnumMember]
        TimeSync = 0,

        [EnumMember]
        FrameRateAdj = 1
    }
}
