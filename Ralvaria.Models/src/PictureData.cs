/*
 * Maps a picture row onto an object holding three image byte arrays plus a size, an employee
 * number and a user id. The three-flag constructor lets a caller skip loading any of the blobs,
 * while the plain Fill loads all three.
 */
using System;





using System.Data;

using System.Runtime.Serialization;


using Microsoft.VisualBasic;

namespace Ralvaria.Models
{
    [DataContract()]
    [ParentTable("pictures", "id ASC", "name")]
    public class PictureData : BaseData
    {
        [DataMember()]
        public Byte[] picture;
        [DataMember()]
        public Byte[] thumbnail;
        [DataMember()]
        public Byte[] tiny;
        [DataMember()]
        public bool thumbnails_created;
        [DataMember()]
        public int picture_size;
        [DataMember()]
        public string employee_no;
        [DataMember()]
        public int user_id;
        public PictureData() : base()
        {
        }

        public PictureData(DataRow dr) : base()
        {
            Fill(dr);
        }

        /// <summary>
        /// For example, passing false, true, true loads thumbnail and tiny but leaves picture null.
        /// </summary>
        public PictureData(DataRow dr, bool bpicture, bool bthumb, bool btiny) : base()
        {
            this.Fill(dr, bpicture, bthumb, btiny);
        }

        public override void Fill(DataRow dr)
        {
            this.Fill(dr, true, true, true);
        }

        /// <summary>
        /// Each blob is set to null before its check, so a skipped flag or a failed cast leaves
        /// null rather than data from an earlier fill of the same object.
        /// </summary>
        public void Fill(DataRow dr, bool bPicture = true, bool bThumbnail = true, bool bTiny = true)
        {
            base.Fill(dr);

            picture = null;
            if (bPicture && dr["picture"] != null)
            {
                // A database null comes back from the row as DBNull.Value, which passes the null
                // check but fails the byte[] cast; the empty catch then leaves the field null.
                try
                {
                    picture = (Byte[])dr["picture"];
                }
                catch (Exception)
                {

                }
            }

            thumbnail = null;
            if (bThumbnail && dr["thumbnail"] != null)
            {
                try
                {
                    thumbnail = (Byte[])dr["thumbnail"];
                }
                catch (Exception)
                {

                }
            }

            tiny = null;
            if (bTiny && dr["tiny"] != null)
            {
                try
                {
                    tiny = (Byte[])dr["tiny"];
                }
                catch (Exception)
                {

                }
            }
            // The scalar columns are read whatever the flags say.
            picture_size = modSafeCasts.NullToInteger(dr["picture_size"]);
            employee_no = modSafeCasts.NullToString(dr["employee_no"]);
            user_id = modSafeCasts.NullToInteger(dr["user_id"]);
            
        }

        public override string GetSingularName()
        {
            return "Picture";
        }

        public override string GetPluralName()
        {
            return "Pictures";
        }
    }
}
