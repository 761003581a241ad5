/*
 * Three port kinds, each an EnumMember with a fixed value from 0 to 2, so the numbers stay stable
 * across the data contract.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{    
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public enum PortType
    {        
        [EnumMemberAttribute()]
        Unknown = 0,
        [EnumMemberAttribute()]
        Serial = 1,             // MEANS: HPM
        [EnumMemberAttribute()]
        Network = 2             // MEANS: NDM
    }
}
