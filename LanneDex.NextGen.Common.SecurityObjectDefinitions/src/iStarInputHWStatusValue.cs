/*
 * Reports an input's hardware status. Every member except On is implicit, running from Unknown = 0
 * to Ground = 6, and On continues at 7. On (7) and Active (2) are separate values.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum iSTARInputHWStatusValue
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        Secure,

        [EnumMember]
        Active,

        [EnumMember]
        OpenLoop,

        [EnumMember]
        ShortedLoop,

        [EnumMember]
        Fault,

        [EnumMember]
        Ground,
        // names that callers use (113)
        [EnumMember]
        On = 7,
    }
}
