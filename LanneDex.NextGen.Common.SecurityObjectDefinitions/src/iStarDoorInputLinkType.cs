/*
 * Door input link kinds, carried as data-contract enum members. Every member has an explicit value
 * from 0 to 11 with no gaps, so reordering the declarations leaves each number unchanged.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum iStarDoorInputLinkType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        GeneralLockRelease = 1,
        [EnumMember]
        BondSensor = 2,
        [EnumMember]
        LatchBolt = 3,
        [EnumMember]
        CamSensor = 4,
        [EnumMember]
        DSMSideA = 5,
        [EnumMember]
        DSMSideB = 6,
        [EnumMember]
        RTEAUX = 7,
        [EnumMember]
        FireAlarmLockRelease = 8,
        [EnumMember]
        CrashBarLockRelease = 9,
        [EnumMember]
        KeyOverrideSwitchLockRelease = 10,
        [EnumMember]
        PowerFailureLockRelease = 11
    }
}
