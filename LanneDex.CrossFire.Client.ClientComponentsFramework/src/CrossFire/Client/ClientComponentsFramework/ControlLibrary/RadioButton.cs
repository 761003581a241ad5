namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// The control library's radio button, as the designers of client screens create it; a plain
    /// WinForms radio button.
    /// </summary>
    public class RadioButton : System.Windows.Forms.RadioButton
    {
        private bool _controlChanged;

        /// <summary>
        /// A click by the operator (mouse or space bar) changes the state; a state set by code does not count.
        /// </summary>
        protected override void OnClick(System.EventArgs e)
        {
            if (AutoCheck)
            {
                _controlChanged = true;
            }
            base.OnClick(e);
        }

        /// <summary>
        /// Whether the operator has changed the checked state since the form loaded it (the form clears it).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool ControlChanged
        {
            get { return _controlChanged; }
            set { _controlChanged = value; }
        }

        /// <summary>
        /// The edit form's error provider, handed in by the form as to its other library controls.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Windows.Forms.ErrorProvider FormErrorProvider { get; set; }

        /// <summary>
        /// Called by the screen once it has loaded the state (107's controller boards page): the
        /// loaded state is the unchanged one, and any error shown before is cleared.
        /// </summary>
        public virtual void Initialized()
        {
            _controlChanged = false;
            if (FormErrorProvider != null)
            {
                FormErrorProvider.SetError(this, string.Empty);
            }
        }

    }
}
