/*
 * Reads badges and access rights by object key, CHUID, badge number, controller, access right,
 * door or person, and exposes events for badge and access-right changes. It is set up with
 * Initialize and torn down with CleanUp, and ICredentialManagerInitialize takes it as its source
 * of badge data.
 */
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;
using System;
using System.Collections.Generic;
using System.Threading;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight
{
    public interface IBadgeAndAccessRightInformationProvider
    {
        IBadgeInformation GetBadgeInformationByBadgeObjectKey(ObjectKey badgeObjectKey);
        IBadgeInformation GetBadgeInformationByCHUID(string CHUID);
        IEnumerable<IBadgeInformation> GetBadgeInformationByBadgeNumber(decimal badgeNo);
        IEnumerable<IBadgeInformation> GetAllBadgeInformationByControllerObjectKey(ObjectKey controllerObjectKey);
        IEnumerable<IBadgeInformation> GetAllBadgeInformationByAccessRightObjectKey(ObjectKey accessRightObjectKey);

        IAccessRightInformation GetAccessRightInformationByAccessRightObjectKey(ObjectKey accessRightObjectKey);
        IEnumerable<IAccessRightInformation> GetAccessRightsInformationByControllerObjectKey(ObjectKey controllerObjectKey);
        IEnumerable<IAccessRightInformation> GetAccessRightsInformationByDoorObjectKey(ObjectKey doorObjectKey);
        IEnumerable<IBadgeInformation> GetBadgesInformationByPersonObjectKey(ObjectKey personObjectKey);

        /// <summary>
        /// Initialize takes the door type, a log and a cancellation token and returns a bool.
        /// </summary>
        bool Initialize(Type doorType, ILog log, CancellationToken cancellationToken);
        void CleanUp();

        event EventHandler<BadgeInformationEventArgs> BadgeInformationChanged;
        event EventHandler<AccessRightEventArgs> AccessRightChanged;
        /// <summary>
        /// Takes a badge Guid and a flag that chooses whether a delete event is raised, and returns
        /// a bool.
        /// </summary>
        bool RaiseBadgeInformationEvent(Guid badgeGuid, bool raiseDeleteEvent);
    }
}
