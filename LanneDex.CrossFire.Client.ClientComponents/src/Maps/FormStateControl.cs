/*
 * Implements ICrossfireUserControl as a user control whose only state is one flag: ShouldSave
 * writes it, Saving and IsChanged read it, the provider and data properties read null, and the
 * lifecycle methods do nothing.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponents.Maps
{
    public class FormStateControl : UserControl, ICrossfireUserControl
    {
        /// <summary>
        /// Starts false, so a new control reports no change and no save until ShouldSave is set.
        /// </summary>
        private bool _shouldSave;

        public bool Saving()
        {
            return ShouldSave;
        }

        public void Initialized()
        {
        }

        public void Cancel()
        {
        }

        /// <summary>
        /// The setter discards its value, so this reads null whatever is assigned; the three
        /// properties below behave the same way.
        /// </summary>
        public ErrorProvider FormErrorProvider
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public HelpProvider FormHelpProvider
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public ToolTip FormToolTip
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public IDataServiceObject DataObject
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public bool IsChanged
        {
            get
            {
                return _shouldSave;
            }
        }

        /// <summary>
        /// The flag is left as it is, so IsChanged keeps its value after a reset.
        /// </summary>
        public void Reset()
        {
        }

        public bool ShouldSave
        {
            get
            {
                return _shouldSave;
            }
            set
            {
                _shouldSave = value;
            }
        }

    }
}
