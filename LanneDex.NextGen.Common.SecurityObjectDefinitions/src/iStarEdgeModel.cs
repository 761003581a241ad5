/*
 * Gives the model as TwoDoor (1) or FourDoor (2). Old is pinned at 3, and Unknown = 0 is the
 * default.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum iStarEdgeModel
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        TwoDoor,
        [EnumMember]
        FourDoor,
        // names that callers use (113)
        [EnumMember]
        Old = 3,
    }
}
