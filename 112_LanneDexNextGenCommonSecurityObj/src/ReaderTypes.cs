using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum ReaderTypes
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        MRM,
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
        [EnumMember]
        Osdp,
        [EnumMember]
        BLE,
        [EnumMember]
        Touchscreen,
        [EnumMember]
        IN100v3,
        [EnumMember]
        H100,
        /// <summary>
        /// Not an EnumMember, so serializing this value fails; it only marks the end of the range.
        /// </summary>
        LastReaderType
    };
}
