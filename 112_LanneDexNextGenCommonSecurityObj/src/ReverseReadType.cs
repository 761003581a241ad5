using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum ReverseReadType : byte
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        ReverseReadGood,
        [EnumMember]
        ReverseReadIgnored,
        [EnumMember]
        ReverseReadDuress,
        [EnumMember]
        ReverseReadBad,
        [EnumMember]
        ReverseReadMustUse,
        // names that callers use (045, 107, 113)
        [EnumMember]
        Bad = 6,
        [EnumMember]
        Duress = 7,
        [EnumMember]
        Ignore = 8,
        [EnumMember]
        MustUse = 9,
        [EnumMember]
        None = 10,
        [EnumMember]
        Normal = 11,
        [EnumMember]
        NotAllowed = 12,
        [EnumMember]
        NotUsed = 13,
        [EnumMember]
        PROX_RAW = 14,
        [EnumMember]
        Use = 15,
        [EnumMember]
        v13_ReverseField = 16,
    }
}
