/*
 * Maps one alarm activity row to an object. Each row constructor calls Fill, which lets the
 * ActivityData base read its shared columns first. It then copies the alarm columns and several
 * inherited fields through modSafeCasts helpers, so the row must contain every column named here.
 */
using System.Data;

using System.Runtime.Serialization;


using Microsoft.VisualBasic;

namespace Ralvaria.Models
{
    [DataContract()]
    [ParentTable("alarm_activities", "id ASC", "name")]
    public class AlarmActivityData : ActivityData
    {
        [DataMember()]
        public int alarm_type;

        [DataMember()]
        public bool acknowledged;

        [DataMember()]
        public int source_type;

        [DataMember()]
        public string source;

        [DataMember()]
        public string description;

        [DataMember()]
        public string gps_location;

        public AlarmActivityData() : base()
        {
        }

        public AlarmActivityData(DataRow drAct) : base()
        {
            this.Fill(drAct);
        }
        /// <summary>
        /// The bool argument does not change how the row is read; both row constructors end in the
        /// same Fill call.
        /// </summary>
        public AlarmActivityData(DataRow drAct, bool bUserBase) : base()
        {
            this.Fill(drAct);
        }

        /// <summary>
        /// base.Fill runs first, so the assignments below overwrite whatever the base set for
        /// user_id, reader_id, door_id, timestamp and full_text.
        /// </summary>
        public override void Fill(DataRow drAct)
        {
            base.Fill(drAct);

            this.alarm_type = modSafeCasts.NullToInt(drAct["alarm_type"]);
            this.acknowledged = modSafeCasts.NullToBoolean(drAct["acknowledged"]);
            this.source_type = modSafeCasts.NullToInt(drAct["source_type"]);
            this.source = modSafeCasts.NullToString(drAct["source"]);
            this.description = modSafeCasts.NullToString(drAct["description"]);
            this.user_id = modSafeCasts.NullToInt(drAct["reader_id"]);
            this.reader_id = modSafeCasts.NullToInt(drAct["reader_id"]);
            this.door_id = modSafeCasts.NullToInt(drAct["door_id"]);
            this.gps_location = modSafeCasts.NullToString(drAct["gps_location"]);
            this.timestamp = modSafeCasts.NullToDate(drAct["timestamp"]);
            this.full_text = modSafeCasts.NullToString(drAct["full_text"]);
        }

        public override string GetSingularName()
        {
            return "Alarm Activity";
        }

        public override string GetPluralName()
        {
            return "Alarm Activities";
        }
    }
}
