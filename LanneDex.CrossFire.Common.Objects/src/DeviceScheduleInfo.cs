namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.Serialization;

    /// <summary>DeviceScheduleInfo holds information required to draw a schedule timeline for a device (reader, input, output, card or workstation)</summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class DeviceScheduleInfo
    {
        /// <summary><see cref="DeviceScheduleInfo"/> constructor used when serializing</summary>
        public DeviceScheduleInfo()
        {
            // DataContract deserialization does not run constructors, so after deserializing,
            // DeviceTimeline may still be null despite this line.
            DeviceTimeline = new List<DeviceScheduleInfoTime>();
        }

        /// <summary><see cref="DeviceScheduleInfo"/> constructor</summary>
        /// <param name="deviceId">Id of the device to draw the schedule information for</param>
        public DeviceScheduleInfo(string deviceId) : this(deviceId, Color.Empty)
        {
        }

        /// <summary><see cref="DeviceScheduleInfo"/> constructor</summary>
        /// <param name="deviceId">Id of the device to draw the schedule information for</param>
        /// <param name="color">Colour to draw this device's schedule information</param>
        public DeviceScheduleInfo(string deviceId, Color color)
            : this(deviceId, color, null, DateTime.MinValue)
        {
        }

        /// <summary>
        /// DateTime.MinValue in NextActiveSchedule is what the shorter constructors pass when there
        /// is no known next active time.
        /// </summary>
        public DeviceScheduleInfo(string deviceId, Color color, DeviceSchedule deviceSchedule, DateTime nextActiveTime)
        {
            DeviceId = deviceId;
            Color = color;
            DeviceTimeline = new List<DeviceScheduleInfoTime>();
            DeviceSchedule = deviceSchedule;
            NextActiveSchedule = nextActiveTime;
        }

        /// <summary>Id of the device to draw the schedule information for</summary>
        [DataMember]
        public string DeviceId { get; set; }

        /// <summary>Colour to draw this device's schedule information</summary>
        [DataMember]
        public Color Color { get; set; }

        /// <summary>The timeline information for this device</summary>
        [DataMember]
        public List<DeviceScheduleInfoTime> DeviceTimeline { get; private set; }

        /// <summary>
        /// Serializing this makes the whole DeviceSchedule, including its holiday group manager,
        /// part of the contract.
        /// </summary>
        [DataMember]
        public DeviceSchedule DeviceSchedule { get; set; }

        [DataMember]
        public DateTime NextActiveSchedule { get; set; }

        public override string ToString()
        {
            return DeviceId;
        }
    }

    /// <summary>DeviceScheduleInfoTime holds individual schedule time information used to draw a device's schedule timeline</summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class DeviceScheduleInfoTime
    {
        /// <summary><see cref="DeviceScheduleInfoTime"/> constructor used when serializing</summary>
        public DeviceScheduleInfoTime()
        {
        }

        /// <summary><see cref="DeviceScheduleInfoTime"/> constructor</summary>
        /// <param name="startTime">The timeInterval for this device schedule info time</param>
        /// <param name="enabled">Indicate if the contoller schedule is enabled</param>
        public DeviceScheduleInfoTime(DateTime startTime, bool enabled)
        {
            StartTime = startTime;
            Enabled = enabled;
        }

        /// <summary>The Start time of this Schedule</summary>
        [DataMember]
        public DateTime StartTime { get; set; }

        /// <summary>Indicates if the schedule is enabled</summary>
        [DataMember]
        public bool Enabled { get; set; }
    }
}
