/*
 * Data contract for one log record, built from a log type, message and source (optionally with a
 * sender) or from a database row, plus helpers that turn the type and source enums into display
 * names. The sender field has no DataMember attribute, so it is left out when the entry is
 * serialized.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Utilities.Logging
{
    [DataContract(Namespace = "XPE_API")]
    public class LogEntry
    {
        [DataMember] public int      iID;
        [DataMember] public LOG_TYPE   iType;
        [DataMember] public LOG_SOURCE iSource;
        [DataMember] public string   sMsg;
        public         object   sender;
        [DataMember] public DateTime created_at;
        [DataMember] public DateTime updated_at;

        public LogEntry(LOG_TYPE logType, string msg, LOG_SOURCE source)
        {
            // An entry built in memory gets -1 as its id, the same value the DataRow constructor
            // uses as its fallback.
            iID    = -1;
            iSource = source;
            iType   = logType;
            sMsg    = msg;
            // Both timestamps take the current UTC ticks but are marked Unspecified; UtcNow is
            // read twice, so created_at and updated_at can differ by a few ticks.
            created_at = new DateTime(DateTime.UtcNow.Ticks, DateTimeKind.Unspecified);
            updated_at = new DateTime(DateTime.UtcNow.Ticks, DateTimeKind.Unspecified);
        }

        public LogEntry(object sender, LOG_TYPE logType, string msg, LOG_SOURCE source)
        {
            iID      = -1;
            this.sender = sender;
            iSource  = source;
            iType    = logType;
            sMsg     = msg;
            created_at = new DateTime(DateTime.UtcNow.Ticks, DateTimeKind.Unspecified);
            updated_at = new DateTime(DateTime.UtcNow.Ticks, DateTimeKind.Unspecified);
        }

        public LogEntry(DataRow dr)
        {
            iID     = -1;
            // -1 is passed as the default for id, source and type; casting an int to an enum keeps
            // the number even when no member has that value.
            iID     = modGeneral.NullToInteger(dr["id"], -1);
            iSource = (LOG_SOURCE)modGeneral.NullToInteger(dr["source"], -1);
            iType   = (LOG_TYPE)  modGeneral.NullToInteger(dr["type"],   -1);
            // The message comes from the data column and is trimmed; updated_at is not read from
            // the row, so it keeps DateTime's default value.
            sMsg    = modGeneral.NullToString(dr["data"], "").Trim();
            created_at = modGeneral.NullToDate(dr["created_at"]);
        }

        public static string GetLogTypeName(LOG_TYPE i_s)
        {
            switch (i_s)
            {
                case LOG_TYPE.NONE:    return "None";
                case LOG_TYPE.ERROR:   return "Error";
                case LOG_TYPE.WARNING: return "Warning";
                case LOG_TYPE.INFO:    return "Info";
                case LOG_TYPE.DEBUG:   return "Debug";
                case LOG_TYPE.VERBOSE: return "Verbose";
                // Any value outside the listed members, such as a -1 from a null type column, is
                // named Error rather than something like Unknown.
                default:               return "Error";
            }
        }

        public static string GetLogSourceName(LOG_SOURCE i_s)
        {
            switch (i_s)
            {
                case LOG_SOURCE.DESKTOP_APPLICATION: return "Application";
                case LOG_SOURCE.SERVICE:             return "Service";
                case LOG_SOURCE.HANDHELD_SERVER:     return "Handheld Server";
                case LOG_SOURCE.RFID:                return "RFID";
                case LOG_SOURCE.DATA_MANAGER:        return "Data Manager";
                case LOG_SOURCE.XPRESS_REPORTS:      return "Reports";
                // Unlisted sources, including -1, are named Unknown.
                default:                             return "Unknown";
            }
        }
    }
}
