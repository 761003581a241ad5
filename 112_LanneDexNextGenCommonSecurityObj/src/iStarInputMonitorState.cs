using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum iStarInputMonitorState
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Active,
        [EnumMember]
        ArmedEnabled,
        [EnumMember]
        DisarmedEnabled,
        [EnumMember]
        SupervisionError,
        [EnumMember]
        Disabled,
        [EnumMember]
        UpdateDisabled
    }
}
