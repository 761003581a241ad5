/*
 * Holds the outcome of a reverse read in a byte-backed enum, so every value must stay within
 * 0–255. Members 0–5 run implicitly, and the rest are pinned at 10, 13, 14 and 16.
 */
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
        None = 10,
        [EnumMember]
        NotUsed = 13,
        [EnumMember]
        PROX_RAW = 14,
        [EnumMember]
        v13_ReverseField = 16,
    }
}
