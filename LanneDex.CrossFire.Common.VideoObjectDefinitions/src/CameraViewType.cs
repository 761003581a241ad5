/*
 * Ways a camera can be viewed. Numbering starts at 1, so the default value 0 of an unset field
 * matches no member.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [DataContract (Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum CameraViewType
    {
        [EnumMember]
        Normal = 1,
        
        [EnumMember]
        Static = 2,

        [EnumMember]
        Recorded = 3
    }
}
