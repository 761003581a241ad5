/*
 * Reader monitoring states, carried as data-contract enum members; the values before Ignored are
 * implicit and count up from Unknown = 0, so inserting a member there would renumber every member
 * after it.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum ReaderMonitorState
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        CommFail,
        [EnumMember]
        Tampered,
        [EnumMember]
        Normal,
        [EnumMember]
        MotorStall,
        [EnumMember]
        PIMTamper,
        [EnumMember]
        LowBattery,
        [EnumMember]
        ManualLockOverride,
        [EnumMember]
        PushButton,
        [EnumMember]
        AperioKeyCylinderOverride,
        [EnumMember]
        AperioLockStateLocked,
        /// <summary>
        /// Ends the implicit run at 11; Ignored and Inactive below are pinned to 18 and 19, leaving
        /// 12 to 17 without a name.
        /// </summary>
        [EnumMember]
        AperioLockStateJammed,
        // names that callers use (038, 113)
        [EnumMember]
        Ignored = 18,
        [EnumMember]
        Inactive = 19,
    };
}
