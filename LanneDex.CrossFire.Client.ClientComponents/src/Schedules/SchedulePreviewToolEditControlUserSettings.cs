/*
 * Holds the schedule preview tool's selections. MyFakeServer reads StartingDateToTest and
 * TestEntireWeek through its static UserSelections. The constructor defaults to single-day testing
 * and non-null empty lists, so callers can add items without null checks.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
	public class SchedulePreviewToolEditControlUserSettings
	{
        public DateTime StartingDateToTest { get; set; }        
        public ObjectKey SelectedDeviceObjectKey { get; set; }
        public bool TestEntireWeek { get; set; }
        public IList<DeviceScheduleInfo> DevicesToTest { get; set; }
        public IList<DeviceScheduleInfo> SelectedDevices { get; set; }
        public IList<DeviceSchedule> DeviceSchedules { get; set;}
        public string HowControllersBehave { get; set; }
        public string HowControllersBehaveTitle { get; set; }
        public string NewerFirmwareText { get; set; }

        public SchedulePreviewToolEditControlUserSettings()
		{
			// Rebuilt from the parts of DateTime.Now so the time of day is midnight. The generated
			// intervals then begin at exactly 3 AM plus their minute offset.
			StartingDateToTest = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);			
			TestEntireWeek = false;
			DevicesToTest = new List<DeviceScheduleInfo>();
			DeviceSchedules = new List<DeviceSchedule>();
			SelectedDevices = new List<DeviceScheduleInfo>();
		}			
	}
}
