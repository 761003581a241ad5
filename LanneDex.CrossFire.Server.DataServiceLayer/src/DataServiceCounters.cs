/*
 * Declares a multi-instance performance counter category for database access with two 64-bit item
 * counters, one counting writes and one counting reads; the attributes carry the category and
 * counter names and descriptions, and each enum member identifies one counter.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.PerformanceCounterHelper;
using LanneDex.CrossFire.Server.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{     
    [PerformanceCounterCategory("CrossFire: DatabaseAccess", System.Diagnostics.PerformanceCounterCategoryType.MultiInstance, "Database access counter")]
    internal enum DataServiceCounters
    {
        [PerformanceCounter("# database persists", "number of times Persist or Update are called", System.Diagnostics.PerformanceCounterType.NumberOfItems64)]
        totalDatabaseWrites, //Number of DB writes performed

        [PerformanceCounter("# of database reads", "number of times Find or FindCollection", System.Diagnostics.PerformanceCounterType.NumberOfItems64)]
        totalDatabaseReads //Number of DB reads performed
    }
}
