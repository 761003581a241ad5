/*
 * Describes one item placed on a map view: the kind of record it points at (record_type plus
 * record_id), its position, size, stacking order, colours, an optional polygon outline stored as
 * JSON, and an optional nested child view. Fill copies each column, using -1 for null numbers and
 * an empty string for null text. RecordData is never loaded from the row; when something attaches
 * the referenced record, ToString appends that record's text to the label.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.Serialization;
using Microsoft.VisualBasic;
using static Ralvaria.Models.BaseData;
namespace Ralvaria.Models
{
    [ParentTable("map_view_objects", "created_at ASC", "name")]
    [DataContract()]
    public class MapViewObjectData:BaseData
    {
        /// <summary>
        /// Not a DataMember and excluded from sync, so it is not part of the stored or serialized
        /// data; in this class it only feeds the label built in ToString.
        /// </summary>
        [FieldNotSynchronized()]
        public BaseData RecordData;

        [DataMember()]
        public int map_view_id;

        /// <summary>
        /// record_type stores one of these as a plain int; SummaryQuery is 99, not the next number
        /// after DoorRecord.
        /// </summary>
        public enum RecordType
        {
            ZoneRecord = 0,
            ReaderRecord = 1,
            FinishMusterRecord = 2,
            MusterReaderRecord = 3,
            MusterSiteMissing = 4,
            MusterSiteScanned = 5,
            DoorRecord = 6,
            SummaryQuery = 99
        }

        [DataMember()]
        public int record_type;
        [DataMember()]
        public int record_id;

        /// <summary>
        /// When true, ToString shows the map_loc_x/map_loc_y pair; when false, it shows GPS instead
        /// of coordinates.
        /// </summary>
        [DataMember()]
        public Boolean fixed_location;

        [DataMember()]
        public int map_loc_x;
        [DataMember()]
        public int map_loc_y;

        //so we can differentiate between multiple readers in odd cases
        [DataMember()]
        public string name;

        [DataMember()]
        public Boolean exclude_from_details;

        [DataMember()]
        public int height;
        [DataMember()]
        public int width;
        [DataMember()]
        public int z_order;
        [DataMember()]
        public int foreColor;
        [DataMember()]
        public int backColor;

        //used to store a list of Point objects
        [DataMember()]
        public String polygon_json;

        [DataMember()]
        public int child_map_view_id;

        public MapViewObjectData(): base()
        {

        }

        public MapViewObjectData(System.Data.DataRow dr): base()
        {
            this.Fill(dr);
        }

        /// <summary>
        /// A null record_type becomes -1, which matches no RecordType, so ToString then takes the
        /// unknown branch.
        /// </summary>
        public override void Fill(System.Data.DataRow dr)
        {
            base.Fill(dr);
            this.name = modSafeCasts.NullToString(dr["name"],"");
            this.map_view_id = modSafeCasts.NullToInteger(dr["map_view_id"],-1);
            this.record_type = modSafeCasts.NullToInteger(dr["record_type"],-1);
            this.record_id = modSafeCasts.NullToInteger(dr["record_id"],-1);
            this.fixed_location = modSafeCasts.NullToBoolean(dr["fixed_location"]);
            this.exclude_from_details = modSafeCasts.NullToBoolean(dr["exclude_from_details"]); 

            this.map_loc_x = modSafeCasts.NullToInteger(dr["map_loc_x"], -1);
            this.map_loc_y = modSafeCasts.NullToInteger(dr["map_loc_y"],-1);

            this.height = modSafeCasts.NullToInteger(dr["height"],-1);
            this.width = modSafeCasts.NullToInteger(dr["width"],-1);
            this.z_order = modSafeCasts.NullToInteger(dr["z_order"],-1);
            this.foreColor = modSafeCasts.NullToInteger(dr["foreColor"],-1);
            this.backColor = modSafeCasts.NullToInteger(dr["backColor"],-1);
            this.polygon_json = modSafeCasts.NullToString(dr["polygon_json"],"");
            this.child_map_view_id = modSafeCasts.NullToInteger(dr["child_map_view_id"], -1);   //allows nesting of map views
        }

        public override string GetSingularName()
        {
            return "Map View Object";
        }

        public override string GetPluralName()
        {
            return "Map View Objects";
        }

        /// <summary>
        /// Only Reader, Zone and Muster Reader records get a full label. Any other type, including
        /// Door, FinishMuster, the MusterSite values and SummaryQuery, gets the unknown label
        /// without position or record text. Example: name "North", record_type 1, record_id 7,
        /// fixed at (120,45), with RecordData text "Gate" gives "North Reader:7 (120,45) - Gate".
        /// </summary>
        public override string ToString()
        {
            string label;
            // This stays empty unless RecordData is attached; otherwise it is " - " plus the
            // record's own text.
            String recDescription = "";
            if (RecordData != null)
                recDescription = " - " + RecordData.ToString();

            string namePrefix = "";
            // A blank or whitespace-only name adds no prefix; any other name is followed by one
            // space.
            if (!string.IsNullOrWhiteSpace(name))
                namePrefix = name + " ";

            if (record_type == (int)MapViewObjectData.RecordType.ReaderRecord)
                label = namePrefix + "Reader:" + record_id.ToString() + (fixed_location ? " (" + map_loc_x + "," + map_loc_y + ")" : " GPS") + recDescription;
            else if (record_type == (int)MapViewObjectData.RecordType.ZoneRecord)
                label = namePrefix + "Zone:" + record_id.ToString() + (fixed_location ? " (" + map_loc_x + "," + map_loc_y + ")" : " GPS") + recDescription;
            else if (record_type == (int)MapViewObjectData.RecordType.MusterReaderRecord)
                label = namePrefix + "Muster Reader:" + record_id.ToString()+ (fixed_location ? " (" + map_loc_x + "," + map_loc_y + ")" : " GPS") + recDescription;
            else
                label = namePrefix + "Unknown Record Type: " + record_id.ToString();
            return label;
        }
    }
}
