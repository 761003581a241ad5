/*
 * Import rules stored as short with explicit values 0 to 3, so each stored number keeps its
 * meaning if members are reordered.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum ImportRule : short
    {
        [EnumMember]
        AddOnly = 0,

        [EnumMember]
        UpdateOnly = 1,

        [EnumMember]
        DeleteMatched = 2,

        [EnumMember]
        UpdateOrAdd = 3,
    }
}
