/*
 * An access right: its key, Guid, name, activation and expiry times and door-schedule details.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight
{
    public interface IAccessRightInformation
    {
        ObjectKey AccessRightObjectKey { get; }
        string Name { get; set; }
        IEnumerable<IAccessRightDetails> Details { get; }
        DateTime ActivateOn { get; }
        Guid AccessRightGUID { get; }
        DateTime ExpireOn { get; }
        /// <summary>
        /// Name and this UTC time are the only settable members.
        /// </summary>
        DateTime LastUpdatedUTCTime { get; set; }
    }
}
