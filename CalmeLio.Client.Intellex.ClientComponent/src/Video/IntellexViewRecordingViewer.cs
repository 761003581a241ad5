/*
 * Fills the control with one docked video player and, whenever a data object is assigned, loads
 * that clip into it. The other members give the host form its help, error, tooltip, binding and
 * behavior objects.
 */
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using RecordVideo = LanneDex.CrossFire.Common.VideoObjects.RecordVideo;

namespace LanneDex.NextGen.Client.ClientComponents.Video
{
    /// <summary>
    /// The view of a recorded clip (a RecordVideo) of an Intellex camera: the video player, loaded with
    /// the clip's server, camera and times when the object is handed in, and played as a video clip
    /// (mode 1).
    /// </summary>
    public class IntellexViewRecordingViewer : UserControl, IClientComponentControlBuilder
    {
        /// <summary>
        /// Mode value passed to LoadRecording for every clip this control loads.
        /// </summary>
        private const int VideoClipMode = 1;

        private RecordVideo _recordVideo;
        private readonly VideoPlayerControl _player = new VideoPlayerControl { Dock = DockStyle.Fill };
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        private readonly HelpProvider _helpProvider = new HelpProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly BindingSource _bindingSource = new BindingSource();

        public IntellexViewRecordingViewer()
        {
            Controls.Add(_player);
        }

        public string HelpNameSpace => Utility.GetHelpNameSpace("help\\MainHelp.chm");

        public string HelpKeyWord => null;

        public ErrorProvider ComponentErrorProvider => _errorProvider;

        public HelpProvider ComponentHelpProvider => _helpProvider;

        public ToolTip ComponentToolTip => _toolTip;

        public BindingSource ComponentBindingSource => _bindingSource;

        /// <summary>
        /// A new behavior object with default settings is made on each read.
        /// </summary>
        public ClientComponentFormBehavior Behavior => new ClientComponentFormBehavior();

        public IDataServiceObject DataObject
        {
            get { return _recordVideo; }
            set
            {
                // A value that is not a RecordVideo leaves the field null, so the player is not
                // called, yet the value is still bound below.
                _recordVideo = value as RecordVideo;
                _bindingSource.DataSource = value;
                if (_recordVideo != null)
                {
                    // Each assignment calls LoadRecording again, even when the same clip is handed
                    // in twice.
                    _player.LoadRecording(_recordVideo, VideoClipMode);
                }
            }
        }
    }
}
