/*
 * Links one event id to one user id. Fill reads the shared base columns first and then event_id
 * and user_id, and the same label serves as both singular and plural name.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("events_users", "id ASC", "name")]
    [DataContract]
    public class EventsUsersData : BaseData {
        [DataMember]
        public int event_id;
        [DataMember]
        public int user_id;

        public EventsUsersData() { }
        public EventsUsersData(DataRow dr) {
            Fill(dr);
        }

        public override void Fill(DataRow dr) {
            base.Fill(dr);
            event_id = modSafeCasts.NullToInteger(dr["event_id"]);
            user_id = modSafeCasts.NullToInteger(dr["user_id"]);
        }

        public override string GetSingularName() {
            return "Events/Users";
        }
        public override string GetPluralName() {
            return "Events/Users";
        }
    }
}
