/*
 * Collects badge change notifications per badge key and sends them as one batch after a quiet
 * period. Each AddItem call merges the new change into any pending one for the same badge and
 * restarts a one-shot timer. A burst of changes therefore yields one event per badge once no
 * change has arrived for the threshold time. When the timer fires, StartNotificationProcess passes
 * every pending entry to the provider's RaiseBadgeEvent and empties the list. Both methods take
 * the same lock, so adds wait while a batch is being sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal class BadgeNotificationTimer
    {
        private readonly object _lockObject = new object();
        /// <summary>
        /// Keyed by BadgeObjectKey, so each badge has at most one pending notification.
        /// </summary>
        private readonly Dictionary<ObjectKey, Tuple<IBadgeInformation, BadgeInformationEventArgs>> _notificationList;
        private readonly BadgeAndAccessRightInformationProvider _provider;

        private readonly double _notificationThresholdTime;
        private Timer _timerInstance;
        internal bool NotificationProcessStarted = false;

        internal BadgeNotificationTimer(BadgeAndAccessRightInformationProvider provider,
            double notificationThresholdTimeInSeconds = 5.0)
        {
            _notificationList =
                new Dictionary<ObjectKey, Tuple<IBadgeInformation, BadgeInformationEventArgs>>();
            _provider = provider;
            _notificationThresholdTime = notificationThresholdTimeInSeconds;
        }

        public void AddItem(Tuple<IBadgeInformation, BadgeInformationEventArgs> handler)
        {
            lock (_lockObject)
            {
                // The newer args replace the pending ones, but the controllers and access rights
                // of both are united first, so earlier ones are kept; Union drops duplicates.
                if (_notificationList.Keys.Contains(handler.Item1.BadgeObjectKey))
                {
                    //Add access rights and controllers based on current modification
                    handler.Item2.ImpactedControllers = _notificationList[handler.Item1.BadgeObjectKey].Item2.ImpactedControllers.Union(handler.Item2.ImpactedControllers);
                    handler.Item2.ChangedAccessRights = _notificationList[handler.Item1.BadgeObjectKey].Item2.ChangedAccessRights.Union(handler.Item2.ChangedAccessRights);

                    _notificationList[handler.Item1.BadgeObjectKey] = handler;
                }
                else
                {
                    _notificationList.Add(handler.Item1.BadgeObjectKey, handler);
                }

                // Converts seconds to milliseconds: the default 5.0 gives a 5000 ms interval.
                var timerInterval = _notificationThresholdTime * 1000.0;
                // Disposing the previous timer restarts the wait from this add, and AutoReset
                // false makes the new timer fire only once.
                _timerInstance?.Dispose();
                _timerInstance = new Timer(timerInterval);
                _timerInstance.Elapsed += StartNotificationProcess;
                _timerInstance.AutoReset = false;
                _timerInstance.Enabled = true;
            }
        }

        private void StartNotificationProcess(object source, ElapsedEventArgs e)
        {
            lock (_lockObject)
            {
                NotificationProcessStarted = true;
                // The list is cleared after sending, so a later batch sends only the badges
                // queued since.
                foreach (var keyValue in _notificationList.Values)
                {
                    _provider.RaiseBadgeEvent(keyValue.Item1, keyValue.Item2);
                }
                _notificationList.Clear();
            }
        }
    }
}
