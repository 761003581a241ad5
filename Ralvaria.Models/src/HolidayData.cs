/*
 * Maps one holiday row onto a serializable object: a name, a description, start and end dates, and
 * a yearly repeat flag. Fill reads the base columns first.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("holidays", "name ASC", "name")]
    [DataContract]
    public class HolidayData : BaseData {
        [NotEmpty, NotDuplicate]
        [DataMember]
        public string name;
        [DataMember]
        public string description;
        [DataMember]
        public DateTime start_date;
        [DataMember]
        public DateTime end_date;
        [DataMember]
        public bool repeat_yearly;

        public HolidayData() { }
        public HolidayData(DataRow dr) {
            Fill(dr);
        }

        public override void Fill(DataRow dr) {
            base.Fill(dr);
            name = modSafeCasts.NullToString(dr["name"]);
            description = modSafeCasts.NullToString(dr["description"]);
            // Both dates are copied as they are read. Nothing here enforces an order between
            // start_date and end_date, or links them to repeat_yearly.
            start_date = modSafeCasts.NullToDate(dr["start_date"]);
            end_date = modSafeCasts.NullToDate(dr["end_date"]);
            repeat_yearly = modSafeCasts.NullToBoolean(dr["repeat_yearly"]);
        }

        /// <summary>
        /// Returns null for a holiday that was never filled, because only Fill sets name.
        /// </summary>
        public override string ToString() {
            return name;
        }

        public override string GetSingularName() {
            return "Holiday";
        }
        public override string GetPluralName() {
            return "Holidays";
        }
    }
}
