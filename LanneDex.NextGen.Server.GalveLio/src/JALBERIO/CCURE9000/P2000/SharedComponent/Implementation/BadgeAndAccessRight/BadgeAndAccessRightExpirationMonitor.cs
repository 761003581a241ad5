/*
 * Polls the future activation and expiry cache once a minute and raises
 * BadgeOrAccessRightsStatusChanged with every entry whose time has arrived. StartTimer must run
 * before any event can fire, and StopTimer disposes the timer. A tick with no due entries raises
 * nothing.
 */
using System;
using System.Linq;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using System.Timers;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal class BadgeAndAccessRightExpirationMonitor
    {
        private Timer _timer;
        private const long TimerTickCycle = 60 * 1000;
        public event EventHandler<ActiveExpireEventArgs> BadgeOrAccessRightsStatusChanged;
        public void StartTimer()
        {
            _timer = new Timer(TimerTickCycle);
            _timer.Elapsed += RaiseEventForChangedItems;
            // AutoReset repeats the check every 60,000 ms until the timer is disposed.
            _timer.AutoReset = true;
            _timer.Enabled = true;
        }

        private void RaiseEventForChangedItems(object sender, ElapsedEventArgs e)
        {
            var activeExpireItems= GetChangedItemsSinceLastTimerEvent();
            if (activeExpireItems.Any())
            {
                BadgeOrAccessRightsStatusChanged?.Invoke(this, new ActiveExpireEventArgs(
                    activeExpireItems));
            }
        }

        private static System.Collections.Generic.List<IFutureActiveExpireTime> GetChangedItemsSinceLastTimerEvent()
        {
            // An entry is due when its ActiveExpireDateTime is at or before the local
            // DateTime.Now, so stored times are compared as local time.
            return FutureActiveExpireTimeCacheHelper.FilterFromActiveExpireCache(x => x.ActiveExpireDateTime <= DateTime.Now);
        }

        public void StopTimer()
        {
            _timer?.Dispose();
        }
    }
}
