/*
 * Declares the sync queue counters as an enum whose members carry performance counter attributes,
 * grouped under one multi-instance category so each AppServer can report its own instance
 * alongside totals. Member values run from 0 in declaration order, so AvgTimeWaitingWriteLock is
 * 7.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.PerformanceCounterHelper;
using System.Diagnostics;
using System.Transactions;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// MultiInstance means these counters are read per named instance rather than as one single
    /// machine-wide value.
    /// </summary>
    [PerformanceCounterCategory("CrossFire: Synchronization Queue", PerformanceCounterCategoryType.MultiInstance, "Performance counters measuring Sync Queue Management")]
    public enum SyncQueueCounters
    {
        /// <summary>
        /// AverageTimer32 and AverageCount64 are ratio types: each shown value is the change in
        /// this counter divided by the change in a companion base counter, so every sample must
        /// update both.
        /// </summary>
        [PerformanceCounter("Avg. Time to xfer a queue", "The average time it takes to transfer a queue from the MAS to the SAS.  Includes overall average and averages by server name", PerformanceCounterType.AverageTimer32)]
        AverageQueueTransfer = 0,

        [PerformanceCounter("Avg. size for transfer buffer", "As memory demand increases a SAS will allow less data to be transferred.  Includes averages for each AppServer", PerformanceCounterType.AverageCount64)]
        AverageXferBufferSize,

        /// <summary>
        /// NumberOfItems64 shows the raw current value, not an average, so it has to track items as
        /// they enter and leave the queue.
        /// </summary>
        [PerformanceCounter("Size of the Queue", "The number of items currently queued.  Each AppServer's queue is available separately", PerformanceCounterType.NumberOfItems64)]
        NumberItemsQueued,

        /// <summary>
        /// Rate counters display the change in the raw count divided by the time elapsed between
        /// two reads.
        /// </summary>
        [PerformanceCounter("# queue read locks per second", "The number of queue read locks obtained per second.  Available as a total or independently for each AppServer", PerformanceCounterType.RateOfCountsPerSecond32)]
        QueueReadsPerSec,

        [PerformanceCounter("# queue write locks per second", "The number of queue write locks obtained per second.  Available as a total or independently for each AppServer", PerformanceCounterType.RateOfCountsPerSecond32)]
        QueueWritesPerSec,

        [PerformanceCounter("Avg. Time spent FAILING to obtain queue read lock", "If an attempt to lock a queue for read fails, the time spent is shown here as an average, in total or indepently for each AppServer", PerformanceCounterType.AverageTimer32)]
        AvgReadLockFailTime,

        [PerformanceCounter("Avg. Time spent to obtain queue read lock", "The amount of time, on average, it takes to successfully get a read lock.  Shown in total or independently for each AppServer", PerformanceCounterType.AverageTimer32)]
        AvgTimeWaitingReadLock,

        [PerformanceCounter("Avg. Time spent to obtain queue write lock", "The amount of time, on average, it takes to get a write lock.  Shown in total or independently for each AppServer", PerformanceCounterType.AverageTimer32)]
        AvgTimeWaitingWriteLock
    }
}
