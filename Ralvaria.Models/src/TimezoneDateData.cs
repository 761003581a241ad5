/*
 * Maps a timezone_dates row, listed oldest first by created_at, to a record holding only its
 * timezone_id beside the base fields.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("timezone_dates", "created_at ASC", "name")]
    [DataContract]
    public class TimezoneDateData : BaseData
    {
        [DataMember]
        public int timezone_id;

        public TimezoneDateData() : base() { }

        public TimezoneDateData(DataRow dr) : base()
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
            // A null timezone_id is read through NullToInt with INVALID_ID as the fallback it is
            // given.
            timezone_id = modSafeCasts.NullToInt(dr["timezone_id"], modSafeCasts.INVALID_ID);
        }

        public override string GetSingularName()
        {
            return "Timezone Date";
        }

        public override string GetPluralName()
        {
            return "Timezone Dates";
        }
    }
}
