namespace BiometricLib
{
    /// <summary>
    /// Error-generating codes
    /// Library error codes are positive, device and communication error codes are negative
    /// </summary>
    internal enum BiiError : short
    {
        //Library Errors
        INVALID_PASSWORD = 15,
        /// <summary>
        /// Library codes count down from here to 4. 0 and the values 1 to 3 have no name here, so
        /// default(BiiError) and a zero cast from a short print as bare numbers.
        /// </summary>
        FILE_IO_ERROR = 14,
        LOGIN_FAILED = 13,
        BIOCENTRIC_ERROR = 12,
        CAPTURE_ERROR = 11,
        NO_DEVICE = 10,
        BAD_PORT = 9,
        DLL_INI_ERROR = 8,
        INVALID_FINGER_INDEX = 7,
        INVALID_CARD_NUMBER = 6,
        DEVICE_NOT_INITIALIZED = 5,
        INVALID_SITE_CODE = 4,

        /// <summary>
        /// Packet and session checks use the -10001 to -10005 band. This band is far below the
        /// device ranges and still fits the short underlying type, whose lowest value is -32768.
        /// </summary>
        BII_ERR_NO_CURRENT_COMMSESSION = -10005,   // Current comm session handle not available.  Check current session, or allocate new.
        BII_ERR_PACKET_NOT_EMPTY = -10004,
        BII_ERR_PACKET_HEADER_MISMATCH = -10003,       //header expected and header received don't match
        BII_ERR_INVALIDPACKETLENGTH = -10002,   // Command parameters are insufficient for the requested command
        BII_ERR_MINPACKETWORDS = -10001,       // Packet buffer size is less than MinPacketWords
        
        //Communication Manager
        BII_ERR_CM_CHECKSUM_ERROR = -899,
        /// <summary>
        /// Communication manager codes stay in the -8xx band. Member order here does not match
        /// numeric order, so compare values, never positions.
        /// </summary>
        BII_ERR_CM_DHCP_FAIL = -898,
        BII_ERR_CM_INVALIDOPTION = -824,
        BII_ERR_CM_KIT_MICRO_TIMEOUT = -872,
        BII_ERR_CM_FLASH_STORE_FAIL = -810,
        BII_ERR_CM_INVALID_DATA_VALUE = -811,         // A Set Configuration Error Code
        BII_ERR_CM_INVALID_MENU_LOCATION = -812,      // A Set Configuration Error Code
        BII_ERR_CM_INVALID_SLOT_DESIGNATION = -813,   // A Set Configuration Error Code
        BII_ERR_CM_INVALID_MENU_IN_MEM = -808,
        BII_ERR_CM_INVALID_MENU_FILE = -809,
        BII_ERR_CM_BUSY = -804,                       // Offline Enroll Mode prohibits some commands
        BII_ERR_CM_DHCP_MODE = -805,                  // Offline Enroll Mode prohibits DHCP mode for comm
        BII_ERR_CM_INVALID_IP_ADDRESS = -806,         // Specified IP address as host gateway invalid
        BII_ERR_CM_IP_ADDRESS_IN_USE = -807,          // Specified IP address is already in use
        BII_ERR_CM_INCORRECTPACKETLENGTH = -803,      // Packet length incorrect for the specified command
        BII_ERR_CM_INVALIDCOMMANDID = -801,           // Invalid command ID
        BII_ERR_CM_INVALIDCHECKSUM = -802,            // Invalid or missing check sum

