/*
 * Models a visitor as a row of the users table joined to its picture, read through the DataRow
 * constructor or Fill. Both constructors set the visitor defaults (is_visitor true, is_host false,
 * host_id INVALID_ID) before any row is read. Fill then reads the name, contact, date and host
 * columns, builds a PictureData only when the joined picture column is not null, and calls
 * base.Fill last. full_name formats the stored names for display.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    /// <summary>
    /// The attribute arguments describe a users query with a LEFT JOIN on pictures, so visitors
    /// without a picture still come back with null picture columns, plus an is_visitor &lt;&gt; 0
    /// condition that keeps only flagged users.
    /// </summary>
    [ParentTable("users", "last_name ASC", "name")]
    [JoinedTable(" LEFT JOIN pictures on pictures.id = users.picture_id ")]
    [AdditionalWhere("is_visitor <> 0")]
    [DataContract]
    public class VisitorData : BaseData
    {
        [DataMember]
        [NotEmpty]
        public string first_name;
        [DataMember]
        [NotEmpty]
        public string last_name;
        [DataMember] public string mi;
        [DataMember] public string employee_no;
        [DataMember] public int company_id;
        [DataMember] public string telephone_cell;
        [DataMember] public string address_zip;
        [DataMember] public string state;
        [DataMember] public string address_city;
        [DataMember] public string address_line_1;
        [DataMember] public string address_line_2;
        [DataMember] public string email;
        /// <summary>
        /// Start and end dates are kept as the text the row converts to and are not parsed as
        /// dates.
        /// </summary>
        [DataMember] public string start_date;
        [DataMember] public string end_date;
        [DataMember] public Int32 picture_id;
        [DataMember] public PictureData picture;
        [DataMember] public List<BadgeData> badges;
        [DataMember] public bool is_visitor;
        [DataMember] public bool is_host;
        [DataMember] public int host_id;

        public VisitorData() : base()
        {
            this.is_visitor = true;
            this.is_host = false;
            this.host_id = modSafeCasts.INVALID_ID;
        }

        public VisitorData(DataRow drAct) : base()
        {
            this.is_visitor = true;
            this.is_host = false;
            this.host_id = modSafeCasts.INVALID_ID;
            this.Fill(drAct);
        }

        public override void Fill(DataRow drAct)
        {
            this.first_name = modSafeCasts.NullToString(drAct["first_name"], "");
            this.last_name = modSafeCasts.NullToString(drAct["last_name"], "");
            this.mi = modSafeCasts.NullToString(drAct["mi"], "");
            this.employee_no = modSafeCasts.NullToString(drAct["employee_no"], "");
            this.company_id = modSafeCasts.NullToInteger(drAct["company_id"], modSafeCasts.INVALID_ID);
            this.telephone_cell = modSafeCasts.NullToString(drAct["telephone_cell"], "");
            this.address_zip = modSafeCasts.NullToString(drAct["address_zip"], "");
            this.state = modSafeCasts.NullToString(drAct["state"], "");
            this.address_city = modSafeCasts.NullToString(drAct["address_city"], "");
            this.address_line_1 = modSafeCasts.NullToString(drAct["address_line_1"], "");
            this.address_line_2 = modSafeCasts.NullToString(drAct["address_line_2"], "");
            this.email = modSafeCasts.NullToString(drAct["email"], "");
            this.start_date = modSafeCasts.NullToString(drAct["start_date"], "");
            this.end_date = modSafeCasts.NullToString(drAct["end_date"], "");
            this.host_id = modSafeCasts.NullToInteger(drAct["host_id"], modSafeCasts.INVALID_ID);

            // This block runs only when the join found a picture; thumbnail and tiny are checked
            // separately because either may be DBNull while the picture itself is present.
            if (drAct["picture"] != null && drAct["picture"] != DBNull.Value)
            {
                this.picture = new PictureData();
                // Any failure inside this block, such as a column that does not hold a byte array,
                // is swallowed, leaving picture created but holding only the fields set before the
                // failure.
                try
                {
                    this.picture.picture = (byte[])drAct["picture"];

                    if (drAct["thumbnail"] != DBNull.Value)
                    {
                        this.picture.thumbnail = (byte[])drAct["thumbnail"];
                    }
                    if (drAct["tiny"] != DBNull.Value)
                    {
                        this.picture.tiny = (byte[])drAct["tiny"];
                    }
                    // The join yields two id columns: "id" is the user's and "id1" is the picture
                    // row's own id, used for both picture_id and picture.id.
                    this.picture_id = Convert.ToInt32(drAct["id1"]);
                    this.picture.id = Convert.ToInt32(drAct["id1"]);

                    // As with id1, the 1-suffixed external_id1 and external_data1 columns are
                    // taken as the picture row's own values; a null picture_size gives 0.
                    this.picture.external_id = modSafeCasts.NullToString(drAct["external_id1"], "");
                    this.picture.external_data = modSafeCasts.NullToString(drAct["external_data1"], "");
                    this.picture.picture_size = modSafeCasts.NullToInteger(drAct["picture_size"], 0);
                    this.picture.thumbnails_created = modSafeCasts.NullToBoolean(drAct["thumbnails_created"]);
                }
                catch (Exception ex)
                {
                }
            }

            // is_visitor is forced to true whatever the row holds, and base.Fill reads the
            // inherited columns only after this class's own fields are set.
            this.is_visitor = true;
            base.Fill(drAct);
        }

        public string full_name()
        {
            // Joins the names as "last, first" and appends " mi." only when mi is non-empty, e.g.
            // last A, first B, mi C gives "A, B C."; null names become empty strings, so the comma
            // stays even when a name is missing.
            return Convert.ToString(modSafeCasts.NullToString(this.last_name, "") + ", " + modSafeCasts.NullToString(this.first_name, "") + (!string.IsNullOrEmpty(this.mi) ? " " + this.mi + "." : ""));
        }

        public override string GetSingularName()
        {
            return "Visitor";
        }

        public override string GetPluralName()
        {
            return "Visitors";
        }
    }
}
