// Stand-in for the DDay.iCal library's calendar, event and property types (not served by a registry
// here): the members 113's Visit sets to describe a visit as a meeting request.
using System;
using System.Collections.Generic;

namespace DDay.iCal
{
    public interface ITimeZone
    {
        string TZID { get; }
    }

    /// <summary>A VTIMEZONE: the machine's local time zone, with its standard offset.</summary>
    public class iCalTimeZone : ITimeZone
    {
        public iCalTimeZone(TimeZoneInfo zone)
        {
            Zone = zone;
        }

        public TimeZoneInfo Zone { get; private set; }

        public string TZID { get { return Zone.Id; } }

        public override string ToString()
        {
            return TZID;
        }
    }

    public interface IICalendar
    {
        IList<Event> Events { get; }
        IList<ITimeZone> TimeZones { get; }
        T Create<T>() where T : Event, new();
        ITimeZone AddLocalTimeZone();
    }

    /// <summary>A VCALENDAR holding events and the time zones they name.</summary>
    public class iCalendar : IICalendar
    {
        private readonly List<Event> _events = new List<Event>();
        private readonly List<ITimeZone> _timeZones = new List<ITimeZone>();

        public IList<Event> Events { get { return _events; } }

        public IList<ITimeZone> TimeZones { get { return _timeZones; } }

        /// <summary>Makes a new component of the calendar and adds it.</summary>
        public T Create<T>() where T : Event, new()
        {
            T component = new T();
            _events.Add(component);
            return component;
        }

        /// <summary>Adds the local time zone (once) and returns it.</summary>
        public ITimeZone AddLocalTimeZone()
        {
            foreach (ITimeZone zone in _timeZones)
            {
                if (zone.TZID == TimeZoneInfo.Local.Id)
                {
                    return zone;
                }
            }
            ITimeZone local = new iCalTimeZone(TimeZoneInfo.Local);
            _timeZones.Add(local);
            return local;
        }
    }

    /// <summary>A date and time as a calendar names it: a value and the TZID it is read in.</summary>
    public class iCalDateTime
    {
        public iCalDateTime(DateTime value, string tzId)
        {
            Value = value;
            TZID = tzId;
        }

        public DateTime Value { get; private set; }

        public string TZID { get; private set; }
    }

    public class CalendarParameter
    {
        public CalendarParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }
    }

    /// <summary>The ORGANIZER of an event.</summary>
    public class Organizer
    {
        public string CommonName { get; set; }

        public Uri Value { get; set; }

        public object AssociatedObject { get; set; }
    }

    public interface IAttendee
    {
        string CommonName { get; set; }
        string Role { get; set; }
        string Value { get; }
    }

    /// <summary>An ATTENDEE, named by its calendar address ("MAILTO:...").</summary>
    public class Attendee : IAttendee
    {
        public Attendee(string value)
        {
            Value = value;
        }

        public string CommonName { get; set; }

        public string Role { get; set; }

        public string Value { get; private set; }
    }

    public interface IAttachment
    {
        byte[] Data { get; }
        string FormatType { get; set; }
        IList<CalendarParameter> Parameters { get; }
    }

    /// <summary>An ATTACH property carrying its content inline (base64).</summary>
    public class Attachment : IAttachment
    {
        private readonly List<CalendarParameter> _parameters = new List<CalendarParameter>();

        public Attachment(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; private set; }

        public string FormatType { get; set; }

        public IList<CalendarParameter> Parameters { get { return _parameters; } }
    }

    /// <summary>A VEVENT: a meeting with its time, place, organizer, attendees and attachments.</summary>
    public class Event
    {
        public Event()
        {
            Uid = Guid.NewGuid().ToString();
            Attendees = new List<IAttendee>();
            Attachments = new List<IAttachment>();
        }

        public string Uid { get; set; }

        public string Summary { get; set; }

        public string Description { get; set; }

        public string Location { get; set; }

        public iCalDateTime Start { get; set; }

        public TimeSpan Duration { get; set; }

        public Organizer Organizer { get; set; }

        public IList<IAttendee> Attendees { get; set; }

        public IList<IAttachment> Attachments { get; set; }
    }
}
