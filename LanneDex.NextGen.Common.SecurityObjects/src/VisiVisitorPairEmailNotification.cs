/*
 * Sends a visit's check-in email to a single host and is marked for internal service callers.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [UserSelectable(UserSelectableParams.Default)]
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Internal)]
    [System.CLSCompliantAttribute(false)]
    public class VisiVisitorPairEmailNotification
    {
        public static void NotifyHost(Visit visit, int personnelID)
        {
            // A null visit or a zero or negative ID is silently ignored, so nothing is sent.
            if (visit != null && personnelID > 0)
            {
                // The single host becomes a one-element array of personnel IDs.
                visit.SendCheckInEmailNotification(true, new int[] { personnelID });
            }
        }
    }
}
