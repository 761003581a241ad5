/*
 * Holds one alarm_targets row: a table name, an alarm source type, a record id and an enabled
 * flag, which Fill reads after the base class fills its shared columns.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("alarm_targets", "created_at ASC", "name")]
    [DataContract]
    public class AlarmTargetData : BaseData
    {
        [DataMember]
        public string table_name;

        [DataMember]
        public int alarm_source_type;

        [DataMember]
        public int record_id;

        [DataMember]
        public bool enabled;

        public AlarmTargetData() { }

        public AlarmTargetData(DataRow dr)
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
            table_name = modSafeCasts.NullToString(dr["table_name"], "");
            alarm_source_type = modSafeCasts.NullToInteger(dr["alarm_source_type"], -1);
            record_id = modSafeCasts.NullToInteger(dr["record_id"], -1);
            enabled = modSafeCasts.NullToBoolean(dr["enabled"]);
        }

        public override string ToString()
        {
            // Joins the four fields with colons. For example, table "vehicles", type 2, record 7
            // and enabled true give "vehicles:2:7:True".
            return table_name + ":" + alarm_source_type + ":" + record_id + ":" + enabled;
        }

        public override string GetSingularName() { return "Alarm Target"; }
        public override string GetPluralName() { return "Alarm Targets"; }
    }
}
