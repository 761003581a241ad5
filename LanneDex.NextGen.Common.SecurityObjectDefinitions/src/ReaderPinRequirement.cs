/*
 * Names how a reader asks for a PIN alongside a card. Unknown = 0 is the default and the first
 * four members count up implicitly. The rest carry fixed numbers, leaving 5–8 and 13–15 unused.
 */
using LanneDex.CrossFire.Common.Shared;
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    [ObjectFilters("ApcReader,iStarReader:NotRequired,CardAndPINRequired")]
    public enum ReaderPinRequirement
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        NotRequired,
        [EnumMember]
        CardAndPINRequired,
        [EnumMember]
        PINOnly,
        // names that callers use (107, 109, 113)
        [EnumMember]
        Always = 4,
        [EnumMember]
        None = 9,
        [EnumMember]
        Off = 10,
        [EnumMember]
        OffOn = 11,
        [EnumMember]
        On = 12,
        [EnumMember]
        Yes = 16,
    }
}
