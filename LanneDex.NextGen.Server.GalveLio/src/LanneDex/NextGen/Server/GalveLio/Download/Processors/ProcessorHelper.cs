/*
 * Holds one helper for picking access-right details that belong to one Dsr.
 */
using System;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Server.GalveLio.Download.Processors
{
    class ProcessorHelper
    {
        /// <summary>
        /// Returns a predicate over access-right details that matches when the controller's cached
        /// Dsr has the given Guid.
        /// </summary>
        public static Func<IAccessRightDetails, bool> SelectDsr(Guid dsrGuid)
        {
            // A controller with no cached Dsr gives null, which never equals the Guid.
            return x => CacheManager.Dsr.Get(x.ControllerObjectKey)?.GUID == dsrGuid;
        }
    }
}
