/*
 * Maps one fingerprint row onto a serializable object: the owning user id, a finger number, a
 * template type and two binary blobs. The DataRow constructor runs BaseData.Fill before Fill, and
 * Fill itself reads only this class's columns.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("fingerprints", "id ASC", "name")]
    [DataContract]
    public class FingerprintData : BaseData {
        [DataMember]
        public int user_id;
        [DataMember]
        public string external_data_2;
        [DataMember]
        public byte[] template;
        [DataMember]
        public string template_type;
        [DataMember]
        public int finger;
        [DataMember]
        public byte[] raw_data;

        public FingerprintData() { }
        public FingerprintData(DataRow dr) {
            base.Fill(dr);
            Fill(dr);
        }

        public override void Fill(DataRow dr) {
            user_id = modSafeCasts.NullToInteger(dr["user_id"]);
            external_data_2 = modSafeCasts.NullToString(dr["external_data_2"]);
            finger = modSafeCasts.NullToInteger(dr["finger"]);
            // Setting template to null first means both a DBNull column and a value that is not a
            // byte array leave it null, not holding an array from an earlier Fill. The empty catch
            // swallows the InvalidCastException from a failed cast.
            template = null;
            if (dr["template"] != DBNull.Value) {
                try {
                    template = (byte[])dr["template"];
                } catch { }
            }
            // raw_data follows the same reset, check and swallowed-cast pattern as template.
            raw_data = null;
            if (dr["raw_data"] != DBNull.Value) {
                try {
                    raw_data = (byte[])dr["raw_data"];
                } catch { }
            }
            template_type = modSafeCasts.NullToString(dr["template_type"]);
        }

        public override string GetSingularName() {
            return "Fingerprint";
        }
        public override string GetPluralName() {
            return "Fingerprints";
        }
    }
}
