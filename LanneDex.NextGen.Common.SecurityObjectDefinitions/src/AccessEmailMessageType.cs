/*
 * Declares the kinds of access email message as a data-contract enum serialized by member name.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions", Name = "AccessEmailMessageType")]
    public enum AccessEmailMessageType
    {
        /// <summary>
        /// With implicit numbering this is 0, so default(AccessEmailMessageType) means
        /// NeedApproval.
        /// </summary>
        [EnumMember]
        NeedApproval,

        [EnumMember]
        Approved,

        [EnumMember]
        Rejected,

        [EnumMember]
        Revoked,

        [EnumMember]
        SoonToExpire,

        [EnumMember]
        PendingToDelete,

        [EnumMember]
        Expired
    }
}
