/*
 * Maps a udfs row to a named record, sorted by name. Fill reads the name column after the base
 * fields.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("udfs", "name ASC", "name")]
    [DataContract]
    public class UDFData : BaseData
    {
        /// <summary>
        /// The name must be present and unique across udfs.
        /// </summary>
        [DataMember, NotEmpty, NotDuplicate]
        public string name;

        public UDFData() : base() { }

        public UDFData(DataRow dr) : base()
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
            // The display names spell the abbreviation out, while the class and table keep the
            // short form.
            return "User Defined Field";
        }

        public override string GetPluralName()
        {
            return "User Defined Fields";
        }
    }
}
