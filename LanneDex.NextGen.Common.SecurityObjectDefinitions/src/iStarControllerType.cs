/*
 * Names the role an iSTAR controller plays, with members 0–8 running implicitly.
 * iStarPersonalityUnknown (9) and iUnknown (10) are separate from Unknown (0), so a check against
 * Unknown misses both.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum iStarControllerType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        iStarSlave,
        [EnumMember]
        iStarMaster,
        [EnumMember]
        iStarAlternate,
        [EnumMember]
        iStarHostRelayAgent,
        [EnumMember]
        iStarHost,
        [EnumMember]
        iStarAltHost,
        [EnumMember]
        iStarUtility,
        [EnumMember]
        iStarSubsytem,
        // names that callers use (113)
        [EnumMember]
        iStarPersonalityUnknown = 9,
        [EnumMember]
        iUnknown = 10,
    };
}
