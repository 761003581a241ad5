/*
 * Reads records from an import stream, turns each parsed record into an add, set, update or delete
 * of a server object, and logs rejected records into an XML error log on the import result.
 * PerformImport wraps the stream, lets the import's converter reformat it and drives an
 * ImportParser whose per-record callback runs ApplyObject, which validates the type, picks the
 * mode and walks AddObject or UpdateObject down through child records, SetProperties and
 * PersistRecord. Lookups that point at records not yet saved are deferred: PersistRecord queues
 * follow-up update records, and OnCompleted replays them before fixing the final status,
 * persisting the result and closing the streams. Counters and messages flow through one shared
 * ProgressArgs instance that RaiseProgressEvent throttles, reports and then partly clears. Any
 * OnCancel sets its StopImport flag, so a later report interrupts the run and the remaining
 * records are cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Objects.Properties;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using static LanneDex.CrossFire.Common.Shared.Utilities;
using Utilities = LanneDex.CrossFire.Common.Shared.Utilities;
using IImportContext = LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportContext;
using ImportHelperPropertyAttribute = LanneDex.CrossFire.Common.DataServiceLayer.Import.ImportHelperPropertyAttribute;
using IPropertyBag = LanneDex.CrossFire.Common.Shared.QueryExpression.IPropertyBag;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Imports external objects from a data stream according to the specifications of an Import object.
    /// </summary>
    public class ImportProcessor
    {       

        /// <summary>
        /// The context id used to determine compatibility with the abstract synchronization framework.
        /// </summary>
        public static readonly Guid Context = new Guid("{EEF1DD3E-8B8F-4508-9C77-91E7428674A5}");

        /// <summary>
        /// Field name used to set the target partition ID for imported objects that support this property.
        /// </summary>
        private const string PartitionIDField = "PartitionID";

        /// <summary>Key and type of this object</summary>
        private ObjectKey _processorKey;

        /// <summary>
        /// Used to handle synchronization of the import thread.
        /// </summary>
        private bool _isInterrupted;

        /// <summary>
        /// List of external objects that contain weak references (ie. Access card privilege group references).
        /// </summary>
        private List<ExternalObject> _unresolvedWeakReferences;

        #region variables

        #region Process variables

        
        /// <summary>
        /// Settings used for the import result XML.
        /// </summary>
        private static XmlWriterSettings _defaultSettings = new XmlWriterSettings();


        /// <summary>Raw data stream</summary>
        private Stream _importStream;
        /// <summary>Import data object</summary>
        private IImport _importObject;
        /// <summary>Import results data object</summary>
        private IImportResult _importResult;
        /// <summary>Default partition data object</summary>
        private IPartition _defaultPartition;
        /// <summary>
        /// Target partition of the imported objects
        /// </summary>
        private int _targetPartitionID;
        /// <summary>Default mode of operation</summary>
        private ImportMode _defaultMode = ImportMode.Add;

        /// <summary>
        /// The import context.
        /// </summary>
        private readonly IImportContext _context = new ImportContext();

        /// <summary>Event frequency (without progress report)</summary>
        private static readonly TimeSpan _eventFrequency = new TimeSpan(0, 0, 10);
        /// <summary>Last event time</summary>
        private DateTime _lastEventTime = DateTime.Now;
        /// <summary>Event parameters</summary>
        private ProgressArgs _eventArgs = new ProgressArgs();
        /// <summary>
        /// Operator object.
        /// </summary>
        private IOperator _currentOperator;
        /// <summary>
        /// Matching criteria caches
        /// </summary>
        private Dictionary<string, ExternalObject> _matchingCriteriaCache;
        /// <summary>
        /// Matching algorithm
        /// </summary>
        private ImportObjectMatchingAttribute _matchingAlgorithm = new ImportObjectMatchingAttribute();
        /// <summary>Result error log section</summary>
        private XmlWriter _errorLogWriter;
        /// <summary>Trace output flags</summary>
        private static TraceSwitch _trace = new TraceSwitch("Import Thread ", "ImportTread Trace Switch");

        /// <summary>
        /// Raw data for the last rejected record
        /// </summary>
        private MemoryStream _lastRejectedRecord = new MemoryStream();

        /// <summary>Number of persisted records</summary>
        private int _importCount;

        /// <summary>Error message of the import</summary>
        private string _errorMsg = "";

        /// <summary>New generated name</summary>
        private string _newName = "";

        #endregion


        #endregion

        #region constructors

        /// <summary>
        /// Static initialization of the import result XML settings.
        /// </summary>
        static ImportProcessor()
        {
            // Fragment conformance with no XML declaration lets the error log hold a sequence of
            // ImportError elements without a single root; CloseOutput makes closing the writer
            // also close the stream it was created over, and a default UTF8Encoding writes no byte
            // order mark.
            _defaultSettings.CloseOutput = true;
            _defaultSettings.Indent = true;
            _defaultSettings.ConformanceLevel = ConformanceLevel.Fragment;
            _defaultSettings.OmitXmlDeclaration = true;
            _defaultSettings.Encoding = new UTF8Encoding();
        }

        /// <summary>
        /// Creates an import processor for the given import object.
        /// </summary>
        /// <param name="operatorKey">Key of the operator performing the import.</param>
        /// <param name="importObject">The import object.</param>
        public ImportProcessor(ObjectKey operatorKey, IImport importObject)
        {
            // The operator is optional: with a null key no operator is looked up, CreatedByID is
            // left as it is and PersistRecord passes a null operator to PersistObject.
            if (operatorKey != null)
            {
                _currentOperator = ClientServerConnection.Instance.FindObject(operatorKey) as IOperator;
            }
            _importObject = importObject;
            _importResult = importObject.ImportResult;
            // The result GUID is taken from the result as it is now; PersistImportResult later
            // re-reads ImportResult from the import object, so _importResult may point at a
            // different object during the run.
            ImportResultGuid = _importResult.GUID;
            _defaultMode = importObject.DefaultImportMode;
            // A missing default partition is not an error here; PerformImport aborts only when
            // DefaultImportPartitionID is positive and this lookup returned null, and CreateObject
            // stamps partitions only when this object was found.
            _defaultPartition = ClientServerConnection.Instance.FindObject(importObject.DefaultImportPartitionKey) as IPartition;
            _processorKey = importObject.ImportTag;
            if (_currentOperator != null)
            {
                _importResult.CreatedByID = _currentOperator.ObjectID;
            }
            // One matching-criteria record per data-schema descriptor, keyed by the class type
            // name of its main table, which SetDefaultMatchingCriteria later compares with a
            // record's TypeName. Dictionary.Add throws ArgumentException when two descriptors
            // share a main-table class name, so such a schema fails construction.
            _matchingCriteriaCache = new Dictionary<string, ExternalObject>();
            foreach (DataDescriptor descriptor in importObject.DataSchema)
            {
                ExternalObject matchingCriteria = ExternalObject.CreateMatchingCriteria(descriptor);
                _matchingCriteriaCache.Add(descriptor.GetMainTable().ClassTypeName, matchingCriteria);
            }
        }

        #endregion
     
        /// <summary>
        /// Raised with the import object as sender and the one shared ProgressArgs instance, which
        /// keeps changing and is partly cleared right after each call, so handlers should copy any
        /// values they need to keep.
        /// </summary>
        public event ImportProgressHandler ProgressEvent;
        private void RaiseProgressEvent()
        {
            // The && binds tighter than ||, so a report goes out for any message, completion or
            // error, for each record while fewer than 0x32 (50) are parsed, every 50th record
            // below 5000, every 100th record after that, or once 10 seconds passed since the last
            // report. Example: 4950 reports, 5050 reports only through the time rule, 5100
            // reports.
            if (_eventArgs.Message != null
                || _eventArgs.IsCompleted
                || _eventArgs.IsError
                || _eventArgs.ParsedRecords < 0x32
                || _eventArgs.ParsedRecords % 50 == 0 && _eventArgs.ParsedRecords < 5000
                || _eventArgs.ParsedRecords % 100 == 0
                || DateTime.Now - _lastEventTime > _eventFrequency)
            {
                if (ProgressEvent != null)
                {
                    ProgressEvent(_importObject, _eventArgs);
                }

                // Admin console clients also send a MemberwiseClone snapshot to the client
                // interface engine's Notify service, keyed by ProcessorKey, instead of the live
                // instance that Clean resets right after.
                if (ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.AdminConsole)
                {
                    ClientServerConnection.Instance.ServiceRequest
                        (
                            typeof (IClientInterfaceEngine).FullName,
                            "Notify",
                            new object[] { ProcessorKey, _eventArgs.Clone(), true }
                        );
                }

                // The timestamp moves only when a report actually went out, so the 10-second
                // window is measured from the last report, not from the last record.
                _lastEventTime = DateTime.Now;
                // StopImport is set by OnCancel or by a handler through its public setter;
                // Interrupt only raises a flag, and the parser callback cancels the parse at the
                // next record.
                if (_eventArgs.StopImport)
                {
                    Interrupt();
                }
            }
            // Clean runs whether or not a report was sent and drops only the message, the error
            // flag and the last rejected record; counters, StopImport, IsCompleted and FatalError
            // carry over. A message or error always forces a report above, so Clean never discards
            // one unreported.
            _eventArgs.Clean();
        }

        #region Attributes

        #region external properties

        /// <summary>Gets the unique ID of this process object</summary>
        public ObjectKey ProcessorKey
        {
            get { return _processorKey; }
        }

        #endregion

        #region public import state properties

        /// <summary>
        /// Gets or sets a value indicating whether this instance is copy paste.
        /// </summary>
        /// <value><c>true</c> if this instance is copy past; otherwise, <c>false</c>.</value>
        public bool IsCopyPaste { get; set; }

        /// <summary>
        /// Flag used to indicate whether an error has occured during an import
        /// </summary>
        public bool GotError { get; set; }

        /// <summary>
        /// Error message of the import
        /// </summary>
        public string ErrorMsg
        {
            get { return _errorMsg; }
            set { _errorMsg = value; }
        }

        /// <summary>
        /// Stores the new generated name.
        /// </summary>
        public string NewName
        {
            get { return _newName; }
            set { _newName = value; }
        }

        /// <summary>
        /// Unique identifier for the ImportResult object generated from the import.
        /// </summary>
        public Guid ImportResultGuid { get; set; }

        #endregion

        #region internal state properties

        /// <summary>Name of this processor used in trace output</summary>
        private string ProcessorName
        {
            get
            {
                // Used in trace text: the result name, plus "/" and the import file name when one
                // is set and does not contain the lowercase text "exception" (Contains is
                // case-sensitive). Example: result "Nightly" with file "cards.xml" gives
                // "Nightly/cards.xml"; with no result it is "NULL".
                string name = "NULL";
                if (_importResult != null)
                {
                    name = _importResult.Name;
                    if (!string.IsNullOrEmpty(_importResult.ImportFileName) && !_importResult.ImportFileName.Contains("exception"))
                    {
                        name = name + "/" + _importResult.ImportFileName;
                    }
                }
                return name;
            }
        }

        /// <summary>
        /// Target partition of the imported objects; falls back to the default import partition.
        /// </summary>
        private int TargetPartitionID
        {
            get
            {
                // Zero or negative means no record-level override is active, so the import's
                // default partition ID is used. AddObject sets this from a new record's
                // PartitionID while its children are built and restores the previous raw value
                // afterwards. Example: field 0 with default 3 gives 3; field 7 gives 7.
                if (_targetPartitionID <= 0)
                {
                    return _importObject.DefaultImportPartitionID;
                }
                return _targetPartitionID;
            }
            set { _targetPartitionID = value; }
        }

        /// <summary>
        /// List of external objects that contain weak references, created on demand.
        /// </summary>
        private List<ExternalObject> UnresolvedWeakReferences
        {
            get
            {
                // Created on first use, so ResolveWeakReferences checks the backing field to tell
                // "never queued anything" apart from an empty list.
                if (_unresolvedWeakReferences == null)
                {
                    _unresolvedWeakReferences = new List<ExternalObject>();
                }
                return _unresolvedWeakReferences;
            }
        }

        #endregion
        
        #endregion

        #region public methods

        /// <summary>Calling the method synchronizes the import process.</summary>
        public void Interrupt()
        {
            // Only sets a flag; the parse stops at the next record, when parser_HandleParsedObject
            // sees it, and OnCompleted reports Cancelled if no other status was recorded before.
            _isInterrupted = true;
        }

        /// <summary>Performs import from a given stream according to the specifications of related Import object</summary>
        /// <param name="importStream">Stream to import from</param>
        /// <param name="stopOnCompletion">True to stop the thread after import is completed.</param>
        public void PerformImport
            (
                Stream importStream,
                bool stopOnCompletion
            )
        {
            _importCount = 0;

            ImportParser importParser = null;
            try
            {
                _importStream = importStream;
                // A null stream skips parsing entirely; stopOnCompletion is forced true, so the
                // finally block still runs OnCompleted and the result is finalized with no records
                // parsed.
                if (_importStream == null)
                {
                    stopOnCompletion = true;
                    return;
                }
                // The default partition was configured but not found by the constructor; the
                // thrown DataServiceException is caught below, marks the result Aborted, and
                // OnCompleted still runs from the finally block.
                if (_defaultPartition == null && _importObject.DefaultImportPartitionID > 0)
                {
                    stopOnCompletion = true;
                    ThrowDataServiceException(ImportError.DefaultPartitionNotAvailable, null);
                }

                // Parse input for records and apply them to the database

                _eventArgs.Message = Resources.ImportProcessStarted;
                // The start message forces this first report regardless of the record-count rules.
                RaiseProgressEvent();
                if (_trace.TraceInfo)
                {
                    Trace.WriteLine(string.Format("Info: Import processor '{0}'; import started.", ProcessorName));
                }
                // ProtectedStream ignores Close, so any Close that reaches this wrapper from the
                // converter, trace or parser streams leaves the caller's stream open; OnCompleted
                // closes _importStream itself.
                Stream input = new ProtectedStream(_importStream);

                // Log raw import data:
                if (_trace.TraceVerbose)
                {
                    input = new TraceStream(input, true);
                }
                // AppendConverter may wrap the input in a converting stream or hand it back
                // unchanged; the second TraceStream is added only when it wrapped, so converted
                // data is logged in addition to raw data without logging the same bytes twice.
                Stream formattedInput = _importObject.AppendConverter(input);
                if (_trace.TraceVerbose && !ReferenceEquals(input, formattedInput))
                {
                    // Log converted import data:
                    formattedInput = new TraceStream(formattedInput, true);
                }
                // ParseInputStream calls parser_HandleParsedObject once per parsed record; that
                // handler can end the parse by setting Canceled on its arguments.
                importParser = new ImportParser(formattedInput);
                importParser.HandleParsedObject += parser_HandleParsedObject;

                importParser.ParseInputStream();
            }
            catch (DataServiceException ex)
            {
                // Per-record errors are caught in ApplyObject, so DataServiceExceptions here come
                // from outside record handling, such as the missing default partition; the result
                // is marked Aborted with the message as an error.
                OnCancel(ImportResultStatus.Aborted, true, ex.Message);
                stopOnCompletion = true;
                return;
            }
            catch (Exception e)
            {
                // When the caller asked to stop on completion, a non-XML failure is recorded as an
                // aborted import with a rejection entry before OnCompleted runs in the finally block.
                // XML parse errors are always recorded as an aborted import with a rejection entry.
                if (!stopOnCompletion || e is XmlException)
                {
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine(string.Format("Error: Import processor '{0}'; import aborted: {1}", ProcessorName, e));
                    }
                    OnCancel(ImportResultStatus.Aborted, e);
                    Reject(null, e.Message);
                    RaiseProgressEvent();
                    stopOnCompletion = true;
                }
                else
                {
                    OnCancel(ImportResultStatus.Aborted, e);
                    Reject(null, e.Message);
                }
                return;
            }
            finally
            {
                // The handler is detached before the parser is closed, so this processor stays
                // subscribed only for the duration of the run.
                if (importParser != null)
                {
                    importParser.HandleParsedObject -= parser_HandleParsedObject;

                    importParser.Close();
                }
                // When the caller passes false and parsing succeeds, nothing is finalized here:
                // weak references stay unresolved, the status stays as it is and the streams stay
                // open until OnCompleted runs.
                if (stopOnCompletion)
                {
                    OnCompleted();
                }
            }
        }

        #endregion

        #region probected methods



        /// <summary>Returns true if an import process needs to be interrupted</summary>
        /// <returns>True if interrupted</returns>
        protected bool IsInterrupted
        {
            get { return _isInterrupted; }
        }

        #endregion

        #region private methods

        #region import processing methods

        private void parser_HandleParsedObject(object sender, ImportParser.ParserArgs e)
        {
            // Interruption is checked before each record: the result is marked Cancelled through
            // OnCancel with no error and no message, the matching-criteria cache is emptied, and
            // Canceled is set for the parser, so this record and every later one are not applied.
            if (IsInterrupted)
            {
                OnCancel(ImportResultStatus.Cancelled, null);

                _matchingCriteriaCache.Clear();

                e.Canceled = true;

                return;
            }
            ApplyObject(e.ParsedObject);
        }

        /// <summary>
        /// Applies the object.
        /// </summary>
        /// <param name="externalObject">
        /// The external object.
        /// </param>
        /// <exception cref="DataServiceException">
        /// </exception>
        private void ApplyObject(ExternalObject externalObject)
        {
            try
            {
                // The result is saved before the counter is incremented, so saves happen before
                // the 1st, 501st, 1001st record and so on, keeping partial counts stored during
                // long runs. Weak-reference replays from OnCompleted also pass through here and
                // are counted as parsed records.
                if (_eventArgs.ParsedRecords % 500 == 0)
                {
                    PersistImportResult();
                }
                _eventArgs.ParsedRecords++;

                // For each parsed object a new operation will be performed.
                // Determine if an add, modify, or delete operation will be performed.

                // Determine what type of object is being dealt with
                Type thisType = externalObject.TargetType;

                // Check to see if this object is defined in the object model and is CAN be imported

                if (thisType == null)
                {
                    // A null TargetType means the record's type name is unknown to the object
                    // model; checks run in order (unknown, not importable, not independent,
                    // data-source error) and the first failing one rejects the record through the
                    // catch below.
                    ThrowDataServiceException(ImportError.InvalidType, externalObject.TypeName, ImportErrorReason.TypeNotSupported);
                }
                bool isTypeIndependent;
                if (!_context.IsImportableType(thisType, out isTypeIndependent))
                {
                    ThrowDataServiceException(ImportError.InvalidType, thisType.Name, ImportErrorReason.TypeNotImportable);
                }
                // Top-level records must be of an independent type; child records in
                // UpdateChildren and AddChildObject are checked only for being importable.
                if (!isTypeIndependent)
                {
                    ThrowDataServiceException(ImportError.InvalidType, thisType.Name, ImportErrorReason.TypeNotIndependent);
                }

                // An error carried by the parsed record is reported only after the type checks, so
                // a type error takes precedence over it.
                if (!string.IsNullOrEmpty(externalObject.ErrorMessage))
                {
                    ThrowDataServiceException(ImportError.DataSourceError, externalObject.ErrorMessage, null);
                }

                //Determine the import mode from the parsed record, the default mode can be Add, which will always add a new record; or Update which consults the Matching Criteria to determine what should be the operation of the parsed record.
                ImportMode importMode = externalObject.GetImportMode(_defaultMode);
                // Schema-level matching criteria are applied only when the cache holds an entry
                // for the record's TypeName; the interrupt path in parser_HandleParsedObject
                // empties the cache.
                SetDefaultMatchingCriteria(externalObject);

                // Add always creates a new object without matching; any other mode goes through
                // UpdateObject, which first searches for an existing object.
                if (importMode == ImportMode.Add)
                {
                    AddObject(externalObject);
                }
                else
                {
                    UpdateObject(externalObject, thisType, importMode);
                }

                // Reached only when no exception escaped; rejected records are reported from
                // inside Reject instead.
                RaiseProgressEvent();
            }
            catch (DataServiceException exception)
            {
                // Any exception rejects only this record and parsing continues with the next one;
                // GotError is not set on this path, only the rejection count grows.
                Reject(externalObject, exception);
            }
            catch (Exception exception)
            {
                Reject(externalObject, exception.Message);
            }
        }

        /// <summary>
        /// This method resolves all connections from an external object to another object which is 
        /// referenced as an external object. The host external object has an unrecognized property 
        /// for which the Object Id of the indicated target is given.
        /// </summary>
        private void ResolveWeakReferences()
        {
            // Only entries queued before this call are replayed: the loop walks a snapshot, and
            // entries that ApplyObject appends while it runs are used only to detect failure,
            // never applied.
            if(_unresolvedWeakReferences != null)
            {
                int count = UnresolvedWeakReferences.Count;
                foreach (ExternalObject weakReference in UnresolvedWeakReferences.ToArray())
                {
                    try
                    {
                        ApplyObject(weakReference);
                        // PersistRecord appends a new entry when the replayed update again left
                        // properties unrecognized, so a longer list means the reference is still
                        // unresolved; only the most recently appended entry is inspected.
                        if (count < UnresolvedWeakReferences.Count)
                        {
                            // Applying the reference produced another unresolved reference.
                            count = UnresolvedWeakReferences.Count;
                            ExternalObject unresolved = UnresolvedWeakReferences[count - 1];
                            if (unresolved.PropertyList.Count > 0)
                            {
                                // Error arguments are the translated type name, the last property
                                // value (the Name that PersistRecord appends when the object has
                                // one, otherwise the ObjectID) and the first deferred property's
                                // name and value. Example: deferred Group = "Admins" on object 42
                                // named "Card 1" yields (translated type, "Card 1", "Group",
                                // "Admins").
                                string typeName = DataUtilities.GetTranslatedNameFromType(weakReference.TargetType);
                                object objectName = unresolved.PropertyList.LastOrDefault().ItemValue;
                                string propertyName = unresolved.PropertyList[0].ItemName;
                                object propertyValue = unresolved.PropertyList[0].ItemValue;
                                ThrowDataServiceException(ImportError.WeakReferenceFailed, new object[] { typeName, objectName, propertyName, propertyValue });
                            }
                        }
                    }
                    catch (DataServiceException exception)
                    {
                        // A failed replay is rejected and logged, and the loop continues with the
                        // remaining entries.
                        Reject(weakReference, exception);
                    }
                    catch (Exception exception)
                    {
                        Reject(weakReference, exception.Message);
                    }
                }
            }
        }



        /// <summary>
        /// Called when import action is completed.
        /// </summary>
        protected void OnCompleted()
        {
            try
            {
                // Deferred weak references are replayed first, so their updates and rejections are
                // part of the final counts, trace and status.
                ResolveWeakReferences();
                if (_trace.TraceInfo)
                {
                    if (_importResult != null)
                    {
                        Trace.WriteLine(string.Format("Info: Import processor '{0}' completed.", ProcessorName));
                        Trace.WriteLine(string.Format("Info: Results: {0} parsed; {1} rejected; {2} added; {3} updated; {4} deleted.",
                                                        _eventArgs.ParsedRecords, _importResult.NoOfRecordsRejected,
                                                        _importResult.NoOfRecordsImported, _importResult.NoOfRecordsUpdated,
                                                        _importResult.NoOfRecordsDeleted));
                    }
                }
                _importCount = 0;
                _eventArgs.IsCompleted = true;
                // Only an Unknown status is overwritten, so Aborted or Cancelled recorded earlier
                // by OnCancel survives; otherwise an Interrupt without OnCancel yields Cancelled
                // and a normal run Completed.
                if (_importResult.Status == ImportResultStatus.Unknown)
                {
                    _importResult.Status = IsInterrupted
                                               ? ImportResultStatus.Cancelled
                                               : ImportResultStatus.Completed;
                }
                _importResult.EndAtTime = DateTime.UtcNow;

                // Without any rejection the error log writer was never created, so the result
                // carries no error log file.
                if (_errorLogWriter == null)
                {
                    _importResult.ErrorLogFile = null;
                }
                // With the status now known, this save can also set the import's own status for
                // polling or listening automation.
                PersistImportResult();
            }
            catch (Exception e)
            {
                if (_trace.TraceError)
                {
                    Trace.WriteLine
                    (
                        string.Format
                        (
                            "Error: Import processor '{0}'; exception upon completion: {1}",
                            ProcessorName,
                            e
                        )
                    );
                }
                // A failure while finalizing marks the result Aborted with the exception as fatal
                // error; the cleanup below still runs.
                OnCancel(ImportResultStatus.Aborted, e);
            }
            finally
            {
                // Each resource is closed and then nulled under a lock on this instance, so a
                // second OnCompleted call finds nothing left to close.
                lock (this)
                {
                    if (_errorLogWriter != null)
                    {
                        // Because of CloseOutput, closing the writer also closes the forked stream
                        // it writes to.
                        _errorLogWriter.Close();
                        _errorLogWriter = null;
                    }

                    if (_importStream != null)
                    {
                        _importStream.Close();
                        _importStream = null;
                    }
                }

                // IsCompleted is now set, so this final report always goes out.
                RaiseProgressEvent();
            }
        }

        /// <summary>
        /// persists the import result
        /// </summary>
        private void PersistImportResult()
        {
            try
            {
                // The result is re-read from the import object before and after PersistResult, so
                // counters keep going to whichever ImportResult the import object currently holds.
                _importResult = _importObject.ImportResult;
                // The import's own status is derived only for a result that is already stored (not
                // New) with a known status, and only for scheduled polling or data-listening
                // automation. Example: 0 rejected and Completed gives Completed; 3 rejected, or 0
                // rejected but Aborted, gives CompletedWithRejects.
                if (_importResult != null 
                    && _importResult.State != ObjectState.New 
                    && _importResult.Status != ImportResultStatus.Unknown)
                {
                    if (_importObject.AutomationMode == ImportAutomationMode.PollingOnSchedule
                        || _importObject.AutomationMode == ImportAutomationMode.ListeningOnData)
                    {
                        _importObject.Status = _importResult.NoOfRecordsRejected <= 0
                                            && _importResult.Status != ImportResultStatus.Aborted
                                            ? ImportStatus.Completed
                                            : ImportStatus.CompletedWithRejects;

                        _importObject.PersistStatus(_importObject.Status);
                    }
                }

                // Runs on every call, including the periodic saves from ApplyObject while the
                // status is still Unknown.
                _importObject.PersistResult();

                _importResult = _importObject.ImportResult;
            }
            catch (CrossFireException exception)
            {
                // Saving failures do not throw: they mark the result Aborted and set StopImport,
                // so the next report that goes out interrupts the import.
                OnCancel(ImportResultStatus.Aborted, true, exception.Fault.Message);
            }
            catch (Exception exception)
            {
                OnCancel(ImportResultStatus.Aborted, exception);
            }
        }

        #endregion

        #region character to data methods




        /// <summary>
        /// Finds the template.
        /// </summary>
        /// <param name="dataObject">
        /// The data object.
        /// </param>
        /// <returns>
        /// the template object reference.
        /// </returns>
        private IImportTemplatePair FindTemplate(ExternalObject dataObject)
        {
            // Templates are tried in the order ImportTemplates yields them and the first whose
            // query matches wins; templates without a query never match, and null means no
            // template applies.
            IImportTemplatePair templateObject = null;
            // The bag exposes the record's values with lookup properties turned into stored IDs,
            // so a query sees the same IDs that SetProperties would assign.
            PropertyBag bag = new PropertyBag(dataObject, _context);

            foreach (IImportTemplatePair template in _importObject.ImportTemplates)
            {
                if (template.QueryExpression != null)
                {
                    if (template.QueryExpression.Evaluate(bag))
                    {
                        templateObject = template;
                        break;
                    }
                }
            }

            return templateObject;
        }

        /// <summary>
        /// Sets the default matching criteria.
        /// </summary>
        /// <param name="externalObject">
        /// The external object.
        /// </param>
        private void SetDefaultMatchingCriteria(ExternalObject externalObject)
        {
            ExternalObject matchingCriteria;
            // Records whose TypeName has no schema entry keep whatever matching criteria they
            // already carry.
            if (_matchingCriteriaCache.TryGetValue(externalObject.TypeName, out matchingCriteria))
            {
                externalObject.SetMatchingCriteria(matchingCriteria);
            }
        }

        /// <summary>
        /// Creates the object.
        /// </summary>
        /// <param name="objectType">
        /// The object type.
        /// </param>
        /// <returns>
        /// the data service object.
        /// </returns>
        private IDataServiceObject CreateObject(Type objectType)
        {
            // The container is cleared, so a fresh object starts with no children; children then
            // come only from a template or from the imported record.
            IDataServiceObject dataServiceObject = ClientServerConnection.Instance.CreateObject(objectType) as IDataServiceObject;

            dataServiceObject.Container.Clear();

            // PartitionID is stamped only when a default partition was found and the type has that
            // property; TargetPartitionID gives the parent record's partition while AddObject
            // builds its children, otherwise the import default.
            if (_defaultPartition != null && dataServiceObject.Property.Contains(PartitionIDField))
            {
                dataServiceObject.Property[PartitionIDField] = TargetPartitionID;
            }

            return dataServiceObject;
        }

        /// <summary>
        /// Updates the object.
        /// </summary>
        /// <param name="externalObject">
        /// The external object.
        /// </param>
        /// <param name="thisType">
        /// This type.
        /// </param>
        /// <param name="currentMode">
        /// The current mode.
        /// </param>
        /// <exception cref="DataServiceException">
        /// </exception>
        private void UpdateObject(ExternalObject externalObject, Type thisType, ImportMode currentMode)
        {
            // Matching uses the type's own ImportObjectMatchingAttribute when it has one,
            // otherwise the shared default. No match in Set mode adds a new object, no match in
            // Update mode rejects with MatchNotFound, no match in any other mode such as Delete
            // does nothing and counts nothing, and a match is deleted or updated.
            IDataServiceObject targetObject = GetMatchingAlgorithm(externalObject.TargetType).FindMatchedObject(_context, externalObject);
            if (targetObject == null && currentMode == ImportMode.Set)
            {
                AddObject(externalObject);
            }
            else if (targetObject == null && currentMode == ImportMode.Update)
            {
                ThrowDataServiceException(ImportError.InvalidMatchCriteria, thisType.Name, ImportErrorReason.MatchNotFound);
            }
            else if (targetObject != null)
            {
                // Deletion is decided by the record's own Mode, not by the currentMode argument.
                if (externalObject.Mode == ImportMode.Delete || externalObject.Mode == ImportMode.DeleteAll)
                {
                    DeleteRecord(externalObject, targetObject);
                }
                else
                {
                    // A template is reapplied on update only for types that the DataUtilities
                    // check accepts and only when it is marked ApplyOnUpdate; the imported
                    // properties set afterwards override its values.
                    if (DataUtilities.IsTempalteLinkPersistent(thisType))
                    {
                        IImportTemplatePair templatePair = FindTemplate(externalObject);
                        if (templatePair != null)
                        {
                            if (templatePair.ApplyOnUpdate && templatePair.TemplateObject != null)
                            {
                                templatePair.TemplateObject.CopyTo(targetObject);
                            }
                        }
                    }

                    SetProperties(thisType, targetObject, externalObject);

                    UpdateChildren(externalObject, targetObject);

                    // False covers both a server rejection and an object with nothing modified;
                    // either way the update is not counted and GotError is set.
                    if (PersistRecord(externalObject, targetObject))
                    {
                        _eventArgs.UpdatedRecords++;
                        _importResult.NoOfRecordsUpdated++;
                    }
                    else
                    {
                        GotError = true;
                    }
                    targetObject.Dispose();
                }
            }
        }

        /// <summary>
        /// Applies a record's child records to an existing object; child types must be importable
        /// but need not be independent, and any error rejects the whole top-level record.
        /// </summary>
        private void UpdateChildren(ExternalObject parentObject, IDataServiceObject parentDSO)
        {
            foreach (ExternalObject child in parentObject.ChildList)
            {
                bool isChildTypeIndependent = false;
                Type childType = child.TargetType;

                if (!_context.IsImportableType(childType, out isChildTypeIndependent))
                {
                    ThrowDataServiceException(ImportError.InvalidType, childType.Name, ImportErrorReason.TypeNotImportable);
                }

                // DeleteAll marks every object in the container whose type is the child type or
                // derives from it; the DeleteAll record's own properties and children are not
                // applied.
                if (child.Mode == ImportMode.DeleteAll)
                {
                    foreach (DataServiceObject childDSO in parentDSO.Container)
                    {
                        if (childType != null && childType.IsAssignableFrom(childDSO.GetType()))
                        {
                            childDSO.MarkForDeletion = true;
                        }
                    }
                }
                else
                {
                    UpdateChildObject(parentDSO, child);
                }
            }
        }

        /// <summary>
        /// Updates the child object.
        /// </summary>
        /// <param name="parentDSO">
        /// The parent DSO.
        /// </param>
        /// <param name="child">
        /// The child.
        /// </param>
        /// <exception cref="DataServiceException">
        /// </exception>
        private void UpdateChildObject(IDataServiceObject parentDSO, ExternalObject child)
        {
            // The matching algorithm is chosen from the parent's type, and this overload receives
            // the parent object as well as the child record.
            IDataServiceObject childDSO = GetMatchingAlgorithm(parentDSO.GetType()).FindMatchedObject(_context, parentDSO, child);
            if (childDSO != null)
            {
                // Matched: Delete marks the child; otherwise the record must allow updates under
                // the current default mode, or UpdateNotAllowed rejects the whole top-level
                // record.
                if (child.Mode == ImportMode.Delete)
                {
                    childDSO.MarkForDeletion = true;
                }
                else if (child.IsUpdateAllowed(_defaultMode))
                {
                    SetProperties(parentDSO.GetType(), childDSO, child);
                    UpdateChildren(child, childDSO);
                }
                else
                {
                    ThrowDataServiceException(ImportError.InvalidMatchCriteria, child.TargetType.Name, ImportErrorReason.UpdateNotAllowed);
                }
            }
            else
            {
                // The null check here is redundant. A child in Add mode with no match is created.
                if (childDSO == null)
                {
                    // Unmatched: a record allowed to add under the default mode becomes a new
                    // child with its own children applied recursively, an unmatched Delete is
                    // ignored, and anything else is rejected with MatchNotFound.
                    if (child.IsAddAllowed(_defaultMode))
                    {
                        childDSO = CreateObject(child.TargetType);
                        SetProperties(parentDSO.GetType(), childDSO, child);
                        parentDSO.Container.Add(childDSO);
                        UpdateChildren(child, childDSO);
                    }
                    else if (child.Mode != ImportMode.Delete)
                    {
                        ThrowDataServiceException(ImportError.InvalidMatchCriteria, child.TargetType.Name, ImportErrorReason.MatchNotFound);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the matching algorithm.
        /// </summary>
        /// <param name="objectType">
        /// The object type.
        /// </param>
        /// <returns>
        /// The matching algorithm.
        /// </returns>
        private ImportObjectMatchingAttribute GetMatchingAlgorithm(Type objectType)
        {
            // First check to see if a algorithm is provided with the object type
            return _context.FindClassAttribute(typeof(ImportObjectMatchingAttribute), objectType) as ImportObjectMatchingAttribute ?? _matchingAlgorithm;
        }

        /// <summary>
        /// Adds the object.
        /// </summary>
        /// <param name="externalObject">
        /// The external object.
        /// </param>
        /// <exception cref="DataServiceException">
        /// </exception>
        private void AddObject(ExternalObject externalObject)
        {
            // A null record is ignored without a rejection.
            if (externalObject != null)
            {
                // Save default mode so we can store it back later
                ImportMode importMode = _defaultMode;
                // The finally below puts the saved default mode back whether the record is
                // rejected here or another exception propagates to ApplyObject.
                try
                {
                    // Obtain the object type and return a new object to use for setting properties and persisting.
                    Type thisType = TypeManager.Instance[externalObject.TypeName];
                    
                    // The type is resolved from TypeName through TypeManager rather than from the
                    // record's TargetType.
                    IDataServiceObject newRecord = CreateObject(thisType);

                    // Use any template to initialize the properties.
                    IImportTemplatePair template = FindTemplate(externalObject);
                    if (template != null)
                    {
                        // Template values are copied first and then overwritten by the imported
                        // properties. When the template brought child objects, the default mode
                        // becomes Set, so the record's children are matched against those template
                        // children and updated or added rather than always appended.
                        if (template.ApplyOnAdd && template.TemplateObject != null)
                        {
                            template.TemplateObject.CopyTo(newRecord);
                            if (newRecord.Container.Count > 0)
                            {
                                //Child objects placed within the template also need to create new child objects.
                                _defaultMode = ImportMode.Set;
                            }
                        }
                    }

                    SetProperties(thisType, newRecord, externalObject);



                    // While children are built, the record's own PartitionID becomes the target
                    // partition, so CreateObject gives each child the parent's partition when a
                    // default partition exists. Example: a record with PartitionID 7 yields
                    // children in partition 7; then the previous raw value, often 0, is restored
                    // and the getter falls back to the import default.
                    int previousTargetPartition = _targetPartitionID;
                    if (newRecord.Property.Contains(PartitionIDField))
                    {
                        // Make sure that you reset the default value in the end.
                        TargetPartitionID = (int) newRecord.Property[PartitionIDField];
                    }

                    try
                    {
                        // In Add mode children are always created; in Set mode, switched on by a
                        // template with children, they go through matching.
                        if (_defaultMode == ImportMode.Add)
                        {
                            AddChildren(newRecord, externalObject);
                        }
                        else
                        {
                            UpdateChildren(externalObject, newRecord);
                        }
                    }
                    finally
                    {
                        // reset target partition id to the default value
                        TargetPartitionID = previousTargetPartition;
                    }

                    // Only a persisted, modified record is counted as imported; an unchanged or
                    // rejected one sets GotError instead.
                    if (PersistRecord(externalObject, newRecord))
                    {
                        _importResult.NoOfRecordsImported++;
                        _eventArgs.InsertedRecords++;
                    }
                    else
                    {
                        GotError = true;
                    }
                    newRecord.Dispose();
                }
                catch (DataServiceException exception)
                {
                    // Rejected here, so ApplyObject never sees this exception; other exception
                    // types propagate to ApplyObject and are rejected there without setting
                    // GotError.
                    Reject(externalObject, exception);
                    GotError = true;
                }
                finally
                {
                    _defaultMode = importMode;
                }
            }
        }

        /// <summary>
        /// Adds the children.
        /// </summary>
        /// <param name="parentDSO">
        /// The parent DSO.
        /// </param>
        /// <param name="parentObject">
        /// The parent object.
        /// </param>
        private void AddChildren(IDataServiceObject parentDSO, ExternalObject parentObject)
        {
            // Delete and DeleteAll children are skipped because a new object has nothing to
            // delete.
            if (parentDSO != null && parentObject != null)
            {
                foreach (ExternalObject childObject in parentObject.ChildList)
                {
                    if (childObject.Mode != ImportMode.Delete && childObject.Mode != ImportMode.DeleteAll)
                    {
                        AddChildObject(parentDSO, childObject);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the child object.
        /// </summary>
        /// <param name="parentDSO">
        /// The parent DSO.
        /// </param>
        /// <param name="child">
        /// The child.
        /// </param>
        /// <exception cref="DataServiceException">
        /// </exception>
        private void AddChildObject(IDataServiceObject parentDSO, ExternalObject child)
        {
            Type childType = child.TargetType;
            // The child is built and its properties set before IsAddAllowed is checked, so
            // property errors are reported ahead of a disallowed add, which rejects the whole
            // top-level record with MatchNotFound.
            IDataServiceObject childDSO = CreateObject(childType);

            SetProperties(parentDSO.GetType(), childDSO, child);

            if (child.IsAddAllowed(_defaultMode))
            {
                parentDSO.Container.Add(childDSO);
            }
            else
            {
                ThrowDataServiceException(ImportError.InvalidMatchCriteria, childType.Name, ImportErrorReason.MatchNotFound);
            }

            // Grandchildren are added to this child recursively, after it joined the parent's
            // container.
            AddChildren(childDSO, child);
        }

        /// <summary>
        /// Sets the properties.
        /// </summary>
        /// <param name="parentType">Type of the parent.</param>
        /// <param name="DBO">
        /// The DBO.
        /// </param>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <exception cref="DataServiceException">
        /// </exception>
        private void SetProperties(Type parentType, IDataServiceObject DBO, ExternalObject source)
        {
            // Properties are handled in list order and the first failure aborts the rest by
            // throwing; names the context does not mark as importable are skipped without error.
            foreach (PropertyItem propertyItem in source.PropertyList)
            {
                try
                {
                    // Set when a helper or lookup already handled the value or the property is
                    // deliberately ignored, so the generic parse-and-assign at the end is skipped.
                    var propSkippedWithNoError = false;
                    bool isImportType = _context.IsImportableProperty(DBO.GetType(), propertyItem.ItemName);
                    if (isImportType)
                    {
                        ImportHelperPropertyAttribute helper = _context.FindHelperPropertyAttribute(DBO.GetType(), propertyItem.ItemName);
                        LookUpIDAttribute lookupAttr = _context.FindLookupIDAttribute(DBO.GetType(), propertyItem.ItemName);
                        // A helper attribute takes over the assignment and receives the value as a
                        // string, or null when the value is not a string.
                        if (helper != null)
                        {
                            propSkippedWithNoError = true;
                            helper.AssignValue(_context, DBO, propertyItem.ItemValue as string);
                        }
                        else if (lookupAttr != null)
                        {
                            propSkippedWithNoError = true;
                            Type lookupTarget;
                            // Without a fixed target type, the lookup's type comes from a
                            // type-name property: the record's value, when present, is copied onto
                            // the object first and then read back, so a value already on the
                            // object, for example from a template, is used when the record has
                            // none.
                            if (lookupAttr.TargetType == null)
                            {
                                PropertyItem persistantType = source.PropertyList.Find
                                (
                                    item => item.ItemName == lookupAttr.PersistentTypeProperty
                                );
                                if (persistantType != null)
                                {
                                    DBO.Property[lookupAttr.PersistentTypeProperty] = persistantType.ItemValue.ToString();
                                }

                                lookupTarget = ImportContext.GetValueAsType(DBO.Property[lookupAttr.PersistentTypeProperty]);
                                if (lookupTarget == null)
                                {
                                    ThrowDataServiceException
                                 (
                                     ImportError.LookupFailed,
                                     new object[] { lookupAttr.PropertyName, propertyItem.ItemValue, DBO.GetType().Name, Resources.UnspecifiedType, lookupAttr.TargetName }
                                 );
                                }
                            }
                            else
                            {
                                lookupTarget = lookupAttr.TargetType;
                            }

                            if (lookupTarget != null)
                            {
                                // ReverseLookup turns the imported value into the ID of an
                                // existing stored object; when that succeeds the ID goes into the
                                // persist property.
                                object objectID = _context.ReverseLookup(lookupAttr, DBO, propertyItem.ItemValue);
                                if (objectID != null)
                                {
                                    DBO.Property[lookupAttr.PersistProperty] = objectID;
                                }
                                else
                                {
                                    bool isTypeIndependent;
                                    bool lookupFailed = false;
                                    // For an independent object the value may name another record
                                    // in this import that is not stored yet: if found, the persist
                                    // property is set to 0 for now, the property is kept as
                                    // unrecognized and the object remembered, so PersistRecord can
                                    // queue a follow-up update once an ObjectID is known.
                                    Import.IsImportableType(DBO.GetType(), out isTypeIndependent);
                                    if (isTypeIndependent)
                                    {
                                        ExternalObject matchingExternalObject = FindMatchingExternalObject(propertyItem.ItemValue, source, lookupTarget, lookupAttr);
                                        if (matchingExternalObject == null)
                                        {
                                            lookupFailed = true;
                                        }
                                        else
                                        {
                                            DBO.Property[lookupAttr.PersistProperty] = 0;
                                            source.AddUnrecognizedProperty(propertyItem);
                                            source.ExternalObjectDSO = DBO;
                                        }
                                    }
                                    else if (lookupTarget == DBO.GetType())
                                    {
                                        // A lookup into the object's own type is deferred the same
                                        // way without searching the import.
                                        source.AddUnrecognizedProperty(propertyItem);
                                        source.ExternalObjectDSO = DBO;
                                    }
                                    else if (lookupTarget == parentType)
                                    {
                                        // An object whose type is not independent and whose lookup
                                        // targets its parent's type is marked for deletion instead
                                        // of failing.
                                        lookupFailed = false;
                                        DBO.MarkForDeletion = true;
                                    }
                                    else
                                    {
                                        // Any other unresolved lookup rejects the record with
                                        // LookupFailed.
                                        lookupFailed = true;
                                    }

                                    if (lookupFailed)
                                    {
                                        ThrowDataServiceException(ImportError.LookupFailed, new object[] { lookupAttr.PropertyName, propertyItem.ItemValue, DBO.GetType().Name, lookupTarget.Name, lookupAttr.TargetName });
                                    }
                                }
                            }
                        }
                        else
                        {
                            // ObjectID from the input is never assigned. During copy-paste GUID is
                            // skipped as well.
                            propSkippedWithNoError = propertyItem.ItemName == "ObjectID";
                            if (IsCopyPaste)
                            {
                                propSkippedWithNoError = propSkippedWithNoError || propertyItem.ItemName == "GUID";
                            }
                        }
                        if (!propSkippedWithNoError)
                        {
                            // The property type comes from the object's property indexer or, when
                            // that yields null, from TypeDescriptor; ParseSimpleValue then
                            // converts the raw value using the record's culture, so for example
                            // decimal separators follow the source data rather than the current
                            // thread.
                            Type propertyType = DBO.Property[propertyItem.ItemName, true];
                            if (propertyType == null)
                            {
                                PropertyDescriptor desc = TypeDescriptor.GetProperties(DBO.GetType())[propertyItem.ItemName];
                                if (desc != null)
                                {
                                    propertyType = desc.PropertyType;
                                }
                            }

                            DBO.Property[propertyItem.ItemName] = ImportParser.ParseSimpleValue(propertyType, propertyItem.ItemValue, source.Culture);
                        }
                    }
                }
                catch (DataServiceException)
                {
                    // Import errors already built by ThrowDataServiceException pass through
                    // unchanged.
                    throw;
                }
                catch (Exception exception)
                {
                    // Other failures, such as conversion errors, become InvalidPropertyValue for
                    // this property, using the inner exception's message when there is one.
                    string message = exception.InnerException == null
                        ? exception.Message
                        : exception.InnerException.Message;
                    if (_trace.TraceWarning)
                    {
                        Trace.WriteLine(string.Format("Warning: Import processor '{0}'; exception upon field parsing: {1}", ProcessorName, (object)exception.InnerException ?? exception));
                    }
                    ThrowDataServiceException(ImportError.InvalidPropertyValue, propertyItem.ItemName, message);
                }
            }
        }

        /// <summary>
        /// Finds the matching external object.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <param name="targetType">
        /// Type of the target.
        /// </param>
        /// <param name="lookUpAttribute">
        /// The look up attribute.
        /// </param>
        /// <returns>
        /// the external object or null;
        /// </returns>
        private ExternalObject FindMatchingExternalObject(object value, ExternalObject source, Type targetType, LookUpIDAttribute lookUpAttribute)
        {
            ExternalObject result = null;
            object propValue = value;
            // Text from the first "[[" onward, or from the first "$$" when there is no "[[", is
            // cut and trailing spaces trimmed before comparing. Example: "Admins [[x]]" is
            // compared as "Admins"; a non-string value is compared as it is.
            if (propValue is string)
            {
                int index = ((string) propValue).IndexOf("[[");
                if (index == -1)
                {
                    index = ((string) propValue).IndexOf("$$");
                }
                if (index > -1)
                {
                    propValue = ((string) propValue).Substring(0, index).TrimEnd();
                }
            }
            // Without a parent the search starts at the record itself; otherwise the parent is
            // tried first and matches when it has the target type and its TargetName property
            // equals the value by Equals, so a string never equals a number.
            ExternalObject parent = ExternalObject.LookupParent(source);
            if (parent == null)
            {
                parent = source;
            }
            else if (parent.TargetType == targetType
                     && parent.PropertyList.Where<PropertyItem>(p => p.ItemName == lookUpAttribute.TargetName)
                        .FirstOrDefault(p => p.ItemValue.Equals(propValue)) != null)
            {
                result = parent;
            }
            if (result == null)
            {
                // Look for a matching external object within the whole set (from current parent).
                result = ExternalObject.LookupExternalObject(parent, targetType, lookUpAttribute.TargetName, propValue);
            }
            return result;
        }

        /// <summary>
        /// Deletes the record.
        /// </summary>
        /// <param name="externalObject">
        /// The external object.
        /// </param>
        /// <param name="objToDelete">
        /// The obj to delete.
        /// </param>
        /// <returns>
        /// The delete record.
        /// </returns>
        private bool DeleteRecord(ExternalObject externalObject, IDataServiceObject objToDelete)
        {
            // Returns false for a null object or an unsuccessful persist, and sets GotError only
            // for the latter.
            bool deleted = false;
            if (objToDelete != null)
            {
                objToDelete.MarkForDeletion = true;
                if (PersistRecord(externalObject, objToDelete))
                {
                    _eventArgs.DeletedRecords++;
                    _importResult.NoOfRecordsDeleted++;
                    deleted = true;
                }
                else
                {
                    GotError = true;
                }
            }
            return deleted;
        }

        #endregion

        #region data processing methods


        /// <summary>
        /// Persists the record.
        /// </summary>
        /// <param name="externalObject">
        /// The external object.
        /// </param>
        /// <param name="dso">
        /// The DSO.
        /// </param>
        /// <returns>
        /// the persisted record.
        /// </returns>
        /// <exception cref="DataServiceException">
        /// 
        /// </exception>
        private bool PersistRecord(ExternalObject externalObject, IDataServiceObject dso)
        {
            ServerResult serverResult = null;
            // Nothing is sent when the object and all its descendants are unchanged; the method
            // then returns false, which callers treat as not applied, but weak links are still
            // collected.
            bool isModified = IsRecordModified(dso);

            bool failed = false;
            if (isModified)
            {
                if(MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment)
                {
                    // if environment is multi version and the PartitionID property is present
                    // verify that the persisted record is assigned to a partition that is 
                    // visible by the client.

                    int partitionID = -1;
                    // A partition of -1 means the object has no PartitionID property, which skips
                    // the visibility check.
                    if (dso.Property.PropertyNames.Contains(PartitionIDField, StringComparer.OrdinalIgnoreCase))
                    {
                        partitionID = (int)dso.Property[PartitionIDField];
                    }

                    // The error depends on whether this server is the master: global or local
                    // import not allowed. Throwing here leaves the object unsent.
                    if (partitionID >= 0 && !MultiVersionEnvironmentHelper.IsClientCompatiblePartition(partitionID))
                    {
                        failed = true;
                        ThrowDataServiceException(ApplicationServerClient.IsMaster
                            ? ImportError.MVGlobalImportNotAllowed
                            : ImportError.MVLocalImportNotAllowed, null);
                    }
                }

                dso.ContextId = ImportProcessor.Context;
                serverResult = ClientServerConnection.Instance.PersistObject(dso, _currentOperator);
                _importCount++;
                // A fault in the server result rejects the record here; an exception thrown by
                // PersistObject instead propagates to the caller's catch.
                if (serverResult != null && serverResult.Fault != null)
                {
                    failed = true;
                    Reject(externalObject, serverResult);
                }
            }

            // Weak links are collected only when nothing failed: the record itself, when it
            // deferred properties and its object has an ObjectID property, plus any descendants
            // that deferred properties.
            if (!failed)
            {
                IList<ExternalObject> weakLinks = new List<ExternalObject>();
                if (externalObject.UnrecognizedProperties != null && dso.Property.Contains("ObjectID"))
                {
                    weakLinks.Add(externalObject);
                }
                FindWeakLinks(externalObject, weakLinks);
                foreach (ExternalObject weakLinkObject in weakLinks)
                {
                    if (weakLinkObject.ExternalObjectDSO != null && weakLinkObject.ExternalObjectDSO.Property.Contains("ObjectID"))
                    {
                        // Only objects with a positive ObjectID are queued, each as an Update-mode
                        // record of the same type matched on ObjectID and carrying the deferred
                        // properties, the ObjectID and the Name when present. Example: deferred
                        // Group = "Admins" on object 42 named "Card 1" queues Update {Group,
                        // ObjectID 42, Name "Card 1"}, replayed in OnCompleted.
                        int refID = (int)weakLinkObject.ExternalObjectDSO.Property["ObjectID"];
                        if (refID > 0)
                        {
                            ExternalObject pObj = new ExternalObject(weakLinkObject.TypeName, ImportMode.Update.ToString(), weakLinkObject.Culture)
                            {
                                MatchingCriteria = new PropertyNameCollection("ObjectID")
                            };
                            pObj.PropertyList.AddRange(weakLinkObject.UnrecognizedProperties);
                            pObj.PropertyList.Add(new PropertyItem("ObjectID", refID));
                            if (weakLinkObject.ExternalObjectDSO.Property.Contains("Name"))
                            {
                                pObj.PropertyList.Add(new PropertyItem("Name", weakLinkObject.ExternalObjectDSO.Property["Name"]));
                            }
                            UnresolvedWeakReferences.Add(pObj);
                        }
                    }
                }
            }
            // True only for a modified object that was sent and passed the partition check without
            // a fault.
            return isModified && !failed;
        }

        /// <summary>
        /// Determines whether [is record modified] [the specified dso].
        /// </summary>
        /// <param name="dso">
        /// The DSO.
        /// </param>
        /// <returns>
        /// True if record is modified.
        /// </returns>
        private bool IsRecordModified(IDataServiceObject dso)
        {
            // Recursive: true as soon as the object or any descendant is New, Modified or
            // MarkedForDeletion.
            bool modified = dso.State == ObjectState.New || dso.State == ObjectState.Modified
                            || dso.State == ObjectState.MarkedForDeletion;
            if (!modified)
            {
                foreach (IDataServiceObject childDSO in dso.Container)
                {
                    modified = IsRecordModified(childDSO);
                    if (modified)
                    {
                        break;
                    }
                }
            }
            return modified;
        }

        #endregion

        #region Error methods


        /// <summary>
        /// Shorthand for the overload with details, passing null details.
        /// </summary>
        internal static void ThrowDataServiceException(ImportError error, string value, ImportErrorReason reason)
        {
            ThrowDataServiceException(error, value, reason, null);
        }

        internal static void ThrowDataServiceException(ImportError error, string value, ImportErrorReason reason, string details)
        {
            // The message arguments are, in order, the value, the reason wrapped for translated
            // display, and the details.
            ThrowDataServiceException(error, new object[] { value, new TranslatedEnumValue<ImportErrorReason>(reason), details });
        }

        /// <summary>
        /// Throws the data service exception.
        /// </summary>
        /// <param name="error">
        /// The error.
        /// </param>
        /// <param name="arg1">
        /// The arg 1.
        /// </param>
        /// <param name="arg2">
        /// The arg 2.
        /// </param>
        /// <exception cref="DataServiceException">
        /// </exception>
        internal static void ThrowDataServiceException(ImportError error, object arg1, object arg2)
        {
            // Chosen when the arguments do not fit the string-plus-reason overload, for example a
            // value with a null second argument, which cannot bind to the enum parameter.
            ThrowDataServiceException(error, new[] { arg1, arg2 });
        }

        /// <summary>
        /// Throws the data service exception.
        /// </summary>
        /// <param name="error">
        /// The error.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        /// <exception cref="DataServiceException">
        /// </exception>
        internal static void ThrowDataServiceException(ImportError error, params object[] args)
        {
            // The message key is "ImportError_" plus the enum name, e.g. InvalidType gives
            // "ImportError_InvalidType". Every overload ends here and always throws, so a caller
            // never continues past the call.
            throw new DataServiceException("ImportError_" + error.ToString(), typeof(ImportProcessor), args);
        }



        /// <summary>
        /// Copy problem information to a the import result object
        /// </summary>
        /// <param name="status">Import status</param>
        /// <param name="isError">Flag to determine whether the message is an error or not.</param>
        /// <param name="message">Problem description</param>
        private void OnCancel(ImportResultStatus status, bool isError, string message)
        {
            // The status is overwritten even if one was set before; StopImport makes a later
            // report interrupt the import, and a non-null message forces that report on the next
            // RaiseProgressEvent.
            if (_importResult != null)
            {
                _importResult.Status = status;
            }
            _eventArgs.StopImport = true;
            _eventArgs.IsError = isError;
            _eventArgs.Message = message;
        }

        /// <summary>
        /// Copy problem information to a the import result object
        /// </summary>
        /// <param name="status">Import status</param>
        /// <param name="except">Exception Thrown</param>
        private void OnCancel(ImportResultStatus status, Exception except)
        {
            // FatalError makes IsFailed true; a null exception gives a cancel without error or
            // message, as used when the parse is interrupted.
            _eventArgs.FatalError = except;
            OnCancel(status, except != null, except != null ? except.Message : null);
        }


        #endregion

        #region error logging methods

        /// <summary>Retrieves error log file</summary>
        private XmlWriter ErrorLogWriter
        {
            get
            {
                // Created on the first rejection only. Output goes to the result's write-only
                // error log stream and, through ForkedStream, into _lastRejectedRecord, so Reject
                // can capture the exact XML written for one record.
                if (_errorLogWriter == null)
                {
                    // Tee the error log to collect the original stream.
                    Stream errorLogWriteStream = _importResult.GetErrorLogStreamWriteOnly();
                    Stream teeStream = new ForkedStream(errorLogWriteStream, _lastRejectedRecord);
                    _errorLogWriter = XmlWriter.Create(teeStream, _defaultSettings);
                }
                return _errorLogWriter;
            }
        }

        /// <summary>Adds an error record</summary>
        /// <param name="externalObject">Object with error</param>
        /// <param name="sr">ServerResult object</param>
        private void Reject(ExternalObject externalObject, ServerResult sr)
        {
            // Prefers the fault's ToString text and, with an inner exception, adds that message,
            // worded differently for database exceptions. When ToString is empty the fault message
            // is used; when that is null too, nothing is logged or counted.
            if (!string.IsNullOrEmpty(sr.Fault.ToString()))
            {
                string message = sr.Fault.ToString();
                if (sr.Exception != null && sr.Exception.InnerException != null)
                {
                    if (sr.Exception.InnerException is DbException)
                    {
                        // Combo exception message: Host exception + DB exception
                        message = string.Format(Resources.ImportError_DbException, message, sr.Exception.InnerException.Message);
                    }
                    else
                    {
                        // Combo exception message: Host + converted exception
                        message = string.Format(Resources.ImportError_InternalException, message, sr.Exception.InnerException.GetType().Name, sr.Exception.InnerException.Message);
                    }
                }
                Reject(externalObject, message);
            }
            else if (sr.Fault.Message != null)
            {
                Reject(externalObject, sr.Fault.Message);
            }
        }

        /// <summary>Adds an error record</summary>
        /// <param name="externalObject">Object with error</param>
        /// <param name="except">Exception to use as error description</param>
        private void Reject(ExternalObject externalObject, DataServiceException except)
        {
            // The fault message stands in when the exception message is empty.
            string message = except.Message;
            if (_trace.TraceWarning)
            {
                Trace.WriteLine
                (
                    string.Format
                    (
                        "Warning: Import processor '{0}'; record rejected: {1}",
                        ProcessorName,
                        except
                    )
                );
            }



            if (string.IsNullOrEmpty(message))
            {
                message = except.Fault.Message;
            }
            Reject(externalObject, message);
        }

        /// <summary>Adds an error record</summary>
        /// <param name="externalObject">Object with error</param>
        /// <param name="message">Error message</param>
        private void Reject(ExternalObject externalObject, string message)
        {
            // Writes an ImportError element holding the ErrorMessage and, for a known record, a
            // RejectedRecord element with a comment and the record's XML, then counts the
            // rejection on the result; a null record, used for stream-level failures, logs only
            // the message.
            _eventArgs.RejectedRecords++;
            _eventArgs.Message = message;
            _eventArgs.IsError = true;
            ErrorLogWriter.WriteStartElement("ImportError");
            ErrorLogWriter.WriteStartElement("ErrorMessage");
            ErrorLogWriter.WriteValue(message);
            ErrorLogWriter.WriteEndElement();
            if (externalObject != null)
            {
                ErrorLogWriter.WriteStartElement("RejectedRecord");
                ErrorLogWriter.WriteComment("Original Data");
                // Flushing first pushes earlier buffered XML out before the capture stream is
                // truncated, and flushing after the record leaves exactly that record's XML in
                // _lastRejectedRecord, decoded as UTF-8 for the progress event.
                ErrorLogWriter.Flush();
                _lastRejectedRecord.SetLength(0);
                Reject(externalObject);
                ErrorLogWriter.Flush();
                _eventArgs.LastRejectedRecord = new UTF8Encoding().GetString(_lastRejectedRecord.ToArray());
                ErrorLogWriter.WriteEndElement();
            }
            ErrorLogWriter.WriteEndElement();
            ErrorLogWriter.Flush();
            _importResult.NoOfRecordsRejected++;
            // The error flag and message set above force this report.
            RaiseProgressEvent();
        }

        /// <summary>Adds an external object as a part of error description</summary>
        /// <param name="externalObject">The record to describe</param>
        private void Reject(ExternalObject externalObject)
        {
            // Rebuilds the record as XML: an element named after TypeName with its mode as an
            // attribute, one element per property with null written as empty text, and child
            // records nested recursively.
            ErrorLogWriter.WriteStartElement(externalObject.TypeName);
            ErrorLogWriter.WriteAttributeString
            (
                "ImportMode",
                externalObject.Mode.ToString()
            );
            foreach (PropertyItem prop in externalObject.PropertyList)
            {
                ErrorLogWriter.WriteStartElement(prop.ItemName);
                ErrorLogWriter.WriteValue(prop.ItemValue ?? "");
                ErrorLogWriter.WriteEndElement();
            }
            foreach (ExternalObject child in externalObject.ChildList)
            {
                Reject(child);
            }
            ErrorLogWriter.WriteEndElement();
        }

        /// <summary>
        /// Depth-first collection, in child-list order, of the descendants of eo (not eo itself)
        /// that carry unrecognized properties.
        /// </summary>
        private void FindWeakLinks(ExternalObject eo, IList<ExternalObject> weakLinks)
        {
            if (eo != null && weakLinks != null)
            {
                foreach (ExternalObject e in eo.ChildList)
                {
                    if (e.UnrecognizedProperties != null)
                    {
                        weakLinks.Add(e);
                    }
                    if (e.ChildList != null && e.ChildList.Count > 0)
                    {
                        FindWeakLinks(e, weakLinks);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region class

        /// <summary>Contains information about the import process</summary>
        [DataContract(Namespace="LanneDex.CrossFire.Common.ClientInterfaceLayer")]
        internal class ProgressArgs : EventArgs, IImportProgressArgs, ICloneable
        {
            #region attributes
            /// <summary>
            /// Every field is a DataMember so the admin-console Notify call can carry a snapshot;
            /// Clone is a shallow MemberwiseClone, so the snapshot shares the FatalError exception
            /// object with the live instance.
            /// </summary>
            [DataMember]
            private bool _isCompleted;
            [DataMember]
            private bool _stopImport;
            [DataMember]
            private int _parsedRecords;
            [DataMember]
            private int _insertedRecords;
            [DataMember]
            private int _updatedRecords;
            [DataMember]
            private int _deletedRecords;
            [DataMember]
            private int _rejectedRecords;
            [DataMember]
            private bool _isError;
            [DataMember]
            private Exception _except;
            [DataMember]
            private string _message;
            [DataMember]
            private string _lastRejectedRecord;



            #endregion

            #region constructors
            /// <summary>
            /// Required for cloning.
            /// </summary>
            internal ProgressArgs()
            {
            }

            /// <summary>
            /// Parameterized constructor.
            /// </summary>
            /// <param name="isCompleted">True if import process is complete.</param>
            /// <param name="isError">True if parameter indicates an error during import process.</param>
            /// <param name="errorMesage">The message of the error state.</param>
            public ProgressArgs(bool isCompleted, bool isError, string errorMesage)
            {
                _isCompleted = isCompleted;
                _message = errorMesage;
                _isCompleted = true;
                // IsError is also true whenever a non-empty message is given.
                _isError = isError || !string.IsNullOrEmpty(errorMesage);
            }
            #endregion

            public object Clone()
            {
                return MemberwiseClone();
            }

            public bool IsCompleted
            {
                get { return _isCompleted; }
                internal protected set { _isCompleted = value; }
            }

            public bool IsFailed
            {
                // Failed means OnCancel recorded a fatal exception, which is narrower than
                // IsError, set by every rejection.
                get { return FatalError != null; }
            }

            public bool StopImport
            {
                get { return _stopImport; }
                // The public setter lets a progress handler request a stop; RaiseProgressEvent
                // checks it after the handlers return.
                set { _stopImport = value; }
            }

            public int ParsedRecords
            {
                get { return _parsedRecords; }
                internal set { _parsedRecords = value; }
            }

            public int InsertedRecords
            {
                get { return _insertedRecords; }
                internal set { _insertedRecords = value; }
            }

            public int UpdatedRecords
            {
                get { return _updatedRecords; }
                internal set { _updatedRecords = value; }
            }

            public int DeletedRecords
            {
                get { return _deletedRecords; }
                internal set { _deletedRecords = value; }
            }

            public int RejectedRecords
            {
                get { return _rejectedRecords; }
                internal set { _rejectedRecords = value; }
            }

            public bool IsError
            {
                get { return _isError; }
                internal set { _isError = value; }
            }

            public Exception FatalError
            {
                get { return _except; }
                set { _except = value; }
            }

            public string Message
            {
                get { return _message; }
                internal set { _message = value; }
            }

            public string LastRejectedRecord
            {
                get { return _lastRejectedRecord; }
                internal set { _lastRejectedRecord = value; }
            }

            /// <summary>
            /// Resets only per-report values; the counters and the stop, completion and fatal-error
            /// state last for the whole run.
            /// </summary>
            internal void Clean()
            {
                IsError = false;
                Message = null;
                LastRejectedRecord = null;
            }
        }
        #endregion

        /// <summary>
        /// Ignores Close, so wrapper and parser cleanup cannot close the caller's stream.
        /// </summary>
        private class ProtectedStream : FilteredInputStream
        {
            internal ProtectedStream(Stream stream)
                : base(stream)
            {
            }

            public override void Close()
            {
            }
        }

        /// <summary>
        /// Read-only view of one imported record, used to evaluate template queries.
        /// </summary>
        private class PropertyBag : IPropertyBag
        {
            private ExternalObject _externalObject;
            private IImportContext _context;
            internal PropertyBag(ExternalObject externalObject, IImportContext context)
            {
                _externalObject = externalObject;
                _context = context;
            }

            public string PropertyBagName
            {
                get { return _externalObject.PropertyBagName; }
            }

            public object GetValue(string propertyName)
            {
                object value = _externalObject.GetValue(propertyName);

                // Lookup-ID properties are passed through ReverseLookup, so the query compares
                // stored object IDs rather than the raw imported text; other values are returned
                // as the record holds them.
                LookUpIDAttribute lookupAttr = _context.FindLookupIDAttribute(_externalObject.TargetType, propertyName);
                if (lookupAttr != null)
                {
                    value = _context.ReverseLookup(lookupAttr, _externalObject, value);
                }
                return value;
            }
        }
    }
}
