/*
 * Batches access right change notifications and raises them through the provider after a quiet
 * period. AddItem stores each notification under its access right key and restarts a one-shot
 * timer, so the batch fires once the threshold passes with no new item. The callback then takes
 * and clears the whole batch under the dictionary lock and raises each entry outside the lock.
 * AddItem and the callback share only the dictionary and the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal class AccessRightNotificationTimer
    {
        /// <summary>
        /// A plain Dictionary, locked on itself because AddItem and the timer callback run on
        /// different threads.
        /// </summary>
        private readonly Dictionary<ObjectKey, Tuple<IAccessRightInformation, AccessRightEventArgs>> _notificationList;
        private readonly BadgeAndAccessRightInformationProvider _provider;
        private Timer _timerInstance;
        internal bool NotificationProcessStarted;
        /// <summary>
        /// Seconds to wait after the latest AddItem; the default of 5.0 becomes a 5000 ms timer.
        /// </summary>
        private readonly double _notificationThresholdTime;

        internal AccessRightNotificationTimer(BadgeAndAccessRightInformationProvider provider,double notificationThresholdTimeInSeconds = 5.0)
        {
            _notificationList = new Dictionary<ObjectKey, Tuple<IAccessRightInformation, AccessRightEventArgs>>();
            _provider = provider;
            _notificationThresholdTime = notificationThresholdTimeInSeconds;
        }

        public void AddItem(Tuple<IAccessRightInformation,AccessRightEventArgs> handler)
        {
            lock (_notificationList)
            {
                // A second notification for the same key replaces the first but keeps the union of
                // both controller sets, so {A,B} followed by {B,C} stores {A,B,C}. Union is
                // deferred, so it is computed when the stored sequence is read.
                if (_notificationList.Keys.Contains(handler.Item1.AccessRightObjectKey))
                {
                    var currentItem = _notificationList[handler.Item1.AccessRightObjectKey];
                    handler.Item2.ImpactedControllers= currentItem.Item2.ImpactedControllers.Union(handler.Item2.ImpactedControllers);
                    _notificationList[handler.Item1.AccessRightObjectKey] = handler;
                }
                else
                {
                    _notificationList.Add(handler.Item1.AccessRightObjectKey,handler);
                }
            }
            var milliSecInTimer = _notificationThresholdTime * 1000;
            // Disposing the previous timer and starting a new one restarts the wait on every call.
            _timerInstance?.Dispose();
            _timerInstance = new Timer(milliSecInTimer);
            _timerInstance.Elapsed+=StartNotificationProcess;
            _timerInstance.AutoReset = false;
            _timerInstance.Enabled = true;
        }

        /// <summary>
        /// The batch is taken and cleared before raising, so each item is raised once.
        /// </summary>
        private void StartNotificationProcess(object source, ElapsedEventArgs e)
        {
            // Set on each callback and not cleared here.
            NotificationProcessStarted = true;
            List<Tuple<IAccessRightInformation, AccessRightEventArgs>> notifications;
            lock (_notificationList)
            {
                notifications = _notificationList.Values.ToList();
                _notificationList.Clear();
            }
            foreach (var notification in notifications)
            {
                _provider.RaiseAccessRightEvent(notification.Item1, notification.Item2);
            }
        }
    }
}
