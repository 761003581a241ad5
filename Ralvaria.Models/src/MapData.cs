/*
 * Turns one row of the maps table into a serializable map record. The row constructor calls Fill,
 * which runs base.Fill and then copies each map column, turning a null into an empty string or -1.
 * ToString returns the map name, and GetSingularName and GetPluralName give the labels for the
 * type.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
namespace Ralvaria.Models
{
    [ParentTable("maps", "created_at ASC", "name")]
    [DataContract()]
    public class MapData : BaseData
    {
        [DataMember()]
        public string name;

        [DataMember()]
        public string description;

        [DataMember()]
        public decimal height;

        [DataMember()]
        public decimal width;

        [DataMember()]
        public string google_map_json;

        [DataMember()]
        public string reference_points;

        [DataMember()]
        public string clockwise_rotation_to_north_alignment;

        [DataMember()]
        public decimal meters_per_pixel;

        [DataMember()]
        public byte[] ba_image;

        public MapData() : base()
        {
            
        }

        public MapData(System.Data.DataRow dr) : base()
        {
            // Calls the overridden Fill, so every map field is set from the row as soon as the
            // object is built.
            this.Fill(dr);
        }

        public override string ToString()
        {
            // Returns null for a MapData built without Fill whose name was never set, because Fill
            // turns a null name column into "".
            return name;
        }

        public override void Fill(System.Data.DataRow dr)
        {
            base.Fill(dr);
            this.name = modSafeCasts.NullToString(dr["name"],"");
            this.description = modSafeCasts.NullToString(dr["description"],"");
            // Read as decimals, so fractional values are kept.
            this.height = (decimal)modSafeCasts.NullToDouble(dr["height"],-1);
            // Width follows the same rule as height, so -1 means the size is missing, not a real
            // dimension.
            this.width = (decimal)modSafeCasts.NullToDouble(dr["width"],-1);
            this.google_map_json = modSafeCasts.NullToString(dr["google_map_json"],"");
            this.reference_points = modSafeCasts.NullToString(dr["reference_points"],"");
            this.clockwise_rotation_to_north_alignment = modSafeCasts.NullToString(dr["clockwise_rotation_to_north_alignment"],"");
            // A fractional scale, for example 0.25 m per pixel, is kept as is. A null column gives -1.
            this.meters_per_pixel = (decimal)modSafeCasts.NullToDouble(dr["meters_per_pixel"],-1);


            // Reset first, so filling again from a row with a null image clears any image left by
            // an earlier Fill.
            ba_image = null;
            // Any value that is not a byte array leaves ba_image null rather than failing the
            // whole Fill.
            if (dr["ba_image"] != null && dr["ba_image"] != DBNull.Value)
            {
                try
                {
                    ba_image = (byte[])dr["ba_image"];
                }
                catch (Exception ex)
                {
                    ba_image = null;
                }
            }
        }

        public override string GetSingularName()
        {
            return "Map";
        }

        public override string GetPluralName()
        {
            return "Maps";
        }
    }
}
