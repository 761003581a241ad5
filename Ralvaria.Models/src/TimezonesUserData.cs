/*
 * Maps a timezones_users row, a pairing of one timezone_id with one user_id, listed oldest first
 * by created_at. Fill reads both ids after the base fields.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("timezones_users", "created_at ASC", "name")]
    [DataContract]
    public class TimezonesUserData : BaseData
    {
        /// <summary>
        /// Both ids are read with INVALID_ID as their fallback, so a null in either column leaves
        /// that side of the pairing set to INVALID_ID.
        /// </summary>
        [DataMember]
        public int timezone_id;
        [DataMember]
        public int user_id;

        public TimezonesUserData() : base() { }

        public TimezonesUserData(DataRow dr) : base()
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
            timezone_id = modSafeCasts.NullToInt(dr["timezone_id"], modSafeCasts.INVALID_ID);
            user_id = modSafeCasts.NullToInt(dr["user_id"], modSafeCasts.INVALID_ID);
        }

        public override string GetSingularName()
        {
            return "Timezone User";
        }

        public override string GetPluralName()
        {
            return "Timezone Users";
        }
    }
}
