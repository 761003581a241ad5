/*
 * Exposes the client's notification counters through one multi-instance helper, built by the
 * static constructor once, before the class is first used.
 */
using LanneDex.CrossFire.Common.PerformanceCounterHelper;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// The client side's notification counters (<see cref="NotificationPerformanceCounters"/>).
    /// </summary>
    static class PerformanceCounters
    {
        public static readonly MultiInstanceCounterHelper<NotificationPerformanceCounters> TotalQueuedNotifications;

        static PerformanceCounters()
        {
            // The counter category is ensured installed before the helper is built.
            PerformanceHelper.EnsurePerformanceCountersInstalled(new[] { typeof(NotificationPerformanceCounters) });
            // The default instance is "_Total"; named instances appear on first lookup.
            TotalQueuedNotifications = new MultiInstanceCounterHelper<NotificationPerformanceCounters>();
        }
    }
}
