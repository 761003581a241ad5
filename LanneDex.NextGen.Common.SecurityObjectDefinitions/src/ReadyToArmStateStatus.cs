/*
 * Gives the ready-to-arm state. Unknown takes 0 implicitly, so a default or unset value reads as
 * Unknown.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum ReadyToArmStateStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        ReadyToArm,
        [EnumMember]
        NotReadyToArm,
    };
}
