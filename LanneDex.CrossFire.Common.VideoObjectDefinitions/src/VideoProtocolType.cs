/*
 * Protocols a video server may use, numbered 0 to 8 with Unknown at 9. A value left at the default
 * 0 therefore means the first protocol, not Unknown.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.VideoObjectDefinitions
{ 
    [DataContract (Namespace = "LanneDex.CrossFire.Common.VideoObjectDefinitions")]
    public enum VideoProtocolType
    {
        [EnumMember]
        Intellex = 0,

        [EnumMember]
        Nice = 1,

        [EnumMember]
        Integral = 2,

        [EnumMember]
        Loronix = 3,

        [EnumMember]
        VideoEdge = 4,

        [EnumMember]
        Nextiva = 5,

        [EnumMember]
        Sony = 6,

        [EnumMember]
        OnSSI = 7,

        [EnumMember]
        Panasonic = 8,

        /// <summary>
        /// A protocol added before Unknown would renumber it.
        /// </summary>
        [EnumMember]
        Unknown = 9
    }
}
