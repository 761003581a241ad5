using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Ralvaria.Models
{
    /// <summary>
    /// Helper class for exporting and importing Reader Profiles to/from JSON format
    /// </summary>
    public class JsonReaderProfileHelper
    {
        private const string READER_PROFILES_KEY = "reader_profiles";
        private const string EXPORT_VERSION_KEY = "export_version";
        private const string EXPORT_DATE_KEY = "export_date";
        private const string CURRENT_EXPORT_VERSION = "1.0";

        /// <summary>
        /// Export reader profiles to JSON file
        /// </summary>
        /// <param name="readerProfiles">List of reader profiles to export</param>
        /// <param name="filePath">Path to export file</param>
        /// <param name="sErr">Error message if operation fails</param>
        /// <returns>True if successful, false otherwise</returns>
        public static bool ExportToJson(List<ReaderProfileData> readerProfiles, string filePath, ref string sErr)
        {
            try
            {
                // Create export object with metadata
                JObject jsonObject = new JObject();
                jsonObject[EXPORT_VERSION_KEY] = CURRENT_EXPORT_VERSION;
                jsonObject[EXPORT_DATE_KEY] = DateTime.Now.ToString("o"); // ISO 8601 format
                // Uses the same literal key as JsonSettingsHelper.APPLICATION_VERSION_KEY; the two
                // must stay in step.
                jsonObject["application_version"] = JsonSettingsHelper.GetApplicationVersion();

                // A null or empty list writes a file with no reader_profiles key, which
                // ImportFromJson and ValidateJsonFile then reject.
                if (readerProfiles != null && readerProfiles.Count > 0)
                {
                    JArray profileArray = new JArray();
                    foreach (ReaderProfileData profile in readerProfiles)
                    {
                        profileArray.Add(SerializeReaderProfile(profile));
                    }
                    jsonObject[READER_PROFILES_KEY] = profileArray;
                }

                // Write to file
                string jsonContent = JsonConvert.SerializeObject(jsonObject, Formatting.Indented);
                File.WriteAllText(filePath, jsonContent);

                return true;
            }
            catch (Exception ex)
            {
                sErr = $"Error exporting reader profiles to JSON: {ex.Message}";
                return false;
            }
        }

        /// <summary>
        /// Export single reader profile to JSON file
        /// </summary>
        /// <param name="readerProfile">Reader profile to export</param>
        /// <param name="filePath">Path to export file</param>
        /// <param name="sErr">Error message if operation fails</param>
        /// <returns>True if successful, false otherwise</returns>
        public static bool ExportToJson(ReaderProfileData readerProfile, string filePath, ref string sErr)
        {
            // Wraps a single profile in a list so the file has the same shape as a multi-profile
            // export.
            return ExportToJson(new List<ReaderProfileData> { readerProfile }, filePath, ref sErr);
        }

        /// <summary>
        /// Import reader profiles from JSON file
        /// </summary>
        /// <param name="filePath">Path to import file</param>
        /// <param name="sErr">Error message if operation fails</param>
        /// <returns>List of imported reader profiles, null if import fails</returns>
        public static List<ReaderProfileData> ImportFromJson(string filePath, ref string sErr)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    sErr = $"File not found: {filePath}";
                    return null;
                }

                // Read and parse JSON
                string jsonContent = File.ReadAllText(filePath);
                JObject jsonObject = JsonConvert.DeserializeObject<JObject>(jsonContent);

                if (jsonObject == null)
                {
                    sErr = "Invalid JSON format";
                    return null;
                }

                // Check if reader profiles exist
                JArray profileArray = (JArray)jsonObject[READER_PROFILES_KEY];
                if (profileArray == null)
                {
                    sErr = "No reader profiles found in JSON file";
                    return null;
                }

                // Deserialize reader profiles with validation
                List<ReaderProfileData> profiles = new List<ReaderProfileData>();
                // Names are compared case-insensitively, so "Lobby" and "lobby" count as
                // duplicates.
                HashSet<string> profileNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                int defaultProfileCount = 0;

                foreach (JToken profileToken in profileArray)
                {
                    ReaderProfileData profile = DeserializeReaderProfile(profileToken);
                    
                    // Tokens that are not objects are skipped silently and don't count toward the
                    // duplicate and Default checks.
                    if (profile != null)
                    {
                        // Check for duplicate names
                        if (profileNames.Contains(profile.name))
                        {
                            sErr = $"Duplicate profile name found: '{profile.name}'";
                            return null;
                        }
                        profileNames.Add(profile.name);

                        // Check for multiple Default profiles
                        if (string.Equals(profile.name, "Default", StringComparison.OrdinalIgnoreCase))
                        {
                            defaultProfileCount++;
                            if (defaultProfileCount > 1)
                            {
                                sErr = "Multiple 'Default' profiles found. Only one Default profile is allowed.";
                                return null;
                            }
                        }

                        profiles.Add(profile);
                    }
                }

                return profiles;
            }
            catch (Exception ex)
            {
                sErr = $"Error importing reader profiles from JSON: {ex.Message}";
                return null;
            }
        }

        /// <summary>
        /// Validate imported profiles against existing profiles in database
        /// </summary>
        /// <param name="importedProfiles">Profiles loaded from JSON</param>
        /// <param name="existingProfiles">Existing profiles in database</param>
        /// <param name="sErr">Error message if validation fails</param>
        /// <returns>True if validation passed</returns>
        public static bool ValidateAgainstExisting(List<ReaderProfileData> importedProfiles, List<ReaderProfileData> existingProfiles, ref string sErr)
        {
            // An empty import is rejected here; overlapping names are allowed because they become
            // updates.
            if (importedProfiles == null || importedProfiles.Count == 0)
            {
                sErr = "No profiles to import";
                return false;
            }

            // We allow updates to existing profiles, so no strict validation needed here
            return true;
        }

        /// <summary>
        /// Count how many profiles will be added vs updated
        /// </summary>
        public static void GetImportCounts(List<ReaderProfileData> importedProfiles, List<ReaderProfileData> existingProfiles, 
            ref int addCount, ref int updateCount)
        {
            // Counts are reset first, so callers get zeros for null or empty input.
            addCount = 0;
            updateCount = 0;

            if (importedProfiles == null || importedProfiles.Count == 0)
                return;

            HashSet<string> existingNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (existingProfiles != null)
            {
                foreach (ReaderProfileData profile in existingProfiles)
                {
                    existingNames.Add(profile.name);
                }
            }

            foreach (ReaderProfileData profile in importedProfiles)
            {
                // The case-insensitive match agrees with the import checks, so "DEFAULT" counts as
                // an update of an existing "Default".
                if (existingNames.Contains(profile.name))
                {
                    updateCount++;
                }
                else
                {
                    addCount++;
                }
            }
        }

        /// <summary>
        /// Serialize reader profile to JSON object
        /// </summary>
        public static JObject SerializeReaderProfile(ReaderProfileData profile)
        {
            JObject profileObject = new JObject();
            profileObject["id"] = profile.id;
            profileObject["name"] = profile.name;

            // Serialize json_settings as a JSON object instead of a string
            string jsonSettingsString = profile.SerializedJsonSettings();
            if (!string.IsNullOrEmpty(jsonSettingsString))
            {
                try
                {
                    // Parse the serialized settings string back to a JSON object
                    JObject settingsObject = JObject.Parse(jsonSettingsString);
                    profileObject["json_settings"] = settingsObject;
                }
                catch (Exception)
                {
                    // If parsing fails, store as string
                    profileObject["json_settings"] = jsonSettingsString;
                }
            }

            return profileObject;
        }

        /// <summary>
        /// Deserialize JSON to reader profile
        /// </summary>
        private static ReaderProfileData DeserializeReaderProfile(JToken profileToken)
        {
            if (profileToken == null || profileToken.Type != JTokenType.Object)
                return null;

            JObject profileObject = (JObject)profileToken;
            ReaderProfileData profile = new ReaderProfileData();

            if (profileObject["id"] != null)
            {
                // ToObject<int> throws on a non-numeric id, which aborts the whole import through
                // the caller's catch.
                profile.id = profileObject["id"].ToObject<int>();
            }

            if (profileObject["name"] != null)
            {
                profile.name = profileObject["name"].ToObject<string>();
            }

            if (profileObject["json_settings"] != null)
            {
                // Handle both object and string formats
                JToken jsonSettingsToken = profileObject["json_settings"];
                if (jsonSettingsToken.Type == JTokenType.Object)
                {
                    // Store as compact JSON string maintaining the same interface
                    profile.json_settings = jsonSettingsToken.ToString(Formatting.None);
                }
                else
                {
                    // Handle old string format
                    profile.json_settings = jsonSettingsToken.ToObject<string>();
                }

                // Load the settings after deserialization
                 profile.LoadFromJsonSettings();
            }

            return profile;
        }

        /// <summary>
        /// Validate JSON file structure for reader profiles
        /// </summary>
        /// <param name="filePath">Path to import file</param>
        /// <param name="sErr">Error message if validation fails</param>
        /// <returns>True if file is valid</returns>
        public static bool ValidateJsonFile(string filePath, ref string sErr)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    sErr = $"File not found: {filePath}";
                    return false;
                }

                string jsonContent = File.ReadAllText(filePath);
                JObject jsonObject = JsonConvert.DeserializeObject<JObject>(jsonContent);

                if (jsonObject == null)
                {
                    sErr = "Invalid JSON format";
                    return false;
                }

                // Check if reader profiles exist
                JArray profileArray = (JArray)jsonObject[READER_PROFILES_KEY];
                if (profileArray == null)
                {
                    sErr = "JSON file does not contain reader profiles";
                    return false;
                }

                // Validate profile data
                HashSet<string> profileNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                int defaultProfileCount = 0;

                foreach (JToken profileToken in profileArray)
                {
                    // Non-object entries are skipped here as well, matching ImportFromJson.
                    if (profileToken.Type != JTokenType.Object)
                        continue;

                    JObject profileObject = (JObject)profileToken;
                    string profileName = profileObject["name"]?.ToString() ?? "";

                    // Unlike import, validation rejects a missing or empty name outright.
                    if (string.IsNullOrEmpty(profileName))
                    {
                        sErr = "Profile found with empty or missing name";
                        return false;
                    }

                    // Check for duplicate names
                    if (profileNames.Contains(profileName))
                    {
                        sErr = $"Duplicate profile name found: '{profileName}'";
                        return false;
                    }
                    profileNames.Add(profileName);

                    // Check for multiple Default profiles
                    if (string.Equals(profileName, "Default", StringComparison.OrdinalIgnoreCase))
                    {
                        defaultProfileCount++;
                        if (defaultProfileCount > 1)
                        {
                            sErr = "Multiple 'Default' profiles found. Only one Default profile is allowed.";
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                sErr = $"Error validating JSON file: {ex.Message}";
                return false;
            }
        }

        /// <summary>
        /// Get count of profiles in JSON file
        /// </summary>
        public static int GetProfileCount(string filePath, ref string sErr)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    sErr = $"File not found: {filePath}";
                    return -1;
                }

                string jsonContent = File.ReadAllText(filePath);
                JObject jsonObject = JsonConvert.DeserializeObject<JObject>(jsonContent);

                // A missing array counts as 0, not as an error, and sErr is left unchanged.
                if (jsonObject == null || jsonObject[READER_PROFILES_KEY] == null)
                {
                    return 0;
                }

                JArray profileArray = (JArray)jsonObject[READER_PROFILES_KEY];
                // The count includes non-object entries that import would skip, so it can exceed
                // the number actually imported.
                return profileArray.Count;
            }
            catch (Exception ex)
            {
                sErr = $"Error reading profile count: {ex.Message}";
                return -1;
            }
        }
    }
}
