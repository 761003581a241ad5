using System.Diagnostics;
using LanneDex.CrossFire.Common.PerformanceCounterHelper;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    [PerformanceCounterCategory("CrossFire: Notification Callbacks", PerformanceCounterCategoryType.MultiInstance, "Monitors The CrossFire ClientSide callback performance.")]
    enum NotificationPerformanceCounters
    {
        /// <summary>
        /// This is a raw 64-bit count, not a rate. It reflects queue size only if it is decremented
        /// on dequeue.
        /// </summary>
        [PerformanceCounter("notifications: # of queued notifications", "Number of queued notifications on client side.", PerformanceCounterType.NumberOfItems64)]
        totalQueuedNotifications
    }
}
