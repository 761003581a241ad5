/*
 * Represents one timestamped on/off event. The parameterless constructor leaves the time unset,
 * and EventTime then reports DateTime.MinValue rather than failing.
 */
using System;

namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
	public class ScheduleEvent
    {
        private DateTime? eventTime;

		public ScheduleEvent()
		{
		}

        public ScheduleEvent(DateTime startTime, bool isEnabled)
        {
            eventTime = startTime;
			IsEnabledEvent = isEnabled;
        }

		public bool IsEnabledEvent { get; private set; }

        public DateTime EventTime
        {
            get 
			{
				if (!eventTime.HasValue)
				{
					return DateTime.MinValue;
				}
				return (DateTime)eventTime; 
			}
        }
    }
}
