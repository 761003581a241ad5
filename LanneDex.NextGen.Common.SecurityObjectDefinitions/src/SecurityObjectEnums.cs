/*
 * Declares the shared enums that describe door, elevator, guard tour, encryption, firmware and hub
 * states and settings. Most of them carry DataContract with one common namespace and mark each
 * member with EnumMember, so the data-contract serializer exchanges them by member name; some also
 * carry ObjectFilters strings that list a subset of member names after a colon. Many enums open
 * with an implicitly numbered run and then add explicitly numbered names after a comment, often
 * leaving numbers unnamed. There are no methods or shared state; the member values themselves are
 * the contract.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System;
    using LanneDex.CrossFire.Common.Shared;
    using System.Runtime.Serialization;

    /// <summary>
    /// Admit and reject outcomes for door and elevator events. Each ObjectFilters string holds
    /// comma-separated names before the colon and member names of this enum after it. The compiler
    /// does not check the text after the colon against the members, so renaming a listed member
    /// such as NoticedAdmit leaves the string naming the old spelling.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [ObjectFilters("ApcDoor,ApcElevator:Admit,Reject,AdmitDuress,RejectDuress,NoticedAdmit,NoticedReject")]
    [ObjectFilters("IStarDoor:Admit,Reject,NoticedAdmit,NoticedReject,Duress,AdmitVisitor,RejectVisitor,PreAdmit")]
    [ObjectFilters("IStarElevator:Admit,Reject,NoticedAdmit,NoticedReject,Duress,AdmitVisitor,RejectVisitor")]
    public enum DoorAdmitStatus
    {
        /// <summary>
        /// Unknown = 0 makes a zero-initialized field read as Unknown. The members after it count
        /// up by one in declaration order: Admit is 1, Reject is 2 and AdmitDuress is 3.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Admit,
        [EnumMember]
        Reject,
        [EnumMember]
        AdmitDuress,
        [EnumMember]
        AdmitVisitor,
        [EnumMember]
        RejectVisitor,
        /// <summary>
        /// RequestToExit takes the implicit value 6. Moving or inserting a line anywhere in this
        /// implicit run renumbers every member below it, which changes the integer any stored or
        /// cast value maps to.
        /// </summary>
        [EnumMember]
        RequestToExit,
        [EnumMember]
        RejectNoEscort,
        [EnumMember]
        RejectNoPIN,
        [EnumMember]
        RejectNotTime,
        [EnumMember]
        RejectUnknown,
        [EnumMember]
        RejectUnknownPIN,
        [EnumMember]
        RejectDuress,
        [EnumMember]
        NoticedAdmit,
        [EnumMember]
        NoticedReject,
        [EnumMember]
        Duress,
        /// <summary>
        /// PreAdmit carries [EnumMember] like its neighbours, and the IStarDoor filter on this
        /// enum lists it; it shifts every later implicit
        /// value by one, so RandomScreenSelection is 18.
        /// </summary>
        [EnumMember]
        PreAdmit,
        [EnumMember]
        RandomScreenSelection,
        [EnumMember]
        TwoManRuleFail,
        [EnumMember]
        TwoManRuleNoSecondCard,
        [EnumMember]
        PassThroughFail,
        // names that callers use (035, 045, 046, 107, 113)
        [EnumMember]
        AccessDenied = 21,
        [EnumMember]
        AccessGranted = 22,
        [EnumMember]
        AccessGrantedDualAuthWaitingForMaster = 23,
        [EnumMember]
        AccessGrantedDualAuthWaitingForSlave = 24,
        [EnumMember]
        AccessRequested = 25,
        [EnumMember]
        AdmitAccess = 26,
        [EnumMember]
        AdmitDeny = 27,
        [EnumMember]
        BioBypass = 28,
        [EnumMember]
        CardBypass = 29,
        [EnumMember]
        CardID = 30,
        [EnumMember]
        CardPinBypass = 31,
        [EnumMember]
        CardPinNotReq = 32,
        [EnumMember]
        CardPinReq = 33,
        [EnumMember]
        Denied = 34,
        [EnumMember]
        DsrOpenWithinTap = 35,
        [EnumMember]
        EgressOpen = 36,
        [EnumMember]
        ForceSecure = 37,
        [EnumMember]
        Invalid = 38,
        [EnumMember]
        None = 39,
        [EnumMember]
        NormalAdmit = 40,
        [EnumMember]
        PinBypass = 41,
        [EnumMember]
        PinNotReq = 42,
        [EnumMember]
        PinReq = 43,
        // the elevator and interlock admit statuses the iSTAR door triggers add (107)
        [EnumMember]
        ElevatorFloorOverride = 45,
        /// <summary>
        /// ElevatorFloorOverride above is pinned at 45, after PinReq at 43. No member takes 44, so
        /// a cast of 44 fails Enum.IsDefined and prints as the bare number.
        /// </summary>
        [EnumMember]
        InterlockOverride = 46,
        [EnumMember]
        SinglePersonOverride = 47,
        /// <summary>
        /// LockDown at 48 is the highest value in this enum.
        /// </summary>
        [EnumMember]
        LockDown = 48,
    }

    /// <summary>
    /// Forced is 2 and HeldOpen is 3 here, but DoorMonitorState numbers them 1 and 2. Converting
    /// between the two enums therefore needs a mapping by name; an integer cast of
    /// DoorAlarmStateStatus.Forced gives DoorMonitorState.HeldOpen.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [ObjectFilters("ApcDoor:Forced,HeldOpen")]
    public enum DoorAlarmStateStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Normal,
        [EnumMember]
        Forced,
        [EnumMember]
        HeldOpen,
        // names that callers use (038)
        [EnumMember]
        Fault = 6,
        /// <summary>
        /// Fault above takes 6, so 4 and 5 have no name. GlassBreak is 7, and Smoke then jumps to
        /// 11, leaving 8 to 10 unnamed as well.
        /// </summary>
        [EnumMember]
        GlassBreak = 7,
        [EnumMember]
        Smoke = 11,
    }

    /// <summary>
    /// Two ObjectFilters attributes are applied, each with a different name before the colon and
    /// both listing the same two members; this compiles only because the attribute type permits
    /// multiple uses.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [ObjectFilters("IStarDoor:InLimitReached,OutLimitReached")]
    [ObjectFilters("iStarAperioDoor:InLimitReached,OutLimitReached")]
    public enum DoorConsecutiveRejectsStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        UnderLimit,
        [EnumMember]
        InLimitReached,
        /// <summary>
        /// OutLimitReached is the implicit 3, so the explicit Cleared = 4 below continues the run
        /// with no gap and no shared value.
        /// </summary>
        [EnumMember]
        OutLimitReached,
        // names that callers use (113)
        [EnumMember]
        Cleared = 4,
    }

    /// <summary>
    /// Locked is 1 and Unlocked 2, then MomentaryUnlock is pinned at 4, so 3 has no name. The
    /// implicit run then continues from EntranceReaderEnabled at 5 up to ReverseTrackRexDisabled at
    /// 26, which the explicit EntranceReaderDisable = 27 follows exactly. Adding a member inside
    /// that implicit run would push ReverseTrackRexDisabled to 27, where it would share a value
    /// with EntranceReaderDisable.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoorLinkModes
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Locked,
        [EnumMember]
        Unlocked,
        [EnumMember]
        MomentaryUnlock = 4,
        [EnumMember]
        EntranceReaderEnabled,
        [EnumMember]
        EntranceReaderDisabled,
        [EnumMember]
        ExitReaderEnabled,
        [EnumMember]
        ExitReaderDisabled,
        [EnumMember]
        RexEnabled,
        [EnumMember]
        RexDisabled,
        /// <summary>
        /// The Track block runs from 11 to 18 in the same order as the plain block from Locked to
        /// RexDisabled, except that it has no MomentaryUnlock counterpart.
        /// </summary>
        [EnumMember]
        TrackLocked,
        [EnumMember]              
        TrackUnlocked,                        
        [EnumMember]                  
        TrackEntranceReaderEnabled,           
        [EnumMember]                     
        TrackEntranceReaderDisabled,          
        [EnumMember]                  
        TrackExitReaderEnabled,               
        [EnumMember]                 
        TrackExitReaderDisabled,              
        [EnumMember]                        
        TrackRexEnabled,                      
        [EnumMember]                       
        TrackRexDisabled,
        /// <summary>
        /// Each ReverseTrack member equals its Track counterpart plus 8: TrackLocked is 11 and
        /// ReverseTrackLocked is 19; TrackRexDisabled is 18 and ReverseTrackRexDisabled is 26.
        /// </summary>
        [EnumMember]
        ReverseTrackLocked,
        [EnumMember]              
        ReverseTrackUnlocked,                        
        [EnumMember]                  
        ReverseTrackEntranceReaderEnabled,           
        [EnumMember]                     
        ReverseTrackEntranceReaderDisabled,          
        [EnumMember]                  
        ReverseTrackExitReaderEnabled,               
        [EnumMember]                 
        ReverseTrackExitReaderDisabled,              
        [EnumMember]                        
        ReverseTrackRexEnabled,                      
        [EnumMember]                       
        ReverseTrackRexDisabled,
        // names that callers use (109)
        [EnumMember]
        EntranceReaderDisable = 27,
        /// <summary>
        /// The explicit names run from 27 to 42 with no gap. They are distinct values from the
        /// similar implicit names, so ExitReaderDisable is 29 while ExitReaderDisabled is 8, and
        /// Lock is 31 while Locked is 1.
        /// </summary>
        [EnumMember]
        EntranceReaderEnable = 28,
        [EnumMember]
        ExitReaderDisable = 29,
        [EnumMember]
        ExitReaderEnable = 30,
        [EnumMember]
        Lock = 31,
        [EnumMember]
        RequestExitDisable = 32,
        [EnumMember]
        RequestExitEnable = 33,
        [EnumMember]
        ReverseEntranceReaderDisable = 34,
        [EnumMember]
        ReverseEntranceReaderEnable = 35,
        [EnumMember]
        ReverseExitReaderDisable = 36,
        [EnumMember]
        ReverseExitReaderEnable = 37,
        [EnumMember]
        ReverseLockEnable = 38,
        [EnumMember]
        ReverseRequestExitDisable = 39,
        [EnumMember]
        ReverseRequestExitEnable = 40,
        [EnumMember]
        ReverseUnlockEnable = 41,
        [EnumMember]
        Unlock = 42,
    }

    /// <summary>
    /// Only EntranceArea (1) and ExitArea (2) are implicit. Inbound at 6 and OutIn at 8 leave 3, 4,
    /// 5 and 7 without a name.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoorLinkType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        EntranceArea,
        [EnumMember]
        ExitArea,
        // names that callers use (107, 113)
        [EnumMember]
        Inbound = 6,
        [EnumMember]
        OutIn = 8,
    }

    /// <summary>
    /// Unlocked is 1 and Locked is 2 here, the reverse of DoorLinkModes and
    /// DoorMomentaryUnlockStatus, where Locked is 1. An integer cast of DoorModeStatus.Unlocked
    /// into either of those enums gives Locked, so those enums must be converted by name.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [ObjectFilters("ApcDoor:Unlocked,Locked,NoAccess")]
    [ObjectFilters("iStarDoor:Unlocked,Locked,NoAccess")]
    public enum DoorModeStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Unlocked,
        [EnumMember]
        Locked,
        [EnumMember]
        NoAccess,
        [EnumMember]
        MomentaryUnlock,
        // names that callers use (038, 045, 046, 109, 113)
        [EnumMember]
        Normal = 10,
        /// <summary>
        /// Normal above is 10, PANIC 11, Secure 13, Shunt 15 and UnlockedForFacilityCode 19. That
        /// leaves 5 to 9, 12, 14 and 16 to 18 without a name.
        /// </summary>
        [EnumMember]
        PANIC = 11,
        [EnumMember]
        Secure = 13,
        [EnumMember]
        Shunt = 15,
        [EnumMember]
        UnlockedForFacilityCode = 19,
    }

    /// <summary>
    /// The implicit Locked (1) and Unlocked (2) are followed directly by MomentaryUnlocking = 3 and
    /// Normal = 4, so every value from 0 to 4 has exactly one name.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoorMomentaryUnlockStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Locked,
        [EnumMember]
        Unlocked,
        // names that callers use (113)
        [EnumMember]
        MomentaryUnlocking = 3,
        [EnumMember]
        Normal = 4,
    }

    /// <summary>
    /// The implicit run fills 0 to 7 and ends at MomentaryUnlock = 7, which the explicit
    /// AutoUnlocked = 8 follows. Locked is 4 and Unlocked is 5 here, so these numbers match neither
    /// DoorModeStatus nor DoorAlarmStateStatus even where the names agree.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoorMonitorState
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Forced,
        [EnumMember]
        HeldOpen,
        [EnumMember]
        Open,
        [EnumMember]
        Locked,
        [EnumMember]
        Unlocked,
        [EnumMember]
        NoAccess,
        [EnumMember]
        MomentaryUnlock,
        // names that callers use (038, 046, 107, 113)
        [EnumMember]
        AutoUnlocked = 8,
        [EnumMember]
        DoorAccessDenied = 11,
        /// <summary>
        /// EMPTY is an ordinary member with value 16, not the zero default; a zero value still
        /// reads as Unknown.
        /// </summary>
        [EnumMember]
        EMPTY = 16,
        [EnumMember]
        Fault = 17,
        [EnumMember]
        GlassBreak = 18,
        [EnumMember]
        Offline = 25,
        [EnumMember]
        OpenFault = 26,
        [EnumMember]
        Secure = 27,
        [EnumMember]
        Shunted = 28,
        [EnumMember]
        Smoke = 29,
        [EnumMember]
        UnlockedForFacilityCode = 33,
    }

    /// <summary>
    /// Closed is the implicit 2 and OpenFault is pinned at 4, so 3 has no name.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoorOpenStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Open,
        [EnumMember]
        Closed,
        // names that callers use (038, 045)
        [EnumMember]
        OpenFault = 4,
    }

    /// <summary>
    /// ENTRY = 3 is a different value from Entrance (1), so a comparison against Entrance does not
    /// match ENTRY.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoorSideValue
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Entrance,
        [EnumMember]
        Exit,
        // names that callers use (107)
        [EnumMember]
        ENTRY = 3,
    }

    /// <summary>
    /// Unknown is -1 and Disabled is 0, so a zero-initialized field reads as Disabled rather than
    /// Unknown. Enabled follows as 1.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoorVisitorManagementStatus
    {
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        Disabled = 0,
        [EnumMember]
        Enabled,
    }

    /// <summary>
    /// Every member has an explicit value, from -1 to 12 with no gap, so reordering the lines would
    /// not change any number. The zero default is None, not Unknown.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoubleSwipePermission
    {
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        None = 0,
        [EnumMember]
        WithClearance = 1,
        [EnumMember]
        InPersonnelGroupWithClearance = 2,
        [EnumMember]
        TwoCardWithClearance = 3,
        [EnumMember]
        TwoCardInGroupWithClearance = 4,
        [EnumMember]
        TwoPersonWithClearance = 5,
        [EnumMember]
        TwoPersonInGroupWithClearance = 6,
        [EnumMember]
        TwoPersonInGroupsWithClearance = 7,
        // names that callers use (107, 113)
        [EnumMember]
        Default = 8,
        [EnumMember]
        Denied = 9,
        [EnumMember]
        Disabled = 10,
        [EnumMember]
        ManualDoubleSwipe = 11,
        [EnumMember]
        NotSet = 12,
    }

    /// <summary>
    /// Unlike most neighbours, this enum has no DataContract attribute and so does not declare the
    /// shared namespace, though each member still carries EnumMember. Its values run from 0 to 3
    /// without a gap.
    /// </summary>
    public enum DoubleSwipeStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Locked,
        [EnumMember]
        Unlocked,
        // names that callers use (113)
        [EnumMember]
        SecondSwipeNotRequired = 3,
    }

    /// <summary>
    /// Compleleted is the implicit 4. The two error names take 8 and 11, so 5 to 7, 9 and 10 have
    /// no name.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DownloadFirmwareRequest
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Start,
        [EnumMember]
        Cancel,
        [EnumMember]
        InProgress,
        [EnumMember]
        Compleleted,
        // names that callers use (107, 113)
        [EnumMember]
        E_ApcDF_ErrorDownload = 8,
        [EnumMember]
        E_ApcDF_OLDDownload = 11,
    }

    /// <summary>
    /// ReaderOrKeypad is the implicit 5 and CardOnly is pinned at 6, so every value from 0 to 6 is
    /// named.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ElevatorAccessMethod
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Reader,
        [EnumMember]
        Keypad,
        [EnumMember]
        ReaderThenKeypad,
        [EnumMember]
        KeypadThenReader,
        [EnumMember]
        ReaderOrKeypad,
        // names that callers use (113)
        [EnumMember]
        CardOnly = 6,
    }

    /// <summary>
    /// Denied = 3 follows UncontrolledAccess at 2 directly; Offline at 6 leaves 4 and 5 unnamed.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ElevatorButtonMonitorState
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        ControlledAccess,
        [EnumMember]
        UncontrolledAccess,
        // names that callers use (107, 113)
        [EnumMember]
        Denied = 3,
        [EnumMember]
        Offline = 6,
    }   
    
    /// <summary>
    /// CommFail is 2 and Offline is pinned at 4, so 3 has no name; OperatorIntervention follows at
    /// 5.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ElevatorCommStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Normal,
        [EnumMember]
        CommFail,
        // names that callers use (107, 113)
        [EnumMember]
        Offline = 4,
        [EnumMember]
        OperatorIntervention = 5,
    }

    /// <summary>
    /// Multiple is the implicit 3 and the explicit names 4 to 8 follow without a gap. NoAccess at
    /// 10, TwoPlusRequestToExit at 13 and Undefined at 14 leave 9, 11 and 12 unnamed. Undefined is
    /// a real member with value 14, separate from Unknown at 0.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ElevatorInputsChoices
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        None,
        [EnumMember]
        One,
        [EnumMember]
        Multiple,
        // names that callers use (107, 113)
        [EnumMember]
        AnyFloorSelect = 4,
        [EnumMember]
        FloorAndInput = 5,
        [EnumMember]
        FloorOnly = 6,
        [EnumMember]
        FloorOutputAndInput = 7,
        [EnumMember]
        Generic = 8,
        [EnumMember]
        NoAccess = 10,
        [EnumMember]
        TwoPlusRequestToExit = 13,
        [EnumMember]
        Undefined = 14,
    }

    /// <summary>
    /// Tampered is the implicit 3, and the explicit names then take 6, 8, 9 and 10, leaving 4, 5
    /// and 7 without a name.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ElevatorMonitorState
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Active,
        [EnumMember]
        CommFail,
        [EnumMember]
        Tampered,
        // names that callers use (107, 113)
        [EnumMember]
        ELEVATORMONITORSTATE_ERROR = 6,
        [EnumMember]
        ELEVATORMONITORSTATE_OFFLINE = 8,
        [EnumMember]
        Normal = 9,
        [EnumMember]
        OperatorIntervention = 10,
    }

    /// <summary>
    /// Unknown is -1, so a zero-initialized field reads as NoneMode. NonFipsMode and FipsMode
    /// follow as 1 and 2.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum EncryptionLevel
    {
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        NoneMode = 0,
        [EnumMember]
        NonFipsMode,
        [EnumMember]
        FipsMode,
    }


    /// <summary>
    /// This enum has no Unknown member, so a zero-initialized field reads as Rsa1024; Ecc512 is 1.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum EncryptionOptionsMethod
    {
        [EnumMember]
        Rsa1024 = 0,
        [EnumMember]
        Ecc512
    }

    /// <summary>
    /// NonEncrypted is the implicit 2, and the explicit names take 6, 8, 9, 11, 13, 16 and 17. TLS
    /// and TLS13 are adjacent values, 16 and 17.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum EncryptionSettingValue
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Encrypted,
        [EnumMember]
        NonEncrypted,
        // names that callers use (107, 113)
        [EnumMember]
        Disabled = 6,
        [EnumMember]
        Error = 8,
        [EnumMember]
        HighSecurity = 9,
        [EnumMember]
        MixedMode = 11,
        [EnumMember]
        NonFIPS = 13,
        [EnumMember]
        TLS = 16,
        [EnumMember]
        TLS13 = 17,
    }

    /// <summary>
    /// This enum carries no DataContract or EnumMember attributes. Every member has an explicit
    /// value, and no member takes 2.
    /// </summary>
    public enum EscortEnforcementType
    {
        RequireEscort = 0,
        EscortNotRequired = 1,
        // names that callers use (107, 113)
        SoftEscort = 3,
        Type2 = 4,
    }

    /// <summary>
    /// This enum also carries no data-contract attributes. None is 0, so a zero-initialized field
    /// reads as None; the remaining members are 1 to 3.
    /// </summary>
    public enum EscortOptionType
    {
        None = 0,
        Visitor = 1,
        EscortedVisitor = 2,
        Escort = 3
    }

    /// <summary>
    /// The codes start at 18 and run to 22, and no member is 0. A zero-initialized field therefore
    /// holds a value with no name, which ToString prints as "0".
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum EventActionCode
    {
        [EnumMember]
        ArmInput = 18,
        [EnumMember]
        DisarmInput = 19,
        [EnumMember]
        ActivateOutput = 20,
        [EnumMember]
        DeactivateOutput = 21,
        [EnumMember]
        PulseOutput = 22
    }

    /// <summary>
    /// Flags lets members combine by bitwise OR. The ObjectFilters string names the two combined
    /// members but not SpecificTime on its own, and its Target combines two FilterTarget values
    /// with the same OR.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [ObjectFilters("PersonnelType:None,Hours,Days,Years,YearsSpecificTime,DaysSpecificTime", Target = ObjectFiltersAttribute.FilterTarget.DataItem | ObjectFiltersAttribute.FilterTarget.Event)]
    [Flags]
    public enum ExpirationType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Hours = 0x1, //0001
        [EnumMember]
        Days = 0x2, //0010
        [EnumMember]
        Years = 0b0100,
        /// <summary>
        /// SpecificTime is 0b10000, or 16. It skips 8, which is left unnamed, so no named bit sits
        /// between Years and SpecificTime.
        /// </summary>
        [EnumMember]
        SpecificTime = 0b10000,
        /// <summary>
        /// YearsSpecificTime is Years | SpecificTime: 4 + 16 = 20. ExpirationType.Years |
        /// ExpirationType.SpecificTime therefore prints as "YearsSpecificTime". A combination with
        /// no named member, such as Hours | SpecificTime = 17, prints as "Hours, SpecificTime".
        /// </summary>
        [EnumMember]
        YearsSpecificTime = 0b10100, //0100 and 10000
        [EnumMember]
        DaysSpecificTime = 0b10010, //0010 and 10000
        // names that callers use (107)
        [EnumMember]
        NoExpiration = 32,
        /// <summary>
        /// NoExpiration (32), RelativeAbsolute (64) and TimeOfDay (128) are each a single bit above
        /// SpecificTime, so they combine with the lower flags without overlap. Because None is 0,
        /// HasFlag(ExpirationType.None) returns true for every value.
        /// </summary>
        [EnumMember]
        RelativeAbsolute = 64,
        [EnumMember]
        TimeOfDay = 128,
    }

    /// <summary>
    /// None is pinned at 3 rather than 0, so a zero-initialized field reads as Unknown; Enabled and
    /// Disabled are 1 and 2.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum FAIKeyLatchEnabledValue
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Enabled,
        [EnumMember]
        Disabled,
        // names that callers use (113)
        [EnumMember]
        None = 3,
    }

    /// <summary>
    /// This enum has no Unknown member, so the zero default is Low. The values rise from Low (0)
    /// through Normal (1) to High (2), so an integer comparison orders them by priority.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum FastDownloadPriorityType 
    {
        [EnumMember]
        Low = 0, 
        [EnumMember]
        Normal, 
        [EnumMember]
        High
    }

    /// <summary>
    /// iSTARController and TouchscreenReader are the implicit 1 and 2, and the explicit names fill
    /// 3 to 7. Controller (4) and Reader (7) are therefore values separate from those two implicit
    /// members.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum FirmwareDownloadType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        iSTARController,
        [EnumMember]
        TouchscreenReader,
        // names that callers use (107, 113)
        [EnumMember]
        ChannelPartner = 3,
        [EnumMember]
        Controller = 4,
        [EnumMember]
        Downloadable = 5,
        [EnumMember]
        FullUpgrade = 6,
        [EnumMember]
        Reader = 7,
    }

    /// <summary>
    /// None is 1 here and Unknown is 0, so a zero-initialized field reads as Unknown, not None.
    /// XonXoff and Hardware follow as 2 and 3.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum FlowControls
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        None,
        [EnumMember]
        XonXoff,
        [EnumMember]
        Hardware
    }

    /// <summary>
    /// Only two values exist: Unknown at 0 and AssaAbloyAperio at 1.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GatewayProtocol
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        AssaAbloyAperio
    }

    /// <summary>
    /// Local is the implicit 2, and OffLine = 3 and OnLine = 4 follow it directly, so 0 to 4 are
    /// all named.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GlobalAPBCommFailureMode
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        NoAccess,
        [EnumMember]
        Local,
        // names that callers use (107)
        [EnumMember]
        OffLine = 3,
        [EnumMember]
        OnLine = 4,
    }

    /// <summary>
    /// Unknown at 0 is the zero default; GraceCardHolder is 1 and GraceAllCards is 2.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GraceStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        GraceCardHolder,
        [EnumMember]
        GraceAllCards
    }

    /// <summary>
    /// The implicit run ends at CanceledDueToError = 12, and NextGenSubsystemError = 13 follows it.
    /// None is 14 rather than 0, so a zero-initialized field reads as Unknown.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GuardTourFailureReason
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        TourTimeExceeded,
        [EnumMember]
        TourStopTimeExceeded,
        [EnumMember]
        TourStopOutOfSequence,
        [EnumMember]
        SuspendedTooLong,
        [EnumMember]
        GuardCheckedInEarly,
        [EnumMember]
        GuardCheckedInLate,
        [EnumMember]
        TourStartedEarly,
        [EnumMember]
        TourStartedLate,
        [EnumMember]
        CancelledByRequest,
        [EnumMember]
        Error,
        [EnumMember]
        TourHadErrors,
        [EnumMember]
        CanceledDueToError,
        // names that callers use (033)
        [EnumMember]
        NextGenSubsystemError = 13,
        [EnumMember]
        None = 14,
    }

    /// <summary>
    /// Unknown is -1 and the first real member is pinned at 1; the rest run to TourFailedToComplete
    /// at 7. No member is 0, so a zero-initialized field holds a value with no name.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GuardTourJournalInfo
    {
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        TakenOfflineWhileActive = 1,
        [EnumMember]
        MaximumToursRunning,
        [EnumMember]
        MaximumTourStopsExceeded,
        [EnumMember]
        ExceededSuspendedTimeoutLimit,
        [EnumMember]
        CancelledDueToErrors,
        [EnumMember]
        TourScheduledToStart,
        [EnumMember]
        TourFailedToComplete
    }

    /// <summary>
    /// The implicit run ends at CanceledDueToError = 20. The explicit names start at 25 and also
    /// take 26, 28, 29 and 33, so 21 to 24 and the numbers between the explicit names have no name.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GuardTourMonitorState
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Disabled,
        [EnumMember]
        Inactive,
        [EnumMember]
        Active,
        [EnumMember]
        Active_Error,
        [EnumMember]
        Suspended,
        [EnumMember]
        SuspendedTooLong,
        [EnumMember]
        Resumed,
        [EnumMember]
        Canceled,
        [EnumMember]
        Completed,
        [EnumMember]
        Completed_Error,
        [EnumMember]
        CompletedEarly,
        [EnumMember]
        CompletedLate,
        [EnumMember]
        StartedOnTime,
        [EnumMember]
        StartedOnTime_Error,
        [EnumMember]
        StartedEarly,
        [EnumMember]
        StartedLate,
        [EnumMember]
        FailedToStart,
        [EnumMember]
        NotCompletedOnTime,
        [EnumMember]
        Duress,
        [EnumMember]
        CanceledDueToError,
        // names that callers use (113)
        [EnumMember]
        ErrorOccurredWhileInProgress = 25,
        [EnumMember]
        ErrorOccurredWhileStartedLate = 26,
        [EnumMember]
        InProgress = 28,
        [EnumMember]
        OutOfSequence = 29,
        [EnumMember]
        Wait = 33,
    }

    /// <summary>
    /// Unknown is -1 and the named reasons run from 1 to 19 with no gap. No member is 0, so the
    /// zero default has no name.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GuardTourRejectReasons
    {
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        TourNotEnabled = 1,
        [EnumMember]
        TourNotActive = 2,
        [EnumMember]
        TourNotSuspended = 3,
        [EnumMember]
        ScheduleNotActive = 4,
        [EnumMember]
        NoGuardAssigned = 5,
        [EnumMember]
        MaxNumberToursExceeded = 6,
        [EnumMember]
        GuardNotAssigneToTour = 7,
        [EnumMember]
        GuardCantDoGuardTour = 8,
        [EnumMember]
        GuardOnAnotherTour = 9,
        [EnumMember]
        GuardTourAlreadyRunning = 10,
        [EnumMember]
        GuardTourNotSuspended = 11,
        // names that callers use (109)
        [EnumMember]
        GuardTourRejectGuardAlreadyActivatedTour = 12,
        [EnumMember]
        GuardTourRejectInvalidGuard = 13,
        [EnumMember]
        GuardTourRejectNoPointsGuard = 14,
        [EnumMember]
        GuardTourRejectReasonsAlreadySuspended = 15,
        [EnumMember]
        GuardTourRejectReasonsCycleCannotStart = 16,
        [EnumMember]
        GuardTourRejectReasonsGuardCannotStartFinishTour = 17,
        [EnumMember]
        GuardTourRejectReasonsNotSuspended = 18,
        [EnumMember]
        GuardTourRejectReasonsTourDisabled = 19,
    }

    /// <summary>
    /// None is 0 and is the zero default; Unknown is -1. ActivateByStop is 5 and ActiveWithError is
    /// 7, so 6 has no name.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GuardTourState
    {
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        None = 0,
        [EnumMember]
        Activate = 1,
        [EnumMember]
        Suspend = 2,
        [EnumMember]
        Resume = 3,
        [EnumMember]
        Cancel = 4,
        [EnumMember]
        ActivateByStop = 5,
        // names that callers use (107, 109)
        [EnumMember]
        ActiveWithError = 7,
    }

    /// <summary>
    /// No member is 0, and 12, 13 and 16 are also unnamed. Error is 0xff, which is 255; Failed
    /// (256) and OutOfSequence (258) lie above it, so values in this enum do not fit in one byte.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GuardTourStatus
    {
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        Activated = 1,
        [EnumMember]
        StartedOnTime = 2,
        [EnumMember]
        StartedEarly = 3,
        [EnumMember]
        StartedLate = 4,
        [EnumMember]
        Suspended = 5,
        [EnumMember]
        SuspendedTooLong = 6,
        [EnumMember]
        Resumed = 7,
        [EnumMember]
        Canceled = 8,
        [EnumMember]
        Completed = 9,
        [EnumMember]
        CompletedEarly = 10,
        [EnumMember]
        CompletedLate = 11,
        [EnumMember]
        Inactive = 14,
        [EnumMember]
        NotCompletedOnTime = 15,
        [EnumMember]
        FailedToStart = 17,
        [EnumMember]
        Error = 0xff,
        // names that callers use (033, 113)
        [EnumMember]
        Failed = 256,
        [EnumMember]
        OutOfSequence = 258,
    }

    /// <summary>
    /// DoorIn is 0, so a zero-initialized field reads as DoorIn, not Unknown. The named values run
    /// from -1 to 15 and then from 17 to 35, with 16 unnamed.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GuardTourStopDeviceType
    {
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        DoorIn = 0,
        [EnumMember]
        DoorOut = 1,
        [EnumMember]
        DoorInUsed = 2,
        [EnumMember]
        DoorOutUsed = 3,
        [EnumMember]
        Elevator = 4,
        [EnumMember]
        ElevatorUsed = 5,
        [EnumMember]
        Input = 6,
        [EnumMember]
        InputDuress = 7,
        // names that callers use (033, 107, 113)
        [EnumMember]
        Door = 8,
        [EnumMember]
        DoorDualDirection = 9,
        [EnumMember]
        DoorInDoorIn = 10,
        [EnumMember]
        DoorInDoorOut = 11,
        [EnumMember]
        DoorOutDoorIn = 12,
        [EnumMember]
        DoorOutDoorOut = 13,
        [EnumMember]
        DoorOutDualDirection = 14,
        [EnumMember]
        DoorOutReader = 15,
        [EnumMember]
        Elevator1AntiTimeout = 17,
        [EnumMember]
        Elevator2AfterGuardTourPressed = 18,
        [EnumMember]
        Elevator2Card = 19,
        [EnumMember]
        Elevator3Card = 20,
        [EnumMember]
        ElevatorFloor = 21,
        [EnumMember]
        ElevatorInReader = 22,
        [EnumMember]
        ElevatorOutReader = 23,
        [EnumMember]
        FirstGuardTourStopReader = 24,
        [EnumMember]
        Input1 = 25,
        [EnumMember]
        Input2 = 26,
        [EnumMember]
        IntrusionDetectionUnit = 27,
        // the bound just below the door stop types (113 GuardTourStop.CheckDevice)
        [EnumMember]
        RandomType = Unknown,
        /// <summary>
        /// RandomType above equals Unknown, so both names are -1. Parsing either name gives -1, but
        /// ToString of -1 may return either name. Reader is pinned at 29, which leaves 28 unnamed.
        /// </summary>
        [EnumMember]
        Reader = 29,
        [EnumMember]
        Reader1AntiTimeout = 30,
        [EnumMember]
        Reader1Timeout = 31,
        [EnumMember]
        Reader2AntiTimeout = 32,
        [EnumMember]
        Reader2Timeout = 33,
        [EnumMember]
        VideoIn = 34,
        [EnumMember]
        VideoOut = 35,
    }

    /// <summary>
    /// Every value from -1 to 6 has one name. None at 0 is the zero default, while Unknown is -1.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GuardTourStopStatus
    {
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        None = 0,
        [EnumMember]
        CheckedInOnTime = 1,
        [EnumMember]
        CheckedInEarly = 2,
        [EnumMember]
        CheckedInLate = 3,
        [EnumMember]
        OutOfSequence = 4,
        [EnumMember]
        Duress = 5,
        [EnumMember]
        NotReachedOnTime = 6
    }

    /// <summary>
    /// Sequential is 0 and is the zero default; Random is 1.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GuardTourType
    {
        [EnumMember]
        Sequential = 0,
        [EnumMember]
        Random,
    }

    /// <summary>
    /// UpdateDisabled is the implicit 3, and MaintenanceMode = 4 and None = 5 follow it. None is
    /// therefore not the zero default; that is Unknown.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum HighAssuranceOperationModeType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Normal,
        [EnumMember]
        ElevatedSecure,
        [EnumMember]
        UpdateDisabled,
        // names that callers use (113)
        [EnumMember]
        MaintenanceMode = 4,
        [EnumMember]
        None = 5,
    }

    /// <summary>
    /// Unknown is 1, not 0, so a zero-initialized field holds a value with no name. In is 0x15
    /// (21), Out is 0x16 (22) and InOut is 0x4c (76). The explicit names from 80 to 85 all sit
    /// above these, with 82 and 83 unnamed.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum HostModemDirectionValue
    {
        [EnumMember]
        Unknown = 1,
        [EnumMember]
        In = 0x15,
        [EnumMember]
        Out = 0x16,
        [EnumMember]
        InOut = 0x4c,
        // names that callers use (107, 113)
        [EnumMember]
        DialupIn = 80,
        [EnumMember]
        DialupOutBidirectional = 81,
        [EnumMember]
        None = 84,
        [EnumMember]
        Offline = 85,
    }

    /// <summary>
    /// This enum has no Unknown member, so the zero default is OnePortHub. The values run from 0 to
    /// 4 without a gap.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum HubTypeValues
    {
        [EnumMember]
        OnePortHub = 0x00,
        [EnumMember]
        EightPortHub = 0x01,
        // names that callers use (107, 113)
        [EnumMember]
        Aperio = 2,
        [EnumMember]
        External = 3,
        [EnumMember]
        Type3120 = 4,
    }
}
