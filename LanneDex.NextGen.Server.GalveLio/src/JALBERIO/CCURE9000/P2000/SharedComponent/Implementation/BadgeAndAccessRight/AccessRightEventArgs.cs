/*
 * Event data for an access right change: the kind of change, the names of the changed properties
 * and the controllers it affects.
 */
using System.Collections.Generic;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    public class AccessRightEventArgs : System.EventArgs
    {
        public AccessRightEventArgs(ChangeType changeType, List<string> changedProperties, List<ObjectKey> impactedControllers)
        {
            ChangeType = changeType;
            ChangedProperties = changedProperties;
            ImpactedControllers = impactedControllers;
        }
        public ChangeType ChangeType { get; }
        public IEnumerable<string> ChangedProperties { get; }

        /// <summary>
        /// Settable so AccessRightNotificationTimer can replace it with the union of controllers
        /// from merged notifications.
        /// </summary>
        public IEnumerable<ObjectKey> ImpactedControllers { get; set; }
    }
}
