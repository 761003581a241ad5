/*
 * Defines the integer codes that classify journal log entries: device activities and errors,
 * manual action states, message types and fields, net video activities, and how and why an
 * object's state changed. Most of the larger enums pack two parts into each value. The upper part,
 * value >> 16, is a running index, and the low 16 bits hold a small extra number. The enums are
 * plain value lists with no behaviour. Callers turn stored integers into these types by casting,
 * and compare or switch on them. Because every value is written out explicitly, reordering members
 * changes nothing, but changing a value changes what a stored or transmitted integer means.
 */
namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Each value is the member's index shifted left by 16, OR'd with a low word. For example,
    /// FlashStarted is 0x0A000E: index 0x0A (10) times 65536 gives 655360, plus low word 0x0E (14),
    /// for 655374. Most members have a low word of zero. A few carry a nonzero low word, and the
    /// shown code does not name it. C# accepts two names with the same value, but converting that
    /// value back to a name cannot tell them apart. A new member therefore needs an unused full
    /// value.
    /// </summary>
    public enum JournalLogDeviceActivityCode
    {
        /// <summary>
        /// Zero is the default for any uninitialized field of this type. Casting an integer with no
        /// matching member still compiles and runs, so Enum.IsDefined is needed to tell that case
        /// apart from Unknown.
        /// </summary>
        Unknown = 0x000000,
        MemoryErased = 0x010000,
        HardwareReset = 0x020000,
        PowerRecycle = 0x030000,
        DownloadStarted = 0x040000,
        DownloadCompleted = 0x050000,
        HostInitConnectionStarted = 0x060000,
        HostInitConnectioCompleted = 0x070000,
        PanelInitConnectionStarted = 0x080000,
        PanelInitConnectioCompleted = 0x090000,
        /// <summary>
        /// The flash start and completion members here, FastFlashStarted/FastFlashCompleted, and
        /// the touch screen fast flash pair all carry the low word 0x000E. Code that masks with
        /// 0xFFFF to read the low word gets 14 for each of them.
        /// </summary>
        FlashStarted = 0x0A000E,
        FlashCompleted = 0x0B000E,
        EmailSent = 0x0C0000,
        PageSent = 0x0D0000,
        GraceAll = 0x0E0014,
        GraceCard = 0x0F000F,
        DownloadUnitIsFull = 0x100000,
        iSTARDialupStarted = 0x110000,
        iSTARDialupConnected = 0x120000,          
        /// <summary>
        /// The trailing labels mark runs. Indices 0x13 through 0x25 follow the first label, where
        /// each "" repeats the label above it. Indices 0x26 through 0x36 follow the "+1" label.
        /// </summary>
        RadBusySecond = 0x130000,                  //				RADACTIV.CommandCode				
        RadComputerError = 0x140000,               //						""			
        RadComputerRestored = 0x150000,            //						""			
        RadPhoneLineFail = 0x160000,               //						""			
        RadPhoneLineRestored = 0x170000,            //						""			
        RadAccountClose = 0x180000,                //						""			
        RadAccountOpen = 0x190000,                 //						""			
        RadUnknownMsg = 0x1A0000,                  //						""			
        RadCRCError = 0x1B0000,                    //						""			
        RadReceiverNumWrong = 0x1C0000,            //						""			
        RadAccountCloseZN = 0x1D0000,              //						""			
        RadAccountOpenZN = 0x1E0000,               //						""			
        RadAccountCloseID = 0x1F0000,              //						""			
        RadAccountOpenID = 0x200000,               //						""			
        RadAccountCloseArea = 0x210000,            //						""			
        RadAccountOpenArea = 0x220000,             //						""			
        RadAccountCloseAreaID = 0x230000,          //						""			
        RadAccountOpenAreaID = 0x240000,           //						""			
        RadAccountUnknownMsg = 0x250000,           //						""			
        RadAlarm = 0x260000,                       //RADACTIV.CommandCode+1			
        RadAlarmRestore = 0x270000,                //		""			
        RadAlarmZone = 0x280000,                   //		""			
        RadAlarmRestoreZone = 0x290000,            //		""			
        RadAlarmArea = 0x2A0000,                   //		""			
        RadAlarmRestoreArea = 0x2B0000,            //		""			
        RadLineCardTrouble = 0x2C0000,             //		""			
        RadLineCardRestore = 0x2D0000,             //		""			
        RadPrinterTrouble = 0x2E0000,              //		""			
        RadPrinterRestore = 0x2F0000,              //		""			
        RadAccountDisgnostic = 0x300000,           //		""			
        RadAccountDisgnosticZone = 0x310000,       //		""			
        RadAccountBetteryFail = 0x320000,          //		""			
        RadAccountBetteryRestore = 0x330000,       //		""			
        RadAccountACFail = 0x340000,               //		""			
        RadAccountACRestore = 0x350000,            //		""			
        RadAccountReboot = 0x360000,               //		""			
        /// <summary>
        /// The members from here to RadFireAlarmTroubleAreaPoint carry no group label. Their
        /// indices still continue the same one-step sequence from 0x37.
        /// </summary>
        RadAccountPointBusFail = 0x370000,
        RadAccountBusPointRestore = 0x380000,
        RadAccountSIDFail = 0x390000,
        RadAccountSIDRestore = 0x3A0000,
        RadFireAlarmPoint = 0x3B0000,
        RadFireAlarmRestorePoint = 0x3C0000,
        /// <summary>
        /// Index 0x3D is not used. The sequence goes from 0x3C (RadFireAlarmRestorePoint) straight
        /// to 0x3E, so 0x3D0000 casts to no named member.
        /// </summary>
        RadFireAlarmArea = 0x3E0000,
        RadFireAlarmRestoreArea = 0x3F0000,
        RaAlarmTrouble = 0x400000,
        RaAlarmTroublePoint = 0x410000,
        RaAlarmTroubleAreaPoint = 0x420000,
        RadFireAlarmTrouble = 0x430000,
        RadFireAlarmTroublePoint = 0x440000,
        RadFireAlarmTroubleAreaPoint = 0x450000,
        /// <summary>
        /// Indices 0x46 through 0x48 follow the "+10" label. The next two members follow a
        /// differently named group label.
        /// </summary>
        RadPrinterTest = 0x460000,                 //RADACTIV.CommandCode+10			
        RadPrinterOnline = 0x470000,                //""			
        RadPrinterOffline = 0x480000,              //""			
        //...with area and ID for when its status changes
        RadCancelAlarmID = 0x490000,               //DIADACTIV.CommandCode			
        RadCancelAlarmAreaID = 0x4A0000,           //""			
        RadCancelFireAlarmAreaID = 0x4B0000,
        /// <summary>
        /// The WatchFlash members take consecutive indices 0x4C through 0x51, all with a low word
        /// of zero.
        /// </summary>
        WatchFlashDownloadStarted = 0x4C0000,
        WatchFlashDownloadCompleted = 0x4D0000,
        WatchFlashSwapped = 0x4E0000,
        WatchFlashUploadStarted = 0x4F0000,
        WatchFlashUploadCompleted = 0x500000,
        WatchFlashLoadingCanceled = 0x510000,
        //Netvideo device activity code;
        NetVideoServerCommErro  = 0x520000,
        NetVideoServerCommRestored = 0x530000,
        NetVideoStatusRetry = 0x540000,
        NetVideoServerPipeTimeout  = 0x550000,
        NetVideoServerError = 0x560000,
        NetVideoCameraError = 0x570000,
        NetVideoActionError = 0x580000,
        NetVideoServerCommSuccess = 0x590000,
        NetVideoServerOnline  = 0x5A0000,
        NetVideoServerOffline = 0x5B0000,
        NetVideoServerInitial = 0x5C0000,
        NetVideoServerInitialError = 0x5D0000,
        NetVideoProcessShutdown = 0x5E0000,
        NetVideoInvalidVendorInfo  = 0x5F0000,
        NetVideoStatusMsgError = 0x600000,
        NetVideoStatusMsgTimeout = 0x610000,
        NetVideoStatusMsgUnknown = 0x620000,
        NetVideoUnknownStatus = 0x630000,
        /// <summary>
        /// This member shares index 0x63 with NetVideoUnknownStatus (0x630000) and differs only in
        /// its low word, 1 against 0. Code that compares only value &gt;&gt; 16 sees both as 0x63
        /// and cannot tell them apart, so the full value must be compared.
        /// </summary>
        WatchLoadingCanceled = 0x630001,
        /// <summary>
        /// The Bid members take indices 0x64 through 0x76 in one unbroken run.
        /// </summary>
        BidReceiverJnlMsg = 0x640000,
        BidActionJnlMsg1 = 0x650000,
        BidActionJnlMsg2 = 0x660000,
        BidActionJnlMsg3 = 0x670000,
        BidActionJnlMsg4 = 0x680000,
        BidActionJnlMsg5 = 0x690000,
        BidActionJnlMsg6 = 0x6A0000,
        BidReceiverJnlMsg1 = 0x6B0000,
        BidActionNoCammand = 0x6C0000,
        BidActionEmptyCommand = 0x6D0000,
        BidActionSetCommandError = 0x6E0000,
        BidActionDeviceCommError = 0x6F0000,
        BidReceiverReinit = 0x700000,
        BidInputLowBattery = 0x710000,
        BidInputLowBatteryCleared = 0x720000,
        BidInputTamper = 0x730000,
        BidInputTamperInvalid = 0x740000,
        BibGetwayMessage1 = 0x750000,
        BibGetwayMessage2 = 0x760000,

        //Video Server
        VideoServerConnectionError = 0x770000,
        VideoServerIPError = 0x780000,
        VideoServerStatusError = 0x790000,
        VideoServerInvalidStatus = 0x7A0000,
        VideoServerConfigError = 0x7B0000,
        VideoServerCameraNumError = 0x7C0000,

        VideoCameraRecording = 0x7D0000,
        VideoCameraConnected = 0x7E0000,
        VideoCameraDisconnected = 0x7F0000,
        VideoCameraStopped = 0x800000,
        VideoCameraInitial = 0x810000,
        VideoCameraStatusInvalid = 0x820000,
        VideoCameraStatusUnknown = 0x830000,
        VideoCameraWithoutServer = 0x840000,

        //VideoServer and Camera
        VideoCameraNumberError = 0x850000,
        VideoActionWithoutServer = 0x860000,
        VideoActionServerOffline = 0x870000,

        VideoActionWithoutCamera = 0x880000,
        VideoActionCameraOffline = 0x890000,

        VideoTimeSync = 0x8A0000,
        VideoTimeSyncFailed = 0x8B0000,
        VideoServerAlarmActive = 0x8C0000,
        VideoServerAlarmInactive = 0x8D0000,
        VideoCameraAlarmActive = 0x8E0000,
        VideoCameraAlarmInactive = 0x8F0000,

        VideoDisplayLive = 0x900000,
        VideoDisplayLiveTour = 0x910000,

        HandlingVenderInfoError = 0x920000,
        /// <summary>
        /// The trailing comments give the matching constant names used elsewhere. The enum value
        /// itself is what gets compared.
        /// </summary>
        DeviceFlashFileDLCompleted = 0x930000,       //JOURNAL_DEVICE_ACTIVITY_CODE_DEVICE_FLASH_COMPLETED
        DeviceFlashCompleted = 0x940000,			// JOURNAL_DEVICE_ACTIVITY_CODE_PANEL_FLASH_COMPLETED
        HostDemusterStarted = 0x950000,
        HostDemusterCompleted = 0x960000,
        HardwareDemusterOneArea = 0x970000,
        HardwareDemusterAll = 0x980000,
        /// <summary>
        /// The constant named in the trailing comment has the value 0x00990000. The leading zeros
        /// do not change it, so it equals this member. DownloadDueToPanelInitialized further down
        /// is a separate member with value 0xFF0000, and the two do not compare equal.
        /// </summary>
        DownloadDueToPanelReset = 0x990000,					//JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_DUE_TO_PANEL_INITIALIZED					= 0x00990000,
        DownloadDueToNewMaste = 0x9A0000,					//JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_DUE_TO_PANEL_ADDRESS_CHANGED				= 0x009A0000,
        DownloadDueToOnline = 0x9B0000,						//JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_DUE_TO_PORT_ENABLED						= 0x009B0000,
        FastCardDownloadStarted = 0x9C0000,
        FastCardDownloadCompleted = 0x9D0000,
        /// <summary>
        /// Like FlashStarted, the fast flash pair uses the low word 0x000E. Their indices are 0x9E
        /// and 0x9F.
        /// </summary>
        FastFlashStarted = 0x9E000E, // JOURNAL_DEVICE_ACTIVITY_CODE_FAST_CAMPUS_FLASH_IMAGE_STARTED
        FastFlashCompleted = 0x9F000E, // JOURNAL_DEVICE_ACTIVITY_CODE_FAST_CAMPUS_FLASH_IMAGE_COMPLETED
        FastCardDownloadDueToNewMaster = 0xA00000,
        FastCardDownloadDueToOnline = 0xA10000,
        iStartDatabaseBackupStarted = 0xA20000,
        iStartDatabaseBackupEnded = 0xA30000,
        AreaLockoutGrace = 0xA40000,
        /// <summary>
        /// Most GAPB acknowledgement members carry the low word 0x000F. GAPBGraceAllUnacked carries
        /// 0, and the two system members carry 6. A test on the low word alone therefore splits
        /// this group.
        /// </summary>
        GAPBGracePersonAcked = 0xA5000F, // JOURNAL_DEVICE_ACTIVITY_CODE_GAPB_GRACE_PERSON_ACKED
        GAPBGraceAllAcked = 0xA6000F, // JOURNAL_DEVICE_ACTIVITY_CODE_GAPB_GRACE_ALL_ACKED
        GAPBALockoutGracePersonAcked = 0xA7000F, // JOURNAL_DEVICE_ACTIVITY_CODE_GAPB_AREA_LOCKOUT_GRACE_PERSON_ACKED
        GAPBGracePersonUnacked = 0xA8000F, // JOURNAL_DEVICE_ACTIVITY_CODE_GAPB_GRACE_PERSON_UNACKED
        /// <summary>
        /// The low word here is 0, so masking with 0xFFFF gives 0. For the neighbouring
        /// acknowledgement members the same mask gives 15.
        /// </summary>
        GAPBGraceAllUnacked = 0xA90000, // JOURNAL_DEVICE_ACTIVITY_CODE_GAPB_GRACE_ALL_UNACKED
        GAPBALockoutGracePersonUnacked = 0xAA000F, // JOURNAL_DEVICE_ACTIVITY_CODE_GAPB_AREA_LOCKOUT_GRACE_PERSON_UNACKED
        GAPBResetOwnerAcked = 0xAB000F, // JOURNAL_DEVICE_ACTIVITY_CODE_GAPB_RESET_OWNER_ACKED
        GAPBResetOwnerUnacked = 0xAC000F, // JOURNAL_DEVICE_ACTIVITY_CODE_GAPB_RESET_OWNER_UNACKED
        GAPBGraceSystem = 0xAD0006, // JOURNAL_DEVICE_ACTIVITY_CODE_GAPB_GRACE_SYSTEM
        GAPBResetSystem = 0xAE0006, // JOURNAL_DEVICE_ACTIVITY_CODE_GAPB_RESET_SYSTEM
        /// <summary>
        /// Index 0xAF is not used. The sequence jumps from GAPBResetSystem at 0xAE to 0xB0.
        /// </summary>
        DownloadController = 0xB00000,
        DownloadClearances = 0xB10000,
        DownloadSchedules = 0xB20000,
        DownloadInputs = 0xB30000,
        DownloadOutputs = 0xB40000,
        DownloadDoors = 0xB50000,
        DownloadHolidays = 0xB60000,
        DownloadPersonnel = 0xB70000,
        PersonnelUpdate = 0xB80000,
        /// <summary>
        /// The four FIPS mode members each carry a different low word, 2, 3, 4 and 5, on
        /// consecutive indices 0xB9 to 0xBC.
        /// </summary>
        FIPSModeDefault = 0xB90002,
        FIPSModeCumtom = 0xBA0003,
        NonFIPSModeDefault = 0xBB0004,
        NonFIPSModeCumtom = 0xBC0005,
        DownloadCertificateStarted = 0xBD0007, // CxProtocol.JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_CERTIFICATE_STARTED
        DownloadCertificateCompleted = 0xBE0008, // CxProtocol.JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_CERTIFICATE_COMPLETED
        /// <summary>
        /// Index 0xBF is not used. The sequence goes from DownloadCertificateCompleted at 0xBE to
        /// 0xC0. The started, completed and failed members use low words 7, 8 and 0x0A, and the CA
        /// download trio below repeats that pattern.
        /// </summary>
        DownloadCertificateFailed = 0xC0000A, // CxProtocol.JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_CERTIFICATE_FAILED
        DownloadCAStarted = 0xC10007, // JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_CA_STARTED
        DownloadCACompleted = 0xC20008, // JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_CA_COMPLETED
        DownloadCAFailed = 0xC3000A, // JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_CA_FAILED
        CertificateFailed = 0xC4000B, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_FAILED
        CACertificateFailed = 0xC5000B, // JOURNAL_DEVICE_ACTIVITY_CODE_CA_CERTIFICATE_FAILED
        /// <summary>
        /// Most members from here through CertificateAutoApprove carry the low word 6, including
        /// both success and failure outcomes. The low word does not separate success from failure.
        /// </summary>
        ReaderFWSendingStarted = 0xC60006, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_FW_SENDING_STARTED
        ReaderFWSendingCompleted = 0xC70006, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_FW_SENDING_COMPLETED
        CertificateSignRequest = 0xC80006, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_SIGN_REQUEST
        CertificateSignCAAcceptDownloadSucceed = 0xC90006, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_SIGN_CA_ACCEPT_DOWNLOAD_SUCCEED
        CertificateSignCAAcceptDownloadFailed = 0xCA0006, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_SIGN_CA_ACCEPT_DOWNLOAD_FAILED
        CertificateSignRejectDownloadSucceed = 0xCB0006, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_SIGN_REJECT_DOWNLOAD_SUCCEED
        CertificateSignRejectDownloadFailed = 0xCC0006, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_SIGN_REJECT_DOWNLOAD_FAILED
        CertificateSignKeyAcceptDownloadSucceed = 0xCD0006, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_SIGN_KEY_ACCEPT_DOWNLOAD_SUCCEED
        CertificateSignKeyAcceptDownloadFailed = 0xCE0006, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_SIGN_KEY_ACCEPT_DOWNLOAD_FAILED
        /// <summary>
        /// Index 0xCF is not used. The sequence goes from CertificateSignKeyAcceptDownloadFailed at
        /// 0xCE to 0xD0.
        /// </summary>
        CertificateConfigMsgDownloadSucceed = 0xD00006, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_CONFIG_MSG_DOWNLOAD_SUCCEED
        CertificateConfigMsgDownloadFailed = 0xD10006, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_CONFIG_MSG_DOWNLOAD_FAILED
        CertificatePubKeySigningFailed = 0xD20006, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_PUB_KEY_SIGNING_FAILED      
        CertificatePubKeySigningFailedDownloadSucceed = 0xD30006, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_PUB_KEY_SIGNING_FAILED_DOWNLOAD_SUCCEED
        CertificatePubKeySigningFailedDownloadFailed = 0xD40006, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_PUB_KEY_SIGNING_FAILED_DOWNLOAD_FAILED
        /// <summary>
        /// The ACK/NACK members use the low word 0x0C, and the two approval members that follow use
        /// 0x0D.
        /// </summary>
        CertificateSignKeyAcceptDownloadACKed = 0xD5000C, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_SIGN_KEY_ACCEPT_DOWNLOAD_ACKED
        CertificateSignKeyAcceptDownloadNACKed = 0xD6000C, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_SIGN_KEY_ACCEPT_DOWNLOAD_NACKED
        CertificateSignCAAcceptDownloadACKed = 0xD7000C, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_SIGN_CA_ACCEPT_DOWNLOAD_ACKED
        CertificateSignCAAcceptDownloadNACKed = 0xD8000C, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_SIGN_CA_ACCEPT_DOWNLOAD_NACKED
        CertificateConfigMsgDownloadACKed = 0xD9000C, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_CONFIG_MSG_DOWNLOAD_ACKED
        CertificateConfigMsgDownloadNACKed = 0xDA000C, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_CONFIG_MSG_DOWNLOAD_NACKED
        CertificateSignResponseConnectFailed = 0xDB0006, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_SIGN_RESPONSE_CONNECT_FAILED
        CertificateAutoApprove = 0xDC0006, // JOURNAL_DEVICE_ACTIVITY_CODE_CERTIFICATE_AUTO_APPROVE
        CertificateSiginingRequestApproved = 0xDD000D, // JOURNAL_DEVICE_ACTIVITY_DAA_CERTIFICATE_SIGN_CA_ACCEPT
        CertificateSiginingRequestDenied = 0xDE000D, // JOURNAL_DEVICE_ACTIVITY_DAA_CERTIFICATE_SIGN_CA_REJECT
        /// <summary>
        /// Index 0xDF is not used. The sequence goes from CertificateSiginingRequestDenied at 0xDE
        /// to 0xE0.
        /// </summary>
        DownloadIncrementalPersonnelChanges = 0xE00000, //CxProtocol.JOURNAL_DEVICE_ACTIVITY_CODE_INCREMENTAL_DOWNLOAD_PERSONNEL_CHANGES
        UpdateCertificate = 0xE10006, //CxProtocol.JOURNAL_DEVICE_ACTIVITY_CODE_UPDATE_CERTIFICATE
        CredentialUpdate = 0xE20000, //CxProtocol.JOURNAL_DEVICE_ACTIVITY_CODE_CREDENTIAL_UPDATE
        /// <summary>
        /// The four communication fail and restore members share the low word 6 and differ only in
        /// their index, 0xE3 to 0xE6.
        /// </summary>
        MasterCommRestore = 0xE30006, // CxProtocol.JOURNAL_DEVICE_ACTIVITY_CODE_MASTER_COMM_RESTORE
        MasterCommFail = 0xE40006, // //CxProtocol.JOURNALDEVICE_ACTIVITY_CODE_MASTER_COMM_FAIL
        AlternativeCommRestore = 0xE50006, //CxProtocol.JOURNALDEVICE_ACTIVITY_CODE_ALTERNATIVE_COMM_RESTORE
        AlternativeCommFail = 0xE60006, //CxProtocol.JOURNALDEVICE_ACTIVITY_CODE_ALTERNATIVE_COMM_FAIL
        /// <summary>
        /// From 0xE7 to 0xFE the portal and reader members take one index each with a low word of
        /// zero.
        /// </summary>
        ConfigurationUpdatedFacility = 0xE70000, // JOURNAL_DEVICE_ACTIVITY_CODE_CONFIGURATION_UPDATED_FACILITY
        ReaderBatteryLow = 0xE80000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_BATTERY_LOW
        ReaderMotorFault = 0xE90000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_MOTOR_FAULT
        ReaderSetClock = 0xEA0000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_SET_CLOCK
        PortalOffline = 0xEB0000, // JOURNAL_DEVICE_ACTIVITY_CODE_PORTAL_OFFLINE
        ReaderOffline = 0xEC0000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_OFFLINE
        ReaderLowBatteryShutDown = 0xED0000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_LOW_BATTERY_SHUT_DOWN
        PortalLoginSuccessful = 0xEE0000, // JOURNAL_DEVICE_ACTIVITY_CODE_PORTAL_LOGIN_SUCCESSFUL
        PortalLoginAttempt = 0xEF0000, // JOURNAL_DEVICE_ACTIVITY_CODE_PORTAL_LOGIN_ATTEMPT
        ReaderAlarmCleared = 0xF00000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_ALARM_CLEARED
        ReaderConnected = 0xF10000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_CONNECTED
        ReaderConnectionAttempt = 0xF20000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_CONNECTION_ATTEMPT
        ReaderKeyBypass = 0xF30000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_KEY_BYPASS
        PortalFirmwareUpdate = 0xF40000, // JOURNAL_DEVICE_ACTIVITY_CODE_PORTAL_FIRMWARE_UPDATE
        ReaderAlarmClearedForcedEntry = 0xF50000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_ALARM_CLEARED_FORCED_ENTRY
        ReaderForcedEntry = 0xF60000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_FORCED_ENTRY
        ReaderDoorLatchOpen = 0xF70000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_DOOR_LATCH_OPEN
        PortalAntiTamper = 0xF80000, // JOURNAL_DEVICE_ACTIVITY_CODE_PORTAL_ANTI_TAMPER
        PortalACFail = 0xF90000, // JOURNAL_DEVICE_ACTIVITY_CODE_PORTAL_AUX_CONNECTOR_AC_FAIL
        PortalACOnline = 0xFA0000, // JOURNAL_DEVICE_ACTIVITY_CODE_PORTAL_AUX_CONNECTOR_AC_RESTORE
        PortalBatteryShutdown = 0xFB0000, // JOURNAL_DEVICE_ACTIVITY_CODE_PORTAL_AUX_CONNECTOR_BATTERY_SHUT_DOWN
        AntiTamper = 0xFC0000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_ANTI_TAMPER
        ReaderLogon = 0xFD0000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_LOGON
        RemoteEntry = 0xFE0000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_REMOTE_ENTRY
        DownloadDueToPanelInitialized = 0xFF0000, // JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_DUE_TO_PANEL_INITIALIZED
        /// <summary>
        /// The index passes 0xFF here. 0x1000000 &gt;&gt; 16 is 0x100 (256), so the index uses more
        /// than one byte. The value, 16777216, still fits in int. The index can grow to 0x7FFF
        /// before a shifted value leaves the signed int range.
        /// </summary>
        DownloadDueToPanelAddressChanged = 0x1000000, // JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_DUE_TO_PANEL_ADDRESS_CHANGED
        DownloadDueToPortEnabled = 0x1010000, // JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_DUE_TO_PORT_ENABLED
        DownloadDueToCommRestored = 0x1020000, // JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_DUE_TO_COMM_RESTORED
        DownloadDueToDataNotEncrypted = 0x1030000, // JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_DUE_TO_DATA_NOT_ENCRYPTED
        DownloadDueToEncryptionOff = 0x1040000, // JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_DUE_TO_ENCRYPTION_OFF
        DownloadDueToEncryptionOffAndDataNotEncrypted = 0x1050000, // JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_DUE_TO_ENCRYPTION_OFF_AND_DATA_NOT_ENCRYPTED
        DownloadDueToAuditData = 0x1060000, // JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_DUE_TO_AUDIT_DATA
        DownloadDueToDriverAbnormalShutdown = 0x1070000, // JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_DUE_TO_DRIVER_ABNORMAL_SHUTDOWN
        DownloadDueToOutstandingDownload = 0x1080000, // JOURNAL_DEVICE_ACTIVITY_CODE_DOWNLOAD_DUE_TO_OUTSTANDING_DOWNLOAD
        ConfigurationUpdatedUser = 0x1090000, // JOURNAL_DEVICE_ACTIVITY_CODE_CONFIGURATION_UPDATED_USER
        ConfigurationUpdatedSchedule = 0x10A0000, // JOURNAL_DEVICE_ACTIVITY_CODE_CONFIGURATION_UPDATED_SCHEDULE
        /// <summary>
        /// The network storm and reader security key members carry distinct low words, 0x10 through
        /// 0x13. SelectiveHolidayGroup below carries 0x15.
        /// </summary>
        NetworkStormDetected = 0x10B0010, // JOURNAL_DEVICE_ACTIVITY_CODE_NETWORK_STORM_DETECTED
        NetworkStormEnded = 0x10C0011, // JOURNAL_DEVICE_ACTIVITY_CODE_NETWORK_STORM_ENDED
        ReaderSecurityKeyAdded = 0x10D0012, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_SECURITY_KEY_ADDED
        ReaderSecurityKeyRemoved = 0x10E0013, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_SECURITY_KEY_REMOVED
        ReaderFirmwareUpdate = 0x10F0000,
        SelectiveHolidayGroup = 0x1100015, // JOURNAL_DEVICE_ACTIVITY_CODE_SELECTIVE_HOLIDAY_GROUP
        FireAlarmActivated = 0x1110000, // JOURNAL_DEVICE_ACTIVITY_CODE_FIRE_ALARM_ACTIVATED
        FireAlarmReleased = 0x1120000, // JOURNAL_DEVICE_ACTIVITY_CODE_FIRE_ALARM_RELEASED
        HostRemovePersonnelStarted = 0x1130000, // JOURNAL_DEVICE_ACTIVITY_CODE_RESULT_CONFIRMED_HOST_REMOVE_PERSONNEL_STARTED
        HostRemovePersonnelFinished = 0x1140000, // JOURNAL_DEVICE_ACTIVITY_CODE_RESULT_CONFIRMED_HOST_REMOVE_PERSONNEL_FINISHED
        PanelFullDownloadStarted = 0x1150000, // JOURNAL_DEVICE_ACTIVITY_CODE_RESULT_CONFIRMED_DOWNLOAD_PERSONNEL_STARTED
        PanelFullDownloadFinished = 0x1160000, // JOURNAL_DEVICE_ACTIVITY_CODE_RESULT_CONFIRMED_DOWNLOAD_PERSONNEL_FINISHED
        /// <summary>
        /// This member and ReaderFirmwareUpdate have a low word of zero and no trailing constant
        /// name.
        /// </summary>
        PanelRebootDueToIPACMMACChange = 0x1170000,
        /// <summary>
        /// The touch screen fast flash pair reuses the low word 0x000E of the other flash members,
        /// at indices 0x118 and 0x119.
        /// </summary>
        TouchScreenFastFlashStarted = 0x118000E, // JOURNAL_DEVICE_ACTIVITY_CODE_TOUCH_SCREEN_FAST_FLASH_STARTED
        TouchScreenFastFlashCompleted = 0x119000E, // JOURNAL_DEVICE_ACTIVITY_CODE_TOUCH_SCREEN_FAST_FLASH_COMPLETED
        /// <summary>
        /// Indices 0x11A through 0x11F are not used. The sequence resumes at 0x120 with
        /// BootLoaderRestored.
        /// </summary>
        BootLoaderRestored = 0x1200000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_BOOT_LOADER_RESTORED
        BootLoaderNotRestored = 0x1210000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_BOOT_LOADER_NOT_RESTORED
        ParameterBlockRestored = 0x1220000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_PARAMETER_BLOCK_RESTORED
        ParameterBlockNotRestored = 0x1230000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_PARAMETER_BLOCK_NOT_RESTORED
        /// <summary>
        /// The lower-case hex digit is the same value as F, so 0x124000f equals 0x124000F (0x124
        /// times 65536 plus 15, or 19267599).
        /// </summary>
        NANDBlocksDetected = 0x124000f, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_NAND_BLOCKS_DETECTED
        ECCBitErrorsNotDetected = 0x1250000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_ECC_BIT_ERRORS_DETECTED
        NANDBlocksCorrected = 0x126000f, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_NAND_BLOCKS_CORRECTED
        /// <summary>
        /// This is the last index in use, 0x127. A new member placed after it would take 0x128 with
        /// its chosen low word.
        /// </summary>
        ECCBitErrorsNotCorrected = 0x1270000, // JOURNAL_DEVICE_ACTIVITY_CODE_READER_ECC_BIT_ERRORS_CORRECTED
        // members used by callers across the parts, added after the original ones
    }
    /// <summary>
    /// Unlike the enums above, these values are plain small integers and are not shifted by 16.
    /// Zero, NetName, is also the default value.
    /// </summary>
    public enum JournalLogDeviceActivityNetNameCode
    {
        NetName = 0x00000000,
        PrimaryEthernet = 0x00000001,
        SecondaryEthernet = 0x00000002
    }
    /// <summary>
    /// Two values, 0 and 1. An unset field of this type reads as Activity1.
    /// </summary>
    public enum JournalLogDeviceActivityType
    {
        Activity1 = 0x00000000,
        Activity2 = 0x00000001
    }
    /// <summary>
    /// Uses the same layout as JournalLogDeviceActivityCode: index times 65536 plus a low word. The
    /// flash failure members mostly carry the low word 0x000F. Several indices are used twice with
    /// different low words, so only the full value identifies a member.
    /// </summary>
    public enum JournalLogDeviceErrorCode
    {
        Unknown = 0x000000,
        DownloadAborted = 0x010000,
        BufferFull = 0x020000,
        WrongFirmware = 0x030000,
        SequenceError = 0x040000,
        EncryptionError = 0x050000,
        UnableToContactPanel = 0x060000,
        UnableToContactHost = 0x070000,
        HostInitConnectionFailure = 0x080000,
        PanelInitConnectionFailed = 0x090000,
        ReveivedCallInusePanel = 0x0A0000,
        ManualConnectionFailed = 0x0B0000,
        PasswordVerificationError = 0x0C0000,
        PanelReportedPasswordError = 0x0D0000,
        PanelReportedModemError = 0x0E0000,
        ReceivedCallOfflinePanel = 0x0F0000,
        /// <summary>
        /// Indices 0x10 through 0x16 are the flash failure members, each with a low word of 0x000F
        /// (15). UnableToFlash is 0x10 times 65536 plus 15, or 1048591.
        /// </summary>
        UnableToFlash = 0x10000F,
        FlashAborted = 0x11000F,
        FlashTooBig = 0x12000F,
        FlashError = 0x13000F,
        FlashBadVersion = 0x14000F,
        UnableToCancelFlash = 0x15000F,
        NoFlashChip = 0x16000F,
        /// <summary>
        /// EmailFailed and PageFailed take indices 0x17 and 0x18 with a low word of zero.
        /// </summary>
        EmailFailed = 0x170000,
        PageFailed = 0x180000,
        ControlZoneViolated = 0x190000,
        ControlZoneServiceFailed = 0x1A0000,
        ControlZoneAccessFailed = 0x1B0000,
        /// <summary>
        /// Index 0x19 is also used by ControlZoneViolated (0x190000). The two values differ only in
        /// the low word, 0x19000F minus 0x190000 being 15. FlashNoFlashMemory and FlashNoDramMemory
        /// likewise share 0x1A and 0x1B with the control zone members above.
        /// </summary>
        FlashCRCError = 0x19000F,
        FlashNoFlashMemory = 0x1A000F,
        FlashNoDramMemory = 0x1B000F,
        /// <summary>
        /// FlashFallBackImage, EventBufferHighWaterMark and NeedKGIImage carry the low word 4
        /// rather than the 0x000F of the surrounding flash members.
        /// </summary>
        FlashFallBackImage = 0x1C0004,
        EventBufferFull = 0x1D0000,
        EventBufferHighWaterMark = 0x1E0004,
        FlashNotRequestedFlashImage = 0x1F000F,
        /// <summary>
        /// iStarDialupDisconnect carries the low word 8, while the dialup communication failure
        /// right after it carries 0.
        /// </summary>
        iStarDialupDisconnect = 0x200008,
        iStarDialupCommunicationFailed = 0x210000,
        NeedKGIImage = 0x220004,
        WatchFlashDownloadError = 0x230000,
        WatchFlashSwapError = 0x240000,
        WatchFlashUploadError = 0x250000,
        WatchLoadingError = 0x260000,
        /// <summary>
        /// The trailing comments give the same value in eight-digit form. The leading zeros do not
        /// change the number, so 0x00270000 equals 0x270000.
        /// </summary>
        DeviceFlashErr500 = 0x270000,					//JOURNAL_DEVICE_ERROR_CODE_DEVICE_FLASH_ERR_500				= 0x00270000, /* CRC Check */
        DeviceFlashErr501 = 0x280000,					//JOURNAL_DEVICE_ERROR_CODE_DEVICE_FLASH_ERR_501				= 0x00280000, /* Download Failed */
        DeviceFlashErr502 = 0x290000,					//JOURNAL_DEVICE_ERROR_CODE_DEVICE_FLASH_ERR_502				= 0x00290000, /* No Flash Memory */
        DeviceFlashErr503 = 0x2A0000,					//JOURNAL_DEVICE_ERROR_CODE_DEVICE_FLASH_ERR_503				= 0x002A0000, /* No Ram Memory */
        DeviceFlashErr504 = 0x2B0000,					//JOURNAL_DEVICE_ERROR_CODE_DEVICE_FLASH_ERR_504				= 0x002B0000, /* Fall Back Image */
        DeviceFlashErr505 = 0x2C0000,					//JOURNAL_DEVICE_ERROR_CODE_DEVICE_FLASH_ERR_505				= 0x002C0000, /* Event Buffer Full */
        DeviceFlashErr506 = 0x2D0000,					//JOURNAL_DEVICE_ERROR_CODE_DEVICE_FLASH_ERR_506				= 0x002D0000, /* Device Buffer High Water Mark*/
        DeviceFlashErr507 = 0x2E0000,					//JOURNAL_DEVICE_ERROR_CODE_DEVICE_FLASH_ERR_507				= 0x002E0000, /* Not Requested Flash Image */
        DeviceFlashErr508 = 0x2F0000,					//JOURNAL_DEVICE_ERROR_CODE_DEVICE_FLASH_ERR_508				= 0x002F0000, /* Active Flash Swapped */
        DeviceFlashErr599 = 0x300000,					//JOURNAL_DEVICE_ERROR_CODE_DEVICE_FLASH_ERR_599				= 0x00300000, /* Flash Miss */
        DeviceFlashAborted = 0x310000,					//JOURNAL_DEVICE_ERROR_CODE_DEVICE_FLASH_ABORTED				= 0x00310000, /* Aborted */
        DeviceFlashOffline = 0x320000,					//JOURNAL_DEVICE_ERROR_CODE_DEVICE_FLASH_OFFLINE				= 0x00320000, /* Device is lost when flashing */
        /// <summary>
        /// DeviceControllerCommErr and the two net video registration errors continue the index run
        /// at 0x33 to 0x35.
        /// </summary>
        DeviceControllerCommErr = 0x330000,
        NetVideoAlarmRegisterErr = 0x340000,			//This error means the system cannot register alarm report to video server.
        NetVideoAlarmUnregisterErr = 0x350000,			//This error means the device video server cannot unregister alarm report to host
        FastImageFlashPortError = 0x360000,				//JOURNAL_DEVICE_ERROR_CODE_FAST_FLASH_PORT_ERROR
        /// <summary>
        /// The six database backup failure members take indices 0x37 through 0x3C, each with a low
        /// word of zero.
        /// </summary>
        iStarDatabaseBackupFailedNoSimm = 0x370000,
        iStarDatabaseBackupFailedWriteToSimm = 0x380000,
        iStarDatabaseBackupFailedReboot = 0x390000,
        iStarDatabaseBackupFailedNoFreeSpace = 0x3A0000,
        iStarDatabaseBackupFailedValidation = 0x3B0000,
        iStarDatabaseBackupFailedVersionMismatched = 0x3C0000,
        FastImageFlashAborted = 0x3D000F,				//JOURNAL_DEVICE_ERROR_CODE_FAST_FLASH_ABORTED
        /// <summary>
        /// Index 0x3F is not used. The sequence goes from CrashCode at 0x3E to TroubleNormalCount
        /// at 0x40.
        /// </summary>
        CrashCode = 0x3E0000,							//JOURNAL_DEVICE_ERROR_CODE_CRASH_CODE					= 0x003E0000
        /// <summary>
        /// The five count members occupy 0x40 to 0x44. As with every member here, the index alone
        /// is fixed by the enum and carries no count.
        /// </summary>
        TroubleNormalCount = 0x400000,					//JOURNAL_DEVICE_ERROR_CODE_TROUBLE_NORMAL_COUNT		= 0x00400000,
        PseudoTroublesCount = 0x410000,					//JOURNAL_DEVICE_ERROR_CODE_PSEUDO_TROUBLES_COUNT		= 0x00410000,
        TotalTroublesCount = 0x420000,					//JOURNAL_DEVICE_ERROR_CODE_TOTAL_TROUBLES_COUNT		= 0x00420000,
        CardTroublesCount = 0x430000,					//JOURNAL_DEVICE_ERROR_CODE_LINE_CARD_TROUBLES_COUNT	= 0x00430000,
        MiscTroublesCount = 0x440000,					//JOURNAL_DEVICE_ERROR_CODE_MISC_TROUBLES_COUNT			= 0x00440000,
        DownloadFailed = 0x450000,                      //JOURNAL_DEVICE_ERROR_CODE_FAILED_DOWNLOAD				= 0x00450000,
        IPAddressMismatch = 0x460000,                   //JOURNAL_DEVICE_ERROR_CODE_IP_ADDRESS_MISMATCH			= 0X00460000,
        /// <summary>
        /// Members 0x47 through 0x4F carry varied low words, 0x0A, 0x0C, 0x0D, 0x0E, 0x10, 0x11 and
        /// 0x12, while TimeActionOverflow and BootLoader carry 0.
        /// </summary>
        UnknownObject = 0x47000A,                       //JOURNAL_DEVICE_ERROR_CODE_UNKNOWN_OBJECT					= 0x0047000A
        MisMatchiSTAReX = 0x48000C,                     //JOURNAL_DEVICE_ERROR_CODE_MISMATCHED_SATELLITE_CONTROLLER	= 0X0048000C
        MisMatchClassicPro = 0x49000D,                  //JOURNAL_DEVICE_ERROR_CODE_MISMATCHED_BROADBAND_CONTROLLER = 0x0049000D
        MisMatchEncryptionLevel = 0x4A000E,             //JOURNAL_DEVICE_ERROR_CODE_MISMATCHED_ENCRYPTION_LEVEL		= 0x004A000E
        UnexpectedMemory = 0x4B0010,                    //JOURNAL_DEVICE_ERROR_CODE_UNEXPECTED_MEMORY				= 0x004B0010
        UnexpectedFirmware = 0x4C0011,                  //JOURNAL_DEVICE_ERROR_CODE_UNEXPECTED_FIRMWARE				= 0x004C0011
        TimeActionOverflow = 0x4D0000,                  //JOURNAL_DEVICE_ERROR_CODE_TIME_ACTION_OVERFLOW			= 0x004D0000
        BootLoader = 0x4E0000,							//JOURNAL_DEVICE_ERROR_CODE_BOOT_LOADER						= 0x004E0000
        MismatchedHardwareType = 0x4F0012,				//JOURNAL_DEVICE_ERROR_CODE_MISMATCHED_HARDWARE_TYPE		= 0x004F0012
        /// <summary>
        /// From ISCNoMemory at 0x50 the remaining members take one index each with a low word of
        /// zero.
        /// </summary>
        ISCNoMemory = 0x500000,							//JOURNAL_DEVICE_ERROR_CODE_ISC_NO_MEMORY					= 0x00500000
        ISCVersionNotSupported = 0x510000,				//JOURNAL_DEVICE_ERROR_CODE_ISC_VERSION_NOT_SUPPORTED		= 0x00510000
        IStarBootImageUIInvalid = 0x520000,				//JOURNAL_DEVICE_ERROR_CODE_ISTAR_BOOTIMAGE_UI_INVALID		= 0x00520000
        IStarBootImageKgiInvalid = 0x530000,			//JOURNAL_DEVICE_ERROR_CODE_ISTAR_BOOTIMAGE_KGI_INVALID		= 0x00530000
        IStarBootImageBootloaderInvalid = 0x540000,		//JOURNAL_DEVICE_ERROR_CODE_ISTAR_BOOTIMAGE_BOOTLOADER_INVALID= 0x00540000
        IStarBootImageParamblockInvalid = 0x550000,		//JOURNAL_DEVICE_ERROR_CODE_ISTAR_BOOTIMAGE_PARAMBLOCK_INVALID= 0x00550000
        IStarBootImageInvalid = 0x560000,				//JOURNAL_DEVICE_ERROR_CODE_ISTAR_BOOTIMAGE_INVALID			= 0x00560000
        TouchScreenFastFlashAborted = 0x570000,			//JOURNAL_DEVICE_ERROR_CODE_TOUCH_SCREEN_FAST_FLASH_ABORTED	= 0x00570000
        IStarAddressFamilyMismatch = 0x580000,			//JOURNAL_DEVICE_ERROR_CODE_ADDRESS_FAMILY_MISMATCH			= 0x00580000
		/// <summary>
		/// This is the last index in use, 0x59. A new member would follow at 0x5A.
		/// </summary>
		IP_ACM_BOARD_Mismatch = 0x590000
	}
    /// <summary>
    /// Uses the same index and low word layout. The low words seen are 0, 1 and 2. None is zero, so
    /// it is the default. Index 0x01 is not used, because Activated starts at 0x02.
    /// </summary>
    public enum JournalLogManualActionStateCode
    {
        None = 0x000000,
        /// <summary>
        /// Activated and Deactivated both carry the low word 1 and Cancelled carries 2. Their
        /// indices 0x02, 0x04 and 0x03 are what tell them apart.
        /// </summary>
        Activated = 0x020001,
        Cancelled = 0x030002,
        Deactivated = 0x040001,
        Momentary = 0x050000,
        Acknowledge = 0x060000,
        ResetActions = 0x070000,
        RejectActions = 0x080000,
        RejectCancelActions = 0x090000,
        MomentaryUnlock = 0x0A0000,
        /// <summary>
        /// The lock, unlock, arm, disarm and PIN members carry the low word 1, while the ISC and
        /// reader enable members that follow carry 0.
        /// </summary>
        Lock = 0x0B0001,
        Unlock = 0x0C0001,
        Pulse = 0x0D0000,
        Arm = 0x0E0001,
        Disarm = 0x0F0001,
        RequirePIN = 0x100001,
        DisablePIN = 0x110001,
        ISCUnlock = 0x120000,
        ISCLock = 0x130000,
        ISCMomentaryUnlock = 0x140000,
        EntranceReaderEnabled = 0x150000,
        EntranceReaderDisabled = 0x160000,
        ExitReaderEnabled = 0x170000,
        ExitReaderDisabled = 0x180000,
        RexEnabled = 0x190000,
        RexDisabled = 0x1A0000,
        /// <summary>
        /// Indices 0x1B through 0x2C form one unbroken run, each with a low word of zero.
        /// </summary>
        ArmInput = 0x1B0000,
        DisarmInput = 0x1C0000,
        ActivateOutput = 0x1D0000,
        DeactivateOutput = 0x1E0000,
        ActivateOutputMomentary = 0x1F0000,
        SlowFlashOutput = 0x200000,
        FastFlashOutput = 0x210000,
        FastFlashOutputMomentary = 0x220000,
        SlowFlashOutputMomentary = 0x230000,
        ControllerConfigurationDownload = 0x240000,
        FullPersonnelDownload = 0x250000,
        IncrementalPersonnelDownload = 0x260000,
        FullControllerDownload = 0x270000,
        ResetComm = 0x280000,
        Unshunted = 0x290000,
        Shunted = 0x2A0000,
        EnableKeypadCommand = 0x2B0000,
        DisableKeypadCommand = 0x2C0000,
        /// <summary>
        /// Toggle is the last index in use, 0x2D, and carries the low word 1 like the lock and arm
        /// members.
        /// </summary>
        Toggle = 0x2D0001
    }
    /// <summary>
    /// The values are implicit, starting at 0 and rising by one, so inserting or moving a member
    /// shifts the value of every member after it. There are 25 members, numbered 0 through 24.
    /// </summary>
    public enum JournalLogMessageItems
    {
        /// <summary>
        /// As the first member, GUID is 0 and is also the default value of this type.
        /// </summary>
        GUID,
        MessageType,
        MessageUTC,
        MessageLocaleOffset,
        ServerName,
        ServerUTC,
        ServerLocaleOffset,
        FormatterID,
        PrimaryObjectName,
        PrimaryObjectType,
        PrimaryObjectIdentity,
        SecondaryObjectName,
        SecondaryObjectType,
        SecondaryObjectIdentity,
        /// <summary>
        /// XmlMessage is 14, as it is the fifteenth member in declaration order.
        /// </summary>
        XmlMessage,
        IncidentGUID,
        PrimaryPartitionID,
        SecondaryPartitionID,
        PrimaryPartitionName,
        SecondaryPartitionName,
        PartitionID,
        JournalObjects,
        MonitorState,
        MessageTypeId,
        /// <summary>
        /// ItemNumber is 24, which equals the number of members declared before it.
        /// </summary>
        ItemNumber,
    }
    /// <summary>
    /// Three plain values, 0 to 2, not shifted. Operator is the default.
    /// </summary>
    public enum JournalLogMessageObjectType
    {
        Operator = 0x00000000,
        Event = 0x00000001,
        GuardTour = 0x00000002
    }
    /// <summary>
    /// The values start at 1, so no member is 0. An unset field of this type holds 0, which is not
    /// a named member, and Enum.IsDefined returns false for it. The values are explicit, so
    /// reordering members does not change them.
    /// </summary>
    public enum JournalLogMessageTypes
    {
        OperatorLogin = 1,
        CardAdmitted = 2,
        CardRejected = 3,
        LogMessage = 4,
        ObjectChangedState = 5,
        ManualAction = 6,
        SystemActivity = 7,
        SystemError = 8,
        DeviceActivity = 9,
        DeviceError = 10,
        NetVideoActivity = 11,
        OperatorActivity = 12,
        AreaActivity = 13,
        DoubleSwipe = 14,
        GuardTourActivity = 15,
        // members used by callers across the parts, added after the original ones
        LogMessageEvent = 16,
        SecurityModeChange = 17,
        Event = 18,
        ConfigurationMessage = 19,
        TransactionGranted = 20,
        TransactionDenied = 21,
        EventDoorDoorGranted = 22,
        EventDoorDoorDenied = 23,
        SystemInfo = 24,
        Error = 25,
        AccessGranted = 26,
        AccessDenied = 27,
        PersonPassedNegativeAccess = 28,
        /// <summary>
        /// Values 29, 30 and 31 are not used. ObjectAccess resumes the numbering at 32.
        /// </summary>
        ObjectAccess = 32,
        ObjectAccessDenial = 33,
        ObjectConfigurationChange = 34,
        ObjectChanged = 35,
        /// <summary>
        /// Value 36 is not used. The numbering goes from ObjectChanged at 35 to SystemMessage at
        /// 37.
        /// </summary>
        SystemMessage = 37,
        INFO = 38,
        PersonnelCardholder = 39,
        PersonnelEmail = 40,
        /// <summary>
        /// Value 41 is not used. GuardTourEvents at 42 is the highest value.
        /// </summary>
        GuardTourEvents = 42,
    }
    /// <summary>
    /// The values are written in decimal but follow the same layout as the device codes: index
    /// times 65536 plus a low word. For example, VideoServerCommError 131073 is 2 times 65536 plus
    /// 1, or 0x20001. No member is 0, so an unset field matches no name.
    /// </summary>
    public enum JournalLogNetVideoActivityCode
    { //NetVideo: activity 

        /// <summary>
        /// Success is 65536, which is index 1 with a low word of 0 (0x10000), the smallest value
        /// here.
        /// </summary>
        Success = 65536,//"NetVideo: Command execution succeeded."
        VideoServerCommError = 131073,// "NetVideo: Video Server communication to physical device failed."
        CameraError = 196610,//"NetVideo: Physical device failure or device communication problem."
        Aborted = 262144,//"NetVideo: Command execution aborted"
        PipeTimeout = 327680,//"NetVideo: Pipe is busy or other problem cause pipe timeout"
        Error = 393216,// "NetVideo: Generic error"
        /// <summary>
        /// PresetCMD 458754 is 7 times 65536 plus 2. TourStartCMD and TourStopCMD, at 9 and 10
        /// times 65536, have low words of zero.
        /// </summary>
        PresetCMD = 458754,//"NetVideo: Send preset command to the camera which is known by a given number."
        PatternCMD = 524290,//"NetVideo: Send pattern command to a camera pan & tilt device to perform a preset sequence that may include pre-set locations , pan, tilt, pauses and zoom commands."
        TourStartCMD = 589824,//"NetVideo: Send TOUR_START command for a given camera"
        TourStopCMD = 655360,//"NetVideo: Send TOUR_STOP command for a given camera."
        /// <summary>
        /// ServerOnline 720897 is 11 times 65536 (720896) plus 1. The server state members mostly
        /// carry the low word 1, while the camera alarm members carry 2.
        /// </summary>
        ServerOnline = 720897,//"NetVideo: Add a new Video Server the main system..."
        ServerOffline = 786433,//"NetVideo: Remove Video Server from main system..."
        ServerRecord = 851971,//"NetVideo: Video Server, %v start recording."
        VideoServerCommRestore = 917505,//"NetVideo: Video Server communication restore."
        ServerTimeSync = 983041,//"NetVideo: Video server time synchronize with iSTAR Ultra server"
        /// <summary>
        /// SaveBitmapFile 1048580 is 16 times 65536 (1048576) plus 4. The save and email file
        /// members alternate between the low words 4 and 5.
        /// </summary>
        SaveBitmapFile = 1048580,//"NetVideo: Save bitmap file foo.jpg"
        EmailBitmapFile = 1114117,//"NetVideo: E-mail bitmap file foo.jpg"
        SaveVideoFile = 1179652,//"NetVideo: Save video file foo.mp4"
        EmailVideoFile = 1245189,//"NetVideo: E-mail video file foo.mp4"
        ImportVideo = 1310720,//"NetVideo: Import video file foo.mp4"
        ExportVideo = 1376256,//"NetVideo: Export video file foo.mp4"
        CameraAlarmed = 1441794,//"NetVideo: Camera %v has been alarmed."
        CameraAlarminBegin = 1507330,//"NetVideo: Camera %v alarm-in alarm begin."
        CameraVideolossBegin = 1572866,//"NetVideo: Camera %v video-loss alarm begin."
        /// <summary>
        /// CameraOverrideBegin 1638406 is 25 times 65536 (1638400) plus 6, unlike the other
        /// alarm-begin members, which end in 2. CameraOverrideEnd likewise ends in 6.
        /// </summary>
        CameraOverrideBegin = 1638406,//"NetVideo: Camera %v override alarm begin."
        CameraMotionBegin = 1703938,//"NetVideo: Camera %v motion alarm begin."
        CameraPerimeterBegin = 1769474,//"NetVideo: Camera %v perimeter alarm begin."
        CameraLightBegin = 1835010,//"NetVideo: Camera %v light alarm begin."
        CameraAdvancedBegin = 1900546,//"NetVideo: Camera %v advanced alarm begin."
        CameraMuseumBegin = 1966082,//"NetVideo: Camera %v museum alarm begin."
        CameraAlarminEnd = 2031618,//"NetVideo: Camera %v alarm-in alarm end."
        CameraVideolossEnd = 2097154,//"NetVideo: Camera %v video-loss alarm end."
        CameraOverrideEnd = 2162694,//"NetVideo: Camera %v override alarm end."
        CameraMotionEnd = 2228226,//"NetVideo: Camera %v motion alarm end."
        CameraPerimeterEnd = 2293762,//"NetVideo: Camera %v perimeter alarm end."
        CameraLightEnd = 2359298,//"NetVideo: Camera %v light alarm end."
        CameraAdvancedEnd = 2424834,//"NetVideo: Camera %v advanced alarm end."
        CameraMuseumEnd = 2490370,//"NetVideo: Camera %v museum alarm end."
        ServerEnabled = 2555905,//"NetVideo: Video Server %v enabled."
        ServerDisabled = 2621441,//"NetVideo: Video Server %v disabled."
        ServerRecordEnd = 2686978,//"NetVideo: Video Server %v end recording for further playback."
        /// <summary>
        /// SoftTrigger 2752514 is 42 (0x2A) times 65536 (2752512) plus 2.
        /// </summary>
        SoftTrigger = 2752514,//"NetVideo: Select Soft Trigger from Command Center to start a recording."
        // members used by callers across the parts, added after the original ones
        VideoServerStarted = 2752515,
    }
    /// <summary>
    /// Three plain values, 0 to 2, not shifted. None is the default.
    /// </summary>
    public enum JournalLogStateChangeMessageCode
    {
        None = 0x000000,
        PrimaryConnection = 0x000001,
        SecondaryConnection = 0x000002
    }
    /// <summary>
    /// The first five values are written in hex and the rest in decimal. All are plain small
    /// integers, not shifted. None is 0 and is the default.
    /// </summary>
    public enum JournalLogStateChangeMethodCode
    {
        None = 0x000000,
        Automatic = 0x000001,
        Event = 0x000002,
        Manual = 0x000003,
        Distributed = 0x000004,
        // members used by callers across the parts, added after the original ones
        WindowsClientSoftware = 5,
        SCHEDULED = 6,
        /// <summary>
        /// Value 7 is not used, so the numbering goes from SCHEDULED at 6 to UNKNOWN at 8. UNKNOWN
        /// is 8, not 0, so an unset field reads as None rather than UNKNOWN.
        /// </summary>
        UNKNOWN = 8,
        Backup = 9,
        /// <summary>
        /// Save at 10 is the highest value here.
        /// </summary>
        Save = 10,
    }
}
