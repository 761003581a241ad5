/*
 * Ties a group id and a zone id to a timezone id. The DataRow constructor calls Fill, which reads
 * the shared base columns before the three id columns. The singular and plural names differ only
 * in the trailing s on each word.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("groups_zones", "created_at ASC", "name")]
    [DataContract]
    public class GroupZoneData : BaseData {
        [DataMember]
        public int group_id;
        [DataMember]
        public int zone_id;
        [DataMember]
        public int timezone_id;

        public GroupZoneData() { }
        public GroupZoneData(DataRow dr) {
            Fill(dr);
        }

        public override void Fill(DataRow dr) {
            base.Fill(dr);
            group_id = modSafeCasts.NullToInteger(dr["group_id"]);
            zone_id = modSafeCasts.NullToInteger(dr["zone_id"]);
            timezone_id = modSafeCasts.NullToInteger(dr["timezone_id"]);
        }

        public override string GetSingularName() {
            return "Group/Zone";
        }

        public override string GetPluralName() {
            return "Groups/Zones";
        }
    }
}
