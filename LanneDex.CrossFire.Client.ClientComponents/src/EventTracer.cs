/*
 * Formats single-line trace text for events. DumpEventProperties lists a fixed set of an event's
 * property values, DumpEventTag lists the entries of an ObjectKey's Tag, and both end in
 * FormatTraceLine, which yields "ID=..,Context=.., Message=..". Exceptions from reading a single
 * property or tag entry are swallowed so one bad value does not stop the rest, and null inputs
 * give ID -1 with an empty message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;

public class EventTracer
{
    // For the event log dump, properties which contain irrelevant extra information i.e. 
    // adhoc attributes - will just uselessly clutter up the log - so make sure we only dump relevant 
    // information

    private static IList<string> eventPropertyFilter = new List<string>
    {
        "Name",
        "ApplicationServer",
        "Enabled",
        "ArmedDefault",
        "MarkForDeletion",
        "State",
        "PartitionID",
        "ResetterID",
        "Acknowledged",
        "ActiveScheduleID",
        "ActiveStatus",
        "ArmScheduleID",
        "ArmedStatus",
        "AcknowledgerID",
        "EventBreakthrough",
        "SendToJournal",
        "Silenced",
        "RequireAck",
        "RequireClear", 
        "Annunciate",
        "AckAlwaysClears",
        "MonitorState",
        "Priority",
        "NeedMsgLog",
        "MaxNoAckTime",
        "MinActiveTime",
        "DisplayOnActivate",
        "DisplayOnDeactivate",
        "ActivationDelay",
        "AllowAckWhileActive",
        "LastActiveCauseOn"
    };

    public static String DumpEventProperties(IXFEvent e)
    {
        return DumpEventProperties(e, null);
    }

    /// <param name="context">string containing the method name and filename where this method is called from</param>
    public static String DumpEventProperties(IXFEvent e, string context)
    {
        string message = null;
        int id = -1;

        if (e != null) {
            try {
                id = e.ObjectID;
                // Only public properties of the event's runtime type whose names appear in
                // eventPropertyFilter are kept, and they are written in the order reflection
                // returns them, not in the filter's order.
                var props = from pi in e.GetType().GetProperties()
                            where eventPropertyFilter.Contains(pi.Name)
                            select pi;

                foreach (PropertyInfo pi in props)
                {
                    try
                    {
                        // Each match appends a new tab-indented line. For example, Name "Door1"
                        // and Priority 2 give "\r\n\t\tName=Door1\r\n\t\tPriority=2", which starts
                        // with a line break because message begins as null.
                        message = String.Format("{0}\r\n\t\t{1}={2}", message, pi.Name, pi.GetValue(e, null));
                    }
                    catch (Exception)
                    {
                        ;
                    }
                }
            }
            catch (Exception ex)
            {
                ;
            }
        }
        return FormatTraceLine(id, context, message);
    }

    public static String DumpEventTag(ObjectKey e)
    {
        return DumpEventTag(e, null);
    }

    public static String DumpEventTag(ObjectKey e, string context)
    {
        string message = null;
        int id = -1;
        if (e != null)
        {
            // The trace ID is taken from the first value of the key, cast to int.
            id = (int) (e.Values)[0];
            foreach(String key in e.Tag.Keys)
            {
                try
                {
                    // A null tag value is written as an empty string after the equals sign.
                    message = String.Format("{0}\r\n\t\t{1}={2}", message, key, e.Tag[key] != null ? e.Tag[key] : "");
                }
                catch (Exception ex)
                {
                    ;
                }
            }
        }
        return FormatTraceLine(id, context, message);
    }

    public static String FormatTraceLine(int id, string message)
    {
        return FormatTraceLine(id, null, message);
    }

    public static String FormatTraceLine(int id, string context, string message)
    {
        // A null context or message becomes empty, so a null event traced with no context gives
        // "ID=-1,Context=, Message=".
        if (context == null)
        {
            context = "";
        }
        if (message == null)
        {
            message = "";
        }
        return String.Format("ID={0},Context={1}, Message={2}", id,  context, message);
    }
}
