/*
 * Names the protocol set on an iSTAR com board. Unknown through Smart run 0–6 implicitly, and the
 * rest are pinned from 7 to 30, with 15 unused.
 */
using System.Runtime.Serialization;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum iStarComBoardProtocol
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        RM,
        [EnumMember]
        Schlage,
        [EnumMember]
        Aperio,
        [EnumMember]
        Osdp,
        [EnumMember]
        BLE,
        [EnumMember]
        Smart,
        // names that callers use (107, 113)
        [EnumMember]
        AperioDirectRs485 = 7,
        [EnumMember]
        AperioRs485 = 8,
        [EnumMember]
        AssureID = 9,
        [EnumMember]
        Directly = 10,
        [EnumMember]
        GallowsUSWG = 11,
        [EnumMember]
        Magnum = 12,
        [EnumMember]
        Mercury554kbps = 13,
        /// <summary>
        /// NoProtocol (14) is separate from Unknown (0), so a default value reads as Unknown.
        /// </summary>
        [EnumMember]
        NoProtocol = 14,
        [EnumMember]
        OSDPSchlage = 16,
        [EnumMember]
        OsdpPimRs485 = 17,
        [EnumMember]
        OsdpRs485 = 18,
        [EnumMember]
        ProxPro = 19,
        [EnumMember]
        RM485 = 20,
        /// <summary>
        /// RS485 (21) and Rs485 (22) differ only in letter case but are distinct members with
        /// distinct values. Name matching that ignores case cannot tell them apart.
        /// </summary>
        [EnumMember]
        RS485 = 21,
        [EnumMember]
        Rs485 = 22,
        [EnumMember]
        Serial4 = 23,
        [EnumMember]
        SiemensAFC = 24,
        [EnumMember]
        SnowbirdUSWG = 25,
        [EnumMember]
        TS485Client = 26,
        [EnumMember]
        Touchscreen = 27,
        [EnumMember]
        VertX = 28,
        [EnumMember]
        Wiegand = 29,
        [EnumMember]
        iStar3Byte = 30,
    }
}
