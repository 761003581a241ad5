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
        Smart
    }
}
