using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Used when initialising the type of the input.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum InputTypes
    {
        /// <remarks/>
        [EnumMember]
        Unknown,

        /// <remarks/>
        [EnumMember]
        DoorSwitch,

        /// <remarks/>
        [EnumMember]
        BondSensor,

        /// <remarks/>
        [EnumMember]
        Auxiliary,

        /// <remarks/>
        [EnumMember]
        Tamper,

        /// <remarks/>
        [EnumMember]
        CommFail,

        /// <remarks/>
        [EnumMember]
        General,

        /// <remarks/>
        [EnumMember]
        BatteryLow,

        /// <remarks/>
        [EnumMember]
        PowerFail,

        /// <remarks/>
        [EnumMember]
        RequestToExit,

        /// <remarks/>
        [EnumMember]
        Elevator,

        /// <remarks/>
        [EnumMember]
        ElevatorButton,

        /// <remarks/>
        [EnumMember]
        FAISupervisionState,

        /// <remarks/>
        [EnumMember]
        FAIRelayControl,

        /// <remarks/>
        [EnumMember]
        FAIKeySupervision,

        /// <remarks/>
        [EnumMember]
        OnboardBatteryLow,

        /// <remarks/>
        [EnumMember]
        IntrusionZone,

        /// <remarks/>
        [EnumMember]
        IntrusionZoneProtected ,
        
        /// <remarks/>
        [EnumMember]
        SchlageWirelessTamper,

        /// <remarks/>
        [EnumMember]
        SchlageWirelessCommFail,

        /// <remarks/>
        [EnumMember]
        SchlageWirelessMotorStall,

        /// <remarks/>
        [EnumMember]
        SchlageWirelessLowBattery,

        /// <remarks/>
        [EnumMember]
        SchlageWirelessManualLockOverride,

        /// <remarks/>
        [EnumMember]
        SchlageWirelessPushButton,

        /// <remarks/>
        [EnumMember]
        LatchBolt,

        /// <remarks/>
        [EnumMember]
        CamSensor,

        /// <remarks/>
        [EnumMember]
        DSMSideA,

        /// <remarks/>
        [EnumMember]
        DSMSideB,

        /// <remarks/>
        [EnumMember]
        RTEAUX,

        /// <remarks/>
        [EnumMember]
        FireAlarmLockRelease,

        /// <remarks/>
        [EnumMember]
        CrashBarLockRelease,

        /// <remarks/>
        [EnumMember]
        KeyOverrideSwitchLockRelease,

        /// <remarks/>
        [EnumMember]
        PowerFailureLockRelease,

        /// <remarks/>
        [EnumMember]
        GeneralLockRelease,
        
        /// <remarks/>
        [EnumMember]
        AperioLockStateLocked,

        /// <remarks/>
        [EnumMember]
        AperioLockStateJammed,

        /// <remarks/>
        [EnumMember]
        AperioKeyCylinderOverride,

        /// <remarks/>
        [EnumMember]
        CPNIAlarm,
    }
}
