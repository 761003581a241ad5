/*
 * Maps one event activity row onto a serializable object: the event, reader and zone, the badge,
 * the user, validity with its reason, a processed flag and a timestamp. The DataRow constructor
 * calls Fill, which lets BaseData.Fill read the shared columns before copying these.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("event_activities", "timestamp ASC", "name")]
    [DataContract]
    public class EventActivityData : BaseData {
        [DataMember]
        public int event_id;
        [DataMember]
        public int reader_id;
        [DataMember]
        public int zone_id;
        [DataMember]
        public string badge_no;
        [DataMember]
        public int badge_id;
        [DataMember]
        public bool valid;
        [DataMember]
        public string invalid_reason;
        [DataMember]
        public int user_id;
        [DataMember]
        public string user_name;
        [DataMember]
        public bool processed;
        [DataMember]
        public DateTime timestamp;

        public EventActivityData() { }

        public EventActivityData(DataRow dr) {
            Fill(dr);
        }

        /// <summary>
        /// Integer columns use NullToInteger or NullToInt, chosen column by column. Keep each
        /// pairing when editing, because these are separate helpers.
        /// </summary>
        public override void Fill(DataRow dr) {
            base.Fill(dr);

            event_id = modSafeCasts.NullToInteger(dr["event_id"]);
            reader_id = modSafeCasts.NullToInt(dr["reader_id"]);
            zone_id = modSafeCasts.NullToInt(dr["zone_id"]);
            badge_no = modSafeCasts.NullToString(dr["badge_no"]);
            badge_id = modSafeCasts.NullToInteger(dr["badge_id"]);
            valid = modSafeCasts.NullToBoolean(dr["valid"]);
            invalid_reason = modSafeCasts.NullToString(dr["invalid_reason"]);
            user_id = modSafeCasts.NullToInt(dr["user_id"]);
            user_name = modSafeCasts.NullToString(dr["user_name"]);
            processed = modSafeCasts.NullToBoolean(dr["processed"]);
            // timestamp is a DateTime value type, so it always holds whatever NullToDate returns
            // and is never null.
            timestamp = modSafeCasts.NullToDate(dr["timestamp"]);

        }

        public override string GetSingularName() {
            return "Event Activity";
        }
        public override string GetPluralName() {
            return "Event Activities";
        }
    }
}
