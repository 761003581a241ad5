using System;

namespace LanneDex.CrossFire.Common.PerformanceCounterHelper.Factory
{
    /// <summary>
    /// Process-wide switch for performance counters. Windows performance counters exist only on
    /// Windows; code that fails to register or open them turns the switch off.
    /// </summary>
    public static class CounterHelperFactory
    {
        private static volatile bool _usePerformanceCounters = Environment.OSVersion.Platform == PlatformID.Win32NT;

        public static bool UsePerformanceCounters
        {
            get { return _usePerformanceCounters; }
            set { _usePerformanceCounters = value; }
        }
    }
}
