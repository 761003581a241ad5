using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Interfaces;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.Actions
{
    /// <summary>
    /// DatabaseBackupAction is used to configure and take a back-up of the database 
    /// </summary>
    public class DatabaseBackupAction :  IActionConfiguration, IDisposable
    {
        #region Private Members

        private DatabaseBackupControl _control;
        private String _details;

        DatabaseBackupTask _action = new DatabaseBackupTask();

        #endregion

       /// <summary>
       /// sets the configuration type of the back-up task.
       /// </summary>
        public DatabaseBackupAction()
        {
            // The task's configuration type is this class's full name, so a saved task can be
            // traced back to this configuration.
            _action.ConfigurationType = typeof(DatabaseBackupAction).FullName;
            this.ActionObject = _action;
        }
        #region IActionConfiguration Members
        /// <summary>
        /// DatabaseBackupControl is used to edit the database back-up task.
        /// </summary>
        public System.Windows.Forms.Control Editor
            {
                get
                {
                    // The editor is built once and reused, so repeated reads return the same
                    // control bound to the current task.
                    if (_control == null)
                    {
                        _control = new DatabaseBackupControl(_action);
                    }
                    return _control;
                }
            }
        /// <summary>
        /// Details will return the name of the database.
        /// </summary>
        public string Details
        {
            get
            {
                // A single space is returned when there is no task, so callers never get null from
                // here.
                _details = " ";
                if (_action != null)
                {
                    _details = _action.DatabaseName;
                }

                return _details;
            }
        }
        /// <summary>
        /// gets or sets the back-up task.
        /// </summary>
        public IActionExecutor ActionObject
        {
            get
            {
                return _action;
            }
            set
            {
                // A value that is not a DatabaseBackupTask leaves the task null, and Details then
                // falls back to the single space.
                _action = value as DatabaseBackupTask;
            }
        }
        /// <summary>
        /// method to default value as true when the user is saving
        /// </summary>
        public bool Saving()
        {
          return true;
        }

        #endregion
        /// <summary>
        /// disposes the control and suppresses finalization
        /// </summary>
        public void Dispose()
        {
            // Only the editor is disposed here; the task object is left to its owner.
            if (_control != null)
            {
                _control.Dispose();
            }
            _control = null;
            GC.SuppressFinalize(this);
        }
    }

}
