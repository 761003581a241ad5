/*
 * Unknownn at -1 and Unknown at 0 are distinct members that each serialize by their own name, and
 * General is 1.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public enum VendorType
    {
        [EnumMemberAttribute()]
        Unknownn = -1,
        [EnumMemberAttribute()]
        Unknown = 0,
        [EnumMemberAttribute()]
        General = 1
        
    }
}
