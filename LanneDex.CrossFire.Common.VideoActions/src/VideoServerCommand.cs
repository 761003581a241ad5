namespace LanneDex.CrossFire.Common.VideoActions
{
	using System;
	using System.Reflection;

	using LanneDex.CrossFire.Common.Core;
	using LanneDex.CrossFire.Common.Interfaces;

    /// <summary>
    /// The video server display mode command.
    /// </summary>
    [Serializable]
    public class VideoServerCommand : IActionExecutor
    {
        #region Fields

        /// <summary>
        /// Holds the client-side type name set in the constructor.
        /// </summary>
        private string _configurationType;

		/// <summary>
		/// Server onbect key
		/// </summary>
		private ObjectKey _serverObjectKey;

        /// <summary>
        /// The server object id of the server to dispatch the command to.
        /// </summary>
        private int _serverObjectID;

        /// <summary>
        /// Time Zone Sync Type
        /// </summary>
        private int _actionType;

        /// <summary>
        /// Time Zone
        /// </summary>
        private int _timeSync;

        /// <summary>
        /// Frame Rate
        /// </summary>
        private int _frameRate;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoServerCommand"/> class.
        /// </summary>
        public VideoServerCommand()
        {
            // As with the camera command, this names the client-side action class.
            this.ConfigurationType = "LanneDex.CrossFire.Client.VideoActions.VideoServerCommand";
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the server object key of the server to dispatch the command to.
        /// </summary>
        public ObjectKey ServerObjectKey
        {
            get
            {
                return this._serverObjectKey;
            }

            set
            {
                this._serverObjectKey = value;
            }
        }
		
        /// <summary>
        /// Gets or sets the server object id of the server to dispatch the command to.
        /// </summary>
        public int ServerObjectID
        {
            get
            {
                return this._serverObjectID;
            }

            set
            {
                this._serverObjectID = value;
            }
        }

        /// <summary>
        /// Gets or sets Action Type
        /// </summary>
        public int ActinType
        {
            get
            {
                return this._actionType;
            }

            set
            {
                this._actionType = value;
            }
        }

        /// <summary>
        /// Gets or sets Time Zone
        /// </summary>
        public int TimeSync
        {
            get
            {
                return this._timeSync;
            }

            set
            {
                this._timeSync = value;
            }
        }

        /// <summary>
        /// Gets or sets Frame Rate
        /// </summary>
        public int FrameRate
        {
            get
            {
                return this._frameRate;
            }

            set
            {
                this._frameRate = value;
            }
        }
        #endregion

        #region IActionExecutor Members

        /// <summary>
        ///     The execute.
        /// </summary>
        public void Execute()
        {
            // Only the first type implementing IServerExecutor is used; any other registered types
            // are ignored.
            Type[] types = TypeManager.Instance.FindTypesByInterface(typeof(IServerExecutor));

            // types[0] throws IndexOutOfRangeException when the array is empty; only a null array
            // or a null first entry skips execution quietly.
            if (types != null && types[0] != null)
            {
                // Creates the executor through its public parameterless constructor, and a new
                // instance is created on every Execute call.
                var action =
                    types[0].InvokeMember(
                        null,
                        BindingFlags.CreateInstance | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public,
                        null,
                        null,
                        null,
                        System.Globalization.CultureInfo.InvariantCulture) as IServerExecutor;

                // If the created object is not an IServerExecutor the command is dropped silently.
                if (action != null)
                {
                    // The whole command is handed over, so the executor reads ServerObjectKey,
                    // ServerObjectID, ActinType, TimeSync and FrameRate from it.
                    action.Execute(this);
                }
            }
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
