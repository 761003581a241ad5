/*
 * Maps a pre-registration row onto an object naming a sponsor, a visitor, an arrival date and a
 * stay length, and reads an optional image blob. The numeric ids and counts use -1 as the
 * fallback, and ToString gives the visitor as last name, comma, first name.
 */
using System;





using System.Data;

using System.Runtime.Serialization;

using Microsoft.VisualBasic;

using Microsoft.VisualBasic.CompilerServices;

namespace Ralvaria.Models
{
    [DataContract()]
    [ParentTable("pre_registration", "id ASC", "name")]
    public class PreRegistrationData : BaseData
    {
        [DataMember()]
        public string sponsor_name;
        [DataMember()]
        public int sponsor_id;

        [DataMember()]
        public string visitor_first_name;
        [DataMember()]
        public string visitor_last_name;

        [DataMember()]
        public string visitor_email;

        [DataMember()]
        public DateTime arrival_date;

        [DataMember()]
        public int number_of_days;

        [DataMember()]
        public byte[] image;

        [DataMember()]
        public int result;

        public PreRegistrationData() : base()
        {
        }

        public PreRegistrationData(DataRow dr) : base()
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);

            this.sponsor_name = modSafeCasts.NullToString(dr["sponsor_name"]);
            this.sponsor_id = modSafeCasts.NullToInteger(dr["sponsor_id"], -1);

            this.visitor_first_name = modSafeCasts.NullToString(dr["visitor_first_name"]);
            this.visitor_last_name = modSafeCasts.NullToString(dr["visitor_last_name"]);
            
            // The fallback passed here is the string "-1", produced by converting the integer -1.
            this.visitor_email = modSafeCasts.NullToString(dr["visitor_email"], Conversions.ToString(-1));

            this.arrival_date = modSafeCasts.NullToDate(dr["arrival_date"]);

            this.number_of_days = modSafeCasts.NullToInteger(dr["number_of_days"], -1);

            this.result = modSafeCasts.NullToInteger(dr["result"], -1);
            // A database null arrives as DBNull.Value, passes this check and fails the cast, and
            // the empty catch then leaves image as it was.
            if (dr["image"] != null)
            {
                try
                {
                    this.image = (byte[])dr["image"];
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// For visitor_first_name "Ann" and visitor_last_name "Lee" this returns "Lee, Ann"; a null
        /// part becomes an empty string, giving for example ", Ann".
        /// </summary>
        public override string ToString()
        {
            return modSafeCasts.NullToString(visitor_last_name, "") + ", " + modSafeCasts.NullToString(visitor_first_name, "");
        }

        public override string GetSingularName()
        {
            return "User Preregistration";
        }

        public override string GetPluralName()
        {
            return "User Preregistrations";
        }
    }
}
