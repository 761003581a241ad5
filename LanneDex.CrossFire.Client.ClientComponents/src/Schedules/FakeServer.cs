/*
 * Produces made-up schedule activation data instead of evaluating schedules:
 * ComputeScheduleActivationTimes ignores its time range, test schedule and controller keys, and
 * passes only the device list to TestResults. TestResults creates one DeviceScheduleInfo per input
 * device, builds the daily intervals, then gives every device the same intervals shifted by its
 * position in hours. The intervals come from the static UserSelections, which must be assigned
 * before a non-empty device list is passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
	public class ScheduleTimeInterval
	{
		public DateTime StartDateTime { get; private set; }
		public DateTime EndDateTime { get; private set; }
		public bool Active { get; private set; }

		public ScheduleTimeInterval(DateTime startDateTime, DateTime endDateTime, bool active)
		{
			StartDateTime = startDateTime;
			EndDateTime = endDateTime;
			Active = active;
		}
	}

    public class MyFakeServer
    {
        public static SchedulePreviewToolEditControlUserSettings UserSelections { get; set; }        

        /// <summary>
        /// Returns simulated schedule activation times for the given devices.
        /// </summary>
        public static List<DeviceScheduleInfo> ComputeScheduleActivationTimes(DateTime startTime, DateTime endTime,  TimeSpec testSchedule, List<DeviceSchedule> devicesToTest, List<ObjectKey> controllerObjectKeys)
        {                           
			return TestResults(devicesToTest);
        }

        private static List<DeviceScheduleInfo> TestResults(IList<DeviceSchedule> devicesToTest)
        {
            var testResults = new List<DeviceScheduleInfo>();
            // A null or empty list returns an empty result without reading UserSelections.
            if ((devicesToTest != null) && (devicesToTest.Count() > 0))
            {
                testResults = CreateListofDeviceScheduleInfoObjects(devicesToTest);
                var dateTimesToTest = GetListofDateTimesToTest();
                AssignDateTimestoTesttoDeviceInfoTimes(testResults, dateTimesToTest);
            }
            return testResults;
        }

		private static void AssignDateTimestoTesttoDeviceInfoTimes(IList<DeviceScheduleInfo> devices, IList<ScheduleTimeInterval> dateTimesToTest)
		{
			var index = 0;
			foreach (var device in devices)
			{
				device.DeviceTimeline.Clear();
				foreach (var dateTime in dateTimesToTest)
				{
					// The offset is the device's position in the list: the first device keeps the
					// base times, the second is one hour later, and so on.
					var startTime = dateTime.StartDateTime.AddHours(index);
					var endTime = dateTime.EndDateTime.AddHours(index);
					// Each interval adds an enabled event at its start and a disabled one at its
					// end, so a timeline alternates on, off, on, off.
					device.DeviceTimeline.Add(new DeviceScheduleInfoTime(startTime, true));
					device.DeviceTimeline.Add(new DeviceScheduleInfoTime(endTime, false));
				}
				index++;					
			}							
		}

        private static List<DeviceScheduleInfo> CreateListofDeviceScheduleInfoObjects(IList<DeviceSchedule> deviceInfoList)
        {
            var deviceScheduleInfoList = new List<DeviceScheduleInfo>();
            foreach (var deviceInfo in deviceInfoList)
            {
                var deviceScheduleInfo = new DeviceScheduleInfo();
				// The id is the runtime type name of the DeviceSchedule, so devices of the same
				// type get identical ids.
				deviceScheduleInfo.DeviceId = deviceInfo.GetType().FullName;
                deviceScheduleInfoList.Add(deviceScheduleInfo);
            }
            return deviceScheduleInfoList;
        }

        private static IList<ScheduleTimeInterval> GetListofDateTimesToTest()
        {
			IList<ScheduleTimeInterval> times = new List<ScheduleTimeInterval>();
			var startingDate = UserSelections.StartingDateToTest;
			// TestEntireWeek yields seven consecutive daily intervals; otherwise only one.
			int days = UserSelections.TestEntireWeek ? 7 : 1;
			double startingMinute = 13;
			double endingMinute = 20;

			for(int dayCounter = 0; dayCounter < days; dayCounter++)
			{
				var newStartTime = startingDate.AddDays(dayCounter);
				newStartTime = newStartTime.AddHours(3.0); // begin at 3 AM
				// Both minute factors grow by one each day. Day 0 runs from 3:16:15 (13 × 1.25
				// min) to 11:46:15 (8 h plus 20 × 1.5 min). Day 1 runs from 3:17:30 to 11:49:00.
				newStartTime = newStartTime.AddMinutes((startingMinute++) * 1.25);
				var newEndTimie = newStartTime;
				newEndTimie = newEndTimie.AddHours(8.0);
				newEndTimie = newEndTimie.AddMinutes((endingMinute++) * 1.5);
				times.Add(new ScheduleTimeInterval(newStartTime, newEndTimie, true));
			}
			
            return times;
        }
    }
}
