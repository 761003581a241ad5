using System;
using System.Collections.Generic;
using System.Drawing;

namespace LanneDex.CrossFire.Client.ClientComponents.Schedules
{
	public class ScheduleDevice
	{
		public String DeviceName { get; private set; }

		/// <summary>
		/// Keyed by event time, so a device can hold only one event per instant and events stay in
		/// time order.
		/// </summary>
		SortedList<DateTime, ScheduleEvent> _deviceEvents = new SortedList<DateTime, ScheduleEvent>();

		public ScheduleDevice(String deviceName)
		{
			DeviceName = deviceName;
			// The shared colour entry is created on first use of a name; later devices with the
			// same name reuse it.
			AddDeviceInfo(deviceName, null);
		}

		public ScheduleDevice(String deviceName, Color color, ScheduleEvent[] events)
		{
			DeviceName = deviceName;
			AddDeviceInfo(deviceName, color);
			foreach (ScheduleEvent evt in events)
			{
				// Duplicate event times make SortedList.Add throw ArgumentException.
				_deviceEvents.Add(evt.EventTime, evt);
			}
		}

		/// <summary>
		/// The color used for this device.
		/// </summary>
		public Color Color
		{
			get
			{
				// The dictionary indexer throws KeyNotFoundException when the name is absent, so
				// the null branch only applies to a stored null entry.
				ScheduleDeviceInfo deviceInfo = _deviceInfo[DeviceName];
				if (null == deviceInfo)
				{
					return Color.Blue;
				}
				return deviceInfo.Color;
			}
			set
			{
				_deviceInfo[DeviceName].Color = value;
			}
		}

		internal static void Clear()
		{
			// Colour info is static and shared by every instance, so clearing it affects all
			// devices.
			_deviceInfo.Clear();
		}

		private static Dictionary<String, ScheduleDeviceInfo> _deviceInfo = new Dictionary<string, ScheduleDeviceInfo>();

		internal class ScheduleDeviceInfo
		{
			public Color Color { get; set; }
			public String DeviceName { get; set; }
		}

		private static ScheduleDeviceInfo AddDeviceInfo(String deviceName, Color? color)
		{
			ScheduleDeviceInfo deviceInfo = new ScheduleDeviceInfo();
			deviceInfo.DeviceName = deviceName;
			if (color != null)
			{
				deviceInfo.Color = (Color)color;
			}
			// The first colour registered for a name wins; a colour passed later for the same name
			// is discarded.
			if (!_deviceInfo.ContainsKey(deviceName))
			{
				_deviceInfo.Add(deviceName, deviceInfo);
			}
			return deviceInfo;
		}


		public SortedList<DateTime, ScheduleEvent> ScheduleEvents { get { return _deviceEvents; } }

		public void AddScheduleEvent(DateTime time, bool isEnabled)
		{
			if (_deviceEvents.ContainsKey(time))
				throw new ArgumentException(String.Format("An attempt to add an event for a time ({0}) already present for the device {1} was made.  Times must be unique",
					time.ToString("g"), DeviceName), "time");
			var evt = new ScheduleEvent(time, isEnabled);
			_deviceEvents.Add(time, evt);
		}

		/// <summary>
		/// Get the set of events for a given day.
		/// </summary>
		internal ScheduleDevice GetEvents(DateTime day)
		{
			DateTime dayStarT = day.Date;
			// The per-day copy shares the event objects and the device's colour entry, not a new
			// colour.
			ScheduleDevice sevts = new ScheduleDevice(this.DeviceName);
			foreach (ScheduleEvent evt in _deviceEvents.Values)
			{
				if (dayStarT == evt.EventTime.Date)
				{
					sevts.ScheduleEvents.Add(evt.EventTime, evt);
				}
			}
			return sevts;
		}
	}

	public class ScheduleDevices
	{
		private Dictionary<string, ScheduleDevice> scheduledDevices = new Dictionary<string, ScheduleDevice>();

		public Dictionary<string, ScheduleDevice> this[DateTime day]
		{
			get
			{
				// Get all events from all devices for a specific day.
				Dictionary<String, ScheduleDevice> sevts = new Dictionary<string, ScheduleDevice>();
				foreach (ScheduleDevice device in this.scheduledDevices.Values)
				{
					// Every device appears in the result, with an empty event list if it has
					// nothing on that day.
					sevts.Add(device.DeviceName, device.GetEvents(day));
				}
				return sevts;
			}
		}

		public ScheduleDevice this[string deviceName]
		{
			get
			{
				ScheduleDevice device = null;
				// Reading an unknown name creates and stores a new device, so lookups also add
				// entries.
				if (!this.scheduledDevices.ContainsKey(deviceName))
				{
					device = new ScheduleDevice(deviceName);
					this.scheduledDevices.Add(deviceName, device);
				}
				else
				{
					device = this.scheduledDevices[deviceName];
				}
				return device;
			}
		}
		/// <summary>
		/// Clears any prior bindings from previous store
		/// </summary>
		public void Clear()
		{
			scheduledDevices.Clear();
			ScheduleDevice.Clear();
		}

		/// <summary>
		/// Number of scheduled devices.
		/// </summary>
		public int Count { get { return scheduledDevices.Count; } }

		/// <summary>
		/// A set of days for which there are scheduled events.
		/// </summary>
		public DateTime[] Days
		{
			get
			{
				DateTime[] days = new DateTime[DaysScheduled];
				if (0 != days.Length)
				{
					// Find date of earliest event.
					DateTime earliestEventTime = DateTime.MaxValue;
					// Iterate through the scheduled devices.
					foreach (var device in this.scheduledDevices.Values)
					{
						foreach (var evtT in device.ScheduleEvents.Keys)
						{
							if (evtT < earliestEventTime)
							{
								earliestEventTime = evtT;
							}
						}
					}

					// Start with the first day and add one day for each day worth of events stored starting
					// from the date of the earliest event.
					for (int i = 0; i < days.Length; i++)
					{
						// Entries keep the earliest event's time of day rather than midnight;
						// compare with .Date.
						days[i] = earliestEventTime;
						earliestEventTime = earliestEventTime.AddDays(1);
					}
				}
				return days;
			}
		}

		/// <summary>
		/// Get the range where there are scheduled items.
		/// </summary>
		public int DaysScheduled
		{
			get
			{
				if (0 == this.scheduledDevices.Count)
				{
					return 0;
				}

				// Devices with no events are skipped, so only devices with events affect the
				// range.
				DateTime earliestEventTime = DateTime.MaxValue;
				DateTime latestEventTime = DateTime.MinValue;
				foreach (var device in this.scheduledDevices.Values)
				{
					foreach (var evT in device.ScheduleEvents.Keys)
					{
						if (evT < earliestEventTime)
						{
							earliestEventTime = evT;
						}
						if (evT > latestEventTime)
						{
							latestEventTime = evT;
						}
					}
				}

				// Hasn't been set?
				if (DateTime.MinValue == latestEventTime)
				{
					return 0;
				}
				// Zero out the time aspect.
				earliestEventTime = earliestEventTime.Subtract(earliestEventTime.TimeOfDay);
				latestEventTime = latestEventTime.Subtract(latestEventTime.TimeOfDay);

				TimeSpan ts = latestEventTime - earliestEventTime;

				// Counts calendar days inclusively: events on Monday 23:00 and Tuesday 01:00 give
				// 2.
				return ts.Days + 1;
			}
		}
	}
}
