namespace LanneDex.CrossFire.Common.VideoActions
{
    using System;
    using System.Diagnostics;

    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;

    /// <summary>
    /// Initiates a CCTV command ( via the control Switch)
    /// </summary>
    [Serializable]
    public class CCTVCommand : IServerAction
    {
        #region Fields

        /// <summary>
        /// The configuration type name.
        /// </summary>
        private string _configurationType;

        /// <summary>
        ///     The switch id.
        /// </summary>
        private int _switchId;

        /// <summary>
        ///     The switch type.
        /// </summary>
        private string _switchType;

        /// <summary>
        ///     Initialised to zero, many command use this ID for reference
        ///     and this the set by teh derived class.
        /// </summary>
        private int _commandId;

        /// <summary>
        /// Arguments is stored only; Execute does not read it.
        /// </summary>
        private string _arguments;
        /// <summary>
        /// The current command to send to the CCTVSwitch. If null, will not be sent, else the switch will check to see if
        /// this is a valid command.
        /// </summary>
        private string _currentCommand;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="CCTVCommand" /> class.
        /// </summary>
        public CCTVCommand()
        {
            // Names the client-side action class for this command.
            this.ConfigurationType = "LanneDex.CrossFire.Client.VideoActions.CCTVAction";
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the type name of the CCTV switch object.
        /// </summary>
        public string SwitchType
        {
            get
            {
                return this._switchType;
            }

            set
            {
                this._switchType = value;
            }
        }

        /// <summary>
        ///     Gets or sets the id of the command to dispatch
        /// </summary>
        public int CommandId
        {
            get
            {
                return this._commandId;
            }

            set
            {
                this._commandId = value;
            }
        }

        /// <summary>
        ///     Gets or sets the CCTV switch id on which to dispatch the command.
        /// </summary>
        public int SwitchId
        {
            get
            {
                return this._switchId;
            }

            set
            {
                this._switchId = value;
            }
        }

        /// <summary>
        ///     Gets or sets the string of arguments that will replace the 'Arguments' token in the command
        /// </summary>
        public string Arguments
        {
            get
            {
                return this._arguments;
            }

            set
            {
                this._arguments = value;
            }
        }

        /// <summary>
        /// Gets or sets the current command.
        /// </summary>
        public string CurrentCommand
        {
            get
            {
                return _currentCommand;
            }

            set
            {
                _currentCommand = value;
            }
        }

        #endregion

        #region IActionExecutor Members

        /// <summary>
        ///     The execute.
        /// </summary>
        public void Execute()
        {
            Trace.WriteLine("Entering CCTV command Execute");
            // A value of -1 for SwitchId or CommandId, or an empty switch type, means the command
            // is not configured, so nothing is sent. Since _commandId defaults to 0, an unset
            // command ID passes this check.
            if ((this.SwitchId == -1) || string.IsNullOrEmpty(this._switchType) || (this._commandId == -1))
            {
                Trace.WriteLine("Nothing to do in CCTVCommand.Execute");

                return;
            }

            // The switch is resolved by its type name through TypeManager and its ID; CommandId is
            // used only in the guard above.
            var cctvSwitch =
                ClientServerConnection.Instance.FindObject(
                    TypeManager.Instance[this._switchType], this.SwitchId) as
                ICCTVSwitch;

            if (cctvSwitch != null)
            {
                // Control characters in the stored command are replaced before sending, and the
                // converted text is written back into _currentCommand, so executing the same
                // instance again converts text that was already converted.
                _currentCommand = CCTVUtilities.ReplaceControlChars(_currentCommand);
                // Sending works by setting CurrentCommand on the switch object and persisting it
                // to the server.
                cctvSwitch.CurrentCommand = _currentCommand;

                ClientServerConnection.Instance.PersistObject(cctvSwitch);

                return;
            }

            // Reached when no object is found or it does not implement ICCTVSwitch; the command is
            // dropped and only traced.
            Trace.WriteLine("Unable to find protocol for this switch");
        }

        public string ConfigurationType
        {
            get
            {
                return _configurationType;
            }
            set
            {
                _configurationType = value;
            }
        }
        #endregion
    }
}
