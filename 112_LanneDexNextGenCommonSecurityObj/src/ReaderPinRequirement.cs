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
        PINOnly
    }
}
