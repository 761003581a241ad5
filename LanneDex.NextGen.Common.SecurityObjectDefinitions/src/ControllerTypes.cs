/*
 * Defines the controller-type numbers exchanged through data contracts, and the enum is marked
 * [Flags]. The first block gives each model one power of two from 2 to 2048, with 0 for unknown,
 * so those values can be combined and tested bit by bit. The names after that block either take
 * their own number counting up from 2049, or reuse the value of another member declared earlier or
 * later, so several names can stand for one number. A caller comparing or switching on these
 * values sees only the number, never which alias name was written.
 */
using System;
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents a controller type.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    [Flags]
    public enum ControllerTypes
    {
        /// <summary>
        /// Unknown controller.
        /// </summary>
        [EnumMember]
        Unknown = 0, /* Hex - 0x0 */

        /// <summary>
        /// Controller type iStar.
        /// </summary>
        [EnumMember]
        iStar = 2,

        /// <summary>
        /// Controller type L600.
        /// </summary>
        [EnumMember]
        Chameleon = 8, /* Hex - 0x8 */

        /// <summary>
        /// Controller type iStarEdge.
        /// </summary>
        [EnumMember]
        iStarEdge = 16, /* Hex - 0x10 */

        /// <summary>
        /// Controller type iStarPro.
        /// </summary>
        [EnumMember]
        iStarProEncrypted = 32, /* Hex - 0x20 */

        /// <summary>
        /// Controller type ImStarUltra.
        /// </summary>
        [EnumMember]
        iStarUltra = 64, /* Hex - 0x40 */

        /// <summary>
        /// Controller type ImStarUltraEncrypted.
        /// </summary>
        [EnumMember]
        iStarUltraEncrypted = 128, /* Hex - 0x80 */

        /// <summary>
        /// Controller type iStarVideo.
        /// </summary>
        [EnumMember]
        iStarVideo = 256, /* Hex - 0x100 */

        /// <summary>
        /// Controller type iStarVideoEncrypted.
        /// </summary>
        [EnumMember]
        iStarVideoEncrypted = 512, /* Hex - 0x200 */

        /// <summary>
        /// Controller type iStarUltraLite.
        /// </summary>
        [EnumMember]
        iStarUltraLite = 1024, /* Hex - 0x400 */

        /// <summary>
        /// Controller type iStarUltraLiteEncrypted.
        /// </summary>
        [EnumMember]
        iStarUltraLiteEncrypted = 2048, /* Hex - 0x800 */
        // names that callers use (107, 113). A name given as another member is that model as 107's
        // controller screens set it or as iStarController.Validate dispatches on it; the cluster
        // screen's add-controller names (DISCOVER ... LNL2000e) are the numbers its comments give,
        // and a cluster's own type is iStar when unencrypted, Chameleon when encrypted.
        [EnumMember]
        ACM = 2049,
        /// <summary>
        /// Every own number from 2049 to 2252 lies between 2048 and 4095, so each one carries the
        /// 0x800 bit of iStarUltraLiteEncrypted. For example, ACM16 is 2050, which is 0x802 and so
        /// also holds iStar's 0x2. A bit test such as HasFlag(iStar) is therefore true for ACM16,
        /// and only a whole-value comparison tells these models apart from the flag block.
        /// </summary>
        [EnumMember]
        ACM16 = 2050,
        [EnumMember]
        ACM16E = 2051,
        [EnumMember]
        ACM16U = 2052,
        [EnumMember]
        ACM4N = 2053,
        [EnumMember]
        ACM8 = 2054,
        [EnumMember]
        ACM8Pro = 2055,
        [EnumMember]
        ACMAxiom = 2056,
        [EnumMember]
        AP16xController = 2057,
        [EnumMember]
        AP2xController = 2058,
        [EnumMember]
        AP8xController_V5 = 2059,
        [EnumMember]
        AccessEcon = 2060,
        [EnumMember]
        AcuserverSe = 2061,
        [EnumMember]
        CcrIstar = 2062,
        [EnumMember]
        CrossFire = 2063,
        /// <summary>
        /// Assigning another member gives this name the same number, here 8. Enum.ToString on 8 may
        /// return any of the names that share it, which are Chameleon, DISCOVER and
        /// TORLEVO2000Cluster. A name read back from a value can therefore differ from the one that
        /// was set.
        /// </summary>
        [EnumMember]
        DISCOVER = Chameleon,
        [EnumMember]
        Discover = iStarEdge,
        [EnumMember]
        DiscoverAPM = iStarUltraEncrypted,
        [EnumMember]
        EMP = iStarProEncrypted,
        [EnumMember]
        EMPAPM = iStarUltra,
        /// <summary>
        /// Own numbers mostly advance by one per listed name, aliases included, so the aliases
        /// leave holes in the sequence. DISCOVER through EMPAPM stand where 2064 to 2068 would be,
        /// and ES1000 resumes at 2069. Casting 2064 to this type therefore gives a value that has
        /// no name of its own.
        /// </summary>
        [EnumMember]
        ES1000 = 2069,
        [EnumMember]
        Edge = iStarEdge,
        [EnumMember]
        EdgeACM = 2071,
        [EnumMember]
        EdgeControllerType = iStarEdge,
        [EnumMember]
        EdgeEVO = 2073,
        [EnumMember]
        EdgeEvolution = 2074,
        [EnumMember]
        EliteDoor = 2075,
        [EnumMember]
        EliteEx1 = 2076,
        [EnumMember]
        FlexUltra = 2077,
        [EnumMember]
        FlexUltraLE = 2078,
        [EnumMember]
        GCM = 2079,
        [EnumMember]
        IPACM = 2080,
        [EnumMember]
        IPACM2 = 2081,
        [EnumMember]
        IPGC = 2082,
        [EnumMember]
        IR32C = 2083,
        [EnumMember]
        IR40C = 2084,
        [EnumMember]
        IR80CEF = 2085,
        [EnumMember]
        IR80CML = 2086,
        [EnumMember]
        ISTARControllerXEMAddOn = 2087,
        [EnumMember]
        ISTARControllerXEMAddOnV2 = 2088,
        [EnumMember]
        ISTAREdit = 2089,
        [EnumMember]
        ISTAR_ACS200 = 2090,
        [EnumMember]
        ISTAR_ACS400 = 2091,
        [EnumMember]
        ISTAR_CONTROLLER = 2092,
        [EnumMember]
        ISTAR_PORTAL_DUAL = 2093,
        [EnumMember]
        ISTAR_PORTAL_SINGLE = 2094,
        [EnumMember]
        ISTAR_PROSYS_DUAL = 2095,
        [EnumMember]
        ISTAR_PROSYS_SINGLE = 2096,
        [EnumMember]
        ISTAR_RIM_ULTRA = 2097,
        [EnumMember]
        ISTAR_RM500 = 2098,
        [EnumMember]
        IStarC3 = 2101,
        [EnumMember]
        IStarCLite = 2102,
        /// <summary>
        /// iStarCX is declared further down with 2196, and C# resolves the forward reference.
        /// IStarClassic is therefore 2196 rather than a flag value, and renumbering iStarCX moves
        /// it as well.
        /// </summary>
        [EnumMember]
        IStarClassic = iStarCX,
        [EnumMember]
        IStarEIM = 2104,
        [EnumMember]
        IStarELC3 = 2105,
        [EnumMember]
        IStarEnterpriseC3 = 2106,
        [EnumMember]
        IStarIP = 2107,
        [EnumMember]
        IStarIP_EIM = 2108,
        [EnumMember]
        IStarJr = 2109,
        [EnumMember]
        IStarLE = 2110,
        [EnumMember]
        IStarLiteC3 = 2111,
        [EnumMember]
        IStarMicroC3 = 2112,
        [EnumMember]
        IStarULC3 = 2113,
        [EnumMember]
        IStarULite = 2114,
        [EnumMember]
        IStarULite_EIM = 2115,
        /// <summary>
        /// Five names equal iStarUltraLiteEncrypted (2048): IStarUltraLiteE, LNL2000e,
        /// LiteControllerSAS, iStarDX and iStarUltraLite16Model3. Because 2048 is the bit shared by
        /// every own number, these aliases are also the only named values whose bits are fully
        /// contained in all of those models.
        /// </summary>
        [EnumMember]
        IStarUltraLiteE = iStarUltraLiteEncrypted,
        [EnumMember]
        IStarUltraPro = iStarProEncrypted,
        [EnumMember]
        IStarUltraVideo = iStarVideo,
        [EnumMember]
        IX400 = 2121,
        [EnumMember]
        IpAcmColumbine = 2122,
        [EnumMember]
        IpAcmIStarEdgeEliteEvo = 2123,
        [EnumMember]
        IpAcmIStarEdgeEliteG2 = 2124,
        [EnumMember]
        IpAcmIStarEdgeEvo = 2125,
        [EnumMember]
        IpAcmIStarEdgeG2 = 2126,
        [EnumMember]
        IpAcmIStarUltra = 2127,
        [EnumMember]
        IstarEdgeV2 = 2129,
        /// <summary>
        /// This follows the same forward pattern as IStarClassic. IstarEx, Rex and Ex8 all take
        /// iStarReXplus's 2216, which is declared later. If such aliases ever referred to each
        /// other in a cycle, the enum would fail to compile.
        /// </summary>
        [EnumMember]
        IstarEx = iStarReXplus,
        [EnumMember]
        IstarJrV2 = 2131,
        [EnumMember]
        IstarJrV3 = 2132,
        [EnumMember]
        IstarKT400 = 2133,
        [EnumMember]
        IstarKT400V1 = 2134,
        [EnumMember]
        IstarNetAdvanced = 2135,
        /// <summary>
        /// IstarPro, Master, ReaderCluster, StandardControllerType, iStarEX and iStarPro all equal
        /// iStar (2). IstarPro and iStarPro differ only in case, which C# treats as two distinct
        /// names. A case-insensitive Enum.Parse of either spelling still returns 2.
        /// </summary>
        [EnumMember]
        IstarPro = iStar,
        [EnumMember]
        LNL1300 = iStarVideo,
        [EnumMember]
        LNL1300e = iStarVideoEncrypted,
        [EnumMember]
        LNL2000 = iStarUltraLite,
        [EnumMember]
        LNL2000e = iStarUltraLiteEncrypted,
        [EnumMember]
        LiteController = iStarUltraLite,
        [EnumMember]
        LiteControllerSAS = iStarUltraLiteEncrypted,
        [EnumMember]
        MPG = 2143,
        [EnumMember]
        Master = iStar,
        [EnumMember]
        MiniACM = 2145,
        [EnumMember]
        NextGen = 2146,
        /// <summary>
        /// NoController (2147) and NotSpecified (2148) have their own nonzero numbers, so neither
        /// one equals Unknown (0). A check against Unknown or against zero does not catch them.
        /// </summary>
        [EnumMember]
        NoController = 2147,
        [EnumMember]
        NotSpecified = 2148,
        [EnumMember]
        PCMCIA = 2149,
        [EnumMember]
        PivDoor = 2150,
        [EnumMember]
        ProPrimary = 2151,
        [EnumMember]
        ProReader = 2152,
        [EnumMember]
        ReaderCluster = iStar,
        [EnumMember]
        Rex = iStarReXplus,
        [EnumMember]
        SASOInFusion500 = 2155,
        [EnumMember]
        SASOSchrackAXi110 = 2156,
        [EnumMember]
        SASOSchrackAXi120 = 2157,
        [EnumMember]
        SASOSchrackAXi300 = 2158,
        [EnumMember]
        SASOSchrackAXi301 = 2159,
        [EnumMember]
        SASOSchrackAXi302 = 2160,
        [EnumMember]
        SASOSchrackAXi3020 = 2161,
        [EnumMember]
        SecurityObjectLowLevelInterface = 2162,
        [EnumMember]
        StandardControllerType = iStar,
        [EnumMember]
        StandardSASType = iStarProEncrypted,
        [EnumMember]
        TORLEVO2000Cluster = Chameleon,
        [EnumMember]
        ULRM = 2166,
        [EnumMember]
        Ultra = iStarUltra,
        [EnumMember]
        Ultra1 = 2168,
        [EnumMember]
        Ultra2 = 2169,
        [EnumMember]
        UltraControllerSASType = iStarUltraEncrypted,
        [EnumMember]
        UltraControllerType = iStarUltra,
        [EnumMember]
        UltraDoor = 2172,
        [EnumMember]
        UltraElevatorController = 2173,
        [EnumMember]
        UltraEx = iStarUltraEncrypted,
        [EnumMember]
        UltraLE = 2175,
        [EnumMember]
        UltraLT = 2176,
        [EnumMember]
        UltraLiftController = 2177,
        [EnumMember]
        UltraSE = 2178,
        [EnumMember]
        UnlimitedDoor = 2179,
        [EnumMember]
        VideoSASType = iStarVideoEncrypted,
        [EnumMember]
        VideoType = iStarVideo,
        [EnumMember]
        X300 = 2182,
        [EnumMember]
        ccuCommonControllerType = 2183,
        [EnumMember]
        iSTARUltraMicro = 2186,
        [EnumMember]
        iSTARUltraSE = 2187,
        [EnumMember]
        iSTARUltraSEMicro = 2188,
        [EnumMember]
        iSTAR_Pro = 2189,
        [EnumMember]
        iSTAR_Pro_CF = 2190,
        [EnumMember]
        iSTAR_UltraLite_CF = 2193,
        [EnumMember]
        iSTAR_Ultra_CF = 2194,
        [EnumMember]
        iStarAP2 = 2195,
        [EnumMember]
        iStarCX = 2196,
        [EnumMember]
        iStarDX = iStarUltraLiteEncrypted,
        [EnumMember]
        iStarEDGEE = iStarUltraEncrypted,
        [EnumMember]
        iStarEDGEEV = iStarVideoEncrypted,
        [EnumMember]
        iStarEDGEV = iStarVideo,
        [EnumMember]
        iStarEX = iStar,
        [EnumMember]
        iStarEdgeController = 2203,
        [EnumMember]
        iStarEdgeEHI = 2204,
        [EnumMember]
        iStarEdgeEHII = 2205,
        [EnumMember]
        iStarFirebox = 2206,
        [EnumMember]
        iStarGP = 2207,
        [EnumMember]
        iStarGP2 = 2208,
        [EnumMember]
        iStarGateway = 2209,
        /// <summary>
        /// iStarIP is 2210, while IStarIP above is 2107. The two names differ only in case, so a
        /// case-insensitive parse of that text can resolve to either value, while a case-sensitive
        /// parse keeps them apart.
        /// </summary>
        [EnumMember]
        iStarIP = 2210,
        [EnumMember]
        iStarIPE = 2211,
        [EnumMember]
        iStarIpl = 2212,
        [EnumMember]
        iStarPX = iStarProEncrypted,
        [EnumMember]
        iStarPro = iStar,
        [EnumMember]
        iStarProEB = 2215,
        [EnumMember]
        iStarReXplus = 2216,
        [EnumMember]
        iStarSE = 2217,
        [EnumMember]
        iStarSP = 2218,
        [EnumMember]
        iStarSP2 = 2219,
        [EnumMember]
        iStarU1 = 2220,
        [EnumMember]
        iStarU16 = 2221,
        [EnumMember]
        iStarU8R8 = 2222,
        [EnumMember]
        iStarULE = iStarUltraLite,
        [EnumMember]
        iStarUltraACM = 2224,
        [EnumMember]
        iStarUltraController = 2225,
        [EnumMember]
        iStarUltraE = iStarUltraEncrypted,
        [EnumMember]
        iStarUltraEB = 2227,
        [EnumMember]
        iStarUltraFLX = 2228,
        [EnumMember]
        iStarUltraLController = 2229,
        [EnumMember]
        iStarUltraLE = 2230,
        [EnumMember]
        iStarUltraLELP = 2231,
        [EnumMember]
        iStarUltraLOWSEC = 2232,
        [EnumMember]
        iStarUltraLOWSECLite = 2233,
        [EnumMember]
        iStarUltraLT = 2234,
        [EnumMember]
        iStarUltraLight = 2235,
        // the Ultra Lite models that 107's Ultra Lite screen sets: either takes 16 readers with Ultra16Reader
        [EnumMember]
        iStarUltraLite16 = iStarUltraLite,
        [EnumMember]
        iStarUltraLite16Model3 = iStarUltraLiteEncrypted,
        /// <summary>
        /// The 16-reader names reuse the base flags 1024 and 2048, but the 8-reader models take
        /// their own numbers, 2238 and 2239. For example, 2238 &amp; 1024 is 0, so a test for
        /// iStarUltraLite misses iStarUltraLite8. By contrast, 2238 &amp; 2048 is nonzero, so a bit
        /// test for iStarUltraLiteEncrypted matches it.
        /// </summary>
        [EnumMember]
        iStarUltraLite8 = 2238,
        [EnumMember]
        iStarUltraLite8Model2 = 2239,
        [EnumMember]
        iStarUltraMercury = 2240,
        /// <summary>
        /// This name is 128 through iStarUltraEncrypted, whereas iSTARUltraSE above is 2187. These
        /// are two values whose names differ only in case, so the same case-insensitive ambiguity
        /// applies as with iStarIP.
        /// </summary>
        [EnumMember]
        iStarUltraSE = iStarUltraEncrypted,
        [EnumMember]
        iStarUltraSEController = 2242,
        [EnumMember]
        iStarUltraSELP = 2243,
        /// <summary>
        /// This is an alias of an alias: IStarUltraVideo is iStarVideo, so this name is 256 as
        /// well. It therefore shares that value with LNL1300, VideoType and iStarEDGEV.
        /// </summary>
        [EnumMember]
        iStarUltraVideo = IStarUltraVideo,
        /// <summary>
        /// iStarUltraVideo2 and iStarUltraVideoE both take iStarVideoEncrypted's 512. LNL1300e,
        /// VideoSASType and iStarEDGEEV share that value too, so ToString on 512 can return any of
        /// the six names.
        /// </summary>
        [EnumMember]
        iStarUltraVideo2 = iStarVideoEncrypted,
        [EnumMember]
        iStarUltraVideoE = iStarVideoEncrypted,
        [EnumMember]
        iStarXR = 2247,
        [EnumMember]
        iStar_EXP_VIDEO = 2248,
        [EnumMember]
        iStar_HID_EXP_VIDEO = 2249,

        // the iSTAR Edge eX with eight readers (107's Edge screen gives it the Ex8 main board)
        [EnumMember]
        Ex8 = iStarReXplus,

        // the ST700 and ST700E controllers, which take no firmware download from this client (107)
        [EnumMember]
        ST700 = 2251,

        /// <summary>
        /// 2252 is the largest value in the type, so the whole range stays below 4096. Every
        /// own-numbered model therefore keeps the 0x800 bit, and a member numbered past 4095 would
        /// no longer carry it.
        /// </summary>
        [EnumMember]
        ST700E = 2252,
    }
}
