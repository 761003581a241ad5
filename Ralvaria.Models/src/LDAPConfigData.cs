/*
 * Holds one LDAP server configuration row and turns its group_mappings JSON text into a
 * string-to-int dictionary. Fill reads the columns and then calls CreateGroupMappings, so the
 * dictionary matches the text loaded from the row. Code that changes group_mappings later must
 * call CreateGroupMappings again before GetGroupMappings reflects the change.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [ParentTable("ldap_configs", "name", "name")]
    [DataContract]
    public class LDAPConfigData : BaseData
    {
        [DataMember]
        public string Name;

        [DataMember]
        public bool enabled;

        [DataMember]
        public string host;

        [DataMember]
        public int port;

        [DataMember]
        public string base_dn;

        [DataMember]
        public string username;

        [DataMember]
        public string password;

        [DataMember]
        public bool use_tls;

        [DataMember]
        public bool use_ssl;

        [DataMember]
        public string group_mappings;

        /// <summary>
        /// Parsed form of group_mappings. Fill does not read it from a column; it is only built
        /// from that text.
        /// </summary>
        [FieldNotSynchronized]
        [DataMember]
        Dictionary<string, int> m_dGroupMappings;

        public LDAPConfigData() { }

        public LDAPConfigData(DataRow dr)
        {
            Fill(dr);
        }

        public override void Fill(DataRow drAct)
        {
            base.Fill(drAct);
            Name = modSafeCasts.NullToString(drAct["name"], "");
            enabled = modSafeCasts.NullToBool(drAct["enabled"], false);
            host = modSafeCasts.NullToString(drAct["host"], "");
            port = modSafeCasts.NullToInteger(drAct["port"], -1);
            base_dn = modSafeCasts.NullToString(drAct["base_dn"], "");
            username = modSafeCasts.NullToString(drAct["username"], "");
            password = modSafeCasts.NullToString(drAct["password"], "");
            use_tls = modSafeCasts.NullToBool(drAct["use_tls"], false);
            use_ssl = modSafeCasts.NullToBool(drAct["use_ssl"], false);
            group_mappings = modSafeCasts.NullToString(drAct["group_mappings"], "");

            // This call must come after group_mappings is read, because it parses that field.
            CreateGroupMappings();
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Null or empty text leaves the map null, not empty. Otherwise Json.NET parses an object
        /// such as {"Admins":3,"Users":1} into keys Admins and Users. Text that is not such an
        /// object makes DeserializeObject throw, and the exception leaves Fill.
        /// </summary>
        public void CreateGroupMappings()
        {
            if (string.IsNullOrEmpty(group_mappings))
            {
                m_dGroupMappings = null;
                return;
            }

            m_dGroupMappings = JsonConvert.DeserializeObject<Dictionary<string, int>>(group_mappings);
        }

        /// <summary>
        /// Returns the stored dictionary itself, which may be null, so callers must check for null.
        /// </summary>
        public Dictionary<string, int> GetGroupMappings()
        {
            return m_dGroupMappings;
        }

        public override string GetSingularName() { return "LDAP Server Config"; }
        public override string GetPluralName() { return "LDAP Server Configs"; }
    }
}
