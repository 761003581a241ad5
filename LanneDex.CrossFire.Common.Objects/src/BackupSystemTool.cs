/*
 * Defines a persisted data-service object for a system database backup job, built from a
 * comma-separated list of database names in DatabaseToBackup. BackupName, FileName, BackupFileName
 * and FilePath derive per-database names and paths from that list, from system variables, and from
 * one shared stamp in _datetime. BackupName and FileName set the stamp when it is empty, and
 * Validate clears it after a backup, so names read within one run agree. When Validate runs with
 * Operation 1, it checks the folder, creates the server-side configuration database manager by
 * type name, and waits once if another task is busy. It then calls DbBackup and stores the
 * produced names, journaling each failure and rethrowing it as a DataServiceException. Initialize
 * fills the task status, last error, provider and data source shown by the read-only properties.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Diagnostics;
using System.IO;

using TORLEVO.Enterprise.Common.Services;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System.Threading;
using System.Data.SqlClient;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <description>BackupSystemTool</description>
    [Guid("2043b03b-4786-4850-8c0a-18170738af88")]
    [PersistentClass( "BackupSystemTool", false ), ClassDescription(typeof(BackupSystemTool), "BackupSystemToolDescription"), DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public class BackupSystemTool : DataServiceObject, IBackupSystemTool
    {
        /// <summary>
        /// Gates the Trace.WriteLine calls below: info-level for deletes and journaling failures,
        /// error-level for backup failures.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("BackupSystemTool Data Service Object", "BackupSystemTool Trace Switch");

        /// <summary>
        /// Server class name passed to ServiceRequest when the journal's own volume management task
        /// status is queried in IsTaskAlreadyRunning.
        /// </summary>
        private const string JOURNAL_TASKS_CLASS_NAME = "TORLEVO.Enterprise.Server.Journal.VolumeManagementTasks";
        /// <summary>
        /// Only a job whose Name equals this value also checks the journal volume management task
        /// before backing up.
        /// </summary>
        private const string ACVSU_JOURNAL = "ACVSUJournal";

        /// <summary>
        /// Property to detect whether the object has been disposed.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Selects the Validate branch; only the value 1 triggers a backup, and any other value
        /// makes Validate do nothing.
        /// </summary>
        [DataMember]
        private int _operation;

        /// <summary>
        /// Stamp shared by BackupName and FileName. It is either the fixed zero string or
        /// DateTime.Now.Ticks as text, and once set it stays until Validate clears it after a
        /// backup.
        /// </summary>
        [DataMember]
        private string _datetime;

        /// <summary>
        /// Backing field for Method; JournalBackupOperation reads it to choose the journal change
        /// code.
        /// </summary>
        [DataMember]
        private DatabaseBackupMethod _method;

        public BackupSystemTool()
        {
        }

        /// <summary>
        /// Plain accessor over _operation with no validation; callers set it before Validate to
        /// choose the branch.
        /// </summary>
        public int Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        [UserSelectable(UserSelectableParams.Draggable | UserSelectableParams.Sortable)]
        public string BackupName
        {
            get
            {
                // Stays false when the system variable is missing or its value cannot be
                // converted, which gives a fresh timestamp per backup.
                bool detailedBackup = false;
                IDataServiceObject systemVariable = SystemVariables.GetSystemVariable("SystemBackup", "CreateNewFileForEachBackup");
                if (systemVariable != null)
                {
                    try
                    {
                        object obj = systemVariable.Property["ValueObject"];
                        // The flag is the negation of CreateNewFileForEachBackup, so a stored
                        // false selects the fixed stamp below.
                        detailedBackup = !Convert.ToBoolean(obj);
                    }
                    catch
                    {
                    }
                }
                if (detailedBackup)
                {
                    // A fixed stamp makes every run produce the same backup names. It also
                    // overwrites any tick stamp already held in _datetime.
                    _datetime = "000000000000000000";

                }
                else if (_datetime == null || _datetime.Length == 0)
                {

                    // The stamp is created only when empty, so later reads of BackupName, FileName
                    // or BackupFileName in the same run reuse it until Validate clears it.
                    StringBuilder date = new StringBuilder();
                    DateTime d = DateTime.Now;
                    date.Append(d.Ticks);
                    _datetime = date.ToString();
                }
                StringBuilder backupName=new StringBuilder();
                // An empty DatabaseToBackup splits into one empty entry, so the result is " Full
                // Backup " plus the stamp rather than an empty string.
                string[] tempBackupName = DatabaseToBackup.Split(Delimiter);

                for (int d = 0; d < tempBackupName.Length; ++d)
                {
                    // Example: databases "A,B" with stamp T give "A Full Backup T,B Full Backup T"
                    // once the trailing comma is trimmed below.
                    backupName.Append(tempBackupName[d] + " Full" + " Backup" + " " + _datetime + Delimiter);
                }
                // TrimEnd strips only trailing commas, which removes the delimiter appended after
                // the last entry.
                return backupName.ToString().TrimEnd(Delimiter);                
            }
        }

        [UserSelectable(UserSelectableParams.Draggable | UserSelectableParams.Sortable)]
        public string BackupFileName
        {
            get
            {
                StringBuilder file = new StringBuilder();
                // Reading FileName here may itself set the shared stamp, so BackupFileName and
                // FileName stay in step.
                string[] tempBackupName = FileName.Split(Delimiter);
                for (int d = 0; d < tempBackupName.Length; ++d)
                {
                    // Example: FilePath "D:\Backups\" and FileName "A_T.bak,B_T.bak" give
                    // "D:\Backups\A_T.bak,D:\Backups\B_T.bak". With an empty FilePath the bare
                    // file names are returned.
                    file.Append(FilePath + tempBackupName[d] + Delimiter);
                }
                return file.ToString().TrimEnd(Delimiter);

            }
        }

        [UserSelectable(UserSelectableParams.Draggable | UserSelectableParams.Sortable)]
        public string FileName
        {
            get
            {
                // Same rule as in BackupName: a missing or unreadable CreateNewFileForEachBackup
                // leaves this false and a tick stamp is used.
                bool oneFilePerBackup = false;
                IDataServiceObject systemVariable = SystemVariables.GetSystemVariable("SystemBackup", "CreateNewFileForEachBackup");
                if (systemVariable != null)
                {
                    try
                    {
                        object obj = systemVariable.Property["ValueObject"];
                        oneFilePerBackup = !Convert.ToBoolean(obj);
                    }
                    catch
                    {
                    }
                }
                if (oneFilePerBackup)
                {
                    _datetime = "000000000000000000";
                   
                }
                else if (_datetime == null || _datetime.Length == 0)
                {

                    StringBuilder datetime = new StringBuilder();
                    
                    DateTime d = DateTime.Now;
                    datetime.Append(d.Ticks);
                    _datetime = datetime.ToString();
                }
                StringBuilder fileName = new StringBuilder();
                string[] file = DatabaseToBackup.Split(Delimiter);
                for (int d = 0; d < file.Length; ++d)
                {
                  
                    // Each database gets "<name>_<stamp>.bak"; for example "A,B" with stamp T
                    // becomes "A_T.bak,B_T.bak".
                    fileName.Append(String.Format("{0}_{1}.bak",file[d],_datetime) + Delimiter);
                }

                return fileName.ToString().TrimEnd(Delimiter);

            }
        }

        [UserSelectable(UserSelectableParams.Draggable | UserSelectableParams.Sortable)]
        public string FilePath
        {
            get
            {
                StringBuilder path = new StringBuilder();
                // Stays empty when the variable is missing, its value cannot be converted, or it
                // holds an empty string. The other properties then use bare file names, and
                // Validate skips the directory check.
                string systemPath = "";

                IDataServiceObject systemVariable = SystemVariables.GetSystemVariable("SystemBackup", "SystemDatabaseBackupPath");

                if (systemVariable != null)
                {
                    try
                    {
                        object obj = systemVariable.Property["ValueObject"];
                        systemPath = Convert.ToString(obj);
                    }
                    catch
                    {
                        //Default to Empty System Path
                    }
                    if (systemPath.Length > 0)
                    {
                        path.Append(systemPath);
                        // Ensures exactly one trailing backslash so BackupFileName can concatenate
                        // the file name directly; "D:\Backups" becomes "D:\Backups\".
                        if (!systemPath.EndsWith(@"\"))
                        {
                            path.Append(@"\");
                        }
                    }
                }

                return path.ToString();

            }
        }



        [DataMember]
        [UserSelectable(UserSelectableParams.Draggable | UserSelectableParams.Sortable)]
        public DatabaseBackupMethod Method
        {
            get { return _method; }
            set { _method = value; }
        }

        /// <summary>
        /// Always a comma, used both to split DatabaseToBackup and to join the derived name lists.
        /// </summary>
        public char Delimiter
        {
            get { return ','; }
        }
        /// <summary>
        /// Shows the job by its persisted Name, which is an empty string when unset.
        /// </summary>
        public override String ToString()
        {
            return Name;
        }
        #region DataServiceObject implementation

        /// <summary>
        /// Delete - provides an object - specific mechanism for deletion. 
        /// This performs the main delete operation.  By separating this out, it allows for Role overwriting.
        /// </summary>
        protected override void Delete()
        {
            // Logs the ObjectID at info level before the base class performs the actual deletion.
            if (_trace.TraceInfo)
            {
                Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Deleting BackupSystemTool Object ID : ({0})", ObjectID));
            }
            base.Delete();
        }

        /// <summary>
        /// Validate - Implements the validation for the Backup Tool object.
        /// DO NOT REMOVE OR COMMENT OUT!
        /// </summary>
        protected override void Validate()
        {
            // Only case 1 exists; any other Operation value passes validation with no checks at
            // all.
            switch (Operation)
            {
                case 1: //Create 
                    try
                    {
                        // check if file path is in the obvious wrong state
                        if (FilePath != "" && !Directory.Exists(FilePath))
                        {
                            // Thrown inside the try, so the DirectoryNotFoundException handler
                            // below journals it and rethrows it with the bad-directory message
                            // key.
                            throw new DirectoryNotFoundException();
                        }
                        // The server type is resolved by name at runtime. A null result means the
                        // manager cannot be loaded in this process, so no backup is attempted.
                        Type tServerType = TypeManager.Instance["LanneDex.CrossFire.Server.LogDbManagement.ConfigurationDbManager"];
                        if (tServerType == null)
                        {
                            // Journal
                            JournalBackupOperation(Operation, false, "BackupSystemToolInvoking");
                            // This exception is raised inside the try, so the DataServiceException
                            // handler below also catches it, journals again and rethrows with the
                            // BackupSystemToolBackup key.
                            DataServiceException dsbre = new DataServiceException("BackupSystemToolInvoking", this.ClassType);
                            dsbre.ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError;
                            throw dsbre;
                        }
                        // InvokeMember with CreateInstance and a null name runs the type's
                        // parameterless constructor, public or not. The same pattern is used in
                        // Initialize.
                        IConfigurationDbManager serverObject = (IConfigurationDbManager)tServerType.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, null, null, CultureInfo.InvariantCulture);
                        if (null != serverObject)
                        {
							// One retry only: if a task is busy, the thread blocks for 30 seconds
							// and then checks once more.
							if (IsTaskAlreadyRunning(serverObject))
                            {
                                Thread.Sleep(30 * 1000); // sleep
                            }
                            // check again whether tasks are still running
                            if (IsTaskAlreadyRunning(serverObject))
                            {
                                // A still-busy system is journaled as a failure, but Validate
                                // returns normally instead of throwing, so the caller sees no
                                // validation error.
                                Trace.WriteLine(String.Format("Unable to perform system backup of database(s) {0} due to another system backup or volume management task running at the same time.", this.DatabaseToBackup));
                                // Journal
                                JournalBackupOperation(Operation, false, "BackupSystemToolInvoking");
                                return;
                            }

                            // The same names are read here and again below, so the shared stamp
                            // must not change between these reads.
                            serverObject.DbBackup(Name, DatabaseToBackup, BackupName, BackupFileName, 0, GUID, ObjectID, (int)Method, FilePath);
                            // FileName and BackupName are read before the stamp is cleared, so
                            // they match the backup just written.
                            DestinationFolder = FileName;
                            CommandLine = BackupName;
                            // Emptying the stamp makes the next read of BackupName or FileName
                            // generate new ticks, unless the fixed-stamp setting applies.
                            _datetime = "";
                        }

                    }
                    catch (TypeLoadException)
                    {
                        // Journal
                        JournalBackupOperation(Operation, false, "BackupSystemToolInvoking");
                        DataServiceException dsbre = new DataServiceException("BackupSystemToolInvoking", this.ClassType);
                        dsbre.ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError;
						throw dsbre;
                    }
                    catch (TargetInvocationException)
                    {
                        // Journal
                        JournalBackupOperation(Operation, false, "BackupSystemToolInvoking");
                        DataServiceException dsbre = new DataServiceException("BackupSystemToolInvoking", this.ClassType);
                        dsbre.ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError;
                        throw dsbre;
                    }
                    catch (MessageManagementException e)
                    {
                        if (_trace.TraceError)
                        {
                            Trace.WriteLine("Database Backup Fail - " + e.Message, "BackupSystemTool");
                        }
                        // Journal
                        string errorMessage;
                        // An inner SqlException is reported as an invalid or missing backup
                        // directory; any other inner exception type gets the generic backup
                        // failure key.
                        if (e.InnerException.GetType() == typeof(SqlException))
                        {
                            // Invalid / Missing path
                            errorMessage = "BackupSystemToolBackupBadDirectory";
                            
                        }
                        else
                        {
                            errorMessage = "BackupSystemToolBackup";
                        }

                        JournalBackupOperation(Operation, false, errorMessage);
                        DataServiceException dsbre = new DataServiceException(errorMessage, this.ClassType);
                        dsbre.ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError;
                        throw dsbre;
                    }
                    catch (DataServiceException dse)
                    {
                        // Catches both server-side data service failures and the exception thrown
                        // above when the server type is missing, mapping each to the generic
                        // backup key.
                        if (_trace.TraceError)
                        {
                            Trace.WriteLine("Database Backup Fail - " + dse.Message, "BackupSystemTool");
                        }
                        // Journal
                        JournalBackupOperation(Operation, false, "BackupSystemToolBackup");
                        DataServiceException dsbre = new DataServiceException("BackupSystemToolBackup", this.ClassType);
                        dsbre.ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError;
                        throw dsbre;
                    }
                    catch (DirectoryNotFoundException)
                    {
                        if (_trace.TraceError)
                        {
                            Trace.WriteLine("Database Backup Fail - BackupSystemToolBackupBadDirectory", "BackupSystemTool");
                        }
                        // Journal
                        JournalBackupOperation(Operation, false, "BackupSystemToolBackupBadDirectory");
                        DataServiceException dsbre = new DataServiceException("BackupSystemToolBackupBadDirectory", this.ClassType);
                        dsbre.ReasonCode = DataServiceLayerExceptionCode.ObjectValidationError;
                        throw dsbre;
                    }
                    // Reached only when case 1 completes normally, including the early return
                    // path.
                    break;
            }
        }

        /// <summary>
        /// Returns true when either the journal volume task or the manager's task for this job's
        /// GUID is still active; false otherwise or when dbMgr is null.
        /// </summary>
        private bool IsTaskAlreadyRunning(IConfigurationDbManager dbMgr)
        {
            bool ret = false;

            if (this.Name == ACVSU_JOURNAL)
            {
                // check journal volume management tasks 
                ServerResult res = ClientServerConnection.Instance.ServiceRequest(JOURNAL_TASKS_CLASS_NAME, "TaskStatus", null);
                // A faulted service request is treated as not running, so only the manager check
                // below can block the backup.
                if (null == res.Fault)
                {
                    TaskStatusValues stat = (TaskStatusValues)res.OperationResult;

                    // Both Running and Restarting count as busy; any other status lets the journal
                    // check pass.
                    if (stat.TaskStatus == LogVolumeTaskStatus.Running || stat.TaskStatus == LogVolumeTaskStatus.Restarting)
                    {
                        ret = true;
                    }
                }
            }

            //check database volume management tasks + database backup tasks
            if (null != dbMgr)
            {
                // The manager is asked about this job's own GUID; a task not yet done means a
                // backup or volume task is still in progress.
                if (!dbMgr.IsTaskDone(this.GUID))
                {
                    ret = true;
                }
            }

            return ret;
        }


        // --Flags to keep track of error state--
        [DataMember]
        private bool _taskStatus;
        /// <summary>
        /// Snapshot taken from the server manager during Initialize; it is not refreshed when read.
        /// </summary>
        public bool IsTaskDone
        {
            get { return _taskStatus; }
        }
        [DataMember]
        private ServerResult _lastError;
        /// <summary>
        /// Last server result recorded for this job's GUID, loaded in Initialize; it stays unset
        /// when the manager type cannot be loaded.
        /// </summary>
        public ServerResult GetLastError
        {
            get { return _lastError; }
        }
        [DataMember]
        private bool _sqlError;
        /// <summary>
        /// Plain flag with no writer in this class other than its own setter.
        /// </summary>
        public bool IsSqlError
        {
            get { return _sqlError; }
            set { _sqlError = value; }
        }

        [DataMember]
        private string _dataSource;
        [DataMember]
        private string _providerName;

        /// <summary>
        /// Runs after base initialization. It loads the job's task status and last error from the
        /// server manager when that type is available, then derives provider and data source from
        /// the connection string named after this namespace.
        /// </summary>
        protected override void Initialize(bool loadAggregateCollection)
        {
            base.Initialize(loadAggregateCollection);
            Type tServerType = TypeManager.Instance["LanneDex.CrossFire.Server.LogDbManagement.ConfigurationDbManager"];
            if (tServerType != null)
            {
                IConfigurationDbManager serverObject = (IConfigurationDbManager)tServerType.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, null, null, CultureInfo.InvariantCulture);
                if (null != serverObject)
                {
                    _lastError = serverObject.GetLastError(GUID);
                    _taskStatus = serverObject.IsTaskDone(GUID);
                }
            }
            // parse the datasource value from connectionstring
            ConnectionStringSettings cnnSettings = System.Configuration.ConfigurationManager.ConnectionStrings["LanneDex.CrossFire.Common.Objects"];
            string cnn = "";
            int indexTo = 0;
            int indexFrom = 0;
            if (null != cnnSettings)
            {
                _providerName = cnnSettings.ProviderName;
                // The string is lowercased before parsing, so DataSource is always reported in
                // lower case.
                cnn = cnnSettings.ConnectionString.ToLower();
                // Without an initial catalog entry, everything after the first "=" following "data
                // source" is taken to the end of the string. If "data source" is absent, the
                // search starts at index 0.
                if (cnn.IndexOf("initial catalog=") == -1)
                {
                    // probably an auth window connection string embedded in dll.config
                    indexFrom = Math.Max(cnn.IndexOf("data source"), 0);
                    indexTo = cnn.IndexOf("=", indexFrom);
                    indexFrom = indexTo + 1;
                    indexTo = cnn.Length - indexFrom;
                    // Example: "data source=server1" yields "server1"; any text after a later ";"
                    // would be kept as part of the value.
                    string dsn = cnn.Substring(indexFrom, indexTo);
                    _dataSource = dsn.Trim();
                    return;
                }
                // With an initial catalog present, the value between the first "=" and the next
                // ";" is used, so the data source key is expected to come first.
                indexFrom = cnn.IndexOf("=");
                indexTo = cnn.IndexOf(";", indexFrom);
                _dataSource = cnn.Substring(indexFrom + 1, indexTo - indexFrom - 1).Trim();
                // Example: "data source=.;initial catalog=db" extracts "." and reports it as
                // "localhost".
                if (_dataSource == ".")
                    // for remote server, same as "localhost"
                    _dataSource = "localhost";
            }
            else
            {
                // Without the named connection string both values become empty strings rather than
                // null.
                _providerName = String.Empty;
                _dataSource = String.Empty;
            }
        }
        [UserSelectable(UserSelectableParams.Draggable | UserSelectableParams.Sortable)]
        public string DataSource
        {
            get
            {
                return _dataSource;
            }
        }
        [UserSelectable(UserSelectableParams.Draggable | UserSelectableParams.Sortable)]
        public string ProviderName
        {
            get
            {
                return _providerName;
            }
        }
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Returns null for every call, so this object supplies no custom audit details.
            return null;
        }

        #endregion

        /// <summary>
        /// Releases all resources.
        /// </summary>
        /// <param name="disposing"><c>True</c> to release both managed and
        /// unmanaged resources; <c>false</c> to release only unmanaged
        /// resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // Dispose of managed resources
            }

            // The flag is set and the base class disposes on every call, whether or not this
            // instance was already disposed.
            _disposed = true;

            base.Dispose(disposing);
        }
       

        /// <summary>
        /// Builds a journal entry for the backup outcome and sends it to the client interface
        /// engine's Notify request. Every call in this class passes success false, so the system
        /// error branch is the one used.
        /// </summary>
        private void JournalBackupOperation(int operation, bool success, string msg)
        {
            try
            {
                IJournalLog journalLog = (IJournalLog)ClientServerConnection.Instance.CreateObject(typeof(JournalLog));

                journalLog.AppName = this.GetType().Namespace;
                journalLog.MessageUTC = DateTime.UtcNow;
                journalLog.MessageDateTime = DateTime.Now;
                journalLog.AddMessageItem(JournalXmlTagSystemActivity.Sender.ToString(), Environment.MachineName);

                // The change code is Backup only for BackupFullToTable; every other method is
                // journaled as Save.
                if (Method == DatabaseBackupMethod.BackupFullToTable)
                {
                    journalLog.AddMessageItem(JournalXmlTagSystemActivity.Change.ToString(), JournalLogStateChangeMethodCode.Backup.ToString());
                }
                else
                {
                    journalLog.AddMessageItem(JournalXmlTagSystemActivity.Change.ToString(), JournalLogStateChangeMethodCode.Save.ToString());
                }

                if (success)
                {
                    journalLog.MessageType = JournalLogMessageTypes.SystemActivity.ToString();
                    journalLog.MessageTypeId = (int)JournalLogMessageTypes.SystemActivity;
                    journalLog.AddMessageItem(JournalXmlTagSystemActivity.Target.ToString(), Name);
                    journalLog.SetMessageCode(JournalXmlTagSystemActivity.SystemActivityCode.ToString(), JournalLogSystemActivityCode.C_DBBACKUP_BACKUP_DATABASES.ToString(), (int)JournalLogSystemActivityCode.C_DBBACKUP_BACKUP_DATABASES);
                }
                else
                {
                    journalLog.MessageType = JournalLogMessageTypes.SystemError.ToString();
                    journalLog.MessageTypeId = (int)JournalLogMessageTypes.SystemError;
                    // An empty message key adds no message item; the target name and error code
                    // are still recorded.
                    if (msg.Length > 0)
                    {
                        journalLog.AddMessageItem(JournalXmlTagSystemError.Message.ToString(), msg);
                    }
                    journalLog.AddMessageItem(JournalXmlTagSystemError.Target.ToString(), Name);
                    journalLog.SetMessageCode(JournalXmlTagSystemError.ErrorCode.ToString(), JournalLogSystemErrorCode.C_DBBACKUP_BACKUP_DATABASES_FAILED.ToString(), (int)JournalLogSystemErrorCode.C_DBBACKUP_BACKUP_DATABASES_FAILED);
                }

                // Notify Audit about the operation with service request
                ObjectCreatedEventArgs evArgs = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), "");
                // The journal entry and a created-object event with a new GUID are passed to the
                // Notify service request, which handles the audit notification.
                ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { journalLog, evArgs, true });
            }
            catch (MessageLoggingException exp)
            {
                // Journaling failures of these two types are only traced, so the exception
                // Validate throws afterwards is not replaced by a logging error.
                if (_trace.TraceInfo)
                    Trace.WriteLine("Fail to journal " + exp.Message, "BackupSystemTool");
            }
            catch (DataServiceException exp)
            {
                if (_trace.TraceInfo)
                    Trace.WriteLine("Fail to journal " + exp.Message, "BackupSystemTool");
            }
        }

        #region Persistent properties

        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = false)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                // Read-only key; before the row is saved the value is null and int.MinValue is
                // returned instead.
                object value = this["ObjectID"];
                if (value == null)
                {
                    return int.MinValue;
                }
                return (int)value;
            }
        }

        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine", QuickSearch = false)]
        public virtual string Description
        {
            get
            {
                object value = this["Description"];
                if (value == null)
                {
                    return "";
                }
                return (string)value;
            }
            set { this["Description"] = value; }
        }

        [PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolEnabledToolTipText")]
        public virtual bool Enabled
        {
            get
            {
                object value = this["Enabled"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set { this["Enabled"] = value; }
        }

        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = false)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                if (value == null)
                {
                    // An unset GUID reads as Guid.Empty; IsTaskDone and GetLastError are then
                    // queried with that value.
                    return Guid.Empty;
                }
                return (Guid)value;
            }
            set { this["GUID"] = value; }
        }

        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolLastModifiedByIDToolTipText")]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object value = this["LastModifiedByID"];
                if (value == null)
                {
                    // An unset value reads as int.MinValue, which lies outside the 1-or-greater
                    // range declared in the validation attribute.
                    return int.MinValue;
                }
                return (int)value;
            }
            set { this["LastModifiedByID"] = value; }
        }

        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolLastModifiedTimeToolTipText")]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        [DynamicView(typeof(BackupSystemTool), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object value = this["LastModifiedTime"];
                if (value == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)value;
            }
            set
            {
                // Stored in UTC to match the persisted DateTimeKind; a Local value is converted,
                // and an Unspecified value is treated as local time by ToUniversalTime.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        [PersistentProperty("Name", DbType.String, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolNameToolTipText")]
        [UserSelectable(UserSelectableParams.Default)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object value = this["Name"];
                if (value == null)
                {
                    return "";
                }
                return (string)value;
            }
            // Also used by ToString, and compared against ACVSU_JOURNAL to decide whether the
            // journal task is checked before a backup.
            set { this["Name"] = value; }
        }

        [PersistentProperty("DatabaseToBackup", DbType.String, Size = int.MaxValue, IsIndex = false)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolNameToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string DatabaseToBackup
        {
            get
            {
                object value = this["DatabaseToBackup"];
                if (value == null)
                {
                    return "";
                }
                return (string)value;
            }
            // Comma-separated list of database names that every derived name property splits on
            // Delimiter.
            set { this["DatabaseToBackup"] = value; }
        }

        [PersistentProperty("Protected", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolProtectedToolTipText")]
        public virtual bool Protected
        {
            get
            {
                object value = this["Protected"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set { this["Protected"] = value; }
        }

        [PersistentProperty("DefaultRecord", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolDefaultRecordToolTipText")]
        public virtual bool DefaultRecord
        {
            get
            {
                object value = this["DefaultRecord"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set { this["DefaultRecord"] = value; }
        }

        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolTemplateToolTipText")]
        public virtual bool Template
        {
            get
            {
                object value = this["Template"];
                if (value == null)
                {
                    return false;
                }
                return (bool)value;
            }
            set { this["Template"] = value; }
        }

        [PersistentProperty("CommandLine", DbType.String, Size = int.MaxValue, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolCommandLineToolTipText")]
        public virtual string CommandLine
        {
            get
            {
                object value = this["CommandLine"];
                if (value == null)
                {
                    return "";
                }
                return (string)value;
            }
            // After a backup, Validate writes the derived BackupName list here.
            set { this["CommandLine"] = value; }
        }

        [PersistentProperty("DestinationFolder", DbType.String, Size = int.MaxValue, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolDestinationFolderToolTipText")]
        public virtual string DestinationFolder
        {
            get
            {
                object value = this["DestinationFolder"];
                if (value == null)
                {
                    return "";
                }
                return (string)value;
            }
            // After a backup, Validate writes the FileName list here, which holds file names
            // without the folder prefix.
            set { this["DestinationFolder"] = value; }
        }

        [PersistentProperty("LastBackupDateTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolLastBackupDateTimeToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual DateTime LastBackupDateTime
        {
            get
            {
                object value = this["LastBackupDateTime"];
                if (value == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)value;
            }
            set
            {
                // Converted to UTC on write, like LastModifiedTime; unset values read back as
                // PlatformValues.MinDate.
                value = value.ToUniversalTime();
                this["LastBackupDateTime"] = value;
            }
        }

        [PersistentProperty("LastRestoreDateTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(BackupSystemTool), "BackupSystemToolLastRestoreDateTimeToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual DateTime LastRestoreDateTime
        {
            get
            {
                object value = this["LastRestoreDateTime"];
                if (value == null)
                {
                    return PlatformValues.MinDate;
                }
                return (DateTime)value;
            }
            set
            {
                // Same UTC conversion as the other date properties; unset values read back as
                // PlatformValues.MinDate.
                value = value.ToUniversalTime();
                this["LastRestoreDateTime"] = value;
            }
        }

        #endregion
    }
}
