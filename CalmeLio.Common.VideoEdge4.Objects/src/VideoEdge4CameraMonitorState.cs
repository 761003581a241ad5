/*
 * Numeric camera states, with Unknown at zero so a default-initialized value reads as Unknown.
 */
namespace CalmeLio.Common.VideoEdge4.Objects
{
    using System.Runtime.Serialization;

    [DataContract(Namespace="CalmeLio.Common.VideoEdge4.Objects")]
    public enum VideoEdge4CameraMonitorState
    {
        [EnumMember]
        Alarm = 2,
        [EnumMember]
        Commloss = 3,
        [EnumMember]
        Recording = 1,
        [EnumMember]
        Unknown = 0
    }
}
