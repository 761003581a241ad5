namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// The control library's radio button, as the designers of client screens create it; a plain
    /// WinForms radio button.
    /// </summary>
    public class RadioButton : System.Windows.Forms.RadioButton
    {
        private bool _controlChanged;

        public RadioButton()
        {
            CheckedChanged += (sender, e) => _controlChanged = true;
        }

        /// <summary>
        /// Whether the checked state has changed since the form loaded it (the form clears it).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool ControlChanged
        {
            get { return _controlChanged; }
            set { _controlChanged = value; }
        }

    }
}
