/*
 * Names the kinds of input as a data contract enum that DataContractSerializer writes and reads by
 * member name, because no EnumMember here sets a Value. The members from Unknown to CPNIAlarm take
 * implicit values 0 to 37, and ACMainsPower goes on at 38, so the implicit and explicit blocks
 * never overlap. From there every number is written out, so moving lines keeps each value, but
 * renaming a member changes the text that is serialized. Some numbers in the explicit run have no
 * member, and an int cast to one of those gives a value that Enum.IsDefined rejects. Unknown is 0,
 * so a field that is never set reads as Unknown.
 */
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
        // names that callers use (105, 107, 113)
        [EnumMember]
        ACMainsPower = 38,
        /// <summary>
        /// ACMonitor follows ACMainsPower at 38 and 39. Every value from here on is explicit, so a
        /// member inserted between two lines does not shift the numbers of the members below it.
        /// </summary>
        [EnumMember]
        ACMonitor = 39,
        [EnumMember]
        ADA = 40,
        [EnumMember]
        ALERT = 41,
        [EnumMember]
        ANSIExtended = 42,
        [EnumMember]
        APBFindArea = 43,
        [EnumMember]
        APBViolation = 44,
        /// <summary>
        /// APCINPUT (45) and ApcInput (57) differ only by case. They stay distinct only under
        /// case-sensitive name matching, such as Enum.Parse without ignoreCase.
        /// </summary>
        [EnumMember]
        APCINPUT = 45,
        [EnumMember]
        AcFail = 46,
        [EnumMember]
        Accepted = 47,
        [EnumMember]
        AccessDenied = 48,
        [EnumMember]
        AccessGranted = 49,
        [EnumMember]
        AccessRequest = 50,
        [EnumMember]
        AccessRequired = 51,
        [EnumMember]
        Alarm = 52,
        [EnumMember]
        AlarmReset = 53,
        [EnumMember]
        AntiPassback = 54,
        [EnumMember]
        ApcCommFailure = 55,
        [EnumMember]
        ApcDetector = 56,
        [EnumMember]
        ApcInput = 57,
        [EnumMember]
        ApcPowerFail = 58,
        [EnumMember]
        ApcTamper = 59,
        [EnumMember]
        AperioHub = 60,
        [EnumMember]
        Aux1 = 61,
        [EnumMember]
        BadWaterControl = 62,
        [EnumMember]
        Badge = 63,
        [EnumMember]
        Badge125khz = 64,
        [EnumMember]
        BatteryOk = 65,
        [EnumMember]
        Blank = 66,
        [EnumMember]
        BleachTank = 67,
        [EnumMember]
        BlockDoorzoneKeypress = 68,
        [EnumMember]
        BlockHardwareTrigger = 69,
        [EnumMember]
        BlockKeypress = 70,
        [EnumMember]
        BlockModelTest = 71,
        [EnumMember]
        BlockSoftwareTrigger = 72,
        [EnumMember]
        BoardCommFail = 73,
        [EnumMember]
        BondBeam = 74,
        /// <summary>
        /// BondSensorInput (75) is a separate value from BondSensor (2), so a check against one
        /// never matches the other.
        /// </summary>
        [EnumMember]
        BondSensorInput = 75,
        [EnumMember]
        ButtonDirect = 76,
        [EnumMember]
        CHANGE = 77,
        [EnumMember]
        CSNC32Encoder = 78,
        [EnumMember]
        CardReaderADA = 79,
        [EnumMember]
        CardReaderAlarm = 80,
        [EnumMember]
        CardReaderDoor = 81,
        [EnumMember]
        CardReaderError = 82,
        [EnumMember]
        CardReaderRequestToExit = 83,
        [EnumMember]
        CardReaderTamper = 84,
        [EnumMember]
        ChallengeResetInput = 85,
        [EnumMember]
        Circuit = 86,
        /// <summary>
        /// Control is 88, right after Circuit at 86. Because 87 is not a member, an input type
        /// stored as 87 casts to a value that Enum.IsDefined rejects.
        /// </summary>
        [EnumMember]
        Control = 88,
        [EnumMember]
        ControlledInput = 89,
        [EnumMember]
        ControllerBatteryLow = 90,
        /// <summary>
        /// ControllerTamper jumps from ControllerBatteryLow's 90 to 96, which leaves 91 to 95
        /// without a member.
        /// </summary>
        [EnumMember]
        ControllerTamper = 96,
        [EnumMember]
        CrashBarAuxInput = 97,
        [EnumMember]
        CrashBarInput = 98,
        [EnumMember]
        Current4_20mADual = 99,
        [EnumMember]
        Current4_20mASingle = 100,
        [EnumMember]
        DIE = 101,
        [EnumMember]
        DIE_AND_REX = 102,
        [EnumMember]
        DIE_OR_REX = 103,
        [EnumMember]
        DOOR_MONITOR = 104,
        /// <summary>
        /// After DOOR_MONITOR at 104 the run resumes at 108, so 105 to 107 are not members.
        /// DOOR_MONITOR (104) and DoorMonitor (117) are different values.
        /// </summary>
        [EnumMember]
        DURESS_ALARM = 108,
        /// <summary>
        /// Default is an ordinary member with value 109. It is not default(InputTypes), which is
        /// Unknown (0).
        /// </summary>
        [EnumMember]
        Default = 109,
        [EnumMember]
        Disable = 110,
        [EnumMember]
        Door = 111,
        [EnumMember]
        DoorContact = 112,
        [EnumMember]
        DoorGateExitSwitch = 113,
        [EnumMember]
        DoorInput = 114,
        [EnumMember]
        DoorLockCoverSense = 115,
        [EnumMember]
        DoorMagnet = 116,
        [EnumMember]
        DoorMonitor = 117,
        [EnumMember]
        DoorOpenedTooLong = 118,
        [EnumMember]
        DoorOpenedTooLongInReader = 119,
        [EnumMember]
        DoorPosition = 120,
        [EnumMember]
        DoorReader1Tamper = 121,
        [EnumMember]
        DoorReader2Tamper = 122,
        [EnumMember]
        DoorRex = 123,
        [EnumMember]
        DoorSensor = 124,
        [EnumMember]
        DoorSideACircuit = 125,
        [EnumMember]
        DoorSideBCircuit = 126,
        [EnumMember]
        DoorState = 127,
        [EnumMember]
        DoorSupervised = 128,
        [EnumMember]
        DualPeriod = 129,
        [EnumMember]
        Duress = 130,
        /// <summary>
        /// The underscores stay in the name, and since EnumMember has no Value, EGate_Exit is also
        /// the exact text the serializer writes.
        /// </summary>
        [EnumMember]
        EGate_Exit = 131,
        [EnumMember]
        EGate_FireAlarm = 132,
        [EnumMember]
        EGate_Override = 133,
        [EnumMember]
        EGate_RestartGate = 134,
        [EnumMember]
        ELC = 135,
        [EnumMember]
        ElevatorAllowedFindEmergency = 136,
        /// <summary>
        /// Error is 138, after ElevatorAllowedFindEmergency at 136, which leaves 137 unassigned.
        /// </summary>
        [EnumMember]
        Error = 138,
        [EnumMember]
        EthernetStatus = 139,
        [EnumMember]
        ExceedMaxTime = 140,
        [EnumMember]
        Exit = 141,
        [EnumMember]
        ExitRequest = 142,
        [EnumMember]
        External = 143,
        [EnumMember]
        Fault = 144,
        [EnumMember]
        Fire = 145,
        [EnumMember]
        FireAlarm = 146,
        [EnumMember]
        FloorButton = 147,
        /// <summary>
        /// FloorSelectInput1 to FloorSelectInput4 take the consecutive values 148 to 151. The digit
        /// in each name is part of the name only and is not its value.
        /// </summary>
        [EnumMember]
        FloorSelectInput1 = 148,
        [EnumMember]
        FloorSelectInput2 = 149,
        [EnumMember]
        FloorSelectInput3 = 150,
        [EnumMember]
        FloorSelectInput4 = 151,
        [EnumMember]
        Forgive = 152,
        [EnumMember]
        GCTamper = 153,
        [EnumMember]
        Generic = 154,
        [EnumMember]
        HoldupDuress = 155,
        [EnumMember]
        HoldupLevel = 156,
        [EnumMember]
        HoldupMomentary = 157,
        [EnumMember]
        HoldupPair = 158,
        [EnumMember]
        HoldupPulsed = 159,
        /// <summary>
        /// INTRUSION (160) has no numeric link to IntrusionZone (16) or IntrusionZoneProtected
        /// (17). A comparison against one never matches the others.
        /// </summary>
        [EnumMember]
        INTRUSION = 160,
        [EnumMember]
        IOModule = 161,
        [EnumMember]
        ISC = 162,
        [EnumMember]
        ISTAREvent = 163,
        [EnumMember]
        Ignore = 164,
        [EnumMember]
        InReaderLockTamper = 165,
        [EnumMember]
        InReaderREX = 166,
        [EnumMember]
        Inactive = 167,
        [EnumMember]
        InboundInput = 168,
        [EnumMember]
        InhibitedDualPeriod = 169,
        [EnumMember]
        InhibitedDualPeriodY5501 = 170,
        [EnumMember]
        Input = 171,
        [EnumMember]
        InputDoorForcedOpen = 172,
        [EnumMember]
        InputDoorHeldOpen = 173,
        [EnumMember]
        InputDoorLockedOpen = 174,
        [EnumMember]
        InputEntranceSecurity = 175,
        [EnumMember]
        InputExitSecurity = 176,
        [EnumMember]
        InputUnassigned = 177,
        [EnumMember]
        InterlockSingle = 178,
        [EnumMember]
        Internal = 179,
        /// <summary>
        /// Local resumes at 183 after Internal at 179, so 180 to 182 have no member.
        /// </summary>
        [EnumMember]
        Local = 183,
        [EnumMember]
        LocalWithPAS = 184,
        [EnumMember]
        LockTamper = 185,
        /// <summary>
        /// MagStripe at 187 leaves 186 unassigned after LockTamper at 185.
        /// </summary>
        [EnumMember]
        MagStripe = 187,
        [EnumMember]
        Maintenance = 188,
        [EnumMember]
        MechanicalTamperThuramont = 189,
        [EnumMember]
        Momentary = 190,
        /// <summary>
        /// The figures in Momentary110mS and Momentary40mS are part of the names only. Their values
        /// are 191 and 192.
        /// </summary>
        [EnumMember]
        Momentary110mS = 191,
        [EnumMember]
        Momentary40mS = 192,
        [EnumMember]
        MomentaryEmergency = 193,
        [EnumMember]
        Monitored = 194,
        [EnumMember]
        Motion_Detector_1 = 195,
        [EnumMember]
        NonAlarmPulsedHighThuramont = 196,
        [EnumMember]
        NonAlarmPulsedHighY5501 = 197,
        [EnumMember]
        NonAlarmPulsedLowThuramont = 198,
        [EnumMember]
        NonAlarmPulsedLowY5501 = 199,
        /// <summary>
        /// None is 200, not 0, so a zero-filled or unset field reads as Unknown rather than None.
        /// NoneInput, NotAssigned, NotDefined and Undefined are each a further distinct value.
        /// </summary>
        [EnumMember]
        None = 200,
        [EnumMember]
        NoneInput = 201,
        [EnumMember]
        Normal = 202,
        [EnumMember]
        NotAssigned = 203,
        [EnumMember]
        NotDefined = 204,
        [EnumMember]
        NotSupervised = 205,
        [EnumMember]
        OnBoardSensor0 = 206,
        [EnumMember]
        OnBoardSensor1 = 207,
        [EnumMember]
        OrderedEmergency = 208,
        [EnumMember]
        OrderedForDoorStatus = 209,
        [EnumMember]
        OrderedForLockStatusClosed = 210,
        [EnumMember]
        OrderedForLockStatusOpen = 211,
        [EnumMember]
        OrderedForRen = 212,
        [EnumMember]
        OrderedForRexNegative = 213,
        [EnumMember]
        OrderedForRexPositive = 214,
        [EnumMember]
        Other = 215,
        [EnumMember]
        OutReaderDoorPosition = 216,
        [EnumMember]
        OutReaderLockTamper = 217,
        [EnumMember]
        PIMTamper = 218,
        [EnumMember]
        PIV_IReader_UPEK = 219,
        [EnumMember]
        PIV_I_Reader = 220,
        [EnumMember]
        PanelTamper = 221,
        [EnumMember]
        Panic = 222,
        [EnumMember]
        PanicAlarm = 223,
        [EnumMember]
        PanicTest = 224,
        [EnumMember]
        PermanentEmergency = 225,
        [EnumMember]
        PoolAssignment = 226,
        [EnumMember]
        Protection = 227,
        [EnumMember]
        PsychonicAlert = 228,
        [EnumMember]
        READER_TO_EXIT = 229,
        /// <summary>
        /// REX (230), RexInput (247), DoorRex (123) and InReaderREX (166) are four different
        /// values, and a test for one matches none of the others.
        /// </summary>
        [EnumMember]
        REX = 230,
        [EnumMember]
        REX_1 = 231,
        [EnumMember]
        REX_2 = 232,
        [EnumMember]
        REditInput = 233,
        /// <summary>
        /// RTE (234) is separate from RTEAUX (28) and RequestToExit (9).
        /// </summary>
        [EnumMember]
        RTE = 234,
        [EnumMember]
        Reader = 235,
        [EnumMember]
        ReaderTamperInput = 236,
        [EnumMember]
        ReaderTamperThuramont = 237,
        [EnumMember]
        Regular = 238,
        [EnumMember]
        Relay = 239,
        [EnumMember]
        Reqtoexit = 240,
        /// <summary>
        /// RequestToExitInput (241) and Reqtoexit (240) are neighbours but not aliases. Each name
        /// maps back to its own number, and ToString returns that name.
        /// </summary>
        [EnumMember]
        RequestToExitInput = 241,
        [EnumMember]
        RequestToLeave = 242,
        [EnumMember]
        Request_to_Exit_Break_Glass_1 = 243,
        [EnumMember]
        Request_to_Exit_Break_Glass_2 = 244,
        [EnumMember]
        Request_to_Exit_Push_Bar_Bottom_Push_Bar_Bottom = 245,
        [EnumMember]
        Request_to_Exit_Push_Bar_Sensor_Top_Push_Bar_Top = 246,
        [EnumMember]
        RexInput = 247,
        [EnumMember]
        SECURITYINPUT = 248,
        [EnumMember]
        SecondaryDoorOpenTooLong = 249,
        [EnumMember]
        SecondaryDoorOpenTooLongInReader = 250,
        [EnumMember]
        SecondaryDoorOpenTooLongOutReader = 251,
        [EnumMember]
        Sequence = 252,
        [EnumMember]
        SimpleBadgeReader = 253,
        [EnumMember]
        Standard = 254,
        /// <summary>
        /// Status is 255, the largest value that fits in a byte. Supervised at 256 and every member
        /// after it need the int underlying type; narrowing 256 to a byte in an unchecked context
        /// yields 0, which reads as Unknown.
        /// </summary>
        [EnumMember]
        Status = 255,
        [EnumMember]
        Supervised = 256,
        [EnumMember]
        SupervisedAlarm = 257,
        [EnumMember]
        Supervised_NoControl_Resistor = 258,
        [EnumMember]
        Switch = 259,
        /// <summary>
        /// TI_iSTAR_INPUT is 261, after Switch at 259, so 260 is not a member.
        /// </summary>
        [EnumMember]
        TI_iSTAR_INPUT = 261,
        [EnumMember]
        TemperatureSensor = 262,
        [EnumMember]
        TimedPulseInput = 263,
        [EnumMember]
        Undefined = 264,
        [EnumMember]
        Universal = 265,
        [EnumMember]
        VariableResistor = 266,
        [EnumMember]
        VisitorInput = 267,
        [EnumMember]
        WatchingID = 268,
        [EnumMember]
        WaveIDBadgeReader = 269,
        /// <summary>
        /// The digits in the Wiegand members belong to the names only: Wiegand004 is 270 and
        /// Wiegand32 is 276. The members are ordered by the text of their names, not by the numbers
        /// the names show.
        /// </summary>
        [EnumMember]
        Wiegand004 = 270,
        [EnumMember]
        Wiegand01 = 271,
        [EnumMember]
        Wiegand029 = 272,
        [EnumMember]
        Wiegand04 = 273,
        [EnumMember]
        Wiegand128 = 274,
        [EnumMember]
        Wiegand24 = 275,
        [EnumMember]
        Wiegand32 = 276,
        [EnumMember]
        Wiegand75 = 277,
        [EnumMember]
        XSGLASS = 278,
        /// <summary>
        /// brdTamper begins with a lowercase letter and is kept as written, so a case-sensitive
        /// name lookup needs the lowercase b.
        /// </summary>
        [EnumMember]
        brdTamper = 279,
        /// <summary>
        /// iSTARInput is 281, after brdTamper at 279, which leaves 280 unassigned. iSTARInput and
        /// TI_iSTAR_INPUT are different values.
        /// </summary>
        [EnumMember]
        iSTARInput = 281,
        // an input released from its door (107)
        [EnumMember]
        MaskedOut = 282,
        // door-role inputs that ArmInput/DisArmInput (107) leave out of arming
        [EnumMember]
        EntryRequest = 283,
        /// <summary>
        /// DoorStatus (284) is neither DoorState (127) nor DoorPosition (120). Each is its own
        /// member.
        /// </summary>
        [EnumMember]
        DoorStatus = 284,
        [EnumMember]
        ForcedorHeldDoor = 285,
        [EnumMember]
        HeldDoor = 286,
        /// <summary>
        /// ForcedorHeldDoor (285) is a value of its own. HeldDoor and ForcedDoor follow at 286 and
        /// 287, so code that handles all three has to name each one.
        /// </summary>
        [EnumMember]
        ForcedDoor = 287,
        /// <summary>
        /// LockStatus at 288 is followed only by OutboundInput at 289, so a member appended after
        /// OutboundInput without a value gets 290.
        /// </summary>
        [EnumMember]
        LockStatus = 288,
        // the outbound input an apC door claims (113 ApcDoor)
        [EnumMember]
        OutboundInput = 289,

    }
}