        //MV1100/ESI Module
        BII_ERR_ESI_DEFAULT_KEY_USED = -750,          // Key in module/card not user specified factory key
        /// <summary>
        /// MV1100 and ESI codes are spread across several bands (-4 to -107 and -7xx). The section
        /// heading, not the number, groups them.
        /// </summary>
        BII_SENSOR_ERROR = -65,		                     // MV1100 - Meets specific hardware requirements
        BII_ERR_READPORT = -107,                      // MV1100 auxiliary port reading error
        BII_ERR_WRITEPORT = -106,                     // MV1100 auxiliary port writing error
        BII_ERR_SENSOR_PARAM = -10,                   // MV1100 image acquisition failure
        BII_ERR_MV1100_ESI_TIMEOUT = -52,		// "Can't communicate with MV- 1100" message, timed out
        /// <summary>
        /// -4 is also BII_ERR_SENT_OVERFLOW further down. A switch on BiiError cannot have case
        /// labels for both names, and Enum.ToString on -4 may return either name.
        /// </summary>
        BII_ERR_MV1100_BUSY = -4,		        // "Can't communicate with MV- 1100" message, MV-1100 is busy
        BII_ERR_ESI_BOOT_UP_DELAY = -58,              // Intermodule transmission delay too long? Rare.
        BII_ERR_ESI_ID_NOT_AVAILABLE = -756,          // Ext Wgnd ID not yet enrolled/identified
        BII_ERR_EXT_WIEGAND_CONFLICT = -79,           // Use of extended Wiegand ID causes conflict
        BII_ERR_INVAL_WIEGAND_FORMAT = -32,	     // Invalid Wiegand output protocol
        BII_ERR_OUTPUT_LOCKED = -36,                  // Invalid attempt to output fingerprint (ppi should not be calll)
        BII_ERR_ESI_BAD_PACKET = -451,                // Invalid header or checksum abort
        BII_ERR_INVALID_SECURITY = -47,               // Wiegand output protocol twiceWiegand cannot support too high security levels
        BII_ERR_INVALID_ESI_TYPE = -63,
        BII_ERR_KIT_MICRO_TIMEOUT = -72,
        BII_ERR_KIT_MICRO_INVALID_RESPONSE = -73,
        BII_ERR_MICRO_TIMEOUT = -74,
        BII_ERR_INVALID_WIEGAND_ACTION = -62,
        BII_ERR_ESI_INVALID_HOST_MODE = -61, // Rare:Only for use in Nino- Picture Mode mess up
        BII_ERR_PROG_NOT_COMPAT_CPLD = -60,
        /// <summary>
        /// -752 to -759 are the card-module group. -750 and -751 sit just above them under key
        /// handling.
        /// </summary>
        BII_ERR_ESI_READER_ERROR = -755,              // Mifare Card Problem
        BII_ERR_ESI_CARDCHECKSUM = -757,              // Mifare Card Problem
        BII_ERR_ESI_CARDNOTPRESENT = -754,            // Mifare Card Problem
        BII_ERR_ESI_INVALID_LAYOUT_PACKET = -752,     // Mifare Card Problem
        BII_ERR_ESI_UNRECOGNIZED_LAYOUT = -753,       // Mifare Card Problem

        BII_ERR_ESI_WRITEDISABLED = -758,
        BII_ERR_ESI_AUTO_KEY_UPDATE_DISABLED = -759,

        //Firmware Updates Error Codes
        BII_ERR_INVAL_PROG = -38,
        /// <summary>
        /// Firmware update codes share the small negative band with sensor and Wiegand codes, so a
        /// firmware failure cannot be detected by range alone.
        /// </summary>
        BII_ERR_FIRM_REVERT_NOT_ALLOWED = -64,
        BII_ERR_FIRM_COMPONENT_UNKNWN = -66,
        BII_ERR_FIRM_CHKSUM_INCORRECT = -67,
        BII_ERR_UNSUPPORTED_PROCESSOR = -68,
           
        // MV3000 & MV1100 Common
        BII_ERR_EXCEPTION = -601,                     // Internal software runtime error

 
        //Very Unique Scenario (3) ******
        BII_ERR_INVAL_TEMP_INDEX = -12,               // Only IndexCount command does this
        /// <summary>
        /// -16 sits between -15 (BII_ERR_INVAL_THRESH) and -17 (BII_ERR_READING_DATA) further down.
        /// Adding a new code in that band needs a check for an unused value.
        /// </summary>
        BII_ERR_NO_FINGER_DETECT = -16,
        BII_ERR_ESI_NO_DATA = -749,

        BII_ERR_ESI_INVALID_PROGRAM = -738,
        BII_ERR_ESI_INVALID_KEY = -734,
        BII_ERR_ESI_INVALID_SITE_KEY = -751,
        BII_ERR_ESI_INVALID_OPTION = -724,

        BII_ERR_ESI_ERROR_READING = -717,
        BII_ERR_ESI_ERROR_STORAGE_FULL = -714,
        BII_ERR_ESI_ERROR_WRITING = -713,
        BII_ERR_ESI_INVALID_INDEX = -712,
        BII_ERR_ESI_INVALID_TEMPLATE = -711,
        BII_ERR_ESI_INVALID_BAUD = -707,
        BII_ERR_ESI_UNKNOWN = -705,
        BII_ERR_ESI_INVALID_PACKETLENGTH = -703,
        BII_ERR_ESI_INVALID_CHECKSUM = -702,
        BII_ERR_ESI_UNKNOWN_COMMAND = -701,
        BII_ERR_CONNECTION_CLOSED = -132,                   // Bluetooth or TCP/IP connection appears to have closed

