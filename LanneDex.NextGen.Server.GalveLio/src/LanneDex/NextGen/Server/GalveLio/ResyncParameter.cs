/*
 * Carries the target DSR of a resync and two options. The single-argument constructor leaves both
 * flags false.
 */
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class ResyncParameter
    {
        public ResyncParameter(Guid dsrGuid)
        {
            DsrGuid = dsrGuid;
        }

        public ResyncParameter(Guid dsrGuid, bool deleteAllBadges, bool showDeviceActivity)
        {
            DsrGuid = dsrGuid;
            DeleteAllBadges = deleteAllBadges;
            ShowDeviceActivity = showDeviceActivity;
        }

        public Guid DsrGuid { get; set; }
        /// <summary>
        /// ResyncProcessor reads this to add the delete-all-provisioning-data flag to the main
        /// download.
        /// </summary>
        public bool DeleteAllBadges { get; set; }
        public bool ShowDeviceActivity { get; set; }
    }
}
