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
        ReverseReadMustUse
    }
}
