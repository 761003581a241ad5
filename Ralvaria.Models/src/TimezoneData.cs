/*
 * Maps a timezones row to a record holding only its name, sorted by name. Dates, intervals and
 * user links point back to it through timezone_id columns.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("timezones", "name ASC", "name")]
    [DataContract]
    public class TimezoneData : BaseData
    {
        /// <summary>
        /// The timezone name must be given and unique in the timezones table.
        /// </summary>
        [DataMember, NotEmpty, NotDuplicate]
        public string name;

        public TimezoneData() : base() { }

        public TimezoneData(DataRow dr) : base()
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
            name = modSafeCasts.NullToString(dr["name"], "");
        }

        public override string GetSingularName()
        {
            return "Timezone";
        }

        public override string GetPluralName()
        {
            return "Timezones";
        }
    }
}
