using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Interfaces;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.Actions;
using PrimaryKey = System.Collections.Generic.Dictionary<string, object>;

namespace LanneDex.CrossFire.Client.Actions
{
    /// <summary>
    /// returns the class DisplayMessageAction 
    ///</summary> 
    [ActionFilter(ActionFilterTypes.Both)]
    public class DisplayMessageAction :  IActionConfiguration, IDisposable
    {

        #region Private Members

        private TextBox _textBox;
        private DisplayMessageControl _dispayMessageControl;
        LanneDex.CrossFire.Common.Actions.DisplayMessageAction _action= new LanneDex.CrossFire.Common.Actions.DisplayMessageAction();
        #endregion
       
        
        /// <summary>
        /// fill out the configuration type into the Action Object
        /// </summary>
        public DisplayMessageAction()
        {
            _action.ConfigurationType = typeof(DisplayMessageAction).FullName;
            this.ActionObject = _action;
        }
        /// <summary>
        /// Returns the message of the message box ie textbox
        /// </summary>
        public string Details
        {
            get
            {
                return _action.Message;
            }

        }

        #region IActionConfiguration Members
        /// <summary>
        /// creates an action object 
        /// </summary>
        public IActionExecutor ActionObject
        {
            get
            {
                // The text box is copied into the message only when one exists; otherwise the
                // stored message is returned as it is.
                if(_textBox!=null)
                {
                    _action.Message = _textBox.Text;
                }
                return _action;
            }
            set
            {
                // A value of another action type leaves _action null, and Details and Editor then
                // read a null action.
                _action = value as LanneDex.CrossFire.Common.Actions.DisplayMessageAction;
            }
        }

        
        /// <summary>
        /// control used to edit the message
        /// </summary>
        public System.Windows.Forms.Control Editor
        {
            get
            {
                // The editor is built once around the current action and then reused.
                if (_dispayMessageControl == null)
                {
                    _dispayMessageControl = new DisplayMessageControl(_action);
                }
                return _dispayMessageControl;
            }
        }
        /// <summary>
        /// user typed in the data for the associated message and type is false in the base
        /// to enable always return true
        /// </summary>
        public bool Saving()
        {
                return true;
        }
        
        #endregion
         /// <summary>
         /// Dispose function for the class DisplayMessageAction.
         /// </summary>
         public void Dispose()
        {
           
            // Only the text box is disposed here; the message control is not.
            if (_textBox != null)
            {
                _textBox.Dispose();
            }
            _textBox = null;
            GC.SuppressFinalize(this);
        }
    }

}
