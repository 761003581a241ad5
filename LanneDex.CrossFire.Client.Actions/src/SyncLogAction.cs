/*
 * Wraps the common sync-log action for the client's configuration screens. The constructor creates
 * that action and stores it through ActionObject, the editor control is built lazily around it,
 * and Details reports its log type.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Client.Actions
{
    public class SyncLogAction : IDisposable, IActionConfiguration
    {
        #region Variables

        /// <summary>
        /// Null whenever the assigned ActionObject is not a Common.Actions.SyncLogAction, because
        /// the setter uses an 'as' cast.
        /// </summary>
        private Common.Actions.SyncLogAction _action;
        private SyncLogControl _control;
        private string _details;

        #endregion

        #region Constructors

        public SyncLogAction()
        {            
            var commonAction = new Common.Actions.SyncLogAction();
            // Going through the property setter fills _action by the same cast path as any later
            // assignment.
            ActionObject = commonAction;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets ActionObject gets or sets the ActionObject
        /// </summary>
        /// <value>The ActionObject.</value>
        public IActionExecutor ActionObject
        {
            get
            {
                return _action;
            }
            set
            {
                _action = value as Common.Actions.SyncLogAction;
            }
        }

        /// <summary>
        /// Gets Editor.
        /// </summary>
        /// <value>The Editor.</value>
        public Control Editor
        {
            get
            {
                // Built once, bound to the action current at first access; a later ActionObject
                // assignment does not rebind an existing control.
                if (_control == null)
                {
                    _control = new SyncLogControl(_action);
                }
                return _control;
            }
        }

        /// <summary>
        /// Gets Details.
        /// </summary>
        /// <value>The Details.</value>
        public string Details
        {
            get
            {
                // With no action set, Details is a single space.
                _details = " ";
                if (_action != null)
                    _details = _action.LogType;

                return _details;
            }
        }

        #endregion

        public void Dispose()
        {
            // Only the wrapped action is disposed; the cached editor control is not.
            if (_action != null)
                _action.Dispose();

            GC.SuppressFinalize(this);
        }

        public bool Saving()
        {
            // Always reports success, with no validation.
            return true;
        }
    }
}
