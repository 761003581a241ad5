/*
 * Maps one company row onto a serializable object. The DataRow constructor hands off to Fill,
 * which first lets BaseData.Fill read the shared columns and then copies each company column
 * through a modSafeCasts helper. The class attributes pass a table name, a sort expression and a
 * field name to whatever reads ParentTable.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("companies", "name ASC", "name")]
    [DataContract]
    public class CompanyData : BaseData {
        [NotEmpty, MaxStringLength(max_length = 255), NotDuplicate]
        [DataMember]
        public string name;
        [DataMember]
        public string address;
        [DataMember]
        public string city;
        [DataMember]
        public string state;
        [DataMember]
        public string zip;
        [DataMember]
        public string telephone;
        [DataMember]
        public string fax;
        [DataMember]
        public string notes;
        /// <summary>
        /// Fill never reads user_count, so it holds 0 unless something outside this class assigns
        /// it, even when the row has such a column.
        /// </summary>
        [FieldNotSynchronized, DataMember]
        public int user_count;

        public CompanyData() { }
        public CompanyData(DataRow dr) {
            Fill(dr);
        }

        public override void Fill(DataRow dr) {
            base.Fill(dr);
            name = modSafeCasts.NullToString(dr["name"]);
            address = modSafeCasts.NullToString(dr["address"]);
            city = modSafeCasts.NullToString(dr["city"]);
            state = modSafeCasts.NullToString(dr["state"]);
            zip = modSafeCasts.NullToString(dr["zip"]);
            telephone = modSafeCasts.NullToString(dr["telephone"]);
            fax = modSafeCasts.NullToString(dr["fax"]);
            notes = modSafeCasts.NullToString(dr["notes"]);
        }

        /// <summary>
        /// Returns null on an instance made by the parameterless constructor, because only Fill
        /// sets name.
        /// </summary>
        public override string ToString() {
            return name;
        }

        public override string GetSingularName() {
            return "Company";
        }
        public override string GetPluralName() {
            return "Companies";
        }
    }
}
