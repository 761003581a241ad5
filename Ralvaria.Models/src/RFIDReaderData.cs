/*
 * Maps an rfid_readers row to a record holding just a name, sorted by name. Fill reads that column
 * after the base fields.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("rfid_readers", "name ASC", "name")]
    [DataContract]
    public class RFIDReaderData : BaseData
    {
        /// <summary>
        /// The name must not be empty, but nothing marks it NotDuplicate, so two readers may share
        /// a name.
        /// </summary>
        [DataMember, NotEmpty]
        public string name;

        public RFIDReaderData() : base() { }

        public RFIDReaderData(DataRow dr) : base()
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
            return "RFID Reader";
        }

        public override string GetPluralName()
        {
            return "RFID Readers";
        }
    }
}
