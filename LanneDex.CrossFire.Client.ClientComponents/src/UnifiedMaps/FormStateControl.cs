using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// Form state control which is bypassing change / save state to simplify test situations
    /// </summary>
    public class FormStateControl : UserControl, ICrossfireUserControl
    {
        #region Members
        private bool _shouldSave;
        #endregion

        /// <summary>
        /// Always ready for saving
        /// </summary>
        /// <returns></returns>
        public bool Saving()
        {
            // Returns true unconditionally, so a save is never blocked by this control.
            return true;
        }

        #region Properties
        /// <summary>
        /// DataObject
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                // The getter always returns null and the setter discards its value, so callers
                // must handle a null data object.
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Checks wheter or not control state has changed and if it is then it requires saving
        /// </summary>
        public bool IsChanged
        {
            // Returns the same field that ShouldSave sets, so writing ShouldSave = true makes the
            // control report itself changed, and false clears it.
            get { return _shouldSave; }
        }

        /// <summary>
        /// Leaves _shouldSave untouched, so IsChanged survives a reset.
        /// </summary>
        public void Reset()
        {
        }

        /// <summary>
        /// Should control be saved
        /// </summary>
        public bool ShouldSave
        {
            get { return _shouldSave; }
            set { _shouldSave = value; }
        }
        #endregion

        public System.Windows.Forms.ErrorProvider FormErrorProvider
        {
            get
            {
                // The error, help and tooltip providers always read back as null, whatever was
                // assigned.
                return null;
            }
            set
            {
            }
        }

        public System.Windows.Forms.HelpProvider FormHelpProvider
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public System.Windows.Forms.ToolTip FormToolTip
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public void Initialized()
        {
            
        }

        public void Cancel()
        {
        }
    }
}
