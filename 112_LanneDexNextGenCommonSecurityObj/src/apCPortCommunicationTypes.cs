using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum apCPortCommunicationTypes
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Network,
        [EnumMember]
        COM,
        [EnumMember]
        Redirect
    };
}
