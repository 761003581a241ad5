using System;
using LanneDex.Shared.LdapImport.Api;
using System.Globalization;
using System.Threading;

namespace LanneDex.Shared.LdapImport.Simulator
{
    /// <summary>
    /// Simulated scan server for testing the importer. Connect must come before StartScan and
    /// StopScan, and a scan runs on its own thread, one at a time.
    /// </summary>
    public class LdapImportSimulator : ILdapImportServer
    {
        bool _connected = false;
        CultureInfo _cultureInfo;
        public CultureInfo CultureInfo
        {
            get { return _cultureInfo; }
            set { _cultureInfo = value; }
        }
        /// <summary>
        /// Parameterless constructor kept private, so callers and Activator.CreateInstance in the
        /// factory must pass a CultureInfo.
        /// </summary>
        private LdapImportSimulator() : base()
        {
            _status = ImportScanStatus.Initialized;
        }
        public LdapImportSimulator(CultureInfo cultureInfo)
        {
            _cultureInfo = cultureInfo;
            _status = ImportScanStatus.Initialized;
        }
        #region Interface functions ILdapImportSever
        public void Connect()
        {
            // A second Connect throws instead of being ignored, so callers that connect twice fail
            // here the same way they would against the real server.
            if (_connected)
            {
                //Already connected
                throw new LdapApiException("Already connected, cannot connect again");
            }
            else
            {
                //just pretend and do nothing
                _connected = true;
                _status = ImportScanStatus.Connected;
            }
        }
        public void Disconnect()
        {
            //just pretend and do nothing
            _connected = false;
            _status = ImportScanStatus.Disconnected;
        }
        public ImportScanStatus CheckStatus()
        {
            return _status;
        }
        public void StartScan()
        {
            if (!_connected)
            {
                // Server not yet connected
                throw new LdapApiException("Not connected yet");
            }
            //first see if the scanning thread is running, should not be, then start it
            if (_scanningThread == null || _scanningThread.ThreadState == ThreadState.Stopped)
            {
                // Status is set to Running before the thread starts, so a CheckStatus right after
                // StartScan never sees Connected from before the scan.
                _status = ImportScanStatus.Running;
                if (_config == null)
                {
                    _config = _newConfig;
                }
                _scanningThread = new Thread(Scanning);
                _scanningThread.Start();
                Thread.Sleep(100); // just to be on the safe side the thread, if running, will have time to modify the
                // status before control is returned to the calling function
            }
            else
            {
                //Scanning thread already running
                throw new LdapApiException("Thread already running");
            }
        }
        public void StopScan()
        {
            if (!_connected)
            {
                throw new LdapApiException("Not connected yet");
            }
            // Only a thread that is running or sleeping is aborted. Unstarted or already stopped
            // threads fall to the exception below.
            if (_scanningThread != null && (_scanningThread.ThreadState == ThreadState.Running || _scanningThread.ThreadState == ThreadState.WaitSleepJoin))
            {
                _scanningThread.Abort();
                //wait a bit to get into a better state..
                Thread.Sleep(300);
                // Status only becomes Connected here if the thread finished within the 300 ms
                // wait. Otherwise the thread's own abort handler sets it.
                if (_scanningThread.ThreadState == ThreadState.Stopped)
                {
                    _status = ImportScanStatus.Connected;
                }
                //A stopped ldap scan will result in the Scan Thread doing a callback, don't do it here
            }
            else
            {
                //Cannot abort scanning thread which is already stopped or not yet started
                throw new LdapApiException("Thread already stopped or not running");
            }
            // Should there be a new configuration object ready it should update the current one
            if (_newConfig != null && !_newConfig.Equals(_config))
            {
                _config = _newConfig;
            }
        }
        /// <summary>
        /// The getter returns the pending configuration, not the one in use. CurrentConfiguration
        /// gives the active one.
        /// </summary>
        public LdapImportServerConfig Configuration
        {
            set { _newConfig = value; }
            get { return _newConfig; }
        }
        public LdapImportServerConfig CurrentConfiguration
        {
            get { return _config; }
        }
        public void UpdateConfiguration()
        {
            // If the scanning thread is running it may use the new configuration whene starting to scan
            // else, update the current configuration from the new one
            if (_status != ImportScanStatus.Running)
            {
                if (_newConfig != null && !_newConfig.Equals(_config))
                {
                    _config = _newConfig;
                }
            }
        }
        /// <summary>
        /// Inherited from general Interface ILdapImportServer
        /// </summary>
        public void ResetToFullScan()
        {
            // Called by GUI to tell the scan function to send a complete scan of the LDAP.
            // Use since last reset
            _resetToFullScan = true;
        }
        /// <summary>
        /// Inherited from general Interface ILdapImportServer
        /// </summary>
        /// <param name="resetTime">Time stamp of the incoming notification</param>
        public void ResetToFullScan(DateTime resetTime)
        {
            // With no full scan recorded, no reset is ever triggered. In the code shown nothing
            // sets _lastFullScanTimestamp, so this overload never resets.
            if (_lastFullScanTimestamp != null)
            {
                // Only notifications newer than the last full scan request a reset. Older or equal
                // timestamps are ignored.
                if (resetTime > _lastFullScanTimestamp)
                {
                    ResetToFullScan();
                }
            }
        }
        #endregion
        private ImportScanStatus _status = ImportScanStatus.NotInitialized;
        private LdapImportServerConfig _config;
        private LdapImportServerConfig _newConfig;
        private Thread _scanningThread;
        private bool _resetToFullScan = false;
        private DateTime? _lastFullScanTimestamp = null;
        #region events invokated by the LDAP Se
        private EventHandler<ScanStoppedEventArgs> _scanStopped;
        /// <summary>
        /// Event to be triggered if the Ldap Search is completed. Only relevant for full scan.
        /// </summary>
        public event EventHandler<ScanStoppedEventArgs> ScanStopped
        {
            add { this._scanStopped += value; }
            remove { this._scanStopped -= value; }
        }
        private EventHandler<ScanErrorEventArgs> _scanError;
        /// <summary>
        /// Event to be triggered if the LDAP search return any errors. For instance a communication
        /// failure or a large search base configuration. 
        /// </summary>
        public event EventHandler<ScanErrorEventArgs> ScanErrorReported
        {
            add { this._scanError += value; }
            remove { this._scanError -= value; }
        }
        private EventHandler<ImportEventArgs> _recordChanged;
        /// <summary>
        /// Event invoked to report a record from the LDAP scan. 
        /// The RecordChanged event is invoked on every record that is to be imported.
        /// </summary>
        public event EventHandler<ImportEventArgs> RecordChanged
        {
            add { this._recordChanged += value; }
            remove { this._recordChanged -= value; }
        }
        #endregion events
        /// <summary>
        /// Odd card numbers give Set records and even ones give Delete, so a 40-record scan
        /// starting at 1001 alternates Set, Delete, Set and so on.
        /// </summary>
        private static RecordToTransfer GenerateFakeRecord(LdapSchema schema, int iCardNumber)
        {
            RecordToTransfer record;
            if ((iCardNumber % 2) == 0)
            {
                // create a delete operation
                record = new RecordToTransfer(Operation.Delete, Operation.Delete);
            }
            else
            {
                // create a set opeartion
                record = new RecordToTransfer(Operation.Set, Operation.Set);
            }
            // Attributes whose datatype matches no branch, such as Unknown, are left out of the
            // record.
            foreach (string s in schema.Keys)
            {
                LdapAttribute attri = schema.FindAttribute(s);
                if (attri != null)
                {
                    // Clearance list names are matched first, so they get fixed values even though
                    // the schema declares them as String.
                    if (s.CompareTo("ClearanceToAddList") == 0)
                    {
                        record.AddField(s, new string[3] { "c1", "c2", "c3" });
                    }
                    else if (s.CompareTo("ClearanceToRemoveList") == 0)
                    {
                        record.AddField(s, "$All-Clearances");
                    }
                    else if (attri.LdapDatatype == LdapDatatype.String)
                    {
                        // Non-ASCII characters are appended to test how the importer handles
                        // encoding. For example, FirstName with card 1001 becomes
                        // "FirstNameÈËèî1001".
                        record.AddField(s, s + "ÈËèî" + iCardNumber.ToString(CultureInfo.InvariantCulture));
                    }
                    else if (attri.LdapDatatype == LdapDatatype.Integer || attri.LdapDatatype == LdapDatatype.Binary)
                    {
                        record.AddField(s, iCardNumber.ToString(CultureInfo.InvariantCulture));
                    }
                    else if (attri.LdapDatatype == LdapDatatype.Boolean)
                    {
                        record.AddField(s, "true");
                    }
                    else if (attri.LdapDatatype == LdapDatatype.DateTime)
                    {
                        record.AddField(s, "01/01/2008");
                    }
                }
            }
            return record;
        }
        /// <summary>
        /// Scan thread body. Status returns to Connected, and ScanStopped is raised after both a
        /// normal finish and an abort.
        /// </summary>
        public void Scanning()
        {
            try
            {
                // From here on, scanType is first a scan kind and then the record count. A pending
                // full-scan reset gives kind 3 and 40 records; otherwise kind 2 gives 1 record.
                // Kind 1, the error sequence, is never reached with the values set here.
                int scanType = 2;
                // Will possible generate a delay, testing the underlying stop scan mechanism
                System.Threading.Thread.Sleep(300);

                if (_resetToFullScan)
                {
                    scanType = 3;
                    // The reset flag is consumed, so only the next scan is a full one.
                    _resetToFullScan = false;
                }
                if (scanType == 1)
                {
                    // Type one or error test type, reports a sequence of errors through the ScanErrorReported event
                    if (_scanError != null)
                    {
                        // The same args object is reused for all four errors, so handlers must
                        // copy any values they want to keep.
                        ScanErrorEventArgs args = new ScanErrorEventArgs();
                        args.ErrorCode = ScanErrorCode.CommLossNoServer;
                        args.ErrorString = "CommLossNoServer Error Code String";
                        _scanError(this, args);
                        args.ErrorCode = ScanErrorCode.CommLossBadSearchConfig;
                        args.ErrorString = "CommLossBadSearchConfig Error Code String";
                        _scanError(this, args);
                        args.ErrorCode = ScanErrorCode.OtherLdapError;
                        args.ErrorString = "Other Error Code String";
                        _scanError(this, args);
                        args.ErrorCode = ScanErrorCode.CommRestore;
                        args.ErrorString = "CommRestore Error Code String";
                        _scanError(this, args);
                        scanType = 0;
                    }
                }
                else if (scanType == 3)
                {
                    scanType = 40;
                    // Type 3, a scan return 40 records
                }
                else
                {
                    scanType = 1;
                    // Type 0 or 2, a scan returning a single record
                }
                var startTime = Environment.TickCount;
                int recordsProcessed = 0;
                //This for-loop sends events to the Importer about generated records.
                for (int j = 0; j < scanType; j++)
                {
                    // Card numbers start at 1001, so the single-record scan gives card 1001, which
                    // is a Set record. This throws NullReferenceException if no configuration has
                    // been set yet.
                    RecordToTransfer record = GenerateFakeRecord(_config.TheLdapSchema, j + 1001);

                    if (_recordChanged != null)
                    {
                        ImportEventArgs args = new ImportEventArgs();
                        //Set to unknown in order to be able to check later on what "_recordChanged" did with the 
                        //data.
                        args.ImportStatus = ImportResult.Unknown;
                        args.Record = record;
                        _recordChanged(this, args);
                    }
                }
                var endTime = Environment.TickCount;
                // This holds elapsed ticks in milliseconds, not a record count.
                recordsProcessed = endTime - startTime;
            }
            #region Thread abort exception thrown
            catch (ThreadAbortException)
            {
                // Send a message telling any sinks that the scanning has been stopped based on thread aborting
                _status = ImportScanStatus.Connected;
                // An abort is reported as OtherLdapError. The ThreadAbortException is rethrown
                // when the catch ends, so the code after the try block is skipped on abort.
                if (_scanError != null)
                {
                    ScanErrorEventArgs returnArgs = new ScanErrorEventArgs();
                    returnArgs.ErrorCode = ScanErrorCode.OtherLdapError;
                    returnArgs.ErrorString = "Scan is forced to stop";
                    _scanError(this, returnArgs);
                }
            }
            #endregion
            // Reached only when the scan finishes normally.
            _status = ImportScanStatus.Connected;

            if (_scanStopped != null)
            {
                ScanStoppedEventArgs returnArgs = new ScanStoppedEventArgs();
                returnArgs.StoppedWithError = false;
                _scanStopped(this, returnArgs);
            }

        }
    }
    // This class handles the ScanStopped event coming from an LdapAdapter object
    public class HandleScanStopped
    {
        public void Subscribe(ILdapImportServer ldapImportServer)
        {
            if (ldapImportServer != null)
                ldapImportServer.ScanStopped += ScanIsStopped;
        }
        private void ScanIsStopped(object theLdapImportServer, EventArgs evt)
        {
        }
    }
    public class HandleScanError
    {
        public void Subscribe(ILdapImportServer ldapImportServer)
        {
            ldapImportServer.ScanErrorReported += ScanReportsError;
        }
        /// <summary>
        /// Overwrites the code on the shared args object that the simulator reuses between raises.
        /// </summary>
        private void ScanReportsError(object theLdapImportServer, EventArgs evt)
        {
            ((ScanErrorEventArgs)evt).ErrorCode = ScanErrorCode.OtherLdapError;
        }
    }
    /// <summary>
    /// Event sink for ImportResult events coming from an atomic LDAP scan adapter
    /// </summary>
    public class HandleRecordChanged
    {
        public void Subscribe(ILdapImportServer ldapImportServer)
        {
            ldapImportServer.RecordChanged += ScanReportRecordChange;
        }
        /// <summary>
        /// Event triggered when a record is to be imported. Marks the incoming record as imported.
        /// </summary>
        /// <param name="theLdapImportServer">Identification of the calling LDAP instance</param>
        private void ScanReportRecordChange(object theLdapImportServer, EventArgs evt)
        {
            ((ImportEventArgs)evt).ImportStatus = ImportResult.FinishedImport;
        }
    }
}
