/*
 * Chooses a time format. Hour12 (0) and TwelveHour (2) are separate values, as are Hour24 (1) and
 * TwentyFourHour (3), so code testing one form misses the other.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum eTimeFormat
    {
        [EnumMember]
        Hour12 = 0,
        [EnumMember]
        Hour24,
        // names that callers use (113)
        [EnumMember]
        TwelveHour = 2,
        [EnumMember]
        TwentyFourHour = 3,
        [EnumMember]
        uTime = 4,
    };
}
