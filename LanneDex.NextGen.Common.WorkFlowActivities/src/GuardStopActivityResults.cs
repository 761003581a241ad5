/*
 * Holds the outcome of checking for a guard tour stop: which stop flags apply (NoStop by default)
 * and the stop detected.
 */
using LanneDex.NextGen.Common.SecurityObjects;
using System.Activities;

namespace LanneDex.NextGen.Common.WorkFlowActivities
{
    public class GuardStopActivityResults
    {
        public GuardStopActivityResults()
        {
            StopFlags = TourStopFlags.NoStop;
        }

        public TourStopFlags StopFlags {	get;	set; }
        public GuardTourStop DetectedStop { get; set; }
    }
}
