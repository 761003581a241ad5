/*
 * Reports how an iSTAR is connected. The first seven members follow the same order and values as
 * apCConnectionTypeStatus, but 7 differs: it is SecondaryConnection here and Online there.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum iStarConnType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        iStarConnNormal,
        [EnumMember]
        iStarConnDirect,
        [EnumMember]
        iStarConnDialup,
        [EnumMember]
        iStarConnDialing,
        [EnumMember]
        iStarConnDisconnected,
        [EnumMember]
        iStarConnConnected,
        // names that callers use (107, 113)
        [EnumMember]
        SecondaryConnection = 7,
        [EnumMember]
        iStarConnTypeNA = 8,
    };
}
