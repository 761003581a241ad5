/*
 * Serializes exported data as XML for a later import: a root CrossFire element carrying the
 * culture name, then one element per object whose child elements hold column values. Callers open
 * the document, write objects through WriteDataSource, WriteTableRows, WriteObject or
 * WriteColumnValues, then end it. Every object element is opened by WriteStartObject and closed by
 * WriteEndObject, so calls must nest correctly. WriteDataSource walks the pages of a data source,
 * WriteTableRows recurses through child relations so child rows nest inside their parent, and
 * WriteTableRowColumns filters and formats each value. One ExportEventArgs instance is handed to
 * every PageExported and RecordExported handler, and its Stop flag ends the loops.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Common.Objects
{
    public class DataExportWriter : IDisposable
    {
        #region Inner Classes
        /// <summary>
        /// Carries the Stop flag back from event handlers. The writer reuses a single instance, so
        /// a Stop set by any handler stays set for every later call on the same writer.
        /// </summary>
        public class ExportEventArgs : EventArgs
        {
            private bool _stop;

            public bool Stop
            {
                get { return _stop; }
                set { _stop = value; }
            }
        }
        #endregion

        #region Data Members
        private CultureInfo _cultureInfo;
        /// <summary>
        /// Derived once from the culture in the constructor and used only for DateTime columns
        /// whose DateTimeMode is Utc.
        /// </summary>
        private string _exportDateTimeFormat;
        private XmlWriter _writer;
        /// <summary>
        /// When true, Dispose closes _writer; when false the caller keeps ownership of the
        /// XmlWriter.
        /// </summary>
        private bool _closeWriter;
        private bool _recordExportedObjectKeys;
        /// <summary>
        /// Shared by all PageExported and RecordExported raises, which is how a Stop set in one
        /// handler is seen by every loop.
        /// </summary>
        private ExportEventArgs _eventArgs = new ExportEventArgs();
        /// <summary>
        /// Cache for DefaultPartitionName: null means not looked up yet, an empty string means no
        /// partition was found.
        /// </summary>
        private string _defaultPartitionName;
        #endregion

        #region Public Events
        public event EventHandler<ExportEventArgs> PageExported;
        public event EventHandler<ExportEventArgs> RecordExported;
        #endregion

        #region Constructors and Finalizers
        /// <summary>
        /// Uses GetDefaultCulture and leaves the XmlWriter open on Dispose.
        /// </summary>
        public DataExportWriter(XmlWriter writer)
            : this(writer, DataExportWriter.GetDefaultCulture())
        {
        }

        public DataExportWriter(XmlWriter writer, CultureInfo cultureInfo)
            :this(writer, cultureInfo, false)
        {
        }

        /// <summary>
        /// The date-time pattern is fixed here, so it follows the culture passed at construction.
        /// </summary>
        public DataExportWriter(XmlWriter writer, CultureInfo cultureInfo, bool closeWriter)
        {
            _writer = writer;
            _closeWriter = closeWriter;
            _cultureInfo = cultureInfo;
            _exportDateTimeFormat = GetExportableDateTimeFormat(cultureInfo);
            // 1000 is only the initial capacity; keys are added only while
            // RecordExportedObjectKeys is true.
            this.ExportedObjectKeys = new ArrayList(1000);
        }

        public static CultureInfo GetDefaultCulture()
        {
            // GetCultureInfo by name returns a cached read-only culture, so user overrides of the
            // current culture's settings are not carried into the export.
            return CultureInfo.GetCultureInfo(CultureInfo.CurrentCulture.Name);
        }

        public static string GetExportableDateTimeFormat(CultureInfo cultureInfo)
        {
            // In the suffix G and T are copied literally, \M escapes M and zzz is the UTC offset
            // such as +02:00; for the invariant culture the result is "MM/dd/yyyy HH:mm:ss
            // GMTzzz".
            return cultureInfo.DateTimeFormat.ShortDatePattern + " " +
                   cultureInfo.DateTimeFormat.LongTimePattern + " G\\MTzzz";
        }
        #endregion

        #region Public Properties
        public CultureInfo ExporterCulture
        {
            get { return _cultureInfo;}
        }

        public string FormatDateTimeUTC
        {
            get { return _exportDateTimeFormat; }
        }

        /// <summary>
        /// When set, WriteTableRowColumns adds an ObjectKey to ExportedObjectKeys for each row with
        /// a positive ObjectID whose type resolves.
        /// </summary>
        public bool RecordExportedObjectKeys
        {
            get { return _recordExportedObjectKeys; }
            set { _recordExportedObjectKeys = value; }
        }

        public ArrayList ExportedObjectKeys
        {
            get; set;
        }
        #endregion

        #region Public Methods
        public void WriteStartDocument()
        {
            WriteStartDocument(true);
        }

        /// <summary>
        /// Leaves the root element open for WriteEndDocument to close. The declaration is written
        /// standalone whatever appendVersionInfo is, and version attributes appear only when a
        /// version lookup returns something.
        /// </summary>
        public void WriteStartDocument(bool appendVersionInfo)
        {
            _writer.WriteStartDocument(true);
            _writer.WriteStartElement("CrossFire");
            _writer.WriteAttributeString("culture-info", ExporterCulture.Name);
            if (appendVersionInfo)
            {
                IDatabaseVersion versionInfo = ObjectUtils.GetVersionInfo();
                if(versionInfo != null)
                {
                    _writer.WriteAttributeString("platform-version", versionInfo.PlatformObjectVersion);
                    _writer.WriteAttributeString("product-version", versionInfo.ProductObjectVersion);
                }
            }
        }

        //For internal use only. This method should only be used by importer. 
        internal void WriteStartDocument(params PropertyItem[] attributes)
        {
            _writer.WriteStartDocument(true);
            _writer.WriteStartElement("CrossFire");
            _writer.WriteAttributeString("culture-info", ExporterCulture.Name);

            // Null items and items with null values are skipped; ItemName is used as the attribute
            // name without encoding.
            foreach (PropertyItem item in attributes)
            {
                if (item != null && item.ItemValue != null)
                {
                    _writer.WriteAttributeString(item.ItemName, item.ItemValue.ToString());
                }
            }
        }
        
        public void WriteEndDocument()
        {
            // Closes every open element, the root included, and flushes; the XmlWriter itself
            // stays open until Dispose.
            _writer.WriteEndDocument();
            _writer.Flush();
        }

        public void WriteStartObject(string typeName, ImportMode mode)
        {
            // The mode is written through ToString, so the attribute holds the enum member name.
            WriteStartObject(typeName, new PropertyItem("ImportMode", mode));
        }

        public void WriteStartObject(string typeName, ImportMode mode, string errorMessage)
        {
            // A null errorMessage gives an item with a null value, which WriteStartObject omits.
            WriteStartObject(typeName, new PropertyItem("ImportMode", mode), new PropertyItem("ErrorMessage", errorMessage));
        }

        internal void WriteStartObject(string typeName, params PropertyItem[] attributes)
        {
            // Characters not allowed in XML names become _xHHHH_ escapes, for example "A B"
            // becomes "A_x0020_B". The element stays open until WriteEndObject.
            _writer.WriteStartElement(System.Xml.XmlConvert.EncodeLocalName(typeName));
            if (attributes != null)
            {
                foreach (PropertyItem item in attributes)
                {
                    if (item != null && item.ItemValue != null)
                    {
                        _writer.WriteAttributeString(item.ItemName, item.ItemValue.ToString());
                    }
                }
            }
        }

        public void WriteEndObject()
        {
            // Closes the innermost open element, so each call must pair with an earlier
            // WriteStartObject.
            _writer.WriteEndElement();
        }

        /// <summary>
        /// Each DataTable the source enumerates is one page; the result adds up the rows selected
        /// from every page written.
        /// </summary>
        public int WriteDataSource(DataSource dataSource)
        {
            int exportedRows = 0;
            DataDescriptor descriptor = dataSource.Descriptor;
            foreach (DataTable table in dataSource)
            {
                if (table != null)
                {
                    // Select with no filter returns the table's current rows, so deleted rows are
                    // not exported.
                    DataRow[] rows = table.Select();
                    WriteTableRows(descriptor, rows);
                    exportedRows += rows.Length;
                }
                // PageExported fires after every page, null pages included, unless Stop is already
                // set; the check below then ends the loop before the next page is taken.
                if (PageExported != null)
                {
                    if (!_eventArgs.Stop)
                    {
                        PageExported(this, _eventArgs);
                    }
                }
                if (_eventArgs.Stop)
                {
                    break;
                }
            }
            return exportedRows;
        }

        public void WriteObject(DataDescriptor descriptor, IDataServiceObject dataObject)
        {
            // The full CLR type name serves as both the element name and the key for choosing
            // columns; only non-null property values are written, as plain ToString text.
            string typeName = dataObject.GetType().FullName;
            WriteStartObject(typeName, ImportMode.Add);
            foreach (DataColumn col in descriptor.GetSelectedColumns(typeName))
            {
                object propVal = dataObject.Property[col.ColumnName];
                if (propVal != null)
                {
                    _writer.WriteElementString(col.ColumnName, propVal.ToString());
                }
            }
            WriteEndObject();
        }

        public void WriteTableRows(DataDescriptor descriptor, DataRow[] rows)
        {
            // A boxed bool that stays null until the first row; the column test is made once
            // against the first row's table and reused for every row in the call.
            object hasClassTypeColumn = null;

            foreach (DataRow row in rows)
            {
                string typeName = null;

                if (hasClassTypeColumn == null)
                {
                    hasClassTypeColumn = row.Table.Columns.Contains("ClassType");
                }

                if((bool)hasClassTypeColumn)
                {
                    typeName = row["ClassType"].ToString();
                }
                
                // Falls back to a name built from the table when there is no ClassType column or
                // its value is empty; a DBNull value converts to an empty string.
                if (String.IsNullOrEmpty(typeName))
                {
                    typeName = DataDescriptor.MakeClassTypeName(row.Table.TableName);
                }

                WriteStartObject(typeName, ImportMode.Add);

                WriteTableRowColumns(descriptor, row, typeName);

                // Child rows are written before WriteEndObject so they nest inside the parent
                // element; the recursion follows every child relation of the table.
                foreach (DataRelation rel in row.Table.ChildRelations)
                {
                    DataRow[] childrows = row.GetChildRows(rel);
                    WriteTableRows(descriptor, childrows);
                }
                WriteEndObject();
                if (RecordExported != null)
                {
                    // Only main-table rows raise RecordExported, so nested child rows are not
                    // counted as records.
                    if (row.Table.TableName == descriptor.MainTable)
                    {
                        RecordExported(this, _eventArgs);
                    }
                }
                // Checked after each row at every recursion depth; because the flag is shared, a
                // Stop set during a child call also ends each enclosing loop.
                if (_eventArgs.Stop)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Unlike the descriptor overload, this writes every non-DBNull column with no filtering,
        /// date formatting, partition substitution, events or Stop checks.
        /// </summary>
        public void WriteTableRows(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                String typeName = System.Xml.XmlConvert.EncodeLocalName(DataDescriptor.MakeClassTypeName(row.Table.TableName));
                WriteStartObject(typeName, ImportMode.Add);
                WriteTableRowColumns(row);
                WriteEndObject();
            }
        }

        public void WriteColumnValues(string typeName, ImportMode mode, string[] columns, object[] values)
        {
            WriteStartObject(typeName, mode);
            WriteColumnValues(columns, values);
            WriteEndObject();
        }

        public void WriteColumnValues(string[] columns, object[] values)
        {
            // Pairs names and values by index up to the shorter array, so 3 columns with 2 values
            // write at most two elements; null or DBNull values produce no element at all.
            for (int index = 0; index < columns.Length && index < values.Length; index++)
            {
                if (values[index] != DBNull.Value && values[index] != null)
                {
                    this.WriteColumnValue(columns[index], values[index]);
                }
            }
        }

        /// <summary>
        /// columnValue must not be null because GetType is called on it; WriteColumnValues filters
        /// nulls before calling.
        /// </summary>
        public void WriteColumnValue(string columnName, object columnValue)
        {
            _writer.WriteStartElement(System.Xml.XmlConvert.EncodeLocalName(columnName));
            string valueDelimiter = "";
            // Array items are joined into one text node. For {"a", null, "b"} the output is "a",
            // VALUE_DELIMITER, "b", since the delimiter is added only before a written item and
            // skipped items leave no empty slot.
            if (columnValue.GetType().IsArray)
            {
                foreach (object val in (object[])columnValue)
                {
                    if (val != null && val != DBNull.Value)
                    {
                        _writer.WriteString(valueDelimiter + DataExportWriter.CleanInvalidXmlChars(val.ToString()));
                        valueDelimiter = ImportExportConstant.VALUE_DELIMITER;
                    }
                }
            }
            else
            {
                _writer.WriteString(DataExportWriter.CleanInvalidXmlChars(columnValue.ToString()));
            }
            _writer.WriteEndElement();
        }
        #endregion

        #region Privates Methods
        /// <summary>
        /// Keeps only XML 1.0 characters: tab, LF, CR, 0x20–0xD7FF and 0xE000–0xFFFD. Anything else
        /// becomes '?', including each half of a surrogate pair, so the length is unchanged and a
        /// character outside the Basic Multilingual Plane turns into "??".
        /// </summary>
        private static string CleanInvalidXmlChars(string xmlValue)
        {
            StringBuilder stb=new StringBuilder(xmlValue);
           
            for (int i = 0; i < stb.Length; i++)
            {
                char ch = stb[i];
                if (ch == (char)0x9 || ch == (char)0xA || ch == (char)0xD)
                    continue;
                if (ch >= 0x0020 && ch <= 0xD7FF)
                    continue;
                if (ch >= 0xE000 && ch <= 0xFFFD)
                    continue;
                stb[i]='?';
            }
            return stb.ToString();
        }

        private string DefaultPartitionName
        {
            get
            {
                // Looked up once per writer and cached. An active ISelectedObjectContext overrides
                // the application server's default partition id, and the partition object is
                // disposed once its name is read. An empty cached name turns off both
                // substitutions in WriteTableRowColumns.
                if (_defaultPartitionName == null)
                {
                    Int32 partitionId = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                    if (ContextManager.IsContextDefined<ISelectedObjectContext>())
                    {
                        ISelectedObjectContext context = ContextManager.GetActiveContext<ISelectedObjectContext>();
                        partitionId = context.ResponsibleApplicationServer.DefaultPartitionId;
                    }

                    IPartition defaultPartition = ClientServerConnection.Instance.FindObject(typeof(Objects.Partition), partitionId, false) as IPartition;
                    if (defaultPartition != null)
                    {
                        _defaultPartitionName = defaultPartition.Name;
                        defaultPartition.Dispose();
                    }
                    else
                    {
                        _defaultPartitionName = "";
                    }
                }
                return _defaultPartitionName;
            }
        }

        /// <summary>
        /// Writes one child element per selected column of the row's table, skipping hidden,
        /// no-access and attribute-mapped columns and values that are absent or DBNull.
        /// </summary>
        private void WriteTableRowColumns(DataDescriptor descriptor, DataRow dr, string typeName)
        {
            // Stays 0 unless RecordExportedObjectKeys is set and an ObjectID value parses as an
            // integer.
            Int32 objectID = 0;
            foreach (System.Data.DataColumn col in descriptor.GetSelectedColumns(dr.Table.TableName))
            {
                ExtendedDataColumn exdc = descriptor.GetColumn(dr.Table.TableName, col.ColumnName);
                if(!exdc.IsHidden && !exdc.IsNoAccess && col.ColumnMapping != MappingType.Attribute)
                {
                    if (dr.Table.Columns.Contains(col.ColumnName) && dr[col.ColumnName] != DBNull.Value)
                    {
                        // Binary columns go out as base64 text, so they need no character cleanup.
                        if (col.DataType == typeof(System.Byte[]))
                        {
                            Byte[] buffer = (Byte[])dr[col.ColumnName];
                            if (buffer != null)
                            {
                                _writer.WriteStartElement(col.ColumnName);
                                _writer.WriteBase64(buffer, 0, buffer.Length);
                                _writer.WriteEndElement();
                            }
                        }
                        else
                        {
                            string columnValue = null;
                            if (col.DataType == typeof(DateTime))
                            {
                                DateTime dateValue = (DateTime)dr[col.ColumnName];
                                // Utc-mode values are turned into local time and written with the
                                // offset pattern, so the zone can be read back; other values use
                                // the culture's default format, which has no offset.
                                if (col.DateTimeMode == DataSetDateTime.Utc)
                                {
                                    dateValue = dateValue.ToLocalTime();
                                    columnValue = dateValue.ToString(_exportDateTimeFormat, _cultureInfo);
                                }
                                else
                                {
                                    columnValue = dateValue.ToString(_cultureInfo);
                                }
                            }
                            else
                            {
                                columnValue = dr[col.ColumnName].ToString();
                                if (!String.IsNullOrEmpty(columnValue))
                                {
                                    // An exact PartitionKey match becomes "$$Default$$". Otherwise
                                    // every "[[name]]" in any column is replaced, so "[[P1]].X"
                                    // with default P1 becomes "[[$$Default$$]].X"; Contains tests
                                    // the bare name, but only bracketed occurrences change.
                                    if (col.ColumnName == "PartitionKey" && columnValue == DefaultPartitionName)
                                    {
                                        columnValue = "$$Default$$";
                                    }
                                    else if (!String.IsNullOrEmpty(DefaultPartitionName) && columnValue.Contains(DefaultPartitionName))
                                    {
                                        columnValue = columnValue.Replace("[[" + DefaultPartitionName + "]]", "[[$$Default$$]]");
                                    }
                                }

                                if (RecordExportedObjectKeys)
                                {
                                    if (col.ColumnName == "ObjectID")
                                    {
                                        // A failed parse leaves objectID at 0, so no key is
                                        // recorded for that row.
                                        Int32.TryParse(dr[col.ColumnName].ToString(), out objectID);
                                    }
                                }
                            }

                            // Empty strings produce no element, the same as DBNull.
                            if (!String.IsNullOrEmpty(columnValue))
                            {
                                _writer.WriteStartElement(col.ColumnName);
                                _writer.WriteString(columnValue);
                                _writer.WriteEndElement();
                            }
                        }
                    }
                }
            }

            // At most one key per row, added after all columns and only when typeName resolves
            // through TypeManager.
            if (RecordExportedObjectKeys && objectID > 0)
            {
                Type type = TypeManager.Instance[typeName];
                if(type != null)
                {
                    this.ExportedObjectKeys.Add(new ObjectKey(type, objectID));
                }
            }            
        }          
        
        private void WriteTableRowColumns(DataRow dr)
        {
            foreach (System.Data.DataColumn col in dr.Table.Columns)
            {
                if (dr[col] != DBNull.Value)
                {
                    _writer.WriteStartElement(System.Xml.XmlConvert.EncodeLocalName(col.ColumnName));
                    _writer.WriteString(dr[col].ToString());
                    _writer.WriteEndElement();
                }
            }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Closes only when built with closeWriter true. It does not end the document, so
        /// WriteEndDocument has to come first.
        /// </summary>
        public void Dispose()
        {
            if (_closeWriter)
            {
                if (_writer != null)
                {
                    _writer.Close();
                }
            }
        }
        #endregion
    }
}
