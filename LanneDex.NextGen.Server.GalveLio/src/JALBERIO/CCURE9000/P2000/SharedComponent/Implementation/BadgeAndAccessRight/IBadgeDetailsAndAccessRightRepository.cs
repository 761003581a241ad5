/*
 * Two lookups by access-right ObjectKey: one returns that access right's details, the other the
 * badges tied to it; ICacheRepository extends this interface.
 */
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;
using System.Collections.Generic;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    public interface IBadgeDetailsAndAccessRightRepository
    {
        IAccessRightInformation GetAccessRightDetailByAccessRightObjectKey(ObjectKey accessRightObjectKey);
        IEnumerable<IBadgeInformation> GetBadgeDetailsByAccessRightObjectKey(ObjectKey accessRightObjectKey);
    }
}
