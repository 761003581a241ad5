/*
 * Stores the settings for one OAuth sign-in provider: discovery URL, client credentials, provider
 * type, the claim that carries group names, a default role, and JSON text that maps group names to
 * role ids. Fill loads the columns and then parses role_mappings into a private dictionary of
 * RoleMappingEntry objects. GetRoleMappingEntries and GetGroupRoleMappings read that dictionary,
 * and SetRoleMappingEntries replaces it and writes the JSON back. The dictionary and the
 * role_mappings text only stay in step through these methods, so after changing role_mappings
 * directly, call CreateRoleMappings again.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    /// <summary>
    /// This is used to configure OAuth providers (Google, Okta, Entra ID, ADFS, etc.)
    /// </summary>
    [ParentTable("oauth_providers", "name", "name")]
    [DataContract()]
    public class OAuthConfigData : BaseData
    {
        [DataMember()]
        public string Name;

        [DataMember()]
        public bool enabled;
        [DataMember()]
        public string discovery_url;
        [DataMember()]
        public string client_id;
        [DataMember()]
        public string client_secret;
        [DataMember()]
        public string role_mappings;
        [DataMember()]
        public string group_claim_name;
        [DataMember()]
        public int provider_type;

        /// <summary>
        /// The default role ID to assign to users on first login (-1 = no default)
        /// </summary>
        [DataMember()]
        public int default_role_id;

        /// <summary>
        /// Parsed cache of role_mappings. It is null when that text is empty or fails to parse, and
        /// callers of the getters must treat null as no mappings.
        /// </summary>
        [FieldNotSynchronized()]
        [DataMember()]
        private Dictionary<string, RoleMappingEntry> m_dRoleMappingEntries;

        /// <summary>
        /// provider_type holds one of these as an int; Fill falls back to -1, which matches no
        /// member, when the column is null.
        /// </summary>
        public enum ProviderType
        {
            Generic = 0,
            Okta = 1,
            EntraID = 2,
            ADFS = 3,
            Google = 4
        }

        /// <summary>
        /// Starts as a Generic provider with no default role; Name, the credentials and
        /// role_mappings stay null until they are assigned or filled.
        /// </summary>
        public OAuthConfigData()
        {
            this.provider_type = (int)OAuthConfigData.ProviderType.Generic;
            this.default_role_id = -1;
        }

        public OAuthConfigData(DataRow dr)
        {
            this.provider_type = (int)OAuthConfigData.ProviderType.Generic;
            this.default_role_id = -1;
            this.Fill(dr);
        }

        public override void Fill(System.Data.DataRow drAct)
        {
            base.Fill(drAct);
            this.Name = modSafeCasts.NullToString(drAct["name"], "");
            this.enabled = modSafeCasts.NullToBool(drAct["enabled"], false);
            this.discovery_url = modSafeCasts.NullToString(drAct["discovery_url"], "");
            this.client_id = modSafeCasts.NullToString(drAct["client_id"], "");
            this.client_secret = modSafeCasts.NullToString(drAct["client_secret"], "");
            this.role_mappings = modSafeCasts.NullToString(drAct["role_mappings"], "");
            this.group_claim_name = modSafeCasts.NullToString(drAct["group_claim_name"], "");
            // A null or empty group claim name falls back to "groups".
            if (string.IsNullOrEmpty(group_claim_name))
                group_claim_name = "groups";

            this.provider_type = modSafeCasts.NullToInteger(drAct["provider_type"], -1);

            // Load default_role_id (0 or null means no default)
            this.default_role_id = modSafeCasts.NullToInteger(drAct["default_role_id"], -1);
            // 0 is treated the same as null, so both end up as -1, meaning no default role.
            if (this.default_role_id == 0)
                this.default_role_id = -1;

            // Parsing runs last, so it sees the role_mappings value just loaded from the row.
            CreateRoleMappings();
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Each key is a group name, and its value can take one of two shapes. A bare integer, e.g.
        /// {"Admins": 3}, becomes an entry with role_id 3 and an empty description. A JSON object
        /// is deserialized directly into a RoleMappingEntry. Values of any other JSON type are
        /// skipped without error.
        /// </summary>
        public void CreateRoleMappings()
        {
            // The cache is cleared first, so an old dictionary never survives when role_mappings
            // is now empty.
            this.m_dRoleMappingEntries = null;

            if (!string.IsNullOrEmpty(role_mappings))
            {
                // JObject.Parse throws when the text is not a JSON object, for example an array or
                // malformed text; the catch then leaves the dictionary null rather than partly
                // filled.
                try
                {
                    // Parse the JSON into a JToken to determine the structure
                    var root = Newtonsoft.Json.Linq.JObject.Parse(role_mappings);
                    
                    // Ensure we have the dictionary initialized
                    this.m_dRoleMappingEntries = new Dictionary<string, RoleMappingEntry>();

                    foreach (var kvp in root)
                    {
                        // Check if the value is a simple number (Legacy format)
                        // JValue.Type is Integer
                        if (kvp.Value.Type == Newtonsoft.Json.Linq.JTokenType.Integer)
                        {
                            int legacyRoleId = kvp.Value.ToObject<int>();
                            // The legacy format carries no description.
                            this.m_dRoleMappingEntries[kvp.Key] = new RoleMappingEntry 
                            { 
                                role_id = legacyRoleId, 
                                description = "" 
                            };
                        }
                        else if (kvp.Value.Type == Newtonsoft.Json.Linq.JTokenType.Object)
                        {
                            // Modern format
                            var entry = kvp.Value.ToObject<RoleMappingEntry>();
                            this.m_dRoleMappingEntries[kvp.Key] = entry;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // If parsing fails completely, reset
                    this.m_dRoleMappingEntries = null;
                }
            }
        }

        public Dictionary<string, RoleMappingEntry> GetRoleMappingEntries()
        {
            return this.m_dRoleMappingEntries;
        }

        /// <summary>
        /// Flattens the entries into group name to role id, skipping null entries. Example: entries
        /// for "Admins" with role_id 3 and "Staff" with role_id 2 give {Admins: 3, Staff: 2}. It
        /// returns null, not an empty dictionary, when nothing was parsed.
        /// </summary>
        public Dictionary<string, int> GetGroupRoleMappings()
        {
            if (this.m_dRoleMappingEntries == null) return null;
            
            var simpleDict = new Dictionary<string, int>();
            foreach (var kvp in this.m_dRoleMappingEntries)
            {
                if (kvp.Value != null)
                    simpleDict.Add(kvp.Key, kvp.Value.role_id);
            }
            return simpleDict;
        }

        /// <summary>
        /// An empty or null dictionary sets role_mappings to null; any other dictionary is
        /// serialized with Json.NET as objects, which CreateRoleMappings reads back through its
        /// object branch. The dictionary is kept by reference, so later changes the caller makes to
        /// it show up in the cache but not in role_mappings until this is called again.
        /// </summary>
        public void SetRoleMappingEntries(Dictionary<string, RoleMappingEntry> entries)
        {
            this.m_dRoleMappingEntries = entries;
            if (entries == null || entries.Count == 0)
            {
                this.role_mappings = null;
            }
            else
            {
                this.role_mappings = JsonConvert.SerializeObject(entries);
            }
        }

        public override string GetSingularName()
        {
            return "OAuth Provider Config";
        }

        public override string GetPluralName()
        {
            return "OAuth Provider Configs";
        }
    }
}
