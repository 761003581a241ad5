/*
 * Revocation reasons, carried as data-contract enum members; CertificateRevocationList takes the
 * implicit value 1.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum RevokedReasonType
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        CertificateRevocationList,
    }
}
