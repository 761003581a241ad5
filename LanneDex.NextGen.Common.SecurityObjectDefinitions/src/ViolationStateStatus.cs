/*
 * Records violation state as Unknown = 0, NotViolated = 1 or Violated = 2, so a default value
 * reads as Unknown.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum ViolationStateStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        NotViolated,
        [EnumMember]
        Violated,
        // names that callers use (113)
    }
}
