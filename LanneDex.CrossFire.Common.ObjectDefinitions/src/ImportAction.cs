/*
 * Import action per record: Unknown is -1, so Add is 0 and Update 1, serialized by name.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum ImportAction
    {
        [EnumMember]
        Unknown = -1,
        [EnumMember]
        Add,
        [EnumMember]
        Update
    }
}
