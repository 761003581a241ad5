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
        // names that callers use (113)
        [EnumMember]
        Armable = 3,
        [EnumMember]
        NotArmable = 4,
    };
}
