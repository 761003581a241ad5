using System.Windows.Forms;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents.Holidays
{
    /// <summary>
    /// What the parts of the holiday editor (its time spans and recurrence patterns) share: the
    /// framework hands each the holiday being edited as its data object, with the form's error,
    /// help and tool tip providers; each writes its values into the holiday when saving.
    /// </summary>
    public abstract class HolidayPartControl : UserControl, ICrossfireUserControl
    {
        private bool _changed;

        public IDataServiceObject DataObject { get; set; }
        public ErrorProvider FormErrorProvider { get; set; }
        public HelpProvider FormHelpProvider { get; set; }
        public ToolTip FormToolTip { get; set; }

        /// <summary>
        /// The holiday being edited; null until the framework hands it over.
        /// </summary>
        protected IHoliday Holiday
        {
            get { return DataObject as IHoliday; }
        }

        public bool IsChanged
        {
            get { return _changed; }
        }

        /// <summary>
        /// Marks the part changed; its controls' change events call this.
        /// </summary>
        protected void OnValueChanged(object sender, System.EventArgs e)
        {
            _changed = true;
        }

        public void Initialized()
        {
            _changed = false;
        }

        /// <summary>
        /// Writes the part's values into the holiday; false without one.
        /// </summary>
        public bool Saving()
        {
            if (Holiday == null)
            {
                return false;
            }
            Save(Holiday);
            _changed = false;
            return true;
        }

        protected abstract void Save(IHoliday holiday);

        public void Cancel()
        {
            _changed = false;
        }

        public void Reset()
        {
            _changed = false;
        }
    }
}
