/*
 * Identifies a reader model. Members from Unknown = 0 to H100 = 22 count up implicitly, and
 * LastReaderType takes 23 as their end marker. Every later member carries a fixed number from 24
 * to 172, with gaps at 48, 50 and 86. DataContractSerializer writes the names of the members,
 * while stored or cast integers depend on their numbers, so both the names and the numbers must
 * stay stable.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum ReaderTypes
    {
        /// <summary>
        /// Zero, so a default or uninitialised field reads as Unknown. It is distinct from
        /// ReaderTypeUnknown (121), UNDEFINED_READER (143) and UnknownReaderType (154), so a test
        /// against one misses the others.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        MRM,
        /// <summary>
        /// RM is implicitly 2, but the same name is 59 in iSTARBoardTypes and 1 in
        /// iStarComBoardProtocol, so numbers cannot be carried between these enums.
        /// </summary>
        [EnumMember]
        RM,
        [EnumMember]
        DirectConnectWiegand,
        [EnumMember]
        SchlageWireless,
        [EnumMember]
        C100,
        [EnumMember]
        E100,
        [EnumMember]
        L100,
        [EnumMember]
        Profile_V_N2_Mortise,
        [EnumMember]
        Incepta,
        [EnumMember]
        A100,
        [EnumMember]
        K100,
        [EnumMember]
        M100,
        [EnumMember]
        KS100,
        [EnumMember]
        R100,
        [EnumMember]
        AS100,
        [EnumMember]
        AperioGeneric,
        [EnumMember]
        Generic,
        /// <summary>
        /// Osdp is 18 here but 4 in iStarComBoardProtocol, where 18 is OsdpRs485. Casting between
        /// the two enums by number changes the meaning.
        /// </summary>
        [EnumMember]
        Osdp,
        [EnumMember]
        BLE,
        [EnumMember]
        Touchscreen,
        [EnumMember]
        IN100v3,
        /// <summary>
        /// H100 is implicitly 22, the last value below LastReaderType (23). A member inserted
        /// anywhere above shifts both up by one, which makes LastReaderType 24, the value of
        /// ASureProxIntellicheck.
        /// </summary>
        [EnumMember]
        H100,
        /// <summary>
        /// Not an EnumMember, so serializing this value fails; it only marks the end of the range.
        /// </summary>
        LastReaderType,
        // names that callers use (107, 113)
        [EnumMember]
        ASureProxIntellicheck = 24,
        /// <summary>
        /// From ASureProxIntellicheck = 24 on, values are written out. A test such as value &lt;
        /// LastReaderType therefore holds only for 0–22 and excludes every member from here down.
        /// </summary>
        [EnumMember]
        AddC600WiegandKP = 25,
        [EnumMember]
        AddC706WiegandKP = 26,
        [EnumMember]
        AddC708WiegandKP = 27,
        [EnumMember]
        Aperio = 28,
        [EnumMember]
        AperioAceLockMaster = 29,
        [EnumMember]
        AperioCreForm1005 = 30,
        [EnumMember]
        AperioDirect = 31,
        [EnumMember]
        AperioEstrike = 32,
        [EnumMember]
        AperioHidAeroKeypad = 33,
        [EnumMember]
        AperioHidEpicKeypad = 34,
        [EnumMember]
        AperioIPReader = 35,
        [EnumMember]
        AperioKT400 = 36,
        [EnumMember]
        AperioKT450 = 37,
        [EnumMember]
        AperioKeypad = 38,
        [EnumMember]
        AperioLatchLockMaster = 39,
        [EnumMember]
        AperioNdLockMaster = 40,
        [EnumMember]
        AperioNdLockMasterPro = 41,
        [EnumMember]
        AperioOem1501 = 42,
        [EnumMember]
        AperioR10 = 43,
        [EnumMember]
        AperioReader = 44,
        [EnumMember]
        AperioSpectrum = 45,
        [EnumMember]
        Asure_ID = 46,
        [EnumMember]
        AxessReader = 47,
        /// <summary>
        /// Behind is 49 and 48 has no member. A stored 48 converts to a ReaderTypes value with no
        /// name, and DataContractSerializer rejects such a value.
        /// </summary>
        [EnumMember]
        Behind = 49,
        [EnumMember]
        Both = 51,
        [EnumMember]
        CardOnly = 52,
        [EnumMember]
        CardOrPin = 53,
        [EnumMember]
        Cortex = 54,
        /// <summary>
        /// EndReaderType (55) is a serializable member in the middle of the fixed run, unlike
        /// LastReaderType (23), which has no EnumMember. The two are separate values.
        /// </summary>
        [EnumMember]
        EndReaderType = 55,
        [EnumMember]
        EntryExit = 56,
        [EnumMember]
        Enumerated = 57,
        [EnumMember]
        GenericP1Wiegand26 = 58,
        [EnumMember]
        IPB = 59,
        /// <summary>
        /// IStarAperio (60) and iStarAperio (165) differ only in letter case yet hold different
        /// values. Name matching that ignores case cannot tell them apart.
        /// </summary>
        [EnumMember]
        IStarAperio = 60,
        [EnumMember]
        IStarReaderUX = 61,
        [EnumMember]
        IStarReaderUXR = 62,
        [EnumMember]
        ITS = 63,
        [EnumMember]
        IclassReader = 64,
        [EnumMember]
        IpAcm = 65,
        [EnumMember]
        IpAcmUltraWireless = 66,
        [EnumMember]
        IstarGateway2xx = 67,
        [EnumMember]
        IstarGateway4xx = 68,
        [EnumMember]
        IstarGateway5xx = 69,
        [EnumMember]
        IstarReader0xx = 70,
        [EnumMember]
        IstarReader1xx = 71,
        [EnumMember]
        IstarReader2xx = 72,
        [EnumMember]
        IstarReader4xx = 73,
        [EnumMember]
        IstarReader5xx = 74,
        [EnumMember]
        IstarReader6xx = 75,
        [EnumMember]
        IstarReaderDX = 76,
        [EnumMember]
        IstarReaderMX = 77,
        [EnumMember]
        MagnumReaders = 78,
        [EnumMember]
        MercuryReader = 79,
        [EnumMember]
        MifareReader = 80,
        [EnumMember]
        Modbus = 81,
        [EnumMember]
        NetIO = 82,
        [EnumMember]
        NoKeypadReader = 83,
        /// <summary>
        /// NoReader (84) and None (85) are separate values from each other and from Unknown (0).
        /// </summary>
        [EnumMember]
        NoReader = 84,
        [EnumMember]
        None = 85,
        /// <summary>
        /// OSDPReader is 87, with 86 left unused. It is distinct from Osdp (18) and from
        /// PIM485OSDPReader (94).
        /// </summary>
        [EnumMember]
        OSDPReader = 87,
        [EnumMember]
        OSDP_QR_65_Bit_Raw = 88,
        [EnumMember]
        OpusReader = 89,
        [EnumMember]
        PDR = 90,
        [EnumMember]
        PICOPassD200 = 91,
        [EnumMember]
        PICOPassD300 = 92,
        [EnumMember]
        PIM485 = 93,
        [EnumMember]
        PIM485OSDPReader = 94,
        [EnumMember]
        PIMReader = 95,
        [EnumMember]
        Portege = 96,
        [EnumMember]
        ProxProReaders = 97,
        [EnumMember]
        ProxReader = 98,
        [EnumMember]
        QR_65_Bit_Raw = 99,
        [EnumMember]
        QR_65_Bit_Raw_Suprema = 100,
        [EnumMember]
        RM485Consolidated = 101,
        [EnumMember]
        RM485Default = 102,
        [EnumMember]
        RM485PhysAccess = 103,
        [EnumMember]
        RM485Reader = 104,
        [EnumMember]
        RRP = 105,
        [EnumMember]
        RS485EthernetReader = 106,
        [EnumMember]
        ReaderPIMWiegand = 107,
        [EnumMember]
        ReaderType34Bit = 108,
        [EnumMember]
        ReaderType48BitDataGap = 109,
        [EnumMember]
        ReaderTypeAperioOptor = 110,
        [EnumMember]
        ReaderTypeAperioWeigand = 111,
        [EnumMember]
        ReaderTypeGallowsUSWG = 112,
        [EnumMember]
        ReaderTypeOptor = 113,
        [EnumMember]
        ReaderTypePdc16Bit = 114,
        [EnumMember]
        ReaderTypePdc37Bit = 115,
        [EnumMember]
        ReaderTypePdc40Bit = 116,
        [EnumMember]
        ReaderTypePdc8Bit = 117,
        [EnumMember]
        ReaderTypePdcAperio = 118,
        [EnumMember]
        ReaderTypeSnowbirdUSWG = 119,
        [EnumMember]
        ReaderTypeUltraThree = 120,
        [EnumMember]
        ReaderTypeUnknown = 121,
        /// <summary>
        /// The name stands as spelled. The member name is what the data contract writes, so
        /// renaming it changes the serialized output.
        /// </summary>
        [EnumMember]
        ReaderTypeWeigand = 122,
        [EnumMember]
        ReaderTypeWiegand42Bit = 123,
        [EnumMember]
        ReaderTypeWiegand66Bit = 124,
        [EnumMember]
        ReaderTypeWiegand80Bit = 125,
        [EnumMember]
        ReaderTypeiStarGCRdr = 126,
        [EnumMember]
        ReaderTypeiStarWiegand = 127,
        [EnumMember]
        ReaderTypeiStarWiegandKeypad = 128,
        [EnumMember]
        RosslareIPACMReader = 129,
        [EnumMember]
        SELO_Reader = 130,
        [EnumMember]
        SIOBRD40 = 131,
        [EnumMember]
        Schlage485Consolidated = 132,
        [EnumMember]
        SiemensAFC = 133,
        [EnumMember]
        Skyreader = 134,
        [EnumMember]
        SkyreaderA = 135,
        [EnumMember]
        SkyreaderT = 136,
        [EnumMember]
        SkyreaderT2 = 137,
        [EnumMember]
        SkyreaderW = 138,
        [EnumMember]
        SmartDoor = 139,
        [EnumMember]
        StarStandardPIMReader = 140,
        [EnumMember]
        StarStandardWiegandReader8k = 141,
        [EnumMember]
        StarStandardWiegandReaderDTMF = 142,
        [EnumMember]
        UNDEFINED_READER = 143,
        [EnumMember]
        Ultra = 144,
        [EnumMember]
        UltraACMFull = 145,
        [EnumMember]
        UltraAccessControicModule = 146,
        [EnumMember]
        UltraBridge = 147,
        [EnumMember]
        UltraFASTParkingIStarTouchscreen = 148,
        [EnumMember]
        UltraIPACMReader = 149,
        [EnumMember]
        UltraIntegratedReaderExpanderBoard = 150,
        [EnumMember]
        UltraWiegand = 151,
        [EnumMember]
        Unisys = 152,
        [EnumMember]
        UniversalDoor = 153,
        [EnumMember]
        UnknownReaderType = 154,
        [EnumMember]
        UnsupportedReader = 155,
        [EnumMember]
        VertXReaders = 156,
        [EnumMember]
        VirtualReader = 157,
        [EnumMember]
        WIEGANDKEYPAD = 158,
        /// <summary>
        /// Wiegand (159) is distinct from DirectConnectWiegand (3), ReaderTypeWeigand (122) and
        /// UltraWiegand (151).
        /// </summary>
        [EnumMember]
        Wiegand = 159,
        [EnumMember]
        Wiegand128BitPin = 160,
        [EnumMember]
        WiegandEntry = 161,
        [EnumMember]
        desfireReader = 162,
        [EnumMember]
        iSTARReaderEmbeddedRDR = 163,
        [EnumMember]
        iSTARReaderLSRDR = 164,
        [EnumMember]
        iStarAperio = 165,
        [EnumMember]
        iStarBLEBRD = 166,
        [EnumMember]
        iStarBoardReader = 167,
        [EnumMember]
        iStarEXReader = 168,
        [EnumMember]
        iStarOSDPMultitech = 169,
        // the iSTAR door editor's reader pickers (107)
        [EnumMember]
        Entrance = 170,
        /// <summary>
        /// Entrance (170) and Primary (171) sit near the top of the fixed run. Primary here is
        /// unrelated to iStarCommPath.Primary, which is 7.
        /// </summary>
        [EnumMember]
        Primary = 171,

        // the SignaturePro reader, the one that carries a channel partner ID (107's firmware picker)
        [EnumMember]
        SignatureProReader = 172,
    };
}
