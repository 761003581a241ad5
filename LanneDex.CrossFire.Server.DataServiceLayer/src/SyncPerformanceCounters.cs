/*
 * Declares a multi-instance performance counter category for synchronization with one
 * AverageTimer32 counter, whose description says it averages sync duration overall and per scope
 * name.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.PerformanceCounterHelper;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    [PerformanceCounterCategory("CrossFire: Synchronization", 
        System.Diagnostics.PerformanceCounterCategoryType.MultiInstance, "Performance counters for the synchronization process")]
    public enum SyncPerformanceCounters : int
    {
        [PerformanceCounter("Avg. Time to Perform Sync.", "The average time a sync takes to complete.  Includes overall average and averages by scope name", System.Diagnostics.PerformanceCounterType.AverageTimer32)]
        AverageSyncPerformance
    }
}
