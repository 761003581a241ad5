/*
 * Holds one shared timer that first runs the given callback at the next local midnight and then
 * every ten minutes. StartPeriodicTimer does nothing while a timer is running. CleanUp disposes
 * the timer and drops the shared instance, so the next Instance call creates a new sender that can
 * be started again.
 */
using System;
using System.Threading;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.WeeklyForecaster
{
    class PeriodicUpdateSender
    {
        private const long Period = 600;

        private Timer _periodicTimer;
        private bool _isPeriodicTimerStarted;

        private static PeriodicUpdateSender _periodicUpdateSender;
        /// <summary>
        /// Retrieves the Global Instance for PeriodicUpdateSender singleton
        /// </summary>
        public static PeriodicUpdateSender Instance
        {
            get { return _periodicUpdateSender ?? (_periodicUpdateSender = new PeriodicUpdateSender()); }
        }


        internal void StartPeriodicTimer(TimerCallback callBackMethood)
        {
            if (_isPeriodicTimerStarted)
                return;

            var durationInDay = 24 * 60 * 60; //in seconds

            var currentTime = DateTime.Now;
            long currentTimeOffsetInDay = (currentTime.Hour * 60 * 60) + (currentTime.Minute * 60) + currentTime.Second;
            // This is the time left until midnight, in milliseconds. At 23:50:00 the offset is
            // 85800 s, so dueTime is 600000 ms. At exactly 00:00:00 the offset is 0, so the wait
            // is a full day.
            long dueTime = (durationInDay - currentTimeOffsetInDay) * 1000;  //need convert to ms

            long period = 10 * 60 * 1000;
            _periodicTimer = new Timer(callBackMethood, null, dueTime, period);
               
            _isPeriodicTimerStarted = true;
        }

        private PeriodicUpdateSender()
        { }

        public void CleanUp()
        {
            // If CleanUp is called before any start, it returns here and the shared instance stays
            // in place.
            if (_periodicTimer == null)
                return;

            _periodicTimer.Dispose();
            _periodicTimer = null;
            _isPeriodicTimerStarted = false;
            _periodicUpdateSender = null;           
        }

    }
}
