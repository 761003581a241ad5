/*
 * Configures a log volume management action. A LogVolumeManagement object is created with this
 * class's full name as its configuration type, edited through a lazily built
 * LogVolumeManagementControl, and summarised by its LogType.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Actions;
using TORLEVO.Enterprise.Common.Journal;

namespace LanneDex.CrossFire.Client.Actions
{
    /// <summary>
    /// Implements the LogVolumeAction. It creates the action object.
    /// </summary>
    public class LogVolumeManagementAction : IActionConfiguration, IDisposable
    {
        #region Private Members

        private LogVolumeManagementControl _control;
        private String _details;

        LogVolumeManagement _action = new LogVolumeManagement();

        #endregion


        public LogVolumeManagementAction()
        {
            _action.ConfigurationType = typeof(LogVolumeManagementAction).FullName;
            this.ActionObject = _action;
        }
        #region IActionConfiguration Members

        public System.Windows.Forms.Control Editor
        {
            get
            {
                if (_control == null)
                {
                    // The control also receives this class's full name, the same value the
                    // constructor stores as the action's ConfigurationType.
                    _control = new LogVolumeManagementControl(_action,typeof(LogVolumeManagementAction).FullName);
                }
                return _control;
            }
        }

        public string Details
        {
            get
            {
                _details = " ";
                // _action becomes null when ActionObject is given something other than a
                // LogVolumeManagement, because the setter uses an as-cast. Details then returns a
                // single space.
                if (_action != null)
                {
                    _details = _action.LogType;
                }

                return _details;
            }
        }

        public IActionExecutor ActionObject
        {
            get
            {
                return _action;
            }
            set
            {
                _action = value as LogVolumeManagement;
            }
        }

        /// <summary>
        /// Accepts every save without checks.
        /// </summary>
        public bool Saving()
        {
            return true;
        }

        #endregion
        /// <summary>
        /// Disposes the editor and clears the field, so a later read of Editor builds a new
        /// control.
        /// </summary>
        public void Dispose()
        {
            if (_control != null)
            {
                _control.Dispose();
            }
            _control = null;
            GC.SuppressFinalize(this);
        }
    }
}
