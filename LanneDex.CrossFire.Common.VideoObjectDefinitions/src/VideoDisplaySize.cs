/*
 * Display sizes for IVideoTour.VideoDisplaySizeEnum. Unknown is -1, so an unset field at 0 reads
 * as Size160X120, not Unknown.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [DataContract (Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum VideoDisplaySize
    {
        [EnumMember]
        Unknown = -1,

        [EnumMember]
        Size160X120 = 0,

        [EnumMember]
        Size320X240 = 1,

        [EnumMember]
        Size640X480 = 2
    }
}
