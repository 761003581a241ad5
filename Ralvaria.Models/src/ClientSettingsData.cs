/*
 * Holds a client_settings row: an application id, a name, a startup page, several settings kept as
 * strings (activity columns, enabled pages, reports and bdf) and two flags. The DataRow
 * constructor runs Fill, which loads the base columns first and then each settings column, so
 * every column named must exist in the row.
 */
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("client_settings", "name ASC", "name")]
    [DataContract]
    public class ClientSettingsData : BaseData
    {
        [DataMember] public int application_id;
        [DataMember] public string name;
        [DataMember] public int startup_page;
        /// <summary>
        /// These string settings are stored as read; nothing here splits or parses them.
        /// </summary>
        [DataMember] public string activity_columns;
        [DataMember] public string enabled_pages;
        [DataMember] public bool layout_locked;
        [DataMember] public string enabled_reports;
        [DataMember] public string enabled_bdf;
        [DataMember] public bool allow_update_badge;

        public ClientSettingsData() : base()
        {

        }
        public ClientSettingsData(DataRow dr) : base()
        {
            Fill(dr);
        }
        public override void Fill(DataRow dr)
        {
            base.Fill(dr);
            // A null application_id or startup_page becomes -1, while null flags go through
            // NullToBoolean with no explicit fallback.
            application_id = modSafeCasts.NullToInteger(dr["application_id"], -1);
            name = modSafeCasts.NullToString(dr["name"], "");
            startup_page = modSafeCasts.NullToInteger(dr["startup_page"], -1);
            activity_columns = modSafeCasts.NullToString(dr["activity_columns"], "");
            enabled_pages = modSafeCasts.NullToString(dr["enabled_pages"], "");
            layout_locked = modSafeCasts.NullToBoolean(dr["layout_locked"]);
            enabled_reports = modSafeCasts.NullToString(dr["enabled_reports"], "");
            enabled_bdf = modSafeCasts.NullToString(dr["enabled_bdf"], "");
            allow_update_badge = modSafeCasts.NullToBoolean(dr["allow_update_badge"]);
        }
        /// <summary>
        /// Gives "" after Fill when name was null, and null on an object built with the empty
        /// constructor.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
        /// <summary>
        /// The singular and plural names are the same text.
        /// </summary>
        public override string GetSingularName()
        {
            return "Client Settings";
        }

        public override string GetPluralName()
        {
            return "Client Settings";
        }
    }
}
