/*
 * Maps one database row to an alarm-notification record, and builds matching lists of field names
 * and values for the server sync. Fill lets the base class read its shared columns first, then
 * reads this class's own columns through the modSafeCasts helpers. GetAlarmNotificationFields and
 * GetAlarmNotificationValues must stay in the same order, because the value at position i belongs
 * to the name at position i.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    /// <summary>
    /// ParentTable names the table alarm_notifications and passes "timestamp ASC" as its ordering
    /// argument.
    /// </summary>
    [ParentTable("alarm_notifications", "timestamp ASC", "name")]
    [DataContract]
    public class AlarmNotificationData : BaseData
    {
        [FieldNotSynchronized]
        [DataMember]
        public int alarm_id;

        [DataMember]
        public string description;

        [DataMember]
        public string alarm_source;

        [DataMember]
        public int alarm_source_type;

        [DataMember]
        public DateTime sent_at;

        [DataMember]
        public DateTime timestamp;

        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public int notification_type;

        [DataMember]
        public int retry_count;

        [FieldNotSynchronized]
        [DataMember]
        public string destination;

        public AlarmNotificationData() { }

        public AlarmNotificationData(DataRow dr)
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            // base.Fill runs first so the shared columns are filled before this class reads its
            // own.
            base.Fill(dr);
            alarm_id = modSafeCasts.NullToInteger(dr["alarm_id"], -1);
            description = modSafeCasts.NullToString(dr["description"], "");
            alarm_source = modSafeCasts.NullToString(dr["alarm_source"], "");
            alarm_source_type = modSafeCasts.NullToInteger(dr["alarm_source_type"], -1);
            sent_at = modSafeCasts.NullToDate(dr["sent_at"]);
            timestamp = modSafeCasts.NullToDate(dr["timestamp"]);
            notification_type = modSafeCasts.NullToInteger(dr["notification_type"], -1);
            destination = modSafeCasts.NullToString(dr["destination"], "");
            retry_count = modSafeCasts.NullToInteger(dr["retry_count"], -1);
        }

        public override string GetSingularName() { return "Alarm Notification"; }
        public override string GetPluralName() { return "Alarm Notifications"; }

        public override string ToString()
        {
            // The stored timestamp is converted to local time before it is formatted, so the text
            // reads as "[<local time>] <description>".
            return $"[{Microsoft.VisualBasic.CompilerServices.Conversions.ToString(timestamp.ToLocalTime())}] {description}";
        }

        #region server sync get/set methods
        public static List<string> GetAlarmNotificationFields()
        {
            // These are nine names, in the order the values list follows. sent_at and retry_count
            // are not among them. created_at and updated_at have no field in this class and take
            // their values from the clock in GetAlarmNotificationValues.
            return new List<string>() { "alarm_id", "alarm_source", "alarm_source_type", "description", "destination", "notification_type", "created_at", "updated_at", "timestamp" };
        }

        public List<object> GetAlarmNotificationValues()
        {
            // The last three values, for created_at, updated_at and timestamp, are the current UTC
            // time with Kind set to Unspecified rather than the stored timestamp field. Each comes
            // from a separate DateTime.Now call, so the three can differ slightly.
            return new List<object>() { alarm_id, alarm_source, alarm_source_type, description, destination, notification_type, DateTime.SpecifyKind(DateTime.Now.ToUniversalTime(), DateTimeKind.Unspecified), DateTime.SpecifyKind(DateTime.Now.ToUniversalTime(), DateTimeKind.Unspecified), DateTime.SpecifyKind(DateTime.Now.ToUniversalTime(), DateTimeKind.Unspecified) };
        }
        #endregion
    }
}
