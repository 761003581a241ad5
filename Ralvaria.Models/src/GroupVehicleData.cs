/*
 * Links a group to a vehicle as one groups_vehicles row, with an extra text column and optional
 * activation and expiration dates. Fill reads the two ids with -1 as the fallback argument, after
 * base.Fill handles the shared columns.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("groups_vehicles", "created_at ASC", "name")]
    [DataContract]
    public class GroupVehicleData : BaseData
    {
        [DataMember]
        public int group_id;

        [DataMember]
        public int vehicle_id;

        [DataMember]
        public string external_data_2;

        [DataMember]
        public DateTime? activation_date;

        [DataMember]
        public DateTime? expiration_date;

        public GroupVehicleData() { }

        public GroupVehicleData(DataRow dr)
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
            group_id = modSafeCasts.NullToInteger(dr["group_id"], -1);
            vehicle_id = modSafeCasts.NullToInteger(dr["vehicle_id"], -1);
            external_data_2 = modSafeCasts.NullToString(dr["external_data_2"], "");
            // Both dates are DateTime? fields, so a link may have no activation bound, no
            // expiration bound, or neither.
            activation_date = modSafeCasts.NullToNothingDate(dr["activation_date"]);
            expiration_date = modSafeCasts.NullToNothingDate(dr["expiration_date"]);
        }

        public override string GetSingularName() { return "Group/Vehicle"; }
        public override string GetPluralName() { return "Groups/Vehicles"; }
    }
}
