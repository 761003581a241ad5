using System;
using System.Runtime.Serialization;
using System.Reflection;

using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Globalization;

namespace LanneDex.CrossFire.Common.Actions
{
    /// <summary>
    /// LogVolumeManagementBackup
    /// </summary>
    [Serializable]
    public class LogVolumeManagementBackup : ILogVolumeManagement
    {
        [DataMember()]
        private String _configurationType;
        [DataMember()]
        private string _logType;
        /// <summary>
        /// LogVolumeManagementBackup
        /// </summary>
        public LogVolumeManagementBackup()
            : base()
        {
        }

        #region IActionExecutor Members

        /// <summary>
        /// Execute.
        /// </summary>
        public void Execute()
        {
            // Use the LogManager to backup the logs
            try
            {
                // TypeManager turns the stored log type name into a Type before the backup is
                // called.
                System.Type logType = TypeManager.Instance[_logType];
                // The manager is created by reflection through its non-public constructor. If the
                // result is not an ILogDbManager, the backup is skipped.
                ILogDbManager logDbManager = TypeManager.Instance["LanneDex.CrossFire.Server.LogDbManagement.LogDbManager"].InvokeMember(null, BindingFlags.Public | 
                    BindingFlags.NonPublic |
                    BindingFlags.Instance |
                    BindingFlags.CreateInstance, null, null, null, CultureInfo.InvariantCulture) as ILogDbManager;
                if (logDbManager != null)
                {
                    // Only logs that have not yet been backed up are handled.
                    logDbManager.BackupUnBackedupLogs(logType);
                }
            }

            catch (Exception)
            {
                // We swallow this exception. So that any additional actions on the server
                // can take place. This way the log maintenance schedule is only disrupted if the log backup action is the last action in the schedule
            }
        }
        #endregion
        public string ConfigurationType
        {
            get
            {
                return _configurationType;
            }
            set
            {
                _configurationType = value;
            }
        }
        public string LogType
        {
            get
            {
                return _logType;
            }
            set
            {
                _logType = value;
            }
        }
    }
}
