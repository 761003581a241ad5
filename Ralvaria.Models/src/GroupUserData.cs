/*
 * Ties a group id to a user id, with an external data string and activation and expiration dates,
 * all loaded by Fill after BaseData.Fill.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("groups_users", "created_at ASC", "name")]
    [DataContract]
    public class GroupUserData : BaseData {
        [DataMember]
        public int group_id;
        [DataMember]
        public int user_id;
        [DataMember]
        public string external_data_2;
        /// <summary>
        /// The two dates are stored as the strings NullToString returns, not parsed into DateTime
        /// as in HolidayData. Any comparison or range check has to parse them first.
        /// </summary>
        [DataMember]
        public string activation_date;
        [DataMember]
        public string expiration_date;

        public GroupUserData() { }
        public GroupUserData(DataRow dr) {
            Fill(dr);
        }

        public override void Fill(DataRow dr) {
            base.Fill(dr);
            group_id = modSafeCasts.NullToInteger(dr["group_id"]);
            user_id = modSafeCasts.NullToInteger(dr["user_id"]);
            external_data_2 = modSafeCasts.NullToString(dr["external_data_2"]);
            activation_date = modSafeCasts.NullToString(dr["activation_date"]);
            expiration_date = modSafeCasts.NullToString(dr["expiration_date"]);
        }

        public override string GetSingularName() {
            return "Group/User";
        }
        public override string GetPluralName() {
            return "Groups/Users";
        }
    }
}
