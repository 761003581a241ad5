/*
 * Holds one reader profile's settings as public fields and moves them between three forms: a
 * database row, a JSON settings string and the object itself. Both constructors assign the same
 * defaults. The DataRow constructor then calls Fill, which reads name, copies matching columns
 * into JsonProperty fields that lack FieldNotSynchronized, reads the mifare keys and
 * json_settings, and finally calls LoadFromJsonSettings so that keys in the JSON text replace
 * column values. SerializedJsonSettings builds JSON text of the same shape from every JsonProperty
 * field that is not null. All three passes find fields by reflection, so a new field with
 * JsonProperty takes part in the JSON methods without further code.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;

namespace Ralvaria.Models
{
    /// <summary>
    /// Three attributes decide how Fill and the JSON methods treat each public field. JsonProperty
    /// puts the field into the JSON text. FieldNotSynchronized keeps Fill's column pass away from
    /// it. A field with neither, such as name, json_settings or the mifare keys, is ignored by the
    /// reflection passes and is read only where Fill names it explicitly. GetSingularName,
    /// GetPluralName, ToString and Fill override members of BaseData.
    /// </summary>
    [ParentTable("reader_profiles", "name ASC", "name")]
    [DataContract]
    public class ReaderProfileData : BaseData
    {
        /// <summary>
        /// name has no JsonProperty, so it never appears in SerializedJsonSettings output and
        /// LoadFromJsonSettings never changes it. Fill reads it straight from the "name" column.
        /// Neither constructor assigns it, so a new object's name is null until it is filled or
        /// set.
        /// </summary>
        [NotEmpty]
        [DataMember]
        public string name;
        /// <summary>
        /// json_settings is JSON object text whose keys are field names, and LoadFromJsonSettings
        /// writes each matching JsonProperty field from it. It has no JsonProperty itself, so
        /// SerializedJsonSettings never nests it inside its own output. That method also never
        /// assigns this field: a caller must copy its result here for the current values to reach
        /// the stored text.
        /// </summary>
        [DataMember]
        public string json_settings;
        /// <summary>
        /// Fields marked with both JsonProperty and FieldNotSynchronized, starting here with
        /// doors_selected, are skipped by Fill's column loop even when the row has a column of the
        /// same name. They still take part in both JSON methods, so after a load their values come
        /// only from json_settings, or from the constructor defaults when the key is absent.
        /// doors_selected defaults to "-1" in both constructors.
        /// </summary>
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public string doors_selected;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool uhf_validation;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public string uhf_validation_code;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool uhf_epc_parse;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool multi_user_submit_from_external;
        /// <summary>
        /// device_time_sync_max_difference defaults to 60000 in both constructors. Because it is
        /// unsynchronized, a loaded profile gets a different value only through a json_settings key
        /// spelled exactly device_time_sync_max_difference.
        /// </summary>
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public int device_time_sync_max_difference;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool enable_entry_exit_item;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool set_doors_based_on_handheld_gps_location;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool enable_location_tracking;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool override_denied_access_in_events;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool confirm_reader_logout;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool allow_change_muster_site;
        /// <summary>
        /// max_activity_size defaults to 100000 and server_connection_check_time_interval to 10.
        /// Both are int fields. A JSON value that can't convert to int, such as the string "abc",
        /// makes ToObject throw inside LoadFromJsonSettings, which does not catch it there.
        /// </summary>
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public int max_activity_size;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public int server_connection_check_time_interval;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool zkteco_enabled;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool zkteco_debug;
        /// <summary>
        /// The three zkteco numbers default to 50, 70 and 70. Nothing in this class checks their
        /// range, so any int from a column or JSON key is stored exactly as given.
        /// </summary>
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public int zkteco_min_face_quality;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public int zkteco_liveness_score;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public int zkteco_1n_match_threshold;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool send_full_pictures;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool keep_device_screen_on;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public int server_offline_display_buffer_time;
        /// <summary>
        /// server_connection_status_colors and panic_alert_settings are plain strings defaulting to
        /// "". Their text is copied through the JSON settings as one string value and is not parsed
        /// here.
        /// </summary>
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public string server_connection_status_colors;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool use_custom_colors_for_server_connection_Status;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool enable_panic_button;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public string panic_alert_settings;
        /// <summary>
        /// company_validation_colors is the only list-typed setting, and both constructors set it
        /// to null. SerializedJsonSettings skips null values, so the key is missing from the JSON
        /// text until a list is assigned. When the key is present, LoadFromJsonSettings rebuilds
        /// the list through ToObject with List&lt;CompanyColors&gt; as the target type.
        /// </summary>
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public List<CompanyColors> company_validation_colors;
        /// <summary>
        /// From here on, fields without FieldNotSynchronized, such as disable_when_not_connected,
        /// can be written twice during Fill. The first write comes from a same-named column, if the
        /// row has one. The second comes from LoadFromJsonSettings, if json_settings has that key,
        /// and the JSON value wins because it is applied last.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public bool disable_when_not_connected;
        [JsonProperty]
        [DataMember]
        public bool report_non_employee_badges;
        /// <summary>
        /// report_non_employee_badge_action is an int defaulting to 0. Fill's column pass converts
        /// the cell through JToken and ToObject&lt;int&gt;. Any exception there is swallowed, which
        /// leaves 0, or the value from an earlier Fill on the same object.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public int report_non_employee_badge_action;
        [JsonProperty]
        [DataMember]
        public bool disable_server_comms;
        /// <summary>
        /// send_only_sha256_credential is unsynchronized while disable_server_comms and
        /// disable_login beside it are not. The attribute list of each field alone decides whether
        /// Fill reads that field's column.
        /// </summary>
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool send_only_sha256_credential;
        [JsonProperty]
        [DataMember]
        public bool disable_login;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool reader_login_by_group;
        [JsonProperty]
        [DataMember]
        public bool freedom_access;
        [JsonProperty]
        [DataMember]
        public bool activity_view;
        [JsonProperty]
        [DataMember]
        public bool occupancy_view;
        [JsonProperty]
        [DataMember]
        public bool activity_photos;
        [JsonProperty]
        [DataMember]
        public bool fingerprint_lookup;
        [JsonProperty]
        [DataMember]
        public bool iris_lookup;
        [JsonProperty]
        [DataMember]
        public bool visitor_name_entry;
        [JsonProperty]
        [DataMember]
        public bool enable_enrollment;
        [JsonProperty]
        [DataMember]
        public bool use_barcode;
        [JsonProperty]
        [DataMember]
        public bool hide_taskbar;
        [JsonProperty]
        [DataMember]
        public bool allow_user_toggle_taskbar;
        [JsonProperty]
        [DataMember]
        public bool use_smartcard;
        [JsonProperty]
        [DataMember]
        public bool daily_handheld_update;
        [JsonProperty]
        [DataMember]
        public bool enable_verification;
        [JsonProperty]
        [DataMember]
        public bool enable_events;
        [JsonProperty]
        [DataMember]
        public bool enable_entry_exit;
        [JsonProperty]
        [DataMember]
        public bool enable_auto_entry_exit;
        [JsonProperty]
        [DataMember]
        public bool enable_musters;
        [JsonProperty]
        [DataMember]
        public bool enable_biometric;
        [JsonProperty]
        [DataMember]
        public bool anti_passback_enabled;
        [JsonProperty]
        [DataMember]
        public bool anti_passback_ignore_exit;
        [JsonProperty]
        [DataMember]
        public bool use_big_keyboard;
        [JsonProperty]
        [DataMember]
        public bool encrypt_database;
        [JsonProperty]
        [DataMember]
        public bool encrypt_database_with_password;
        [JsonProperty]
        [DataMember]
        public bool enable_reader_stream;
        [JsonProperty]
        [DataMember]
        public bool show_search_users;
        [JsonProperty]
        [DataMember]
        public bool lookup_user_by_badge_and_facility;
        [JsonProperty]
        [DataMember]
        public bool update_lists_on_double_click;
        [JsonProperty]
        [DataMember]
        public bool send_xpe_to_xpress_freedom;
        [JsonProperty]
        [DataMember]
        public bool auto_search_users;
        [JsonProperty]
        [DataMember]
        public bool disable_launcher;
        [JsonProperty]
        [DataMember]
        public bool swipe_to_muster;
        [JsonProperty]
        [DataMember]
        public bool enable_grabba;
        [JsonProperty]
        [DataMember]
        public bool use_ocr_scan;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool use_mrz_scan;
        [JsonProperty]
        [DataMember]
        public bool enable_health_tracker;
        [JsonProperty]
        [DataMember]
        public bool activity_on_guard_log_in_out;
        [JsonProperty]
        [DataMember]
        public bool disable_exit_mode;
        [JsonProperty]
        [DataMember]
        public bool enable_form_field_on_entry;
        [JsonProperty]
        [DataMember]
        public bool enable_form_field_on_exit;
        [JsonProperty]
        [DataMember]
        public bool enable_multi_user_entry_exit;
        [JsonProperty]
        [DataMember]
        public bool soft_anti_passback_enabled;
        [JsonProperty]
        [DataMember]
        public bool enable_multi_user_temperature_scan;
        [JsonProperty]
        [DataMember]
        public bool enable_external_devices_setup;
        [JsonProperty]
        [DataMember]
        public bool use_timekeeping;
        [JsonProperty]
        [DataMember]
        public bool use_fp_for_verify;
        [JsonProperty]
        [DataMember]
        public bool use_fp_for_enroll;
        [JsonProperty]
        [DataMember]
        public bool muster_antipassback;
        /// <summary>
        /// The six bio_*_index fields default to -1. The bio numbers from bio_starting_page to
        /// bio_match_quality default to 0, so code reading these indexes should not assume a fresh
        /// profile holds 0 in them.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public int bio_match_to_index;
        [JsonProperty]
        [DataMember]
        public int bio_engine_index;
        [JsonProperty]
        [DataMember]
        public int bio_sensor_index;
        [JsonProperty]
        [DataMember]
        public int bio_match_type_index;
        [JsonProperty]
        [DataMember]
        public int bio_template_type_index;
        [JsonProperty]
        [DataMember]
        public int bio_credential_index;
        /// <summary>
        /// bio_read_key and bio_write_key carry JsonProperty, so their text is written into
        /// SerializedJsonSettings output alongside every other setting. mifare_key_a and
        /// mifare_key_b lack that attribute and stay out of it.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public string bio_read_key;
        [JsonProperty]
        [DataMember]
        public string bio_write_key;
        [JsonProperty]
        [DataMember]
        public int bio_starting_page;
        [JsonProperty]
        [DataMember]
        public int bio_application_id;
        [JsonProperty]
        [DataMember]
        public int bio_number_of_pages;
        [JsonProperty]
        [DataMember]
        public int bio_number_of_bytes;
        [JsonProperty]
        [DataMember]
        public int bio_match_quality;
        [JsonProperty]
        [DataMember]
        public bool bio_require_pin;
        [JsonProperty]
        [DataMember]
        public bool bio_scramble_pin;
        [JsonProperty]
        [DataMember]
        public int fp_max_retries;
        [JsonProperty]
        [DataMember]
        public bool require_biometric_on_exit;
        /// <summary>
        /// fingerprint_timeout defaults to 10000 while fp_max_retries defaults to 0. Both are
        /// synchronized ints, read first from a matching column in Fill and then from json_settings
        /// if it has their keys.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public int fingerprint_timeout;
        /// <summary>
        /// bio_matcher_type, bio_extractor_type and bio_algorithm default to -1 like the index
        /// fields above. Unlike those fields, they are unsynchronized, so after a load their values
        /// come only from json_settings.
        /// </summary>
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public int bio_matcher_type;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public int bio_extractor_type;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public int bio_algorithm;
        [JsonProperty]
        [DataMember]
        public bool allow_finishing_muster;
        [JsonProperty]
        [DataMember]
        public bool muster_remain_in_zone;
        [JsonProperty]
        [DataMember]
        public bool muster_enable_missing_search;
        [JsonProperty]
        [DataMember]
        public int mustering_group_id;
        [JsonProperty]
        [DataMember]
        public int auto_exit_after_not_seen;
        [JsonProperty]
        [DataMember]
        public bool show_and_sort_by_last_reader_scan;
        /// <summary>
        /// The four muster_custom_* strings default to "". Fill and both JSON methods copy their
        /// text unchanged, and nothing in this class runs or checks it.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public string muster_custom_list_sql;
        [JsonProperty]
        [DataMember]
        public string muster_custom_display_sql;
        [JsonProperty]
        [DataMember]
        public string muster_custom_list_alignment;
        [JsonProperty]
        [DataMember]
        public string muster_custom_list_size;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool muster_auto_logout_enabled;
        /// <summary>
        /// default_wiegand_format and default_facility_code are strings defaulting to "Wiegand26"
        /// and "1". In Fill's column pass, a numeric cell for a string field goes through
        /// ToObject&lt;string&gt; and is stored as its text, so a column holding 12 gives "12".
        /// </summary>
        [JsonProperty]
        [DataMember]
        public string default_wiegand_format;
        [JsonProperty]
        [DataMember]
        public string default_facility_code;
        [JsonProperty]
        [DataMember]
        public bool require_scan_for_badges;
        [JsonProperty]
        [DataMember]
        public bool barcode_only_numeric;
        [JsonProperty]
        [DataMember]
        public string fascn_format;
        [JsonProperty]
        [DataMember]
        public string allow_expiration_dates_in_format;
        [JsonProperty]
        [DataMember]
        public string barcode_lookup_field;
        [JsonProperty]
        [DataMember]
        public bool display_employee_no_instead;
        [JsonProperty]
        [DataMember]
        public bool allow_search_of_invalid_badge;
        [JsonProperty]
        [DataMember]
        public bool validate_biometric_from_card;
        [JsonProperty]
        [DataMember]
        public bool search_employee_no_instead_of_badge_no;
        [JsonProperty]
        [DataMember]
        public bool ocr_read_single_line;
        [JsonProperty]
        [DataMember]
        public string barcode_prefix;
        [JsonProperty]
        [DataMember]
        public string barcode_postfix;
        [JsonProperty]
        [DataMember]
        public string ocr_prefix;
        [JsonProperty]
        [DataMember]
        public string ocr_postfix;
        [JsonProperty]
        [DataMember]
        public string ocr_character_type_regex;
        [JsonProperty]
        [DataMember]
        public string barcode_regex;
        /// <summary>
        /// require_badge_on_enroll and require_valid_badge_for_access are among the few bools that
        /// default to true. Both are unsynchronized, so a profile loaded without these keys in
        /// json_settings keeps true whatever its columns hold.
        /// </summary>
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool require_badge_on_enroll;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool require_valid_badge_for_access;
        [JsonProperty]
        [DataMember]
        public string startup_mode;
        [JsonProperty]
        [DataMember]
        public int inactivity_time;
        /// <summary>
        /// data_update_freq is one of the few double settings. Fill's column pass gives doubles
        /// their own ToObject&lt;double&gt; branch, so an integer cell such as 5 is stored as 5.0.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public double data_update_freq;
        [JsonProperty]
        [DataMember]
        public bool check_wireless;
        [JsonProperty]
        [DataMember]
        public bool check_power_status;
        /// <summary>
        /// check_wireless, check_power_status, enable_quitting and allow_user_set_manway default to
        /// true in both constructors. Any change to one of these defaults has to be made in both
        /// constructor lists.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public bool enable_quitting;
        [JsonProperty]
        [DataMember]
        public bool allow_user_set_manway;
        [JsonProperty]
        [DataMember]
        public bool set_manway_from_tags;
        [JsonProperty]
        [DataMember]
        public int power_off_interval;
        [JsonProperty]
        [DataMember]
        public int soft_anti_passback_interval;
        [JsonProperty]
        [DataMember]
        public string images_storage_location;
        [JsonProperty]
        [DataMember]
        public string culture_code;
        [JsonProperty]
        [DataMember]
        public int lock_device_after_minutes_not_connected_to_server;
        [JsonProperty]
        [DataMember]
        public int reauthentication_time;
        [JsonProperty]
        [DataMember]
        public int notify_last_sync_mins;
        [JsonProperty]
        [DataMember]
        public int disable_scan_mins;
        [JsonProperty]
        [DataMember]
        public int wipe_handheld_mins;
        [JsonProperty]
        [DataMember]
        public bool sync_device_time_to_server;
        /// <summary>
        /// reader_validation_sounds defaults to "1;2;3" and is stored and serialized as one string.
        /// Nothing in this class splits it.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public string reader_validation_sounds;
        [JsonProperty]
        [DataMember]
        public string custom_access_granted_sound;
        [JsonProperty]
        [DataMember]
        public string custom_access_denied_sound;
        [JsonProperty]
        [DataMember]
        public string custom_user_not_found_sound;
        [JsonProperty]
        [DataMember]
        public string custom_exit_granted_sound;
        [JsonProperty]
        [DataMember]
        public bool enable_validation_tts;
        [JsonProperty]
        [DataMember]
        public bool custom_display_sql1_enabled;
        [JsonProperty]
        [DataMember]
        public bool custom_display_sql2_enabled;
        [JsonProperty]
        [DataMember]
        public bool use_logo_file;
        [JsonProperty]
        [DataMember]
        public bool display_images;
        /// <summary>
        /// result_display_time has a numeric-looking default, "8000", but is declared as a string.
        /// JSON output therefore writes it as a quoted string, and Fill's column pass converts it
        /// through the string branch.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public string result_display_time;
        [JsonProperty]
        [DataMember]
        public int logo_height;
        /// <summary>
        /// logo_file is a byte array that neither constructor sets, so it starts null and
        /// SerializedJsonSettings leaves it out. In Fill's column pass a byte[] matches none of the
        /// typed branches and goes through the generic ToObject(FieldType) call.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public byte[] logo_file;
        [JsonProperty]
        [DataMember]
        public string manual_search_default;
        [JsonProperty]
        [DataMember]
        public string status_access_granted_exit;
        [JsonProperty]
        [DataMember]
        public string status_access_granted_entry;
        [JsonProperty]
        [DataMember]
        public string status_access_denied;
        [JsonProperty]
        [DataMember]
        public string status_user_not_found;
        [JsonProperty]
        [DataMember]
        public string status_anti_passback;
        [JsonProperty]
        [DataMember]
        public string status_soft_anti_passback;
        [JsonProperty]
        [DataMember]
        public string custom_colors;
        [JsonProperty]
        [DataMember]
        public string invalid_colors;
        [JsonProperty]
        [DataMember]
        public string custom_display_sql1;
        [JsonProperty]
        [DataMember]
        public string custom_display_sql2;
        [JsonProperty]
        [DataMember]
        public bool use_text_size;
        [JsonProperty]
        [DataMember]
        public int text_size;
        /// <summary>
        /// first_name_first and last_name_first default to false and true. They are separate
        /// fields, and nothing in this class keeps them opposite when either is loaded or set.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public bool first_name_first;
        [JsonProperty]
        [DataMember]
        public bool last_name_first;
        [JsonProperty]
        [DataMember]
        public string custom_badge_layouts;
        /// <summary>
        /// enable_small_img and small_img_size default to false and 200. Both are unsynchronized,
        /// so after a load they come only from json_settings.
        /// </summary>
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool enable_small_img;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public int small_img_size;
        [JsonProperty]
        [DataMember]
        public string form_fields_displayed;
        [JsonProperty]
        [DataMember]
        public string form_field_title;
        /// <summary>
        /// disable_form_field_prompt_hours defaults to 0 and form_field_title, above, to
        /// "HealthCheck". Both are synchronized, so a matching column is read first and a JSON key
        /// then overrides it.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public int disable_form_field_prompt_hours;
        [JsonProperty]
        [DataMember]
        public bool prompt_form_field_once_daily;
        [JsonProperty]
        [DataMember]
        public int trend_evaluation_method;

        /// <summary>
        /// The RFID block defaults rfid_download_interval to 5, rfid_trend_interval_timeout to
        /// 4000, rfid_evaluation_interval to 1830 and rfid_trend_threshold_min_scans to 50. A
        /// profile keeps these values when it has no matching columns or JSON keys.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public int rfid_download_interval;
        [JsonProperty]
        [DataMember]
        public int rfid_trend_interval_timeout;
        [JsonProperty]
        [DataMember]
        public int rfid_evaluation_interval;
        [JsonProperty]
        [DataMember]
        public int rfid_trend_threshold_min_scans;
        [JsonProperty]
        [DataMember]
        public int rfid_number_of_null_values_to_average_scans;
        // Number of null values to cut from the trailing end of sampled data in order to calculate difference
        [JsonProperty]
        [DataMember]
        public int rfid_number_of_trailing_null_values_to_cut;

        [JsonProperty]
        [DataMember]
        public int minimum_seconds_between_activities;
        [JsonProperty]
        [DataMember]
        public bool rfid_require_activity_from_both_entry_and_exit;
        [JsonProperty]
        [DataMember]
        public bool rfid_debug_rfid;
        /// <summary>
        /// difference_required_to_process and rfid_same_side_entry_check_under are doubles
        /// defaulting to 0.3 and 0.5. They convert through the double branch in Fill and keep
        /// fractional values from JSON.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public double difference_required_to_process;
        [JsonProperty]
        [DataMember]
        public double rfid_same_side_entry_check_under;
        [JsonProperty]
        [DataMember]
        public int rfid_outside_scans_to_average_for_same_side;
       
         
        /// <summary>
        /// Use this value to modify the row height on the main screen
        /// </summary>
        [JsonProperty]
        [DataMember]
        public int image_row_height;

        /// <summary>
        /// Use this value to modify the row height on the main screen
        /// </summary>
        [JsonProperty]
        [DataMember]
        public int grid_row_height;

        /// <summary>
        /// Use this value to modify the max users on the grid on the main screen
        /// </summary>
        [JsonProperty]
        [DataMember]
        public int max_users_on_grid;

        /// <summary>
        /// A coefficient of 1 performs not smoothing, 0.9 is minimal smoothing
        /// </summary>
        [JsonProperty]
        [DataMember]
        public double rfid_smoothing_coefficient;
        /// <summary>
        /// rfid_trend_percentage_threshold is an int defaulting to 75, while
        /// rfid_smoothing_coefficient beside it is a double defaulting to 0.8.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public int rfid_trend_percentage_threshold;
        [JsonProperty]
        [DataMember]
        public string override_intervals;
        /// <summary>
        /// Each need_pass_* bool has a pass_* string below it with the same suffix, and they
        /// default to false and "". The settings, exit_app, lockscreen and lock_mode members of
        /// both sets are unsynchronized, so those four pairs load only from json_settings.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public bool need_pass_set_door;
        [JsonProperty]
        [DataMember]
        public bool need_pass_occupancy;
        [JsonProperty]
        [DataMember]
        public bool need_pass_activity;
        [JsonProperty]
        [DataMember]
        public bool need_pass_entry_exit;
        [JsonProperty]
        [DataMember]
        public bool need_pass_muster;
        [JsonProperty]
        [DataMember]
        public bool need_pass_verification;
        [JsonProperty]
        [DataMember]
        public bool need_pass_enroll;
        [JsonProperty]
        [DataMember]
        public bool need_pass_set_zone;
        [JsonProperty]
        [DataMember]
        public bool need_pass_freedom;
        [JsonProperty]
        [DataMember]
        public bool need_pass_search_users;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool need_pass_settings;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool need_pass_exit_app;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool need_pass_lockscreen;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool need_pass_lock_mode;
        /// <summary>
        /// setup_password and the pass_* strings carry JsonProperty, so SerializedJsonSettings
        /// writes their text into its output like any other setting, and LoadFromJsonSettings reads
        /// them back by exact key name.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public string setup_password;
        [JsonProperty]
        [DataMember]
        public string pass_set_door;
        [JsonProperty]
        [DataMember]
        public string pass_occupancy;
        [JsonProperty]
        [DataMember]
        public string pass_activity;
        [JsonProperty]
        [DataMember]
        public string pass_entry_exit;
        [JsonProperty]
        [DataMember]
        public string pass_muster;
        [JsonProperty]
        [DataMember]
        public string pass_verification;
        [JsonProperty]
        [DataMember]
        public string pass_enroll;
        [JsonProperty]
        [DataMember]
        public string pass_set_zone;
        [JsonProperty]
        [DataMember]
        public string pass_freedom;
        [JsonProperty]
        [DataMember]
        public string pass_search_users;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public string pass_settings;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public string pass_exit_app;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public string pass_lockscreen;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public string pass_lock_mode;
        [JsonProperty]
        [DataMember]
        public int event_duration_hours;
        [JsonProperty]
        [DataMember]
        public string event_error_message;
        [JsonProperty]
        [DataMember]
        public string check_date_field;
        [JsonProperty]
        [DataMember]
        public string check_date_message;
        [JsonProperty]
        [DataMember]
        public string verification_methods;
        /// <summary>
        /// enable_random_challenge and random_challenge_pct default to false and 0. Both are
        /// unsynchronized and therefore load only from json_settings.
        /// </summary>
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public bool enable_random_challenge;
        [JsonProperty]
        [FieldNotSynchronized]
        [DataMember]
        public int random_challenge_pct;
        /// <summary>
        /// mifare_key_a and mifare_key_b have DataMember but no JsonProperty. Fill's reflection
        /// loop skips them, and Fill then reads each one explicitly from its own column. Neither
        /// JSON method reads or writes them.
        /// </summary>
        [DataMember]
        public string mifare_key_a;
        [DataMember]
        public string mifare_key_b;
        [JsonProperty]
        [DataMember]
        public string mifare_settings;
        [JsonProperty]
        [DataMember]
        public int smartcard_type;
        /// <summary>
        /// ssl_protocol defaults to -1 while smartcard_type above defaults to 0, so the two start
        /// from different values in a fresh profile.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public int ssl_protocol;
        [JsonProperty]
        [DataMember]
        public bool allow_users_to_trust_certificates;
        [JsonProperty]
        [DataMember]
        public bool parse_identiv_card_number;
        [JsonProperty]
        [DataMember]
        public string identiv_formats;

        /// <summary>
        /// destination_entry defaults to true and multiple_occupancy to false in both constructors.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public bool destination_entry;
        [JsonProperty]
        [DataMember]
        public bool multiple_occupancy;

        [JsonProperty]
        [DataMember]
        public bool enable_idscan_dotnet;
        [JsonProperty]
        [DataMember]
        public bool assign_temp_visitor_badges;
        [JsonProperty]
        [DataMember]
        public bool extended_visitor_fields;
        /// <summary>
        /// visitor_role_id defaults to -1, as mustering_group_id does, rather than to 0 like most
        /// other int settings here.
        /// </summary>
        [JsonProperty]
        [DataMember]
        public int visitor_role_id;
        [JsonProperty]
        [DataMember]
        public bool check_watch_lists_for_address;
        [JsonProperty]
        [DataMember]
        public bool check_watch_lists_for_name;
        [JsonProperty]
        [DataMember]
        public string visitor_badge_types;

        /// <summary>
        /// Assigns a default to nearly every setting. name, json_settings and logo_file keep the
        /// language default, null. The DataRow constructor repeats this list, so a new default must
        /// go into both constructors, or the two paths produce different profiles.
        /// </summary>
        public ReaderProfileData()
        {
            // Needed for web service
            this.doors_selected = "-1";
            this.uhf_validation = false;
            this.uhf_validation_code = "";
            this.uhf_epc_parse = false;
            this.multi_user_submit_from_external = false;
            this.device_time_sync_max_difference = 60000;
            this.enable_entry_exit_item = false;
            this.set_doors_based_on_handheld_gps_location = false;
            this.enable_location_tracking = false;
            this.override_denied_access_in_events = false;
            this.confirm_reader_logout = false;
            this.allow_change_muster_site = false;
            this.max_activity_size = 100000;
            this.server_connection_check_time_interval = 10;
            this.zkteco_enabled = false;
            this.zkteco_debug = false;
            this.zkteco_min_face_quality = 50;
            this.zkteco_liveness_score = 70;
            this.zkteco_1n_match_threshold = 70;
            this.send_full_pictures = false;
            this.keep_device_screen_on = false;
            this.server_offline_display_buffer_time = 0;
            this.server_connection_status_colors = "";
            this.use_custom_colors_for_server_connection_Status = false;
            this.enable_panic_button = false;
            this.panic_alert_settings = "";
            this.company_validation_colors = null;
            this.disable_when_not_connected = false;
            this.report_non_employee_badges = false;
            this.report_non_employee_badge_action = 0;
            this.disable_server_comms = false;
            this.send_only_sha256_credential = false;
            this.disable_login = false;
            this.reader_login_by_group = false;
            this.freedom_access = false;
            this.activity_view = false;
            this.occupancy_view = false;
            this.activity_photos = false;
            this.fingerprint_lookup = false;
            this.iris_lookup = false;
            this.visitor_name_entry = false;
            this.enable_enrollment = false;
            this.use_barcode = false;
            this.hide_taskbar = false;
            this.allow_user_toggle_taskbar = false;
            this.use_smartcard = false;
            this.daily_handheld_update = false;
            this.enable_verification = false;
            this.enable_events = false;
            this.enable_entry_exit = false;
            this.enable_auto_entry_exit = false;
            this.enable_musters = false;
            this.enable_biometric = false;
            this.anti_passback_enabled = false;
            this.anti_passback_ignore_exit = false;
            this.use_big_keyboard = false;
            this.encrypt_database = false;
            this.encrypt_database_with_password = false;
            this.enable_reader_stream = false;
            this.show_search_users = false;
            this.lookup_user_by_badge_and_facility = false;
            this.update_lists_on_double_click = false;
            this.send_xpe_to_xpress_freedom = false;
            this.auto_search_users = false;
            this.disable_launcher = false;
            this.swipe_to_muster = false;
            this.enable_grabba = false;
            this.use_ocr_scan = false;
            this.use_mrz_scan = false;
            this.enable_health_tracker = false;
            this.activity_on_guard_log_in_out = false;
            this.disable_exit_mode = false;
            this.enable_form_field_on_entry = false;
            this.enable_form_field_on_exit = false;
            this.enable_multi_user_entry_exit = false;
            this.soft_anti_passback_enabled = false;
            this.enable_multi_user_temperature_scan = false;
            this.enable_external_devices_setup = false;
            this.use_timekeeping = false;
            this.use_fp_for_verify = false;
            this.use_fp_for_enroll = false;
            this.muster_antipassback = false;
            this.bio_match_to_index = -1;
            this.bio_engine_index = -1;
            this.bio_sensor_index = -1;
            this.bio_match_type_index = -1;
            this.bio_template_type_index = -1;
            this.bio_credential_index = -1;
            this.bio_read_key = "";
            this.bio_write_key = "";
            this.bio_starting_page = 0;
            this.bio_application_id = 0;
            this.bio_number_of_pages = 0;
            this.bio_number_of_bytes = 0;
            this.bio_match_quality = 0;
            this.bio_require_pin = false;
            this.bio_scramble_pin = false;
            this.fp_max_retries = 0;
            this.require_biometric_on_exit = false;
            this.fingerprint_timeout = 10000;
            this.bio_matcher_type = -1;
            this.bio_extractor_type = -1;
            this.bio_algorithm = -1;
            this.allow_finishing_muster = false;
            this.muster_remain_in_zone = false;
            this.muster_enable_missing_search = false;
            this.mustering_group_id = -1;
            this.auto_exit_after_not_seen = 0;
            this.show_and_sort_by_last_reader_scan = false;
            this.muster_custom_list_sql = "";
            this.muster_custom_display_sql = "";
            this.muster_custom_list_alignment = "";
            this.muster_custom_list_size = "";
            this.muster_auto_logout_enabled = false;
            this.default_wiegand_format = "Wiegand26";
            this.default_facility_code = "1";
            this.require_scan_for_badges = false;
            this.barcode_only_numeric = false;
            this.fascn_format = "";
            this.allow_expiration_dates_in_format = "";
            this.barcode_lookup_field = "";
            this.display_employee_no_instead = false;
            this.allow_search_of_invalid_badge = false;
            this.validate_biometric_from_card = false;
            this.search_employee_no_instead_of_badge_no = false;
            this.ocr_read_single_line = true;
            this.barcode_prefix = "";
            this.barcode_postfix = "";
            this.ocr_prefix = "";
            this.ocr_postfix = "";
            this.ocr_character_type_regex = "";
            this.barcode_regex = "";
            this.require_badge_on_enroll = true;
            this.require_valid_badge_for_access = true;
            this.startup_mode = "ENTRY";
            this.inactivity_time = 0;
            this.data_update_freq = 0;
            this.check_wireless = true;
            this.check_power_status = true;
            this.enable_quitting = true;
            this.allow_user_set_manway = true;
            this.set_manway_from_tags = false;
            this.power_off_interval = 0;
            this.soft_anti_passback_interval = 0;
            this.images_storage_location = "";
            this.culture_code = "";
            this.lock_device_after_minutes_not_connected_to_server = 0;
            this.reauthentication_time = 0;
            this.notify_last_sync_mins = 0;
            this.disable_scan_mins = 0;
            this.wipe_handheld_mins = 0;
            this.sync_device_time_to_server = false;
            this.reader_validation_sounds = "1;2;3";
            this.custom_access_granted_sound = "";
            this.custom_access_denied_sound = "";
            this.custom_user_not_found_sound = "";
            this.custom_exit_granted_sound = "";
            this.enable_validation_tts = false;
            this.custom_display_sql1_enabled = false;
            this.custom_display_sql2_enabled = false;
            this.use_logo_file = false;
            this.display_images = true;
            this.result_display_time = "8000";
            this.logo_height = 0;
            this.manual_search_default = "Last Name";
            this.status_access_granted_exit = "";
            this.status_access_granted_entry = "";
            this.status_access_denied = "";
            this.status_user_not_found = "";
            this.status_anti_passback = "";
            this.status_soft_anti_passback = "";
            this.custom_colors = "";
            this.invalid_colors = "";
            this.custom_display_sql1 = "";
            this.custom_display_sql2 = "";
            this.use_text_size = false;
            this.text_size = 20;
            this.first_name_first = false;
            this.last_name_first = true;
            this.custom_badge_layouts = "";
            this.enable_small_img = false;
            this.small_img_size = 200;
            this.form_fields_displayed = "";
            this.form_field_title = "HealthCheck";
            this.disable_form_field_prompt_hours = 0;
            this.prompt_form_field_once_daily = false;
            this.trend_evaluation_method = 0;
            this.rfid_download_interval = 5;
            this.rfid_trend_interval_timeout = 4000;
            this.rfid_evaluation_interval = 1830;
            this.rfid_trend_threshold_min_scans = 50;
            this.rfid_number_of_null_values_to_average_scans = 2;
            this.rfid_number_of_trailing_null_values_to_cut = 1;
            this.minimum_seconds_between_activities = 60;
            this.rfid_require_activity_from_both_entry_and_exit = true;
            this.rfid_debug_rfid = false;
            this.difference_required_to_process = 0.3;
            this.rfid_same_side_entry_check_under = 0.5;
            this.rfid_outside_scans_to_average_for_same_side = 2;
            this.image_row_height = 65;
            this.grid_row_height = 25;
            this.max_users_on_grid = 250;
            this.rfid_smoothing_coefficient = 0.8;
            this.rfid_trend_percentage_threshold = 75;
            this.override_intervals = "";
            this.need_pass_set_door = false;
            this.need_pass_occupancy = false;
            this.need_pass_activity = false;
            this.need_pass_entry_exit = false;
            this.need_pass_muster = false;
            this.need_pass_verification = false;
            this.need_pass_enroll = false;
            this.need_pass_set_zone = false;
            this.need_pass_freedom = false;
            this.need_pass_search_users = false;
            this.need_pass_settings = false;
            this.need_pass_exit_app = false;
            this.need_pass_lockscreen = false;
            this.need_pass_lock_mode = false;
            this.setup_password = "";
            this.pass_set_door = "";
            this.pass_occupancy = "";
            this.pass_activity = "";
            this.pass_entry_exit = "";
            this.pass_muster = "";
            this.pass_verification = "";
            this.pass_enroll = "";
            this.pass_set_zone = "";
            this.pass_freedom = "";
            this.pass_search_users = "";
            this.pass_settings = "";
            this.pass_exit_app = "";
            this.pass_lockscreen = "";
            this.pass_lock_mode = "";
            this.event_duration_hours = 0;
            this.event_error_message = "";
            this.check_date_field = "";
            this.check_date_message = "";
            this.verification_methods = "door_reader";
            this.enable_random_challenge = false;
            this.random_challenge_pct = 0;
            this.mifare_key_a = "";
            this.mifare_key_b = "";
            this.mifare_settings = "";
            this.smartcard_type = 0;
            this.ssl_protocol = -1;
            this.allow_users_to_trust_certificates = true;
            this.parse_identiv_card_number = false;
            this.identiv_formats = "";
            this.destination_entry = true;
            this.multiple_occupancy = false;
            this.enable_idscan_dotnet = false;
            this.assign_temp_visitor_badges = false;
            this.extended_visitor_fields = false;
            this.visitor_role_id = -1;
            this.check_watch_lists_for_address = false;
            this.check_watch_lists_for_name = false;
            this.visitor_badge_types = "";
        }

        /// <summary>
        /// Assigns the same defaults as the parameterless constructor and then calls Fill. Several
        /// cases leave a field untouched: the row has no matching column, the column pass skips the
        /// field, the conversion fails, or json_settings lacks the key. In each of these cases the
        /// value assigned here is what remains.
        /// </summary>
        public ReaderProfileData(DataRow dr)
        {
            this.doors_selected = "-1";
            this.uhf_validation = false;
            this.uhf_validation_code = "";
            this.uhf_epc_parse = false;
            this.multi_user_submit_from_external = false;
            this.device_time_sync_max_difference = 60000;
            this.enable_entry_exit_item = false;
            this.set_doors_based_on_handheld_gps_location = false;
            this.enable_location_tracking = false;
            this.override_denied_access_in_events = false;
            this.confirm_reader_logout = false;
            this.allow_change_muster_site = false;
            this.max_activity_size = 100000;
            this.server_connection_check_time_interval = 10;
            this.zkteco_enabled = false;
            this.zkteco_debug = false;
            this.zkteco_min_face_quality = 50;
            this.zkteco_liveness_score = 70;
            this.zkteco_1n_match_threshold = 70;
            this.send_full_pictures = false;
            this.keep_device_screen_on = false;
            this.server_offline_display_buffer_time = 0;
            this.server_connection_status_colors = "";
            this.use_custom_colors_for_server_connection_Status = false;
            this.enable_panic_button = false;
            this.panic_alert_settings = "";
            this.company_validation_colors = null;
            this.disable_when_not_connected = false;
            this.report_non_employee_badges = false;
            this.report_non_employee_badge_action = 0;
            this.disable_server_comms = false;
            this.send_only_sha256_credential = false;
            this.disable_login = false;
            this.reader_login_by_group = false;
            this.freedom_access = false;
            this.activity_view = false;
            this.occupancy_view = false;
            this.activity_photos = false;
            this.fingerprint_lookup = false;
            this.iris_lookup = false;
            this.visitor_name_entry = false;
            this.enable_enrollment = false;
            this.use_barcode = false;
            this.hide_taskbar = false;
            this.allow_user_toggle_taskbar = false;
            this.use_smartcard = false;
            this.daily_handheld_update = false;
            this.enable_verification = false;
            this.enable_events = false;
            this.enable_entry_exit = false;
            this.enable_auto_entry_exit = false;
            this.enable_musters = false;
            this.enable_biometric = false;
            this.anti_passback_enabled = false;
            this.anti_passback_ignore_exit = false;
            this.use_big_keyboard = false;
            this.encrypt_database = false;
            this.encrypt_database_with_password = false;
            this.enable_reader_stream = false;
            this.show_search_users = false;
            this.lookup_user_by_badge_and_facility = false;
            this.update_lists_on_double_click = false;
            this.send_xpe_to_xpress_freedom = false;
            this.auto_search_users = false;
            this.disable_launcher = false;
            this.swipe_to_muster = false;
            this.enable_grabba = false;
            this.use_ocr_scan = false;
            this.use_mrz_scan = false;
            this.enable_health_tracker = false;
            this.activity_on_guard_log_in_out = false;
            this.disable_exit_mode = false;
            this.enable_form_field_on_entry = false;
            this.enable_form_field_on_exit = false;
            this.enable_multi_user_entry_exit = false;
            this.soft_anti_passback_enabled = false;
            this.enable_multi_user_temperature_scan = false;
            this.enable_external_devices_setup = false;
            this.use_timekeeping = false;
            this.use_fp_for_verify = false;
            this.use_fp_for_enroll = false;
            this.muster_antipassback = false;
            this.bio_match_to_index = -1;
            this.bio_engine_index = -1;
            this.bio_sensor_index = -1;
            this.bio_match_type_index = -1;
            this.bio_template_type_index = -1;
            this.bio_credential_index = -1;
            this.bio_read_key = "";
            this.bio_write_key = "";
            this.bio_starting_page = 0;
            this.bio_application_id = 0;
            this.bio_number_of_pages = 0;
            this.bio_number_of_bytes = 0;
            this.bio_match_quality = 0;
            this.bio_require_pin = false;
            this.bio_scramble_pin = false;
            this.fp_max_retries = 0;
            this.require_biometric_on_exit = false;
            this.fingerprint_timeout = 10000;
            this.bio_matcher_type = -1;
            this.bio_extractor_type = -1;
            this.bio_algorithm = -1;
            this.allow_finishing_muster = false;
            this.muster_remain_in_zone = false;
            this.muster_enable_missing_search = false;
            this.mustering_group_id = -1;
            this.auto_exit_after_not_seen = 0;
            this.show_and_sort_by_last_reader_scan = false;
            this.muster_custom_list_sql = "";
            this.muster_custom_display_sql = "";
            this.muster_custom_list_alignment = "";
            this.muster_custom_list_size = "";
            this.muster_auto_logout_enabled = false;
            this.default_wiegand_format = "Wiegand26";
            this.default_facility_code = "1";
            this.require_scan_for_badges = false;
            this.barcode_only_numeric = false;
            this.fascn_format = "";
            this.allow_expiration_dates_in_format = "";
            this.barcode_lookup_field = "";
            this.display_employee_no_instead = false;
            this.allow_search_of_invalid_badge = false;
            this.validate_biometric_from_card = false;
            this.search_employee_no_instead_of_badge_no = false;
            this.ocr_read_single_line = true;
            this.barcode_prefix = "";
            this.barcode_postfix = "";
            this.ocr_prefix = "";
            this.ocr_postfix = "";
            this.ocr_character_type_regex = "";
            this.barcode_regex = "";
            this.require_badge_on_enroll = true;
            this.require_valid_badge_for_access = true;
            this.startup_mode = "ENTRY";
            this.inactivity_time = 0;
            this.data_update_freq = 0;
            this.check_wireless = true;
            this.check_power_status = true;
            this.enable_quitting = true;
            this.allow_user_set_manway = true;
            this.set_manway_from_tags = false;
            this.power_off_interval = 0;
            this.soft_anti_passback_interval = 0;
            this.images_storage_location = "";
            this.culture_code = "";
            this.lock_device_after_minutes_not_connected_to_server = 0;
            this.reauthentication_time = 0;
            this.notify_last_sync_mins = 0;
            this.disable_scan_mins = 0;
            this.wipe_handheld_mins = 0;
            this.sync_device_time_to_server = false;
            this.reader_validation_sounds = "1;2;3";
            this.custom_access_granted_sound = "";
            this.custom_access_denied_sound = "";
            this.custom_user_not_found_sound = "";
            this.custom_exit_granted_sound = "";
            this.enable_validation_tts = false;
            this.custom_display_sql1_enabled = false;
            this.custom_display_sql2_enabled = false;
            this.use_logo_file = false;
            this.display_images = true;
            this.result_display_time = "8000";
            this.logo_height = 0;
            this.manual_search_default = "Last Name";
            this.status_access_granted_exit = "";
            this.status_access_granted_entry = "";
            this.status_access_denied = "";
            this.status_user_not_found = "";
            this.status_anti_passback = "";
            this.status_soft_anti_passback = "";
            this.custom_colors = "";
            this.invalid_colors = "";
            this.custom_display_sql1 = "";
            this.custom_display_sql2 = "";
            this.use_text_size = false;
            this.text_size = 20;
            this.first_name_first = false;
            this.last_name_first = true;
            this.custom_badge_layouts = "";
            this.enable_small_img = false;
            this.small_img_size = 200;
            this.form_fields_displayed = "";
            this.form_field_title = "HealthCheck";
            this.disable_form_field_prompt_hours = 0;
            this.prompt_form_field_once_daily = false;
            this.trend_evaluation_method = 0;
            this.rfid_download_interval = 5;
            this.rfid_trend_interval_timeout = 4000;
            this.rfid_evaluation_interval = 1830;
            this.rfid_trend_threshold_min_scans = 50;
            this.rfid_number_of_null_values_to_average_scans = 2;
            this.rfid_number_of_trailing_null_values_to_cut = 1;
            this.minimum_seconds_between_activities = 60;
            this.rfid_require_activity_from_both_entry_and_exit = true;
            this.rfid_debug_rfid = false;
            this.difference_required_to_process = 0.3;
            this.rfid_same_side_entry_check_under = 0.5;
            this.rfid_outside_scans_to_average_for_same_side = 2;
            this.image_row_height = 65;
            this.grid_row_height = 25;
            this.max_users_on_grid = 250;
            this.rfid_smoothing_coefficient = 0.8;
            this.rfid_trend_percentage_threshold = 75;
            this.override_intervals = "";
            this.need_pass_set_door = false;
            this.need_pass_occupancy = false;
            this.need_pass_activity = false;
            this.need_pass_entry_exit = false;
            this.need_pass_muster = false;
            this.need_pass_verification = false;
            this.need_pass_enroll = false;
            this.need_pass_set_zone = false;
            this.need_pass_freedom = false;
            this.need_pass_search_users = false;
            this.need_pass_settings = false;
            this.need_pass_exit_app = false;
            this.need_pass_lockscreen = false;
            this.need_pass_lock_mode = false;
            this.setup_password = "";
            this.pass_set_door = "";
            this.pass_occupancy = "";
            this.pass_activity = "";
            this.pass_entry_exit = "";
            this.pass_muster = "";
            this.pass_verification = "";
            this.pass_enroll = "";
            this.pass_set_zone = "";
            this.pass_freedom = "";
            this.pass_search_users = "";
            this.pass_settings = "";
            this.pass_exit_app = "";
            this.pass_lockscreen = "";
            this.pass_lock_mode = "";
            this.event_duration_hours = 0;
            this.event_error_message = "";
            this.check_date_field = "";
            this.check_date_message = "";
            this.verification_methods = "door_reader";
            this.enable_random_challenge = false;
            this.random_challenge_pct = 0;
            this.mifare_key_a = "";
            this.mifare_key_b = "";
            this.mifare_settings = "";
            this.smartcard_type = 0;
            this.ssl_protocol = -1;
            this.allow_users_to_trust_certificates = true;
            this.parse_identiv_card_number = false;
            this.identiv_formats = "";
            this.destination_entry = true;
            this.multiple_occupancy = false;
            this.enable_idscan_dotnet = false;
            this.assign_temp_visitor_badges = false;
            this.extended_visitor_fields = false;
            this.visitor_role_id = -1;
            this.check_watch_lists_for_address = false;
            this.check_watch_lists_for_name = false;
            this.visitor_badge_types = "";

            // Fill runs after the defaults so that it can overwrite them; run the other way, the
            // defaults would erase the loaded values.
            this.Fill(dr);
        }

        /// <summary>
        /// Loads from a row in a fixed order that sets precedence: base fields and name, then the
        /// reflective column pass, then the mifare keys and json_settings, then the JSON overlay.
        /// The row must have columns named name, mifare_key_a, mifare_key_b and json_settings,
        /// because the DataRow indexer reads them outside any try and throws for a missing column.
        /// Fields are not reset first, so filling an existing object keeps earlier values wherever
        /// this load sets nothing.
        /// </summary>
        public override void Fill(DataRow dr)
        {
            // BaseData's own Fill runs before any field of this class is read.
            base.Fill(dr);

            // name has no JsonProperty, so this line is its only source during Fill.
            this.name = modSafeCasts.NullToString(dr["name"], "");

            // GetFields on the runtime type returns its public fields, so every setting declared
            // here is visited, along with any public fields a subclass adds.
            FieldInfo[] fields = this.GetType().GetFields();
            for (int i = 0, loopTo = fields.Length - 1; i <= loopTo; i++)
            {
                var field_info = fields[i];
                // Both flags are reset for each field, so one field's attributes never carry over
                // to the next.
                bool is_json = false;
                bool is_unsync = false;
                // This loop needs both attributes, so it scans every attribute on the field
                // instead of stopping at the first match as the JSON methods do.
                foreach (CustomAttributeData attr in field_info.CustomAttributes)
                {
                    if (attr.AttributeType == typeof(JsonPropertyAttribute))
                    {
                        is_json = true;
                    }
                    else if (attr.AttributeType == typeof(FieldNotSynchronized))
                    {
                        is_unsync = true;
                    }
                }

                // Only fields with JsonProperty and without FieldNotSynchronized are copied from
                // columns. disable_login is copied when the row has a disable_login column, while
                // doors_selected is skipped even if a doors_selected column exists.
                if (is_json && !is_unsync)
                {
                    // The column collection's name indexer returns null for an absent column, so a
                    // row that lacks a field's column leaves that field at its current value
                    // instead of throwing.
                    if (dr.Table.Columns[field_info.Name] != null)
                    {
                        // Any exception while converting one column is caught and ignored,
                        // including a cell that can't become the field's type. That field keeps
                        // its prior value and the loop moves on to the next field.
                        try
                        {
                            // Wrapping the cell in a JToken lets the same Newtonsoft conversions
                            // used for json_settings turn whatever type the column holds into the
                            // field's type.
                            var json_token = JToken.FromObject(dr[field_info.Name]);

                            var type = field_info.FieldType;
                            // string, bool, double, long and int fields each get a typed ToObject
                            // call. Any other field type, such as the byte array or the
                            // CompanyColors list, falls through to the untyped call at the end.
                            if (type == typeof(string))
                            {
                                field_info.SetValue(this, json_token.ToObject<string>());
                            }
                            else if (type == typeof(bool))
                            {
                                field_info.SetValue(this, json_token.ToObject<bool>());
                            }
                            else if (type == typeof(double))
                            {
                                field_info.SetValue(this, json_token.ToObject<double>());
                            }
                            else if (type == typeof(long))
                            {
                                field_info.SetValue(this, json_token.ToObject<long>());
                            }
                            else if (type == typeof(int))
                            {
                                field_info.SetValue(this, json_token.ToObject<int>());
                            }
                            else
                            {
                                // The untyped ToObject builds the value from the field's declared
                                // type, which is how a list or array column value is turned into
                                // List<CompanyColors> or byte[].
                                field_info.SetValue(this, json_token.ToObject(field_info.FieldType));
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            // Encrypted
            this.mifare_key_a = modSafeCasts.NullToString(dr["mifare_key_a"], "");
            this.mifare_key_b = modSafeCasts.NullToString(dr["mifare_key_b"], "");

            // json_settings is read after the column pass and just before the overlay that parses
            // it, so the overlay always sees this row's text.
            this.json_settings = modSafeCasts.NullToString(dr["json_settings"], "");

            // Runs last, so keys present in json_settings overwrite column values for synchronized
            // fields and give the only loaded value for unsynchronized ones.
            LoadFromJsonSettings();
        }

        /// <summary>
        /// Overlays the json_settings text onto the fields that carry JsonProperty. Fill calls it
        /// after the columns are read; an import calls it after setting json_settings.
        /// </summary>
        public void LoadFromJsonSettings()
        {
            // If we have any settings, deserialize them and pull them out
            if (!string.IsNullOrEmpty(this.json_settings))
            {
                // json_obj stays null when the text can't be used, and the method then changes no
                // field.
                JObject json_obj = null;
                try
                {
                    // DeserializeObject yields a JObject only for JSON object text. Text such as
                    // "[1,2]" or "5" yields another type, so the cast throws, and malformed text
                    // throws while parsing; both are caught here. The text "null" yields null and
                    // is handled by the check below.
                    json_obj = (JObject)JsonConvert.DeserializeObject(this.json_settings);
                }
                catch (Exception)
                {
                }

                if (json_obj != null)
                {
                    // This is the same reflection over public fields as in Fill, so a field a
                    // subclass adds is loaded too if it has JsonProperty.
                    FieldInfo[] field_infos = this.GetType().GetFields();
                    for (int i = 0, loopTo = field_infos.Length - 1; i <= loopTo; i++)
                    {
                        var field_info = field_infos[i];
                        bool saved = false;
                        // Only JsonProperty matters here and FieldNotSynchronized is ignored, so
                        // the scan can stop at the first matching attribute.
                        foreach (CustomAttributeData attr in field_info.CustomAttributes)
                        {
                            if (attr.AttributeType == typeof(JsonPropertyAttribute))
                            {
                                saved = true;
                                break;
                            }
                        }

                        // The JObject indexer returns null for a missing key, so an absent key
                        // leaves its field unchanged. Keys must match field names exactly, for
                        // example use_custom_colors_for_server_connection_Status with its capital
                        // S.
                        if (saved && json_obj[field_info.Name] != null)
                        {
                            var json_token = json_obj[field_info.Name];
                            // This conversion runs outside any try. A value of the wrong shape,
                            // such as "abc" for an int field, therefore throws out of this method,
                            // and out of Fill when Fill is the caller. By then the fields earlier
                            // in the loop have already been updated.
                            field_info.SetValue(this, json_token.ToObject(field_info.FieldType));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the reverse of LoadFromJsonSettings: one JSON object with a key for each
        /// JsonProperty field, unsynchronized ones included. Storing the result in json_settings
        /// and calling LoadFromJsonSettings restores those fields. For a freshly built profile the
        /// text includes "doors_selected":"-1" and "device_time_sync_max_difference":60000 but has
        /// no logo_file key. The result is only returned, and json_settings keeps its old value.
        /// </summary>
        public string SerializedJsonSettings()
        {
            // The object starts empty and gains one property per saved field, so the output has no
            // keys other than field names.
            var all_json = new JObject();
            FieldInfo[] fields = this.GetType().GetFields();
            for (int i = 0, loopTo = fields.Length - 1; i <= loopTo; i++)
            {
                var field_info = fields[i];
                // The attribute test is the same as the loader's, so writer and reader agree on
                // which fields make up the JSON.
                bool saved = false;
                foreach (CustomAttributeData attr in field_info.CustomAttributes)
                {
                    if (attr.AttributeType == typeof(JsonPropertyAttribute))
                    {
                        saved = true;
                        break;
                    }
                }

                if (saved)
                {
                    // GetValue boxes bool, int and double fields, and a boxed value is never null,
                    // so those settings are always written, even when false or 0.
                    object value = field_info.GetValue(this);
                    // Null values are skipped, so a string set to null, or logo_file or
                    // company_validation_colors while unset, produces no key. A later load of that
                    // text then leaves the receiving object's value for that field unchanged
                    // instead of clearing it.
                    if (value != null)
                        all_json.Add(field_info.Name, JToken.FromObject(value));
                }
            }

            // Key order follows the order in which reflection returned the fields, which .NET does
            // not promise, so compare outputs as parsed JSON rather than as text.
            return JsonConvert.SerializeObject(all_json);
        }

        /// <summary>
        /// Returns name as stored, which is null for a profile built with the parameterless
        /// constructor until name is assigned or filled.
        /// </summary>
        public override string ToString()
        {
            return this.name;
        }

        /// <summary>
        /// A fixed display label for one profile, independent of any field value.
        /// </summary>
        public override string GetSingularName()
        {
            return "Reader Profile";
        }

        /// <summary>
        /// A fixed display label for several profiles, the plural of the label above.
        /// </summary>
        public override string GetPluralName()
        {
            return "Reader Profiles";
        }
    }
}
