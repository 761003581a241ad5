/*
 * Holds one badge_layouts row as a serializable data contract: a name, margins, orientation, page
 * size, layout data, two query strings and an integer type. The DataRow constructor runs Fill,
 * which loads the shared base columns first and then each layout column, so every column it names
 * must exist in the row.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("badge_layouts", "name ASC", "name")]
    [DataContract]
    public class BadgeLayoutData : BaseData
    {
		[DataMember] public string name;
        [DataMember] public double top_margin;
        [DataMember] public double left_margin;
        [DataMember] public bool landscape;
        [DataMember] public double page_width;
        [DataMember] public double page_height;
        [DataMember] public string badge_data;
        [DataMember] public string query_string;
        [DataMember] public string query_string_client;
        [DataMember] public int type;

        public BadgeLayoutData() : base()
        {

        }
        /// <summary>
        /// Fill is virtual, so an override in a further subclass runs here before that subclass's
        /// own constructor body.
        /// </summary>
        public BadgeLayoutData(DataRow drAct) : base()
        {
            Fill(drAct);
        }
        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
            name = modSafeCasts.NullToString(dr["name"], "");
            // Null margins and page sizes become 0.0; landscape goes through NullToBoolean with no
            // explicit fallback.
            top_margin = modSafeCasts.NullToDouble(dr["top_margin"], 0.0);
            left_margin = modSafeCasts.NullToDouble(dr["left_margin"], 0.0);
            landscape = modSafeCasts.NullToBoolean(dr["landscape"]);
            page_width = modSafeCasts.NullToDouble(dr["page_width"], 0.0);
            page_height = modSafeCasts.NullToDouble(dr["page_height"], 0.0);
            badge_data = modSafeCasts.NullToString(dr["badge_data"], "");
            query_string = modSafeCasts.NullToString(dr["query_string"], "");
            query_string_client = modSafeCasts.NullToString(dr["query_string_client"], "");
            // A null type becomes -1 rather than 0.
            type = modSafeCasts.NullToInteger(dr["type"], -1);
        }

        public override string ToString()
        {
            // Gives "" after Fill when the column was null, and null on an object built with the
            // empty constructor.
            return name;
        }
		
        public override string GetSingularName()
        {
            return "Badge Layout";
        }

        public override string GetPluralName()
        {
            return "Badge Layouts";
        }
    }
}
