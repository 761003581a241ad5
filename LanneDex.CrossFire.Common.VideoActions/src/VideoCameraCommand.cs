namespace LanneDex.CrossFire.Common.VideoActions
{
    using System;
    using System.Reflection;
    using System.Runtime.Serialization;

    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;

    /// <summary>
    ///     Represents the physical video camera, tourcan be panned, tilted and zoomed into.
    /// </summary>
    [Serializable]
    [DataContract]
    public class VideoCameraCommand : IRecordCameraAction
    {
        #region Static Fields

        /// <summary>
        /// A single static lock shared by every instance, so only one camera command executes at a
        /// time across the process, whichever camera it targets.
        /// </summary>
        private static object _lockObject = new object();

        #endregion

        #region Fields

        /// <summary>
        /// Configuration Type
        /// </summary>
        [DataMember]
        private string _configurationType;

        /// <summary>
        /// Video Camera Object Id
        /// </summary>
        [DataMember]
        private int _cameraObjectID;

        /// <summary>
        /// Video Server Object Id
        /// </summary>
        [DataMember]
        private int _serverObjectID;

        /// <summary>
        /// Camera Action Type
        /// </summary>
        [DataMember]
        private CameraActionType _actionType;

        /// <summary>
        /// Pre-alarm and post-alarm times default to 5 each; CameraRecord writes them straight onto
        /// the camera.
        /// </summary>
        [DataMember]
        private int _preAlarmTime = 5;

        [DataMember]
        private int _postAlarmTime = 5;

        /// <summary>
        /// Camera pattern required for PAN / TILt
        /// </summary>
        [DataMember]
        private int _pattern;

        /// <summary>
        /// Camera prest required for ZOOM
        /// </summary>
        [DataMember]
        private int _preset;

        /// <summary>
        /// Camera tags required for "Start and Stop recording updating recording tag
        /// </summary>
        [DataMember]
        private bool _tag;

        /// <summary>
        /// Target Object Type of the Generic CTAPI action.
        /// </summary>
        [DataMember]
        private string _targetType;

        // <summary>
        // Most of the actions in CTAPI are now CxTarget Actions which means they can operate on any CxObject instead of being restricted to SwitchID and CommandID
        // This field, along with the _targetType field is for anything which is still using the switchid and commandid.
        /// <summary>
        /// Target Object ID of the Generic CTAPI action.
        /// </summary>
        [DataMember]
        private int _targetID;

        /// <summary>
        /// Copied onto the camera's EventGUID on every CameraRecord, including the reset step.
        /// </summary>
        [DataMember]
        private Guid _eventGUID;

        [DataMember]
        private string _softTriggerDetail;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="VideoCameraCommand" /> class.
        /// </summary>
		public VideoCameraCommand()
		{
			// The configuration type names the client-side action class, which differs from this
			// class's own name; keep the string in step with that class.
			_configurationType = "LanneDex.CrossFire.Client.VideoActions.VideoCameraAction";
			_targetType = "";
			// Target type and ID default to empty and zero; Execute resolves the camera through
			// TypeManager using _targetType, so an empty type must be replaced before Execute can
			// find anything.
			_targetID = 0;
			// Event GUID starts as the all-zero Guid until a caller assigns one through EventGUID.
			_eventGUID = new Guid("00000000000000000000000000000000");
			//Fill with empty string instead of leaving it null. Prevents NullReferenceExceptions down the line!
		    _softTriggerDetail = string.Empty;
		}

        #endregion

        #region Public Properties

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
        /// <summary>
        ///     Gets or sets the video server id of the video server this video camera is attached to.
        /// </summary>
        public int ServerObjectID
        {
            get
            {
                return _serverObjectID;
            }
            set
            {
                _serverObjectID = value;
            }
        }

        /// <summary>
        ///     Gets or sets the the camera object id of the video camera.
        /// </summary>
        public int CameraObjectID
        {
            get
            {
                return _cameraObjectID;
            }
            set
            {
                _cameraObjectID = value;
            }
        }

        /// <summary>
        /// Gets or sets Action Type
        /// </summary>
        public CameraActionType ActionType
        {
            get
            {
                return _actionType;
            }
            set
            {
                _actionType = value;
            }
        }

        /// <summary>
        /// Gets or sets the amount of Pre-Alarm time
        /// </summary>
        public int PreAlarmTime
        {
            get
            {
                return _preAlarmTime;
            }
            set
            {
                _preAlarmTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the amount of Post-Alarm time
        /// </summary>
        public int PostAlarmTime
        {
            get
            {
                return _postAlarmTime;
            }
            set
            {
                _postAlarmTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the amount of Pattern
        /// </summary>
        public int Pattern
        {
            get
            {
                return _pattern;
            }
            set
            {
                _pattern = value;
            }
        }

        /// <summary>
        /// Gets or sets the amount of Present
        /// </summary>
        public int Preset
        {
            get
            {
                return _preset;
            }
            set
            {
                _preset = value;
            }
        }

        /// <summary>
        /// Gets or sets the amount of Tag
        /// </summary>
        public bool Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }

        /// <summary>
        /// Gets or sets the amount of Soft Trigger Detail
        /// </summary>
        public string SoftTriggerDetail
        {
            get
            {
                return _softTriggerDetail;
            }
            set
            {
                _softTriggerDetail = value;
            }
        }

        #endregion

        #region IActionExecutor Members

        /// <summary>
        ///     Executes the action by updating the video camera and persisting it to the server.
        /// </summary>
        public void Execute()
        {
            lock (_lockObject)
            {
                // The camera is looked up by _targetType and _cameraObjectID; _targetID is not
                // used here. The final true argument is passed through to FindObject unchanged.
                IVideoCamera videoCamera =
                    ClientServerConnection.Instance.FindObject(
                        TypeManager.Instance[_targetType], new object[] 
						{ _cameraObjectID },true) as IVideoCamera;
                // No camera found, or it does not implement IVideoCamera: nothing is changed or
                // persisted.
                if (videoCamera == null)
                {
                    return;
                }

                switch (_actionType)
                {
                    case CameraActionType.Record:
                        // When the camera already holds the same nonzero pre and post times, they
                        // are first persisted as zero so the following save is a change from zero
                        // to the requested values rather than a repeat of what is already stored.
                        if (videoCamera.PreAlarmTime != 0 &&
                            videoCamera.PreAlarmTime == _preAlarmTime &&
                            videoCamera.PostAlarmTime != 0 &&
                            videoCamera.PostAlarmTime == _postAlarmTime)
                        {
                            videoCamera.PreAlarmTime = 0;
                            videoCamera.PostAlarmTime = 0;
                            videoCamera.EventGUID = _eventGUID;
                            ClientServerConnection.Instance.PersistObject(videoCamera);
                        }

                        // The requested times are saved by the persist after the switch.
                        videoCamera.PreAlarmTime = _preAlarmTime;
                        videoCamera.PostAlarmTime = _postAlarmTime;
                        videoCamera.EventGUID = _eventGUID;
                        break;
                    case CameraActionType.Preset:
                        // Preset acts as a toggle: sending the preset already active clears it to
                        // 0; for example, current 3 with _preset 3 gives 0, and current 2 gives 3.
                        if (videoCamera.CurrentPreset == _preset)
                        {
                            videoCamera.CurrentPreset = 0;
                        }
                        else
                        {
                            videoCamera.CurrentPreset = _preset;
                        }

                        break;
                    case CameraActionType.Pattern:
                        // Pattern toggles the same way as preset, with 0 meaning no pattern.
                        if (videoCamera.CurrentPattern == _pattern)
                        {
                            videoCamera.CurrentPattern = 0;
                        }
                        else
                        {
                            videoCamera.CurrentPattern = _pattern;
                        }

                        break;
                    case CameraActionType.SoftTrigger:
                        // Persisting an empty detail first means that repeating the same
                        // soft-trigger detail still gives the server a change to record.
                        videoCamera.SoftTriggerDetail = string.Empty;
                        ClientServerConnection.Instance.PersistObject(videoCamera);
                        videoCamera.SoftTriggerDetail = _softTriggerDetail;

                        break;
                    default:
                        // Unknown action types return without persisting anything.
                        return;
                }

                // One persist covers every handled case; CameraRecord and CameraSoftTrigger may
                // already have persisted once above.
                ClientServerConnection.Instance.PersistObject(videoCamera);
            }
        }

        #endregion

        #region ITargetAction Members

        /// <summary>
        /// Runs before the fields are filled in, so _targetType and _targetID hold these defaults
        /// whenever the serialized data leaves them out.
        /// </summary>
        [OnDeserializing]
        void SetDefaultTargetType(StreamingContext c)
        {
            if(c.GetType().GetProperty("_targetType") == null)
            {
                _targetType = string.Empty;
                _targetID = 0;
            }
        }

        public int TargetId
        {
            get
            {
                return _targetID;
            }
            set
            {
                _targetID = value;
            }
        }

        public string TargetType
        {
            get
            {
                return _targetType;
            }
            set
            {
                _targetType = value;
            }
        }

        #endregion

        public Guid EventGUID
        {
            get { return _eventGUID; }
            set { _eventGUID = value; }
        }
    }
}
