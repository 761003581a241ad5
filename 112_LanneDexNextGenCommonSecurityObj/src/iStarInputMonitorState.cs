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
        UpdateDisabled,
        // names that callers use (107, 113)
        [EnumMember]
        AlarmArmed = 7,
        [EnumMember]
        AlarmArmedSysOut = 8,
        [EnumMember]
        Armed = 9,
        [EnumMember]
        BypassData = 10,
        [EnumMember]
        Inactive = 11,
        [EnumMember]
        Masked = 12,
        [EnumMember]
        Normal = 13,
        [EnumMember]
        OpenShortOrMissing = 14,
        [EnumMember]
        Secure = 15,
        [EnumMember]
        Shorted = 16,
        [EnumMember]
        ShuntIn = 17,
        [EnumMember]
        Unarmed = 18,
        [EnumMember]
        Undetermined = 19,
    }
}
