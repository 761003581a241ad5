/*
 * Holds one saved memory image for an RFID reader, together with a badge count, a badge length and
 * the last byte read. Fill reads these from a row after BaseData.Fill has taken the shared
 * columns.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("freedom_memory", "name ASC", "name")]
    [DataContract]
    public class FreedomMemoryData : BaseData {
        [DataMember]
        public int rfid_reader_id;
        [DataMember]
        public byte[] memory;
        [DataMember]
        public int badges_on_board;
        [DataMember]
        public int badge_length;
        [DataMember]
        public int last_byte_read;

        public FreedomMemoryData() { }

        public override void Fill(DataRow dr) {
            base.Fill(dr);
            rfid_reader_id = modSafeCasts.NullToInteger(dr["rfid_reader_id"]);
            // memory is not reset before this block, and any exception from the cast is swallowed.
            // When the cast fails, the field keeps whatever it held before, which is null on a new
            // instance.
            if (dr["memory"] != null) {
                try {
                    memory = (byte[])dr["memory"];
                } catch { }
            }
            badges_on_board = modSafeCasts.NullToInteger(dr["badges_on_board"]);
            badge_length = modSafeCasts.NullToInteger(dr["badge_length"]);
            last_byte_read = modSafeCasts.NullToInteger(dr["last_byte_read"]);
        }

        public FreedomMemoryData(DataRow drAct) {
            Fill(drAct);
        }

        public override string GetSingularName() {
            return "Freedom Memory";
        }
        public override string GetPluralName() {
            return "Freedom Memory";
        }
    }
}
