using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Server.DataServiceLayer;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// For receiving the badge information event
    /// </summary>
    public class BadgeInformationEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BadgeInformationEventArgs"/> class.
        /// </summary>
        /// <param name="changeType">Type of the change.</param>
        /// <param name="properties">The properties.</param>
        /// <param name="changedAccessObjectKeys">The changed access rights object keys.</param>
        /// <param name="controllerObjectKeys">The impacted controllers object keys.</param>
        public BadgeInformationEventArgs(ChangeType changeType, List<string> properties, List<ObjectKey> changedAccessObjectKeys,
                                         List<ObjectKey> controllerObjectKeys)
        {
            // The lists are stored as given, without copying, so the caller still shares them and
            // later changes to them show up in these arguments.
            ChangeType = changeType;
            // This stays fixed after construction, while ImpactedControllers and
            // ChangedAccessRights are settable so that merged notifications can widen them.
            ChangedBadgeInformationProperties = properties;
            ChangedAccessRights = changedAccessObjectKeys;
            ImpactedControllers = controllerObjectKeys;
        }

        /// <summary>
        /// Gets the type of the change.
        /// </summary>
        public ChangeType ChangeType { get; }

        /// <summary>
        /// Gets the changed badge information properties.
        /// </summary>
        /// <value>
        /// The changed badge information properties.
        /// </value>
        public IEnumerable<string> ChangedBadgeInformationProperties { get; }

        /// <summary>
        /// Gets or sets the impacted controllers object key which has access to the entity.
        /// </summary>
        /// <value>
        /// The impacted controllers.
        /// </value>
        public IEnumerable<ObjectKey> ImpactedControllers { get; set; }

        /// <summary>
        /// Gets or sets the changed accessrights object Key
        /// </summary>
        /// <value>
        /// The changed access rights.
        /// </value>
        public IEnumerable<ObjectKey> ChangedAccessRights { get; set; }
    }
}
