/*
 * Holds the stored settings of one reader as a data-contract object and builds it from a DataRow.
 * Each constructor first seeds the ids with -1 and several strings with empty text. The row
 * constructors then call Fill, which overwrites those seeds from named columns. The two-argument
 * Fill runs the one-argument Fill and then, only when asked, reads four runtime columns that the
 * basic Fill leaves alone. ToString, GetSingularName and GetPluralName return display text.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("readers", "name ASC", "name")]
    [DataContract]
    public class ReaderData : BaseData
    {
        /// <summary>
        /// The parameterless constructor does not seed this field, so it stays null until Fill
        /// runs; ToString returns it as is.
        /// </summary>
        [DataMember]
        [MaxStringLength(max_length = 255)]
        [NotEmpty]
        public string name;
        [DataMember]
        [NotEmpty]
        public int door_id;
        [DataMember]
        public int zone_id;
        [DataMember]
        public int rfid_reader_id;
        [DataMember]
        public string guid;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public DateTime last_synced_at;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public string last_sync_version;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public string last_ip_address;
        [DataMember]
        [NotEmpty]
        public int profile_id;
        [DataMember]
        public string external_data_2;
        [DataMember]
        public string external_data_3;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public int card_and_pin_mode;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public string timezone_info;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public bool daylight_savings;
        /// <summary>
        /// This field and the next three are read only by the two-argument Fill with
        /// bFillAdditionalData true. Otherwise they keep their type defaults of 0 or null.
        /// </summary>
        [DataMember]
        [FieldNotSynchronized()]
        public int current_user_id;
        [DataMember]
        [FieldNotSynchronized()]
        public int inactivity_time;
        [DataMember]
        [FieldNotSynchronized()]
        public string last_checked_in_at;
        [DataMember]
        [FieldNotSynchronized()]
        public string logged_in_user_name;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public string freedom_name;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public string freedom_key;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public string freedom_ip;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public string freedom_port;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public string freedom_success;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public string freedom_response_type;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public bool freedom_relay_sense;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public bool freedom_debug;
        [DataMember]
        [FieldNotSynchronized()]
        public bool freedom_enqueue_requests;
        [DataMember]
        [FieldNotSynchronized()]
        public bool switch_to_muster;
        [DataMember]
        [FieldNotSynchronized()]
        public bool muster_mode;
        [DataMember]
        [FieldNotSynchronized()]
        public bool server_reader;
        [DataMember]
        [FieldNotSynchronized()]
        public bool external_reader;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public bool enable_same_zone_entry;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public int rfid_entry_mode;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public int antenna_port;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public int external_muster_reader_id;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public bool is_external_muster_reader;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public int muster_to_zone;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public string id_scan_license;
        [DataMember]
        [FieldNotSynchronized(useInSDK = true)]
        public string credential;
        /// <summary>
        /// No Fill reads this flag or clear_credential, so after loading from a row both stay
        /// false.
        /// </summary>
        [DataMember]
        [FieldNotSynchronized()]
        public bool update_credential;
        [DataMember]
        [FieldNotSynchronized()]
        public bool clear_credential;

        /// <summary>
        /// Seeds the ids with -1 and most text fields with empty strings. name, timezone_info,
        /// id_scan_license and the external_data fields are not seeded and stay null.
        /// </summary>
        public ReaderData()
            : base()
        {
            this.door_id = -1;
            this.zone_id = -1;
            this.rfid_reader_id = -1;
            this.guid = "";
            this.last_sync_version = "";
            this.last_ip_address = "";
            this.profile_id = -1;
            this.card_and_pin_mode = 0;
            this.freedom_name = "";
            this.freedom_key = "";
            this.freedom_ip = "";
            this.freedom_port = "";
            this.freedom_success = "";
            this.freedom_response_type = "";
            this.credential = "";
            this.door_id = -1;
        }

        /// <summary>
        /// Applies the same seeds as the parameterless constructor before Fill, and any column Fill
        /// reads overwrites them. The row must contain every column that Fill names, because the
        /// DataRow indexer throws ArgumentException for an unknown column name.
        /// </summary>
        public ReaderData(System.Data.DataRow drReader)
        {
            this.door_id = -1;
            this.zone_id = -1;
            this.rfid_reader_id = -1;
            this.guid = "";
            this.last_sync_version = "";
            this.last_ip_address = "";
            this.profile_id = -1;
            this.card_and_pin_mode = 0;
            this.freedom_name = "";
            this.freedom_key = "";
            this.freedom_ip = "";
            this.freedom_port = "";
            this.freedom_success = "";
            this.freedom_response_type = "";
            this.credential = "";
            this.Fill(drReader);
        }

        /// <summary>
        /// Uses the same seeding, then calls the two-argument Fill. Pass true only when the row
        /// also carries current_user_id, inactivity_time, last_checked_in_at and
        /// logged_in_user_name.
        /// </summary>
        public ReaderData(System.Data.DataRow drReader, bool bFillAdditionalData)
        {
            this.door_id = -1;
            this.zone_id = -1;
            this.rfid_reader_id = -1;
            this.guid = "";
            this.last_sync_version = "";
            this.last_ip_address = "";
            this.profile_id = -1;
            this.card_and_pin_mode = 0;
            this.freedom_name = "";
            this.freedom_key = "";
            this.freedom_ip = "";
            this.freedom_port = "";
            this.freedom_success = "";
            this.freedom_response_type = "";
            this.credential = "";
            this.Fill(drReader, bFillAdditionalData);
        }

        /// <summary>
        /// Base fields come first through base.Fill, then each column below is copied, with -1 as
        /// the integer fallback and empty text as the string fallback. Booleans and last_synced_at
        /// go through helpers that take no fallback argument. The constructors reach this through a
        /// virtual call, so an override in a derived class would run in its place.
        /// </summary>
        public override void Fill(System.Data.DataRow drReader)
        {
            base.Fill(drReader);
            this.name = modSafeCasts.NullToString(drReader["name"], "");
            this.guid = modSafeCasts.NullToString(drReader["guid"], "");
            this.door_id = modSafeCasts.NullToInteger(drReader["door_id"], -1);
            this.zone_id = modSafeCasts.NullToInteger(drReader["zone_id"], -1);
            this.rfid_reader_id = modSafeCasts.NullToInteger(drReader["rfid_reader_id"], -1);
            this.rfid_entry_mode = modSafeCasts.NullToInteger(drReader["rfid_entry_mode"], -1);
            this.external_data_2 = modSafeCasts.NullToString(drReader["external_data_2"], "");
            this.external_data_3 = modSafeCasts.NullToString(drReader["external_data_3"], "");
            // last_synced_at is a non-nullable DateTime, so unlike the activity timestamps an
            // empty column cannot leave it null; it takes whatever NullToDate returns.
            this.last_synced_at = modSafeCasts.NullToDate(drReader["last_synced_at"]);
            this.last_sync_version = modSafeCasts.NullToString(drReader["last_sync_version"], "");
            this.last_ip_address = modSafeCasts.NullToString(drReader["last_ip_address"], "");
            this.profile_id = modSafeCasts.NullToInteger(drReader["profile_id"], -1);
            this.timezone_info = modSafeCasts.NullToString(drReader["timezone_info"], "");
            this.daylight_savings = modSafeCasts.NullToBoolean(drReader["daylight_savings"]);
            this.freedom_name = modSafeCasts.NullToString(drReader["freedom_name"], "");
            this.freedom_key = modSafeCasts.NullToString(drReader["freedom_key"], "");
            this.freedom_ip = modSafeCasts.NullToString(drReader["freedom_ip"], "");
            this.freedom_port = modSafeCasts.NullToString(drReader["freedom_port"], "");
            this.freedom_success = modSafeCasts.NullToString(drReader["freedom_success"], "");
            this.freedom_response_type = modSafeCasts.NullToString(drReader["freedom_response_type"], "");
            this.freedom_relay_sense = modSafeCasts.NullToBoolean(drReader["freedom_relay_sense"]);
            this.freedom_debug = modSafeCasts.NullToBoolean(drReader["freedom_debug"]);
            this.freedom_enqueue_requests = modSafeCasts.NullToBoolean(drReader["freedom_enqueue_requests"]);
            this.switch_to_muster = modSafeCasts.NullToBoolean(drReader["switch_to_muster"]);
            this.muster_mode = modSafeCasts.NullToBoolean(drReader["muster_mode"]);
            this.server_reader = modSafeCasts.NullToBoolean(drReader["server_reader"]);
            this.external_reader = modSafeCasts.NullToBoolean(drReader["external_reader"]);
            this.credential = modSafeCasts.NullToString(drReader["credential"], "");
            this.enable_same_zone_entry = modSafeCasts.NullToBoolean(drReader["enable_same_zone_entry"]);
            this.external_muster_reader_id = modSafeCasts.NullToInteger(drReader["external_muster_reader_id"], -1);
            this.is_external_muster_reader = modSafeCasts.NullToBoolean(drReader["is_external_muster_reader"]);
            this.muster_to_zone = modSafeCasts.NullToInteger(drReader["muster_to_zone"], -1);
            // Replaces the 0 the constructors seeded with the helper's result, passing -1 rather
            // than 0 as the fallback.
            this.card_and_pin_mode = modSafeCasts.NullToInteger(drReader["card_and_pin_mode"], -1);
            this.antenna_port = modSafeCasts.NullToInteger( drReader["antenna_port"], -1);
            this.id_scan_license = modSafeCasts.NullToString(drReader["id_scan_license"], "");
        }

        /// <summary>
        /// This overload always runs the full one-argument Fill first. It reads the four extra
        /// columns only when bFillAdditionalData is true and leaves those fields untouched
        /// otherwise.
        /// </summary>
        public void Fill(System.Data.DataRow drReader, bool bFillAdditionalData)
        {
            this.Fill(drReader);
            if (bFillAdditionalData)
            {
                // The row needs these columns only on this branch; with the flag false, a row
                // without them still loads.
                this.current_user_id = modSafeCasts.NullToInteger(drReader["current_user_id"], -1);
                this.inactivity_time = modSafeCasts.NullToInteger(drReader["inactivity_time"], -1);
                this.last_checked_in_at = modSafeCasts.NullToString(drReader["last_checked_in_at"], "");
                this.logged_in_user_name = modSafeCasts.NullToString(drReader["logged_in_user_name"], "");
            }
        }

        /// <summary>
        /// Returns name unchanged, which is null for an object built with the parameterless
        /// constructor and never filled.
        /// </summary>
        public override string ToString()
        {
            return this.name;
        }

        /// <summary>
        /// The singular and plural labels are fixed strings that do not depend on any field.
        /// </summary>
        public override string GetSingularName()
        {
            return "Reader";
        }

        public override string GetPluralName()
        {
            return "Readers";
        }

    }

}
