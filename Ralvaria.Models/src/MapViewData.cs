/*
 * Describes one named view that links a map id to a muster site id; it is loaded from a DataRow
 * and labelled by its name.
 */
using System.Data;
using System.Runtime.Serialization;
namespace Ralvaria.Models
{
    [ParentTable("map_views", "name ASC", "name")]
    [DataContract()]
    public class MapViewData : BaseData
    {
        [DataMember()]
        public string name;

        [DataMember()]
        public int map_id;

        [DataMember()]
        public int muster_site_id;

        public MapViewData() : base()
        {
            
        }

        public MapViewData(System.Data.DataRow dr) : base()
        {
            this.Fill(dr);
        }

        /// <summary>
        /// Base fields are filled first; a null map_id or muster_site_id becomes -1 and a null name
        /// becomes an empty string.
        /// </summary>
        public override void Fill(System.Data.DataRow dr)
        {
            base.Fill(dr);
            this.name = modSafeCasts.NullToString(dr["name"],"");
            this.map_id = modSafeCasts.NullToInteger(dr["map_id"],-1);
            this.muster_site_id = modSafeCasts.NullToInteger(dr["muster_site_id"],-1);
        }

        public override string GetSingularName()
        {
            return "Map View";
        }
        public override string GetPluralName()
        {
            return "Map Views";
        }
        /// <summary>
        /// Returns name directly, so a view made with the parameterless constructor and never
        /// filled gives null.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
