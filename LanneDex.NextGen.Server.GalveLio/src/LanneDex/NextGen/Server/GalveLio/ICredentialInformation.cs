/*
 * A credential's object and person keys, badge number, facility and issue codes, credential key,
 * CHUID and its format key, Guid and expiration date, all read-only.
 */
using LanneDex.CrossFire.Common.Core;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    public interface ICredentialInformation
    {
        ObjectKey CredentialObjectKey { get; }
        ObjectKey PersonKey { get; }
        decimal BadgeNumber { get; }
        long FacilityCode { get; }
        string CredentialKey { get; }
        string CHUID { get; }
        ObjectKey CHUIDFormatObjectKey { get; }
        Guid CredentialGuid { get; }
        DateTime CredentialExpirationDate { get; }
        int IssueCode { get; }
    }
}