        //Low Level Errors (1)
        BII_ERR_COMMAND_MISMATCH = -207,	         // The ACK id doesnt match command that was issued

        //For TCP/IP since UDP only
        BII_ERR_READSOCKET = -127,                 // Rare: Undelivered incoming packet           (1)
        /// <summary>
        /// -120 to -131 cover socket and port-mode failures. Codes listed without a number in the
        /// trailing comment still belong to that range.
        /// </summary>
        BII_ERR_PURGESOCKET = -121,                // Rare: Should not occur                       (1)
        BII_ERR_TXFULL = -120,                     // TCP/IP - Generic network activity error      (1)
        BII_ERR_INVALIDSOCKET = -122,              // TCP/IP - Generic network activity error      (1)   
        BII_ERR_CLOSESOCKET = -123,                // TCP/IP - Generic network activity error      (1)
        BII_ERR_BINDSOCKET = -124,                 // TCP/IP - Generic network activity error      (1) 
        BII_ERR_OPENSOCKET = -125,                 // TCP/IP - Generic network activity error      (1)
        BII_ERR_WRITESOCKET = -126,                // TCP/IP - Generic network activity error      (1)
        BII_ERR_SOCKETCLEANUP = -128,
        BII_ERR_NOT_USING_COMM_PORT = -129,
        BII_ERR_NOT_USING_SOCKET = -130,
        BII_ERR_SOCKETOPTION = -131,

        BII_ERR_INVAL_VSTATION_COMMAND = -69,     // Slave mode in C & D not allowed for Bluetooth
        BII_ERR_NOT_VSTATION_DEVICE = -70,        // V-Station command on unit other than V-Station
        BII_ERR_TEMPLATE_EXISTS = -71,
        BII_ERR_ESI_INVALID_RESPONSE = -53,
        BII_ERR_UNSUPPORTED_SENSOR_TYPE = -51,    // Smart mode operation

