/*
 * Unknown (-1) has no EnumMember, so the data contract serializer rejects it, and only Include and
 * Exclude can cross the contract.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.DataServiceLayer 
{
    [DataContract
        (Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public enum MatchCriteria
    {
        Unknown = -1,
        [EnumMemberAttribute()]
        Include = 0,
        [EnumMemberAttribute()]
        Exclude = 1
    }
}
