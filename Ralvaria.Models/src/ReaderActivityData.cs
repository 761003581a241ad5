/*
 * Turns one row of the reader activity table into a serializable object. The DataRow constructor
 * passes the row to Fill, which copies the id columns with -1 as the fallback. Fill sets the login
 * and logout times only when those columns hold a value and otherwise leaves them null.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("reader_activities", "timestamp DESC", "name")]
    [DataContract]
    public class ReaderActivityData : ActivityData
    {
        [DataMember]
        public DateTime? logged_in_at;
        [DataMember]
        public DateTime? logged_out_at;

        public ReaderActivityData()
            : base()
        {
        }

        public ReaderActivityData(System.Data.DataRow drAct)
            : base()
        {
            this.Fill(drAct);
        }

        public override void Fill(System.Data.DataRow drAct)
        {
            this.id = modSafeCasts.NullToInt(drAct["id"], -1);
            this.reader_id = modSafeCasts.NullToInt(drAct["reader_id"], -1);
            this.user_id = modSafeCasts.NullToInt(drAct["user_id"], -1);
            this.door_id = modSafeCasts.NullToInt(drAct["door_id"], -1);
            // Both checks must pass before the date conversion. A DBNull or null column skips the
            // assignment, so on a newly built object logged_in_at stays null instead of taking
            // whatever NullToDate would return.
            if ((drAct["logged_in_at"] != System.DBNull.Value) && (drAct["logged_in_at"] != null))
            {
                this.logged_in_at = modSafeCasts.NullToDate(drAct["logged_in_at"]);
            }
            if ((drAct["logged_out_at"] != System.DBNull.Value) && (drAct["logged_out_at"] != null))
            {
                this.logged_out_at = modSafeCasts.NullToDate(drAct["logged_out_at"]);
            }
        }

        public override string GetSingularName()
        {
            return "Reader Activity";
        }

        public override string GetPluralName()
        {
            return "Reader Activities";
        }
    }
}
