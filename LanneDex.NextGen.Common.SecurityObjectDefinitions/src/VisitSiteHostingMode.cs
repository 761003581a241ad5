/*
 * Selects how hosts are chosen for visits at a site. The first four members take 0–3 implicitly,
 * and Automatic and Both continue at 4 and 5 with no gap.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum VisitSiteHostingMode
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        AnyHost,
        [EnumMember]
        AnyHostFromSitePartition,
        [EnumMember]
        CustomHostList,
        // names that callers use (113)
        [EnumMember]
        Automatic = 4,
        [EnumMember]
        Both = 5,
    }
}
