/*
 * Names the iSTAR controller family. Members count implicitly from Unknown = 0 to
 * iStarUltraLite16En = 14, then are pinned from 15 to 30, with 26 unused.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum iStarTypes
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        iStarClassic,
        [EnumMember]
        iStarPro,
        [EnumMember]
        iStarEx,
        [EnumMember]
        iStarEdge,
        [EnumMember]
        iStarProEn,
        [EnumMember]
        iStarUltra,
        [EnumMember]
        iStarUltraEn,
        [EnumMember]
        iStarBridge,
        [EnumMember]
        iStarVideo,
        [EnumMember]
        iStarVideoEn,
        [EnumMember]
        iStarUltraLite,
        [EnumMember]
        iStarUltraLiteEn,

        /// <summary>
        /// Implicitly 13 and 14. A member inserted above them would push iStarUltraLite16En to 15
        /// and clash with Classic.
        /// </summary>
        [EnumMember]
        iStarUltraLite16,
        [EnumMember]
        iStarUltraLite16En,
        // names that callers use (107, 113)
        [EnumMember]
        Classic = 15,
        [EnumMember]
        Galactic = 16,
        [EnumMember]
        IStar = 17,
        [EnumMember]
        IStarAtlas = 18,
        /// <summary>
        /// None (19) and Unknown (0) are separate, and a default value reads as Unknown. Classic
        /// (15) likewise differs from iStarClassic (1), so a test for one misses the other.
        /// </summary>
        [EnumMember]
        None = 19,
        [EnumMember]
        Ultra1 = 20,
        [EnumMember]
        Ultra2 = 21,
        [EnumMember]
        iStarDC = 22,
        [EnumMember]
        iStarDP = 23,
        [EnumMember]
        iStarEJ = 24,
        [EnumMember]
        iStarEP = 25,
        [EnumMember]
        iStarFrancium = 27,
        [EnumMember]
        iStarGalaxy = 28,
        [EnumMember]
        iStarXK = 29,
        [EnumMember]
        iStarXP = 30,
    }
}
