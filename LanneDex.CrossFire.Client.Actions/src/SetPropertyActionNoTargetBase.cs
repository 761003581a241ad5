/*
 * Configures actions that need no target or settings. The constructor stamps the given executor
 * with the configuration type's full name, Editor supplies an empty placeholder control, Details
 * is empty and Saving always accepts.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Client.Actions
{
    public class SetPropertyActionNoTargetBase : IDisposable
    {
        private IActionExecutor _actionCommand;
        private Control _control;

        #region IActionConfiguration Members
        /// <summary>
        /// Both arguments are dereferenced immediately, so neither may be null.
        /// </summary>
        public SetPropertyActionNoTargetBase(IActionExecutor actionCommand, Type actionConfigurationType)
        {
            _actionCommand = actionCommand;
            _actionCommand.ConfigurationType = actionConfigurationType.FullName;
        }

        public System.Windows.Forms.Control Editor
        {
            get
            {
                if (_control == null)
                {
                    _control = new Control();
                }
                return _control;
            }
        }
        public virtual string Details
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// The setter accepts any executor without a type check and does not reapply
        /// ConfigurationType.
        /// </summary>
        public virtual IActionExecutor ActionObject
        {
            get
            {
                return _actionCommand;
            }
            set
            {
                _actionCommand = value;
            }
        }
        public virtual bool Saving()
        {
            return true;
        }
        #endregion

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
