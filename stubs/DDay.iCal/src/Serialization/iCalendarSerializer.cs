// Stand-in for the DDay.iCal library's iCalendar serializer (not served by a registry here): writes the
// calendar that 113's Visit builds as an RFC 5545 text file.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace DDay.iCal.Serialization.iCalendar
{
    public class iCalendarSerializer
    {
        /// <summary>Writes the calendar to the file, replacing it.</summary>
        public void Serialize(IICalendar calendar, string fileName)
        {
            File.WriteAllText(fileName, SerializeToString(calendar), new UTF8Encoding(false));
        }

        public string SerializeToString(IICalendar calendar)
        {
            StringBuilder text = new StringBuilder();
            Line(text, "BEGIN:VCALENDAR");
            Line(text, "VERSION:2.0");
            // METHOD:REQUEST and this fixed PRODID are written for every calendar, whereas
            // DDay.iCal writes the calendar's own product ID and writes a METHOD line only when
            // the calendar sets one.
            Line(text, "PRODID:-//DDay.iCal stand-in//EN");
            Line(text, "METHOD:REQUEST");
            foreach (ITimeZone zone in calendar.TimeZones)
            {
                WriteTimeZone(text, zone);
            }
            foreach (Event calEvent in calendar.Events)
            {
                WriteEvent(text, calEvent);
            }
            Line(text, "END:VCALENDAR");
            return text.ToString();
        }

        private static void WriteTimeZone(StringBuilder text, ITimeZone zone)
        {
            TimeZoneInfo info = (zone as iCalTimeZone) != null ? ((iCalTimeZone)zone).Zone : TimeZoneInfo.Local;
            string offset = Offset(info.BaseUtcOffset);
            Line(text, "BEGIN:VTIMEZONE");
            Line(text, "TZID:" + Escape(zone.TZID));
            // The zone is written as a single STANDARD observance at its base UTC offset, so
            // daylight saving time is left out; DDay.iCal writes the zone's observances from its
            // adjustment rules, daylight ones included.
            Line(text, "BEGIN:STANDARD");
            Line(text, "DTSTART:16010101T000000");
            Line(text, "TZOFFSETFROM:" + offset);
            Line(text, "TZOFFSETTO:" + offset);
            Line(text, "END:STANDARD");
            Line(text, "END:VTIMEZONE");
        }

        private static void WriteEvent(StringBuilder text, Event calEvent)
        {
            Line(text, "BEGIN:VEVENT");
            Line(text, "UID:" + calEvent.Uid);
            Line(text, "DTSTAMP:" + DateTime.UtcNow.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture));
            if (calEvent.Start != null)
            {
                DateTime start = calEvent.Start.Value;
                if (start.Kind == DateTimeKind.Utc)
                {
                    Line(text, "DTSTART:" + start.ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture));
                }
                else
                {
                    Line(text, "DTSTART;TZID=" + calEvent.Start.TZID + ":" + start.ToString("yyyyMMdd'T'HHmmss", CultureInfo.InvariantCulture));
                }
            }
            Line(text, "DURATION:" + Duration(calEvent.Duration));
            Optional(text, "SUMMARY", calEvent.Summary);
            Optional(text, "DESCRIPTION", calEvent.Description);
            Optional(text, "LOCATION", calEvent.Location);
            if (calEvent.Organizer != null && calEvent.Organizer.Value != null)
            {
                Line(text, "ORGANIZER" + CommonName(calEvent.Organizer.CommonName) + ":" + calEvent.Organizer.Value.OriginalString);
            }
            if (calEvent.Attendees != null)
            {
                foreach (IAttendee attendee in calEvent.Attendees)
                {
                    string role = string.IsNullOrEmpty(attendee.Role) ? string.Empty : ";ROLE=" + attendee.Role;
                    Line(text, "ATTENDEE" + CommonName(attendee.CommonName) + role + ":" + attendee.Value);
                }
            }
            if (calEvent.Attachments != null)
            {
                foreach (IAttachment attachment in calEvent.Attachments)
                {
                    StringBuilder parameters = new StringBuilder();
                    if (!string.IsNullOrEmpty(attachment.FormatType))
                    {
                        parameters.Append(";FMTTYPE=").Append(attachment.FormatType);
                    }
                    foreach (CalendarParameter parameter in attachment.Parameters)
                    {
                        parameters.Append(';').Append(parameter.Name).Append('=').Append(Quote(parameter.Value));
                    }
                    Line(text, "ATTACH;ENCODING=BASE64;VALUE=BINARY" + parameters + ":" + Convert.ToBase64String(attachment.Data ?? new byte[0]));
                }
            }
            Line(text, "END:VEVENT");
        }

        private static void Optional(StringBuilder text, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                Line(text, name + ":" + Escape(value));
            }
        }

        private static string CommonName(string name)
        {
            return string.IsNullOrEmpty(name) ? string.Empty : ";CN=" + Quote(name);
        }

        private static string Quote(string value)
        {
            value = (value ?? string.Empty).Replace("\"", "'");
            return value.IndexOfAny(new[] { ':', ';', ',' }) >= 0 ? "\"" + value + "\"" : value;
        }

        private static string Escape(string value)
        {
            return value.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n");
        }

        private static string Offset(TimeSpan offset)
        {
            return (offset < TimeSpan.Zero ? "-" : "+") + offset.Duration().ToString("hhmm", CultureInfo.InvariantCulture);
        }

        private static string Duration(TimeSpan duration)
        {
            StringBuilder text = new StringBuilder(duration < TimeSpan.Zero ? "-P" : "P");
            duration = duration.Duration();
            if (duration.Days > 0)
            {
                text.Append(duration.Days).Append('D');
            }
            text.Append('T').Append(duration.Hours).Append('H').Append(duration.Minutes).Append('M').Append(duration.Seconds).Append('S');
            return text.ToString();
        }

        /// <summary>Writes one content line, folded at 75 octets as RFC 5545 asks.</summary>
        private static void Line(StringBuilder text, string line)
        {
            int start = 0;
            while (line.Length - start > (start == 0 ? 75 : 74))
            {
                text.Append(start == 0 ? line.Substring(0, 75) : " " + line.Substring(start, 74)).Append("\r\n");
                start += start == 0 ? 75 : 74;
            }
            text.Append(start == 0 ? line : " " + line.Substring(start)).Append("\r\n");
        }
    }
}
