using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum VisitorState
    {
        [EnumMember]
        VisitorExpected,
        [EnumMember]
        VisitorCheckedIn,
        [EnumMember]
        VisitorCheckedOut
    }
}
