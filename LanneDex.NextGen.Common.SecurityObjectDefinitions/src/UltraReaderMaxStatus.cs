/*
 * Distinguishes Ultra8Reader from Ultra16Reader. Unknown is -1, so a zeroed or default value reads
 * as Ultra8Reader, not Unknown.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum UltraReaderMaxStatus
    {
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        Ultra8Reader = 0,
        [EnumMember]
        Ultra16Reader = 1,
        // names that callers use (113)
        [EnumMember]
        NoReader = 2,
    };
}
