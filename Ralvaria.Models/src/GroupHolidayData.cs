/*
 * Ties a group id and a holiday id to a timezone id, all read by Fill after BaseData.Fill. The
 * singular name is "Group/Holiday" and the plural is "Groups/Holidays".
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("groups_holidays", "id ASC", "name")]
    [DataContract]
    public class GroupHolidayData : BaseData {
        [DataMember]
        public int group_id;
        [DataMember]
        public int holiday_id;
        [DataMember]
        public int timezone_id;

        public GroupHolidayData() { }
        public GroupHolidayData(DataRow dr) {
            Fill(dr);
        }

        public override void Fill(DataRow dr) {
            base.Fill(dr);
            group_id = modSafeCasts.NullToInteger(dr["group_id"]);
            holiday_id = modSafeCasts.NullToInteger(dr["holiday_id"]);
            timezone_id = modSafeCasts.NullToInteger(dr["timezone_id"]);
        }

        public override string GetSingularName() {
            return "Group/Holiday";
        }
        public override string GetPluralName() {
            return "Groups/Holidays";
        }
    }
}
