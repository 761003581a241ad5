/*
 * Declares a multi-instance counter category for the sync stored procedures, with one
 * averaged-timer counter that reports a total and a separate instance per procedure.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.PerformanceCounterHelper;
using System.Diagnostics;
using System.Transactions;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    [PerformanceCounterCategory("CrossFire: Synchronization Stored Procedures", PerformanceCounterCategoryType.MultiInstance, "Performance counters measuring Sync Queuing Stored Procedures")]
    public enum SyncStoredProcedureCounters
    {
        /// <summary>
        /// AverageTimer32 divides the elapsed ticks by a companion base count, so each timed call
        /// must add to both.
        /// </summary>
        [PerformanceCounter("Avg. Time to process sync sproc", "The average time it takes to execute a sync stored procedure.  Available as a total and for each sync sproc.", PerformanceCounterType.AverageTimer32)]
        AverageStoredProcedure = 0,
    }
}
