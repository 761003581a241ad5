/*
 * Maps a badges row, listed by badge_no ascending, to a BadgeData record. Fill copies each column,
 * passing modSafeCasts a fallback for strings and ids, and uses the nullable reader for the two
 * dates.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("badges", "badge_no ASC", "name")]
    [DataContract]
    public class BadgeData : BaseData
    {
        /// <summary>
        /// NotEmpty requires a badge number before the record is saved; no NotDuplicate is set, so
        /// the badge number is not checked for uniqueness.
        /// </summary>
        [DataMember, NotEmpty]
        public string badge_no;
        [DataMember]
        public string facility_code;
        [DataMember]
        public int user_id;
        /// <summary>Why the badge is refused ("Lost", "Expired", ...); empty for a valid badge.</summary>
        [DataMember]
        public string invalid;
        /// <summary>
        /// The activation and expiration dates are DateTime? and are read with NullableToDate,
        /// unlike the NullToDate used for plain DateTime fields elsewhere.
        /// </summary>
        [DataMember]
        public DateTime? activation_date;
        [DataMember]
        public DateTime? expiration_date;

        public BadgeData() : base() { }

        public BadgeData(DataRow dr) : base()
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
            badge_no = modSafeCasts.NullToString(dr["badge_no"], "");
            facility_code = modSafeCasts.NullToString(dr["facility_code"], "");
            // user_id takes INVALID_ID as its fallback, the same as the other id columns in these
            // records.
            user_id = modSafeCasts.NullToInt(dr["user_id"], modSafeCasts.INVALID_ID);
            invalid = modSafeCasts.NullToString(dr["invalid"], "");
            activation_date = modSafeCasts.NullableToDate(dr["activation_date"]);
            expiration_date = modSafeCasts.NullableToDate(dr["expiration_date"]);
        }

        public override string GetSingularName()
        {
            return "Badge";
        }

        public override string GetPluralName()
        {
            return "Badges";
        }
    }
}
