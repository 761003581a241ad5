/*
 * Declares COM-visible interfaces for controllers, boards, doors, door input links, inputs,
 * intrusion zones, readers and a per-controller personnel row, plus enums for image kinds and
 * input state. Each interface carries ComVisible and a fixed Guid, so COM clients bind to that
 * identifier and reach members by slot in declaration order; changing a Guid, or inserting or
 * reordering members, breaks clients built against the old layout. The types connect through
 * inheritance (IiStarPIM485Reader extends IiStarReader, IiStarUltraIPACMBoard extends
 * IiStarUltraACMBoard) and through IiStarDoor.NewDoorInputLink, which returns an
 * IiStarDoorInputLink. Only declarations live here, with no state or logic.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions {
    using System;
    using LanneDex.CrossFire.Common.Core;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using System.Runtime.CompilerServices;


    // Interfaces : 

    [ComVisible(true)]
    [Guid("AEEE3625-495C-4b28-B2BD-05BBE688D844")]
    public interface IiStarComBoard : IiStarBoard, LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.ObjectDefinitions.IMaintenanceMode
    {
        /// <summary>
        /// HasPIMBoards is read-only through this interface, so callers can ask whether the board
        /// has PIM boards but only the implementing class can decide the answer.
        /// </summary>
        bool HasPIMBoards
        {
            get;
        }
        int Baudrate
        {
            get;
            set;
        }
        /// <summary>
        /// A method rather than a property, so the reader limit is worked out by the implementation
        /// on each call instead of being assigned by callers; Baudrate above is the only value a
        /// caller can set through this interface.
        /// </summary>
        int HowManyReadersAllowed();
    } 
    
    /// <summary>
    /// Most members are get/set pairs, but ClusterIPAddressFamily, ClusterName, Parent,
    /// CertificateID and MonitorState have no setter, so their values can only come from the
    /// implementing class.
    /// </summary>
    [ComVisible(true)]
    [Guid("BB7AB466-BF22-40e9-AADF-E2470859E859")]
    public interface IiStarController : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, IController, LanneDex.CrossFire.Common.ObjectDefinitions.IMaintenanceMode, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
    {        bool Protected
        {
          get;
          set;
        }
        DateTime LastModifiedTime
        {
          get;
          set;
        }
        int LastModifiedByID
        {
          get;
          set;
        }
        /// <summary>
        /// ControllerType and ControllerTypeStatus use different enums (ControllerTypes and
        /// iStarControllerType) and are both settable; the interface declares no link between them,
        /// so changing one does not change the other through anything shown here.
        /// </summary>
        LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes ControllerType
        {
          get;
          set;
        }
        /// <summary>
        /// Addresses are plain strings, so the type enforces no IPv4 or IPv6 format; an empty or
        /// malformed value is accepted at this level, and any check must be done by the
        /// implementation or the caller.
        /// </summary>
        string IPAddress
        {
          get;
          set;
        }
        int RMLCDMessageSetID
        {
          get;
          set;
        }
        int TCPPort
        {
          get;
          set;
        }
        /// <summary>
        /// The cluster can be reached through three settable members (Cluster, ClusterID,
        /// ClusterKey) and read-only ClusterName and ClusterIPAddressFamily; nothing in the
        /// interface says which of the settable forms wins when they disagree.
        /// </summary>
        LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject Cluster
        {
          get;
          set;
        }
        int ClusterID
        {
          get;
          set;
        }
        string MACAddress
        {
          get;
          set;
        }
        int DeviceType
        {
          get;
          set;
        }
        bool UseDHCP
        {
          get;
          set;
        }
        int Baudrate
        {
          get;
          set;
        }
        string PCMCIAIPAddress
        {
          get;
          set;
        }
        bool PCMCIAUseDHCP
        {
          get;
          set;
        }
        bool PrimaryEthernet
        {
          get;
          set;
        }
        DateTime ControllerDownloadTime
        {
          get;
          set;
        }
        bool AutomaticDownloadFlag
        {
          get;
          set;
        }
        iStarControllerType ControllerTypeStatus
        {
          get;
          set;
        }
        iStarEdgeModel EdgeModelStatus
        {
          get;
          set;
        }
        /// <summary>
        /// CommunicationMode is settable while ClusterIPAddressFamily is read-only; both are
        /// IPAddressFamily, so a caller can compare the controller's chosen family with the one its
        /// cluster reports.
        /// </summary>
        IPAddressFamily CommunicationMode
        {
          get;
          set;
        }
        IPAddressFamily ClusterIPAddressFamily
        {
          get;
        }
        iStarCommPath CommunicationsPathStatus
        {
          get;
          set;
        }
        iStarCommState CommunicationStateStatus
        {
          get;
          set;
        }
        iStarConnType ConnectionPathStatus
        {
          get;
          set;
        }
        string BoardsStateStatus
        {
          get;
          set;
        }
        PanelState PanelStateStatus
        {
          get;
          set;
        }
        string FirmwareVersionStatus
        {
          get;
          set;
        }
        int CurrentPersonalRecordsStatus
        {
          get;
          set;
        }
        int AvailableDatabaseRAMSizeStatus
        {
          get;
          set;
        }
        int AvailableProgramRAMSizeStatus
        {
          get;
          set;
        }
        int AvailableRAMSizeStatus
        {
          get;
          set;
        }
        int RAMSizeStatus
        {
          get;
          set;
        }
        int ProgramRAMSizeStatus
        {
          get;
          set;
        }
        int DatabaseRAMSizeStatus
        {
          get;
          set;
        }
        bool PCMCIAInstalled
        {
          get;
          set;
        }
        ObjectKey ClusterKey
        {
          get;
          set;
        }
        string ClusterName
        {
          get;
        }
        int EstimateMaxPersonnelRecordAllowed
        {
          get;
          set;
        }
        int CurrentPersonnelRecord
        {
          get;
          set;
        }
        string BackupImageVersionStatus
        {
          get;
          set;
        }
        string BootLoaderVersionStatus
        {
          get;
          set;
        }
        string CPUNameStatus
        {
          get;
          set;
        }
        int BoardTypeStatus
        {
          get;
          set;
        }
        int NumberOfACMStatus
        {
          get;
          set;
        }
        /// <summary>
        /// Parent has no setter here, unlike Cluster, so a caller cannot re-parent a controller
        /// through this interface.
        /// </summary>
        CrossFire.Common.DataServiceLayer.IDataServiceObject Parent
        {
          get;
        }
        OnlineStatus PrimaryCommunicationStatus
        {
          get;
          set;
        }
        OnlineStatus SecondaryCommunicationStatus
        {
          get;
          set;
        }
        string NewFirmwareVersion
        {
          get;
          set;
        }
        ResistorConfiguration ResistorConfig
        {
          get;
          set;
        }
        iStarEdgeControllerOnboardReaderLEDControl OnBoardReaderLEDControl
        {
          get;
          set;
        }
        IStar3ComProtocol Com1Protocol
        {
          get;
          set;
        }
        IStar3ComProtocol Com2Protocol
        {
          get;
          set;
        }
        string IPAddress2
        {
          get;
          set;
        }
        bool UseDHCP2
        {
          get;
          set;
        }
        /// <summary>
        /// DownloadFirmware, FirmwareRequestType and NewFirmwareVersion are independent settable
        /// members; the interface fixes no order for setting them.
        /// </summary>
        DownloadFirmwareRequest DownloadFirmware
        {
          get;
          set; 
        }
        FirmwareDownloadType FirmwareRequestType
        {
          get;
          set;
        }
        EncryptionLevel EncryptionLevelStatus
        {
          get;
          set;
        }
        string IPAddress1Status
        {
          get;
          set;
        }
        string IPAddress2Status
        {
          get;
          set;
        }
        string SubNetMask1Status
        {
          get;
          set;
        }
        string DefaultGateway1Status
        {
          get;
          set;
        }
        string PrimaryDNSServer1Status
        {
          get;
          set;
        }
        string SecondaryDNSServer1Status
        {
          get;
          set;
        }
        string SubNetMask2Status
        {
          get;
          set;
        }
        string DefaultGateway2Status
        {
          get;
          set;
        }
        string PrimaryDNSServer2Status
        {
          get;
          set;
        }
        string SecondaryDNSServer2Status
        {
          get;
          set;
        }
        /// <summary>
        /// Both certificate times are DateTime, whose Kind is not fixed by the interface; comparing
        /// them, or comparing either with DateTime.Now, is only meaningful when both sides share
        /// the same Kind.
        /// </summary>
        DateTime CertificateCreatedTime
        {
          get;
          set;
        }
        DateTime CertificateExpiringTime
        {
          get;
          set;
        }
        iStarTypes ActualBoardTypeStatus
        {
          get;
          set;
        }
        /// <summary>
        /// FipsMode and EncryptionLevelStatus share the EncryptionLevel type, so values can be
        /// compared directly between them.
        /// </summary>
        EncryptionLevel FipsMode
        {
          get;
          set;
        }
        int CertificateID
        {
          get;
        }
        IStarControllerMonitorState MonitorState
        {
          get;
        }
        ReaderSecurityKey ReaderSecurityKeyStatus
        {
          get;
          set;
        }
        bool LEDLCDPowerOff
        {
          get;
          set;
        }
        bool PoEBoardInstalled
        {
          get;
          set;
        }
        /// <summary>
        /// An int[] fixes neither the length nor what each slot means, and arrays are reference
        /// types, so whether writing into the returned array changes the controller depends on the
        /// implementation.
        /// </summary>
        int[] iStarPIM485ReaderConfig
        {
          get;
          set;
        }
        EncryptionSettingValue EncryptionSettingStatus
        {
          get;
          set;
        }
        bool SDCardInstalledStatus
        {
          get;
          set;
        }
        bool DownloadCardWOClearance
        {
          get;
          set;
        }
        int OfflineModeNumberOfAdmittedCards
        {
          get;
          set;
        }
        int OfflineModePersonnelGroupID
        {
          get;
          set;
        }
        int OfflineModeWaitTime
        {
          get;
          set;
        }
        int OfflineModeDaysToKeepCredential
        {
          get;
          set;
        }
        int CardFormatID
        {
          get;
          set;
        }
        ObjectKey CardFormatKey
        {
          get;
          set;
        }

        ObjectKey OfflineModePersonnelGroupKey
        {
          get;
          set;
        }
        /// <summary>
        /// Takes the admitted-card count and personnel group ID as arguments instead of reading
        /// OfflineModeNumberOfAdmittedCards and OfflineModePersonnelGroupID, so it can be called
        /// with candidate values before they are assigned.
        /// </summary>
        bool ValidateLastAdmittedCards(int numberOfLastAdmittedCards, int personnelGroupID);

        int IPACMLatencyThreshold
        {
            get;
            set;
        }

        bool BluetoothEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// FastDownloadPriority and FastDownloadThreshold use the auto-property shorthand, which in
        /// an interface declares the same get/set pair as the expanded members above.
        /// </summary>
        FastDownloadPriorityType FastDownloadPriority { get; set; }
        int FastDownloadThreshold { get; set; }
        bool Ultra16Reader { get; set; }

        UltraReaderMaxStatus UltraReaderStatus { get; set; }


        bool EnableFICAMHighAssurance { get; set; }

        string NATIPAddress { get; set; }
        string NetBIOSName { get; set; }
        string ReaderUSBKey { get; set; }
        bool WebDiagnosticsEnabled { get; set; }
        bool NATAddressUse { get; set; }
        bool LockHostIPAddress { get; set; }
        bool SNMPEnabled { get; set; }
        bool LockIPAddress1Status { get; set; }
        bool LockIPAddress2Status { get; set; }
        string DNSQuerySuffix1Status { get; set; }
        string DNSQuerySuffix2Status { get; set; }
        bool AutomaticDoorUnlockControl { get; set; }
        bool EnableWebPage { get; set; }
        /// <summary>
        /// UltraACMBoardType uses iSTARBoardTypes, the same enum as
        /// IiStarUltraACMBoard.NodeTypeStatus, while ActualBoardTypeStatus uses the separately
        /// named iStarTypes; the two enums are distinct types and need an explicit cast to compare.
        /// </summary>
        iSTARBoardTypes UltraACMBoardType { get; set; }
    }
    
    /// <summary>
    /// Unlike the other interfaces here, this one inherits nothing, so it has no IObject or
    /// IDataServiceObject members; it is a flat row joining clearance, controller, personnel and
    /// credential IDs, and ClassType is read-only.
    /// </summary>
    [ComVisible(true)]
    [Guid("2785134F-762B-4fe0-908A-C392402A80E0")]
    public interface IiStarControllerPersonnelView 
    {
        Type ClassType
        {
            get;
        }
        int ClearanceObjectID
        {
            get;
            set;
        }
        int ControllerObjectID
        {
            get;
            set;
        }
        int PersonnelObjectID
        {
            get;
            set;
        }
        int PartitionID
        {
            get;
            set;
        }
        string PersonnelName
        {
            get;
            set;
        }
        /// <summary>
        /// PIN is an int, so leading zeros are not kept: a PIN entered as 0123 is stored as 123 and
        /// reads back as 123.
        /// </summary>
        int PIN
        {
            get;
            set;
        }
        bool PersonnelDisabled
        {
            get;
            set;
        }
        bool AlternateShunt
        {
            get;
            set;
        }
        bool Noticed
        {
            get;
            set;
        }
        int CredentialObjectID
        {
            get;
            set;
        }
        bool Lost
        {
            get;
            set;
        }
        bool Stolen
        {
            get;
            set;
        }
        bool Expired
        {
            get;
            set;
        }
        bool CredentialDisabled
        {
            get;
            set;
        }
        /// <summary>
        /// CardNumber is decimal and FacilityCode is long, so card numbers beyond the long maximum
        /// of 9,223,372,036,854,775,807 still fit, while facility codes must stay within that
        /// range.
        /// </summary>
        decimal CardNumber
        {
            get;
            set;
        }
        long FacilityCode
        {
            get;
            set;
        }
        int IssueCode
        {
            get;
            set;
        }
        DateTime ActivationDateTime
        {
            get;
            set;
        }
        /// <summary>
        /// ActivationDateTime and ExpirationDateTime are separate settable values; the type does
        /// not require activation to come before expiration.
        /// </summary>
        DateTime ExpirationDateTime
        {
            get;
            set;
        }
        /// <summary>
        /// CHUID is free text; its interpretation is tied to nothing in this interface beyond the
        /// separate CHUIDFormatID integer.
        /// </summary>
        string CHUID
        {
            get;
            set;
        }
        int AccessType
        {
            get;
            set;
        }
        int CHUIDFormatID
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Adds double-swipe, conditional-access, secondary-reader and advanced-alarm members to the
    /// door contracts it inherits, plus query methods that take ObjectKey or reader IDs as
    /// arguments.
    /// </summary>
    [ComVisible(true)]
    [Guid("C50425BD-BBF3-4ece-9FE5-959D011FE89D")]
    public interface IiStarDoor : ICC8xDoor, IDoor, LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.ObjectDefinitions.ITimeZoneAware, LanneDex.CrossFire.Common.ObjectDefinitions.IControllerReference, LanneDex.CrossFire.Common.ObjectDefinitions.IMaintenanceMode, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
    {        DoubleSwipePermission DoubleSwipePermission
        {
          get;
          set;
        }
        int DoubleSwipePriority
        {
          get;
          set;
        }
        int DoubleSwipeRelockScheduleID
        {
          get;
          set;
        }
        int DoubleSwipePersonnelGroupID
        {
          get;
          set;
        }
        int DoubleSwipePersonnelGroup2ID
        {
          get;
          set;
        }
        /// <summary>
        /// The property has the same name as its type, as DoubleSwipePermission above does; C#
        /// allows this, and where the name appears before a dot, member lookup accepts either the
        /// type or the property meaning, whichever fits.
        /// </summary>
        DoubleSwipeStatus DoubleSwipeStatus
        {
          get;
          set;
        }
        /// <summary>
        /// Each double-swipe reference is exposed both as an int ID and as an ObjectKey, and the
        /// interface does not tie the two together.
        /// </summary>
        ObjectKey DoubleSwipePersonnelGroupKey
        {
          get;
          set;
        }
        ObjectKey DoubleSwipePersonnelGroup2Key
        {
          get;
          set;
        }
        ObjectKey DoubleSwipeScheduleObjectKey
        {
          get;
          set;
        }
        int ClusterID
        {
          get;
          set;
        }
        ObjectKey ClusterObjectKey
        {
          get;
          set;
        }
        bool AlwaysUseShuntExpire
        {
          get;
          set;
        }
        bool ShuntCancelDisable
        {
          get;
          set;
        }
        bool RelockExpiration
        {
          get;
          set;
        }
        int UnlockGraceTime
        {
          get;
          set;
        }
        IntrusionZoneStatusValues DoorIntrusionZoneStatus
        {
          get;
          set;
        }
        /// <summary>
        /// IntrusionZoneName is read-only while InstrusionZoneDisplayName is settable, so a caller
        /// can change the shown name but not the zone name through this interface.
        /// </summary>
        string IntrusionZoneName
        {
          get;
        }
        string InstrusionZoneDisplayName
        {
          get;
          set;
        }
        /// <summary>
        /// These checks take any ObjectKey as an argument, so they can test devices other than the
        /// ones currently linked to this door.
        /// </summary>
        bool IsPIM485Device(ObjectKey objectKey);
        bool IsAperioDevice(ObjectKey objectKey);
        bool IsIPACMDevice(ObjectKey objectKey);
        int CrashBarChangeTime
        {
          get;
          set;
        }
        int BondSensorChangeTime
        {
          get;
          set;
        }
        int LatchBoltChangeTime
        {
          get;
          set;
        }
        int CamSensorChangeTime
        {
          get;
          set;
        }
        int DSMSideAChangeTime
        {
          get;
          set;
        }
        int DSMSideBChangeTime
        {
          get;
          set;
        }
        int RTEChangeTime
        {
          get;
          set;
        }
        /// <summary>
        /// LockUnsecuredStatus, LockTamperStatus and DSMTamperStatus share AdvancedDoorAlarmState,
        /// so one switch over that enum can handle all three.
        /// </summary>
        AdvancedDoorAlarmState LockUnsecuredStatus
        {
          get;
          set;
        }
        AdvancedDoorAlarmState LockTamperStatus
        {
          get;
          set;
        }
        AdvancedDoorAlarmState DSMTamperStatus
        {
          get;
          set;
        }
        /// <summary>
        /// Returns the IiStarDoorInputLink declared below; the inputId and linkType arguments
        /// correspond to its InputID and LinkType members.
        /// </summary>
        IiStarDoorInputLink NewDoorInputLink(int inputId, InputTypes linkType);

        bool ReportNonAlarms { get; set; }
        /// <summary>
        /// Parameterless capability queries: the answer depends only on the door instance, so
        /// callers can ask before setting the matching alarm or RTE members.
        /// </summary>
        bool IsSupportRTEFunctions();
        bool IsSupportDoorForcedAlarms();
        bool IsSupportDSMTamperAlarms();
        bool IsSupportDoorHeldAlarms();
        bool IsSupportLockTamperAlarms();
        bool IsSupportLockUnsecuredAlarms();
        bool IsSupportDoorOpenTamperAlarms();

        /// <summary>
        /// ConditionalAccessScheduleID and ConditionalAccessRequestEventID each have an ObjectKey
        /// counterpart below; as elsewhere, the interface does not say which form is authoritative.
        /// </summary>
        int ConditionalAccessScheduleID { get; set; }
        int ConditionalAccessRequestEventID { get; set; }
        ObjectKey ConditionalAccessScheduleObjectKey { get; set; }
        ObjectKey ConditionalAccessEventObjectKey { get; set; }
        ConditionalAccessStatus ConditionalAccessStatus { get; set; }
        int ConditionalAccessDelay { get; set; }

        bool IsControllerSupportConditionalAccess();

        /// <summary>
        /// All four outputs are out parameters, so C# requires the implementation to assign each
        /// one before returning normally, even when the result is false; callers can read them
        /// after any normal return.
        /// </summary>
        bool CheckForValidOfflineModeIPACMDoor(out int boardID, out OfflineIPACMDoorValidationErrorTypes errorCode, out ReaderTypes _inReaderType, out ReaderTypes _outReaderType);

        /// <summary>
        /// Each check takes the reader key as an argument instead of using the door's own in or out
        /// reader.
        /// </summary>
        bool InReaderIsBLE(ObjectKey inReaderKey);
        bool OutReaderIsBLE(ObjectKey outReaderKey);

        /// <summary>
        /// Maps a reader ID to a board ID; the mapping is decided entirely by the implementation.
        /// </summary>
        int ConvertReaderIDToBoardID(int ReaderID);

        /// <summary>
        /// Secondary in and out readers follow the same pattern of an int ID plus an ObjectKey,
        /// with both settable.
        /// </summary>
        int SecondaryInReaderID { get; set; }
        int SecondaryOutReaderID { get; set; }
        ObjectKey SecondaryInReaderObjectKey { get; set; }
        ObjectKey SecondaryOutReaderObjectKey { get; set; }
        bool FromOfflineModeIPACM(ObjectKey readerKey);
        bool ReadersFromSamePanel();
        bool IsIPACMDoor();
        DoorConsecutiveRejectsStatus RejectLimitReachedStatus { get; set; }
        bool AreAllDoorComponentFromIPACMOfflineMode();
    }

    /// <summary>
    /// This is what IiStarDoor.NewDoorInputLink returns; it carries both the int and ObjectKey
    /// forms of the door and the input, plus LinkType, GUID and DoorName.
    /// </summary>
    [ComVisible(true)]
    [Guid("D65C1905-150A-4D2E-91F0-3DC1914C24D8")]
    public interface IiStarDoorInputLink : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
    {
        int InputID
        {
            get;
            set;
        }
        ObjectKey InputKey
        {
            get;
            set;
        }
        int DoorID
        {
            get;
            set;
        }
        ObjectKey DoorKey
        {
            get;
            set;
        }
        InputTypes LinkType
        {
            get;
            set;
        }
        /// <summary>
        /// The property's type Guid is System.Guid, while the [Guid(...)] attribute above resolves
        /// to GuidAttribute by C#'s attribute-suffix rule; the two share a spelling but are
        /// different types.
        /// </summary>
        Guid GUID
        {
            get;
            set;
        }
        string DoorName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// SupervisingResistor uses ResistorConfigurationUltra, a different type from the controller's
    /// ResistorConfig (ResistorConfiguration), so values cannot be assigned between the two without
    /// conversion.
    /// </summary>
    [ComVisible(true)]
    [Guid("67F8E757-2498-4f37-93DE-93F7801C43EA")]
    public interface IiStarInput : ICC8xInput, IInput, LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.ObjectDefinitions.ITimeZoneAware, LanneDex.CrossFire.Common.ObjectDefinitions.IControllerReference, LanneDex.CrossFire.Common.ObjectDefinitions.IMaintenanceMode, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
    {
        IntrusionZoneStatusValues InputIntrusionZoneStatus
        {
          get;
          set;
        }
        string ReaderDisplayName
        {
          get;
          set;
        }
        /// <summary>
        /// Read-only here, as on IiStarDoor, so the zone name can only come from the
        /// implementation.
        /// </summary>
        string IntrusionZoneName
        {
          get;
        }
        ResistorConfigurationUltra SupervisingResistor
        {
          get;
          set;
        }
    }
    
    /// <summary>
    /// Arm and disarm personnel groups are each exposed as an int ID and an ObjectKey, with no
    /// declared link between the two forms.
    /// </summary>
    [ComVisible(true)]
    [Guid("03D324F2-A3FC-4963-B56F-A98E50D39C4A")]
    public interface IiStarIntrusionZone : IIntrusionZone, LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity, LanneDex.CrossFire.Common.ObjectDefinitions.ITimeZoneAware, LanneDex.CrossFire.Common.ObjectDefinitions.IMaintenanceMode
    {        bool AllowDisarmViolatedZone
        {
          get;
          set;
        }
        int DisarmPersonnelGroupID
        {
          get;
          set;
        }
        ObjectKey DisarmPersonnelGroupObjectKey
        {
          get;
          set;
        }
        int ArmPersonnelGroupID
        {
          get;
          set;
        }
        ObjectKey ArmPersonnelGroupObjectKey
        {
          get;
          set;
        }
        ArmCheckStatusValues ArmCheckStatus
        {
          get;
          set;
        }
    }
    
    /// <summary>
    /// Adds only WakeOnRadio to the inherited board contracts.
    /// </summary>
    [ComVisible(true)]
    [Guid("D11D8303-61DB-4455-8CC6-B8414885EE9D")]
    public interface IiStarPIM485Board : IiStarBoard, LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.ObjectDefinitions.IMaintenanceMode
    {
        bool WakeOnRadio
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Extends IiStarReader, so an IiStarPIM485Reader can be used wherever an IiStarReader is
    /// expected; it adds five independent settable flags.
    /// </summary>
    [ComVisible(true)]
    [Guid("56A255DD-9377-4089-99CA-01A0B7307ACA")]
    public interface IiStarPIM485Reader : IiStarReader, ICC8xReader, IReader, LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.ObjectDefinitions.IControllerReference, LanneDex.CrossFire.Common.ObjectDefinitions.IMaintenanceMode, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
    {        bool PIMLowBattery
        {
          get;
          set;
        }
        bool PIMMotorStall
        {
          get;
          set;
        }
        bool PIMTamper
        {
          get;
          set;
        }
        bool PIMManualLockOverride
        {
          get;
          set;
        }
        bool PIMPushButton
        {
          get;
          set;
        }
    }
    
    /// <summary>
    /// Keypad, display, high-assurance and after-hours members for readers; both IiStarPIM485Reader
    /// and the door's reader-key checks build on this contract.
    /// </summary>
    [ComVisible(true)]
    [Guid("3FE1F63E-1894-4eb7-8126-97B19E6784AA")]
    public interface IiStarReader : ICC8xReader, IReader, LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.ObjectDefinitions.IControllerReference, LanneDex.CrossFire.Common.ObjectDefinitions.IMaintenanceMode, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
    {        ReaderKeypadCommandSelection KeypadCommandSelection
        {
          get;
          set;
        }
        ReaderKeypadCommandAllowStatus KeypadCommandAllowStatus
        {
          get;
          set;
        }
        ClearanceFilterTypes ClearanceFilterStatus
        {
          get;
          set;
        }
        iStarEdgeControllerOnboardReaderLEDControl LEDControl
        {
          get;
          set;
        }
        bool BeepOnCardRead
        {
          get;
          set;
        }
        int Address
        {
          get;
          set;
        }
        bool AllowPINExemptADA
        {
          get;
          set;
        }
        bool AuthenticationRequired
        {
          get;
          set;
        }
        bool IsEnablingReader
        {
          get;
          set;
        }
        int AfterHoursScheduleID
        {
          get;
          set;
        }
        ObjectKey AfterHoursScheduleObjectKey
        {
          get;
          set;
        }
        int AfterHoursGroupID
        {
          get;
          set;
        }
        ObjectKey AfterHoursGroupObjectKey
        {
          get;
          set;
        }
        /// <summary>
        /// EnabledByReaderObjectKey has no setter while IsEnablingReader is settable, so the link
        /// to another reader can only be read through this interface.
        /// </summary>
        ObjectKey EnabledByReaderObjectKey
        {
          get;
        }
        bool ScrambleKeypad
        {
          get;
          set;
        }
        bool BeepOnKeyPress
        {
          get;
          set;
        }
        string Language
        {
          get;
          set;
        }
        string LanguageDisplayName
        {
          get;
          set;
        }
        eTimeFormat TimeFormat
        {
          get;
          set;
        }
        eDateFormat DateFormat
        {
          get;
          set;
        }
        bool BadPinRetryStatus
        {
          get;
          set;
        }
        bool SupportHA
        {
          get;
          set;
        }
        bool OSDPSecureChannel
        {
          get;
          set;
        }
        /// <summary>
        /// HighAssuranceOperationMode and HighAssuranceOperationModeStatus share a type and are
        /// both settable; the interface does not keep them equal.
        /// </summary>
        HighAssuranceOperationModeType HighAssuranceOperationMode
        {
          get;
          set;
        }
        
        /// <summary>
        /// The Normal and Secure blocks hold the same five flags (CHUID, CAK, PAK, CardPIN,
        /// Biometrics), one set per mode, each set independently.
        /// </summary>
        bool NormalModeCHUID
        {
          get;
          set;
        }
        bool NormalModeCAK
        {
          get;
          set;
        }
        bool NormalModePAK
        {
          get;
          set;
        }

        bool NormalModeCardPIN
        {
          get;
          set;
        }

        bool NormalModeBiometrics
        {
          get;
          set;
        }

        bool SecureModeCHUID
        {
          get;
          set;
        }
        bool SecureModeCAK
        {
          get;
          set;
        }
        bool SecureModePAK
        {
          get;
          set;
        }

        bool SecureModeCardPIN
        {
          get;
          set;
        }

        bool SecureModeBiometrics
        {
          get;
          set;
        }

        HighAssuranceOperationModeType HighAssuranceOperationModeStatus
        {
          get;
          set;
        }

        /// <summary>
        /// An int allows any value, including negatives and values above 100; the interface
        /// enforces no range.
        /// </summary>
        int DimmerPercent 
        {
          get;
          set;
        }

        int ShutdownTimeout
        {
          get;
          set;
        }
        string SerialNumberStatus { get; set; }

        bool InstallerModeControl { get; set; }
    }

    
    /// <summary>
    /// Processor 1 and processor 2 each have a version string and an OnlineStatus;
    /// FAIRelaysDisplayStatus alone has no setter.
    /// </summary>
    [ComVisible(true)]
    [Guid("094E2E83-FDBD-4BC7-ACA4-366FCB7AAAA2")]
    public interface IiStarUltraACMBoard : IiStarBoard, LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.ObjectDefinitions.IMaintenanceMode
    {
        int SpiPort
        {
            get;
            set;
        }
        string Processor1VersionStatus
        {
            get;
            set;
        }
        string Processor2VersionStatus
        {
            get;
            set;
        }
        
        OnlineStatus Processor1CommOkStatus
        {
            get;
            set;
        }
        OnlineStatus Processor2CommOkStatus
        {
            get;
            set;
        }
        FAIKeyLatchEnabledValue FAIKeyLatchEnabledStatus
        {
            get;
            set;
        }
        string Lock1PowerStatus
        {
            get;
            set;
        }
        string Lock2PowerStatus
        {
            get;
            set;
        }
        string ReaderPowerStatus
        {
            get;
            set;
        }
        int FAIEnabledRelaysStatus
        {
            get;
            set;
        }
        /// <summary>
        /// Read-only text that sits beside the settable integer FAIEnabledRelaysStatus; only the
        /// implementation produces it.
        /// </summary>
        string FAIRelaysDisplayStatus
        {
            get;
        }
        int DuplicateIDCountStatus
        {
            get;
            set;
        }
        
        iSTARBoardTypes NodeTypeStatus
        {
            get;
            set;
        }

        bool PoEInstalled
        {
            get;
            set;
        }
    }

    
    /// <summary>
    /// IiStarUltraACMBoard already inherits IiStarBoard and the other interfaces listed after it,
    /// so restating them adds no members.
    /// </summary>
    [ComVisible(true)]
    [Guid("9FBC8F42-4F7F-4832-8335-193EC427B521")]
    public interface IiStarUltraIPACMBoard : IiStarUltraACMBoard, IiStarBoard, LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.ObjectDefinitions.IMaintenanceMode
    {
        bool IPACMLatencyAlarm
        {
            get;
            set;
        }
        string ReportedIPAddress
        {
            get;
            set;
        }

        bool RJ45Enabled
        {
            get;
            set;
        }
        RJ45PortStatus RJ45Status
        {
            get;
            set;
        }
    }

    /// <summary>
    /// With DataContract on the enum, DataContractSerializer writes and reads only members marked
    /// EnumMember, by name; every enum here maps 0 to Unknown, so an unset field reads as Unknown.
    /// </summary>
    [DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ImageType : int
    {
        
        [EnumMember()]
        Unknown = 0,
        
        [EnumMember()]
        Portrait = 1,
        
        [EnumMember()]
        Signature = 2,
        
        [EnumMember()]
        Fingerprint = 3,
        
        [EnumMember()]
        Handprint = 4,
        
        [EnumMember()]
        DynamicBadgeImage = 5,
        
        [EnumMember()]
        StaticBadgeImage = 6,
        
        [EnumMember()]
        SystemImage = 7,
        
        [EnumMember()]
        PrivateImage = 8,
        
        [EnumMember()]
        SharedImage = 9,
        // names that callers use (050, 051, 107, 113)
        AdministratorImage = 10,
        /// <summary>
        /// From AdministratorImage on, values carry no EnumMember, so under this enum's
        /// DataContract they are outside the serialized contract and the serializer cannot write
        /// them by name.
        /// </summary>
        Badge = 11,
        DepartmentImage = 13,
        LegacyImage = 16,
        /// <summary>
        /// The values skip 12, 14, 15 and 17 to 22, so casting those integers gives an unnamed
        /// ImageType for which Enum.IsDefined returns false.
        /// </summary>
        WalkThru = 23,
    }
    
    [DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum InputArmedStatus : int
    {
        
        [EnumMember()]
        Unknown = 0,
        
        [EnumMember()]
        Armed = 1,
        
        [EnumMember()]
        Disarmed = 2,
    }
    
    [DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum InputModes : int
    {
        
        [EnumMember()]
        Unknown = 0,
        
        [EnumMember()]
        Open = 1,
        
        [EnumMember()]
        Closed = 2,
    }
    
    /// <summary>
    /// Only Unknown is named, so any non-zero value cast to this type is unnamed and outside its
    /// data contract.
    /// </summary>
    [DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum InputMonitorState : int
    {
        
        [EnumMember()]
        Unknown = 0,
    }
    
    /// <summary>
    /// Unlike its neighbors, this enum has no DataContract attribute. Shunted here is 1 and Active
    /// is 5, while InputStateStatus.Active is 1 and InputStateStatus.Shunted is 11; casting through
    /// int between the two enums does not keep meaning.
    /// </summary>
    public enum InputShuntedStatus : int
    {
        
        [EnumMember()]
        Unknown = 0,
        
        [EnumMember()]
        Shunted = 1,
        
        [EnumMember()]
        Unshunted = 2,
        
        [EnumMember()]
        ShuntedBySchedule = 3,
        
        [EnumMember()]
        UnshuntedBySchedule = 4,
        // names that callers use (109, 113)
        Active = 5,
        /// <summary>
        /// After Active = 5, the values 6 and 7 are unnamed.
        /// </summary>
        ShuntedFault = 8,
        TimedShunted = 9,
        TimedShuntedFault = 10,
    }
    
    [DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum InputStateStatus : int
    {
        
        [EnumMember()]
        Unknown = 0,
        
        [EnumMember()]
        Active = 1,
        
        [EnumMember()]
        Inactive = 2,
        
        [EnumMember()]
        UpdateDisabled = 3,
        // names that callers use (033, 107, 113)
        AlwaysIgnored = 4,
        AlwaysSevere = 5,
        BypassData = 6,
        /// <summary>
        /// 7 and 9 are unnamed, so casting those integers gives values that Enum.IsDefined rejects.
        /// </summary>
        InputMonitorPendingReset = 8,
        ShuntIn = 10,
        Shunted = 11,
    }
    
    [DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [ObjectFilters("ApcInput:Error")]
    public enum InputSupervisionErrorStatus : int
    {
        
        [EnumMember()]
        Unknown = 0,
        
        [EnumMember()]
        Error = 1,
        
        /// <summary>
        /// NoError is 2, not 0, so a default-initialized value reads as Unknown rather than
        /// NoError.
        /// </summary>
        [EnumMember()]
        NoError = 2,
        // names that callers use (113)
        MaxMinUndefined = 3,
    }
    
    [DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum InputSupervisionStatus : int
    {
        
        [EnumMember()]
        Unknown = 0,
        
        [EnumMember()]
        OpenLoop = 1,
        
        [EnumMember()]
        ShortedLoop = 2,
        
        [EnumMember()]
        Fault = 3,
        
        [EnumMember()]
        Ground = 4,
        
        /// <summary>
        /// Uninitialized (5) is a separate value from Unknown (0); code testing for no data must
        /// handle both.
        /// </summary>
        [EnumMember()]
        Uninitialized = 5,
        // names that callers use (113)
        NoSupervision = 6,
    }
}
