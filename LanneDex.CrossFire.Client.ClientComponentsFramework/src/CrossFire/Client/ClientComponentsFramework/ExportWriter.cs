/*
 * Writes objects to a file as XML or CSV through one abstract contract: the caller opens the
 * document, exports objects one key at a time, then closes it. Both writers query on the identity
 * field chosen from the key's first value by GetIdentityFieldName. The XML writer fetches raw rows
 * through a cached descriptor and streams them through a data export writer, which can also record
 * the exported keys. The CSV writer writes a header row of column names, then one line per
 * returned row, quoting and formatting each value itself.
 */
namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.Objects;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Dynamic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// Base class for export writers
    /// </summary>
    public abstract class ExportWriter
    {
        /// <summary>
        /// opens the document for export
        /// </summary>
        internal abstract void OpenDocument();

        /// <summary>
        /// Closes the document for export
        /// </summary>
        internal abstract void CloseDocument();

        /// <summary>
        /// Export hte object by its key
        /// </summary>
        /// <param name="objectKey">Object key</param>
        /// <param name="recordExportedObjectKeys">True to record exported object keys</param>
        internal abstract void ExportObject(ObjectKey objectKey, bool recordExportedObjectKeys);

        /// <summary>
        /// Gets the list of exported object keys (if supported)
        /// </summary>
        internal abstract ArrayList ExportedObjectKeys { get; }

        /// <summary>
        /// Gets the id field name for the object key
        /// </summary>
        /// <param name="objectKey">Object key</param>
        /// <returns>Id field name</returns>
        internal static string GetIdentityFieldName(ObjectKey objectKey)
        {
            // Only the first key value is inspected. A key whose first value is a Guid is matched
            // on the "GUID" field; any other value, such as an int 42, is matched on "ObjectID".
            return objectKey.Values[0] is Guid ? "GUID" : "ObjectID";
        }
    }

    /// <summary>
    /// Xml export writer
    /// </summary>
    public class XmlExportWriter : ExportWriter
    {
        /// <summary>
        /// Fetcher service used to create descriptors
        /// </summary>
        private DataQueryService _fetcherService = new DataQueryService();

        #region Private fields

        /// <summary>
        /// Holds only the most recently built descriptor, so it is reused only while consecutive
        /// exports share an object type.
        /// </summary>
        private DataDescriptor _descriptor;
        /// <summary>
        /// Created in OpenDocument and cleared in CloseDocument. ExportObject uses it without a
        /// null check, so OpenDocument must run first.
        /// </summary>
        private DataExportWriter _exporter;

        private XmlWriter _xmlWriter;

        private string _fileName;
        #endregion

        internal XmlExportWriter(string fileName)
        {
            _fileName = fileName;
        }

        /// <summary>
        /// Creates new soft-coded descriptor or returns cached descriptor if the same object type
        /// </summary>
        private DataDescriptor CreateDescriptor(Type objectType)
        {
            // The cache is compared by full type name. Exporting types A, B, A in that order
            // rebuilds the descriptor three times, because only the last type is kept.
            if (null == _descriptor || _descriptor.PrimaryObjectType != objectType.FullName)
            {
                _descriptor = new DataDescriptor(_fetcherService.CreateDefaultDescriptor(objectType));
            }

            return _descriptor;
        }

        internal override void OpenDocument()
        {
            // Create file stream with proper delete of file content
            Stream fs = new FileStream(_fileName, FileMode.OpenOrCreate, FileAccess.Write);
            TextWriter writer = new StreamWriter(fs);
            // FileMode.OpenOrCreate does not truncate an existing file. Without setting the length
            // to zero, a shorter export over a longer old file would leave stale bytes after the
            // new XML.
            fs.SetLength(0);

            XmlWriterSettings settings = ImportExportConstant.DefaultXmlWriterSettings;
            // With CloseOutput set, closing the XML writer in CloseDocument also closes the
            // StreamWriter and the underlying FileStream.
            settings.CloseOutput = true;
            _xmlWriter = XmlTextWriter.Create(writer, settings);
            _exporter = new DataExportWriter(_xmlWriter);
            // The start of the document is written here, so every ExportObject call appends inside
            // this one document until WriteEndDocument.
            _exporter.WriteStartDocument();
        }

        internal override void CloseDocument()
        {
            // The end of the document is written before the XML writer is closed; reversing the
            // order would write to a closed writer. Both fields are nulled, so a second call does
            // nothing.
            if (null != _exporter)
            {
                _exporter.WriteEndDocument();
                _exporter = null;
            }

            if (_xmlWriter != null)
            {
                _xmlWriter.Close();
                _xmlWriter = null;
            }
        }

        internal override void ExportObject(ObjectKey objectKey, bool recordExportedObjectKeys)
        {
            DataDescriptor descriptor = CreateDescriptor(objectKey.ClassType);
            QueryExpression expression = new QueryExpression(descriptor, null);
            // Filters on the identity field equal to the key's first value, so at most the rows
            // for that one object are expected.
            CriteriaExpression cri = new CriteriaExpression(CriteriaOperator.None, objectKey.ClassType, ExportWriter.GetIdentityFieldName(objectKey), QueryOperator.Equals, objectKey.Values[0]);
            expression.AppendCriteria(cri, false);
            // Limits the columns to child collections marked exportable or importable, further
            // filtered by Export.ColumnFilter.
            descriptor.SelectColumns(ChildCollectionAccess.Exportable | ChildCollectionAccess.Importable, Export.ColumnFilter);
            // RawData with SkipObjectConstruction returns plain rows rather than built objects.
            // The exporter's culture is passed so fetched values match the culture the writer
            // uses.
            DataSource dataSource = _fetcherService.FetchData(descriptor, _exporter.ExporterCulture, expression, DataFetchingOptions.RawData | DataFetchingOptions.SkipObjectConstruction);

            // Set on each call, so whether keys are recorded can differ from one exported object
            // to the next.
            _exporter.RecordExportedObjectKeys = recordExportedObjectKeys;
            _exporter.WriteDataSource(dataSource);
        }

        /// <summary>
        /// Gets the list of exported object keys
        /// </summary>
        internal override ArrayList ExportedObjectKeys
        {
            // Returns null before OpenDocument and after CloseDocument, so the keys must be read
            // before closing.
            get { return null != _exporter ? _exporter.ExportedObjectKeys : null; }
        }
    }

    /// <summary>
    /// Csv export writer
    /// </summary>
    public class CsvExportWriter : ExportWriter
    {
        /// <summary>
        /// Maps a column tag to its selection column; the DateTime branch of ExportObject reads
        /// display formats from it.
        /// </summary>
        private Dictionary<string, SelectionColumn> _selectionColumns = new Dictionary<string, SelectionColumn>();

        #region Private fields

        /// <summary>
        /// Flag to export in import compatible format
        /// </summary>
        private bool _isImportCompatible;
        
        /// <summary>
        /// Fields to export
        /// </summary>
        private string[] _properties;

        /// <summary>
        /// Writer stream to the file
        /// </summary>
        private StreamWriter _writer;

        /// <summary>
        /// Exported type
        /// </summary>
        private Type _exportedType;

        /// <summary>
        /// File name
        /// </summary>
        private string _fileName;

        /// <summary>
        /// Convert data types for export.
        /// </summary>
        private static readonly Dictionary<Type, Type> _dataConversions;
        #endregion

        /// <summary>
        /// Sets up the type conversions passed to FindCollection, so enum values arrive as strings
        /// and end up quoted in the CSV output.
        /// </summary>
        static CsvExportWriter()
        {
            _dataConversions = new Dictionary<Type, Type>();
            _dataConversions.Add(typeof(System.Enum), typeof(String));
        }

        internal CsvExportWriter(string fileName, Type exportedType, ISelectionColumnContainer columnContainer)
        {
            _exportedType = exportedType;
            _fileName = fileName;

            // A null container, or one that returns null, falls back to the two default columns
            // Name and Description.
            ICollection<SelectionColumn> selectedColumns = columnContainer != null ? columnContainer.GetSelectedColumns() : null;
            if (null == selectedColumns)
            {
                _properties = new string[] { "Name", "Description" };
                foreach (string prop in _properties)
                {
                    _selectionColumns.Add(prop, new SelectionColumn(exportedType, "Name"));
                }
            }
            else
            {
                // Columns are kept in selection order, and that order fixes both the header and
                // every data line. A lookup's identifier field is inserted right after its column,
                // so the same name can appear twice in _properties while the dictionary keeps only
                // one entry for it.
                ArrayList properties = new ArrayList(selectedColumns.Count);
                foreach (SelectionColumn column in selectedColumns)
                {
                    string columnTag = column.Tag;
                    string lookupField = null;

                    properties.Add(columnTag);
                    _selectionColumns[columnTag] = column;

                    // if one of the selected columns is a lookup, make sure the object identifier field is also selected:
                    if (_isImportCompatible && DataUtilities.IsLookup(exportedType, columnTag, out lookupField))
                    {
                        if (!string.IsNullOrEmpty(lookupField))
                        {
                            properties.Add(lookupField);
                            _selectionColumns[lookupField] = new SelectionColumn(exportedType, lookupField);
                        }
                    }
                }
                _properties = (string[])properties.ToArray(typeof(string));
            }
        }

        internal override void OpenDocument()
        {
            // The second argument, false, overwrites any existing file rather than appending to
            // it.
            _writer = new StreamWriter(_fileName, false, Encoding.UTF8);

            bool firstTime = true;
            // The header names are written unquoted and separated by commas, one per entry in
            // _properties, so the header and the data lines always have the same column count.
            foreach (string propertyName in _properties)
            {
                if (!firstTime)
                {
                    _writer.Write(",");
                }

                if (_isImportCompatible)
                {
                    // In import-compatible form the raw field names are written, so the file can
                    // be read back by field name. Otherwise the translated display names are used.
                    _writer.Write(propertyName);
                }
                else
                {
                    // use "translated" native field names
                    _writer.Write(CoreUtilities.GetTranslatedStringFromResourceId(_exportedType, propertyName));
                }

                firstTime = false;
            }

            _writer.WriteLine();
        }

        internal override void CloseDocument()
        {
            if (null != _writer)
            {
                _writer.Flush();
                _writer.Close();
            }
        }

        internal override void ExportObject(ObjectKey objectKey, bool recordExportedObjectKeys)
        {
            // KeysOnly is always set. Import-compatible mode adds NoDynamicObjectInfo; readable
            // mode adds NoDynamicStateObjectCreation.
            CollectionOptions options = CollectionOptions.KeysOnly
                | (_isImportCompatible ? CollectionOptions.NoDynamicObjectInfo : CollectionOptions.NoDynamicStateObjectCreation);

            string identityFieldName = ExportWriter.GetIdentityFieldName(objectKey);
            // The where clause is built from the identity field, for example "ObjectID=?", with
            // the key's first value as its only parameter. Only the _properties columns are
            // requested.
            object result = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(objectKey.ClassType, identityFieldName + "=?", new object[] { objectKey.Values[0] }, _properties, options, _dataConversions);
            if (result is IDataServiceCollection)
            {
                IDataServiceCollection collection = result as IDataServiceCollection;
                using (collection)
                {
                    // Each returned row becomes one CSV line, with values in _properties order.
                    // Every name must exist as a column in the returned table.
                    foreach (DataRow object_row in collection.DataTable.Rows)
                    {
                        bool firstTime = true;
                        foreach (string propertyName in _properties)
                        {
                            object value = object_row[propertyName];
                            if (!firstTime)
                            {
                                _writer.Write(",");
                            }

                            // Binary values cannot be shown as text, so they are written as empty
                            // fields.
                            if (value is byte[])
                            {
                                value = string.Empty;
                            }
                            else if (value is string)
                            {
                                // have to double up any quotes in the string:
                                value = "\"" + value.ToString().Replace("\"", "\"\"") + "\"";
                            }
                            else if (value is DateTime)
                            {
                                DateTime dt = (DateTime)value;
                                // Columns stored in UTC are shifted to local time before
                                // formatting, so the file shows local times.
                                if (object_row.Table.Columns[propertyName].DateTimeMode == System.Data.DataSetDateTime.Utc)
                                {
                                    dt = dt.ToLocalTime();
                                }

                                if (_isImportCompatible)
                                {
                                    // Import-compatible dates use the exportable format of the
                                    // default culture, which keeps them independent of the user's
                                    // locale.
                                    value = dt.ToString(DataExportWriter.GetExportableDateTimeFormat(DataExportWriter.GetDefaultCulture()));
                                }
                                else
                                {
                                    // for readable export get the right format to use
                                    string colFormat = null;
                                    SelectionColumn selectColumn = null;
                                    // A column-specific format wins; with no format the date falls
                                    // back to the current culture's general pattern.
                                    if (_selectionColumns.TryGetValue(propertyName, out selectColumn))
                                    {
                                        colFormat = selectColumn.GetColumnFormat();
                                    }

                                    if (!string.IsNullOrEmpty(colFormat))
                                    {
                                        value = dt.ToString(colFormat, CultureInfo.CurrentCulture);
                                    }
                                    else
                                    {
                                        value = dt.ToString(CultureInfo.CurrentCulture);
                                    }
                                }
                                // Dates are quoted only when needed; for example a formatted value
                                // containing a comma becomes "..." with surrounding quotes.
                                value = QuoteField((string)value);
                            }
                            else if (value is IFormattable)
                            {
                                // Numbers and other formattable values use the current culture.
                                // For example, 1234.5 in a culture that uses a comma as decimal
                                // separator becomes 1234,5, which QuoteField wraps as "1234,5".
                                // Values of any other type are written through their own text
                                // form.
                                value = QuoteField(((IFormattable)value).ToString(null, CultureInfo.CurrentCulture));
                            }

                            _writer.Write(value);
                            firstTime = false;
                        }

                        _writer.WriteLine();
                    }
                }
            }
            else if (result is ServerResult)
            {
                // A ServerResult carries a server fault, which is rethrown as a
                // DataServiceException and stops the export at this object.
                throw new DataServiceException((result as ServerResult).Fault);
            }
            else
            {
                // Any other result type ends the export with a general error message.
                throw new Exception(Properties.Resources.ExportErrAccessObject);
            }
        }

        /// <summary>
        /// Returns the text unchanged unless it holds a comma, quote, CR or LF. Otherwise it
        /// doubles inner quotes and wraps the whole value, so a"b,c becomes "a""b,c".
        /// </summary>
        internal static string QuoteField(string text)
        {
            if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return text;
            }
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Gets the list of exported object keys
        /// </summary>
        internal override ArrayList ExportedObjectKeys
        {
            // Always null; CSV export keeps no list of keys, whatever flag ExportObject receives.
            get { return null; }
        }
    }
}
