/*
 * Declares APB failure modes as a data-contract enum whose members serialize by name.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions", Name = "APBFailureModes")]
    public enum APBFailureModes
    {
        [EnumMember]
        Unknown,

        [EnumMember]
        Hard,

        [EnumMember]
        Soft,
        // names that callers use (107, 113)
        [EnumMember]
        Cluster = 3,
        [EnumMember]
        ClusterArea = 4,
        [EnumMember]
        GrantAndLog = 5,
        [EnumMember]
        IgnoreAPB = 6,
        [EnumMember]
        LocalAccessGroup = 7,
        [EnumMember]
        NoAccess = 9,
    }
}
