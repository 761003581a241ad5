/*
 * Identifies iSTAR board types. Members count implicitly from Unknown = 0 to
 * ISTARUltraACMSerialCOMboard = 18, then values are pinned from 20 on, leaving 19 and 21 unused.
 * The later run, from ACAAC8 = 27 to ioSTAR = 79, is contiguous. Numbers here do not match other
 * enums that use the same names: PIM485 is 8 here but 93 in ReaderTypes, and RM is 59 here but 2
 * there.
 */
using System.Runtime.Serialization;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum iSTARBoardTypes
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        I8,
        [EnumMember]
        RO8,
        [EnumMember]
        ReaderModules,
        [EnumMember]
        GCMain,
        [EnumMember]
        ACM8W,
        [EnumMember]
        BiDirectional,
        [EnumMember]
        BiDirectionalGateway,
        [EnumMember]
        PIM485,
        [EnumMember]
        ISTAR3ModuleA,
        [EnumMember]
        ISTAR3COM,
        [EnumMember]
        ISTAR4Module,
        [EnumMember]
        ISTAR4COM,
        [EnumMember]
        PIMAD400,
        [EnumMember]
        PIMAD300,
        [EnumMember]
        ISTARUltraBoard,
        [EnumMember]
        ISTARUltraACMBoard,
        [EnumMember]
        ISTARUltraSerialCOMboard,
        /// <summary>
        /// Implicitly 18. Inserting two members above it would push it to 20 and clash with
        /// ISTARGatewayRS485AperioHubBoard.
        /// </summary>
        [EnumMember]
        ISTARUltraACMSerialCOMboard,
        [EnumMember]
        ISTARGatewayRS485AperioHubBoard = 20,     // ECL_ISTARGatewayRS485AperioHubBoard = 20,
        [EnumMember]
        ISTARUltraACMLiteBoard = 22,
        [EnumMember]
        ISTARUltraIPACMBoard = 23,
        [EnumMember]
        ISTARUltraIPACMBoard2 = 24,               // v.3.0, new HW version
        [EnumMember]
        GWEGateway = 25,
        [EnumMember]
        NDEWirelessLock = 26,
        /// <summary>
        /// Set to 24 while GWEGateway and NDEWirelessLock are 25 and 26, so those two lie above
        /// this bound; it also shares 24 with ISTARUltraIPACMBoard2.
        /// </summary>
        [EnumMember]
        MaximumBoardType = 24,   
        // names that callers use (107, 113)
        [EnumMember]
        ACAAC8 = 27,
        /// <summary>
        /// This run starts at 27 and ends at 79, so a bound check against MaximumBoardType (24)
        /// excludes every value from here on.
        /// </summary>
        [EnumMember]
        ACM = 28,
        [EnumMember]
        ACM_IP_ULTRA = 29,
        [EnumMember]
        AcmBoard = 30,
        [EnumMember]
        AperioHub = 31,
        [EnumMember]
        AperioHubBoard = 32,
        [EnumMember]
        CAC8 = 33,
        [EnumMember]
        ComBoard = 34,
        [EnumMember]
        Combo0 = 35,
        [EnumMember]
        Common1sTx1Rx1In = 36,
        [EnumMember]
        CompactCurrentSense = 37,
        [EnumMember]
        CompactVoltageSense = 38,
        [EnumMember]
        CtPIM485E = 39,
        [EnumMember]
        DESFire = 40,
        /// <summary>
        /// Edge (41) is a board value. iStarTypes.iStarEdge is 4, so the two are not
        /// interchangeable.
        /// </summary>
        [EnumMember]
        Edge = 41,
        [EnumMember]
        Ex8 = 42,
        [EnumMember]
        ExpAcmBoard = 43,
        [EnumMember]
        FfBoard = 44,
        [EnumMember]
        GC = 45,
        [EnumMember]
        GCAAC8 = 46,
        [EnumMember]
        IPACM = 47,
        [EnumMember]
        IPACMV2 = 48,
        [EnumMember]
        IStarAperioReader = 49,
        [EnumMember]
        Input = 50,
        [EnumMember]
        Integrated = 51,
        [EnumMember]
        Junior = 52,
        [EnumMember]
        LinkP = 53,
        [EnumMember]
        LinkS = 54,
        /// <summary>
        /// None (55) is separate from Unknown (0). A default or zeroed value reads as Unknown, not
        /// None.
        /// </summary>
        [EnumMember]
        None = 55,
        [EnumMember]
        NormalCurrentStandard = 56,
        [EnumMember]
        NormalVoltageStandard = 57,
        [EnumMember]
        Output = 58,
        [EnumMember]
        RM = 59,
        [EnumMember]
        RdrACM = 60,
        [EnumMember]
        RdrDual = 61,
        [EnumMember]
        ReadersBoardRs485 = 62,
        [EnumMember]
        SFfBoard = 63,
        [EnumMember]
        Sixteen = 64,
        [EnumMember]
        UltraACM = 65,
        [EnumMember]
        UltraReadersBoardRs485 = 66,
        [EnumMember]
        UltraSEACM = 67,
        [EnumMember]
        iSTAR_EP_BOARD = 68,
        [EnumMember]
        iSTAR_Ultra_E = 69,
        [EnumMember]
        iSTAR_Ultra_F = 70,
        [EnumMember]
        iSTAR_Ultra_SE = 71,
        [EnumMember]
        iStarDual = 72,
        [EnumMember]
        iStarIntelliPimBoard = 73,
        [EnumMember]
        iStarUltraACM = 74,
        [EnumMember]
        iStarUltraGCM = 75,
        /// <summary>
        /// iStarUltraIPACM (76) and ISTARUltraIPACMBoard (23) are different values. The same holds
        /// for other Ultra names in this run, such as iStarUltraACM (74) against ISTARUltraACMBoard
        /// (16) and UltraACM (65).
        /// </summary>
        [EnumMember]
        iStarUltraIPACM = 76,
        [EnumMember]
        iStarUltraIPACM2 = 77,
        [EnumMember]
        iStarUltraSEACM = 78,
        [EnumMember]
        ioSTAR = 79,
    };
}
