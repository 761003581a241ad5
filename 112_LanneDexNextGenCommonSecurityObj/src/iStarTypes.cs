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

        [EnumMember]
        iStarUltraLite16,
        [EnumMember]
        iStarUltraLite16En
    }
}
