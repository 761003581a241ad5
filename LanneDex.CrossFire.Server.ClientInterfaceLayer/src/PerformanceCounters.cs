/*
 * Registers and opens the Client Interface Layer performance counters. The static constructor runs
 * on first use of the class: when CounterHelperFactory.UsePerformanceCounters is on, it creates
 * the category with five 64-bit item counters if the category does not yet exist, then opens
 * writable handles through CreateCounters. Any failure traces the exception and switches
 * UsePerformanceCounters off for the whole process. Counters that were not opened, including all
 * five when the flag starts off, stay null, so users need to check the flag before touching them.
 */
using System;
using System.Diagnostics;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.PerformanceCounterHelper.Factory;

namespace LanneDex.CrossFire.Server.ClientInterfaceLayer
{
    static class PerformanceCounters
    {
        /// <summary>
        /// Only the presence of this category name is checked. If a category with this name already
        /// exists, its counter list is not updated, so a counter added here is missing on that
        /// machine, CreateCounters throws, and counters are disabled.
        /// </summary>
        private const string _category = "CrossFire: Client Interface Layer";
        private const string _categoryHelp = "Monitors The CrossFire Client Interface Layer performance.";

        /// <summary>
        /// Each name is used twice, once to create the counter and once to open it in
        /// CreateCounters, so the two uses must stay identical.
        /// </summary>
        private const string _clientsRegistered = "clients: # of registered clients";
        private const string _clientsRegisteredHelp = "Number of clients registered for notification.";
        private const string _clientsRegisteringAllNotificationTypes = "clients: # all notification regs.";
        private const string _clientsRegisteringAllNotificationTypesHelp = "Number of clients registering for all notification types.";
        private const string _notificationTypesRegistered = "notifications: # notification types registered.";
        private const string _notificationTypesRegisteredHelp = "total number of notification types registered.";
        private const string _totalQueuedNotifications = "notifications: # of queued notifications";
        private const string _totalQueuedNotificationsHelp = "Number of queued notificaions on client side.";
        private const string _totalPriorityQueuedNotifications = "notifications: # of priority queued notifications";
        private const string _totalPriorityQueuedNotificationsHelp = "Number of priority queued notificaions on client side.";

        /// <summary>
        /// Null unless the static constructor's CreateCounters call got this far.
        /// </summary>
        public static System.Diagnostics.PerformanceCounter ClientsRegistered;
        public static System.Diagnostics.PerformanceCounter ClientsRegisteringAllNotificationTypes;
        public static System.Diagnostics.PerformanceCounter NotificationTypesRegistered;
        public static System.Diagnostics.PerformanceCounter TotalQueuedNotifications;
        public static System.Diagnostics.PerformanceCounter TotalPriorityQueuedNotifications;

        static PerformanceCounters()
        {

            // With the flag off, nothing is registered and all counter fields remain null.
            if (CounterHelperFactory.UsePerformanceCounters)
            {
                try
                {
                    // register counters
                    if (!System.Diagnostics.PerformanceCounterCategory.Exists(_category))
                    {
                        // Registering a category usually needs administrative rights; a failure
                        // lands in the catch below.
                        System.Diagnostics.CounterCreationDataCollection counters = new System.Diagnostics.CounterCreationDataCollection();

                        // NumberOfItems64 holds a raw count that callers increment, decrement or
                        // set directly.
                        counters.Add(new System.Diagnostics.CounterCreationData(_clientsRegistered, _clientsRegisteredHelp, PerformanceCounterType.NumberOfItems64));
                        counters.Add(new System.Diagnostics.CounterCreationData(_clientsRegisteringAllNotificationTypes, _clientsRegisteringAllNotificationTypesHelp, PerformanceCounterType.NumberOfItems64));
                        counters.Add(new System.Diagnostics.CounterCreationData(_notificationTypesRegistered, _notificationTypesRegisteredHelp, PerformanceCounterType.NumberOfItems64));
                        counters.Add(new System.Diagnostics.CounterCreationData(_totalQueuedNotifications, _totalQueuedNotificationsHelp, PerformanceCounterType.NumberOfItems64));
                        counters.Add(new System.Diagnostics.CounterCreationData(_totalPriorityQueuedNotifications, _totalPriorityQueuedNotificationsHelp, PerformanceCounterType.NumberOfItems64));


                        // A single-instance category has no instance names, which matches the
                        // instance-less constructor used in CreateCounters.
                        System.Diagnostics.PerformanceCounterCategory.Create(_category, _categoryHelp, PerformanceCounterCategoryType.SingleInstance, counters);
                    }

                    CreateCounters();

                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Performance counter use disabled because an error occurred attempting to register them:  {0}", ex.ToString()));
                    // Other code that reads CounterHelperFactory.UsePerformanceCounters also sees
                    // the counters as off.
                    CounterHelperFactory.UsePerformanceCounters = false;
                }
            }
        }

        /// <summary>
        /// Opens each counter with readOnly false so it can be written. It throws if the category
        /// or a counter name is missing, and it can be called again to replace the handles.
        /// </summary>
        public static void CreateCounters()
        {
            ClientsRegistered = new System.Diagnostics.PerformanceCounter(_category, _clientsRegistered, false);
            ClientsRegisteringAllNotificationTypes = new System.Diagnostics.PerformanceCounter(_category, _clientsRegisteringAllNotificationTypes, false);
            NotificationTypesRegistered = new System.Diagnostics.PerformanceCounter(_category, _notificationTypesRegistered, false);
            TotalQueuedNotifications = new System.Diagnostics.PerformanceCounter(_category, _totalQueuedNotifications, false);
            TotalPriorityQueuedNotifications = new System.Diagnostics.PerformanceCounter(_category, _totalPriorityQueuedNotifications, false);
        }
    }
}
