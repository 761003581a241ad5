namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.GeneralPurposeInterface.Objects;

    /// <summary>
    /// Implementation of IActionConfiguration for the BiDirectionalDynamicActionControl
    /// </summary>
    public class BiDirectionalDynamicActionConfiguration : IActionConfiguration
    {
        /// <summary>
        /// The <see cref="BiDirectionalDynamicActionCommand"/> to configure.
        /// </summary>
        private BiDirectionalDynamicActionCommand _action = new BiDirectionalDynamicActionCommand();

        /// <summary>
        /// Created lazily by Editor and kept, so later ActionObject reads and Saving go through
        /// this control once it exists.
        /// </summary>
        private BiDirectionalActionControl _BiDirectionalActionControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="BiDirectionalDynamicActionConfiguration"/> class.
        /// </summary>
        public BiDirectionalDynamicActionConfiguration()
        {
            // Records which configuration class edits this command, stamped on the fresh command
            // before it is handed to ActionObject.
            _action.ConfigurationType = typeof(BiDirectionalDynamicActionConfiguration).FullName;
            // The setter casts with "as", so a value of any other type leaves _action null.
            this.ActionObject = _action;
        }

        /// <summary>
        /// Gets the User Interface control for editing a <see cref="BiDirectionalDynamicActionCommand"/>.
        /// </summary>
        /// <value>The editor.</value>
        public Control Editor
        {
            get
            {
                // _action is null when ActionObject was set to something that is not a
                // BiDirectionalDynamicActionCommand; no editor is offered then.
                if (this._action == null)
                {
                    return null;
                }

                if (this._BiDirectionalActionControl == null)
                {
                    // The control is built once around the current _action; a later ActionObject
                    // set does not rebuild it.
                    this._BiDirectionalActionControl = new BiDirectionalActionControl(this._action);
                }

                return this._BiDirectionalActionControl;
            }
        }

        /// <summary>
        /// Gets the description of the configured action.
        /// </summary>
        /// <value>The details of the action.</value>
        public string Details
        {
            get
            {
                // An ActionId of zero means no action has been chosen yet, so the details stay
                // empty.
                if (this._action != null && this._action.ActionId != 0)
                {
                    return new BiDirectionalActionComboItem(this._action.ActionId).ToString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the configured action.
        /// </summary>
        /// <value>The configured action.</value>
        public IActionExecutor ActionObject
        {
            get
            {
                // Before the editor is opened the stored command is returned; afterwards the
                // control's command is returned instead, even if ActionObject was set since.
                if (this._BiDirectionalActionControl == null)
                {
                    return _action;
                }

                return this._BiDirectionalActionControl.BiDirectionalDynamicActionCommand;
            }

            set
            {
                this._action = value as BiDirectionalDynamicActionCommand;
            }
        }

        /// <summary>
        /// Saves the changes made on the editor.
        /// </summary>
        /// <returns>True on sucessful validation and updation, false otherwise</returns>
        public bool Saving()
        {
            // With no editor ever opened nothing was changed, so there is nothing to validate.
            if (this._BiDirectionalActionControl == null)
            {
                return true;
            }

            return this._BiDirectionalActionControl.Saving();
        }
    }
}
