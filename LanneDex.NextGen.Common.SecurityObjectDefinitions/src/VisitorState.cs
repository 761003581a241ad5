/*
 * Tracks a visitor's check-in state. There is no Unknown = 0, so a default value reads as
 * VisitorExpected, while Unknown sits at 5.
 */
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
        VisitorCheckedOut,
        // names that callers use (113)
        [EnumMember]
        Active = 3,
        [EnumMember]
        Expired = 4,
        [EnumMember]
        Unknown = 5,
    }
}
