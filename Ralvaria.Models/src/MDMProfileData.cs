/*
 * Holds one profile row: on/off switches for USB, SIM, SD card, Bluetooth, camera and GPS, a
 * locked Wi-Fi network with its password and security type, a Wi-Fi auto-reconnect flag, and a
 * free-form JSON settings string.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Ralvaria.Models
{
    [ParentTable("mdm_profiles", "name ASC", "name")]
    [DataContract()]
    public class MDMProfileData : BaseData
    {
        [DataMember()]
        [NotEmpty()]
        public string name;

        [DataMember()]
        public bool enable_usb;

        [DataMember()]
        public bool enable_sim;

        [DataMember()]
        public bool enable_sd_card;

        [DataMember()]
        public bool auto_reconnect_wifi;

        [DataMember()]
        public string locked_wifi_ssid;

        [DataMember()]
        public string wifi_password;

        [DataMember()]
        public string wifi_security_type;

        [DataMember()]
        public bool enable_bluetooth;

        [DataMember()]
        public bool enable_camera;

        [DataMember()]
        public bool enable_gps;

        [DataMember()]
        public string json_settings;


        /// <summary>
        /// A new profile starts with every switch and Wi-Fi auto-reconnect on, no locked network
        /// and WPA2 as the security type; this class declares no DataRow constructor or Fill
        /// override.
        /// </summary>
        public MDMProfileData():base()
        {
            enable_usb = true;
            enable_sim = true;
            enable_sd_card = true;
            auto_reconnect_wifi = true;
            locked_wifi_ssid = "";
            wifi_password = "";
            wifi_security_type = "WPA2";
            enable_bluetooth = true;
            enable_camera = true;
            enable_gps = true;
            json_settings = "";
        }
    }
}
