/*
 * Maps one door row onto a serializable object holding a name, two zone ids, entry and exit reader
 * ids, a GPS location and radius, and badge and printer ids. Fill copies the door's own columns
 * first and calls BaseData.Fill last, the reverse of the order most sibling models use.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models {
    [ParentTable("doors", "name ASC", "name")]
    [DataContract]
    public class DoorData : BaseData {
        [DataMember]
        public string paired_external_data;
        [NotEmpty, MaxStringLength(max_length = 255), NotDuplicate]
        [DataMember]
        public string name;
        [DataMember]
        public bool access_direction;
        /// <summary>
        /// Fill never reads the four name fields, so they stay null unless assigned outside this
        /// class, even when the row carries those names.
        /// </summary>
        [FieldNotSynchronized, DataMember]
        public string zone_start_name;
        [FieldNotSynchronized,DataMember]
        public string zone_end_name;
        [DataMember, FieldNotSynchronized]
        public string external_entry_reader_name;
        [DataMember, FieldNotSynchronized]
        public string external_exit_reader_name;
        [NotEmpty, DataMember]
        public int zone_1_id;
        [NotEmpty,DataMember]
        public int zone_2_id;
        [DataMember]
        public int external_entry_reader_id;
        [DataMember]
        public int external_exit_reader_id;
        [DataMember]
        public string external_data_2;
        [DataMember]
        public string gps_location;
        [DataMember]
        public int gps_radius;
        [DataMember, FieldNotSynchronized(useInSDK = true)]
        public int badge_id;
        [DataMember, FieldNotSynchronized]
        public int printer_id;

        public DoorData() { }

        /// <summary>
        /// Each column is read by name, and the DataRow indexer throws if a column is missing. A
        /// row lacking any of these twelve columns stops Fill before base.Fill runs, which leaves
        /// the object partly filled.
        /// </summary>
        public override void Fill(DataRow drAct) {
            paired_external_data = modSafeCasts.NullToString(drAct["paired_external_data"]);
            name = modSafeCasts.NullToString(drAct["name"]);
            access_direction = modSafeCasts.NullToBoolean(drAct["access_direction"]);
            zone_1_id = modSafeCasts.NullToInt(drAct["zone_1_id"]);
            zone_2_id = modSafeCasts.NullToInt(drAct["zone_2_id"]);
            external_entry_reader_id = modSafeCasts.NullToInt(drAct["external_entry_reader_id"]);
            external_exit_reader_id = modSafeCasts.NullToInt(drAct["external_exit_reader_id"]);
            external_data_2 = modSafeCasts.NullToString(drAct["external_data_2"]);
            badge_id = modSafeCasts.NullToInteger(drAct["badge_id"]);
            printer_id = modSafeCasts.NullToInteger(drAct["printer_id"]);
            gps_location = modSafeCasts.NullToString(drAct["gps_location"]);
            gps_radius = modSafeCasts.NullToInteger(drAct["gps_radius"]);
            base.Fill(drAct);
        }
        /// <summary>
        /// Fill is virtual, so a subclass override runs from this constructor before the subclass
        /// constructor body does.
        /// </summary>
        public DoorData(DataRow drAct) {
            Fill(drAct);
        }

        public override string ToString() {
            return name;
        }

        public override string GetSingularName() {
            return "Door";
        }
        public override string GetPluralName() {
            return "Doors";
        }
    }
}
