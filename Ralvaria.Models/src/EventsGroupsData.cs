/*
 * Links one event id to one group id. The DataRow constructor calls Fill, which reads the base
 * columns through BaseData.Fill and then the two id columns. GetSingularName and GetPluralName
 * return the same string.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("events_groups", "id ASC", "name")]
    [DataContract]
    public class EventsGroupsData : BaseData {
        [DataMember]
        public int event_id;
        [DataMember]
        public int group_id;

        public EventsGroupsData() { }
        public EventsGroupsData(DataRow dr) {
            Fill(dr);
        }


        public override void Fill(DataRow dr) {
            base.Fill(dr);
            event_id = modSafeCasts.NullToInteger(dr["event_id"]);
            group_id = modSafeCasts.NullToInteger(dr["group_id"]);
        }

        public override string GetSingularName() {
            return "Events/Groups";
        }
        public override string GetPluralName() {
            return "Events/Groups";
        }
    }
}
