/*
 * Holds one named summary for a map view, listed in display_order: a SQL query, a separate web
 * variant of it, a hazard flag, a colour and an optional child view. Fill never sets
 * query_result_value, so it stays null until something assigns it. GetCountQueryFromSummaryQuery
 * turns query_sql into a row-count query for this summary's map view.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using Microsoft.VisualBasic;
namespace Ralvaria.Models
{
    [ParentTable("map_view_summaries", "display_order ASC", "name")]
    [DataContract()]
    public class MapViewSummaryData : BaseData
    {

        [DataMember()]
        public int map_view_id;
        [DataMember()]
        public string name;
        [DataMember()]
        public string query_sql;
        [DataMember()]
        public string query_sql_web;
        [DataMember()]
        public Boolean is_hazard_condition;
        [DataMember()]
        public int color;
        [DataMember()]
        public int child_map_view_id;

        [DataMember()]
        public int display_order;

        [FieldNotSynchronized(useInSDK = false)]
        [DataMember()]
        public string query_result_value;


        public MapViewSummaryData():base()
        {
            this.map_view_id = -1;
            this.name = "";
            this.query_sql = "";
            this.query_sql_web = "";
            this.is_hazard_condition = false;
            this.color = 0;
            this.child_map_view_id = -1;
            this.display_order = 0;
            this.query_result_value = null;

        }

        /// <summary>
        /// Sets the same defaults as the parameterless constructor, then Fill overwrites every
        /// field except query_result_value.
        /// </summary>
        public MapViewSummaryData(System.Data.DataRow dr) : base()
        {
            this.map_view_id = -1;
            this.name = "";
            this.query_sql = "";
            this.query_sql_web = "";
            this.is_hazard_condition = false;
            this.color = 0;
            this.child_map_view_id = -1;
            this.display_order = 0;
            this.query_result_value = null;

            this.Fill(dr);
        }

        public override void Fill(System.Data.DataRow dr)
        {
            base.Fill(dr);
            this.map_view_id = modSafeCasts.NullToInteger(dr["map_view_id"],-1);
            this.name = modSafeCasts.NullToString(dr["name"],"");
            this.query_sql = modSafeCasts.NullToString(dr["query_sql"],"");
            this.query_sql_web = modSafeCasts.NullToString(dr["query_sql_web"],"");
            this.is_hazard_condition = modSafeCasts.NullToBoolean(dr["is_hazard_condition"]);
            // A null color or display_order becomes -1 here, while both constructors start them at
            // 0.
            this.color = modSafeCasts.NullToInteger(dr["color"],-1);
            this.child_map_view_id = modSafeCasts.NullToInteger(dr["child_map_view_id"],-1);
            this.display_order = modSafeCasts.NullToInteger(dr["display_order"], -1);
        }

        public override string GetSingularName()
        {
            return "Map View Summary";
        }

        public override string GetPluralName()
        {
            return "Map View Summaries";
        }

        public override string ToString()
        {
            // Example: display_order 2 and name "Evacuated" give "2:Evacuated".
            return this.display_order.ToString() + ":" + this.name;
        }


        /// <summary>
        /// Builds the count in three steps: clean the spacing, put in the view id, then wrap the
        /// query. Example: map_view_id 5 and "SELECT user_id FROM t WHERE v=REPLACE_MAP_VIEW_ID"
        /// give "SELECT COUNT(*) FROM (SELECT DISTINCT * FROM (SELECT user_id FROM t WHERE v=5))".
        /// </summary>
        public string GetCountQueryFromSummaryQuery()
        {
            var sql = query_sql;
            // Character 160 is the non-breaking space; each one is replaced with a normal space
            // before the text is used as SQL.
            if (sql.Contains(Strings.ChrW(160).ToString()))
                sql = sql.Replace(Strings.ChrW(160).ToString(), " ");

            // Every REPLACE_MAP_VIEW_ID token becomes this summary's own map_view_id.
            sql = sql.Replace("REPLACE_MAP_VIEW_ID", map_view_id.ToString());

            // SELECT DISTINCT drops duplicate rows, so the count is of distinct rows only.
            return "SELECT COUNT(*) FROM (SELECT DISTINCT * FROM (" + sql + "))";
        }
    }
}
