/*
 * A badge's identity and validity: number, facility and issue codes, CHUID and its key, layout
 * key, activation and expiry times, Guid, owner and disabled flag.
 */
using LanneDex.CrossFire.Common.Core;
using System;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight
{
    public interface IBadgeInformation
    {
        ObjectKey BadgeObjectKey { get; }
        decimal BadgeNumber { get; }
        long FacilityCode { get; }
        int IssueCode { get; }
        DateTime ActivationTime { get; }
        DateTime ExpirationTime { get; }
        DateTime ExpirationTimeAsEntered { get; }
        ObjectKey BadgeLayoutKey { get; }
        ObjectKey CHUIDObjectKey { get; }
        string CHUID { get; }
        /// <summary>
        /// LastUpdateUTCTime is the only settable member.
        /// </summary>
        DateTime LastUpdateUTCTime { get; set; }
        Guid BadgeGuid { get; }
        IPersonnelInformation Person { get; }
        bool Disabled { get; }
    }
}
