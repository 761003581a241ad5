/*
 * Parity settings as data contract values: None, Odd and Even take 0, 1 and 2 implicitly, and
 * unknown is pinned at -1.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum Parity
    {
        /// <remarks/>
        [EnumMember]
        None,

        /// <remarks/>
        [EnumMember]
        Odd,

        /// <remarks/>
        [EnumMember]
        Even,

        /// <remarks/>
        [EnumMember]
        unknown=-1

    }
} 
