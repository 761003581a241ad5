/*
 * Maps one row of the verify_activities table onto an activity model: the DataRow constructor
 * calls Fill, which first lets the base class read its columns and then sets the inherited
 * activity fields and this class's own. Nulls become empty strings, INVALID_ID (-1), false or the
 * NullToDate default.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("verify_activities", "timestamp DESC", "name")]
    [DataContract]
    public class VerifyActivityData : ActivityData
    {
        [DataMember]
        public int zone_id;//the zone id related to the verify activity
        [DataMember]
        public Boolean processed;//Boolean if verify activity is processed activity
        [DataMember]
        public string notes;
        [DataMember]
        public Int32 zone_start_id; //the zone id user was in when activity begins
        [DataMember]
        public Int32 zone_end_id; //the zone id user was in when the activity ends

        public VerifyActivityData() : base() { }

        public VerifyActivityData(DataRow drAct) : base()
        {
            this.Fill(drAct);
        }

        public override void Fill(DataRow drAct)
        {
            base.Fill(drAct);

            this.badge_no = modSafeCasts.NullToString(drAct["badge_no"], "");
            this.reader_id = modSafeCasts.NullToInt(drAct["reader_id"], modSafeCasts.INVALID_ID);
            this.user_id = modSafeCasts.NullToInt(drAct["user_id"], modSafeCasts.INVALID_ID);
            // entry_granted goes through Convert.ToBoolean rather than a modSafeCasts helper, so
            // this column must hold a non-null value or Fill throws.
            this.entry_granted = Convert.ToBoolean(drAct["entry_granted"]);
            this.zone_id = modSafeCasts.NullToInt(drAct["zone_id"], modSafeCasts.INVALID_ID);
            // Only zone_id is read from the row, so after Fill the start and end zones both equal
            // it, e.g. zone_id 7 gives zone_start_id 7 and zone_end_id 7.
            this.zone_start_id = this.zone_id;
            this.zone_end_id = this.zone_id;
            this.processed = modSafeCasts.NullToBoolean(drAct["processed"]);
            this.timestamp = modSafeCasts.NullToDate(drAct["timestamp"]);
            this.notes = modSafeCasts.NullToString(drAct["notes"], "");
        }

        public override string GetSingularName()
        {
            return "Verification Activity";
        }

        public override string GetPluralName()
        {
            return "Verification Activities";
        }
    }
}
