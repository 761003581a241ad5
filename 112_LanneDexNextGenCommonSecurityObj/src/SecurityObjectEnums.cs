namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System;
    using LanneDex.CrossFire.Common.Shared;
    using System.Runtime.Serialization;

    /// <summary>
    /// Values after Unknown are implicit, so inserting or reordering a member renumbers every later
    /// one; Admit is 1 and PassThroughFail is 22. Any stored or exchanged integers depend on this
    /// order.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [ObjectFilters("ApcDoor,ApcElevator:Admit,Reject,AdmitDuress,RejectDuress,NoticedAdmit,NoticedReject")]
    [ObjectFilters("IStarDoor:Admit,Reject,NoticedAdmit,NoticedReject,Duress,AdmitVisitor,RejectVisitor,PreAdmit")]
    [ObjectFilters("IStarElevator:Admit,Reject,NoticedAdmit,NoticedReject,Duress,AdmitVisitor,RejectVisitor")]
    public enum DoorAdmitStatus
    {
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
        /// PreAdmit has no [EnumMember], so the data contract serializer rejects it on the wire
        /// even though the IStarDoor filter on this enum lists it; it shifts every later implicit
        /// value by one, so RandomScreenSelection is 18.
        /// </summary>
        PreAdmit,
        [EnumMember]
        RandomScreenSelection,
        [EnumMember]
        TwoManRuleFail,
        [EnumMember]
        TwoManRuleNoSecondCard,
        [EnumMember]
        PassThroughFail
    }

    /// <summary>
    /// Only ApcDoor gets a filter, and it lists just Forced and HeldOpen.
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
        HeldOpen
    }

    /// <summary>
    /// Two filters name the same members for IStarDoor and iStarAperioDoor, and the device names
    /// differ in case. Whether the match ignores case depends on code not in this file.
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
        [EnumMember]
        OutLimitReached
    }

    /// <summary>
    /// The Track and ReverseTrack groups repeat the base modes in the same order, so each group
    /// sits at a fixed offset from the base one, for example TrackLocked is 11 and
    /// ReverseTrackLocked is 19.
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
        /// <summary>
        /// MomentaryUnlock is pinned to 4, leaving 3 unused; members after it continue from 4, so
        /// EntranceReaderEnabled is 5 and ReverseTrackRexDisabled is 28.
        /// </summary>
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
        ReverseTrackRexDisabled
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoorLinkType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        EntranceArea,
        [EnumMember]
        ExitArea
    }

    /// <summary>
    /// One filter is keyed iStarDoor while DoorAdmitStatus uses IStarDoor. MomentaryUnlock is
    /// offered to neither device.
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
        MomentaryUnlock
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoorMomentaryUnlockStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Locked,
        [EnumMember]
        Unlocked
    }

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
        MomentaryUnlock
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoorOpenStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Open,
        [EnumMember]
        Closed
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoorSideValue
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Entrance,
        [EnumMember]
        Exit
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoorVisitorManagementStatus
    {
        /// <summary>
        /// Unknown is -1 so that Disabled can keep 0, which makes a default-initialised field read
        /// as Disabled rather than Unknown.
        /// </summary>
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        Disabled = 0,
        [EnumMember]
        Enabled
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum DoubleSwipePermission
    {
        /// <summary>
        /// Unknown is -1 and the permissions are numbered explicitly from 0 to 7, so the integer
        /// values do not depend on member order.
        /// </summary>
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
        TwoPersonInGroupsWithClearance = 7
    }

    /// <summary>
    /// This enum has no DataContract attribute, unlike its neighbours, so its EnumMember attributes
    /// sit on a type that is not marked as a data contract.
    /// </summary>
    public enum DoubleSwipeStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Locked,
        [EnumMember]
        Unlocked
    }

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
        /// <summary>
        /// The member is spelled Compleleted. The spelling is part of the serialized name, so
        /// renaming it changes the contract.
        /// </summary>
        [EnumMember]
        Compleleted
    }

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
        ReaderOrKeypad
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ElevatorButtonMonitorState
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        ControlledAccess,
        [EnumMember]
        UncontrolledAccess
    }   
    
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ElevatorCommStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Normal,
        [EnumMember]
        CommFail
    }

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
        Multiple
    }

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
        Tampered
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum EncryptionLevel
    {
        /// <summary>
        /// With Unknown at -1, a default value of 0 reads as NoneMode.
        /// </summary>
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        NoneMode = 0,
        [EnumMember]
        NonFipsMode,
        [EnumMember]
        FipsMode,
    }


    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum EncryptionOptionsMethod
    {
        /// <summary>
        /// There is no Unknown member here; the default value 0 is Rsa1024.
        /// </summary>
        [EnumMember]
        Rsa1024 = 0,
        [EnumMember]
        Ecc512
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum EncryptionSettingValue
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Encrypted,
        [EnumMember]
        NonEncrypted
    }

    /// <summary>
    /// These two enums carry no DataContract or EnumMember attributes.
    /// </summary>
    public enum EscortEnforcementType
    {
        RequireEscort = 0,
        EscortNotRequired = 1
    }

    public enum EscortOptionType
    {
        None = 0,
        Visitor = 1,
        EscortedVisitor = 2,
        Escort = 3
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum EventActionCode
    {
        /// <summary>
        /// The codes start at 18 and run to 22 with explicit values, so the numbers stay fixed
        /// whatever order the members are listed in.
        /// </summary>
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
    /// The filter offers only None, the three units and the two combined values, so SpecificTime
    /// alone and Hours with SpecificTime are not offered for PersonnelType.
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
        /// SpecificTime is 16 (0b10000), so 8 is left unused between Years and SpecificTime.
        /// </summary>
        [EnumMember]
        SpecificTime = 0b10000,
        [EnumMember]
        YearsSpecificTime = 0b10100, //0100 and 10000
        [EnumMember]
        DaysSpecificTime = 0b10010, //0010 and 10000
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum FAIKeyLatchEnabledValue
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Enabled,
        [EnumMember]
        Disabled
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum FastDownloadPriorityType 
    {
        /// <summary>
        /// There is no Unknown member; the default value 0 is Low.
        /// </summary>
        [EnumMember]
        Low = 0, 
        [EnumMember]
        Normal, 
        [EnumMember]
        High
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum FirmwareDownloadType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        iSTARController,
        [EnumMember]
        TouchscreenReader
    }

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

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GatewayProtocol
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        AssaAbloyAperio
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GlobalAPBCommFailureMode
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        NoAccess,
        [EnumMember]
        Local
    }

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
        CanceledDueToError
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GuardTourJournalInfo
    {
        /// <summary>
        /// Unknown is -1 and the first real entry is 1, so 0 matches no member.
        /// </summary>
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
        CanceledDueToError
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GuardTourRejectReasons
    {
        /// <summary>
        /// Values are explicit from 1 to 11 with Unknown at -1; 0 matches no member.
        /// </summary>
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
    }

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
        ActivateByStop = 5
    }

    /// <summary>
    /// Values are explicit and not contiguous: 0, 12, 13 and 16 are unused, and Error is 0xff,
    /// which is 255.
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
        Error = 0xff
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GuardTourStopDeviceType
    {
        /// <summary>
        /// DoorIn is 0, so a default value reads as DoorIn; Unknown is -1.
        /// </summary>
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
        InputDuress = 7
    }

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

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum GuardTourType
    {
        /// <summary>
        /// The default value 0 is Sequential.
        /// </summary>
        [EnumMember]
        Sequential = 0,
        [EnumMember]
        Random
    }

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
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum HostModemDirectionValue
    {
        /// <summary>
        /// Unknown is 1, not 0, and a default value of 0 matches no member. The other members are
        /// the hexadecimal values 21, 22 and 76.
        /// </summary>
        [EnumMember]
        Unknown = 1,
        [EnumMember]
        In = 0x15,
        [EnumMember]
        Out = 0x16,
        [EnumMember]
        InOut = 0x4c
    }

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum HubTypeValues
    {
        /// <summary>
        /// The values are explicit hexadecimal 0 and 1, so OnePortHub is also the default value.
        /// </summary>
        [EnumMember]
        OnePortHub = 0x00,
        [EnumMember]
        EightPortHub = 0x01
    }
}
