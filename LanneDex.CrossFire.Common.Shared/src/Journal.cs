/*
 * Defines the shared vocabulary used by the journal and query code. It holds numeric codes for
 * object states, system errors and system activities, small index numbers for the XML fields of
 * each kind of journal message, option sets for query operators and property flags, and three
 * field-only structs for log management. None of the types contains logic. Each one is an enum or
 * a struct of public fields, so their behaviour depends only on how callers store, compare and
 * cast the numbers. Most members have explicit values, so the integer is the member's identity.
 * Changing a member's number changes the meaning of any integer that has already been stored or
 * exchanged; adding a member with an unused number does not.
 */
using System;
using System.Data;
using LanneDex.CrossFire.Common.Core;



namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// State codes are matched by their exact integer value. No member has the value 0, so
    /// default(JournalLogStateCode), or a field that was never set, holds an unnamed value whose
    /// ToString() returns "0". The member None is 65538, not 0. Casting a stored number that
    /// matches no member still succeeds and prints as digits, so Enum.IsDefined is how to tell a
    /// known code from an unknown one.
    /// </summary>
    public enum JournalLogStateCode
    {
        None = 65538,
        Active = 131074,
        Inactive = 196610,
        MomentaryActive = 262146,
        Online = 327682,
        Offline = 393218,
        Supervision = 458755,
        GroundedLoop = 524291,
        ShortedLoop = 589827,
        OpenLoop = 655363,
        Fault = 720898,
        Locked = 786434,
        Unlocked = 851970,
        Secured = 917506,
        Armed = 983042,
        Disarmed = 1048578,
        Neutral = 1114114,
        ActiveInTimeSpec = 1179650,
        ActiveOutsideTimeSpec = 1245186,
        ADAUnlocked = 1310722,
        Reader1 = 1376259,
        Reader2 = 1441795,
        DoorSwitchMonitor = 1507331,
        DoorLatchMonitor = 1572867,
        RequestToExit = 1638400,
        DoorForced = 1703938,
        DoorHeld = 1769474,
        Admit = 1835010,
        Reject = 1900546,
        VisitorAdmit = 1966083,
        VisitorReject = 2031619,
        NoticedAdmit = 2097155,
        NoticedReject = 2162691,
        Map = 2228224,
        Duress = 2293763,
        CommPort = 2359299,
        Tamper = 2424835,
        PowerFailure = 2490369,
        CommunicationsFailure = 2555904,
        CommunicationsRestored = 2621440,
        PowerRestored = 2686977,
        TamperCleared = 2752513,
        DoorClosed = 2818050,
        DoorOpen = 2883586,
        SupervisionCleared = 2949121,
        GroundedLoopCleared = 3014657,
        ShortedLoopCleared = 3080193,
        OpenLoopCleared = 3145729,
        FaultCleared = 3211265,
        Acknowledge = 3276803,
        MomentaryUnlock = 3342338,
        ResetActions = 3407875,
        AreaEnterEvent = 3473410,
        AreaExitEvent = 3538946,
        DoorEnterArea = 3604482,
        DoorExitArea = 3670018,
        ControlledAccess = 3735554,
        UncontrolledAccess = 3801090,
        Elevator = 3866624,
        ElevatorFloor = 3932160,
        ConnectionFailure = 3997697,
        AssetOverdue = 4063233,
        EventAckOverdue = 4128769,
        InDirectionalInput = 4194307,
        OutDirectionalInput = 4259843,
        Stationary = 4325379,
        Portable = 4390914,
        UnauthorizedPortable = 4456449,
        Notice = 4521987,
        UnauthorizedNoticed = 4587523,
        AssetReject = 4653057,
        AssetAreaEnter = 4718593,
        AssetAreaExit = 4784129,
        Reader3 = 4849665,
        Reader4 = 4915201,
        Reader1_2 = 4980737,
        Reader3_4 = 5046272,
        Reader1_3 = 5111808,
        Reader2_4 = 5177344,
        Reader1_2_3_4 = 5242880,
        Asset_Checkin = 5308417,
        PrinterBufferOverflow = 5373953,
        PrinterAbnormal = 5439489,
        PrinterPaperJam = 5505025,
        PrinterOutOfPaper = 5570561,
        PrinterOffline = 5636097,
        PrinterGeneralError = 5701633,
        PrinterNormal = 5767169,
        PrinterBufferOverflowCleared = 5832705,
        PrinterPaperJamCleared = 5898241,
        PrinterOutOfPaperCleared = 5963777,
        PrinterOnline = 6029313,
        PrinterGeneralErrorCleared = 6094849,
        PinRequired = 6160385,
        PinDisabled = 6225920,
        PrinterPowerOff = 100728833,
        PrinterPowerOn = 6356993,
        PageFailed = 6422529,
        EmailFailed = 6488065,
        ControlZoneModeSecure = 6553601,
        ControlZoneModeAcces = 6619137,
        ControlZoneAccessInput = 6684673,
        ControlZoneSecureInput = 6750209,
        ControlZoneAccessTamper = 6815745,
        ControlZoneSecureTamper = 6881281,
        ControlZoneAccessOutput = 6946817,
        ControlZoneSecureOutput = 7012353,
        ControlZoneViolatedOutput = 7077889,
        ControlZoneInputOffNormal = 7143425,
        ControlZoneInputNormal = 7208961,
        ControlZoneDoorOpen = 7274497,
        ControlZoneDoorClosed = 7340033,
        ControlZoneGeneralInput = 7405569,
        PrimaryCommMethodFail = 120717313,
        SecondaryCommMethodFail = 7536641,
        ControlZoneStateViolated = 7602177,
        ControlZoneNotSecure = 7667713,
        ControlZoneAccessSecureInput = 7733249,
        PrimaryCommMethodFailHost = 7798785,
        SecondaryCommTestRestored = 7864321,
        SlaveMasterCommFail = 7929857,
        SecondaryCommTestFail = 7995393,
        LowBattery = 8060929,
        PrimaryCommMethodRestoredHost = 8126465,
        SecondaryCommMethodRestoredHost = 8192001,
        ClusterSplit = 8257537,
        ClusterNotSplit = 8323073,
        SecondaryCommMethodFailHost = 8388609,
        PanelFull = 8454145,
        PanelNearlyFull = 8519681,
        PanelNotFull = 8585217,
        PanelNotNearlyFull = 8650753,
        AdmitRejectCCTV = 8716289,
        ShuntExpireWarning = 8781825,
        TourStopInput = 8847361,
        TourEndEarly = 8912897,
        TourEndLate = 8978433,
        TourStopReachedOutOfSeq = 9043969,
        TourStopReachedEarly = 9109505,
        TourStopReachedLate = 9175041,
        RadReceiverBatteryFail = 9240577,
        RadReceiverBatteryRestored = 9306113,
        DoorPositionSensor = 9371649,
        LockStatusSensor = 9437185,
        SetEvent = 9502722,
        ResetEvent = 9568258,
        DoorLockOpen = 9633792,
        KeypadCommandIssued = 9699329,
        KeypadCommandEnabled = 9764865,
        KeypadCommandDisabled = 9830401,
        ControlZonenotreadyToSecure = 9895937,
        ControlZoneViolatedOnlyOutput = 9961473,
        ControlZoneNotReadyOnlyOutput = 10027009,
        ControlZoneStateViolatedOnly = 10092545,
        ControlZoneStateNotReadyOnly = 10158081,
        DoorAreaAPB = 10223617,
        DoorAreaTimed_PB = 10289153,
        DoorAreaTailgate = 10354689,
        LowMemory = 10420225,
        CriticallyLowMemory = 10485761,
        IntrusionZoneControlled = 10551297,
        IntrusionZoneArmCheckFailed = 10616833,
        AreaOneOccupant = 10682369,
        AreaMax = 10747905,
        AreaMin = 10813441,
        AreaNeededCard = 10878977,
        AreaAccessOverMax = 10944513,
        AreaAccessUnderMin = 11010049,
        AreaPGroupMax = 11075585,
        AreaPGroupMin = 11141121,
        AreaNonOccupancy = 11206657,
        AreaCountingOnly = 11272193,
        AreaCountingForEvents = 11337729,
        AreaEventsAndAccess = 11403265,
        DoorOpenAlarm = 11468807,
        DoorLockUnsecure = 11534343,
        DoorLockTamper = 11599879,
        BondSensor = 11665409,
        LatchBoltDetector = 11730945,
        CamDetection = 11796481,
        DSMSideB = 11862019,
        FireAlarmLockRelease = 11927553,
        CrashBarLockRelease = 11993089,
        KeyOverrideSwitchLockRelease = 12058625,
        /// <summary>
        /// Enum.GetValues and any sort by value order members by number, not by declaration order.
        /// PowerFailureLockRelease (757761) therefore sorts between Fault (720898) and Locked
        /// (786434), far from the lock-release members declared around it.
        /// </summary>
        PowerFailureLockRelease = 757761,
        CustomAdmit = 12189697,
        CustomReject = 12255233,
        DoorDSMTamper = 12320775,
        GeneralLockRelease = 12386305,
        DSMSideA = 12451841,
        RTEAUX = 12517377,
        PassthrViolation = 12582913,
        PersonnelGroupPassthr = 12648449,
        DoorOpenAlarmClear = 12713985,
        DoorLockUnsecureClear = 12779521,
        DoorLockTamperClear = 12845057,
        DoorDSMTamperClear = 12910593,
        NetVideoAlarmActive = 12976129,
        NetVideoAlarmInActive = 13041665,
        Timeout = 13107202,
        GatewayLowBattery = 13172737,
        GatewayLowBatteryRestored = 13238273,
        NetVideoCommFailure = 13303809,
        NetVideoCommFailureRestored = 13369345,
        iStarDatabaseBackup = 13434881,
        MotorStall = 13500417,
        ISCEnabled = 13565953,
        ISCDisabled = 13631489,
        DataAvailable = 13697025,
        DataNotAvailable = 13762561,
        TroubleAckNeeded = 13828097,
        TroubleAckNotNeeded = 13893633,
        TroubleAbnormal = 13959169,
        EarthNormal = 14024705,
        EarthTrouble = 14090241,
        BatteryNormal = 14155777,
        BatteryTrouble = 14221313,
        ACPowerFail = 14286849,
        ACPowerNormal = 14352385,
        BatteryChargeAbnormal = 14417921,
        BatteryChargeNormal = 14483457,
        DCPowerFail = 14548993,
        DCPowerNormal = 14614529,
        TamperAbnormal = 14680065,
        TamperNormal = 14745601,
        EventQueueEmpty = 14811137,
        EventQueueNotEmpty = 14876673,
        EventQueueFull = 14942209,
        EventQueueOverflow = 15007745,
        EventQueueFailure = 15073281,
        InputStatusIgnored = 15204353,
        OutputStatusIgnored = 15269889,
        InputNormal = 15335425,
        InputAbnormal = 15400961,
        InputCut = 15466497,
        InputLinkOn = 15532033,
        InputLinkOff = 15597569,
        InputShort = 15663105,
        DeniedNotTime = 15728641,
        DeniedUnknown = 15794177,
        DoorLeftOpen = 15859713,
        DoorSwitchCut = 15925249,
        DoorSwitchShorted = 15990785,
        DoorAutoUnlock = 16056321,
        DoorAutoLock = 16121857,
        RTENormal = 16187393,
        RTEAbnormal = 16252929,
        RTECut = 16318465,
        RTEShorted = 16384001,
        InvalidLimitInReader = 16449537,
        InvalidLimitOutReader = 16515073,
        BadLimitInReader = 16580609,
        BadLimitOutReader = 16646145,
        DoorLockByLink = 16711681,
        DoorLockByOperator = 16777217,
        DoorUnlockByOperator = 16842753,
        DoorPulsed = 16908289,
        DoorUnlockByLink = 16973825,
        AutomaticOff = 17039361,
        AutomaticOn = 17104897,
        OnByOperator = 17170433,
        OffByOperator = 17235969,
        PulsedByOperator = 17301505,
        SlowFlashByOperator = 17367041,
        FastFlashByOperator = 17432577,
        MomentarySlowFlashByOperator = 17498113,
        MomentaryFastFlashByOperator = 17563649,
        SlowFlashByLink = 17629185,
        FastFlashByLink = 17694721,
        Acknowledged = 17760261,
        Shunted = 17825794,
        Unshunted = 18874370,
        TimeUpdate = 19922945,
        EntranceReaderEnabled = 20971522,
        EntranceReaderDisabled = 22020098,
        ExitReaderEnabled = 23068674,
        ExitReaderDisabled = 24117250,
        RexEnabled = 25165826,
        RexDisabled = 26214402,
        IStarBatteryLow = 26279937,
        IStarBatteryRestored = 26345473,
        IStarOnboardBatteryLow = 26411009,
        IStarOnboardBatteryRestored = 26476545,
        ClearanceFilterLevel1 = 26542081,
        ClearanceFilterLevel2 = 26607617,
        ClearanceFilterLevel3 = 26673153,
        ClearanceFilterLevel4 = 26738689,
        ClearanceFilterLevel5 = 26804225,
        ClearanceFilterLevel6 = 26869761,
        MotorStallCleared = 26935297,
        LowBatteryCleared = 27000833,
        /// <summary>
        /// ToggleEvent, Enabled and Disabled each sit exactly one away from ManualLockOverride,
        /// ManualLockOverrideCleared and PushButtonOn below. For example, Enabled is 27131906 and
        /// ManualLockOverrideCleared is 27131905. A check must compare the whole value, because a
        /// value that is off by one is a different, valid state.
        /// </summary>
        ToggleEvent = 27066368,
        Enabled = 27131906,
        Disabled = 27197442,
        ManualLockOverride = 27066369,
        ManualLockOverrideCleared = 27131905,
        PushButtonOn = 27197441,
        PushButtonOff = 33554433,
        PIMTamper = 33619969,
        PIMTamperCleared = 33685505,
        EventCleared = 33751045,
        EventClearOverdue = 33816577,
        AperioKeyCylinderOverride = 33882113,
        AperioKeyCylinderOverrideCleared = 33947649,
        AperioLockStateLocked = 34013185,
        AperioLockStateLockedCleared = 34078721,
        AperioLockStateSecured = 34144257,
        AperioLockStateSecuredCleared = 34603009,
        AperioLockStateJammed = 34668545,
        AperioLockStateJammedCleared = 34734081,
        IStarBootImageValid = 34734082,
        IStarBootImageInvalid = 34734083,
        EventAckedAndCleared = 34799621,
        ConditionalAccessEnabled = 34865153,
        ConditionalAccessCleared = 34930689,
        InboundReaderReachConsecutiveRejectLimit = 34996225,
        OutboundReaderReachConsecutiveRejectLimit = 35061761,
        BadPinRetry = 35127297,
        BadPinRetryCleared = 35192833,
        HighAssuranceReaderOperationModeNormal = 35258369,
        HighAssuranceReaderOperationModeElevatedSecure = 35323905,
        //Server UI - HAReader Backup event
        UIUnableToVerifyBackup = 35389441,
        UICurrBackupVerifiedOkay = 35454977,
        UINewBackupVerifiedOkay = 35520513,
        UIImageNoBackupToRestore = 35586049,
        UIImageRestoreFailed = 35651585,
        UIImageRestoreSucceeded = 35717121,
        UIBackupVerifyNotPerformed = 35782657,
        //KGI - HAReader Backup event
        KGIUnableToVerifyBackup = 35848193,
        KGICurrBackupVerifiedOkay = 35913729,
        KGINewBackupVerifiedOkay = 35979265,
        KGIImageNoBackupToRestore = 36044801,
        KGIImageRestoreFailed = 36110337,
        KGIImageRestoreSucceeded = 36175873,
        KGIBackupVerifyNotPerformed = 36241409,
        // members used by callers across the parts, added after the original ones
        Archived = 120717314,
        Created = 120717315,
        Deleted = 120717316,
        Down = 120717317,
        Modified = 120717318,
        Up = 120717319,
        Written = 120717320,
        cpStateCode_MULTIPLE_Binary = 120717336,
        DoorPassageNormal = 120717342,
        CpDoorArmedandOpened = 120717343,
        DoorModePanic = 120717347,
        CpReadersArmed = 120717348,
        CpDoorArmedandClosed = 120717349,
        DoorModePassage = 120717350,
        ChangedObject = 120717351,
        LogEntryAssaLockerDoorNoAccess = 120717358,
        LogEntryAssaLockerDoorNoAccess1 = 120717359,
    }

    /// <summary>
    /// System error codes are matched by exact value, and, as with the state codes, no member is 0.
    /// Many names here also exist in JournalLogSystemActivityCode with different numbers. For
    /// example, JournalLogRestore is 2555916 here and 2883593 there. A cast between the two enums
    /// keeps the number, not the name, so it lands on a different member or on none. Converting
    /// between them has to go through the name.
    /// </summary>
    public enum JournalLogSystemErrorCode
    {
        DiskError = 65536,
        DatabaseError = 131072,
        APICallFailed = 196614,
        ThreadInitFailure = 262144,
        UsingMousePort = 327680,
        ErrorWhileAllocatingPort = 393216,
        DiskSpaceLow = 458752,
        SiteExpired = 524288,
        SiteWillExpire = 589826,
        SSAExpired = 655360,
        SSAWillExpire = 720898,
        BadgingExpired = 786432,
        BadgingWillExpire = 851970,
        InvalidSentinel = 917504,
        UnknownPanel = 983040,
        EventLogError = 1048576,
        Asset_Tracking_Expired = 1114112,
        AssetTrackingWillExpire = 1179650,
        PagingExpired = 1245184,
        PagingWillExpire = 1310722,
        ConnectError = 1376256,
        ERBadMessage = 1441792,
        /// <summary>
        /// MissingJournalVol is a code in this enum. JournalLogSystemErrorType.MissingJournal is a
        /// separate enum with its own value (8); nothing in the code ties the two together.
        /// </summary>
        MissingJournalVol = 1507336,
        ReplayError = 1572864,
        JournalError = 1638400,
        AuditError = 1703936,
        JournalBackup = 1769486,
        AuditBackup = 1835022,
        JournalTruncate= 1900558,
        AuditTruncate = 1966094,
        LogMessageBackup = 2031630,
        LogMessageTruncate = 2097166,
        DatabaseBackup = 2162701,
        DatabaseRestore = 2228237,
        StunnelCannotStart = 2293772,
        JournalLogUnrestoreAll = 2359308,
        AuditLogUnrestoreAll = 2424844,
        LogMessageUnrestoreAll = 2490380,
        JournalLogRestore = 2555916,
        AuditLogRestore = 2621452,
        LogMessageRestore = 2686988,
        JournalLogBackupRemove = 3801100,
        AuditLogBackupRemove = 2818060,	
        LogMessageBackupRemove = 2883596,
        JournalLogUnrestore = 2949132,
        AuditLogUnrestore = 3014668,
        LogMessageUnrestore = 3145740,
        LicensedQuantityReached = 3211264,
        LicenseTamper = 3276800,
        DefaultError = 3362336,
        DbConnectionError = 3427873,
        ImportMissingFolder = 3473409,
        ImportException = 3538951,
        LogManagementSkip = 3604481,
        RunReportException = 3670023,
        BadCommPortIP = 3735552,
        CHUIDFormatUpdateFailed = 3801094,
        AuditBackupRenamed = 3866624,
        // members used by callers across the parts, added after the original ones
        InfoSoftwareGeneric = 3866625,
        LicenseInvalid = 3866626,
        RestoreLogFailed = 3866627,
        RestoreJournalFailed = 3866628,
        RestoreAuditLogFailed = 3866629,
        JournalRestoreCategoryNotRemoved = 3866630,
        AuditLogRestoreCategoryNotRemoved = 3866631,
        RestoreCategoryNotRemoved = 3866632,
        JournalRestoreNotDeleted = 3866633,
        AuditLogRestoreNotDeleted = 3866634,
        RestoreNotDeleted = 3866635,
        JournalRestoreBounceFailed = 3866636,
        AuditLogBounceFailed = 3866637,
        LogBounceFailed = 3866638,
        /// <summary>
        /// These LOG_ names also appear in JournalLogSystemActivityCode with other numbers:
        /// LOG_TRUNCATE is 3866640 here and 5832736 there. Only this enum has LOG_AUDIT_TRUNCATE
        /// and LOG_AUDIT_BACKUP.
        /// </summary>
        LOG_MANAGEMENT_BACKUP = 3866639,
        LOG_TRUNCATE = 3866640,
        LOG_AUDIT_TRUNCATE = 3866641,
        LOG_DETAILEDAUDIT_TRUNCATE = 3866642,
        LOG_BACKUP = 3866643,
        LOG_AUDIT_BACKUP = 3866644,
        LOG_DETAILEDAUDIT_BACKUP = 3866645,
        LOG_RESTORE = 3866646,
        LOG_DETAILEDAUDIT_RESTORE = 3866648,
        OperatorInconsistent = 3866649,
        Error = 3866650,
        ImportFailsMissingRoot = 3866651,
        ImportFailsError = 3866652,
        C_DBBACKUP_BACKUP_DATABASES_FAILED = 3866653,
        ReportRunFailed = 3866654,
        OBJECT_LIMIT_REACHED = 3866655,
        LICENSE_SED_WILL_EXPIRE = 3866658,
        LICENSE_SED_EXPIRED = 3866659,
        ClientLicenseExceeded = 3866660,
        SystemWillExpire = 3866661,
        SystemExpired = 3866662,
    }

    /// <summary>
    /// The error types use only even numbers from 0 to 8. Error is 0, so a field that is never
    /// assigned reads as Error rather than as an unset value.
    /// </summary>
    public enum JournalLogSystemErrorType
    {
        Error = 0,
        Warning = 2,
        Message = 4,
        APIError = 6,
        MissingJournal = 8,
    }

    /// <summary>
    /// The operators that query conditions can apply. [Serializable] matters here because binary
    /// serialization writes an enum as its integer. Changing a member's number would therefore
    /// change what data serialized earlier deserializes to.
    /// </summary>
    [Serializable]
    public enum QueryOperator
    {
        /// <summary>
        /// Undefined is -1, so it is not the default. A new or zeroed QueryOperator field reads as
        /// Equals (0). Code that needs to mean "no operator chosen yet" has to assign Undefined
        /// explicitly.
        /// </summary>
        Undefined = -1,
        Equals = 0,
        NotEquals = 1,
        Contains = 2,
        StartsWith = 3,
        EndsWith = 4,
        GreaterThan = 5,
        GreaterThanEqual = 6,
        LessThan = 7,
        LessThanEqual = 8,
        DateInRange = 9,
        ValueInList = 10,
        DateInCustomRange = 11,
        Custom = 12,
        IsNULL = 13,
        IsNotNULL = 14,
        NotContains = 15,
        NotStartsWith = 16,
        NotEndsWith = 17,
        ValueNotInList = 18,
        DateInTimeSpan = 19,
        ObjectInQuery = 20,
        DateOccurredBefore = 21,
        DateOccursAfter = 22,
        /// <summary>
        /// Numbers are explicit and skip values. For example, 24 is missing between All and
        /// GenericReturnObjects, 26–29 before FullTextContains, and 31–41 before
        /// RelativeDateTimeGreaterThan. A member's number therefore cannot be worked out from its
        /// position in the list.
        /// </summary>
        All = 23,
        GenericReturnObjects = 25,
        FullTextContains = 30,
        RelativeDateTimeGreaterThan = 42,
        RelativeDateTimeBetweenOrAfter = 46,
        DateWithinLast = 48,
        DateNotWithinLast = 49,
        DateWithinNext = 50,
        IsOfTypes = 51,
        IsNotEmpty = 52,
        HasCondition = 53,
        Any = 55,
        IsOfType = 56,
        IsNotSet = 57,
        Between = 58,
        LastTime = 59,
        AbsoluteTimeSpan = 60,
        NotSet = 61,
        ContainsAnyOf = 64,
        ContainsAllOf = 65,
        BelongTo = 66,
        And = 67,
        Is = 71,
        Matches = 72,
        NotMatches = 73,
        ExactlyMatches = 79,
    }

    /// <summary>
    /// A mutable struct of public fields. Assigning it or passing it by value copies all four
    /// fields, so setting errText on a copy leaves the source unchanged. Created with new or
    /// default, both string fields are null and result is default(ServerResult).
    /// </summary>
    public struct LogLongOperationError
    {
        public string errText;
        public string arg1;
        public string arg2;
        public ServerResult result;
    }

    /// <summary>
    /// dateType holds a System.Data.DbType, which covers every ADO.NET parameter type. value is
    /// typed object, so a value-type argument such as an Int32 or DateTime is boxed when stored and
    /// must be unboxed to that exact type when read.
    /// </summary>
    public struct LogMessageBackupParameters
    {
        public string name;
        public DbType dateType;
        public object value;
    }

    /// <summary>
    /// Fields that are never set keep their defaults: 0 for the Int64 ranges, DateTime.MinValue for
    /// the date fields and null for the strings. A range that really starts at 0 cannot be told
    /// apart from one that was never filled in. The struct is copied on assignment, so changing a
    /// field on an element read from a List&lt;T&gt; indexer changes only the copy.
    /// </summary>
    public struct LogManagementAdditionalInformation
    {
        public string fileName;
        public string fileGroup;
        public Int64 startRange;
        public Guid startGUID;
        public Guid endGUID;
        public Int64 endRange;
        public DateTime startDatetime;
        public DateTime endDatetime;
        public string dbName;
        public string volumeName;
        public string logType;
        public Guid GUID;
    }

    // Log Xml tag Files

    public enum JournalXmlTagManualAction
    {
        /// <summary>
        /// The tags are numbered from 0 to 16 with no gaps. Giving the next member 17 keeps the run
        /// unbroken, so the range of valid tags remains 0 to the largest member.
        /// </summary>
        ActionCode = 0,
        StateCode = 1,
        ObjectType = 2,
        FromDateTime = 3,
        ToDateTime = 4,
        Operator = 5,
        TargetStateCode = 6,
        SecondaryObjectName = 7,
        Instructions = 8,
        // members used by callers across the parts, added after the original ones
        SecondaryObjectType = 9,
        MessageOperatorName = 10,
        MessageOriginalAction = 11,
        MessageInstructions = 12,
        MessageManualActionStatus = 13,
        MessageJournalLogAction = 14,
        MessageFrom = 15,
        MessageTo = 16,
    }

    public enum JournalXmlTagSystemActivity
    {
        /// <summary>
        /// Numbered from 0 to 24 with no gaps. Name (13), Id (14) and UserName (10) are also
        /// members of JournalXmlTagSystemError with different numbers, so a tag number identifies a
        /// field only together with its enum.
        /// </summary>
        ActivityCode = 0,
        NodeName = 1,
        MacName = 2,
        MethodCode = 3,
        ActivityText = 4,
        ServerComponentName=5,
        // members used by callers across the parts, added after the original ones
        SourceGUI = 6,
        Login = 7,
        Computer = 8,
        StateChangeMethod = 9,
        UserName = 10,
        ActivityCodeType = 11,
        Initiator = 12,
        Name = 13,
        Id = 14,
        MachineName = 15,
        Sender = 16,
        Change = 17,
        Target = 18,
        SystemActivityCode = 19,
        JOURNALLOGXML_MESSAGE_TAG_SYSTEM_COMPUTERNAME = 20,
        JOURNALLOGXML_MESSAGE_TAG_SYSTEM_ACTIVITYCODE = 21,
        JOURNALLOGXML_MESSAGE_TAG_SYSTEM_ACTIVITYCOUNT = 22,
        CCURE800CLIENT = 23,
        ActivityDescription = 24,
    }

    public enum JournalXmlTagSystemError
    {
        /// <summary>
        /// Numbered from 0 to 25 with no gaps. Target is 18 in both this enum and
        /// JournalXmlTagSystemActivity. Name (10), Id (11) and UserName (8) differ from their
        /// namesakes there, so a cast between the two tag enums maps only Target to the member with
        /// the same name.
        /// </summary>
        ErrorCode = 0,
        NodeName = 1,
        APIName = 2,
        ErrorNumber = 3,
        ErrorText = 4,
        AdditionalText = 5,
        // members used by callers across the parts, added after the original ones
        StringParameter = 6,
        Message = 7,
        UserName = 8,
        ErrorCodeType = 9,
        Name = 10,
        Id = 11,
        SystemErrorDescription = 12,
        SEV_HostName = 13,
        SEV_Cause = 14,
        ImportFailure = 15,
        ImportMachineName = 16,
        ImportNoRoot = 17,
        Target = 18,
        Text = 19,
        LocalMachine = 20,
        Field2 = 21,
        CCURE800CLIENT = 22,
        OPERATION_ERROR_MAJOR_CAUSE = 23,
        RECOMMENDED_ACTION = 24,
        FailureReason = 25,
    }

    public enum JournalXmlTagObjectChangedState
    {
        /// <summary>
        /// Numbered from 0 to 10 with no gaps. StateCode and ObjectType reuse names from
        /// JournalXmlTagManualAction but not its numbers: ObjectType is 3 here and 2 there.
        /// </summary>
        StateCode = 0,
        MethodCode = 1,
        Message = 2,
        ObjectType = 3,
        // members used by callers across the parts, added after the original ones
        ChangedStateNew = 4,
        Entry = 5,
        PropertyValue = 6,
        ECD_System = 7,
        ObjectState = 8,
        CustomMessage = 9,
        SYSTEM_ERROR_EVENT = 10,
    }

    public enum JournalXmlTagLogMessage
    {
        /// <summary>
        /// Numbered from 0 to 4 with no gaps. Message is 0, so default(JournalXmlTagLogMessage) is
        /// Message.
        /// </summary>
        Message = 0,
        // members used by callers across the parts, added after the original ones
        Original = 1,
        General = 2,
        NormalMessage = 3,
        msgXmlTag = 4,
    }

    public enum JournalXmlTagDoubleSwipe
    {
        /// <summary>
        /// The only member, so every valid value of this enum is 0. Any other integer cast to it is
        /// an unnamed value.
        /// </summary>
        ActionCode = 0
    }

    public enum JournalXmlTagDeviceError
    {
        /// <summary>
        /// Numbered from 0 to 4 with no gaps. FirmwareVersion is 2 here but 1 in
        /// JournalXmlTagDeviceActivity.
        /// </summary>
        ErrorCode = 0,
        SubErrorCode = 1,
        FirmwareVersion = 2,
        ConfiguredType = 3,
        ActualType = 4
    }

    public enum JournalXmlTagDeviceActivity
    {
        /// <summary>
        /// Numbered from 0 to 4 with no gaps. ActivityCode is 0, the same as in
        /// JournalXmlTagSystemActivity, but the other members do not line up with that enum.
        /// </summary>
        ActivityCode = 0,
        FirmwareVersion = 1,
        NetName = 2,
        // members used by callers across the parts, added after the original ones
        Version = 3,
        DeviceJournalCode = 4,
    }

    public enum JournalXmlTagNetVideoActivity
    {
        /// <summary>
        /// Numbered from 0 to 12 with no gaps. ActionCode (0) and StateCode (1) match
        /// JournalXmlTagManualAction, but the rest do not. ObjectType is 11 here and 2 there, and
        /// Operator is 8 here and 5 there. The tag numbers therefore have to be read through this
        /// enum.
        /// </summary>
        ActionCode = 0,
        StateCode = 1,
        PrimaryObject = 2,
        PrimaryObjectName = 3,
        SecondaryObject = 4,
        SecondaryObjectName = 5,
        RecordStartTime = 6,
        RecordEndTime = 7,
        Operator = 8,
        Duration = 9,
        FileName = 10,
        ObjectType = 11,
        Alarm = 12
    }

    /// <summary>
    /// System activity codes, matched by exact value. No member is 0, so the default value is
    /// unnamed. The number 3866624 means JournalSignatureValidationStarted here but
    /// AuditBackupRenamed in JournalLogSystemErrorCode. A stored integer can be decoded only once
    /// it is known which enum it came from.
    /// </summary>
    public enum JournalLogSystemActivityCode
    {
        SystemStartup = 65536,
        SystemShutdown = 131072,
        JournalFileChanged = 196609,
        SystemBackupStart = 262144,

        //Server Side Validation
        ControllerDenied = 327682,
        //DB reset
        DBResetRequested = 393216,
        DBResetCompleted = 458752,
        DBResetFailed = 524288,
        DBResetTooBig = 589824,

        /// <summary>
        /// As the hex notes beside these members show, each value is a running number in the upper
        /// 16 bits combined with a small number in the lower 16 bits. For example, 720905 is
        /// 0xB0009: 0xB in the upper half and 9 in the lower half. Using the same form for new
        /// members keeps them consistent with their neighbours.
        /// </summary>
        JournalLogBackup = 720905,		//0xB0009
		AuditLogBackup = 786441,		//0xC0009    
        JournalLogTruncate = 851977,    //0xD0009
        AuditLogTruncate = 917513,		//0xE0009
        LogMessageBackup=983049,		// 0xF0009
		LogMessageTruncate = 1048585,    //0x100009
        DatabaseBackup = 1114120,		//0x110008
        DatabaseRestore = 1179656,		//0x120008

        ReportResultStarted = 1245184,
        ReportResultEnded = 1310720,
        StunnelServiceStoped = 1376256,
        StunnelServiceStarted = 1441792,
        StunnelServiceRestarted = 1507328,		//0x170000
        CopyHostCertificateSucceed = 1572867,	//0x180003
        CopyHostCertificateFailed = 1638403,	//0x190003
        CopyCASucceed = 1703939,				//0x1A0003
        CopyCAFailed = 1769475,					//0x1B0003
        HostCertificateNotGenerated = 1835012,	//0x1C0004
        HostCACertificateNotGenerated = 1900548,//0x1D0004

        /// <summary>
        /// The running number 0x1F is skipped here: 1966083 is 0x1E0003 and the next value,
        /// 2097155, is 0x200003. Nothing in this enum uses 2031619.
        /// </summary>
        CertificateSwitchToDefaultStarted = 1966083,	//0x1E0003
        CertificateSwitchToDefaultFailed = 2097155,		//0x200003
        CertificateSwitchToDefaultCompleted = 2162691,	//0x210003
        CertificateSwitchToCustomStarted = 2228227,		//0x220003
        CertificateSwitchToCustomFailed = 2293763,		//0x230003
        CertificateSwitchToCustomCompleted = 2359299,	//0x240003
        CertificateSwitchToCustomControllerStarted  = 2424835,	//0x250003
        CertificateSwitchToCustomControllerFailed  = 2490371,		//0x260003
        CertificateSwitchToCustomControllerCompleted  = 2555907,		//0x270003
        CertificateSigningRequestPending = 2621443,		//0x280003

        JournalLogUnrestoreAll = 2686983,						//0x290007
        AuditLogUnrestoreAll = 2752519,							//0x2A0007
        LogMessageUnrestoreAll = 2818055,						//0x2B0007
        JournalLogRestore = 2883593,							//0x2C0009
        AuditLogRestore = 2949129,								//0x2D0009
        LogMessageRestore = 3014665,							//0x2E0009
        /// <summary>
        /// 0x2F is skipped here as well. LogMessageRestore is 0x2E0009 and JournalLogBackupRemove
        /// jumps to 0x300009.
        /// </summary>
        JournalLogBackupRemove = 3145737,						//0x300009
        AuditLogBackupRemove = 3211273,							//0x310009
        LogMessageBackupRemove = 3276809,						//0x320009
        JournalLogUnrestore = 3342345,							//0x330009
        AuditLogUnrestore = 3407881,							//0x340009
        LogMessageUnrestore = 3473417,							//0x350009
        CertificateCAFileExpiredOrCorrupted = 3538950,
        UpdateHostCertificate = 3604483,    // 0x370003
        UpdateAllCertificatesStarted = 3670019,  //0x380003
        UpdateAllCertificatesCompleted = 3735555, //0x390003
        UpdateAllCertificatesFailed = 3801091, //0x3A0003

        JournalSignatureValidationStarted = 3866624,
        JournalSignatureValidationEnded = 3932160,
        /// <summary>
        /// These startup and driver values have a lower half of 0 and run from 0x3D to 0x45, except
        /// 0x3F: StartupEventServer is 0x3E0000 and StartupISCDriver is 0x400000.
        /// </summary>
        StartupISTARDriver = 3997696, // 0x3D0000
        StartupEventServer = 4063232, // 0x3E0000
        StartupISCDriver = 4194304,//0x400000
        StartupScheduler = 4259840,//0x410000
        StartupApcDriver = 4325376,//0x420000
        DbConnectionRecovered = 4390912,//0x430000
        NoISCComport = 4456448,//0x440000
        StopISCDriver = 4521984,//0x450000


        ApcExpiredCardCleanupStarted = 4587526,	//0x460006
        ApcExpiredCardCleanupCompleted = 4653062,	//0x470006
        IstarExpiredCardCleanupStarted = 4718598,	//0x480006
        IstarExpiredCardCleanupCompleted = 4784134,	//0x490006
        /// <summary>
        /// The same three numbers appear in JournalLogUserSystemActivityCode as ServerStarted,
        /// ServerStopped and ServerFailed. A cast from that enum lands on these three members.
        /// </summary>
        ServerComponentStarted = 4849674,	//0x4A000A
        ServerComponentStopped = 4915211,	//0x4B000B
        ServerComponentFailed = 4980748,	//0x4C000C

        CHUIDFormatUpdateStarted = 5046278,		//0x4D0006
        CHUIDFormatUpdateCompleted = 5111814,	//0x4E0006
        DownloadDueToChuidChanged = 5177350,	//0x4F0006

        LogMigrationInProgress = 5242893,

        StartedRemoveAllExpiredCustomClearance = 5308416,        //0x510000
        EndedRemoveAllExpiredCustomClearance = 5373966,

        JournalTriggerPulseEvent = 5443599,
        IstarStartUpCompleted = 5505030,
        StartupEmailService = 5570560,
        AuditTriggerPulseEvent = 5636112,

        /// <summary>
        /// EmailFailureSendOut (5832723) and EmailWithIssuerFailureSendOut (5832724) are one apart,
        /// and the later block continues from 5832725.
        /// </summary>
        EmailServiceOnline = 5701632,
        EmailServiceOffline = 5767168,
        EmailFailureSendOut = 5832723,
        EmailWithIssuerFailureSendOut = 5832724,
        // members used by callers across the parts, added after the original ones
        RestoreLogSuccessful = 5832725,
        RestoreAuditLogSuccessful = 5832726,
        JournalRestoreCategoryRemoved = 5832727,
        AuditLogRestoreCategoryRemoved = 5832728,
        JournalRestoreDeleted = 5832729,
        AuditLogRestoreDeleted = 5832730,
        RestoreCategoryDeleted = 5832731,
        TransactionLogBounced = 5832732,
        AuditLogBounced = 5832733,
        LogBounced = 5832734,
        LOG_MANAGEMENT_BACKUP = 5832735,
        LOG_TRUNCATE = 5832736,
        LOG_DETAILEDAUDIT_TRUNCATE = 5832738,
        LOG_BACKUP = 5832739,
        LOG_DETAILEDAUDIT_BACKUP = 5832741,
        LOG_RESTORE = 5832742,
        LOG_DETAILEDAUDIT_RESTORE = 5832744,
        C_DBBACKUP_BACKUP_DATABASES = 5832745,
        JOURNALLOG_ACTIVITY_SYSTEM_DIAGNOSTIC = 5832746,
        JOURNALLOG_ACTIVITYCHECK_CUSTOM_OBJECTDELETE_CUSTOMCLEARANCE = 5832747,
    }

    /// <summary>
    /// Every value here equals a member of JournalLogSystemActivityCode. Casting between the two
    /// enums maps StunnelServiceStoped and StunnelServiceStarted to themselves, and ServerStarted,
    /// ServerStopped and ServerFailed to ServerComponentStarted, ServerComponentStopped and
    /// ServerComponentFailed. Changing a number in either enum breaks that match.
    /// </summary>
    public enum JournalLogUserSystemActivityCode
    {
        StunnelServiceStoped = 1376256,
        StunnelServiceStarted = 1441792,
        ServerStarted = 4849674,
        ServerStopped = 4915211,
        ServerFailed = 4980748,
    }

    /// <summary>
    /// Flag names for properties and classes, each with its own explicit number. The numbers are
    /// plain values, not bit flags: they run upward with gaps, such as 4–5, 8 and 14, and combining
    /// two with | gives a different member or an unnamed value.
    /// </summary>
    public enum UserSelectableParams
    {
        /// <summary>
        /// True is 0 and False is 1, the reverse of converting a bool to an integer. A field that
        /// is never set reads as True, and (UserSelectableParams)Convert.ToInt32(true) gives False.
        /// </summary>
        True = 0,
        False = 1,
        ReadOnly = 2,
        UserSelect = 3,
        Visible = 6,
        DoNotRestrictAccessToThisClass = 7,
        New = 9,
        Read = 10,
        Explicit = 11,
        UpdateAllowed = 12,
        ViewAllowed = 13,
        AllowForAllQueryColumn = 15,
        Allow = 16,
        Display = 17,
        DoNotAllowForQuery = 18,
        Description = 19,
        AttributedProperties = 22,
        ForceToUIIfPropertyReadOnly = 23,
        Create = 24,
        Update = 25,
        Supported = 26,
        ReadAccess = 27,
        Always = 28,
        OnlyWithSystemSettings = 29,
        Filterable = 30,
        AllowSelect = 32,
        AllowWrite = 33,
        SupportsFiltering = 34,
        Mandatory = 35,
        VisibleByDefault = 36,
        AllReportContexts = 37,
        Condition = 38,
        Filter = 40,
        UserSelectable = 41,
        CreateColumn = 42,
        HasSpecialAccess = 43,
        CanEdit = 44,
        ExcludeAll = 45,
        UserSelectableNoDefault = 46,
        Backend = 47,
        InPartition = 48,
        GuidFlag = 49,
        OptionalProperty = 50,
        ToLocalNode = 51,
        UseExactType = 52,
        InheritedNotVisible = 53,
        DoNotShowInTimeZoneClone = 54,
        UseStandardSearchByName = 55,
        ReadWrite = 57,
        /// <summary>
        /// All (58) and ALL (66) are different members because C# names are case-sensitive. A
        /// case-insensitive lookup by name cannot tell them apart.
        /// </summary>
        All = 58,
        Readable = 59,
        Selectable = 60,
        Optional = 62,
        ObjectCreationDialog = 63,
        AlwaysUserSelectable = 65,
        ALL = 66,
        FOR_SEARCHING = 67,
        Default = 68,
        ShowInList = 69,
        Updateable = 70,
        Insertable = 71,
        DuringModify = 72,
        DuringNew = 73,
        QuickSearch = 74,
        Required = 75,
        Reports = 76,
        Events = 77,
        Views = 78,
        EditorVisible = 79,
        ExportableGroupable = 80,
        NeverSearchable = 81,
        Searchable = 82,
        Configurable = 83,
        CanSelect = 84,
        CanSelectRelatedObject = 85,
        UseInSchema = 86,
        Queryable = 87,
        NoQuickSearch = 89,
        InitialValue = 90,
        NewDetail = 91,
        Naming = 93,
        BaseObject = 94,
        DatabaseField = 95,
        FieldShown = 96,
        Query = 97,
        Enable = 98,
        ExplicitlyUserSelectable = 99,
        DataEntry = 100,
        AuditTrail = 101,
        Text = 102,
        CheckBoxSelectable = 104,
        TextBoxSelectable = 105,
        Allowed = 106,
        Advanced = 107,
        View = 108,
        Editable = 109,
        List = 110,
        OnAdd = 111,
        ListMainFindOnly = 113,
        ObjectPicker = 114,
        SystemOnly = 115,
        Enabled = 116,
        LoadCollection = 117,
        ExcludeFromFavouriteSearchCriteria = 118,
        VisibleDefault = 119,
        CacheUpdateEnabled = 120,
        VisibleOnDemand = 121,
        Both = 122,
        Draggable = 123,
        Sortable = 124,
        SupportsSorting = 125,
        DenyGroupSelection = 126,
        ViewByDefault = 127,
        Unspecified = 128,
        Identity = 129,
        BasicObject = 131,
        AllowedQuery = 132,
        AllowedInsertQuery = 133,
        DisallowMergeGroupBy = 134,
        LateBound = 135,
        DefaultVisible = 136,
        DefaultHidden = 137,
        Fixed = 138,
        Browsable = 139,
        AlwaysSelectable = 140,
        Creatable = 141,
        BrowseAndPropertiesTabSelectable = 142,
        BrowseTabSelectableOnly = 143,
        PropertiesTabSelectable = 144,
        IncludeInSDK = 145,
        ExcludeFromOCS = 146,
        ShowProperty = 147,
        Available = 149,
        ExternalField = 151,
        Monitoring = 152,
        Import = 153,
        OnlyInDetailsView = 155,
        CanFilter = 156,
        CanSort = 157,
        PulseColumn = 158,
        NoGroup = 159,
        ViewColumn = 160,
        CanList = 161,
        WriteOnCreate = 162,
        Reportable = 163,
        Inlined = 164,
        Normal = 165,
        Remote = 166,
        Console = 167,
        SetValue = 168,
        GetValue = 169,
        ExcludeFromQuery = 170,
        ShowInDynamicView = 171,
        Concurrency = 172,
        NewInstanceOptional = 173,
        AddBox = 174,
        IsUISelectable = 175,
        ShowOnDetails = 176,
        Status = 177,
        ShortClassname = 178,
        NotSelectableByDefault = 179,
        SelectableForBrowting = 180,
        InGridView = 181,
        GenericRule = 182,
        InlcudedInQuickSearch = 183,
        IncludeInQuickSearch = 184,
        UserSelectableOnCreate = 185,
        UserCanSelect = 186,
        LongForm = 187,
        IsNullable = 188,
        IsMainObject = 189,
        ObjectNameSelectableForInsert = 190,
        AllButSearch = 191,
        Assignable = 192,
        IncludeInUserSelection = 193,
        DynamicViewColumn = 194,
        MutuallyExclusiveWithRelatedProperty = 195,
        ValueMustBeDifferent = 196,
        OfflineMode = 197,
        Writable = 198,
        ClientOnly = 199,
        UserSpecifiable = 200,
        NewAllowed = 201,
        NotUserSpecifiable = 202,
        SelectAll = 203,
        ld = 204,
        AdvancedOnly = 205,
        IsUserSelectable = 206,
        UseNameMask = 207,
        Editor = 208,
        BothReadWrite = 209,
        AllowUserToSelect = 210,
        UpdateAndRead = 211,
        EditOnlyAndRead = 212,
        Search = 213,
        EnableUserSelectable = 214,
        EnableUserUpdatable = 215,
        Standard = 217,
        Custom = 218,
        Finable = 219,
        GridOnly = 220,
        AllowSelection = 221,
        AddOnly = 222,
        Class = 223,
        Edit = 224,
        NewAndEdit = 225,
        DisplayColumnInResults = 226,
        IncludeInSearchFields = 227,
        Root = 228,
        AllowDynamicView = 229,
        CanAssign = 230,
        CanSetValue = 231,
        Yes = 232,
        YesRequireServerAccess = 233,
        OrderByAttribute = 235,
        Write = 236,
        CannotBeCreated = 237,
        Select = 238,
        Updatable = 239,
        SearchAndDisplay = 240,
        OnlyViaSubMenus = 241,
        HideWhenAddingNew = 242,
        RequiresRelationship = 243,
        NonRelationshipsOnly = 244,
        AllContexts = 245,
        UsedForFiltering = 246,
        ReportFormat = 247,
        Plain = 248,
        ClassSelectableInMostFields = 249,
        FullScreenFieldSelectableInMostLayouts = 250,
        FullScreenFieldSelectable = 251,
        IsMandatory = 252,
        CanBeListed = 253,
        OnCreate = 254,
        AllControlTypes = 255,
        OptionalSearchOutputTable = 256,
        ShowAsUserEditable = 257,
        ShowAsUserEditableNoDetailAudit = 258,
        AllowSearch = 259,
        AllowNull = 260,
        AccessControl = 261,
        ListGrid = 262,
        PropertyPage = 263,
        Multiselect = 264,
        AddWizard = 265,
        ViewMode = 266,
        ReadWriteAdd = 267,
        IsAggregateData = 268,
        SelectEditOnly = 269,
        ShowInDetails = 270,
        AlwaysVisible = 271,
        Propagatable = 272,
        RecommendCreation = 273,
        RecommendListDisplay = 274,
        Changeable = 275,
        ImportExport = 276,
        UserSelectableOnConfig = 279,
        UserSelectableOnClientMMC = 280,
        SelectableValue = 281,
        DefaultInstance = 282,
        AddablePropOfProdOnly = 283,
        CreateUserSelectable = 284,
        OldReportDynamicView = 285,
        AllowOnInsertAndUpdate = 286,
        AllowOnInsert = 287,
        AllowOnSimpleQueryAndDynamicView = 288,
        IsKey = 289,
        IsValue = 290,
        OnlySupervisor = 291,
        ViewAsMainColumn = 292,
        ViewAsColumn = 293,
        AddSupported = 294,
        AddAndLogSupported = 295,
        LocalView = 296,
        AllowChanges = 297,
        EmbedScope = 298,
        ListScope = 299,
        OperatorModifyAlways = 300,
        NewObject = 301,
        AllowView = 302,
        AllowEditOnAdd = 303,
        UserSelectableInAllContexts = 304,
        CanGroup = 305,
        /// <summary>
        /// Userselectable (306) and UserSelectable (41) likewise differ only in case and have
        /// different numbers.
        /// </summary>
        Userselectable = 306,
        CanAdd = 308,
        CanReadCollection = 309,
        UserSelectableInstanceData = 310,
        UserSelectableReadOnlyData = 311,
        AllUse = 312,
        ForeignSystemObject = 313,
        LocalOnly = 314,
        RuleCreation = 315,
        ObjectKeyValues = 316,
        ObjectKey = 317,
        AlwaysShow = 318,
        CanBeParameterForSearch = 319,
        ObjectName = 320,
        Searching = 321,
        Reporting = 322,
        IsLocalizable = 323,
        NonLocalizable = 324,
        ConfigurationReadOnly = 325,
        FilterCriteria = 326,
        ConfigurationOptional = 327,
        CanExport = 328,
        MustSpecifyViaSearch = 329,
        CanSetViaGUI = 330,
        CanBeReturnedFromDatabaseSearch = 331,
        Group = 332,
        AdvancedSettings = 333,
        LookUpContent = 334,
        FilterSelect = 335,
        DontPersistInDB = 336,
        RoleTableAccess = 337,
        UserQueryable = 338,
        UserDisplayable = 339,
        ClassUserSelectable = 340,
        UserEditable = 341,
        RequiredProperty = 342,
        DetailRequiredProperty = 343,
        CanDisplay = 344,
        IsButtonContainer = 345,
        NotInGroupMembership = 346,
        SystemInternal = 347,
        Tree = 348,
        DisplayAndSelect = 349,
        SwitchSelectable = 350,
        HierarchicalNameSelectableInCommon = 351,
        OperatorConfigurable = 352,
        OperatorNonConfigurable = 353,
        ShownInEventSubscription = 354,
        ShownInNavigation = 355,
        SupportQbe = 356,
        QueryCol = 358,
        OnlyTemplates = 359,
        OnNewEditCopy = 360,
        OnNew = 361,
        ReadWriteOnlyOnCreate = 362,
        IncludeInClient = 363,
        IncludeAll = 364,
        IncludeInServer = 365,
        Any = 366,
        OnlyCollectionGrids = 368,
        RuleCondition = 370,
    }

    /// <summary>
    /// The first four members have no explicit value, so they take 0 to 3 in order: Index 0, Type
    /// 1, QueryObjectType 2, GUID 3. Inserting a member above Template would shift those four,
    /// while the explicit ones from Template onward stay fixed. [Serializable] means binary
    /// serialization carries these integers.
    /// </summary>
    [Serializable]
    public enum QueryObjectType
    {
        Index,
        Type,
        /// <summary>
        /// This member has the same name as its enum, so code outside refers to it as
        /// QueryObjectType.QueryObjectType, with the value 2.
        /// </summary>
        QueryObjectType,
        GUID,
        // members used by callers across the parts, added after the original ones
        Template = 4,
        Individual = 5,
        Numeric = 6,
        ObjectIdentity = 7,
        Normal = 8,
        /// <summary>
        /// TypeClass is 10, so 9 is not used between Normal and TypeClass.
        /// </summary>
        TypeClass = 10,
        Instance = 11,
    }

    /// <summary>
    /// Two implicit members: None is 0 and EmunToName is 1. None is therefore also the default.
    /// </summary>
    public enum QueryPropertyMappingOptions
    {
        None,
        EmunToName
    }

    /// <summary>
    /// The first six members are implicit and take 0 to 5, from Index to EditButton. The explicit
    /// block then starts at 9, so 6 to 8 are unused. Inserting a member among the first six would
    /// renumber the ones after it, but not those from RelativeDropDownColType onward.
    /// </summary>
    public enum SelectionColumnGridColType
    {
        Index,
        String,
        Template,
        Object,
        Configured,
        EditButton,
        // members used by callers across the parts, added after the original ones
        RelativeDropDownColType = 9,
        Image = 12,
        ComboBox = 15,
        TextBox = 17,
        Lookup = 18,
        ColumnTypeImage = 22,
        ColumnTypeIndex = 23,
        ColumnTypeCheckBox = 24,
        ColumnTypeString = 25,
        ColumnTypeComboBox = 26,
        TemplateButton = 27,
        Text = 28,
        ObjectComboBox = 29,
        Combo = 30,
        Text_Lookup = 31,
        Menu = 32,
        LabelList = 33,
        LabelIndex = 34,
        LabelOkFlag = 35,
        Label = 36,
        TextAndButton = 37,
        Int = 38,
        PseudoField = 39,
        mcgctEdit = 41,
        mcgctEnum = 42,
        mcgctIndex = 43,
        mcgctToggle = 44,
        mcgctString = 45,
        mcgctTable = 46,
        ObjectCombo = 47,
        EntityPicker = 49,
        Pop = 50,
        Icon = 51,
        Custom = 52,
        EditImage = 53,
        DropDown = 54,
        BoolColumn = 55,
        ObjectDropDown = 56,
        ReadOnly = 57,
        PropertyCheckBox = 58,
        PropertyEdit = 59,
        Selection = 60,
        GridButton = 61,
        GridIndex = 62,
    }

    public enum SelectionColumnJustification
    {
        /// <summary>
        /// Left, Right and Center take 0, 1 and 2 implicitly, so Left is the default.
        /// </summary>
        Left,
        Right,
        Center,
        // members used by callers across the parts, added after the original ones
        Centered = 3,
        General = 4,
    }

    public enum SelectionColumnSortOrder
    {
        /// <summary>
        /// Implicit values: None 0, Ascending 1, Descending 2. A column whose sort order is never
        /// set reads as None.
        /// </summary>
        None,
        Ascending,
        Descending,
        // members used by callers across the parts, added after the original ones
    }
}
