/*
 * Rewrites an import XML document from one object dialect into another while the input is parsed.
 * AppendConverter wraps the input in a ConverterStream, whose PumpData parses each top-level
 * object. An object with a usable rule is written through a newly built ConvertedObject tree, and
 * every other object is copied unchanged. Rules come from the configuration: ConversionMap keys a
 * TypeConversionMap by source tag, and each TypeConversionMap is a sorted list of
 * FieldConversionMap entries tied to a target DataDescriptor. During conversion, FindObjects
 * selects the source nodes that a rule group reads, GetConvertedObject places a target node by
 * table path, and AssignFields copies or merges field values into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Object-to-object import enables the transformation of XML data from one Security database dialect to another.
    /// Transformation rules are controlled by the converter configuration.
    /// </summary>
    [Guid("BFC1FDD9-2123-4CDF-A804-A02353DCE8B5")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [ClassDescription(typeof(ImportObjectConverter), "ImportObjectConverterDescription")]
    [ConfigurableClass(SupportedByAppServer = false, SupportedByStandalone = false)]
    public class ImportObjectConverter : ImportFieldConverter
    {
        /// <summary>
        /// Produces its output by parsing the original stream and writing the converted document.
        /// _writer and _mainCulture are set by the first parsed object and then shared by every
        /// conversion method.
        /// </summary>
        private class ConverterStream : PumpingStream
        {
            internal ConverterStream(Stream inputStream, ConversionMap conversionMap) : base(inputStream)
            {
                _conversionMap = conversionMap;
            }

            protected override void PumpData()
            {
                ImportParser parser = new ImportParser(OriginalStream);
                // The first parsed object fixes the document culture and creates the writer,
                // together with the parser's platform and product versions; every object, the
                // first included, is then converted or copied.
                EventHandler<ImportParser.ParserArgs> parsingEvent = (object sender, ImportParser.ParserArgs e) =>
                {
                    if (_writer == null)
                    {
                        _writer = CreateExportWriter(e.ParsedObject.Culture);
                        _writer.WriteStartDocument(
                            new PropertyItem("platform-version", parser.DocumentPlatformVersion),
                            new PropertyItem("product-version", parser.DocumentProductVersion));
                    }
                    ConvertExternalObject(e.ParsedObject);
                };

                parser.HandleParsedObject += parsingEvent;
                parser.ParseInputStream();
                // The handler is detached only after the whole input has been parsed.
                parser.HandleParsedObject -= parsingEvent;

                // The creation of export writer is deferred until the first object found in the input stream.
                // This is done to acquire the culture information of the parsed document. Just in case that
                // there is not parsed document then we still need a writer to properly render empty document.
                if (_writer == null)
                {
                    _writer = CreateExportWriter(CultureInfo.CurrentCulture);
                    _writer.WriteStartDocument();
                }

                _writer.WriteEndDocument();
            }

            private DataExportWriter CreateExportWriter(CultureInfo cultureInfo)
            {
                // Records the culture that later objects are compared against; an object whose
                // culture differs gets an explicit culture in the output.
                _mainCulture = cultureInfo;
                return new DataExportWriter(XmlWriter.Create(OutputStream, ImportExportConstant.DefaultXmlWriterSettings), _mainCulture);
            }

            private void ConvertExternalObject(ExternalObject obj)
            {
                TypeConversionMap conversionMap = null;
                // An object is converted only when a rule exists for its type name and that rule's
                // target type resolved to a descriptor; otherwise it is written out unchanged,
                // children included.
                if (_conversionMap.TryGetValue(obj.TypeName, out conversionMap) &&
                    conversionMap.Descriptor != null)
                {
                    var converted = ConvertExternalObject(obj, conversionMap);
                    if (converted != null)
                    {
                        converted.Export(_writer);
                    }
                }
                else
                {
                    ExportExternalObject(obj);
                }
            }

            private ConvertedObject ConvertExternalObject(ExternalObject obj, TypeConversionMap typeMap)
            {
                // The root node stands for the descriptor's main table, and every rule group
                // attaches its nodes below it by table path.
                ConvertedObject result = new ConvertedObject(typeMap.Descriptor, typeMap.Descriptor.GetMainTable());
                // Rules with a blank TargetField are dropped, and the rest are grouped by their
                // source/target type pair; because TypeConversionMap is sorted by that pair and
                // then by index, each group keeps the configured order of its rules.
                var groupedFieldMap =
                    from fieldMap in typeMap
                    where !string.IsNullOrWhiteSpace(fieldMap.TargetField)
                    group fieldMap by $"{fieldMap.SourceTypeName};{fieldMap.TargetTypeName}" into fields
                    select fields;

                foreach (var fieldMap in groupedFieldMap)
                {
                    var sourceTypeName = fieldMap.First().SourceTypeName;
                    var targetTypeName = fieldMap.First().TargetTypeName;
                    if (!string.IsNullOrWhiteSpace(targetTypeName))
                    {
                        // GetConvertedObject is called with createNew set, so a two-level table
                        // path gets a new child node for each source node found here.
                        foreach (var foundObj in FindObjects(obj, DataMapInfo.GetSourceTags(sourceTypeName)))
                        {
                            // Get existing table from descriptor so we can generate correct table path
                            var targetTable = typeMap.Descriptor.GetTable(targetTypeName);
                            // A target type name for which the descriptor has no table is skipped
                            // without error.
                            if (targetTable != null)
                            {
                                var convertedObject = result.GetConvertedObject(typeMap.Descriptor.MakeTablePath(targetTable.Table), true);
                                AssignFields(convertedObject, foundObj, fieldMap);
                            }
                        }
                    }
                }

                // CultureInfo defines no equality operator, so this is a reference comparison with
                // the main culture instance.
                if (obj.Culture != _mainCulture)
                {
                    result.Culture = obj.Culture;
                }

                return result;
            }

            private void AssignFields(ConvertedObject convertedObject, ExternalObject obj,
                IEnumerable<FieldConversionMap> fieldMap)
            {
                // Holds the target names already written in this call: the first rule for a target
                // adds a new property, and later rules for the same target merge into it.
                SortedSet<string> updatedFields = new SortedSet<string>();
                foreach (var field in fieldMap)
                {
                    var foundProperty = obj.PropertyList.FindAll(item => item.ItemName == field.SourceFieldName);
                    if (foundProperty.Count() > 0)
                    {
                        // Example: with rules A to X (index 1) and B to X (index 2) and source
                        // values A=a1, A=a2, B=b, the first rule adds X = a1 D a2 and the second
                        // merges it to a1 D a2 D b, where D is VALUE_DELIMITER.
                        string fieldValue = string.Join(ImportExportConstant.VALUE_DELIMITER,
                            foundProperty.Select(item => item.ItemValue));
                        string targetName = field.TargetFieldName;

                        // Without a target field name, the source name is reused and the value is
                        // added as a separate property every time, never merged.
                        if (string.IsNullOrEmpty(targetName))
                        {
                            targetName = field.SourceFieldName;
                            convertedObject.AssignProperty(targetName, fieldValue, true);
                        }
                        else if (!updatedFields.Contains(targetName))
                        {
                            updatedFields.Add(targetName);
                            convertedObject.AssignProperty(targetName, fieldValue, true);
                        }
                        else
                        {
                            convertedObject.AssignProperty(targetName, fieldValue, false);
                        }
                    }
                }

                // If the object mode is not specified then we will synchronize the mode
                // of source object to the our output.
                if (!convertedObject.IsModeAssigned)
                {
                    // The mode counts as specified when a rule targeted ImportMode, because
                    // AssignProperty routes that name to Mode.
                    convertedObject.Mode = obj.Mode.ToString();
                }

                // If the culture of source object is different from the main culture of importing
                // stream then we will set the culture of our output.
                if (obj.Culture != _mainCulture)
                {
                    convertedObject.Culture = obj.Culture;
                }
            }

            /// <summary>
            /// Walks a tag list downward from obj; for example, tags P, C, G return every G child
            /// of every C child of obj. With one tag, obj itself matches only if its type equals
            /// that tag, and an empty list matches nothing.
            /// </summary>
            private IEnumerable<ExternalObject> FindObjects(ExternalObject obj, IEnumerable<string> xpath)
            {
                List<ExternalObject> result = new List<ExternalObject>();
                if (xpath.Count() == 1 && obj.TypeName == xpath.First())
                {
                    result.Add(obj);
                }
                else if (xpath.Count() > 1)
                {
                    // With more than one tag, the first is not compared with obj; only children
                    // whose type equals the second tag are searched, recursively with the list
                    // shortened by one.
                    var found = obj.ChildList.
                        Where(childObj => childObj.TypeName == xpath.Skip(1).First()).
                        Select(childObj => FindObjects(childObj, xpath.Skip(1)));

                    foreach (var item in found)
                    {
                        result.AddRange(item);
                    }
                }

                return result;
            }

            /// <summary>
            /// Copies an object as it is: its mode, a culture only when it differs from the main
            /// culture, every property in order and every child recursively.
            /// </summary>
            private void ExportExternalObject(ExternalObject obj)
            {
                _writer.WriteStartObject(obj.TypeName,
                    new PropertyItem("ImportMode", obj.Mode),
                    new PropertyItem("culture-info", (obj.Culture != _mainCulture) ? obj.Culture : null));

                foreach (PropertyItem field in obj.PropertyList)
                {
                    _writer.WriteColumnValue(field.ItemName, field.ItemValue);
                }

                foreach (ExternalObject child in obj.ChildList)
                {
                    ExportExternalObject(child);
                }

                _writer.WriteEndObject();
            }

            private DataExportWriter _writer;
            private CultureInfo _mainCulture;
            private ConversionMap _conversionMap;
        }

        /// <summary>
        /// A proxy for target object represented as a tree node structure.
        /// </summary>
        private class ConvertedObject : List<ConvertedObject>
        {
            private PropertyItemCollection _fieldList = new PropertyItemCollection();
            private DataDescriptor _descriptor;
            private ExtendedDataTable _table;
            private string _mode;
            private CultureInfo _culture;

            internal ConvertedObject(DataDescriptor descriptor, ExtendedDataTable table)
            {
                _descriptor = descriptor;
                _table = table;
            }

            internal string Mode
            {
                // An unassigned mode reads as ImportMode.Default while IsModeAssigned stays false,
                // so AssignFields can still copy the source mode.
                get { return _mode ?? ImportMode.Default.ToString(); }
                set { _mode = value; }
            }

            internal bool IsModeAssigned
            {
                get { return _mode != null; }
            }

            public CultureInfo Culture
            {
                get { return _culture; }
                set { _culture = value; }
            }

            internal PropertyItemCollection PropertyList
            {
                get { return _fieldList; }
            }

            internal void AssignProperty(string propertyName, string propertyValue, bool allowDuplicate)
            {
                // Blank property names are ignored.
                if (!string.IsNullOrWhiteSpace(propertyName))
                {
                    // The ImportMode name sets the node's mode instead of adding a property, and a
                    // later value overwrites an earlier one.
                    if (propertyName == "ImportMode")
                    {
                        Mode = propertyValue;
                    }
                    else if (allowDuplicate)
                    {
                        PropertyList.Add(new PropertyItem(propertyName, propertyValue));
                    }
                    else
                    {
                        // Merge case: a new name is added, a blank incoming value leaves the
                        // existing item untouched, a blank existing value is replaced, and
                        // otherwise both are joined with VALUE_DELIMITER.
                        var foundItem = PropertyList.FirstOrDefault(item => item.ItemName == propertyName);
                        if (foundItem == null)
                        {
                            PropertyList.Add(new PropertyItem(propertyName, propertyValue));
                        }
                        else if (!String.IsNullOrWhiteSpace(propertyValue))
                        {
                            foundItem.ItemValue = (foundItem.ItemValue != null && string.IsNullOrWhiteSpace(foundItem.ItemValue.ToString())) ? propertyValue :
                                (foundItem.ItemValue.ToString() + ImportExportConstant.VALUE_DELIMITER + propertyValue);
                        }
                    }
                }
            }

            #region === Export functionality ===

            internal void Export(DataExportWriter exportWriter)
            {
                // Writes the node under its table's class type name; culture-info is the node's
                // Culture, which stays null unless a differing source culture was set.
                exportWriter.WriteStartObject(_table.ClassTypeName,
                    new PropertyItem("ImportMode", Mode),
                    new PropertyItem("culture-info", Culture));

                foreach (PropertyItem field in PropertyList)
                {
                    exportWriter.WriteColumnValue(field.ItemName, field.ItemValue);
                }

                foreach (ConvertedObject child in this)
                {
                    child.Export(exportWriter);
                }

                exportWriter.WriteEndObject();
            }

            #endregion

            /// <summary>
            /// xpath lists table names from this node downward, and a first name that does not
            /// match returns null. With T, U and createNew set, every call adds and returns a new U
            /// child. With T, U, V the last U child is reused and the call recurses with U, V,
            /// which creates a new V under it. If no U child exists yet, a new U is created and
            /// returned without going further down. Without createNew, only existing nodes are
            /// returned.
            /// </summary>
            internal ConvertedObject GetConvertedObject(IEnumerable<string> xpath, bool createNew)
            {
                ConvertedObject result = null;
                if (xpath.First() == _table.Table.TableName)
                {
                    if (xpath.Count() > 1)
                    {
                        // FindLast takes the most recently added matching child, so deeper levels
                        // attach to the latest parent node.
                        result = FindLast(obj => obj._table.Table.TableName == xpath.Skip(1).First());
                        if (createNew &&
                            (result == null || xpath.Count() == 2))
                        {
                            result = new ConvertedObject(_descriptor, _descriptor.GetTable(xpath.Skip(1).First()));
                            Add(result);
                        }
                        else if (result != null)
                        {
                            result = result.GetConvertedObject(xpath.Skip(1), createNew);
                        }
                    }
                    else
                    {
                        result = this;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Conversion map that keeps mapping target data types to transformation rules.
        /// </summary>
        private class ConversionMap : Dictionary<string, TypeConversionMap>
        {
            internal ConversionMap(ConfigInfo config)
            {
                // When several mappings share a SourceTag, only the first is kept; the later
                // TypeConversionMap is still built and then dropped.
                foreach (var mapping in config)
                {
                    var ruleMap = new TypeConversionMap(mapping);
                    if (!ContainsKey(mapping.SourceTag))
                    {
                        Add(mapping.SourceTag, ruleMap);
                    }
                }
            }
        }

        /// <summary>
        /// A group of field conversion rules for a specific entity.
        /// </summary>
        private class TypeConversionMap : List<FieldConversionMap>
        {
            internal TypeConversionMap(DataMapInfo mappingInfo)
            {
                int index = 0;
                // Index numbers the rules from 1 in configuration order across all source fields,
                // so in sorting it only breaks ties and never reorders the rules of one type pair.
                foreach (string sourceField in mappingInfo.FieldMapping.Keys)
                {
                    foreach (string targetField in mappingInfo.FieldMapping.GetTargets(sourceField))
                    {
                        Add(new FieldConversionMap(sourceField, targetField, ++index));
                    }
                }

                // If the target type name does not resolve, Descriptor stays null and objects with
                // this source tag are copied through unconverted.
                Type targetType = DataUtilities.FindTypeByName(mappingInfo.TargetType);
                if (targetType != null)
                {
                    _descriptor = new DataQueryService().CreateDefaultDescriptor(targetType);
                }

                // Sorting by source type, then target type, then Index makes the rules of one type
                // pair adjacent, which the grouping in ConvertExternalObject relies on.
                Sort();
            }

            internal DataDescriptor Descriptor
            {
                get { return _descriptor; }
            }

            private DataDescriptor _descriptor;
        }

        private class FieldConversionMap : IComparable<FieldConversionMap>
        {
            internal FieldConversionMap(string sourceField, string targetField, int index)
            {
                SourceField = sourceField;
                TargetField = targetField;
                Index = index;
            }

            internal string SourceField
            {
                get;
                private set;
            }

            internal string TargetField
            {
                get;
                private set;
            }

            internal int Index
            {
                get; private set;
            }

            /// <summary>
            /// Each parsed part of SourceField or TargetField is computed on first read and cached;
            /// a null result from DataMapInfo is computed again on every read.
            /// </summary>
            internal string SourceFieldName
            {
                get
                {
                    if (_sourceFieldName == null)
                    {
                        _sourceFieldName = DataMapInfo.GetSourceFieldName(SourceField);
                    }
                    return _sourceFieldName;
                }
            }

            internal string SourceTypeName
            {
                get
                {
                    if (_sourceTypeName == null)
                    {
                        _sourceTypeName = DataMapInfo.GetSourceTypeName(SourceField);
                    }
                    return _sourceTypeName;
                }
            }

            internal string TargetFieldName
            {
                get
                {
                    if (_targetFieldName == null)
                    {
                        _targetFieldName = DataMapInfo.GetTargetFieldName(TargetField);
                    }
                    return _targetFieldName;
                }
            }

            internal string TargetTypeName
            {
                get
                {
                    if (_targetTypeName == null)
                    {
                        _targetTypeName = DataMapInfo.GetTargetTypeName(TargetField);
                    }
                    return _targetTypeName;
                }
            }

            public int CompareTo(FieldConversionMap other)
            {
                // string.CompareTo compares by the current culture; the Index difference is the
                // final tie breaker and stays small because indices run consecutively from 1.
                int result = SourceTypeName.CompareTo(other.SourceTypeName);
                if (result == 0)
                {
                    result = TargetTypeName.CompareTo(other.TargetTypeName);
                }
                if (result == 0)
                {
                    result = Index - other.Index;
                }

                return result;
            }

            private string _sourceFieldName;
            private string _sourceTypeName;
            private string _targetFieldName;
            private string _targetTypeName;
        }

        public override Stream AppendConverter(Stream inputStream)
        {
            // Configuration is cast with as, and the ConversionMap built here is fixed for the
            // lifetime of the returned stream.
            return new ConverterStream(inputStream, new ConversionMap(Configuration as ConfigInfo));
        }
    }
}
