///////////////////////////////////////////////////////////////////////////
//
// DataMapInfo.cs
//
///////////////////////////////////////////////////////////////////////////
//
// Description:
//      A class for mapping source/external data items to object fields.
//      Contains a dictionary of (key, value) pairs matching paths in an external data
//      structure to fields in an object.  The format of external domain path is
//      "/TypeTag1/TypeTag2/.../TypeTagN/FieldName. The format of a target domain
//      field ID is "ObjectType.FieldName".
//
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Maps source/external data items to object fields.
    /// </summary>
    /// <remarks>
    /// Contains a dictionary of (key, value) pairs matching paths in an external data
    /// structure to fields in an object.  The format of external domain path is
    /// "/TypeTag1/TypeTag2/.../TypeTagN/FieldName". The format of a target domain
    /// field ID is "ObjectType.FieldName".
    /// </remarks>
    [DataContract]
    public class DataMapInfo : ICloneable
    {
#region Data types

        /// <summary>
        /// Maps a source path to one or more target names joined by ';', for example "/Order/Id" to
        /// "Order.Id;Invoice.OrderId".
        /// </summary>
        public class FieldMap : Dictionary<string, string>
        {
            public FieldMap() { }

            /// <summary>
            /// Copies a source dictionary to this new dictionary, performing a shallow copy of 
            /// the elements.
            /// </summary>
            /// <param name="src">A source dictionary to be copied.</param>
            public FieldMap(FieldMap src)
                : base(src)
            { }

            /// <summary>
            /// Adds the key with an empty value first, so the first target is stored without a
            /// leading separator.
            /// </summary>
            public void AppendTarget(string sourcePath, string targetName)
            {
                if (!this.ContainsKey(sourcePath))
                    this.Add(sourcePath, "");
                if (!string.IsNullOrEmpty(this[sourcePath]))
                    this[sourcePath] += ";";
                this[sourcePath] += targetName;
            }

            /// <summary>
            /// Appends a target field name to a entry having the specified key, adding 
            /// the entry if necessary. Target names are formated: "ObjectType.FieldName"
            /// </summary>
            /// <param name="sourcePath"></param>
            /// <param name="targetType"></param>
            /// <param name="targetField"></param>
            /// <remarks>
            /// Each entry may contain more than one target field name to which the specified
            /// source path key maps.  The target field names are separated by a semi-colon.
            /// </remarks>
            public void AppendTarget(string sourcePath, string targetType, string targetField)
            {
                AppendTarget(sourcePath, DataMapInfo.MakeTargetName(targetType, targetField));
            }

            /// <summary>
            /// Gets a string array of target field names associated with a specified key.
            /// If there are no associated target field names, returns an empty string array.
            /// </summary>
            /// <param name="sourcePath">The key of the target field names to get.</param>
            public string[] GetTargets(string sourcePath)
            {
                // A missing key splits the empty string, which gives an array with one empty
                // element rather than an empty array.
                string strVal = "";
                if (!this.TryGetValue(sourcePath, out strVal))
                    strVal = "";
                return strVal.Split(SEPARATOR_FIELD_NAME);
            }
        }

#endregion
#region Static Members

        const char SEPARATOR_XPATH = '/';
        const char SEPARATOR_TYPE_NAME = '.';
        const char SEPARATOR_FIELD_NAME = ';';
        public const string NoMapping = "<NoMapping>";

        /// <summary>
        /// Constructs the path to the field in a data map source.
        /// </summary>
        /// <param name="sourceName"></param>
        /// <param name="name"></param>
        /// <returns>The path to the field in a source</returns>
        public static string MakeSourceName(string sourceName, string name)
        {
            // A blank prefix becomes empty, so ("", "Name") gives "/Name", a root-level path.
            if (string.IsNullOrWhiteSpace(sourceName))
                sourceName = "";
            return sourceName + SEPARATOR_XPATH + name;
        }

        /// <summary>
        /// Counts the path levels by counting the number of path separator characters.
        /// </summary>
        /// <param name="sourceName"></param>
        /// <returns>The number of path separators required to traverse to the specified path.</returns>
        public int CountSourceLevel(string sourceName)
        {
            return sourceName.Count(sym => sym == SEPARATOR_XPATH);
        }

        /// <summary>
        /// Gets the path to the data item representing a type in the source domain.
        /// </summary>
        /// <param name="sourceName"></param>
        /// <returns>The object type name; empty string if path is empty string.</returns>
        public static string GetSourceTypeName(string sourceName)
        {
            // A separator at position 0 or none at all gives "", so "/Name" has no type part;
            // "/A/B/Name" gives "/A/B".
            int ix = sourceName.LastIndexOf(SEPARATOR_XPATH);
            if (ix <= 0)
                return "";
            return sourceName.Substring(0, ix);
        }

        /// <summary>
        /// Gets the field name component of a source data item path.
        /// </summary>
        /// <param name="sourceName"></param>
        /// <returns>The field name; empty string if path is empty string.</returns>
        public static string GetSourceFieldName(string sourceName)
        {
            int ix = sourceName.LastIndexOf(SEPARATOR_XPATH);
            // A trailing separator gives ""; with no separator, ix is -1 and the whole string is
            // returned.
            if (ix >= sourceName.Length - 1)
                return "";
            return sourceName.Substring(ix + 1);
        }

        public static IEnumerable<string> GetSourceTags(string sourcePath)
        {
            // Empty tags from leading, trailing or doubled separators are dropped, so "/A//B/"
            // gives A, B.
            return sourcePath.Split(SEPARATOR_XPATH).Where(item => !string.IsNullOrWhiteSpace(item));
        }

        public static string MakeTargetName(string targetType, string targetField)
        {
            return targetType + SEPARATOR_TYPE_NAME + targetField;
        }

        public static string GetTargetTypeName(string targetName)
        {
            // "Order.Id" gives "Order"; a name with no '.' or one starting with '.' gives "".
            int ix = targetName.LastIndexOf(SEPARATOR_TYPE_NAME);
            if (ix <= 0)
                return "";
            return targetName.Substring(0, ix);
        }

        public static string GetTargetFieldName(string targetName)
        {
            int ix = targetName.LastIndexOf(SEPARATOR_TYPE_NAME);
            if (ix >= targetName.Length - 1)
                return "";
            return targetName.Substring(ix + 1);
        }

        public static string MakeTypeTagLabel(string externalTag)
        {
            // Keeps only the last dotted segment, so "Ns.Order" gives "Order".
            string[] tags = externalTag.Split(SEPARATOR_TYPE_NAME);
            return tags[Math.Max(tags.Length - 1, 0)];
        }

        public static string MakeFieldTagLabel(string xpath)
        {
            string label = "";
            string[] tags = xpath.Split(SEPARATOR_XPATH);
            // Drops the last element, which is the field, and the first path tag; when the path
            // starts with '/', index 0 is empty, so index 1 is skipped too. "/A/B/C/Name" gives
            // "C/Name".
            foreach (string tag in tags.Where((value, index) => index < tags.Length - 1 && index > (string.IsNullOrEmpty(tags[0]) ? 1 : 0)))
                label += MakeTypeTagLabel(tag) + SEPARATOR_XPATH;
            label += tags[tags.Length - 1];
            return label;
        }

#endregion

        /// <summary>
        /// Determines if a target type/field name pair constitutes a map exclusion.
        /// </summary>
        /// <param name="targetProperty"></param>
        /// <returns>True if the name pair is excluded; false otherwise.</returns>
        /// <remarks>
        /// The target type/field is considered and exclusion if the field name is empty.
        /// </remarks>
        public static bool IsNoMapping(string targetProperty)
        {
            // Blank values, the NoMapping marker, or a target with an empty field part such as
            // "Order." all count as unmapped.
            return string.IsNullOrWhiteSpace(targetProperty) || targetProperty == DataMapInfo.NoMapping || targetProperty[targetProperty.Length - 1] == SEPARATOR_TYPE_NAME;
        }

        public static bool IsExcluded(string targetProperty)
        {
            // Only a blank value or a lone "." counts as excluded.
            return string.IsNullOrWhiteSpace(targetProperty) || targetProperty.Length == 1 && targetProperty[0] == SEPARATOR_TYPE_NAME;
        }

        public static bool IsTypeMapping(string sourceTag, string targetType)
        {
            // Case-insensitive suffix test, so tag "Order" matches type "Ns.Order".
            return (targetType).EndsWith(sourceTag, true, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Determines if a target field is a match to a source field with respect to a 
        /// similarity metric.
        /// </summary>
        /// <param name="srouceField"></param>
        /// <param name="targetProperty"></param>
        /// <param name="distance"></param>
        /// <returns></returns>
        /// <remarks>
        /// The similarity metric between source and target fields is:
        /// <![CDATA[
        ///     distance =
        ///         number of skipped target character codes
        ///             =
        ///         number of ignored source character codes + number of non-matching boundary character codes 
        /// ]]>
        /// </remarks>
        public static bool IsFieldMapping(string srouceField, string targetProperty, out int distance)
        {
            bool match = true;
            int i = 0;
            // "_x0020_" is the XML escape for a space and is folded back to a space before
            // matching.
            srouceField = srouceField.Replace("_x0020_", " ");
            char[] sourceChars = srouceField.ToLower().ToCharArray(), targetChars;
            distance = targetProperty.Length;
            foreach (char targetChar in targetChars = targetProperty.ToLower().ToCharArray())
            {
                // Skips separator and punctuation characters in the source, so "order_id" can
                // match "orderid".
                for (; i < sourceChars.Length; ++i)
                {
                    if (" ._-~`'".IndexOf(sourceChars[i]) < 0)
                        break;
                }

                // Every target character must match the next non-punctuation source character in
                // order; any mismatch or running out of source characters fails the match.
                match = i < sourceChars.Length && sourceChars[i++] == targetChar;
                --distance;
                if (!match)
                    break;
            }
            // On success the distance adds the unread source tail plus one; on failure it is
            // Int32.MaxValue, so failures sort last when callers pick the smallest distance.
            if (match)
                distance += srouceField.Length - i + 1;
            else
                distance = Int32.MaxValue;
            return match;
        }
        [DataMember(Name="SourceTag")]
        private string _sourceTag;

        public string SourceTag
        {
            get { return _sourceTag; }
            set { _sourceTag = value; }
        }
        [DataMember(Name="TargetType")]
        private string _targetType;

        public string TargetType
        {
            get { return _targetType; }
            set { _targetType = value; }
        }

        [DataMember(Name="FieldMapping")]
        private FieldMap _fieldMapping;

        /// <summary>
        /// The dictionary of source-target field name pairs.
        /// </summary>
        public FieldMap FieldMapping
        {
            get { return _fieldMapping; }
            set { _fieldMapping = value; }
        }

        /// <summary>
        /// Initializes the fields of a just-constructed DataMapInfo.
        /// </summary>
        public DataMapInfo()
        {
            FieldMapping = new FieldMap();
        }

        public DataMapInfo(string sourceTag, string targetType, FieldMap fieldMapping)
        {
            _sourceTag = sourceTag;
            _targetType = targetType;
            _fieldMapping = fieldMapping;
        }

        /// <summary>
        /// Makes a new FieldMap, so later edits to either copy's dictionary stay separate; the
        /// strings themselves are shared.
        /// </summary>
        public DataMapInfo(DataMapInfo dmSrc)
        {
            _sourceTag = dmSrc._sourceTag;
            _targetType = dmSrc._targetType;
            _fieldMapping = new FieldMap(dmSrc._fieldMapping);
        }

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public object Clone()
        {
            return new DataMapInfo(this);
        }
    }
}
