/*
 * Reports how an apC is connected, with members 0–6 running implicitly. Online (7) is a separate
 * value from apCConnConnected (6), so a test for one misses the other.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum apCConnectionTypeStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        apCConnNormal,
        [EnumMember]
        apCConnDirect,
        [EnumMember]
        apCConnDialup,
        [EnumMember]
        apCConnDialing,
        [EnumMember]
        apCConnDisconnected,
        [EnumMember]
        apCConnConnected,
        // names that callers use (113)
        [EnumMember]
        Online = 7,
    };
}
