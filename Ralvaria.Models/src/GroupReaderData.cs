/*
 * Ties a group id and a reader id to a timezone id and keeps two external data strings, all read
 * by Fill after BaseData.Fill has taken the shared columns. Only the DataRow constructor calls
 * Fill; the parameterless one leaves every field at its default, with the strings null.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("groups_readers", "id ASC", "name")]
    [DataContract]
    public class GroupReaderData : BaseData {
        [DataMember]
        public int group_id;
        [DataMember]
        public int reader_id;
        [DataMember]
        public int timezone_id;
        [DataMember]
        public string external_data_2;
        [DataMember]
        public string external_data_3;

        public GroupReaderData() { }
        public GroupReaderData(DataRow dr) {
            Fill(dr);
        }

        public override void Fill(DataRow dr) {
            base.Fill(dr);
            group_id = modSafeCasts.NullToInteger(dr["group_id"]);
            reader_id = modSafeCasts.NullToInteger(dr["reader_id"]);
            timezone_id = modSafeCasts.NullToInteger(dr["timezone_id"]);
            external_data_2 = modSafeCasts.NullToString(dr["external_data_2"]);
            external_data_3 = modSafeCasts.NullToString(dr["external_data_3"]);
        }

        public override string GetSingularName() {
            return "Group/Reader";
        }
        public override string GetPluralName() {
            return "Groups/Readers";
        }
    }
}
