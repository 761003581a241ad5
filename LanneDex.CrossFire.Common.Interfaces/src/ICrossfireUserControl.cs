namespace LanneDex.CrossFire.Common.Interfaces
{
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// A control on an edit form: the form hands it the edited object and its providers, tells it
    /// when loading is done, and asks it before saving or cancelling.
    /// </summary>
    public interface ICrossfireUserControl
    {
        IDataServiceObject DataObject { get; set; }

        ErrorProvider FormErrorProvider { get; set; }

        HelpProvider FormHelpProvider { get; set; }

        ToolTip FormToolTip { get; set; }

        bool IsChanged { get; }

        /// <summary>
        /// Called once the form has set up all its controls.
        /// </summary>
        void Initialized();

        /// <summary>
        /// Called before the form saves; false when the control's value is not valid.
        /// </summary>
        bool Saving();

        void Cancel();

        void Reset();
    }
}
