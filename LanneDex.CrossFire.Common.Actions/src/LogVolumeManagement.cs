/*
 * Configures a log maintenance action that, when executed, calls a server-side static method by
 * reflection, passing the stored log type and whether backup should precede deletion.
 * ValidateAction rejects the delete-only mode by throwing an exception that carries a resource
 * warning.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;


using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Actions.Properties;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Actions
{
    /// <summary>
    /// LogVolumeManagement
    /// </summary>
    [Serializable]
    public class LogVolumeManagement : ILogVolumeManagement, IActionValidation
    {
        [DataMember()]
        private String _configurationType;
        [DataMember()]
        private string _logType;
        /// <summary>
        /// Optional for older streams; when absent it keeps the enum default, BackupAndDelete, the
        /// first member.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        private VolumeManagementActionType _volumeManagementActionType;
        public enum VolumeManagementActionType
        {
            [EnumMember()]
            BackupAndDelete,
            [EnumMember()]
            DeleteOnly
        }
        /// <summary>
        /// LogVolumeManagement.
        /// </summary>
        public LogVolumeManagement()
            : base()
        {

        }
        #region IActionExecutor Members

        /// <summary>
        /// Execute.
        /// </summary>
        public void Execute()
        {
            // The server type is looked up by name at run time through TypeManager.
            Type assType = TypeManager.Instance["LanneDex.CrossFire.Server.LogDbManagement.LogDbManager"];
            // The second argument is true only for BackupAndDelete, so DeleteOnly passes false;
            // exceptions thrown inside the invoked method surface wrapped in
            // TargetInvocationException.
            assType.GetMethod("BeginVolumeManagementTasksWithBackupOption", BindingFlags.Static | BindingFlags.Public).Invoke(null, new object[] { _logType, _volumeManagementActionType == VolumeManagementActionType.BackupAndDelete });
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
        public LogVolumeManagement.VolumeManagementActionType VolumeManagementAction
        {
            get
            {
                return _volumeManagementActionType;
            }
            set
            {
                _volumeManagementActionType = value;
            }
        }

        #region IActionValidation Members

        /// <summary>
        /// Validate action.
        /// </summary>
        public void ValidateAction()
        {
            if (VolumeManagementAction == VolumeManagementActionType.DeleteOnly)
            {
                // Throws rather than returning a result; the resource set name is built from this
                // type's namespace plus .Properties.Resources and paired with the
                // ActionDeleteOnlyWarning key.
                throw new CrossFireException(this.GetType().Namespace + ".Properties.Resources", "ActionDeleteOnlyWarning");
            }
        }

        #endregion
    }
}