        //BCENTRIC RELATED ERROR CODES
        BII_ERR_ERROR = -101,
        BII_ERR_PORTACCESS = -102,
        BII_ERR_FLOWCONTROLCHANGE = -108,
        BII_ERR_GETCOMMSTATE = -109,
        BII_ERR_SETCOMMSTATE = -110,
        BII_ERR_PURGERX = -111,
        BII_ERR_PURGETX = -112,
        BII_ERR_CLOSECOMM = -113,
        BII_ERR_FRAMING = -114,
        BII_ERR_IO = -115,
        BII_ERR_PORTMODE = -116,
        BII_ERR_UARTOVERUN = -117,
        BII_ERR_PORTOVERUN = -118,
        BII_ERR_PARITY = -119,
        /// <summary>
        /// -401 to -412 report rejected port settings and rejected call parameters, not failures on
        /// the line itself.
        /// </summary>
        BII_ERR_INVALIDPORT = -401,
        BII_ERR_INVALIDPORTHANDLE = -402,
        BII_ERR_FLOWCONTROLMODE = -403,
        BII_ERR_PARAMETER_ONE = -404,
        BII_ERR_PARAMETER_TWO = -405,
        BII_ERR_PARAMETER_THREE = -406,
        BII_ERR_PARAMETER_FOUR = -407,
        BII_ERR_TEMPLATEDATA = -408,
        BII_ERR_RAWIMAGE = -409,
        BII_ERR_BAUDRATE = -410,
        BII_ERR_N_DATABYTES = -411,
        BII_ERR_SUPPORT_TEMPLATE = -412,
        BII_ERR_ESI_TIMEOUT = -723,
        BII_ERR_REC_TIMEOUT = -103,	               // Device in sleep mode requires reset
        /// <summary>
        /// -100 to -105 are receive-side failures. -106 and -107 are already used above by the
        /// MV1100 auxiliary port errors.
        /// </summary>
        BII_ERR_REC_UNIDENTIFIED = -100,
        BII_ERR_ACK_REC_NO_REQ = -105,	           // Unsolicited command received return valid command
        BII_ERR_NO_DATA_RECEIVED = -104,
        /// <summary>
        /// -201 to -207 report packets that arrived but failed validation. -207 sits above under
        /// Low Level Errors.
        /// </summary>
        BII_ERR_REC_INVALID = -206,
        BII_ERR_INVALID_SYNCWORD = -205,
        BII_ERR_ACK_LEN = -204,
        BII_ERR_REC_CKSUM = -202,
        BII_ERR_COMMANDCHK = -201,
        BII_ERR_REC_ERRPACKET = -203,
        BII_ERR_DATA_MONITOR_RUN = -501,
        /// <summary>
        /// -301 to -303 relate to memory and packet size. -21 is a separate allocation code in the
        /// small band.
        /// </summary>
        BII_ERR_MEM = -301,
        BII_ERR_PCKT2LRG = -302,
        BII_ERR_PCKT2SML = -303,
        BII_ERR_OPERATION_FAILED = -42,
        /// <summary>
        /// -1 to -99 are the codes in the small negative band. Several of these numbers also appear
        /// in other sections above, so look for free values across the whole enum before adding
        /// one.
        /// </summary>
        BII_ERR_SENT_UNKNWN_COMMAND = -1,
        BII_ERR_SENT_CKSUM = -2,
        BII_ERR_SENT_LEN = -3,
        BII_ERR_SENT_OVERFLOW = -4,
        BII_ERR_SENT_UNKNOWN = -5,
        BII_ERR_DOWNLOAD_TMO = -6,
        BII_ERR_INVAL_BAUD = -7, 
        BII_ERR_INVAL_STOP_BITS = -8,
        BII_ERR_INVAL_NETID = -9,
        BII_ERR_INVAL_TEMP_ID = -11,
        BII_ERR_WRITING_DATA = -13,
        BII_ERR_STORE_EXHAUST = -14,
        BII_ERR_INVAL_THRESH = -15,
        BII_ERR_READING_DATA = -17,
        BII_ERR_LIST_SIZE = -18,
        BII_ERR_WIEGAND_ID_EXIST = -19,
        BII_ERR_TABLE_FULL = -20,
        BII_ERR_MEM_ALLOC = -21,
        BII_ERR_INVAL_TEMP_TYPE = -22, 
        BII_ERR_TMO = -23,
        BII_ERR_INVAL_OPTION = -24, 
        BII_ERR_MAX_INDEX = -25,       
        BII_ERR_INVAL_DATA_SIZE = -26,
        BII_ERR_UPDATING_TEMPLATES = -27,
        BII_ERR_ADMIN_LEVEL_DIFFERS = -28,
        BII_ERR_INVAL_SENSOR = -33,
        BII_ERR_INVAL_KEY = -34,
        BII_ERR_INPUT_LOCKED = -35,
        BII_ERR_INVAL_WGND_FMT_COMBO = -37,
        BII_ERR_IMAGE_ACQUIRE = -39,
        BII_ERR_PORT_LOCKED = -40,
        BII_ERR_PORT_LOCKED_PASSWORD = -41,
        BII_ERR_FINGER_ON_SENSOR = -43,
        BII_ERR_PIC_NOT_SUPPORT = -44,
        BII_ERR_TEMP_NOT_IDENTIFY = -45,
        BII_ERR_TEMP_NOT_ONE_TO_ONE = -46,
        BII_ERR_INVALID_ENROLL_TYPE = -49,
        BII_ERR_INVALID_DELETE_TYPE = -50,
        BII_ERR_INVALID_V_SERIES_PORT_MODE = -54,
        BII_ERR_INVALID_V_SERIES_GPO_MODE = -55,
        BII_ERR_INVALID_PRODUCT_NOT_V_SERIES = -56,
        BII_ERR_INVALID_V_SERIES_FUNCTION = -57,
        BII_ERR_INVALID_V_SMART_PORT_MODE = -59,
        BII_ERR_NOT_ALLOWED_ON_AUX = -75,
        BII_ERR_AUX_PROG_BAUD_NOT_57600 = -76,
        BII_ERR_DUPLICATE_ID_OR_EXT_ID = -77,
        BII_ERR_MISMATCH_EXTENED_ID_MODE = -78,
        BII_ERR_INVALID_PRODUCT = -80,
        BII_ERR_GPO_OPTION_CONFLICT = -81,
        BII_ERR_INVALID_POLLING_MODE = -82,
        BII_ERR_NO_FREE_SCHED_IN_POOL = -83,
        BII_ERR_PASSWORD_EXT_ID_CONFLICT = -84,
        BII_ERR_FEATURE_DISABLED_THIS_VER = -85,       
        BII_ERR_PARAM_SCTR_CONV_FAIL = -98,
        /// <summary>
        /// Both codes in the -98/-99 pair name parameter-sector steps. -100 begins the
        /// receive-failure group.
        /// </summary>
        BII_ERR_PARAM_TEMP_SECT_FAIL = -99
    }
}
