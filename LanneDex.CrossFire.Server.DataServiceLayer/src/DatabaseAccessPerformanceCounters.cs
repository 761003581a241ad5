using System;
using LanneDex.CrossFire.Common.PerformanceCounterHelper;

// ReSharper disable CheckNamespace

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Provides access to the <see cref="DataServiceCounters"/> performance counters.
    /// </summary>
    static class DatabaseAccessPerformanceCounters
    {
        public static MultiInstanceCounterHelper<DataServiceCounters> DataAccessCounters;
        
        /// <summary>
        /// Initializes the <see cref="DataAccessCounters"/> counter object, ensuring that all the
        /// performance counters are installed first.
        /// </summary>
        internal static void Init()
        {
            // Ensure the counters are installed/restored
            var counterTypes = new[] { typeof(DataServiceCounters) };
            // Installation has to come before the helper is created, because creating the helper
            // needs counters that already exist.
            PerformanceHelper.EnsurePerformanceCountersInstalled(counterTypes);

            // Once core access has been established, we can setup the counter file.
            // Thrown if the PCs are installed, but cannot be accessed due to permission issues!
            try
            {
                // The helper is created for the single instance named "<All Tables>".
                DataAccessCounters = new MultiInstanceCounterHelper<DataServiceCounters>("<All Tables>");
            }
            catch (NotSupportedException)
            {
                // steam rolling over it!
            }
        }
    }
}
