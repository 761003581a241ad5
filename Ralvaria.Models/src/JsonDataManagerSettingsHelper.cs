using System;
using System.Collections;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ralvaria.Models
{
    /// <summary>
    /// Helper class for exporting and importing Data Manager settings to/from JSON format
    /// </summary>
    public class JsonDataManagerSettingsHelper
    {
        // Constants for Data Manager JSON structure
        private const string DATA_MANAGER_LIST_KEY = "data_manager_list";
        /// <summary>
        /// Import only checks for data_manager_list, and validation also requires export_version;
        /// neither reads the date or type keys back.
        /// </summary>
        private const string EXPORT_VERSION_KEY = "export_version";
        private const string EXPORT_DATE_KEY = "export_date";
        private const string EXPORT_TYPE_KEY = "export_type";
        private const string CURRENT_EXPORT_VERSION = "1.0";

        /// <summary>
        /// Exports Data Manager settings to a JSON file
        /// </summary>
        /// <param name="dmSettings">Hashtable containing Data Manager settings</param>
        /// <param name="filePath">Path to save the JSON file</param>
        /// <param name="sErr">Error message if export fails</param>
        /// <returns>True if export successful</returns>
        public static bool ExportToJson(Hashtable dmSettings, string filePath, ref string sErr)
        {
            try
            {
                if (dmSettings == null)
                {
                    sErr = "Data Manager settings cannot be null";
                    return false;
                }

                // Create the export JSON structure
                var exportData = new JObject();
                
                // Add metadata
                exportData[EXPORT_VERSION_KEY] = CURRENT_EXPORT_VERSION;
                // Written as local time with no offset, so a file moved between time zones carries
                // no zone information.
                exportData[EXPORT_DATE_KEY] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                exportData["application_version"] = JsonSettingsHelper.GetApplicationVersion();
                exportData[EXPORT_TYPE_KEY] = "DataManagerSettings";

                // Convert hashtable to JObject
                var dmSettingsJObject = ConvertHashtableToJObject(dmSettings);

                // Create the data_manager_list array with the settings as an item
                var dataManagerArray = new JArray();
                // The export always holds exactly one item, and import reads only item 0, so extra
                // items in a hand-edited file are ignored.
                dataManagerArray.Add(dmSettingsJObject);

                // Add the array under a standard key
                exportData[DATA_MANAGER_LIST_KEY] = dataManagerArray;

                // Write to file with pretty formatting
                string jsonString = exportData.ToString(Formatting.Indented);
                // WriteAllText overwrites an existing file; any failure here is reported through
                // sErr with a false return.
                System.IO.File.WriteAllText(filePath, jsonString);

                return true;
            }
            catch (Exception ex)
            {
                // sErr is only assigned on failure, so callers should check the return value
                // rather than sErr.
                sErr = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Converts Hashtable settings to JObject with type preservation
        /// </summary>
        /// <param name="ht">Hashtable containing Data Manager settings</param>
        /// <returns>JObject with properly typed values</returns>
        public static JObject ConvertHashtableToJObject(Hashtable ht)
        {
            var jObj = new JObject();

            // Keys become strings through ToString, so two keys with the same text (for example 1
            // and "1") collide and the later one wins.
            foreach (object keyObj in ht.Keys)
            {
                string key = keyObj.ToString();
                object value = ht[keyObj];

                if (value == null)
                {
                    jObj[key] = null;
                }
                else if (value is string)
                {
                    jObj[key] = value.ToString();
                }
                else if (value is int)
                {
                    // Int and long are kept apart here, but import turns any integer that fits in
                    // 32 bits back into int, so a small long such as 5L returns as int 5.
                    jObj[key] = Convert.ToInt32(value);
                }
                else if (value is long)
                {
                    jObj[key] = Convert.ToInt64(value);
                }
                else if (value is bool)
                {
                    jObj[key] = Convert.ToBoolean(value);
                }
                else if (value is DateTime)
                {
                    // Format DateTime with culture-invariant format for round-trip consistency
                    jObj[key] = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
                else if (value is Guid)
                {
                    // Import restores a Guid only under the key dm_guid; under any other key it
                    // stays a string.
                    jObj[key] = ((Guid)value).ToString();
                }
                else if (value is Hashtable htValue)
                {
                    // Nested hashtable (never expected for Data Manager settings, but handle gracefully)
                    var nestedJObj = new JObject();
                    foreach (object nestedKeyObj in htValue.Keys)
                    {
                        string nestedKey = nestedKeyObj.ToString();
                        object nestedVal = htValue[nestedKeyObj];
                        if (nestedVal == null)
                        {
                            nestedJObj[nestedKey] = null;
                        }
                        else
                        {
                            // Nested values go straight to JToken.FromObject without the fallback
                            // below, so a value it cannot serialize throws and fails the whole
                            // export.
                            nestedJObj[nestedKey] = JToken.FromObject(nestedVal);
                        }
                    }
                    jObj[key] = nestedJObj;
                }
                else if (value is IEnumerable && !(value is string))
                {
                    // Arrays or collections (e.g. DeviceType list)
                    jObj[key] = JToken.FromObject(value);
                }
                else
                {
                    // Fallback: serialize using JToken.FromObject
                    try
                    {
                        jObj[key] = JToken.FromObject(value);
                    }
                    catch
                    {
                        // Used when JToken.FromObject throws, so the value still exports as its
                        // ToString text and is not lost.
                        jObj[key] = value.ToString();
                    }
                }
            }

            return jObj;
        }

        /// <summary>
        /// Imports Data Manager settings from a JSON file
        /// </summary>
        /// <param name="filePath">Path to the JSON file</param>
        /// <param name="sErr">Error message if import fails</param>
        /// <returns>Hashtable with imported Data Manager settings, or null on failure</returns>
        public static Hashtable ImportFromJson(string filePath, ref string sErr)
        {
            try
            {
                if (!System.IO.File.Exists(filePath))
                {
                    sErr = "File does not exist: " + filePath;
                    return null;
                }

                string jsonString = System.IO.File.ReadAllText(filePath);
                
                // Parse with DateParseHandling.None to prevent automatic DateTime conversion
                var settings = new JsonSerializerSettings
                {
                    DateParseHandling = DateParseHandling.None
                };
                // With DateParseHandling.None, a date-looking string such as "2020-01-02 03:04:05"
                // stays a JTokenType.String and is not turned into a Date token that would fall
                // into the fallback branch below.
                var jsonObj = JsonConvert.DeserializeObject<JObject>(jsonString, settings);

                // Navigate to data_manager_list[0]
                if (jsonObj.ContainsKey(DATA_MANAGER_LIST_KEY))
                {
                    // If the key exists but is not an array, or item 0 is not an object, the cast
                    // throws and the catch returns null with the message.
                    var dataManagerArray = (JArray)jsonObj[DATA_MANAGER_LIST_KEY];
                    if (dataManagerArray.Count > 0)
                    {
                        // Convert the first item (DM settings) to a hashtable
                        return ConvertJObjectToHashtable((JObject)dataManagerArray[0]);
                    }
                    else
                    {
                        sErr = "Data manager list is empty";
                        return null;
                    }
                }
                else
                {
                    sErr = "Invalid format: missing 'data_manager_list' key";
                    return null;
                }
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Converts JObject to Hashtable with type restoration
        /// </summary>
        /// <param name="jObj">JObject containing Data Manager settings</param>
        /// <returns>Hashtable with properly typed values</returns>
        public static Hashtable ConvertJObjectToHashtable(JObject jObj)
        {
            var ht = new Hashtable();
            // Only objects under these exact, case-sensitive names become Hashtables; any other
            // nested object comes back as a compact JSON string.
            System.Collections.Generic.List<string> customFieldKeys = new System.Collections.Generic.List<string>() 
            { 
                "customFields", "CustomFields", "custom_fields", "customBadgeFields", 
                "custom_fields_users", "custom_fields_badges", "user_custom_fields",
                "emp_fields", "visitor_fields", "contractor_fields"
            };

            foreach (var property in jObj.Properties())
            {
                string key = property.Name;
                JToken value = property.Value;

                if (value.Type == JTokenType.Null)
                {
                    ht[key] = null;
                }
                else if (value.Type == JTokenType.String)
                {
                    // Convert back to string (dates are stored as strings)
                    string strValue = value.ToString();
                    
                    // Special handling for dm_guid - convert back to Guid
                    if (string.Compare(key, "dm_guid", false) == 0)
                    {
                        if (Guid.TryParse(strValue, out Guid guid))
                        {
                            ht[key] = guid;
                        }
                        else
                        {
                            ht[key] = strValue;
                        }
                    }
                    else
                    {
                        ht[key] = strValue;
                    }
                }
                else if (value.Type == JTokenType.Integer)
                {
                    // Reading as long first means values beyond int range are kept instead of
                    // overflowing; BigInteger-sized values will throw here.
                    long longValue = value.Value<long>();
                    // Convert to int if it fits (as Data Manager settings use ints)
                    if (longValue >= int.MinValue && longValue <= int.MaxValue)
                    {
                        ht[key] = (int)longValue;
                    }
                    else
                    {
                        ht[key] = longValue;
                    }
                }
                else if (value.Type == JTokenType.Boolean)
                {
                    ht[key] = value.Value<bool>();
                }
                else if (value.Type == JTokenType.Float)
                {
                    // Floats come back as double whatever numeric type was exported.
                    ht[key] = value.Value<double>();
                }
                else if (value.Type == JTokenType.Object)
                {
                    if (customFieldKeys.Contains(key))
                    {
                        // Reconstitute custom fields as a flat string hashtable
                        var customFieldsHt = new Hashtable();
                        var customFieldsObj = (JObject)value;
                        foreach (var customProp in customFieldsObj.Properties())
                        {
                            // Null values become an empty string
                            customFieldsHt[customProp.Name] = customProp.Value != null && customProp.Value.Type != JTokenType.Null ? customProp.Value.ToString() : "";
                        }
                        ht[key] = customFieldsHt;
                    }
                    else
                    {
                        ht[key] = value.ToString(Formatting.None);
                    }
                }
                else if (value.Type == JTokenType.Array)
                {
                    // Handle arrays (like DeviceType lists)
                    ht[key] = value.ToString(Formatting.None);
                }
                else
                {
                    // Fallback
                    ht[key] = value.ToString();
                }
            }

            return ht;
        }

        /// <summary>
        /// Validates that a JSON file has the correct Data Manager structure
        /// </summary>
        /// <param name="filePath">Path to the JSON file to validate</param>
        /// <param name="sErr">Error message if validation fails</param>
        /// <returns>True if file is valid</returns>
        public static bool ValidateJsonFile(string filePath, ref string sErr)
        {
            try
            {
                if (!System.IO.File.Exists(filePath))
                {
                    sErr = "File does not exist: " + filePath;
                    return false;
                }

                string jsonString = System.IO.File.ReadAllText(filePath);
                // Unlike import, this parses with default date handling, but it only checks keys,
                // so the result is the same.
                var jsonObj = JObject.Parse(jsonString);

                // Check for required structure
                if (!jsonObj.ContainsKey(DATA_MANAGER_LIST_KEY))
                {
                    sErr = "Invalid format: missing 'data_manager_list' key";
                    return false;
                }

                // Check for export version
                if (!jsonObj.ContainsKey(EXPORT_VERSION_KEY))
                {
                    sErr = "Invalid format: missing 'export_version' key";
                    return false;
                }

                // Only the presence of keys is checked; an empty or non-array data_manager_list
                // passes here and fails at import.
                return true;
            }
            catch (Exception ex)
            {
                sErr = "Failed to parse JSON: " + ex.Message;
                return false;
            }
        }
    }
}
