/*
 * Defines serializable records for login-to-NTID links, user-to-vehicle-type links, validation
 * messages, vehicles and vehicle types, each tied to a table by its ParentTable attribute. Every
 * class overrides Fill to run base.Fill first and then copy its own columns out of a DataRow
 * through modSafeCasts. Where a class has a DataRow constructor, that constructor only delegates
 * to Fill. The ToString, GetSingularName and GetPluralName overrides supply display text for the
 * classes that define them.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("logins_ntids", "created_at ASC", "name")]
    [DataContract]
    public class LoginsNTIDsData : BaseData
    {
        [DataMember] public int login_id;
        [DataMember] public string ntid;
        [DataMember] public string sid;

        public LoginsNTIDsData()
        {

        }

        /// <summary>
        /// Lets a record be built straight from a query row by running the same Fill used for
        /// reloading.
        /// </summary>
        public LoginsNTIDsData(DataRow dr)
        {
            Fill(dr);
        }

        public override void Fill (DataRow dr)
        {
            base.Fill(dr);

			// -1 is the fallback value handed to the cast helper for login_id, and the same
			// fallback is used for every integer column read in this file.
			login_id = modSafeCasts.NullToInteger(dr["login_id"], -1);
			ntid = modSafeCasts.NullToString(dr["ntid"]);
			sid = modSafeCasts.NullToString(dr["sid"]);
        }

        public override string GetSingularName()
        {
            return "Login NTID";
        }

        public override string GetPluralName()
        {
            return "Login NTIDs";
        }
    }

    [ParentTable("users_vehicle_types", "", "name")]
    [DataContract]
    public class UserVehicleTypeData : BaseData
    {
        [DataMember]
        public int user_id;
        [DataMember]
        public int vehicle_type_id;

        public UserVehicleTypeData()
        {

        }

        /// <summary>
        /// Only the two link ids are read here, each with -1 as its fallback.
        /// </summary>
        public override void Fill(DataRow dr)
        {
            base.Fill(dr);

            user_id = modSafeCasts.NullToInt(dr["user_id"], -1);
            vehicle_type_id = modSafeCasts.NullToInt(dr["vehicle_type_id"], -1);
        }
    }

    [ParentTable("validation_messages", "message ASC", "name")]
    [DataContract]
    public class ValidationMessageData : BaseData
    {
        [NotEmpty]
        [DataMember] public string message_id;
        [NotEmpty]
        [DataMember] public string message;

        public ValidationMessageData()
        {

        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);

            // message is read before message_id; the order has no effect because each field comes
            // from its own column.
            message = modSafeCasts.NullToString(dr["message"]);
            message_id = modSafeCasts.NullToString(dr["message_id"]);
        }

        /// <summary>
        /// The message text, not its id, is the display text for this record.
        /// </summary>
        public override string ToString()
        {
            return this.message;
        }

        public override string GetSingularName()
        {
            return "Validation Message";
        }

        public override string GetPluralName()
        {
            return "Validation Messages";
        }
    }

    [ParentTable("vehicles", "name ASC", "name")]
    [DataContract]
    public class VehicleData : BaseData
    {
        [NotEmpty]
        [NotDuplicate]
        [DataMember] public string name;
        /// <summary>
        /// Holds the id of a vehicle type record, read with -1 as the fallback.
        /// </summary>
        [DataMember] public int vehicle_type_id;
        [DataMember] public string tag_no;
        [DataMember] public string invalid;
        [DataMember] public string company_name;
        [DataMember] public string license_plate;
        [DataMember] public string vehicle_id_number;
        [DataMember] public string external_data_2;

        public VehicleData()
        {

        }

        public VehicleData(DataRow dr)
        {
            Fill(dr);
        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);

            // Each string column goes through NullToString, so the assignment order here does not
            // matter.
            name = modSafeCasts.NullToString(dr["name"]);
            vehicle_type_id = modSafeCasts.NullToInteger(dr["vehicle_type_id"], -1);
            license_plate = modSafeCasts.NullToString(dr["license_plate"]);
            vehicle_id_number = modSafeCasts.NullToString(dr["vehicle_id_number"]);
            tag_no = modSafeCasts.NullToString(dr["tag_no"]);
            invalid = modSafeCasts.NullToString(dr["invalid"]);
            company_name = modSafeCasts.NullToString(dr["company_name"]);
            external_data_2 = modSafeCasts.NullToString(dr["external_data_2"]);
        }

        /// <summary>
        /// Uses name as the label unless it is null, empty or whitespace, in which case
        /// license_plate is returned as it is, even if that is blank too. For example, name "  "
        /// with license_plate "AB-123" gives "AB-123".
        /// </summary>
        public override string ToString()
        {
            string sLabel = this.name;
            if (string.IsNullOrWhiteSpace(sLabel))
                sLabel = license_plate;

            return sLabel;
        }
    }

    [ParentTable("vehicle_types", "name ASC", "name")]
    [DataContract]
    public class VehicleTypeData : BaseData
    {
        [NotEmpty]
        [NotDuplicate]
        [DataMember]
        public string name;
        
        public VehicleTypeData()
        {

        }

        public override void Fill(DataRow dr)
        {
            base.Fill(dr);

            name = modSafeCasts.NullToString(dr["name"]);
        }

        /// <summary>
        /// Returns the stored name unchanged, so a type with no name shows whatever NullToString
        /// produced for it.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
