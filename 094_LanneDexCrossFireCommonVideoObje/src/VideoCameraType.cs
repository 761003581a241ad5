using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{
    /// <summary>
    /// Unknown is -1, so a default value of 0 means Fixed, not Unknown.
    /// </summary>
    [DataContract (Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum VideoCameraType
    {
        [EnumMember]
        Unknown = -1,
        
        [EnumMember]
        Fixed = 0,

        [EnumMember]
        DomePTZ = 1
    }
}
