/*
 * Makes shallow copies of string-keyed dictionaries, either as they are or with enum values
 * replaced by their underlying integral values, and offers a lookup that returns null for missing
 * keys. Both copying methods read from a snapshot of the keys and check each key again before
 * reading it. Any exception for an entry is swallowed, so that entry is left out instead of ending
 * the copy.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace LanneDex.CrossFire.Common.Core
{
    public static class DictionaryExtensions
    {
        public static Dictionary<string, object> Clone(this Dictionary<string, object> dict)
        {
            // The keys are copied first, so the loop does not enumerate the dictionary's live key
            // collection.
            var keys = new List<string>(dict.Keys);
            var result = new Dictionary<string, object>();

            foreach (var key in keys)
            {
                try
                {
                    // A key taken in the snapshot may be gone by the time it is read, so it is
                    // checked again and skipped if missing.
                    if (dict.ContainsKey(key))
                    {
                        result.Add(key, dict[key]);
                    }
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        public static Dictionary<string, object> ConvertEnums(this Dictionary<string, object> dict)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            foreach (var key in dict.Keys.ToArray())
            {
                try
                {
                    if (dict.ContainsKey(key))
                    {
                        object value = dict[key];
                        if (value != null && value.GetType().IsEnum)
                        {
                            var underlyingType = Enum.GetUnderlyingType(value.GetType());
                            // For example, an int-backed enum value of 2 becomes a boxed int 2,
                            // and a byte-backed enum value becomes a byte.
                            value = Convert.ChangeType(value, underlyingType, CultureInfo.CurrentCulture);
                        }

                        result.Add(key, value);
                    }
                }
                catch (Exception)
                {
                }
            }

            return result;
        }

        public static object GetValue(this Dictionary<string, object> dict, string key)
        {
            object result = null;
            // TryGetValue leaves result null when the key is absent, so a missing key and a stored
            // null look the same.
            dict.TryGetValue(key, out result);

            return result;
        }
    }
}
