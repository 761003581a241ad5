/*
 * Cache lookups for badges and access rights, on top of the access-right repository. Badges are
 * found by object key, personnel key, Guid, controller key, CHUID or badge number. Guid, CHUID and
 * object-key lookups return one badge, while person, controller and number lookups return
 * sequences. Access rights are listed by controller, door or schedule key.
 */
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;
using System;
using System.Collections.Generic;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache
{
    public interface ICacheRepository : IBadgeDetailsAndAccessRightRepository
    {
        bool IsBadgeObjectKeyExistsInCache(ObjectKey badgeObjectKey);
        /// <summary>
        /// Badges are stored and checked by their ObjectKey.
        /// </summary>
        void AddOrUpdateBadgeToCache(ObjectKey objectKey, IBadgeInformation value);
        IEnumerable<IBadgeInformation> GetBadgeDetailsByPersonnelObjectKey(ObjectKey personnelObjectKey);
        IBadgeInformation GetBadgeDetailsByBadgeGuid(Guid badgeGuid);
        IEnumerable<IBadgeInformation> GetBadgeDetailsByControllerKey(ObjectKey controllerKey);
        IBadgeInformation GetBadgeDetailsByBadgeCHUID(string badgeCHUID);
        IEnumerable<IBadgeInformation> GetBadgeDetailsByBadgeNumber(decimal badgeNo);
        IBadgeInformation GetBadgeDetailByBadgeObjectKey(ObjectKey badgeObjectKey);
        IEnumerable<IAccessRightInformation> GetAccessRightsByControllerObjectKey(ObjectKey controllerObjectKey);
        IEnumerable<IAccessRightInformation> GetAccessRightDetailsByDoorObjectKey(ObjectKey doorObjectKey);
        IEnumerable<IAccessRightInformation> GetAccessRightDetailsByScheduleObjectKey(ObjectKey doorObjectKey);
        /// <summary>
        /// Dispose is declared here, not inherited from IDisposable, so a variable of this
        /// interface type cannot go in a using statement.
        /// </summary>
        void Dispose();
    }
}
