/*
 * Links one event id to one company id. Fill reads them after BaseData.Fill has taken the shared
 * columns. Both name methods return the same text, so a single record and a list are labelled
 * alike.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("events_companies", "created_at ASC", "name")]
    [DataContract]
    public class EventsCompaniesData : BaseData {
        [DataMember]
        public int event_id;
        [DataMember]
        public int company_id;

        public EventsCompaniesData() { }
        public EventsCompaniesData(DataRow dr) {
            Fill(dr);
        }

        public override void Fill(DataRow dr) {
            base.Fill(dr);
            event_id = modSafeCasts.NullToInteger(dr["event_id"]);
            company_id = modSafeCasts.NullToInteger(dr["company_id"]);
        }

        public override string GetSingularName() {
            return "Events/Companies";
        }
        public override string GetPluralName() {
            return "Events/Companies";
        }
    }
}
