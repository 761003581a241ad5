/*
 * Maps a timezone_intervals row, listed oldest first by created_at, to a record. The record holds
 * the timezone_id it belongs to, one flag per weekday column and a start and end time. Fill copies
 * each column in turn.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("timezone_intervals", "created_at ASC", "name")]
    [DataContract]
    public class TimezoneIntervalData : BaseData
    {
        [DataMember]
        public int timezone_id;
        /// <summary>
        /// The seven day flags are independent booleans; Fill reads each one from its own column
        /// with NullToBoolean.
        /// </summary>
        [DataMember]
        public bool sunday;
        [DataMember]
        public bool monday;
        [DataMember]
        public bool tuesday;
        [DataMember]
        public bool wednesday;
        [DataMember]
        public bool thursday;
        [DataMember]
        public bool friday;
        [DataMember]
        public bool saturday;
        /// <summary>
        /// start_time and end_time are plain DateTime rather than DateTime?, so Fill reads them
        /// with NullToDate, not with NullableToDate as the badge dates use.
        /// </summary>
        [DataMember]
        public DateTime start_time;
        [DataMember]
        public DateTime end_time;

        public TimezoneIntervalData() : base() { }

        public TimezoneIntervalData(DataRow dr) : base()
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
            // timezone_id falls back to INVALID_ID through NullToInt, like the other id columns.
            timezone_id = modSafeCasts.NullToInt(dr["timezone_id"], modSafeCasts.INVALID_ID);
            sunday = modSafeCasts.NullToBoolean(dr["sunday"]);
            monday = modSafeCasts.NullToBoolean(dr["monday"]);
            tuesday = modSafeCasts.NullToBoolean(dr["tuesday"]);
            wednesday = modSafeCasts.NullToBoolean(dr["wednesday"]);
            thursday = modSafeCasts.NullToBoolean(dr["thursday"]);
            friday = modSafeCasts.NullToBoolean(dr["friday"]);
            saturday = modSafeCasts.NullToBoolean(dr["saturday"]);
            start_time = modSafeCasts.NullToDate(dr["start_time"]);
            end_time = modSafeCasts.NullToDate(dr["end_time"]);
        }

        public override string GetSingularName()
        {
            return "Timezone Interval";
        }

        public override string GetPluralName()
        {
            return "Timezone Intervals";
        }
    }
}
