using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum eTimeFormat
    {
        [EnumMember]
        Hour12 = 0,
        [EnumMember]
        Hour24
    };
}
