/*
 * Encryption settings, carried as data-contract enum members; NoEncyption and Encypted take the
 * implicit values 1 and 2 after Unknown = 0.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum iStarProEncryption
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        NoEncyption,
        [EnumMember]
        Encypted
    }
}
