using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum TemporaryCredentialStatus
    {
        [EnumMember]
        NotTemporary = -1,
        [EnumMember]
        Unassigned = 0,
        [EnumMember]
        Assigned = 1,
        [EnumMember]
        Activated = 2
    }
}
