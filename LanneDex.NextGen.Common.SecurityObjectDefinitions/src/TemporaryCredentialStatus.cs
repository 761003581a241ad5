/*
 * Records the status of a temporary credential. NotTemporary (-1) marks a credential that is not
 * temporary, so the zero default is Unassigned rather than a non-temporary one. Values after
 * Activated are pinned from 3 to 15.
 */
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [DataContract(Namespace = SecObjDataContractNamespace.Identifier)]
    public enum TemporaryCredentialStatus
    {
        [EnumMember]
        NotTemporary = -1,
        [EnumMember]
        Unassigned = 0,
        [EnumMember]
        Assigned = 1,
        [EnumMember]
        Activated = 2,
        // names that callers use (107, 113)
        [EnumMember]
        Active = 3,
        [EnumMember]
        NotApplicable = 4,
        [EnumMember]
        NotCheckedIn = 5,
        /// <summary>
        /// An alias of NotTemporary with the same value, -1, so the two compare equal. Value 6 has
        /// no member.
        /// </summary>
        [EnumMember]
        NotRequired = NotTemporary,
        [EnumMember]
        Preauthorized = 7,
        [EnumMember]
        Requested = 8,
        [EnumMember]
        ReturnOverdue = 9,
        [EnumMember]
        ReturnPending = 10,
        [EnumMember]
        Returned = 11,
        [EnumMember]
        Scrapped = 12,
        [EnumMember]
        Temporary = 13,
        [EnumMember]
        Used = 14,
        [EnumMember]
        Validate = 15,
    }
}
