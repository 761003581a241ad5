using System;
using System.Collections.Generic;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using SC = System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Collections;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Extensions;
using System.Threading;
using System.Xml;
using System.Text.RegularExpressions;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Represents a source that imports its data from an XML file.
    /// </summary>
    [Guid("3A8F2FBE-7080-4748-8540-8E2656714F06")]
    [ClassDescription(typeof(ImportXmlFileSource), "ImportXmlFileSourceDescription")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class ImportXmlFileSource : ImportSource
    {
        /// <summary>
        /// Default pattern used to find import files.
        /// </summary>
        private const String DefaultPattern = "*.xml";
        
        /// <summary>
        /// Extension for rejected imports.
        /// </summary>
        protected const String EXT_REJECTED = ".rejected";

        /// <summary>
        /// Extension for completed imports.
        /// </summary>
        protected const String EXT_COMPLETED = ".completed";

        /// <summary>
        /// Extension for error log of import.
        /// </summary>
        protected const String EXT_ERRORS = ".errors";

        /// <summary>
        /// Extension for result log of import.
        /// </summary>
        protected const String EXT_RESULTS = ".results";

        private static SC.TraceSwitch _trace = new SC.TraceSwitch("Import Xml Source Object", "Import Xml Source Trace Switch");

        [DataMember]
        private ConfigInfo _configuration;
        private ImportHandler _currentImport;
        private FileSystemWatcher _fileWatcher;
        private Regex _filePattern;
        private IImport _fileWatcherImportObject;
        private Timer _folderScanTimer;
        private Thread _watcherThread;
        private ManualResetEvent _watcherEvent;
        
        /// <summary>
        /// The class holding all config data of this import source.
        /// </summary>
        [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
        public class ConfigInfo : ICloneable
        {
            /// <summary>
            /// Path to folder on server.
            /// </summary>
            [DataMember(Name = "ServerFolder")]
            private String _serverFolder;

            /// <summary>
            /// Pattern used to find xml files.
            /// </summary>
            [DataMember(Name = "FileNamePattern")]
            private String _fileNamePattern = DefaultPattern;

            /// <summary>
            /// Determines if source file should be deleted after import.
            /// </summary>
            [DataMember(Name = "DeleteSourceFile")]
            private bool _deleteSourceFile = true;

            /// <summary>
            /// Determines if an error log of import should be created.
            /// </summary>
            [DataMember(Name = "CreateErrorLogFile")]
            private bool _createErrorLogFile = false;

            /// <summary>
            /// Determines if an result log of import should be created.
            /// </summary>
            [DataMember(Name = "CreateResultLogFile")]
            private bool _createResultLogFile = false;

            /// <summary>
            /// Gets or sets path to folder on server.
            /// </summary>
            [GlobalizedCategory(typeof(ConfigInfo), "ImportFileSource_Common_Category")]
            [GlobalizedDisplayName(typeof(ConfigInfo), "ImportFileSource_ServerFolder_Name")]
            [GlobalizedDescription(typeof(ConfigInfo), "ImportFileSource_ServerFolder_Description")]
            [System.ComponentModel.DefaultValue("")]
            [System.ComponentModel.DesignOnly(true)]  // don't let HOST set default value
            public string ServerFolder
            {
                get
                {
                    return _serverFolder;
                }

                set
                {
                    _serverFolder = value;
                }
            }

            /// <summary>
            /// Gets or sets pattern used to find xml files.
            /// </summary>
            [GlobalizedCategory(typeof(ConfigInfo), "ImportFileSource_Common_Category")]
            [GlobalizedDisplayName(typeof(ConfigInfo), "ImportFileSource_FileNamePattern_Name")]
            [GlobalizedDescription(typeof(ConfigInfo), "ImportFileSource_FileNamePattern_Description")]
            [System.ComponentModel.DefaultValue(DefaultPattern)]
            [System.ComponentModel.DesignOnly(true)]  // don't let HOST set default value
            public string FileNamePattern
            {
                get
                {
                    return _fileNamePattern;
                }

                set
                {
                    _fileNamePattern = value;
                }
            }

            /// <summary>
            /// Gets or sets if source file should be deleted after import.
            /// </summary>
            [GlobalizedCategory(typeof(ConfigInfo), "ImportFileSource_Common_Category")]
            [GlobalizedDisplayName(typeof(ConfigInfo), "ImportFileSource_DeleteSourceFile_Name")]
            [GlobalizedDescription(typeof(ConfigInfo), "ImportFileSource_DeleteSourceFile_Description")]
            [System.ComponentModel.DefaultValue(true)]
            [System.ComponentModel.DesignOnly(true)]  // don't let HOST set default value
            public bool DeleteSourceFile
            {
                get
                {
                    return _deleteSourceFile;
                }
                set
                {
                    _deleteSourceFile = value;
                }
            }

            /// <summary>
            /// Gets or sets if error log of import should be created.
            /// </summary>
            [GlobalizedCategory(typeof(ConfigInfo), "ImportFileSource_Common_Category")]
            [GlobalizedDisplayName(typeof(ConfigInfo), "ImportFileSource_CreateErrorLogFile_Name")]
            [GlobalizedDescription(typeof(ConfigInfo), "ImportFileSource_CreateErrorLogFile_Description")]
            [System.ComponentModel.DefaultValue(false)]
            [System.ComponentModel.DesignOnly(true)]  // don't let HOST set default value
            public bool CreateErrorLogFile
            {
                get
                {
                    return _createErrorLogFile;
                }

                set
                {
                    _createErrorLogFile = value;
                }
            }

            /// <summary>
            /// Gets or sets if result log of import should be created.
            /// </summary>
            [GlobalizedCategory(typeof(ConfigInfo), "ImportFileSource_Common_Category")]
            [GlobalizedDisplayName(typeof(ConfigInfo), "ImportFileSource_CreateResultLogFile_Name")]
            [GlobalizedDescription(typeof(ConfigInfo), "ImportFileSource_CreateResultLogFile_Description")]
            [System.ComponentModel.DefaultValue(false)]
            [System.ComponentModel.DesignOnly(true)]  // don't let HOST set default value
            public bool CreateResultLogFile
            {
                get
                {
                    return _createResultLogFile;
                }
                
                set
                {
                    _createResultLogFile = value;
                }
            }

            /// <summary>
            /// Gets FileFilter for file dialogs. Concrete source implementations may change this.
            /// </summary>
            [System.ComponentModel.DesignOnly(true)]  // don't let HOST set default value
            public virtual string FileFiler
            {
                get { return Properties.Resources.ImportSourceXmlFilter; }
            }

            /// <summary>
            /// Implements ICloneable.
            /// </summary>
            /// <returns></returns>
            public object Clone()
            {
                return MemberwiseClone();
            }
        }

        /// <summary>
        /// Gets configuration as an object.
        /// </summary>
        [System.ComponentModel.DesignOnly(true)]  // don't let HOST set default value
        public override object Configuration
        {
            get
            {
                if (_configuration == null)
                {
                    if (!String.IsNullOrEmpty(MainConfig))
                    {
                        // deserialize
                        StringReader reader = new StringReader(MainConfig);
                        XmlReader xmlReader = XmlReader.Create(reader);
                        // ConfigType is virtual, so a derived source deserializes its own config
                        // subclass here; the "as ConfigInfo" cast yields null if that type does
                        // not derive from ConfigInfo.
                        DataContractSerializer serializer = new DataContractSerializer(ConfigType);
                        _configuration = serializer.ReadObject(xmlReader) as ConfigInfo;
                    }
                    else
                    {
                        // New default config
                        _configuration = Activator.CreateInstance(ConfigType) as ConfigInfo;
                    }
                }
                return _configuration;
            }

            set
            {
                // Assigning null or a non-ConfigInfo object clears MainConfig to an empty string,
                // which makes the next getter build a fresh default config.
                _configuration = value as ConfigInfo;
                if (_configuration == null)
                {
                    MainConfig = "";
                    return;
                }

                // Write data contract to MainConfig
                StringWriter writerStream = new StringWriter();
                XmlWriter xmlWriter = XmlWriter.Create(writerStream);
                DataContractSerializer serializer = new DataContractSerializer(ConfigType);
                serializer.WriteObject(xmlWriter, _configuration);
                // The writer must be closed before reading the StringWriter, otherwise buffered
                // XML may be missing from MainConfig.
                xmlWriter.Close();
                MainConfig = writerStream.ToString();
            }
        }

        #region import listening

        /// <summary>
        /// Performs initializations when source is about to be listened to. Has to be public for host to call it.
        /// </summary>
        public override void StartListening()
        {
            // Reading Configuration here also fills _configuration, which the rest of this method
            // reads directly.
            if (EnableListening && Configuration != null)
            {
                IImport importObject = ClientServerConnection.Instance.FindObject(typeof(Import), OwnerID, true) as IImport;
                
                if (ServerFolderExists())
                {
                    if (_fileWatcher == null)
                    {
                        _fileWatcher = new FileSystemWatcher(ServerFolder());
                    }

                    // A new event and thread are created only when no watcher thread is alive, so a
                    // restart from DetectServerFolder reuses the existing watcher thread.
                    bool startThread = _watcherThread == null || !_watcherThread.IsAlive;
                    if (startThread)
                    {
                        _watcherEvent = new ManualResetEvent(false);
                        _watcherThread = new Thread(new ThreadStart(ThreadImportProc));
                        _watcherThread.Name = "ImportWatcher-" + _watcherThread.ManagedThreadId;
                        _watcherThread.Priority = ThreadPriority.BelowNormal;
                    }
                    _fileWatcher.BeginInit();

                    string filterPattern = _configuration.FileNamePattern;
                    if (String.IsNullOrEmpty(filterPattern))
                    {
                        filterPattern = DefaultPattern;
                    }
                    
                    try
                    {
                        _filePattern = null;
                        _filePattern = new Regex("^"
                            + Regex.Escape(filterPattern).Replace("\\*", ".*").Replace("\\?", ".") + "$");
                    }
                    catch
                    {
                    }
                    
                    // The watcher's own Filter applies the wildcard pattern to Created and Changed
                    // events; renames are checked again against _filePattern in
                    // OnImportFileRenamed.
                    _fileWatcher.Filter = filterPattern;
                    _fileWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
                    _fileWatcher.Created += new FileSystemEventHandler(OnImportFileWatcherEvent);
                    _fileWatcher.Changed += new FileSystemEventHandler(OnImportFileWatcherEvent);
                    _fileWatcher.Renamed += new RenamedEventHandler(OnImportFileRenamed);
                    _fileWatcher.EnableRaisingEvents = true;
                    // The status is persisted before EndInit and the thread start, so it already
                    // reads Listening while the first import pass runs.
                    PersistStatus(ImportStatus.Listening);
                    _fileWatcher.EndInit();
                    if (startThread)
                    {
                        _watcherThread.Start();
                    }
                    else
                    {
                        // The running watcher thread makes its import pass over the folder now.
                        _watcherEvent.Set();
                    }
                }
                else
                {
                    // When the folder is gone, any existing watcher is torn down and the status is
                    // set to Warning; the scan timer below retries every minute.
                    if (_fileWatcher != null)
                    {
                        _fileWatcher.EnableRaisingEvents = false;
                        _fileWatcher.Dispose();
                        _fileWatcher = null;
                    }
                    
                    PersistStatus(ImportStatus.ConnectionError);
                    SC.Trace.WriteLineIf(_trace.TraceError, "ImportSource.StartListening: ServerFolder not found");
                }

                if (_folderScanTimer == null)
                {
                    // The folder scan first runs after 1 second and then every 60 seconds. It
                    // restarts listening when the folder appears and drops the watcher when it
                    // disappears.
                    _folderScanTimer = new Timer(DetectServerFolder, null, 1000, 60000);
                }
            }
        }

        /// <summary>
        /// Performs deinitializations when source stops to be listening. Has to be public for host to call it.
        /// </summary>
        public override void StopListening()
        {
            // EnableListening is cleared first so the watcher thread's loop exits once it is woken
            // by _watcherEvent below.
            EnableListening = false;
            if (_fileWatcher != null)
            {
                _fileWatcher.EnableRaisingEvents = false;
                _fileWatcher.Dispose();
                _fileWatcher = null;
            }

            if (_folderScanTimer != null)
            {
                _folderScanTimer.Dispose();
                _folderScanTimer = null;
            }

            if (OwnerObject != null)
            {
                OwnerObject.CancelImport();
            }

            if (_watcherEvent != null)
            {
                // Setting the event releases a thread blocked in WaitOne so it can see
                // EnableListening is false and finish.
                _watcherEvent.Set();
            }

            if (_watcherThread != null)
            {
                // The method waits up to 30 seconds for the thread to end on its own and only then
                // interrupts it; ThreadImportProc catches ThreadInterruptedException.
                if (!_watcherThread.Join(30000))
                {
                    _watcherThread.Interrupt();
                }
            }

            _watcherThread = null;
            PersistStatus(ImportStatus.Available);
        }

        /// <summary>
        /// Event handler on rename event on import.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnImportFileRenamed(object sender, RenamedEventArgs e)
        {
            // With no valid pattern, rename events never trigger an import.
            if (_filePattern != null)
            {
                if (_filePattern.Match(e.Name).Success)
                {
                    OnImportFileWatcherEvent(sender, e);
                }
            }
        }

        /// <summary>
        /// Event handler on file system watcher events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnImportFileWatcherEvent(object sender, FileSystemEventArgs e)
        {
            // The handler only wakes the watcher thread; the import itself always runs on that
            // thread, never on the watcher callback thread.
            _watcherEvent.Set();
        }

       
        /// <summary>
        /// Gets or sets current import object.
        /// </summary>
        public IImport OwnerObject
        {
            get { return _fileWatcherImportObject; }
            set { _fileWatcherImportObject = value; }
        }

        #endregion

        #region import validation

        /// <summary>
        /// Gets config class type.
        /// </summary>
        protected virtual Type ConfigType
        {
            get
            {
                return typeof(ConfigInfo);
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether this instance can listen to imports.
        /// </summary>
        public override bool CanListen
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can fetch data.
        /// </summary>
        public override bool CanFetchData
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can fetch sample data.
        /// </summary>
        public override bool CanFetchSampleData
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can fetch manual data.
        /// </summary>
        public override bool CanFetchManualData
        {
            get { return true; }
        }
        
        /// <summary>
        /// Verifies if source is ready.
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public override bool IsSourceReady(ImportAutomationMode mode)
        {
            return base.IsSourceReady(mode) && ServerFolderExists();
        }

        /// <summary>
        /// Reads an import file.
        /// </summary>
        /// <param name="importHandler">Import handler (fileName, reference).</param>
        /// <returns></returns>
        protected virtual Stream ReadFile(ImportHandler importHandler)
        {
            return importHandler.FileStream;
        }

        #endregion

        #region dynamic import

        /// <summary>
        /// Gets number of records in data.
        /// </summary>
        /// <param name="reference">Reference to data to count.</param>
        /// <returns>Number of records.</returns>
        public override int CountRecords(IImportDataReference reference)
        {
            int recordCount = 0;
            // DataTag holds the full file path of the import file.
            using (Stream dataStream = new FileStream(reference.DataTag, FileMode.Open, FileAccess.Read))
            {
                using (XmlReader reader = XmlReader.Create(dataStream))
                {
                    // Read until we find the root node
                    while (reader.Read() && !reader.IsStartElement());

                    // Fetch data
                    bool more = reader.Read();
                    while (more)
                    {
                        // Each child element at the first level counts as one record, and
                        // ReadInnerXml skips its subtree so nested elements are not counted. An
                        // empty root yields 0.
                        if (reader.IsStartElement())
                        {
                            recordCount++;
                            reader.ReadInnerXml();
                        }
                        else
                        {
                            more = reader.Read();
                        }
                    }
                }
            }
            return recordCount;
        }

        /// <summary>
        /// List of all processed files. This is because file watcher sometimes delays events.
        /// </summary>
        private List<string> ProcessedFiles
        {
            get
            {
                // _processedFiles is already initialized at its declaration, so this lazy branch
                // only runs if the list has been set to null.
                if (_processedFiles == null)
                {
                    _processedFiles = new List<string>();
                }

                return _processedFiles;
            }
        }

        /// <summary>
        /// Gets next available import data reference in queue, null if queue is empty.
        /// Queue is determined by the data model, not by this interface.
        /// </summary>
        /// <returns>Reference, or null if queue is empty.</returns>
        public override IImportDataReference GetNextData()
        {
            var owner = base.Aggregate as IImport;
            // Files are handed out when the owning import is Scheduled, or otherwise only while
            // listening is enabled.
            bool import = ((owner != null) && (owner.AutomationMode == ImportAutomationMode.PollingOnSchedule));
            if(!import)
            {
                import = EnableListening;
            }

            if (import &&
                Configuration != null &&
                _configuration.ServerFolder != null &&
                ServerFolderExists())
            {
                // The raw FileNamePattern is used here without the DefaultPattern fallback that
                // StartListening applies to an empty pattern.
                string[] files = Directory.GetFiles(ServerFolder(), _configuration.FileNamePattern);
                if (files != null && files.Length > 0)
                {
                    // Fetch data from first file in list.
                    for (int i = 0; i < files.Length; i++)
                    {
                        // A file that was already handed out in this pass is skipped. This covers
                        // a file that is still on disk because a watcher event arrived late or its
                        // move or delete has not yet happened.
                        if (!ProcessedFiles.Contains(files[i]))
                        {
                            IImportDataReference dataReference = new ImportFileReference(this, files[i]);
                            ProcessedFiles.Add(files[i]);
                            return dataReference;
                        }
                    }
                }

            }

            // The list is cleared once nothing new is found, so a file that is still present can
            // be handed out again in the next pass.
            ProcessedFiles.Clear();
            return null;
        }

        #endregion

        #region import fetching

        /// <summary>
        /// Fetches a stream to read data from when updating the data model.
        /// When the returned stream is no longer needed, call Dispose on the stream. 
        /// Do not call Dispose on the object returned by this method.
        /// After an import session has used fetched data, it will call either ImportCompleted or ImportRejected on the source.
        /// </summary>
        /// <param name="reference">Data reference to fetch.</param>
        /// <returns>A stream to read data from.</returns>
        public override Stream FetchData(IImportDataReference reference)
        {
            return FetchManualData(reference);
        }

        /// <summary>
        /// Fetches a stream to read sample data from when generating XSD or previewing data.
        /// When the returned stream is no longer needed, call Dispose on the stream. Do not call Dispose on the object returned by this method.
        /// After an import session has used fetched data, it will call either ImportCompleted or ImportRejected on the source.
        /// </summary>
        /// <param name="reference">Data reference to fetch.</param>
        /// <returns>A stream to read data from.</returns>
        public override Stream FetchSampleData(IImportDataReference reference)
        {
            // Only one import is tracked at a time; each fetch replaces _currentImport, and
            // ImportCompleted, ImportRejected and OnErrorRecord all act on the latest one.
            _currentImport = new ImportHandler(reference, true);
            // The stream opens lazily with an exclusive lock and retries for up to about 15
            // seconds while the file is still being written.
            return ReadFile(_currentImport);
        }

        /// <summary>
        /// Fetches a stream to read manual data from when updating the data model.
        /// When the returned stream is no longer needed, call Dispose on the stream. Do not call Dispose on the object returned by this method.
        /// After an import session has used fetched data, it will call either ImportCompleted or ImportRejected on the source.
        /// </summary>
        /// <param name="reference">Data reference to fetch.</param>
        /// <returns>A stream to read data from.</returns>
        public override Stream FetchManualData(IImportDataReference reference)
        {
            _currentImport = new ImportHandler(reference, false);
            return ReadFile(_currentImport);
        }

        #endregion

        #region import result from client

        /// <summary>
        /// Called by an import session after successful completion of the imported data.
        /// </summary>
        /// <param name="reference">Datareference tobe completed.</param>
        /// <param name="resultKey">Key to the import result.</param>
        public override void ImportCompleted(IImportDataReference reference, ObjectKey resultKey)
        {
            if (reference == null)
            {
                throw new ArgumentNullException("reference");
            }

            // If no fetch happened in this instance, a handler is made just to resolve the file
            // name. Its IsUsed is false, so the file is left in place.
            if (_currentImport == null)
            {
                _currentImport = new ImportHandler(reference);
            }

            // The handler is locked so error-log writes and completion for the same import do not
            // interleave.
            lock (_currentImport)
            {
                // The result of CheckReference is not used, so a mismatched reference still
                // completes the current handler.
                _currentImport.CheckReference(reference);
                // OnCompleted closes the error log before the file is moved or deleted.
                _currentImport.OnCompleted();

                if (!reference.IsManualImport)
                {
                    try
                    {
                        // The file is deleted or moved only if its stream was actually opened in
                        // this instance.
                        if (_currentImport.IsUsed)
                        {
                            bool result = false;
                            try
                            {
                                IImportResult res = ClientServerConnection.Instance.FindObject(resultKey.ClassType,
                                    "GUID=?", resultKey.Guid) as IImportResult;
                                // Any lookup failure counts as not Ok, which leaves the file where
                                // it is.
                                result = (res != null && res.Status == ImportResultStatus.Completed);
                            }
                            catch
                            {
                            }

                            if (result)
                            {
                                if ((Configuration != null) && (_configuration.DeleteSourceFile))
                                {
                                    // delete import file
                                    File.Delete(_currentImport.FileName);
                                }
                                else
                                {
                                    // MakeFileName picks a name that does not exist yet, so an
                                    // older ".completed" file is never overwritten.
                                    string completedFile = MakeFileName(_currentImport.FileName, EXT_COMPLETED);
                                    File.Move(_currentImport.FileName, completedFile);
                                }
                            }
                        }
                    }
                    finally
                    {
                        // The result log is written in the finally block, so it is still attempted
                        // when the delete or move above throws.
                        if (resultKey != null)
                        {
                            IImportResult importResult = ClientServerConnection.Instance.FindObject(resultKey.ClassType,
                                "GUID=?", resultKey.Guid, false) as IImportResult;

                            // save result log file
                            if ((Configuration != null) && (_configuration.CreateResultLogFile) && (importResult != null))
                            {
                                string resultFile = MakeFileName(_currentImport.FileName, EXT_RESULTS);
                                // FileMode.Create overwrites the file, but MakeFileName already
                                // avoided existing names.
                                using (FileStream resultStream = new FileStream(resultFile, FileMode.Create))
                                {
                                    using (XmlWriter resultWriter = XmlWriter.Create(resultStream, ImportExportConstant.DefaultXmlWriterSettings))
                                    {
                                        DataExportWriter exportWriter = new DataExportWriter(resultWriter);
                                        DataQueryService queryService = new DataQueryService();
                                        DataDescriptor resultDescriptor = new DataDescriptor(queryService.CreateDefaultDescriptor(typeof(ImportResult)));
                                        // This is to prevent the exportwriter from creating a Id Query for Import source.
                                        resultDescriptor.CheckForColumns = false;

                                        // Select data to export
                                        resultDescriptor.SelectTable(resultDescriptor.MainTable);
                                        resultDescriptor.SelectColumn(resultDescriptor.MainTable, "Name");
                                        resultDescriptor.SelectColumn(resultDescriptor.MainTable, "ImportFileName");
                                        resultDescriptor.SelectColumn(resultDescriptor.MainTable, "CreatedAtTime");
                                        resultDescriptor.SelectColumn(resultDescriptor.MainTable, "ErrorLogFile");
                                        resultDescriptor.SelectColumn(resultDescriptor.MainTable, "NoOfRecordsRejected");
                                        resultDescriptor.SelectColumn(resultDescriptor.MainTable, "NoOfRecordsImported");
                                        resultDescriptor.SelectColumn(resultDescriptor.MainTable, "NoOfRecordsUpdated");
                                        resultDescriptor.SelectColumn(resultDescriptor.MainTable, "NoOfRecordsDeleted");

                                        // Export the data
                                        exportWriter.WriteStartDocument(false);
                                        exportWriter.WriteObject(resultDescriptor, importResult);
                                        exportWriter.WriteEndDocument();                                        
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called by an import session when the file failed during the import.
        /// </summary>
        /// <param name="reference">Datareference to be rejected.</param>
        public override void ImportRejected(IImportDataReference reference)
        {
            if (reference == null)
            {
                throw new ArgumentNullException("reference");
            }

            // If no fetch happened in this instance, a handler is made just to resolve the file
            // name. Its IsUsed is false, so the file is left in place.
            if (_currentImport == null)
            {
                _currentImport = new ImportHandler(reference);
            }

            lock (_currentImport)
            {
                _currentImport.CheckReference(reference);
                _currentImport.OnCompleted();
                if (!reference.IsManualImport)
                {
                    if (_currentImport.IsUsed)
                    {
                        // Rejected files get a ".rejected" suffix and no longer match a pattern
                        // such as "*.xml", so they are not picked up again.
                        string rejectedFile = MakeFileName(_currentImport.FileName, EXT_REJECTED);
                        File.Move(_currentImport.FileName, rejectedFile);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the onerrorrecord event.
        /// </summary>
        /// <param name="reference">Datareference.</param>
        /// <param name="rejectedRecord">The rejectedrecord.</param>
        /// <param name="errorMessage">The errorMessage.</param>
        public override void OnErrorRecord(IImportDataReference reference, String rejectedRecord, String errorMessage)
        {
            if ((Configuration != null) && (_configuration.CreateErrorLogFile))
            {
                // This also requires _currentImport to be non-null, so it relies on a fetch having
                // happened first.
                lock (_currentImport)
                {
                    _currentImport.CheckReference(reference);
                    // WriteRaw inserts the record text unescaped, so it must be well-formed XML
                    // for the error log to stay valid.
                    _currentImport.ErrorLog.WriteRaw(rejectedRecord);
                    // Flushing after every record keeps the error file current while the import is
                    // still running.
                    _currentImport.ErrorLog.Flush();
                }
            }
        }

        #endregion

        #region private & protected methods & properties

        private List<string> _processedFiles = new List<string>();
        
        /// <summary>
        /// Validation of import source.
        /// </summary>
        protected override void Validate()
        {
            base.Validate();
            // The self-assignment reserializes the current or default config back into MainConfig.
            Configuration = Configuration;
            // Automatically import "new" / "Scheduled" file if exist in ServerFolder. If not exist, an error will appear.
            var owner = base.Aggregate as IImport;
            // Folder validation runs only for allowed imports in Scheduled or New mode.
            bool validateSource = ((owner != null) && owner.IsImportAllowed() && 
                ((owner.AutomationMode == ImportAutomationMode.PollingOnSchedule)  ||
                 (owner.AutomationMode == ImportAutomationMode.ListeningOnData)));

            if (validateSource)
            {
                ImportFileValidationService sv = new ImportFileValidationService();
                sv.ValidateConfiguration(PartitionID, _configuration);
            }
        }

        /// <summary>
        /// Gets server folder from config.
        /// </summary>
        /// <returns></returns>
        private String ServerFolder()
        {
            if (Configuration == null)
            {
                return String.Empty;
            }

            string serverFolder = "";
            if (_configuration.ServerFolder != null && _configuration.ServerFolder.Length > 0)
            {
                // A rooted path is used as is. A relative path is joined to the
                // DefaultImportDirectory system variable, and only when that variable is itself
                // rooted.
                if (Path.IsPathRooted(_configuration.ServerFolder))
                {
                    serverFolder = _configuration.ServerFolder;
                }
                else
                {
                    string defaultDirectory = "";
                    ISystemVariableService systemVariableService = SystemVariableManager.SystemVariableService;
                    if (systemVariableService != null)
                    {
                        defaultDirectory = systemVariableService.GetSystemVariableString("ImportExport", "DefaultImportDirectory");
                        if (defaultDirectory == null)
                        {
                            defaultDirectory = "";
                        }
                    }

                    // If the default directory is missing or relative, the result stays empty and
                    // ServerFolderExists reports false.
                    if ((defaultDirectory.Length > 0) && (Path.IsPathRooted(defaultDirectory)))
                    {
                        // A trailing backslash is added so "C:\Imp" plus "In" gives "C:\Imp\In"
                        // rather than "C:\ImpIn".
                        if (!defaultDirectory.EndsWith("\\"))
                        {
                            defaultDirectory = defaultDirectory + "\\";
                        }

                        serverFolder = defaultDirectory + _configuration.ServerFolder;
                    }
                }
            }
            return serverFolder;
        }

        /// <summary>
        /// Determines if server folder exists.
        /// </summary>
        /// <returns></returns>
        private bool ServerFolderExists()
        {
            string serverFolder = ServerFolder();
            if (!String.IsNullOrEmpty(serverFolder) && Directory.Exists(serverFolder))
            {
                return true;
            }
            return false;
        }
        private void DetectServerFolder(object param)
        {
            try
            {
                // This runs on a timer thread while other code may be changing _fileWatcher.
                if (_fileWatcher == null && ServerFolderExists())
                {
                    StartListening();
                }
                else if (_fileWatcher != null && !ServerFolderExists())
                {
                    _fileWatcher.EnableRaisingEvents = false;
                    _fileWatcher.Dispose();
                    _fileWatcher = null;
                    PersistStatus(ImportStatus.ConnectionError);
                }
            }
            catch(Exception e)
            {
                // Exceptions are reported rather than rethrown, because an exception escaping a
                // timer callback would end the process.
                SC.Trace.Fail("ImportXmlFileSource.DetectServerFolder fails: " + e.Message, e.StackTrace);
            }
            finally
            {
                // StopListening sets the timer to null, so this recreates it after a stop whenever
                // a callback was still running at that time.
                if (_folderScanTimer == null)
                {
                    _folderScanTimer = new Timer(DetectServerFolder, null, 1000, 60000);
                }
            }
        }

        /// <summary>
        /// Makes a file name that doesn't exist.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        protected static String MakeFileName(String fileName, String extension)
        {
            string completedFile = fileName + extension;
            // Names are tried in this order: "name.xml.completed", then
            // "name.xml.20240101120000.completed", then the same with the milliseconds appended.
            // The last candidate is returned even if it also exists.
            if (File.Exists(completedFile))
            {
                completedFile = fileName + "." + DateTime.Now.ToString("yyyyMMddHHmmss") + extension;
            }

            if (File.Exists(completedFile))
            {
                completedFile = fileName + "." + DateTime.Now.ToString("yyyyMMddHHmmss") + DateTime.Now.Millisecond + extension;
            }
            return completedFile;
        }

        /// <summary>
        /// Watcher thread proc.
        /// </summary>
        private void ThreadImportProc()
        {
            ImportSource watchedSource = this;
            string message = string.Format("Importing proc started on import source (ID: {0}).", watchedSource.ObjectID);

            if (_trace.TraceInfo)
                SC.Trace.WriteLine(message, "Import Xml Watcher");

            IImport watchImport = null;

            try
            {
                watchImport = ClientServerConnection.Instance.FindObject(typeof(Import), watchedSource.OwnerID, true) as IImport;
                if (watchImport != null)
                {
                    watchImport.PersistStatus(ImportStatus.Listening);

                    // Each pass runs a full import with PerformImport and then sleeps until a file
                    // event or StopListening sets _watcherEvent.
                    while (EnableListening && Thread.CurrentThread.ThreadState != ThreadState.StopRequested)
                    {
                        ((ImportXmlFileSource)watchedSource).OwnerObject = watchImport;
                        // The event is reset before the import rather than after, so a file that
                        // arrives during the import still triggers another pass.
                        _watcherEvent.Reset();

                        watchImport.PerformImport(null);

                        watchImport.PersistStatus(ImportStatus.Listening);

                        _watcherEvent.WaitOne();
                    }
                }
                else
                {
                    message = string.Format("Importing proc was not able to start (Import object not found, ID: {0}).", watchedSource.ObjectID);

                    if (_trace.TraceError)
                        SC.Trace.WriteLine(message, "Import Xml Watcher");
                }
            }
            catch (ThreadInterruptedException)
            {
            }
            catch (Exception ex)
            {
                message = string.Format("Importing proc error on import source (ID: {0}) with message: {1}", watchedSource.ObjectID, ex.Message.ToString());

                if (_trace.TraceInfo)
                    SC.Trace.WriteLine(message, "Import Xml Watcher");
            }
            finally
            {
                // On any exit the status is persisted as Stopped, including when the import object
                // was not found.
                PersistStatus(ImportStatus.Available);
            }
        }

        #endregion

        /// <summary>
        /// Class that handles contents of one import. 
        /// </summary>
        protected class ImportHandler
        {
            #region private data members

            private IImportDataReference _dataReference;
            private bool _isUsed;
            private bool _isSample;
            private Stream _importFileStream;
            private XmlWriter _errorLog;
            #endregion

            #region constructor
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="dataReference">Source of current data.</param>
            internal ImportHandler(IImportDataReference dataReference)
                : this(dataReference, false)
            {
            }

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="dataReference">Source of current data.</param>
            /// <param name="isSample">True if import is sample import, false otherwise.</param>
            internal ImportHandler(IImportDataReference dataReference, bool isSample)
            {
                _dataReference = dataReference;
                _isSample = isSample;
            }
            #endregion

            #region public properties
            /// <summary>
            /// Gets data reference for current import.
            /// </summary>
            public IImportDataReference DataReference
            {
                get
                {
                    return _dataReference;
                }
            }

            /// <summary>
            /// Gets file name for current data.
            /// </summary>
            public String FileName
            {
                get
                {
                    return _dataReference.DataTag;
                }
            }

            /// <summary>
            /// Gets or sets value indicating if file is used.
            /// </summary>
            public bool IsUsed
            {
                get
                {
                    // A handler counts as used once its stream has been opened, even if IsUsed was
                    // never set.
                    return _isUsed || _importFileStream != null;
                }
                set
                {
                    _isUsed = value;
                }
            }

            /// <summary>
            /// Gets value indicating if file is used for sample.
            /// </summary>
            public bool IsSample
            {
                get
                {
                    return _isSample;
                }
            }
            
            /// <summary>
            /// Gets the stream for import file.
            /// </summary>
            public Stream FileStream
            {
                get
                {
                    if(_importFileStream == null)
                    {
                        int RetryCount = 15;
                        do
                        {
                            try
                            {
                                // FileShare.None fails while the writer still holds the file,
                                // which lets the retry below wait for the copy to finish.
                                _importFileStream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.None);
                            }
                            catch (IOException)
                            {
                                // While the file still exists, this waits 1 second per attempt for
                                // up to 15 retries. If the file is gone or the retries are used
                                // up, the IOException is rethrown.
                                if (File.Exists(FileName) && RetryCount-- > 0)
                                {
                                    Thread.Sleep(1000);
                                }
                                else
                                {
                                    throw;
                                }
                            }
                        }
                        while (_importFileStream == null);
                    }
                    return _importFileStream;
                }
            }

            /// <summary>
            /// Gets XmlWriter for error log.
            /// </summary>
            public XmlWriter ErrorLog
            {
                get
                {
                    if (_errorLog == null)
                    {
                        // These settings are never passed to XmlWriter.Create, so the error log is
                        // written with default settings.
                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Indent = true;
                        settings.CloseOutput = true;
                        _errorLog = XmlWriter.Create(MakeFileName(FileName, EXT_ERRORS));
                        _errorLog.WriteStartDocument(true);
                        // The root element stays open until OnCompleted closes it. Rejected
                        // records are written as raw children in between.
                        _errorLog.WriteStartElement("CrossFire");
                    }
                    return _errorLog;
                }
            }
            #endregion

            #region public methods

            /// <summary>
            /// Method for checking references.
            /// </summary>
            /// <param name="reference"></param>
            /// <returns></returns>
            public bool CheckReference(IImportDataReference reference)
            {
                // Equality is whatever the reference type's Equals defines; callers here ignore
                // the result.
                return (_dataReference != null && _dataReference.Equals(reference));
            }

            /// <summary>
            /// Event handler on close import.
            /// </summary>
            public void OnCompleted()
            {
                if (_errorLog != null)
                {
                    // The root element and document are closed here. Without this the error log
                    // file would not be well-formed.
                    _errorLog.WriteEndElement();
                    _errorLog.WriteEndDocument();
                    _errorLog.Close();
                    _errorLog = null;
                }
            }
            #endregion
        }
    }
}
