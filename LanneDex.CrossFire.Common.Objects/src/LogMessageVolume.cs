/*
 * Maps one row of the LogMessageVolume table to a data service object. Its properties read and
 * write the persisted columns through the base indexer, while a few plain fields (operation,
 * backup method, task ids, task status, last error) are only serialized through the data contract.
 * Setting Operation to a nonzero value turns validation into a trigger. Validate creates the log
 * database manager by reflection and, if the manager reports its task done, either truncates the
 * log range or runs a bulk backup/restore into the folder built by LogFilepath; when that folder
 * is missing it journals the failure and rejects the object. Initialize asks the same manager for
 * task status and last error, which IsTaskDone and GetLastError then expose. GetBackupFileName
 * combines the backup folder, the short name of the log type and either a start-time stamp or the
 * start message id.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// The attributes bind the class to the LogMessageVolume table, give it a fixed COM Guid, and
    /// set a DataContract namespace so the [DataMember] fields below serialize with it.
    /// </summary>
    [
        Guid("9c6abed8-6a47-4af7-b08e-3fcedff4562d"),
        PersistentClass("LogMessageVolume", true),
        CacheExempt,
        ClassDescription(typeof(LogMessageVolume), "LogMessageVolumeDescription"),
        DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")
    ]
    /// <summary>
    /// Represents a persistent object whose properties are mapped to columns of the LogMessageVolume table in the CrossFire database.
    /// </summary>
    public class LogMessageVolume : DataServiceObject, ILogMessageVolume, ILogMessageVolumeBase
    {
        /// <summary>
        /// Nothing is set here because column values live in the base indexer; the task status and
        /// last error fields are filled later by Initialize.
        /// </summary>
        public LogMessageVolume() { }

        /// <summary>
        /// The TraceSwitch for this object that can enabled/disabled trace calls
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("LogMessageQuery Data Service Object", "LogMessageQuery Trace Switch");

        /// <summary>
        /// Set by Dispose(bool) on its first call; the base Dispose still runs on every call.
        /// </summary>
        private bool _disposed = false;    // To detect redundant calls when disposing.

        /// <summary>
        /// Operation
        /// </summary>
        [DataMember]
        private int _operation;

        /// <summary>
        /// Method of how the backups are to be taken
        /// </summary>
        [DataMember]
        private DatabaseBackupMethod _method;

        /// <summary>
        /// Task object ids that Validate passes unchanged to the manager's BulkOperation; read and
        /// written only through Tasks.
        /// </summary>
        [DataMember]
        private object[] _taskObjectId;

        /// <summary>
        /// Snapshot of the manager's IsTaskDone answer taken in Initialize; nothing else in this
        /// class updates it.
        /// </summary>
        [DataMember]
        private bool _taskStatus;

        /// <summary>
        /// GetLastError
        /// </summary>
        [DataMember]
        private ServerResult _lastError;

        /// <summary>
        /// ObjectID
        /// </summary>
        [
            PersistentProperty("ObjectID", System.Data.DbType.Int32, PrimaryKey = true, IsIndex = false),
            ToolTipText(typeof(LogMessageVolume), "LogMessageVolumeObjectIDToolTipText"),
            ControlIntegerRangeValidation(1, System.Int32.MaxValue),
            NoAuditDetail(NoAuditDetailAttributeOptions.NotModifiableAndNotAccessible|NoAuditDetailAttributeOptions.ListMiscellaneousInfo)    ]
        public virtual int ObjectID
        {
            // An unset column reads as Int32.MinValue, which lies below the 1..Int32.MaxValue
            // range the validation attribute allows. No setter is declared, so the key can only
            // change through the indexer.
            get { object val = this["ObjectID"]; return ( val == null ) ? System.Int32.MinValue : (int)val;  }}

        /// <summary>
        /// Name
        /// </summary>
        [
            PersistentProperty("Name", System.Data.DbType.String, Size=100, Nullable=true, IsIndex=false),
            ToolTipText(typeof(LogMessageVolume), "LogMessageVolumeNameToolTipText"),
            UserSelectable(UserSelectableParams.QuickSearch),
            UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
            NoAuditDetail(NoAuditDetailAttributeOptions.NotModifiableAndNotAccessible|NoAuditDetailAttributeOptions.ListMiscellaneousInfo)    ]
        public virtual string Name
        {
            // A null column comes back as an empty string, so ToString and the length checks in
            // Validate never see null.
            get { object val = this["Name"]; return ( val == null ) ? "" : (string)val;  }
            set { this["Name"]=value; }
        }

        /// <summary>
        /// LogType
        /// </summary>
        [
            PersistentProperty("LogType", System.Data.DbType.String, PrimaryKey = true, Nullable = false, Size = 300, IsIndex = false),
            ToolTipText(typeof(LogMessageVolume), "LogMessageVolumeLogTypeToolTipText"),
            UserSelectable(UserSelectableParams.QuickSearch),
            UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false),
            NoAuditDetail(NoAuditDetailAttributeOptions.NotModifiableAndNotAccessible|NoAuditDetailAttributeOptions.ListMiscellaneousInfo)    ]
        public virtual string LogType
        {
            // Holds a type name. GetBackupFileName resolves it with Type.GetType and Validate
            // resolves it through TypeManager. It is marked as a primary key column together with
            // ObjectID.
            get { object val = this["LogType"]; return ( val == null ) ? "" : (string)val;  }
            set { this["LogType"] = value; }
        }

        /// <summary>
        /// StartDateTime
        /// </summary>
        [
            PersistentProperty("StartDateTime", System.Data.DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc),
            ToolTipText(typeof(LogMessageVolume), "LogMessageVolumeStartDateTimeToolTipText"),
            UserSelectable(UserSelectableParams.QuickSearch),
            UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
            NoAuditDetail(NoAuditDetailAttributeOptions.NotModifiableAndNotAccessible|NoAuditDetailAttributeOptions.ListMiscellaneousInfo)    ]
        public virtual System.DateTime StartDateTime
        {
            // An unset value reads as PlatformValues.MinDate rather than DateTime.MinValue;
            // GetBackupFileName builds its timestamp from this getter.
            get { object val = this["StartDateTime"]; return ( val == null ) ? PlatformValues.MinDate : (DateTime)val;  }
            set
            {
                // The value is stored as UTC to match the column's DateTimeKind.Utc mapping.
                // ToUniversalTime treats a value of Unspecified kind as local time, so a value
                // that is already UTC must carry Kind Utc or it will be shifted.
                if (value != null)
                    value = value.ToUniversalTime();

                this["StartDateTime"]=value;
            }
        }

        /// <summary>
        /// EndDateTime
        /// </summary>
        [
            PersistentProperty("EndDateTime", System.Data.DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc),
            ToolTipText(typeof(LogMessageVolume), "LogMessageVolumeEndDateTimeToolTipText"),
            UserSelectable(UserSelectableParams.QuickSearch),
            UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false),
            NoAuditDetail(NoAuditDetailAttributeOptions.NotModifiableAndNotAccessible|NoAuditDetailAttributeOptions.ListMiscellaneousInfo)    ]
        public virtual System.DateTime EndDateTime
        {
            get { object val = this["EndDateTime"]; return ( val == null ) ? PlatformValues.MinDate : (DateTime)val;   }
            set
            {
                // Same UTC conversion as StartDateTime. DateTime comparison ignores Kind, so the
                // EndDateTime > startTime test in GetBackupFileName is only meaningful when the
                // caller's startTime is also UTC.
                if (value != null)
                    value = value.ToUniversalTime();

                this["EndDateTime"]=value;
            }
        }

        /// <summary>
        /// StartMessageId
        /// </summary>
        [
            PersistentProperty("StartMessageId", System.Data.DbType.Int64, Nullable=true, IsIndex=false),
            ToolTipText(typeof(LogMessageVolume), "LogMessageVolumeStartMessageIdToolTipText"),
            ControlIntegerRangeValidation(1, System.Int64.MaxValue),
            NoAuditDetail(NoAuditDetailAttributeOptions.NotModifiableAndNotAccessible|NoAuditDetailAttributeOptions.ListMiscellaneousInfo)    ]
        public virtual System.Int64 StartMessageId
        {
            // Int64.MinValue marks an unset id. Validate sends this value as startRange when
            // truncating, and GetBackupFileName appends it into id-based file names.
            get { object val = this["StartMessageId"]; return ( val == null ) ? System.Int64.MinValue : (Int64)val; }
            set { this["StartMessageId"]=value; }
        }

        /// <summary>
        /// StartMessageGUID
        /// </summary>
        [
            PersistentProperty("StartMessageGUID", System.Data.DbType.Guid, Nullable = true, IsIndex = false),
            ToolTipText(typeof(LogMessageVolume), "LogMessageVolumeStartMessageIdToolTipText"),
            NoAuditDetail(NoAuditDetailAttributeOptions.NotModifiableAndNotAccessible|NoAuditDetailAttributeOptions.ListMiscellaneousInfo)]
        public virtual System.Guid StartMessageGUID
        {
            // Guid.Empty stands for unset; no code in this class reads the GUID bounds, so they
            // are only persisted.
            get { object val = this["StartMessageGUID"]; return (val == null) ? System.Guid.Empty : (Guid)val; }
            set { this["StartMessageGUID"] = value; }
        }

        /// <summary>
        /// EndMessageId
        /// </summary>
        [
            PersistentProperty("EndMessageId", System.Data.DbType.Int64, Nullable=true, IsIndex=false),
            ToolTipText(typeof(LogMessageVolume), "LogMessageVolumeEndMessageIdToolTipText"),
            Configurable,
            ControlIntegerRangeValidation(1, System.Int64.MaxValue),
            NoAuditDetail(NoAuditDetailAttributeOptions.NotModifiableAndNotAccessible|NoAuditDetailAttributeOptions.ListMiscellaneousInfo)    ]
        public virtual System.Int64 EndMessageId
        {
            // Passed as endRange, paired with StartMessageId as startRange, when Validate runs a
            // truncate.
            get { object val = this["EndMessageId"]; return ( val == null ) ? System.Int64.MinValue : (Int64)val; }
            set { this["EndMessageId"]=value; }
        }

        /// <summary>
        /// EndMessageGUID
        /// </summary>
        [
            PersistentProperty("EndMessageGUID", System.Data.DbType.Guid, Nullable = true, IsIndex = false),
            ToolTipText(typeof(LogMessageVolume), "LogMessageVolumeEndMessageIdToolTipText"),
            Configurable,
            NoAuditDetail(NoAuditDetailAttributeOptions.NotModifiableAndNotAccessible | NoAuditDetailAttributeOptions.ListMiscellaneousInfo)]
        public virtual System.Guid EndMessageGUID
        {
            get { object val = this["EndMessageGUID"]; return (val == null) ? System.Guid.Empty : (Guid)val; }
            set { this["EndMessageGUID"] = value; }
        }

        /// <summary>
        /// DbName
        /// </summary>
        [
            PersistentProperty("DbName", System.Data.DbType.String, Size=100, Nullable=true, IsIndex=false),
            ToolTipText(typeof(LogMessageVolume), "LogMessageVolumeDbNameToolTipText")]
        public virtual string DbName
        {
            // The database name handed to LogTruncate; Validate rejects values longer than 100
            // characters, matching the column Size.
            get { object val = this["DbName"]; return ( val == null ) ? "" : (string)val; }
            set { this["DbName"]=value; }
        }

        /// <summary>
        /// GroupName
        /// </summary>
        [
            PersistentProperty("GroupName", System.Data.DbType.String, Size=100, Nullable=true, IsIndex=false),
            ToolTipText(typeof(LogMessageVolume), "LogMessageVolumeGroupNameToolTipText"),
            NoAuditDetail(NoAuditDetailAttributeOptions.NotModifiableAndNotAccessible|NoAuditDetailAttributeOptions.ListMiscellaneousInfo)    ]
        public virtual string GroupName
        {
            // Becomes logInfo.fileGroup for a truncate; reads as empty when unset.
            get { object val = this["GroupName"]; return ( val == null ) ? "" : (string)val; }
            set { this["GroupName"]=value; }
        }

        /// <summary>
        /// Status
        /// </summary>
        [
            PersistentProperty("Status", System.Data.DbType.Int32, Nullable=true, IsIndex=false),
            ToolTipText(typeof(LogMessageVolume), "LogMessageVolumeStatusToolTipText"),
            UserSelectable(UserSelectableParams.QuickSearch),
            UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false),
            NoAuditDetail(NoAuditDetailAttributeOptions.NotModifiableAndNotAccessible|NoAuditDetailAttributeOptions.ListMiscellaneousInfo)    ]
        public virtual LogMessageVolumeStatus Status
        {
            // An unset column reads as LogMessageVolumeStatus.Backuping. The setter stores the
            // numeric value, matching the Int32 column.
            get { object val = this["Status"]; return ( val == null ) ? LogMessageVolumeStatus.Backuping : (LogMessageVolumeStatus)val; }
            set { this["Status"]=(int)value; }
        }

        /// <summary>
        /// FileName
        /// </summary>
        [
            PersistentProperty("FileName", System.Data.DbType.String, Size=100, Nullable=true, IsIndex=false),
            ToolTipText(typeof(LogMessageVolume), "LogMessageVolumeFileNameToolTipText"),
            NoAuditDetail(NoAuditDetailAttributeOptions.NotModifiableAndNotAccessible|NoAuditDetailAttributeOptions.ListMiscellaneousInfo)    ]
        public virtual string FileName
        {
            // When this is empty, Validate falls back to Name, so a truncate still receives a file
            // name.
            get { object val = this["FileName"]; return ( val == null ) ? "" : (string)val; }
            set { this["FileName"]=value; }
        }

        /// <summary>
        /// VolumeSize
        /// </summary>
        [
            PersistentProperty("VolumeSize", System.Data.DbType.Int32, Nullable=true, IsIndex=false),
            ToolTipText(typeof(LogMessageVolume), "LogMessageVolumeVolumeSizeToolTipText"),
            UserSelectable(UserSelectableParams.Required),
            ControlIntegerRangeValidation(System.Int32.MinValue, System.Int32.MaxValue),
            NoAuditDetail(NoAuditDetailAttributeOptions.NotModifiableAndNotAccessible|NoAuditDetailAttributeOptions.ListMiscellaneousInfo)    ]
        public virtual System.Int32 VolumeSize
        {
            // An unset column reads as Int32.MinValue.
            get { object val = this["VolumeSize"]; return ( val == null ) ? System.Int32.MinValue : (Int32)val; }
            set { this["VolumeSize"]=value; }
        }

        /// <summary>
        /// Serialized only, never persisted. Zero makes Validate skip all log work, 2 truncates,
        /// and any other nonzero value goes to BulkOperation. The journal codes read 1 as backup
        /// and 3 as restore.
        /// </summary>
        [DataMember]
        public int Operation
        {
            get
            {
                return this._operation;
            }
            set
            {
                this._operation = value;
            }
        }

        /// <summary>
        /// Retrieve the filename of the backup file.
        /// The filename should include the filepath and filename with file extension.
        /// </summary>
        /// <param name="startTime">The start time, extracted after start backup end</param>
        /// <returns>The complete backup filepath with filename and file extension</returns>
        public string GetBackupFileName(DateTime startTime)
        {
            // An empty string is returned when the LogType type cannot be loaded; the
            // TypeLoadException catch swallows it and clears anything already appended, so
            // callers must treat an empty result as failure.
            System.Text.StringBuilder fileName = new System.Text.StringBuilder();
            try
            {
                // DateTime.MinValue is the sentinel for no start time; in that case the name is
                // always built from StartMessageId.
                if (startTime != DateTime.MinValue)
                {
                    // When the volume ends after startTime, the name is stamped with
                    // StartDateTime; otherwise it falls back to StartMessageId, the same as the
                    // no-start-time case.
                    if (this.EndDateTime > startTime)
                    {
                        fileName.Append(this.LogFilepath());
                        // Type.GetType returns null for an unresolvable name without throwing, so
                        // a null result is raised as a TypeLoadException.
                        Type logType = System.Type.GetType(this.LogType);
                        if (logType == null)
                            throw new TypeLoadException(this.LogType);
                        // Components are joined without zero padding. For example, 9 h 5 min 2 s
                        // 40 ms end the stamp with "9_5_2_40", so stamp width varies from volume
                        // to volume.
                        string timeStamp = this.StartDateTime.Year + "_" +
                            this.StartDateTime.Month + "_" +
                            this.StartDateTime.Day + "_" +
                            this.StartDateTime.Hour + "_" +
                            this.StartDateTime.Minute + "_" +
                            this.StartDateTime.Second + "_" +
                            this.StartDateTime.Millisecond;
                        // Produces <folder>\<TypeName>Volume_<stamp>.backup, using the resolved
                        // type's short Name rather than the stored full name.
                        fileName.Append(logType.Name).Append("Volume_").Append(timeStamp).Append(".backup");
                    }
                    else
                    {
                        fileName.Append(this.LogFilepath());
                        Type logType = System.Type.GetType(this.LogType);
                        if (logType == null)
                            throw new TypeLoadException(this.LogType);
                        // Id-based name. For example, a JournalLog type with StartMessageId 1500
                        // gives "JournalLogVolume_1500.backup" after the folder.
                        fileName.Append(logType.Name).Append("Volume_").Append(this.StartMessageId).Append(".backup");
                    }
                }
                else
                {
                    fileName.Append(this.LogFilepath());
                    Type logType = System.Type.GetType(this.LogType);
                    if (logType == null)
                        throw new TypeLoadException(this.LogType);
                    fileName.Append(logType.Name).Append("Volume_").Append(this.StartMessageId).Append(".backup");
                }

            }
            catch (System.Reflection.TargetInvocationException)
            {
                //just return empty string if object cannot be retrieved
            }
            catch (TypeLoadException)
            {
                //just return empty string if object cannot be retrieved
                fileName.Length = 0;
            }

            return fileName.ToString();
        }

        /// <summary>
        /// Method of how the backups are to be taken
        /// </summary>
        [DataMember]
        [UserSelectable( UserSelectableParams.Readable)]
        public DatabaseBackupMethod Method
        {
            // Automated and Manual each pick a state change method in the journal entry; any other
            // value is journaled as UNKNOWN.
            get
            {
                return _method;
            }
            set
            {
                _method = value;
            }
        }

        /// <summary>
        /// The array reference is stored and returned as is, with no null check.
        /// </summary>
        public object[] Tasks
        {
            get
            {
                return this._taskObjectId;
            }
            set
            {
                this._taskObjectId = value;
            }
        }

        /// <summary>
        /// False when the manager type could not be found or created, because Initialize then never
        /// assigns the field.
        /// </summary>
        public bool IsTaskDone
        {
            get
            {
                return this._taskStatus;
            }
        }

        /// <summary>
        /// Also captured once in Initialize; keeps its default value if the manager was
        /// unavailable.
        /// </summary>
        public ServerResult GetLastError
        {
            get
            {
                return this._lastError;
            }
        }

        /// <summary>
        /// Called from ToString to allow a derived class to return a string which is more meaningful
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // The Name getter never returns null, so an unnamed volume yields an empty string.
            return this.Name;
        }

        /// <summary>
        /// Method called as one of the first operations in the default delete operation
        /// </summary>
        protected override void Delete()
        {
            // Logs only when the switch, which is named for the LogMessageQuery object, is at Info
            // level or higher; the base delete then does the work.
            if (_trace.TraceInfo)
                System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Deleting LogMessageQuery Object ID : ({0})", ObjectID));
            
            base.Delete();
        }

        /// <summary>
        /// Rejects over-long strings, then, when Operation is nonzero, performs the requested log
        /// operation inside validation. Known failures are rethrown as a DataServiceException with
        /// reason InvalidValue.
        /// </summary>
        protected override void Validate()
        {
            try
            {
                // Each limit mirrors its column Size, with 300 for LogType. The getters return
                // empty strings for null columns, so Length is never called on null.
                if (this.Name.Length > 100 || LogType.Length > 300 || this.DbName.Length > 100 || this.FileName.Length > 100 || this.GroupName.Length > 100)
                {
                    DataServiceException ex = new DataServiceException("LogMessageVolumeValidation", this.ClassType);
                    ex.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
                    throw ex;
                }

                // Zero means a plain save with no log work.
                if (this.Operation != 0)
                {
                    // The manager type is looked up by name and created anew on every validation
                    // that carries an operation.
                    Type t = TypeManager.Instance["LanneDex.CrossFire.Server.LogDbManagement.LogDbManager"];
                    Type logType = TypeManager.Instance[this.LogType];
                    // CreateInstance with BindingFlags.NonPublic can also use a non-public
                    // parameterless constructor. A constructor exception arrives wrapped in
                    // TargetInvocationException and is caught below. The "as" cast leaves d null
                    // when the created object is not an ILogDbManager, and then no work is done.
                    ILogDbManager d = t.InvokeMember(null, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null, CultureInfo.InvariantCulture) as ILogDbManager;

                    if (d != null)
                    {
                        // Work starts only when the manager reports its task done; otherwise
                        // validation passes without doing anything.
                        if (d.IsTaskDone(Guid.Empty))
                        {
                            // Operation 2 truncates the range described by this object's
                            // message-id and date bounds.
                            if (this.Operation == 2)
                            {
                                LogManagementAdditionalInformation logInfo = new LogManagementAdditionalInformation();

                                string fileName = FileName;
                                // Falls back to the volume name when no file name is stored.
                                if (fileName == null || fileName.Length == 0)
                                    fileName = this.Name;

                                logInfo.fileName = fileName;
                                logInfo.fileGroup = this.GroupName;
                                logInfo.startRange = this.StartMessageId;
                                logInfo.endRange = this.EndMessageId;
                                logInfo.volumeName = this.Name;
                                logInfo.startDatetime = this.StartDateTime;
                                logInfo.endDatetime = this.EndDateTime;
                                // MessageTruncateException and MessageManagementException from
                                // either manager call are rethrown below under the
                                // LogMessageVolumeTruncate key.
                                d.LogTruncate(logType, this.DbName, logInfo);
                            }
                            else
                            {
                                //Validate if file exist before invoking backup/restore {not valid for truncate}
                                if (System.IO.Directory.Exists(this.LogFilepath()))
                                    d.BulkOperation(this.Operation, this.ClassType, logType, this._taskObjectId, this.Name);
                                else
                                {
                                    //Journal Operation here.
                                    JournalBackupOperation(this.Operation, false, "LogMessageVolumeValidation");

                                    // The failure is journaled before this exception is thrown, so
                                    // it is recorded even though validation is aborted.
                                    DataServiceException ex = new DataServiceException("LogMessageVolumeValidation", this.ClassType);
                                    ex.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
                                    throw ex;
                                }
                            }
                        }
                    }
                }
            }
            catch (TypeLoadException)
            {
                // Type lookup failures and exceptions wrapped by reflection share the
                // LogMessageVolumeInvoking resource key.
                DataServiceException ex = new DataServiceException("LogMessageVolumeInvoking", this.ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
                throw ex;
            }
            catch (System.Reflection.TargetInvocationException)
            {
                DataServiceException ex = new DataServiceException("LogMessageVolumeInvoking", this.ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
                throw ex;
            }
            catch (MessageTruncateException)
            {
                // Truncate and management errors share the LogMessageVolumeTruncate key, whichever
                // operation ran.
                DataServiceException ex = new DataServiceException("LogMessageVolumeTruncate", this.ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
                throw ex;
            }
            catch (MessageManagementException)
            {
                DataServiceException ex = new DataServiceException("LogMessageVolumeTruncate", this.ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidValue;
                throw ex;
            }
        }

        /// <summary>
        /// Builds a journal entry describing a log backup, truncate or restore outcome and sends it
        /// through the client interface engine's Notify service. MessageLoggingException and
        /// DataServiceException are traced rather than thrown, so these journaling failures do not
        /// replace the caller's own exception.
        /// </summary>
        private void JournalBackupOperation(int operation, bool success, string logType)
        {
            try
            {
                // The entry is created through the client-server connection rather than
                // constructed directly.
                IJournalLog journalLog = (IJournalLog)ClientServerConnection.Instance.CreateObject(typeof(JournalLog));
                journalLog.AppName = this.GetType().Namespace;
                // Both UTC and local times are recorded on the entry.
                journalLog.MessageUTC = DateTime.UtcNow;
                journalLog.MessageDateTime = DateTime.Now;
                journalLog.AddMessageItem(JournalXmlTagSystemActivity.Initiator.ToString(), System.Environment.MachineName);

                if (this.Method == DatabaseBackupMethod.Automated)
                    journalLog.AddMessageItem(JournalXmlTagSystemActivity.StateChangeMethod.ToString(), JournalLogStateChangeMethodCode.SCHEDULED.ToString());
                else if (this.Method == DatabaseBackupMethod.Manual)
                    journalLog.AddMessageItem(JournalXmlTagSystemActivity.StateChangeMethod.ToString(), JournalLogStateChangeMethodCode.Manual.ToString());
                else
                    journalLog.AddMessageItem(JournalXmlTagSystemActivity.StateChangeMethod.ToString(), JournalLogStateChangeMethodCode.UNKNOWN.ToString());

                // Success and failure use parallel code families, SystemActivity codes and
                // SystemError codes, with the same split by operation and log type.
                if (success)
                {
                    journalLog.MessageType = JournalLogMessageTypes.SystemActivity.ToString();
                    journalLog.MessageTypeId = (int)JournalLogMessageTypes.SystemActivity;
                    // This default remains when the operation is not 1, 2 or 3.
                    JournalLogSystemActivityCode opDesc = JournalLogSystemActivityCode.LOG_MANAGEMENT_BACKUP;

                    if (operation == 2)
                    {
                        // logType is compared by exact full type name; anything other than
                        // JournalLog or AuditLog counts as the detailed audit log. Example:
                        // operation 2 with AuditLog's full name gives AuditLogTruncate.
                        if (logType.Equals(typeof(JournalLog).FullName))
                            opDesc = JournalLogSystemActivityCode.LOG_TRUNCATE;
                        else if (logType.Equals(typeof(AuditLog).FullName))
                            opDesc = JournalLogSystemActivityCode.AuditLogTruncate;
                        else
                            opDesc = JournalLogSystemActivityCode.LOG_DETAILEDAUDIT_TRUNCATE;
                    }
                    else if (operation == 1)
                    {
                        if (logType.Equals(typeof(JournalLog).FullName))
                            opDesc = JournalLogSystemActivityCode.LOG_BACKUP;
                        else if (logType.Equals(typeof(AuditLog).FullName))
                            opDesc = JournalLogSystemActivityCode.AuditLogBackup;
                        else
                            opDesc = JournalLogSystemActivityCode.LOG_DETAILEDAUDIT_BACKUP;
                    }
                    else if (operation == 3)
                    {
                        if (logType.Equals(typeof(JournalLog).FullName))
                            opDesc = JournalLogSystemActivityCode.LOG_RESTORE;
                        else if (logType.Equals(typeof(AuditLog).FullName))
                            opDesc = JournalLogSystemActivityCode.AuditLogRestore;
                        else
                            opDesc = JournalLogSystemActivityCode.LOG_DETAILEDAUDIT_RESTORE;
                    }

                    journalLog.AddMessageItem(JournalXmlTagSystemActivity.Name.ToString(), this.Name);
                    journalLog.SetMessageCode(JournalXmlTagSystemActivity.Id.ToString(), opDesc.ToString(), (int)opDesc);
                }
                else
                {
                    journalLog.MessageType = JournalLogMessageTypes.SystemError.ToString();
                    journalLog.MessageTypeId = (int)JournalLogMessageTypes.SystemError;
                    // Same default for an unrecognised operation on the error path.
                    JournalLogSystemErrorCode opDesc = JournalLogSystemErrorCode.LOG_MANAGEMENT_BACKUP;

                    if (operation == 2)
                    {
                        // Example: operation 1 with JournalLog's full name gives the LOG_BACKUP
                        // error code; a name matching neither type gives LOG_DETAILEDAUDIT_BACKUP.
                        if (logType.Equals(typeof(JournalLog).FullName))
                            opDesc = JournalLogSystemErrorCode.LOG_TRUNCATE;
                        else if (logType.Equals(typeof(AuditLog).FullName))
                            opDesc = JournalLogSystemErrorCode.LOG_AUDIT_TRUNCATE;
                        else
                            opDesc = JournalLogSystemErrorCode.LOG_DETAILEDAUDIT_TRUNCATE;
                    }
                    else if (operation == 1)
                    {
                        if (logType.Equals(typeof(JournalLog).FullName))
                            opDesc = JournalLogSystemErrorCode.LOG_BACKUP;
                        else if(logType.Equals(typeof(AuditLog).FullName))
                            opDesc = JournalLogSystemErrorCode.LOG_AUDIT_BACKUP;
                        else
                            opDesc = JournalLogSystemErrorCode.LOG_DETAILEDAUDIT_BACKUP;
                    }
                    else if (operation == 3)
                    {
                        if (logType.Equals(typeof(JournalLog).FullName))
                            opDesc = JournalLogSystemErrorCode.LOG_RESTORE;
                        else if (logType.Equals(typeof(AuditLog).FullName))
                            opDesc = JournalLogSystemErrorCode.AuditLogRestore;
                        else
                            opDesc = JournalLogSystemErrorCode.LOG_DETAILEDAUDIT_RESTORE;
                    }

                    // Error entries tag the name and code with SystemError XML tags instead of
                    // SystemActivity tags.
                    journalLog.AddMessageItem(JournalXmlTagSystemError.Name.ToString(), this.Name);
                    journalLog.SetMessageCode(JournalXmlTagSystemError.Id.ToString(), opDesc.ToString(), (int)opDesc);
                }

                // The event args carry the JournalLog type and a freshly generated Guid, not the
                // id of any stored journal record.
                ObjectCreatedEventArgs e = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), "");

                // Delivered as a named service request to IClientInterfaceEngine.Notify, with the
                // entry, the event args and true as its three arguments.
                ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[3] { journalLog, e, true });
            }
            catch (MessageLoggingException ex)
            {
                // A journaling failure is only visible in the trace output when the switch is at
                // Info level or higher.
                if (_trace.TraceInfo)
                    System.Diagnostics.Trace.WriteLine("Fail to journal " + ex.Message, "LogMessageVolume");
            }
            catch (DataServiceException ex)
            {
                if (_trace.TraceInfo)
                    System.Diagnostics.Trace.WriteLine("Fail to journal " + ex.Message, "LogMessageVolume");
            }
        }

        /// <summary>
        /// Reads the LogManagementBackupPath variable from the SystemBackup group and ensures it
        /// ends with a backslash. When the variable is null or empty, it falls back to a backups
        /// folder under the application base directory. Example: "D:\Logs" becomes "D:\Logs\". Both
        /// GetBackupFileName and the folder check in Validate depend on this result.
        /// </summary>
        private string LogFilepath()
        {
            System.Text.StringBuilder path = new System.Text.StringBuilder();
            string getVar = SystemVariables.GetSystemVariableString("SystemBackup", "LogManagementBackupPath");

            if (getVar != null)
            {
                if (!getVar.Equals(string.Empty))
                {
                    path.Append(getVar);
                    string pathText = path.ToString();
                    // Only a backslash counts as the terminator; a path ending in "/" still gets a
                    // backslash appended.
                    if (!pathText.EndsWith(@"\"))
                    {
                        path.Append(@"\");
                    }
                }
                else
                {
                    path.Append(AppDomain.CurrentDomain.BaseDirectory).Append(@"backups\");
                }
            }
            else
            {
                path.Append(AppDomain.CurrentDomain.BaseDirectory).Append(@"backups\");
            }
            return path.ToString();
        }

        /// <summary>
        /// Sets the flag on the first call and forwards to the base on every call, repeat calls
        /// included.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called from raising an object audit event. No audit information is supplied for this object.
        /// </summary>
        protected override Object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, Object reserved)
        {
            return null;
        }

        /// <summary>
        /// LogMessageVolume class instance initialisation
        /// </summary>
        protected override void Initialize(Boolean loadAggregateCollection)
        {
            // Base initialization runs first, before the manager is queried.
            base.Initialize(loadAggregateCollection);

            Type t = TypeManager.Instance["LanneDex.CrossFire.Server.LogDbManagement.LogDbManager"];
            // A missing manager type leaves IsTaskDone false and GetLastError at its default.
            if (t != null)
            {
                ILogDbManager d = t.InvokeMember(null, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null, CultureInfo.InvariantCulture) as ILogDbManager;
                if (d != null)
                {
                    // Guid.Empty is the task id passed here, the same one Validate uses when it
                    // checks IsTaskDone.
                    this._taskStatus = d.IsTaskDone(Guid.Empty);
                    this._lastError = d.GetLastError(Guid.Empty);
                }
            }
        }
    }
}
