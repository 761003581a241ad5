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
        DomePTZ = 1,

        // an audio source of an NVR, which 026's camera editor gives the audio overlay
        [EnumMember]
        Audio = 2
    }
}
