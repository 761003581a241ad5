/*
 * Reports an input's monitor state. Members 0–6 run implicitly and the rest are pinned at 8,
 * 10–12, 16 and 17, leaving 7, 9 and 13–15 unused.
 */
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
        AlarmArmedSysOut = 8,
        [EnumMember]
        BypassData = 10,
        /// <summary>
        /// Inactive (11) and Active (1) are separate members, so a check for one does not cover the
        /// other.
        /// </summary>
        [EnumMember]
        Inactive = 11,
        [EnumMember]
        Masked = 12,
        [EnumMember]
        Shorted = 16,
        [EnumMember]
        ShuntIn = 17,
    }
}
