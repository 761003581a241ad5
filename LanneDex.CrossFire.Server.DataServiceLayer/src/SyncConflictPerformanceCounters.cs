/*
 * Declares a multi-instance performance counter category for synchronization conflicts with a
 * single 32-bit item-count counter, identified by the NumberOfConflcits member; the counter's
 * description repeats the category's description.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.PerformanceCounterHelper;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    [PerformanceCounterCategory("CrossFire: Synchronization Conflicts", 
        System.Diagnostics.PerformanceCounterCategoryType.MultiInstance, "Performance counters concerning sync conflict management")]
    public enum SyncConflictPerformanceCounters : int
    {
        [PerformanceCounter("# synchronization conflicts", "Performance counters concerning sync conflict management", System.Diagnostics.PerformanceCounterType.NumberOfItems32)]
        NumberOfConflcits
    }
}
