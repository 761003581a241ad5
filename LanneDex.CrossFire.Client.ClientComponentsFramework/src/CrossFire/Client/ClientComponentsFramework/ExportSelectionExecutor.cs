/*
 * Exports the selected objects to a file the user picks, writing either XML or CSV, and records
 * the run on the server as an export result. CanExecute checks that the active partition allows
 * exporting. ShowParametersDialog picks the file and format and opens an ExportWriter. Execute
 * appends one object per selected key to that writer. ExecutionCompleted closes the writer, stores
 * the result and enables the dialog's view button. The writer, file name and export count are
 * fields shared across these steps, so Execute depends on a writer opened by a confirmed
 * parameters dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml;
using System.Xml.XPath;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    public class ExportSelectionExecutor : MultiselectionProgressExecutor, IContextExecutor
    {
        static TraceSwitch _trace = new TraceSwitch("Export Selection executor", "Export Selection Trace switch");

        /// <summary>
        /// The menu identifier is the class's full type name, the same form used in this code to
        /// name a verb, as in ExecuteVerb(typeof(PopupViewExecutor).FullName).
        /// </summary>
        public static readonly string MenuID = typeof(ExportSelectionExecutor).FullName;
        
        public ExportSelectionExecutor()
        {
            // Captures the selection context that is active when the executor is built;
            // CustomContext later returns this same instance, not whatever context is active at
            // that time.
            _context = ContextManager.GetActiveContext<ISelectedObjectContext>();
        }

        #region IExecutor Members

        public bool ShowElipsis
        {
            get { return true; }
        }

        public override string DisplayName
        {
            get { return Resources.ExportSelectionVerbDisplayName; }
        }
        public override IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }
        public override Icon DisplayIcon
        {
            get { return Resources.Export; }
        }
        /// <summary>
        /// Shown only for a non-empty selection of an exportable class that the multi-version
        /// helper also accepts; a null key list short-circuits before Count is read.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                // Ignore if nothing is selected, or if selection
                // objects type do not allow to be exported.
                bool show = (_component.DataObjectKeys != null) && (_component.DataObjectKeys.Count > 0) &&
                            DataUtilities.IsExportable(_component.ObjectClass);

                // If all selected objects are in the same partition and the active partition
                // exports inherited object...
                if (show && !MultiVersionEnvironmentHelper.ShowOnContextMenu(ClientComponent.DataObjectKeys))
                {
                    return false;
                }
                return show;
            }
        }
        public override bool Separator
        {
            // Each executor decides if it must have a separator.
            get { return false; }
        }

        protected override bool CanExecute()
        {
            bool doExport = false;
            // A DataServiceException from the locality check means the active partition may not
            // export, and it is turned into a message box and false. Other exception types are not
            // caught and reach the caller.
            try
            {
                if (base.CanExecute())
                {
                    // Validate that Partition allows to export from Global
                    AppServerValidationHelper.ValidatePartitionLocality(ConfigurableClassLocalityType.CanArchive, ClientComponentsManager.TheCurrentOperator.ActivePartition, new ExportResult());
                    doExport = true;
                }
            }
            catch (DataServiceException ex)
            {
                MessageBox.Show(Resources.ExportErrorGlobalPartition, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return doExport;
        }

        /// <summary>
        /// Sets up the progress dialog's extra button to open the exported file; ExecutionCompleted
        /// enables it only once the run has finished and the writer has been closed.
        /// </summary>
        protected override bool DefineCustomAction(MultipleErrorDialog progressDialog)
        {
            // Be sure it is initialized.
            progressDialog.CustomActionButtonText = Resources.ExportViewFile;
            progressDialog.CustomAction += new System.EventHandler(progressDialog_CustomAction);

            return true;
        }

        private void progressDialog_CustomAction(object sender, System.EventArgs e)
        {
            // Show exported file content.

            try
            {
                // Starts a process on the exported file name; any failure, such as a missing file,
                // is reported with the file name and the exception text instead of being thrown.
                System.Diagnostics.Process viewerProc = new System.Diagnostics.Process();
                viewerProc.EnableRaisingEvents = false;
                viewerProc.StartInfo.FileName = _fileName;
                viewerProc.Start();

            }
            catch (Exception ex)
            {
                string msg = String.Format(Resources.ExportErrViewFile, _fileName, ex.Message);
                MessageBox.Show(msg, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows a dialog to prompt the user for parameters to be used in the executor.
        /// </summary>
        /// <returns><b>true</b> to proceed with the execution, <b>false</b> to cancel.</returns>
        protected override bool ShowParametersDialog(Form parentForm)
        {
            // Becomes true only when the user confirmed the save dialog and the chosen writer
            // opened its document; true means go on with the export.
            bool cancel = false;

            // Export settings file
            Settings exportConfig = new Settings();

            // Check parameters
            SaveFileDialog saveDialog = new SaveFileDialog();

            // Use the first object (may not be the first one in the selection).
            ObjectKey objectKey = (ObjectKey)ClientComponent.DataObjectKeys[0];

            // The suggested name comes from the first key only, while the type is computed from
            // the whole key list, so a mixed selection is labelled by that computed type.
            string objectName = GetObjectName(objectKey);
            Type commonType = GetCommonBaseType(ClientComponent.DataObjectKeys);
            string objectType = CoreUtilities.GetTranslatedNameFromType(commonType);

            saveDialog.Filter = Resources.ExportFileFilter;
            // FilterIndex is one-based, and the last choice is reused from the user settings,
            // which read as 1 when nothing was saved.
            saveDialog.FilterIndex = exportConfig.ExportType;
            // For one object, the title and the suggested file name carry that object's name. For
            // several, the title shows the type and the file name uses a generic label. Characters
            // that are invalid in file names are replaced in either case.
            if (ClientComponent.DataObjectKeys.Count == 1)
            {
                saveDialog.Title = String.Format(Resources.ExportObjectSaveFileTitle, objectName);
                string suggestedFileName = String.Format(Resources.ExportSaveFilePattern, objectType, objectName);
                saveDialog.FileName = Utilities.ReplaceInvalidFileNameChars(suggestedFileName);
            }
            else
            {
                saveDialog.Title = String.Format(Resources.ExportObjectSaveFileTitle, objectType);
                string suggestedFileName = String.Format(Resources.ExportSaveFilePattern, objectType, Resources.ExportObjects);
                saveDialog.FileName = Utilities.ReplaceInvalidFileNameChars(suggestedFileName);
            }

            // Only OK goes on; cancelling leaves the settings, the file name and the writer
            // untouched.
            cancel = saveDialog.ShowDialog(parentForm) == System.Windows.Forms.DialogResult.OK;
            if (cancel)
            {
                // The chosen filter is saved before the file is opened, so it is remembered even
                // if opening fails.
                exportConfig.ExportType = saveDialog.FilterIndex;
                exportConfig.Save();
                
                _fileName = saveDialog.FileName;

                // Filter 2 always gives CSV. Filter 3 gives CSV only when the extension is .csv in
                // any letter case, and XML otherwise. Every other filter gives XML. For example,
                // filter 3 with report.CSV writes CSV, while filter 3 with report.xml writes XML.
                _exportWriter = (saveDialog.FilterIndex != 2 && (saveDialog.FilterIndex != 3 || !Path.GetExtension(_fileName).ToLower().Equals(".csv")))
                     ? new XmlExportWriter(_fileName)
                     : new CsvExportWriter(_fileName, commonType, ColumnContainer);
                try
                {
                    // Opening creates or truncates the file and writes the header or document
                    // start; if it throws, the message is shown and false is returned, so no
                    // objects are exported.
                    _exportWriter.OpenDocument();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Resources.ExportAborted, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cancel = false;
                }
            }

            return cancel;
        }

        /// <summary>
        /// Exports the provided object.
        /// </summary>
        /// <param name="objectIndex">The object index to be exported.</param>
        /// <returns>The fault of the export, or <b>null</b> when none occurred.</returns>
        protected override ServerResult Execute(int objectIndex, ObjectKey objectKey)
        {
            // No fault is returned here; an exception from the writer propagates instead, and in
            // that case the count below is not incremented.
            ServerResult fault = null;

            _exportWriter.ExportObject(objectKey);

            // Take one more
            ++_exportCount;
            
            return fault;
        }

        protected override void ExecutionCompleted(CompletionStatus status)
        {
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // If closing the writer throws, status is set to aborted before rethrowing, so the
            // finally block below records the export as aborted while the exception still reaches
            // the caller.
            try
            {
                if (_exportWriter != null)
                {
                    _exportWriter.CloseDocument();
                    _exportWriter = null;
                }
            }
            catch
            {
                status = CompletionStatus.StatusAborted;
                throw;
            }
            finally
            {
                try
                {
                    // The export result is created and persisted even after a failed close.
                    // CreatedAtTime is the time this executor was constructed, because _startedAt
                    // is set by its field initializer.
                    IExportResult exportResult = ClientServerConnection.Instance.CreateObject(typeof(IExportResult)) as IExportResult;
                    if (exportResult != null)
                    {
                        exportResult.CreatedAtTime = _startedAt;
                        exportResult.EndAtTime = DateTime.UtcNow;
                        exportResult.ExportFileName = _fileName;
                        exportResult.ExportID = 0;
                        exportResult.Name = Resources.ExportObjects;
                        exportResult.NoOfRecordsExported = _exportCount;
                        exportResult.CreatedByID = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectID;
                        // A completed status, and any status not listed, gives Completed only when
                        // every selected key was exported: 5 of 5 is Completed, while 4 of 5 is
                        // CompletedWithExceptions. A canceled run always counts as completed with
                        // exceptions, and an aborted run as aborted.
                        switch (status)
                        {
                            case CompletionStatus.StatusCompleted:
                                exportResult.Status = _exportCount == ClientComponent.DataObjectKeys.Count ? ExportResultStatus.Completed : ExportResultStatus.CompletedWithExceptions;
                                break;
                            case CompletionStatus.StatusCompletedWithErrors:
                            default:
                                exportResult.Status = _exportCount == ClientComponent.DataObjectKeys.Count ? ExportResultStatus.Completed : ExportResultStatus.CompletedWithExceptions;
                                break;
                            case CompletionStatus.StatusCanceled:
                                exportResult.Status = ExportResultStatus.CompletedWithExceptions;
                                break;
                            case CompletionStatus.StatusAborted:
                                exportResult.Status = ExportResultStatus.Aborted;
                                break;
                        }

                        ClientServerConnection.Instance.PersistObject(exportResult, null);
                    }
                }
                finally
                {
                    // This nested finally enables the View button even if creating or persisting
                    // the export result throws.
                    if (ProgressDialog != null)
                    {
                        // Show the 'View' button.
                        ProgressDialog.EnableCustomActionButton = true;
                    }
                }
            }
        }

        protected override string ProgressTitle
        {
            // Only the file name part of the chosen path appears in the title; before a file is
            // chosen that part is empty.
            get { return String.Format(Resources.ExportProgressTitle, ClientComponent.DisplayName, Path.GetFileName(_fileName)); }
        }

        protected override string ProgressMessage(ObjectKey objectKey, bool afterCompletion)
        {
            // Picks one of two resource formats, depending on whether the object is already done,
            // and fills in the object's name.
            string format = afterCompletion ? Resources.ObjectExported : Resources.ObjectExporting;
            return String.Format(format, GetObjectName(objectKey));
        }
        #endregion
        #region Implementation

        /// <summary>
        /// Set by ShowParametersDialog, used by Execute for every object, and closed and cleared by
        /// ExecutionCompleted.
        /// </summary>
        private ExportWriter _exportWriter;
        /// <summary>
        /// Counts the objects whose export returned without throwing; ExecutionCompleted compares
        /// it with the selection size to choose the result status.
        /// </summary>
        private int _exportCount = 0;

        /// <summary>
        /// Shared contract for both output formats: open once, export each object, then close once.
        /// </summary>
        abstract class ExportWriter
        {
            internal static string GetIdentityFieldName(ObjectKey objectKey)
            {
                // The identity column is chosen from the runtime type of the first key value: a
                // Guid selects GUID, and anything else selects ObjectID. That same value is later
                // used as the query's match value.
                return objectKey.Values[0] is Guid ? "GUID" : "ObjectID";
            }
            internal abstract void OpenDocument();
            internal abstract void CloseDocument();
            internal abstract void ExportObject(ObjectKey objectKey);
        }

        class XmlExportWriter : ExportWriter
        {
            internal XmlExportWriter(string fileName)
            {
                _fileName = fileName;
            }

            /// <summary>
            /// The descriptor is cached and rebuilt only when the object type changes. A selection
            /// of one type builds it once, while alternating types rebuild it every time.
            /// </summary>
            private DataDescriptor CreateDescriptor(Type objectType)
            {
                // Fetch just the top object's attributes
                if (_descriptor == null || _descriptor.PrimaryObjectType != objectType.FullName)
                {
                    _descriptor = new DataDescriptor(_fetcherService.CreateDefaultDescriptor(objectType));
                }
                return _descriptor;
            }

            private string _fileName;
            private DataDescriptor _descriptor;
            private XmlWriter _xmlWriter;
            private DataExportWriter _exporter;
            private DataQueryService _fetcherService = new DataQueryService();

            internal override void OpenDocument()
            {
                // OpenOrCreate keeps an existing file's bytes, so SetLength(0) below is what
                // discards old content before writing.
                Stream fileStream = new FileStream(_fileName, FileMode.OpenOrCreate, FileAccess.Write);
                TextWriter writer = new StreamWriter(fileStream);
                fileStream.SetLength(0);
                XmlWriterSettings settings = ImportExportConstant.DefaultXmlWriterSettings;
                // CloseOutput makes closing the XmlWriter also close the StreamWriter and the file
                // stream, which CloseDocument relies on, since it closes only the XmlWriter.
                settings.CloseOutput = true;
                _xmlWriter = XmlWriter.Create(writer, settings);
                _exporter = new DataExportWriter(_xmlWriter);
                _exporter.WriteStartDocument();
            }
            internal override void CloseDocument()
            {
                // The end of the document is written through the exporter before the XmlWriter is
                // closed, and each reference is nulled, so a second call does nothing.
                if (_exporter != null)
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

            internal override void ExportObject(ObjectKey objectKey)
            {
                // Each object is fetched on its own, by a query on the identity field equal to the
                // first key value. Columns are chosen by Export.ColumnFilter across all child
                // collections, and the fetch ignores access zone restrictions and the transaction.
                DataDescriptor descriptor = CreateDescriptor(objectKey.ClassType);
                QueryExpression queryExpression = new QueryExpression(descriptor, null);
                CriteriaExpression criteria = new CriteriaExpression(CriteriaOperator.None, objectKey.ClassType,
                    GetIdentityFieldName(objectKey), QueryOperator.Equals, objectKey.Values[0]);
                queryExpression.AppendCriteria(criteria, false);
                descriptor.SelectColumns(ChildCollectionAccess.All, new DataDescriptor.ColumnFilter(Export.ColumnFilter));

                DataSource exportedData = _fetcherService.FetchData(descriptor, _exporter.ExporterCulture, queryExpression,
                    DataFetchingOptions.IgnoreAccessZoneRestrictions | DataFetchingOptions.IgnoreTransaction);

                _exporter.WriteDataSource(exportedData);
            }
        }

        class CsvExportWriter : ExportWriter
        {
            internal CsvExportWriter(string fileName, Type exportedType, ISelectionColumnContainer columnContainer)
            {
                _exportedType = exportedType;
                _fileName = fileName;
                // When there is no column container, or it returns no selected columns, the CSV
                // falls back to the Name and Description properties.
                ICollection<SelectionColumn> selectedColumns = columnContainer != null ? columnContainer.GetSelectedColumns() : null;
                if (selectedColumns == null)
                {
                    _properties = new string[2]{"Name", "Description"};
                    foreach (string name in _properties)
                    {
                        _selectionColumns.Add(name, new SelectionColumn(exportedType, "Name"));
                    }
                }
                else
                {
                    // Get the index back to each supported column and store it in a dictionary.
                    ArrayList propertyList = new ArrayList(selectedColumns.Count);
                    // Each selected column's Tag is the property name written to the CSV, in
                    // selection order. The column is also kept by that name so its date format can
                    // be looked up during export.
                    foreach (SelectionColumn selectionColumn in selectedColumns)
                    {
                        string propertyName = selectionColumn.Tag;
                        string purePropertyName = null;
                        propertyList.Add(propertyName);
                        _selectionColumns[propertyName] = selectionColumn;
                        // If this column maps a bound object display (referring
                        // a non-native property), include also the reference ID
                        // property in the export.
                        if (_isImportCompatible && DataUtilities.IsLookup(exportedType, propertyName, out purePropertyName) && !String.IsNullOrEmpty(purePropertyName))
                        {
                            // The bound object is a lookup
                            propertyList.Add(purePropertyName);
                            // Finally, store the 'native' column on the collection, used to restore the column name when importing
                            _selectionColumns[purePropertyName] = new SelectionColumn(exportedType, purePropertyName);
                        }
                    }
                    _properties = (string[])propertyList.ToArray(typeof(string));
                }
            }

            private Type _exportedType;
            private string _fileName;
            private string[] _properties;
            private StreamWriter _writer;
            private bool _isImportCompatible;
            private Dictionary<string, SelectionColumn> _selectionColumns = new Dictionary<string, SelectionColumn>();

            internal override void OpenDocument()
            {
                // Overwrites any existing file, since append is false, and writes one header line.
                // The header uses raw property names when _isImportCompatible is set, and
                // otherwise names translated for the exported type.
                _writer = new StreamWriter(_fileName, false, Encoding.UTF8);
                bool first = true;
                foreach (string property in _properties)
                {
                    if (!first)
                    {
                        _writer.Write(",");
                    }
                    if (_isImportCompatible)
                    {
                        _writer.Write(property);
                    }
                    else
                    {
                        _writer.Write(CoreUtilities.GetTranslatedStringFromResourceId(_exportedType, property));
                    }
                    first = false;
                }
                _writer.WriteLine();
            }
            internal override void CloseDocument()
            {
                if (_writer != null)
                {
                    _writer.Flush();
                    _writer.Close();
                }
            }
            internal override void ExportObject(ObjectKey objectKey)
            {
                // Strings are quoted, with embedded quotes doubled (a"b becomes "a""b").
                // Numbers and dates are quoted only when their formatted text contains a comma,
                // a quote or a line break.
                CollectionOptions options = CollectionOptions.Distinct | CollectionOptions.GetDataTable;
                // Distinct, data-table output is always requested; the data format flag depends on
                // _isImportCompatible.
                if (_isImportCompatible)
                {
                    options |= CollectionOptions.CrossFireDataFormat;
                }
                else
                {
                    options |= CollectionOptions.RawDataExport;
                }

                // Fetches the single object by identity with a parameterized criterion, such as
                // ObjectID=? bound to the key value, asking only for the properties in
                // _properties.
                object content = ClientServerConnection.Instance.FindCollection(objectKey.ClassType, GetIdentityFieldName(objectKey) + "=?",
                    new object[] { objectKey.Values[0] }, _properties, options, _dataConversions);
                if (content is IDataServiceCollection)
                {
                    using (IDataServiceCollection dataCollection = (IDataServiceCollection)content)
                    {
                        // Writes one CSV line per returned row, with fields in the same order as
                        // the header.
                        foreach (DataRow row in dataCollection.DataTable.Rows)
                        {
                            bool first = true;
                            foreach (string property in _properties)
                            {
                                object value = row[property];
                                if (!first)
                                {
                                    _writer.Write(",");
                                }
                                if (value is byte[])
                                {
                                    // Binary content is not exported.
                                    value = String.Empty;
                                }
                                else if (value is string)
                                {
                                    value = "\"" + value.ToString().Replace("\"", "\"\"") + "\"";
                                }
                                else if (value is DateTime)
                                {
                                    DateTime dateTime = (DateTime)value;
                                    // Values stored as UTC are converted to local time before
                                    // formatting.
                                    if (row.Table.Columns[property].DateTimeMode == DataSetDateTime.Utc)
                                    {
                                        dateTime = dateTime.ToLocalTime();
                                    }
                                    if (_isImportCompatible)
                                    {
                                        value = dateTime.ToString(DataExportWriter.GetExportableDateTimeFormat(DataExportWriter.GetDefaultCulture()));
                                    }
                                    else
                                    {
                                        string format = null;
                                        SelectionColumn selectionColumn = null;
                                        // A column's own format is used when it has one; otherwise
                                        // the current culture's default date text is used.
                                        if (_selectionColumns.TryGetValue(property, out selectionColumn))
                                        {
                                            format = selectionColumn.GetColumnFormat();
                                        }
                                        if (!String.IsNullOrEmpty(format))
                                        {
                                            value = dateTime.ToString(format, CultureInfo.CurrentCulture);
                                        }
                                        else
                                        {
                                            value = dateTime.ToString(CultureInfo.CurrentCulture);
                                        }
                                    }
                                    // QuoteField belongs to the CsvExportWriter class of this
                                    // namespace, not to this nested class of the same name.
                                    value = ClientComponentsFramework.CsvExportWriter.QuoteField((string)value);
                                }
                                else if (value is IFormattable)
                                {
                                    // Numbers and other IFormattable values are formatted with the
                                    // current culture. Any remaining value, such as a bool or a
                                    // database null, goes through TextWriter.Write(object), which
                                    // uses its ToString.
                                    value = ClientComponentsFramework.CsvExportWriter.QuoteField(((IFormattable)value).ToString(null, CultureInfo.CurrentCulture));
                                }
                                _writer.Write(value);
                                first = false;
                            }
                            _writer.WriteLine();
                        }
                    }
                }
                else if (content is ServerResult)
                {
                    // A server fault becomes a DataServiceException, and any other result becomes
                    // a generic exception. Either one stops this object's export, so it is not
                    // counted.
                    throw new DataServiceException(((ServerResult)content).Fault);
                }
                else
                {
                    throw new Exception(Resources.ExportErrAccessObject);
                }
            }

			// Enum values are exported as strings.
			private static Dictionary<Type, Type> _dataConversions = new Dictionary<Type, Type>();

			static CsvExportWriter()
			{
				_dataConversions.Add(typeof(Enum), typeof(string));
			}
		}

		internal class Settings : System.Configuration.ApplicationSettingsBase
		{
			[UserScopedSetting]
			public int ExportType
			{
				get
				{
					// A missing setting reads as null and falls back to 1, the first filter entry.
					int? x = (int?)this["ExportType"];
					if (null == x)
					{
						x = 1;
					}
					return x.Value;
				}
				set
				{
					this["ExportType"] = value;
				}
			}
		}

		#endregion

		private IClientComponent _component;
		/// <summary>
		/// Empty until a file is chosen; also used by the view button and the export result record.
		/// </summary>
		private string _fileName = String.Empty;
        /// <summary>
        /// Set when the executor is constructed and recorded as the export start time.
        /// </summary>
        private DateTime _startedAt = DateTime.UtcNow;
        private ISelectedObjectContext _context;
        #region IContextExecutor Members
        [CLSCompliant(false)]
        public ISelectedObjectContext CustomContext
        {
            get { return _context; }
        }
        #endregion
    }
}
