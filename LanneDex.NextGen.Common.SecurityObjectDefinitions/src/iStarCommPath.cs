/*
 * Gives the communication path. ViaPrimary (2) and Primary (7) are separate values, as are ViaNone
 * (1) and DirectConnect (6), so Primary and ViaPrimary do not compare equal.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum iStarCommPath
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        ViaNone,
        [EnumMember]
        ViaPrimary,
        [EnumMember]
        ViaSecondary,
        [EnumMember]
        ViaMaster,
        [EnumMember]
        ViaAlternateMaster,
        // names that callers use (113)
        [EnumMember]
        DirectConnect = 6,
        [EnumMember]
        Primary = 7,
    };
}
