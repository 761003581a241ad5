/*
 * Models one zones row. The DataRow constructor sets the flag defaults and then calls Fill, which
 * after base.Fill reads each column and turns nulls into empty strings, false or INVALID_ID.
 * zone_occupancy is the only optional column. ToString returns name for display.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("zones", "name ASC", "name")]
    [DataContract]
    public class ZoneData : BaseData
    {
        /// <summary>
        /// By its attributes, name is required, unique and limited to 255 characters.
        /// </summary>
        [NotEmpty]
        [NotDuplicate]
        [MaxStringLength(max_length = 255)]
        [DataMember] public string name;
        [DataMember] public string description;
        [DataMember] public bool zone_outside;
        [DataMember] public bool is_muster_point;
        [DataMember] public bool is_hazard_area;
        [FieldNotSynchronized(useInSDK = true)] [DataMember] public int parent_zone_id;
        [FieldNotSynchronized] [DataMember] public int zone_occupancy;
        [DataMember] public string external_data_2;
        [DataMember] public string external_data_3;

        public ZoneData()
        {
            zone_outside = false;
            is_muster_point = false;
            is_hazard_area = true;
            this.zone_outside = true;
            this.is_muster_point = true;
            this.is_hazard_area = true;
            zone_occupancy = 0;
            // parent_zone_id starts at INVALID_ID (-1), the same value Fill assigns when the
            // column is null.
            parent_zone_id = modSafeCasts.INVALID_ID;
        }

        public ZoneData(DataRow dr) : base()
        {
            zone_outside = false;
            is_muster_point = false;
            is_hazard_area = true;
            this.Fill(dr);
        }


        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
            this.name = modSafeCasts.NullToString(dr["name"], "");
            this.description = modSafeCasts.NullToString(dr["description"], "");
            this.zone_outside = modSafeCasts.NullToBoolean(dr["zone_outside"]);
            this.is_muster_point = modSafeCasts.NullToBoolean(dr["is_muster_point"]);
            this.is_hazard_area = modSafeCasts.NullToBoolean(dr["is_hazard_area"]);
            // Columns.Contains guards the one column a row may lack: when it is absent,
            // zone_occupancy keeps its earlier value (0 for a new object), whereas a present but
            // null value gives INVALID_ID (-1).
            if (dr.Table.Columns.Contains("zone_occupancy"))
            {
                this.zone_occupancy = modSafeCasts.NullToInteger(dr["zone_occupancy"], modSafeCasts.INVALID_ID);
            }
            // Every other column is indexed directly, so the row must contain it or the DataRow
            // indexer throws.
            this.parent_zone_id = modSafeCasts.NullToInteger(dr["parent_zone_id"], modSafeCasts.INVALID_ID);
            this.external_data_2 = modSafeCasts.NullToString(dr["external_data_2"], "");
            this.external_data_3 = modSafeCasts.NullToString(dr["external_data_3"], "");
        }

        public override string ToString()
        {
            return this.name;
        }

        public override string GetSingularName()
        {
            return "Zone";
        }

        public override string GetPluralName()
        {
            return "Zones";
        }
    }
}
