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
        MaximumBoardType = 24   
    };
}
