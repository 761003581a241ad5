/*
 * Reports whether a reader's security key is detected. None (3) and Unknown (0) are distinct
 * values, so a test for one misses the other.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum ReaderSecurityKey
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Detected,
        [EnumMember]
        NotDetected,
        // names that callers use (113)
        [EnumMember]
        None = 3,
    };
}
