/*
 * Maps one group row onto a serializable object. Fill reads the shared base columns and then name,
 * external_data_2 and the two flags, each through a modSafeCasts helper.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("groups", "name ASC", "name")]
    [DataContract]
    public class GroupData : BaseData {
        [NotEmpty, MaxStringLength(max_length = 255), NotDuplicate]
        [DataMember]
        public string name;
        [DataMember]
        public string external_data_2;
        [DataMember, FieldNotSynchronized(useInSDK = true)]
        public bool is_default;
        [DataMember, FieldNotSynchronized(useInSDK = true)]
        public bool allows_reader_login;
        /// <summary>
        /// Fill does not read user_count, so it stays 0 unless set outside this class, even when
        /// the row has such a column.
        /// </summary>
        [DataMember, FieldNotSynchronized]
        public int user_count;

        public GroupData() { }
        public GroupData(DataRow dr) {
            Fill(dr);
        }

        public override void Fill(DataRow dr) {
            base.Fill(dr);
            name = modSafeCasts.NullToString(dr["name"]);
            external_data_2 = modSafeCasts.NullToString(dr["external_data_2"]);
            is_default = modSafeCasts.NullToBoolean(dr["is_default"]);
            allows_reader_login = modSafeCasts.NullToBoolean(dr["allows_reader_login"]);
        }

        /// <summary>
        /// Returns null for a group that was never filled, because name has no default value.
        /// </summary>
        public override string ToString() {
            return name;
        }

        public override string GetSingularName() {
            return "Group";
        }
        public override string GetPluralName() {
            return "Groups";
        }
    }
}
