namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;

    /// <summary>
    /// Represents the specific behaviour of specific reader types.
    /// At the moment this concerns itself with device names
    /// and the stock edit control.
    /// </summary>
    [PrivilegeClientComponent(false)]
    public class CC8xReaderClientComponent : ReaderClientComponent
    {
        private bool _validateDeviceNames = false;

        /// <summary>
        /// Gets or sets a value indicating whether validate device names.
        /// </summary>
        /// <value>A true or false value.</value>
        public bool ValidateDeviceNames
        {
            get { return _validateDeviceNames; }
            set { _validateDeviceNames = value; }
        }

        /// <summary>
        /// Gets ClientComponentEditUI.
        /// </summary>
        /// <value>Value being gotten.</value>
        [ClientComponentEditUI]
        public virtual Control ClientComponentEditUI
        {
            get
            {
                // Each read creates a new edit control, and the current ValidateDeviceNames
                // setting is copied into it. Changing the flag later does not affect controls
                // already handed out.
                CC8xReaderEditControl ctrl = new CC8xReaderEditControl();
                ctrl.ValidateDeviceNames = ValidateDeviceNames;
                return ctrl;
            }
        }
    }
}
