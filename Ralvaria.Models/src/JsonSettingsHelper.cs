/*
 * Copies the public properties of any settings object to and from a JSON file through reflection.
 * ExportToJson wraps the output of SerializeSettingsVariables in a metadata envelope, and
 * SerializeSettingsVariables turns each property into a token with ConvertToJToken. ImportFromJson
 * reads the "settings" block and hands it to DeserializeSettingsVariables, which writes each
 * matching property back through ConvertFromJToken while a public m_bloading field, if present, is
 * held true. ValidateJsonFile checks a file's shape without touching any object, and
 * GetApplicationVersion supplies the version stamp. The file-level public methods report failure
 * as a false return plus a message in sErr rather than by throwing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Ralvaria.Models.Attributes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Ralvaria.Models
{
    /// <summary>
    /// Helper class for exporting and importing settings to/from JSON format
    /// </summary>
    public class JsonSettingsHelper
    {
        /// <summary>
        /// These key names are shared by export, import and validation, so renaming one stops files
        /// already written from being read.
        /// </summary>
        private const string SETTINGS_KEY = "settings";
        private const string EXPORT_VERSION_KEY = "export_version";
        private const string EXPORT_DATE_KEY = "export_date";
        private const string EXPORT_TYPE_KEY = "export_type";
        public const string APPLICATION_VERSION_KEY = "application_version";
        private const string CURRENT_EXPORT_VERSION = "1.0";

        /// <summary>
        /// Export settings object to JSON file
        /// </summary>
        public static bool ExportToJson(object settingsVariables, string filePath, ref string sErr)
        {
            try
            {
                if (settingsVariables == null)
                {
                    sErr = "Settings object cannot be null";
                    return false;
                }

                // Create export object with metadata
                JObject exportObject = new JObject();
                exportObject[EXPORT_VERSION_KEY] = CURRENT_EXPORT_VERSION;
                // The round-trip "o" format keeps the local offset; the date is written for
                // reference only and this class never reads it back.
                exportObject[EXPORT_DATE_KEY] = DateTime.Now.ToString("o");
                exportObject[APPLICATION_VERSION_KEY] = GetApplicationVersion();
                // ValidateJsonFile compares against this exact tag, but ImportFromJson does not
                // check it.
                exportObject[EXPORT_TYPE_KEY] = "GeneralSettings";

                // Serialize settings to JSON
                exportObject[SETTINGS_KEY] = SerializeSettingsVariables(settingsVariables);

                // Write to file
                string jsonContent = JsonConvert.SerializeObject(exportObject, Formatting.Indented);
                // WriteAllText replaces any existing file; an IO failure here ends in the catch
                // with a false return.
                File.WriteAllText(filePath, jsonContent);

                return true;
            }
            catch (Exception ex)
            {
                sErr = $"Error exporting settings to JSON: {ex.Message}";
                return false;
            }
        }

        /// <summary>
        /// Import settings from JSON file into settings object
        /// </summary>
        public static bool ImportFromJson(object settingsVariables, string filePath, ref string sErr)
        {
            try
            {
                if (settingsVariables == null)
                {
                    sErr = "Settings object cannot be null";
                    return false;
                }

                if (!File.Exists(filePath))
                {
                    sErr = $"File not found: {filePath}";
                    return false;
                }

                // Read and parse JSON
                string jsonContent = File.ReadAllText(filePath);
                // A root that is valid JSON but not an object, such as an array, makes this throw,
                // and the catch reports it.
                JObject jsonObject = JsonConvert.DeserializeObject<JObject>(jsonContent);

                // Null comes back when the text holds no JSON token at all, for example an empty
                // file.
                if (jsonObject == null)
                {
                    sErr = "Invalid JSON format";
                    return false;
                }

                // Check if settings exist
                if (jsonObject[SETTINGS_KEY] != null)
                {
                    // Properties that are absent from the file keep their current values, and a
                    // property that fails to convert is skipped silently, so true here does not
                    // mean every property was applied.
                    DeserializeSettingsVariables(settingsVariables, jsonObject[SETTINGS_KEY]);
                }
                else
                {
                    sErr = "No settings found in JSON file";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                sErr = $"Error importing settings from JSON: {ex.Message}";
                return false;
            }
        }

        /// <summary>
        /// Serialize settings variables object to JSON manually
        /// </summary>
        public static JObject SerializeSettingsVariables(object settingsVariables)
        {
            JObject settingsObject = new JObject();

            // Only public instance properties are exported, including inherited ones; fields are
            // never written.
            PropertyInfo[] properties = settingsVariables.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (PropertyInfo prop in properties)
            {
                try
                {
                    // Skip properties that cannot be read
                    if (!prop.CanRead)
                        continue;

                    // Skip properties with JsonExportIgnore attribute
                    if (prop.GetCustomAttribute<JsonExportIgnoreAttribute>() != null)
                        continue;

                    // An indexer property throws here because no index is passed, and the catch
                    // below drops it.
                    object value = prop.GetValue(settingsVariables);

                    if (value == null)
                    {
                        // A null is written as an explicit JSON null, but on import null tokens
                        // are skipped, so the property keeps whatever value it already has.
                        settingsObject[prop.Name] = null;
                        continue;
                    }

                    // Conversion is chosen by the declared property type, not the runtime type, so
                    // a property declared as object that holds a Color falls through to
                    // JToken.FromObject.
                    JToken jValue = ConvertToJToken(value, prop.PropertyType);
                    // A null result, from a Hashtable or a failed conversion, leaves the key out
                    // of the file entirely.
                    if (jValue != null)
                    {
                        settingsObject[prop.Name] = jValue;
                    }
                }
                catch
                {
                    // Skip properties that cause errors
                }
            }

            return settingsObject;
        }

        /// <summary>
        /// Convert a value to appropriate JToken based on type
        /// </summary>
        private static JToken ConvertToJToken(object value, Type valueType)
        {
            if (value == null)
                return null;

            try
            {
                // Special handling for Color
                if (valueType == typeof(Color))
                {
                    Color color = (Color)value;
                    // A Color is stored as separate channels, for example Color.Red becomes
                    // A=255,R=255,G=0,B=0; on import it comes back through FromArgb as an unnamed
                    // color, which does not compare equal to the named one.
                    return new JObject
                    {
                        ["A"] = color.A,
                        ["R"] = color.R,
                        ["G"] = color.G,
                        ["B"] = color.B
                    };
                }
                // Special handling for Size
                else if (valueType == typeof(Size))
                {
                    Size size = (Size)value;
                    return new JObject
                    {
                        ["Width"] = size.Width,
                        ["Height"] = size.Height
                    };
                }
                // Special handling for DateTime
                else if (valueType == typeof(DateTime))
                {
                    DateTime dateTime = (DateTime)value;
                    return dateTime.ToString("o"); // ISO 8601 format
                }
                // Special handling for byte array
                else if (valueType == typeof(byte[]))
                {
                    byte[] bytes = (byte[])value;
                    // Pairs with Convert.FromBase64String in ConvertFromJToken.
                    return Convert.ToBase64String(bytes);
                }
                // Special handling for List<string> or other generic lists
                else if (valueType.IsGenericType && valueType.GetGenericTypeDefinition() == typeof(List<>))
                {
                    // Only an exact List<T> takes this path; arrays and other collections go to
                    // JToken.FromObject.
                    JArray jArray = new JArray();
                    IEnumerable enumerable = (IEnumerable)value;
                    foreach (object item in enumerable)
                    {
                        if (item != null)
                        {
                            // Each item is converted by its runtime type, so a List<Color>
                            // produces an array of channel objects. Null items are dropped, so a
                            // list of three strings with one null exports two entries.
                            Type itemType = item.GetType();
                            JToken jItem = ConvertToJToken(item, itemType);
                            if (jItem != null)
                            {
                                jArray.Add(jItem);
                            }
                        }
                    }
                    return jArray;
                }
                // Hashtable values are not exported
                else if (valueType == typeof(Hashtable))
                {
                    // Returning null keeps Hashtable properties out of the export.
                    return null;
                }
                // Default: use JToken.FromObject
                else
                {
                    // Enums land here and are written as integers; on import Enum.Parse accepts
                    // the numeric string, so an enum written as 2 reads back as value 2.
                    return JToken.FromObject(value);
                }
            }
            catch
            {
                // Any conversion error is treated like an unsupported type, and the property is
                // omitted.
                return null;
            }
        }

        /// <summary>
        /// Deserialize JSON to settings variables object
        /// </summary>
        private static void DeserializeSettingsVariables(object settingsVariables, JToken settingsToken)
        {
            // A settings block that is not an object is ignored here, yet ImportFromJson still
            // returns true.
            if (settingsToken == null || settingsToken.Type != JTokenType.Object)
                return;

            JObject jObject = (JObject)settingsToken;
            Type objectType = settingsVariables.GetType();

            // Set m_bloading to prevent recursive saves during load
            FieldInfo loadingField = objectType.GetField("m_bloading", BindingFlags.Public | BindingFlags.Instance);
            // The field is found only if it is public and named exactly m_bloading; if it is
            // absent, properties are set without any guard.
            if (loadingField != null)
            {
                loadingField.SetValue(settingsVariables, true);
            }

            try
            {
                // Deserialize properties directly
                PropertyInfo[] properties = objectType.GetProperties(BindingFlags.Public | BindingFlags.Instance);
                foreach (PropertyInfo prop in properties)
                {
                    try
                    {
                        if (!prop.CanWrite)
                            continue;

                        // Keys match property names exactly and case-sensitively, so "fontSize"
                        // would not set FontSize.
                        if (!jObject.ContainsKey(prop.Name))
                            continue;

                        JToken jValue = jObject[prop.Name];
                        if (jValue == null || jValue.Type == JTokenType.Null)
                            continue;

                        // A null result means the conversion failed or was unsupported, and the
                        // property is left untouched instead of being cleared.
                        object value = ConvertFromJToken(jValue, prop.PropertyType);
                        if (value != null)
                        {
                            prop.SetValue(settingsVariables, value);
                        }
                    }
                    catch
                    {
                        // Skip properties that cause errors
                    }
                }
            }
            finally
            {
                // Always clear the loading flag, even if an exception occurs
                if (loadingField != null)
                {
                    loadingField.SetValue(settingsVariables, false);
                }
            }
        }

        /// <summary>
        /// Convert JToken to appropriate object based on target type
        /// </summary>
        private static object ConvertFromJToken(JToken jValue, Type targetType)
        {
            if (jValue == null || jValue.Type == JTokenType.Null)
                return null;

            try
            {
                // Special handling for Color
                if (targetType == typeof(Color))
                {
                    if (jValue.Type == JTokenType.Object)
                    {
                        JObject colorObj = (JObject)jValue;
                        // Missing channels default to opaque black, so {"R":255} yields opaque
                        // red. A channel outside 0–255 makes FromArgb throw, and the catch returns
                        // null.
                        int a = (colorObj["A"] != null) ? colorObj["A"].ToObject<int>() : 255;
                        int r = (colorObj["R"] != null) ? colorObj["R"].ToObject<int>() : 0;
                        int g = (colorObj["G"] != null) ? colorObj["G"].ToObject<int>() : 0;
                        int b = (colorObj["B"] != null) ? colorObj["B"].ToObject<int>() : 0;
                        return Color.FromArgb(a, r, g, b);
                    }
                    else if (jValue.Type == JTokenType.Integer)
                    {
                        // Handle old integer-only format
                        return Color.FromArgb(jValue.ToObject<int>());
                    }
                    // Any other token type, such as a string, leaves the Color property unchanged.
                    return null;
                }
                // Special handling for Size
                else if (targetType == typeof(Size))
                {
                    if (jValue.Type == JTokenType.Object)
                    {
                        JObject sizeObj = (JObject)jValue;
                        // A missing dimension defaults to 0, so {"Width":800} yields 800×0.
                        int width = (sizeObj["Width"] != null) ? sizeObj["Width"].ToObject<int>() : 0;
                        int height = (sizeObj["Height"] != null) ? sizeObj["Height"].ToObject<int>() : 0;
                        return new Size(width, height);
                    }
                    return null;
                }
                // Special handling for DateTime
                else if (targetType == typeof(DateTime))
                {
                    // A token already read as a date is used as is; other strings go through
                    // DateTime.Parse, and an unparsable string
                    // throws and ends as null through the catch.
                    if (jValue.Type == JTokenType.Date)
                        return jValue.ToObject<DateTime>();
                    return DateTime.Parse(jValue.ToString());
                }
                // Special handling for byte array
                else if (targetType == typeof(byte[]))
                {
                    // Invalid base64 throws, and the catch returns null, so the existing bytes are
                    // kept.
                    return Convert.FromBase64String(jValue.ToString());
                }
                // Special handling for List<string> or other generic lists
                else if (targetType.IsGenericType && targetType.GetGenericTypeDefinition() == typeof(List<>))
                {
                    Type itemType = targetType.GetGenericArguments()[0];
                    Type constructedListType = typeof(List<>).MakeGenericType(itemType);
                    // A new list always replaces the property's list. A token that is not an array
                    // therefore yields an empty list, which is non-null and clears the current
                    // contents.
                    object list = Activator.CreateInstance(constructedListType);
                    MethodInfo addMethod = constructedListType.GetMethod("Add");

                    if (jValue.Type == JTokenType.Array)
                    {
                        JArray jArray = (JArray)jValue;
                        foreach (JToken item in jArray)
                        {
                            // Items are converted recursively by the element type, and items that
                            // fail to convert are dropped rather than failing the whole list.
                            object convertedItem = ConvertFromJToken(item, itemType);
                            if (convertedItem != null)
                            {
                                addMethod.Invoke(list, new object[] { convertedItem });
                            }
                        }
                    }
                    return list;
                }
                // Special handling for Enums
                else if (targetType.IsEnum)
                {
                    // Enum.Parse is case-sensitive and also accepts numeric strings, including
                    // values with no defined name; an unknown name throws and ends as null.
                    return Enum.Parse(targetType, jValue.ToString());
                }
                else
                {
                    // A type mismatch, such as a string where an int is expected, throws and ends
                    // as null.
                    return jValue.ToObject(targetType);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Validate JSON file structure
        /// </summary>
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

                // Only the presence of the key is checked; the block may be any token type.
                if (jsonObject[SETTINGS_KEY] == null)
                {
                    sErr = "JSON file does not contain settings";
                    return false;
                }

                // Check export type
                if (jsonObject[EXPORT_TYPE_KEY] != null)
                {
                    string exportType = jsonObject[EXPORT_TYPE_KEY].ToString();
                    if (exportType != "GeneralSettings")
                    {
                        sErr = $"Invalid export type. Expected 'GeneralSettings' but found '{exportType}'";
                        return false;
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
        /// Get application version
        /// </summary>
        public static string GetApplicationVersion()
        {
            try
            {
                // This reports the version of the assembly that contains this class, which need
                // not match the running executable's version.
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch
            {
                // Used as the stamp if the version cannot be read.
                return "Unknown";
            }
        }
    }
}
