/*
 * Maps a badge_printers row onto a data contract holding a name, a description and printer
 * information kept as one serialized string. The DataRow constructor runs Fill, which loads the
 * base columns before the three printer columns.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("badge_printers", "name ASC", "name")]
    [DataContract]
    public class BadgePrinterData : BaseData
    {
		
		[DataMember] public string name;
        [DataMember] public string description;
        [DataMember] public string serialized_printerinfo;

        public BadgePrinterData() : base()
        {

        }
        public BadgePrinterData(DataRow dr) : base()
        {
            Fill(dr);
        }
        public override void Fill(DataRow drReader)
        {
            base.Fill(drReader);
            name = modSafeCasts.NullToString(drReader["name"], "");
            description = modSafeCasts.NullToString(drReader["description"], "");
            // The printer information stays raw text; nothing here parses it.
            serialized_printerinfo = modSafeCasts.NullToString(drReader["serialized_printerinfo"], "");
        }

        /// <summary>
        /// No ToString override exists, so text display falls back to the type name.
        /// </summary>
        public override string GetSingularName()
        {
            return "Badge Printer";
        }

        public override string GetPluralName()
        {
            return "Badge Printers";
        }
    }
}
