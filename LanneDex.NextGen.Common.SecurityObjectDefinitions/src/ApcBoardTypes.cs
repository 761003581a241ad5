using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Represents ApcBoardTypes
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum ApcBoardTypes
    {
        /// <summary>
        /// None
        /// </summary>
        [EnumMember]
        None = -1,

        /// <summary>
        /// Unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,

        /// <summary>
        /// APC32 (DualAxis), Main APC
        /// </summary>
        [EnumMember]
        MainApcBoard = 1,

        /// <summary>
        /// SuperLite
        /// </summary>
        [EnumMember]
        ApcLiteBoard = 2,

        /// <summary>
        /// StarCoupler
        /// </summary>
        [EnumMember]
        StarCoupler = 3,

        /// <summary>
        /// MiniStarCoupler
        /// </summary>
        [EnumMember]
        MiniStarCoupler = 4,

        /// <summary>
        /// WPSC
        /// </summary>
        [EnumMember]
        WPSC = 5,

        /// <summary>
        /// SI32
        /// </summary>
        [EnumMember]
        SI32 = 6,

        /// <summary>
        /// SI8
        /// </summary>
        [EnumMember]
        SI8 = 7,

        /// <summary>
        /// RO48
        /// </summary>
        [EnumMember]
        RO48 = 8,

        /// <summary>
        /// RO8
        /// </summary>
        [EnumMember]
        RO8 = 9,

        /// <summary>
        /// mRM-RM
        /// </summary>
        [EnumMember]
        MRM_RM = 10,

        /// <summary>
        /// Represents Add-On/Custom Board
        /// </summary>
        [EnumMember]
        AddOn = 10,
        // names that callers use (113)
        [EnumMember]
        AXStarCouplerWPSC = 11,
        [EnumMember]
        AddOnR8Output = 12,
        [EnumMember]
        ApcAddOnBoard = 13,
        [EnumMember]
        ApcEightInputBoard = 14,
        [EnumMember]
        ApcPanel = 15,
        [EnumMember]
        ExtendedMainBoard = 16,
        [EnumMember]
        IInputBoard = 17,
        [EnumMember]
        MainBoard = 18,
        [EnumMember]
        R84Output = 20,
        [EnumMember]
        Reader = 21,
        [EnumMember]
        ReaderPanel = 22,
        [EnumMember]
        Star8IO = 23,
    }
}
