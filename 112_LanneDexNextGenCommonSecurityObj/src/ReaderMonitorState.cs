using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Members are numbered implicitly from Unknown = 0, so inserting a value shifts every later
    /// number; append new states at the end instead.
    /// </summary>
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
        [EnumMember]
        AperioLockStateJammed,
        // names that callers use (038, 046, 107, 113)
        [EnumMember]
        Alarm = 12,
        [EnumMember]
        CommunicationFail = 13,
        [EnumMember]
        CommunicationFailed = 14,
        [EnumMember]
        CommunicationUnknown = 15,
        [EnumMember]
        Disabled = 16,
        [EnumMember]
        Fault = 17,
        [EnumMember]
        Ignored = 18,
        [EnumMember]
        Inactive = 19,
        [EnumMember]
        KeyCylinderOverride = 20,
        [EnumMember]
        KeyCylinderPresented = 21,
        [EnumMember]
        LockStateJammed = 23,
        [EnumMember]
        LockStateLocked = 24,
        [EnumMember]
        Offline = 25,
        [EnumMember]
        Ok = 26,
        [EnumMember]
        Online = 27,
        [EnumMember]
        OnlineLowBatt = 28,
        [EnumMember]
        PIMLowBattery = 29,
        [EnumMember]
        PIMManualLockOverride = 30,
        [EnumMember]
        PIMMotorStall = 31,
        [EnumMember]
        PIMPushButton = 32,
        [EnumMember]
        PushButtonAlert = 33,
        [EnumMember]
        Reader_CommFail = 34,
        [EnumMember]
        Reader_Normal = 35,
        [EnumMember]
        Reader_Tampered = 36,
        [EnumMember]
        Reader_Unknown = 37,
        [EnumMember]
        Secure = 38,
        [EnumMember]
        Tamper = 39,
        [EnumMember]
        iStarAperioReader_Jammed = 40,
        [EnumMember]
        iStarAperioReader_KeyCylinderOverride = 41,
        [EnumMember]
        iStarAperioReader_Locked = 42,
        [EnumMember]
        iStarPIM485_Reader_Low_Battery = 43,
        [EnumMember]
        iStarPIM485_Reader_Manual_Lock_Override = 44,
        [EnumMember]
        iStarPIM485_Reader_Motor_Stall = 45,
        [EnumMember]
        iStarPIM485_Reader_PIM_Tamper = 46,
        [EnumMember]
        iStarPIM485_Reader_PushButton = 47,
    };
}
