/*
 * Two enums of numeric codes, one for IP address families and one for door component roles.
 * Members carry EnumMember, so data contract serialization writes them by name and renaming a
 * member changes what is serialized.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum IPAddressFamily
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        IPV4 = 1,
        [EnumMember]
        IPV6 = 2,
        // names that callers use (107, 113)
        [EnumMember]
        AlwaysIPV4 = 3,
        [EnumMember]
        IPv4OnlyHost = 5,
        [EnumMember]
        Undefined = 9,
        [EnumMember]
        Unspecified = 10,
    }

    /// <summary>
    /// Numbering starts at 1, so a default-initialized value (0) matches no named member.
    /// </summary>
    public enum IPACMDoorComponentType
    {
        [EnumMember]
        DoorLock = 1,
        [EnumMember]
        DoorSwitch = 2,
        [EnumMember]
        RequestToExit = 3,
        [EnumMember]
        EntranceReader = 4,
        [EnumMember]
        ExitReader = 5,
        // names that callers use (107)
    }
}
