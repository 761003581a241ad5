/*
 * Runs one export definition as a background job: it creates the XML file, writes one section per
 * data descriptor decoded from the definition, then records the outcome on the server and, when
 * asked and the run completed, writes a small confirmation XML file. PerformExport drives the
 * flow; FetchData and DefineQuery choose the rows, and DataExportWriter writes them and calls back
 * OnPageExported and OnRecordExported. Those handlers count records, report progress and pass
 * cancellation back through the event's Stop flag. Initialize fixes both file names at
 * construction, so repeated runs of one instance reuse the same paths.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects.Properties;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Background worker for carrying out Exports.
    /// </summary>
    public class ExportProcessor : ContextBackgroundWorker
    {
        private IExport _exportDefinition;
        private IOperator _currentOperator;
		/// <summary>
		/// Counts main-table records only, incremented by OnRecordExported.
		/// </summary>
		private Int32 _totalExportedRecords;
        private DateTime _startTime;
        private DateTime _endTime;
        private string _fileName;
        private string _confirmationFile;
        /// <summary>
        /// Progress state: the current source's page size, the running record position and the
        /// number of pages finished; OnPageExported rebuilds the position from the last two.
        /// </summary>
        private Int32 _currentPageSize;
        private Int32 _currentRecord;
        private Int32 _currentPage;
		/// <summary>
		/// Reset to Unknown at the start of a run. FetchData fetches only while it is still
		/// Unknown, and the confirmation file needs Completed.
		/// </summary>
		private ExportResultStatus _status;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportProcessor"/> class.
        /// </summary>
        /// <param name="exportDefinition">The export definition.</param>
        public ExportProcessor(IExport exportDefinition, IOperator currentOperator)
        {
            _exportDefinition = exportDefinition;
            _currentOperator = currentOperator;
            // File names are fixed here, so the timestamp is the construction time, not the run
            // time.
            Initialize();
        }

        public ExportResultStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Performs the export.
        /// </summary>
        public int PerformExport()
        {
            DataExportWriter exporter = null;
            _startTime = DateTime.Now;
			_totalExportedRecords = 0;
            try
            {
                Status = ExportResultStatus.Unknown;
                exporter = CreateExportWriter();
                // Progress reports: -1 with the descriptor before fetching, 0 with the record
                // count before writing, the count with the descriptor after, a bare position per
                // record, 0 with the exception on failure and 0 with the server response after
                // saving.
                exporter.WriteStartDocument();

                IDataDescriptorSerializer queryService = new DataQueryService();
                ICollection<DataDescriptor> descriptors = queryService.XmlDecodeDescriptors(_exportDefinition.XmlEncodedDataSchema);

                foreach (DataDescriptor descriptor in descriptors)
                {
                    if (this.WorkerReportsProgress)
                    {
                        ReportProgress(-1, descriptor);
                    }

                    // A descriptor whose main table is not selected yields a null source; the
                    // using accepts null and the descriptor is then skipped.
                    using (DataSource dataSource = FetchData(descriptor, exporter.ExporterCulture))
                    {
                        if (dataSource == null)
                        {
                            continue;
                        }
                        // OnPageExported uses this to move the position to the page boundary.
                        _currentPageSize = dataSource.DataEnumerator.MaxPageSize;
                        if (dataSource.RecordCount > 0)
                        {
                            if (this.WorkerReportsProgress)
                            {
                                ReportProgress(0, dataSource.RecordCount);
                            }
                            exporter.WriteDataSource(dataSource);
                        }
                        if (this.WorkerReportsProgress)
                        {
                            ReportProgress(dataSource.RecordCount, descriptor);
                        }
                    }
                }
                // Only a status still Unknown becomes Completed; a status set from elsewhere
                // during the run is kept.
                if (Status == ExportResultStatus.Unknown)
                {
                    Status = ExportResultStatus.Completed;
                }
                // The document is ended and closed before the results are saved.
                DataExportWriter openExporter = exporter;
                // Clearing the variable keeps the finally block from ending and disposing the
                // writer a second time.
                exporter = null;
                try
                {
                    openExporter.WriteEndDocument();
                }
                finally
                {
                    openExporter.Dispose();
                }
                // Runs after the export file is closed, so a confirmation file is only written
                // once the export file is complete.
                SaveResults();
            }
            catch (Exception exception)
            {
                // SaveResults records Aborted with the count so far, which also skips the
                // confirmation file; the export file is still open here and is closed by the
                // finally block.
                Status = ExportResultStatus.Aborted;
                if (this.WorkerReportsProgress)
                {
                    ReportProgress(0, exception); 
                }
                SaveResults();
            }
            finally
            {
                // Non-null only when the failure came before the handoff above; the partial
                // document gets its closing tags before the file is closed.
                if (exporter != null)
                {
                    exporter.WriteEndDocument();
                    exporter.Dispose();
                }
            }
            return _totalExportedRecords;
        }

        protected override void OnDoContextWork(DoWorkEventArgs e)
        {
            base.OnDoContextWork (e);
            // The record count returned is discarded; outcomes reach callers through SaveResults
            // and progress reports.
            PerformExport();
        }

        private void Initialize()
        {
            // For "export.xml" with AddTimeStamp the name becomes "export." plus the
            // yyyy-MM-dd.HH.mm.ss stamp plus ".xml", and the confirmation name swaps that final
            // ".xml" for ".xml.confirm"; without AddTimeStamp the name is used as given, giving
            // "export.xml.confirm".
            StringBuilder sbFileName = new StringBuilder(this._exportDefinition.ExportFileName);
            string flConfirmFileXmlExt = ".xml";
            string flConfirmFileExt = ".xml.confirm";

            // ChangeExtension with "." leaves the base name followed by a single dot, ready for
            // the stamp.
            sbFileName = new StringBuilder(System.IO.Path.ChangeExtension(sbFileName.ToString(), "."));
            string dateFormat = "yyyy-MM-dd.HH.mm.ss";
            DateTime currentTime = DateTime.Now;
            sbFileName.Append(currentTime.ToString(dateFormat, CultureInfo.CurrentCulture));

            if (this._exportDefinition.AddTimeStamp == true)
            {
                sbFileName.Append(flConfirmFileXmlExt);
                _fileName = sbFileName.ToString();                                
            }
            else
            {
                _fileName = this._exportDefinition.ExportFileName;
            }
            _confirmationFile = System.IO.Path.ChangeExtension(_fileName, flConfirmFileExt);
        }

        private IQuery DefineQuery(DataDescriptor descriptor)
        {
            // Returns null when no predefined query is found or when it targets a type other than
            // the descriptor's primary object type.
            ObjectKey key = new ObjectKey(typeof(Objects.Query), _exportDefinition.PredefinedQueryID);
            IQuery predefinedQuery = ClientServerConnection.Instance.FindObject(key) as IQuery;
            // The no-access check runs before the type test, so such a query ends the export even
            // for a descriptor it would be dropped for; the exception reaches the catch in
            // PerformExport.
            if(predefinedQuery != null && !predefinedQuery.CheckNoAccessUdfFileds(true))
            {
                throw new System.Exception(Resources.NoAccessFieldsInExport);
            }

            if (predefinedQuery != null && predefinedQuery.QueryTargetType != descriptor.PrimaryObjectType)
            {
                predefinedQuery = null;
            }
            if (predefinedQuery != null && predefinedQuery.QueryExpression != null)
            {
                // Copies the query's timeout onto its expression so the fetch uses it.
                predefinedQuery.QueryExpression.QueryTimeout = predefinedQuery.QueryTimeout;
            }
            return predefinedQuery;
        }

        private DataExportWriter CreateExportWriter()
        {
            DataExportWriter exportWriter = null;
            
            XmlWriterSettings settings = ImportExportConstant.DefaultXmlWriterSettings;
            // With CloseOutput the XmlWriter closes the FileStream, and the writer is built with
            // closeWriter true, so disposing the DataExportWriter closes both.
            settings.CloseOutput = true;

            // FileMode.Create replaces any existing file with the same name.
            FileStream fs = new FileStream(_fileName, FileMode.Create);
            try
            {
                XmlWriter writer = System.Xml.XmlWriter.Create(fs, settings);
                exportWriter = new DataExportWriter(writer, DataExportWriter.GetDefaultCulture(), true);
                exportWriter.PageExported += new EventHandler<DataExportWriter.ExportEventArgs>(OnPageExported);
                exportWriter.RecordExported += new EventHandler<DataExportWriter.ExportEventArgs>(OnRecordExported);
            }
            catch (Exception)
            {
                // Only the stream is released here; the rethrow lets PerformExport record Aborted.
                if (fs != null) fs.Dispose();
                throw;
            }
            return exportWriter;
        }

        private void OnRecordExported(object sender, DataExportWriter.ExportEventArgs e)
        {
            _totalExportedRecords += 1;
            if (this.WorkerReportsProgress)
            {
                ReportProgress(++_currentRecord);
            }
            // Copying CancellationPending into Stop makes a cancel request end the writer loops
            // after the current record.
            e.Stop = CancellationPending;
        }

        private void OnPageExported(object sender, DataExportWriter.ExportEventArgs e)
        {
            // With a page size of 500, finishing the second page sets the position to 1000, and
            // record events count up from there.
            _currentRecord = _currentPageSize * (++_currentPage);
            e.Stop = CancellationPending;
        }

        private DataSource FetchData(DataDescriptor descriptor, CultureInfo culture)
        {
            // Stays null when the main table is not selected or the status is no longer Unknown;
            // PerformExport skips a null source.
            DataSource dataSource = null;
            if (descriptor.IsTableSelected(descriptor.MainTable))
            {
                Type dataFetcherType = TypeManager.Instance[descriptor.DataFetcherType];
                IDataQueryService dataService = new DataQueryService();
                IQuery predefinedQuery = DefineQuery(descriptor);
                if (Status == ExportResultStatus.Unknown)
                {
                    // With no predefined query a null expression is passed to the fetch.
                    dataSource = dataService.FetchData(descriptor, culture, (predefinedQuery != null) ? predefinedQuery.QueryExpression : null, _exportDefinition.DefaultFetchingOptions);
                }
            }
            return dataSource;
        }

        /// <summary>
        /// Called once on the success path, or from the catch when the run fails.
        /// </summary>
        protected virtual void SaveResults()
        {
            IExportResult result = this._exportDefinition.CreateExportResult(_currentOperator);
            result.NoOfRecordsExported = _totalExportedRecords;
            result.CreatedAtTime = this._startTime;
            // The end time is stamped when saving, so on failure it marks when the failure was
            // handled.
            result.EndAtTime = _endTime = DateTime.Now;
            result.ExportFileName = this._fileName;
            result.Status = Status;
            if (this._exportDefinition.GenerateConfirmFile == true)
            {
                result.ConfirmFile = this._confirmationFile;
            }
            ServerResult response = ClientServerConnection.Instance.PersistObject(result, _currentOperator);
            if (this.WorkerReportsProgress)
            {
                ReportProgress(0, response);
            }

            // The confirmation file name goes on the result whenever one is requested, but the
            // file is written only after persisting and only for a Completed run.
            if (this._exportDefinition.GenerateConfirmFile == true && Status == ExportResultStatus.Completed)
            {
                WriteConfirmFile(_confirmationFile);
            }
        }

        private void WriteConfirmFile(string fileNameWithTimeStamp)
        {
            // Builds a Root element holding one Confirm_Export_Operation element with an Export
            // attribute and a Number_of_records_exported child.
            XmlDocument xmlDoc = new XmlDocument();

            if (xmlDoc != null)
            {
                xmlDoc.LoadXml("<Root></Root>");
                XmlElement parentRoot = xmlDoc.CreateElement("Confirm_Export_Operation");

                XmlAttribute export = xmlDoc.CreateAttribute("Export");
                export.Value = this._exportDefinition.Name.ToString();
                parentRoot.SetAttributeNode(export);

                XmlElement numRecords = xmlDoc.CreateElement("Number_of_records_exported");
                numRecords.InnerText = _totalExportedRecords.ToString(CultureInfo.CurrentCulture);
                parentRoot.AppendChild(numRecords);

                // On the empty Root LastChild is null, and InsertAfter with a null reference
                // inserts at the start, so the element becomes Root's only child.
                xmlDoc.DocumentElement.InsertAfter(parentRoot, xmlDoc.DocumentElement.LastChild);
                try
                {
                    // FileMode.Create overwrites an earlier file, and write failures are
                    // swallowed, so they leave the saved result unchanged.
                    using (FileStream stream = new FileStream(fileNameWithTimeStamp, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                    {
                        xmlDoc.Save(stream);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
