/*
 * Links one event id to one zone id, with loading split between two places. The DataRow
 * constructor calls BaseData.Fill and then Fill, and Fill reads only the two id columns.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("events_zones", "id ASC", "name")]
    [DataContract]
    public class EventsZonesData : BaseData {
        [DataMember]
        public int event_id;
        [DataMember]
        public int zone_id;

        public EventsZonesData() { }
        public EventsZonesData(DataRow dr) {
            base.Fill(dr);
            Fill(dr);
        }

        /// <summary>
        /// Calling Fill on its own, for example on an instance built with the parameterless
        /// constructor, sets only event_id and zone_id and leaves the base fields untouched.
        /// </summary>
        public override void Fill(DataRow dr) {
            event_id = modSafeCasts.NullToInteger(dr["event_id"]);
            zone_id = modSafeCasts.NullToInteger(dr["zone_id"]);
        }

        public override string GetSingularName() {
            return "Events/Zones";
        }
        public override string GetPluralName() {
            return "Events/Zones";
        }
    }
}
