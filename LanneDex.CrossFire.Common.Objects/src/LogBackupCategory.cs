/*
 * Holds one log backup record as a persistent data-service object: log type, backup file path, UTC
 * time range, message id range, database, file and group names, and restore flags. Every
 * persistent property reads and writes through the base class's string indexer, and each getter
 * turns a missing value into a fixed default instead of failing on the cast. Before a commit,
 * Validate checks string lengths; when Operation is nonzero, it then creates a log database
 * manager from a type name and hands it the removal or bulk work. Operation and Tasks must
 * therefore be set before the commit that runs Validate. Initialize takes a snapshot of the
 * manager's task state, and JournalRestoreOperation builds and sends a journal entry describing
 * how an operation ended.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
using System.Globalization;
using System.Diagnostics;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
	/// <summary>
	/// Auto generated header comment
	/// </summary>
	[Guid("eddd298c-54be-4e63-a2a8-afaffa341a8d")]
	[PersistentClassAttribute("LogBackupCategory", true)]
	[ClassDescriptionAttribute(typeof(LogBackupCategory), "LogBackupCategoryDescription")]
	[DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
	public class LogBackupCategory : DataServiceObject, ILogBackupCategory
	{
		/// <summary>
		/// Auto generated header comment
		/// </summary>
		public LogBackupCategory()
		{
		}

        #region Internal

        /// <summary>
        /// Shared by all instances, and named after the static class type so it can be configured
        /// on its own; JournalRestoreOperation writes its trace lines only when this switch is at
        /// Info level or higher.
        /// </summary>
        private static TraceSwitch _trace = new System.Diagnostics.TraceSwitch(string.Format("{0} Data Service Object", LogBackupCategoryBase.StaticClassType), String.Format("{0} Trace Switch", LogBackupCategoryBase.StaticClassType));

		/// <summary>
		/// Set once by Dispose after the base class has run; nothing else in the class reads it.
		/// </summary>
		private bool _disposed = false;

		#region GUID

        /// <summary>
        /// Auto generated header comment
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, IsIndex=false)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryGUIDToolTipText")]
		public virtual Guid GUID
		{
			get 
			{
				// The indexer gives null when the bag has no value for this key, and casting null
				// to a Guid would throw, so the null case is handled first.
				object propertyValue = this["GUID"];
				// A missing value reads as a fixed Guid instead of throwing. This value is also
				// copied into the removal request in Validate.
				return propertyValue == null ? new Guid("00000000000000000000000000000000") : (Guid) propertyValue;
			}
			set
			{
				// The value is stored boxed in the base property bag under the same key the
				// PersistentProperty attribute names.
				this["GUID"] = value;
			}
		}

		#endregion

		#region Protected

        /// <summary>
        /// Auto generated header comment
        /// </summary>
        [PersistentProperty("Protected", DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue=0)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryProtectedToolTipText")]
		public virtual bool Protected
		{
			get 
			{
				object propertyValue = this["Protected"];
				// A missing value reads as false, which matches the column default given in the
				// attribute.
				return propertyValue == null ? false : (bool) propertyValue;
			}
			set
			{
				this["Protected"] = value;
			}
		}

		#endregion

		#region LogType

		/// <summary>
		/// Auto generated header comment
		/// </summary>
        [PersistentProperty("LogType", DbType.String, PrimaryKey=true, Nullable=false, Size=300, IsIndex=false)]
		[UserSelectable(UserSelectableParams.ObjectCreationDialog)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryLogTypeToolTipText")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false)]
		public virtual string LogType
		{
			get 
			{
				// LogType is part of the primary key and also names the type that Validate
				// resolves through TypeManager, so its text has to match a registered type name.
				object propertyValue = this["LogType"];
				// An unset value reads as an empty string, never null, so the Length checks in
				// Validate cannot fail on a null reference.
				return propertyValue == null ? "" : (string) propertyValue;
			}
			
			set
			{
				this["LogType"] = value;
			}
		}

		#endregion

		#region BackupFullPathName

        /// <summary>
        /// Auto generated header comment
        /// </summary>
        [PersistentProperty("BackupFullPathName", DbType.String, Size=256, Nullable=true, IsIndex=false)]
		[UserSelectable(UserSelectableParams.ObjectCreationDialog)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryBackupFullPathNameToolTipText")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
		public virtual string BackupFullPathName
		{
			get 
			{
				object propertyValue = this["BackupFullPathName"];
				// An empty string here is also what ToString returns for an object whose path has
				// not been set.
				return propertyValue == null ? "" : (string) propertyValue;
			}
			
			set
			{
				this["BackupFullPathName"] = value;
			}
		}

		#endregion

		#region BackupDateTime

        /// <summary>
        /// Auto generated header comment
        /// </summary>
        [PersistentProperty("BackupDateTime", DbType.DateTime, Nullable=true, IsIndex=false, DateTimeKind=DateTimeKind.Utc)]
		[UserSelectable(UserSelectableParams.ObjectCreationDialog)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryBackupDateTimeToolTipText")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
		public virtual DateTime BackupDateTime
		{
			get 
			{
				object propertyValue = this["BackupDateTime"];
                // A missing value reads as PlatformValues.MinDate, not DateTime.MinValue, so any
                // test for "unset" must compare against that constant.
                return propertyValue == null ? PlatformValues.MinDate : (DateTime)propertyValue;
			}
			set
			{
                // The value is converted before storing because the column is declared UTC. A
                // Local or Unspecified value is shifted by the machine's offset (for example,
                // 12:00 local at UTC+2 is stored as 10:00), and a Utc value is stored unchanged.
                value = value.ToUniversalTime();
				this["BackupDateTime"] = value;
			}
		}

		#endregion

        #region EndDateTime

        /// <summary>
        /// Auto generated header comment
        /// </summary>
        [PersistentProperty("EndDateTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [UserSelectable(UserSelectableParams.ObjectCreationDialog)]
        [ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryEndDateTimeToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual DateTime EndDateTime
        {
            get
            {
                object propertyValue = this["EndDateTime"];
                // The getter returns the stored UTC value as it is; any conversion back to local
                // time is left to the caller.
                return propertyValue == null ? PlatformValues.MinDate : (DateTime)propertyValue;
            }
            set
            {
                // As with BackupDateTime, the value is converted to UTC before storing. This
                // removal path passes it to the manager in
                // LogManagementAdditionalInformation.endDatetime.
                value = value.ToUniversalTime();
                this["EndDateTime"] = value;
            }
        }

        #endregion

        #region StartDateTime

        /// <summary>
        /// Auto generated header comment
        /// </summary>
        [PersistentProperty("StartDateTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [UserSelectable(UserSelectableParams.ObjectCreationDialog)]
        [ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryStartDateTimeToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual DateTime StartDateTime
        {
            get
            {
                object propertyValue = this["StartDateTime"];
                return propertyValue == null ? PlatformValues.MinDate : (DateTime)propertyValue;
            }
            set
            {
                // Converted to UTC like the other times, so StartDateTime and EndDateTime compare
                // on the same clock when they form the range sent by Validate.
                value = value.ToUniversalTime();
                this["StartDateTime"] = value;
            }
        }

        #endregion

        #region DbName

        /// <summary>
        /// Auto generated header comment
        /// </summary>
        [PersistentProperty("DbName", DbType.String, Size=100, Nullable=true, IsIndex=false)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryDbNameToolTipText")]
		public virtual string DbName
		{
			get 
			{
				object propertyValue = this["DbName"];
				// DbName is the database argument that RemoveBackup receives in Validate; its
				// 100-character limit is enforced there.
				return propertyValue == null ? "" : (string) propertyValue;
			}
			set
			{
				this["DbName"] = value;
			}
		}

		#endregion

		#region FileName

        /// <summary>
        /// Auto generated header comment
        /// </summary>
        [PersistentProperty("FileName", DbType.String, Size=100, Nullable=true, IsIndex=false)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryFileNameToolTipText")]
		public virtual string FileName
		{
			get 
			{
				object propertyValue = this["FileName"];
				// FileName is copied into additionalInfo.fileName when Validate sends a removal
				// request.
				return propertyValue == null ? "" : (string) propertyValue;
			}
			set
			{
				this["FileName"] = value;
			}
		}

		#endregion

		#region GroupName

        /// <summary>
        /// Auto generated header comment
        /// </summary>
        [PersistentProperty("GroupName", DbType.String, Size=100, Nullable=true, IsIndex=false)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryGroupNameToolTipText")]
		public virtual string GroupName
		{
			get 
			{
				object propertyValue = this["GroupName"];
				// GroupName goes into additionalInfo.fileGroup for a removal request.
				return propertyValue == null ? "" : (string) propertyValue;
			}
			set
			{
				this["GroupName"] = value;
			}
		}

		#endregion

		#region EndMessageId

        /// <summary>
        /// Auto generated header comment
        /// </summary>
        [PersistentProperty("EndMessageId", DbType.Int64, Nullable=true, IsIndex=false)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryEndMessageIdToolTipText")]
		[ControlIntegerRangeValidationAttribute(1, Int64.MaxValue)]
		public virtual Int64 EndMessageId
		{
			get 
			{
				object propertyValue = this["EndMessageId"];
				// A missing id reads as Int64.MinValue. The range attribute accepts only 1 to
				// Int64.MaxValue, so this default never coincides with a valid id.
				return propertyValue == null ? Int64.MinValue : (Int64) propertyValue;
			}
			set
			{
				// No range check happens here; the ControlIntegerRangeValidation attribute carries
				// the 1 to Int64.MaxValue rule.
				this["EndMessageId"] = value;
			}
		}

		#endregion

		#region StartMessageId

        /// <summary>
        /// Auto generated header comment
        /// </summary>
        [PersistentProperty("StartMessageId", DbType.Int64, Nullable=true, IsIndex=false)]
		[Configurable(ConfigurableParams.CreateOnTheFly)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryStartMessageIdToolTipText")]
		[ControlIntegerRangeValidationAttribute(1, Int64.MaxValue)]
		public virtual Int64 StartMessageId
		{
			get 
			{
				object propertyValue = this["StartMessageId"];
				// As with EndMessageId, unset reads as Int64.MinValue. Together the two ids form
				// the startRange and endRange of a removal request.
				return propertyValue == null ? Int64.MinValue : (Int64) propertyValue;
			}
			set
			{
				this["StartMessageId"] = value;
			}
		}

		#endregion

		#region CurrentInDb
		
		/// <summary>
		/// Auto generated header comment
		/// </summary>
		[PersistentProperty("CurrentInDb", DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue=false)]
		[UserSelectable(UserSelectableParams.ObjectCreationDialog)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryCurrentInDbToolTipText")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
		public virtual bool CurrentInDb
		{
			get 
			{
				object propertyValue = this["CurrentInDb"];
				return propertyValue == null ? false : (bool) propertyValue;
			}
			set
			{
				this["CurrentInDb"] = value;
			}
		}

		#endregion

		#region CurrentRestored
		
		/// <summary>
		/// Auto generated header comment
		/// </summary>
		[PersistentProperty("CurrentRestored", DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue=false)]
		[UserSelectable(UserSelectableParams.ObjectCreationDialog)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryCurrentRestoredToolTipText")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=false)]
		public virtual bool CurrentRestored
		{
			get 
			{
				object propertyValue = this["CurrentRestored"];
				return propertyValue == null ? false : (bool) propertyValue;
			}
			set
			{
				this["CurrentRestored"] = value;
			}
		}

		#endregion

		#region ObjectID

		/// <summary>
		/// Auto generated header comment
		/// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey=true, IsIndex=false)]
		[UserSelectable(UserSelectableParams.False)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryObjectIDToolTipText")]
		[ControlIntegerRangeValidationAttribute(Int32.MinValue, Int32.MaxValue)]
		public virtual Int32 ObjectID
		{
			// The property has no setter, so this primary-key value can enter the bag only through
			// the indexer. A missing value reads as Int32.MinValue.
			get 
			{
				object propertyValue = this["ObjectID"];
				return propertyValue == null ? Int32.MinValue : (Int32) propertyValue;
			}
		}

		#endregion

		#region Method

        /// <summary>
        /// Auto generated header comment
        /// </summary>
        [PersistentProperty("Method", DbType.Int32, Nullable=true, IsIndex=false)]
		[UserSelectable(UserSelectableParams.False)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryMethodToolTipText")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch=false)]
		public virtual DatabaseBackupMethod Method
		{
			get 
			{
				object propertyValue = this["Method"];
				// A missing value reads as the enum's default instead of failing on the cast.
				return propertyValue == null ? default(DatabaseBackupMethod) : (DatabaseBackupMethod) propertyValue;
			}
			set
			{
				// The enum is stored as its integer value so that the bag holds the same type as
				// the Int32 column declared in the attribute.
				this["Method"] = (int) value;
			}
		}

		#endregion

		#region Name

        /// <summary>
        /// Auto generated header comment
        /// </summary>
        [PersistentProperty("Name", DbType.String, Size=100, Nullable=true, IsIndex=false)]
		[UserSelectable(UserSelectableParams.False)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryNameToolTipText")]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch=true)]
		public virtual string Name
		{
			get 
			{
				object propertyValue = this["Name"];
				// Besides being displayed, Name is passed to the manager: as volumeName on
				// removal, as the last BulkOperation argument, and as the UserName item in journal
				// entries.
				return propertyValue == null ? "" : (string) propertyValue;
			}
			set
			{
				this["Name"] = value;
			}
		}

		#endregion

		#region VolumeSize

		/// <summary>
		/// Auto generated header comment
		/// </summary>
		[PersistentProperty("VolumeSize", DbType.Int32, Nullable=true, IsIndex=false)]
		[UserSelectable(UserSelectableParams.False)]
		[ToolTipText(typeof(LogBackupCategory), "LogBackupCategoryVolumeSizeToolTipText")]
		[ControlIntegerRangeValidationAttribute(Int32.MinValue, Int32.MaxValue)]
		public virtual Int32 VolumeSize
		{
			get 
			{
				object propertyValue = this["VolumeSize"];
				// A missing value reads as Int32.MinValue, as the other integer properties do.
				return propertyValue == null ? Int32.MinValue : (Int32) propertyValue;
			}
			set
			{
				this["VolumeSize"] = value;
			}
		}
        #endregion

        #region Operation

        /// <summary>
        /// Operation to perform
        /// </summary>
        [DataMember]
        private Int32 _operation = 0;
        /// <summary>
        /// Operation lives in a plain serialized field, not in the persistent property bag. Zero
        /// means no operation, and any other value makes Validate call the log database manager.
        /// </summary>
        public Int32 Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        #endregion

        #region Tasks

        /// <summary>
        /// Data members needed for truncate backup asynchronous call
        /// </summary>
        [DataMember]
        private Object[] _taskObjectId = null;
        /// <summary>
        /// The array is handed to BulkOperation as it stands in Validate. It is not copied, so
        /// later changes by the caller are visible to that call.
        /// </summary>
        public Object[] Tasks
        {
            get { return _taskObjectId; }
            set { _taskObjectId = value; }
        }

        #endregion

        #region TaskStatus

        /// <summary>
        /// Task status flag
        /// </summary>
        [DataMember]
        private bool _taskStatus = false;
        /// <summary>
        /// The value is read-only here and reflects the manager's answer at the time Initialize
        /// ran; it is not refreshed on later reads.
        /// </summary>
        public bool IsTaskDone
        {
            get { return _taskStatus; }
        }

        /// <summary>
        /// Last Status from the Server Task
        /// </summary>
        [DataMember]
        private ServerResult _lastError = null;
        /// <summary>
        /// This is the manager's last result as captured in Initialize; it stays null when the
        /// manager type could not be created.
        /// </summary>
        public ServerResult GetLastError
        {
            get { return _lastError; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Auto generated header comment
        /// </summary>
        /// <returns></returns>
        public override string ToString()
		{
            // A record without a path therefore prints as an empty string.
            return this.BackupFullPathName;
		}

        /// <summary>
        /// Deletes an object
        /// </summary>
        protected override void Delete()
        {
            // The object adds no behaviour of its own here; deletion goes through the base class.
            base.Delete();
        }

        /// <summary>
        /// Validates an object before it is committed to the database
        /// </summary>
        protected override void Validate()
        {
            // These limits match the Size values in the PersistentProperty attributes: 300 for
            // LogType, 256 for the path and 100 for the rest. A 101-character FileName, for
            // example, fails here before any manager call. Getters never return null, so Length is
            // always safe to read.
            if ((LogType.Length > 300) || (BackupFullPathName.Length > 256) || (DbName.Length > 100) || (FileName.Length > 100) || (GroupName.Length > 100) || (Name.Length > 100))
            {
                // The exception carries a resource key and the class type, and is marked with the
                // Validation reason code like every other failure in this method.
                DataServiceException ex = new DataServiceException("LogBackupCategoryValidation", ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
                throw ex;
            }

            //Call backup class which will validate and generate backup file
            try
            {
                // Zero skips all manager work, so an ordinary save only runs the length check
                // above.
                if (Operation != 0)
                {
                    // The manager is looked up by full type name at run time. A null result means
                    // the type is not registered, and then no operation runs and Validate returns
                    // normally.
                    Type lMgrType = TypeManager.Instance["LanneDex.CrossFire.Server.LogDbManagement.LogDbManager"];
                    // LogType text is resolved to a Type the same way; the result is passed to the
                    // manager as the kind of log being operated on.
                    Type lMgObj = TypeManager.Instance[this.LogType];
                    if (lMgrType != null)
                    {
                        // With a null member name and CreateInstance, this calls the parameterless
                        // constructor; NonPublic allows a non-public one. A new manager is created
                        // on every call, and an exception thrown inside the constructor arrives
                        // wrapped in a TargetInvocationException.
                        object logDbManager = lMgrType.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.NonPublic | BindingFlags.Instance
                                                | BindingFlags.Public, null, null, null, CultureInfo.InvariantCulture);
                        // Work starts only when the object implements ILogDbManager and reports no
                        // task in progress. Otherwise nothing runs and no error is raised, so the
                        // commit still goes ahead.
                        if (logDbManager is ILogDbManager && (logDbManager as ILogDbManager).IsTaskDone(Guid.Empty))
                        {
                            // Removal is the only operation that needs the full description of the
                            // backup; every other nonzero code goes to BulkOperation.
                            if (Operation == LogBackupCategoryBase.OperationRemove)
                            {
                                // All of the backup's range, file and identity values are copied
                                // into one object so that RemoveBackup gets them alongside the
                                // database name and path.
                                LogManagementAdditionalInformation additionalInfo = new LogManagementAdditionalInformation();
                                additionalInfo.fileName = FileName;
                                additionalInfo.fileGroup = GroupName;
                                additionalInfo.startRange = StartMessageId;
                                additionalInfo.endRange = EndMessageId;
                                additionalInfo.startDatetime = StartDateTime;
                                additionalInfo.endDatetime = EndDateTime;
                                additionalInfo.volumeName = Name;
                                additionalInfo.GUID = GUID;
                                (logDbManager as ILogDbManager).RemoveBackup(lMgObj, DbName, BackupFullPathName,additionalInfo);
                            }
                            else
                            {
                                (logDbManager as ILogDbManager).BulkOperation(Operation, ClassType, lMgObj, _taskObjectId, Name);
                            }
                        }
                    }
                }
            }
            catch (TypeLoadException)
            {
                // Errors from loading or constructing the manager type all become one validation
                // failure with a single resource key; the cause is not passed on.
                DataServiceException ex = new DataServiceException("LogBackupFailedOnInvoking", ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
                throw ex;
            }
            catch (System.Reflection.TargetInvocationException)
            {
                // Exceptions thrown inside the reflected constructor arrive here wrapped in a
                // TargetInvocationException and are reported the same way as a type load failure.
                DataServiceException ex = new DataServiceException("LogBackupFailedOnInvoking", ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
                throw ex;
            }
            catch (MessageTruncateException)
            {
                // Failures reported by the manager during truncation or management share a second
                // resource key. Exceptions of any other type propagate unchanged.
                DataServiceException ex = new DataServiceException("LogBackupFailedOnTruncate", ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
                throw ex;
            }
            catch (MessageManagementException)
            {
                DataServiceException ex = new DataServiceException("LogBackupFailedOnTruncate", ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.Validation;
                throw ex;
            }
        }

        /// <summary>
        /// Dispose of object
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The base class is disposed first; the flag below is only set afterwards.
            base.Dispose(disposing);

            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Called from base when auditing is enabled.
        /// </summary>
        /// <param name="messageType">Type of message (AuditAdd, AuditChange or AuditDelete)</param>
        /// <param name="args">List of changed objects</param>
        /// <param name="noAuditDetailList">List of property values that don't need detail auditing. Key is property name, value is current value. Only present upon object add/delete</param>
        /// <param name="auditProperties">List of changed properties and values that should be audited. Key is property name, value is new value.</param>
        /// <param name="enableFieldAudit">True if detailed audit should be done, false otherwise</param>
        /// <param name="enableNoDetailAudit">True if audit with no detail should be performed, false otherwise</param>
        /// <param name="reserved">Reserved for future</param>
        /// <returns>Always null</returns>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args,
                                                     Hashtable noAuditDetailList,
                                                     Hashtable auditProperties, bool enableFieldAudit,
                                                     bool enableNoDetailAudit, object reserved)
        {
            // Returning null adds no audit details of this class's own, whatever arguments are
            // given.
            return null;
        }

        protected override void Initialize(bool loadAggregateCollection)
        {
            // The base class initializes first, so the task state below is read after the object's
            // own data is in place.
            base.Initialize(loadAggregateCollection);

            // The manager is resolved the same way as in Validate. When the type is missing or
            // does not implement ILogDbManager, _taskStatus stays false and _lastError stays null.
            Type lMgrType = TypeManager.Instance["LanneDex.CrossFire.Server.LogDbManagement.LogDbManager"];
            if (lMgrType != null)
            {
                object logDbManager = lMgrType.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.NonPublic | BindingFlags.Instance
                                        | BindingFlags.Public, null, null, null, CultureInfo.InvariantCulture);
                if (logDbManager is ILogDbManager)
                {
                    // Both values are captured once, here. IsTaskDone and GetLastError show this
                    // snapshot, not the manager's live state.
                    _taskStatus = (logDbManager as ILogDbManager).IsTaskDone(Guid.Empty);
                    _lastError = (logDbManager as ILogDbManager).GetLastError(Guid.Empty);
                }
            }
        }
        /// <summary>
        /// Method to journaling restore 
        /// </summary>
        private void JournalRestoreOperation(int operation, bool success, string logType)
        {
            try
            {
                // The journal entry is created through the client-server connection rather than
                // with new, and then filled in before being sent.
                LanneDex.CrossFire.Common.ObjectDefinitions.IJournalLog journalLog = (LanneDex.CrossFire.Common.ObjectDefinitions.IJournalLog)ClientServerConnection.Instance.CreateObject(typeof(LanneDex.CrossFire.Common.Objects.JournalLog));

                // Each entry records the namespace as the application name, both UTC and local
                // times of creation, the machine name, and that the change came from client
                // software.
                journalLog.AppName = this.GetType().Namespace;
                journalLog.MessageUTC = DateTime.UtcNow; 
                journalLog.MessageDateTime = DateTime.Now; 
                journalLog.AddMessageItem(LanneDex.CrossFire.Common.Shared.JournalXmlTagSystemActivity.Computer.ToString(), System.Environment.MachineName);
                journalLog.AddMessageItem(LanneDex.CrossFire.Common.Shared.JournalXmlTagSystemActivity.StateChangeMethod.ToString(), LanneDex.CrossFire.Common.Shared.JournalLogStateChangeMethodCode.WindowsClientSoftware.ToString());

                // Success writes a SystemActivity entry with an activity code, and failure writes
                // a SystemError entry with an error code. Each code is chosen from the operation
                // and from whether logType is the JournalLog type, the AuditLog type or another
                // type.
                if (success)
                {
                    journalLog.MessageType = LanneDex.CrossFire.Common.Shared.JournalLogMessageTypes.SystemActivity.ToString();
                    journalLog.MessageTypeId = (int)LanneDex.CrossFire.Common.Shared.JournalLogMessageTypes.SystemActivity;

                    // This default is kept when operation matches none of the four constants.
                    LanneDex.CrossFire.Common.Shared.JournalLogSystemActivityCode activityCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemActivityCode.RestoreLogSuccessful;

                    // logType is compared with Equals on itself, so it must be non-null whenever
                    // operation matches one of the constants. An Add for any type other than
                    // AuditLog gives RestoreLogSuccessful.
                    if (operation == LanneDex.CrossFire.Common.ObjectDefinitions.LogBackupCategoryBase.OperationAdd)
                    {
                        if (logType.Equals((typeof(JournalLog)).FullName))
                        {
                            activityCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemActivityCode.RestoreLogSuccessful;
                        }
                        else if (logType.Equals((typeof(AuditLog)).FullName))
                        {
                            activityCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemActivityCode.RestoreAuditLogSuccessful;
                        }
                        else
                        {
                            activityCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemActivityCode.RestoreLogSuccessful;
                        }
                    }
                    else if (operation == LanneDex.CrossFire.Common.ObjectDefinitions.LogBackupCategoryBase.OperationRemove)
                    {
                        if (logType.Equals((typeof(JournalLog)).FullName))
                        {
                            activityCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemActivityCode.JournalRestoreCategoryRemoved;
                        }
                        else if (logType.Equals((typeof(AuditLog)).FullName))
                        {
                            activityCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemActivityCode.AuditLogRestoreCategoryRemoved;
                        }
                        else
                        {
                            activityCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemActivityCode.JournalRestoreCategoryRemoved;
                        }
                    }
                    else if (operation == LanneDex.CrossFire.Common.ObjectDefinitions.LogBackupCategoryBase.OperationDelete)
                    {
                        if (logType.Equals((typeof(JournalLog)).FullName))
                        {
                            activityCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemActivityCode.JournalRestoreDeleted;
                        }
                        else if (logType.Equals((typeof(AuditLog)).FullName))
                        {
                            activityCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemActivityCode.AuditLogRestoreDeleted;
                        }
                        else
                        {
                            activityCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemActivityCode.RestoreCategoryDeleted;
                        }
                    }
                    else if (operation == LanneDex.CrossFire.Common.ObjectDefinitions.LogBackupCategoryBase.OperationTruncate)
                    {
                        if (logType.Equals((typeof(JournalLog)).FullName))
                        {
                            activityCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemActivityCode.TransactionLogBounced;
                        }
                        else if (logType.Equals((typeof(AuditLog)).FullName))
                        {
                            activityCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemActivityCode.AuditLogBounced;
                        }
                        else
                        {
                            activityCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemActivityCode.LogBounced;
                        }
                    }
                    // The Name property is written as the UserName item, and the chosen code is
                    // set as both its name and its integer value.
                    journalLog.AddMessageItem(LanneDex.CrossFire.Common.Shared.JournalXmlTagSystemActivity.UserName.ToString(), this.Name);
                    journalLog.SetMessageCode(LanneDex.CrossFire.Common.Shared.JournalXmlTagSystemActivity.ActivityCodeType.ToString(), activityCode.ToString(), (int)activityCode);
                }
                else
                {
                    journalLog.MessageType = LanneDex.CrossFire.Common.Shared.JournalLogMessageTypes.SystemError.ToString();
                    journalLog.MessageTypeId = (int)LanneDex.CrossFire.Common.Shared.JournalLogMessageTypes.SystemError;

                    // This default is kept when operation matches none of the four constants.
                    LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode errorCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode.RestoreLogFailed;

                    // An Add that fails for any type other than AuditLog is recorded as
                    // RestoreJournalFailed.
                    if (operation == LanneDex.CrossFire.Common.ObjectDefinitions.LogBackupCategoryBase.OperationAdd)
                    {
                        if (logType.Equals((typeof(JournalLog)).FullName))
                        {
                            errorCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode.RestoreJournalFailed;
                        }
                        else if (logType.Equals((typeof(AuditLog)).FullName))
                        {
                            errorCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode.RestoreAuditLogFailed;
                        }
                        else
                        {
                            errorCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode.RestoreJournalFailed;
                        }
                    }
                    else if (operation == LanneDex.CrossFire.Common.ObjectDefinitions.LogBackupCategoryBase.OperationRemove)
                    {
                        if (logType.Equals((typeof(JournalLog)).FullName))
                        {
                            errorCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode.JournalRestoreCategoryNotRemoved;
                        }
                        else if (logType.Equals((typeof(AuditLog)).FullName))
                        {
                            errorCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode.AuditLogRestoreCategoryNotRemoved;
                        }
                        else
                        {
                            errorCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode.RestoreCategoryNotRemoved;
                        }
                    }
                    else if (operation == LanneDex.CrossFire.Common.ObjectDefinitions.LogBackupCategoryBase.OperationDelete)
                    {
                        if (logType.Equals((typeof(JournalLog)).FullName))
                        {
                            errorCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode.JournalRestoreNotDeleted;
                        }
                        else if (logType.Equals((typeof(AuditLog)).FullName))
                        {
                            errorCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode.AuditLogRestoreNotDeleted;
                        }
                        else
                        {
                            errorCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode.RestoreNotDeleted;
                        }
                    }
                    else if (operation == LanneDex.CrossFire.Common.ObjectDefinitions.LogBackupCategoryBase.OperationTruncate)
                    {
                        if (logType.Equals((typeof(JournalLog)).FullName))
                        {
                            errorCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode.JournalRestoreBounceFailed;
                        }
                        else if (logType.Equals((typeof(AuditLog)).FullName))
                        {
                            errorCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode.AuditLogBounceFailed;
                        }
                        else
                        {
                            errorCode = LanneDex.CrossFire.Common.Shared.JournalLogSystemErrorCode.LogBounceFailed;
                        }
                    }
                    // The failure entry uses the SystemError tag set for both the user name item
                    // and the error code type.
                    journalLog.AddMessageItem(LanneDex.CrossFire.Common.Shared.JournalXmlTagSystemError.UserName.ToString(), this.Name);
                    journalLog.SetMessageCode(LanneDex.CrossFire.Common.Shared.JournalXmlTagSystemError.ErrorCodeType.ToString(), errorCode.ToString(), (int)errorCode);
                }
                // The entry is sent as a notification with a fresh Guid and an empty string in its
                // event arguments, through a generic service request to the client interface
                // engine's Notify method.
                ObjectCreatedEventArgs e = new ObjectCreatedEventArgs(typeof(LanneDex.CrossFire.Common.Objects.JournalLog), Guid.NewGuid(), "");
                ClientServerConnection.Instance.ServiceRequest(typeof(LanneDex.CrossFire.Common.ClientInterfaceLayer.IClientInterfaceEngine).FullName, "Notify", new object[] { journalLog, e, true });
            }
            catch (LanneDex.CrossFire.Common.Shared.MessageLoggingException ex)
            {
                // Journal failures are swallowed so the operation that called this method is not
                // interrupted. They are only traced, and only when the switch allows Info output.
                // Other exception types are not caught.
                if (_trace.TraceInfo)
                {
                    System.Diagnostics.Trace.WriteLine("Fail to journal " + ex.Message, LogBackupCategoryBase.StaticClassType);
                }
            }
            catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException dex)
            {
                if (_trace.TraceInfo)
                {
                    System.Diagnostics.Trace.WriteLine("Fail to journal " + dex.Message, LogBackupCategoryBase.StaticClassType);
                }
            }
        }
        #endregion

        #endregion
	}
}
