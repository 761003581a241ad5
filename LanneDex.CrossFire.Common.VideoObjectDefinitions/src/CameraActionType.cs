/*
 * Kinds of action taken on a camera. Values are implicit, so Record is 0 and inserting a member
 * shifts every later number.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    [DataContract (Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum CameraActionType
    {
        [EnumMember]
        Record,

        [EnumMember]
        Preset,

        [EnumMember]
        Pattern,

        [EnumMember]
        SoftTrigger
    }
}
