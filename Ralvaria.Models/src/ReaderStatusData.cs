/*
 * Captures a reader's latest reported state: whether it is online, the last sync version and time,
 * its last IP address and its battery level.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("reader_status", "id ASC", "name")]
    [DataContract()]
    public class ReaderStatusData : BaseData
    {
        [DataMember()]
        public bool is_online;

        [DataMember()]
        public string last_sync_version;

        /// <summary>
        /// Nullable, so a reader with no recorded sync has no time rather than a placeholder date;
        /// Fill reads it with NullToNothingDate.
        /// </summary>
        [DataMember()]
        public DateTime? last_synced_at;

        [DataMember()]
        public string last_ip_address;

        /// <summary>
        /// -1 means no level was reported; it is both the constructor default and the Fill
        /// fallback.
        /// </summary>
        [DataMember()]
        public int battery_level;

        /// <summary>
        /// Not a DataMember and never set by Fill, so it stays false after loading unless other
        /// code assigns it.
        /// </summary>
        public bool update_needed;

        public ReaderStatusData() : base()
        {
            this.last_sync_version = "";
            this.last_ip_address = "";
            this.battery_level = -1;
            this.update_needed = false;
        }

        public ReaderStatusData(System.Data.DataRow dr) : base()
        {
            this.last_sync_version = "";
            this.last_ip_address = "";
            this.battery_level = -1;
            this.update_needed = false;
            this.Fill(dr);
        }

        public override void Fill(System.Data.DataRow dr)
        {
            base.Fill(dr);
            this.is_online = modSafeCasts.NullToBoolean(dr["is_online"]);
            this.last_sync_version = modSafeCasts.NullToString(dr["last_sync_version"], "");
            this.last_synced_at = modSafeCasts.NullToNothingDate(dr["last_synced_at"]);
            this.last_ip_address = modSafeCasts.NullToString(dr["last_ip_address"], "");
            this.battery_level = modSafeCasts.NullToInt(dr["battery_level"], -1);
        }
    }
}
