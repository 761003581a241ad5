/*
 * Builds a badge activity record from a badge_activities row, ordered newest first by timestamp.
 * Fill reads every column into fields declared higher in the ActivityData chain.
 * ignore_occupancy_update is the one field the class adds, and no column feeds it.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("badge_activities", "timestamp DESC", "name")]
    [DataContract]
    public class BadgeActivityData : ActivityData
    {
        /// <summary>Set on activity that must not move the user to another zone.</summary>
        [DataMember, FieldNotSynchronized]
        public bool ignore_occupancy_update;

        /// <summary>
        /// ignore_occupancy_update starts false and keeps whatever code sets, because Fill never
        /// touches it.
        /// </summary>
        public BadgeActivityData() : base() { }

        public BadgeActivityData(DataRow dr) : base()
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            // The base fields are read first, then this table's own columns.
            base.Fill(dr);
            // Columns are looked up by name, so the DataRow must carry every one of them; a
            // missing column makes the indexer throw ArgumentException.
            badge_no = modSafeCasts.NullToString(dr["badge_no"], "");
            reader_id = modSafeCasts.NullToInt(dr["reader_id"], modSafeCasts.INVALID_ID);
            user_id = modSafeCasts.NullToInt(dr["user_id"], modSafeCasts.INVALID_ID);
            door_id = modSafeCasts.NullToInt(dr["door_id"], modSafeCasts.INVALID_ID);
            zone_start_id = modSafeCasts.NullToInt(dr["zone_start_id"], modSafeCasts.INVALID_ID);
            zone_end_id = modSafeCasts.NullToInt(dr["zone_end_id"], modSafeCasts.INVALID_ID);
            entry_granted = modSafeCasts.NullToBoolean(dr["entry_granted"]);
            user_name = modSafeCasts.NullToString(dr["user_name"], "");
            notes = modSafeCasts.NullToString(dr["notes"], "");
            full_text = modSafeCasts.NullToString(dr["full_text"], "");
            timestamp = modSafeCasts.NullToDate(dr["timestamp"]);
        }

        public override string GetSingularName()
        {
            return "Badge Activity";
        }

        public override string GetPluralName()
        {
            return "Badge Activities";
        }
    }
}
