/*
 * Records the processing result for one picture: the picture and user ids, an embedding stored as
 * raw bytes, and a numeric status with explanatory text. Fill reads the id and status columns as
 * text and converts them to integers, and copies the embedding only when the column holds a byte
 * array.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
namespace Ralvaria.Models
{
    [ParentTable("picture_embeddings", "created_at ASC", "name")]
    [DataContract()]
    public class PictureEmebddingData:BaseData
    {
        [DataMember()]
        public int picture_id;

        [DataMember()]
        public int user_id;

        /// <summary>
        /// status stores one of these as an int; Other is -1 rather than the next number in
        /// sequence.
        /// </summary>
        public enum EmbeddingResultPossibilities
        {
            Unprocessed = 0,
            Success = 1,
            ImageTooSmall = 2,
            NoFaceFound = 3,
            BadImageFormat = 4,
            NoUserAssociated = 5,
            Other = -1
        }

        [DataMember()]
        public byte[] embedding;


        [DataMember()]
        public int status;

        [DataMember()]
        public string status_text;

        public PictureEmebddingData() : base()
        {
            
        }

        public PictureEmebddingData(System.Data.DataRow dr) : base()
        {
            this.Fill(dr);
        }

        public override void Fill(System.Data.DataRow dr)
        {
            base.Fill(dr);

            // Each number is read as text and then converted with the Visual Basic conversion
            // routine. A null user_id or status becomes 0, while a null picture_id becomes an
            // empty string, which has no numeric fallback.
            picture_id = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(modSafeCasts.NullToString(dr["picture_id"],""));
            user_id = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(modSafeCasts.NullToString(dr["user_id"],"0"));
            status = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(modSafeCasts.NullToString(dr["status"],"0"));
            status_text = modSafeCasts.NullToString(dr["status_text"],"");

            embedding = null;
            // The embedding stays null when the column is DBNull, and also when its value is not a
            // byte array, because the failed cast is caught.
            if (dr["embedding"] != null && dr["embedding"] != DBNull.Value)
            {
                try
                {
                    embedding = (byte[])dr["embedding"];
                }
                catch (Exception ex)
                {
                    embedding = null;
                }
            }
        }

        public override string GetSingularName()
        {
            return "Embedding";
        }

        public override string GetPluralName()
        {
            return "Embeddings";
        }
    }

}
