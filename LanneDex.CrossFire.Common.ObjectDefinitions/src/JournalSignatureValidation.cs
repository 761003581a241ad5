/*
 * Outcome of checking a journal message's signature: Unknown 0 is the default, then
 * MessageNotSigned 1, SignatureInvalid 2, SignatureValid 3.
 */
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [DataContract( Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions" )]
    public enum JournalSignatureValidation
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        MessageNotSigned,
        [EnumMember]
        SignatureInvalid,
        [EnumMember]
        SignatureValid,
    } 
}
