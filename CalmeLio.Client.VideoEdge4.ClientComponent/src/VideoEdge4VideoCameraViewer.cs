/*
 * Shows live and recorded video for one camera, or for a tour's grid of cameras, in a Windows
 * Forms control that hosts WPF renderer and playback controls. OnLoad finds the parent view and
 * calls liveControl, which parses the tour's CameraInfo XML into the parallel _cameras and
 * _servers lists and picks a grid mode; Connect and DisplayLiveVideo then build an nvr URI for
 * each camera, start it in its mapped pane and fill maps from pane id to URI and to camera number.
 * Clicking panes fills a selection map that retrieval, export, playback and alarms read. Retrieval
 * and export create a COM recorder, hook its progress, error and completion events, and on
 * completion either play the downloaded ISO file or report the export. The server connection
 * fields are shared and overwritten camera by camera, so every URI or recorder is built from the
 * server set last.
 */
using CalmeLio.Common.VideoEdge4.Common;
using CalmeLio.Common.VideoEdge4.ControlsLibCommon;
using CalmeLio.Common.VideoEdge4.Objects;
using CalraNia.Sdk;
using CalraNia.Sdk.ControlsLib;
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.Controls;
using CalraNia.Sdk.ControlsLib.UserControls;
using CalraNia.Sdk.Recorders;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;

using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using VideoEdge4ClientComponent = CalmeLio.Client.VideoEdge4.ClientComponent;
using OverlayDateTimeType = CalraNia.Sdk.ControlsLib.Common.OverlayDateTimeType;

namespace CalmeLio.Client.VideoEdge4.ClientComponent
{   
    public partial class VideoEdge4VideoCameraViewer : VideoCameraViewControl, IClientComponentControlBuilder
    {
        #region Fields

        /// <summary>
        /// Invoke runs VE4MessageBox through this delegate, so retrieval event handlers show their
        /// message boxes on the control's own thread.
        /// </summary>
        private delegate void MessageBoxDelegate(string message);
        /// <summary>
        /// videoServerAddress, userName, password, mediaPort, commsPort and the two flags below
        /// describe one server at a time. Connect, DisplayLiveVideo, PlayVideo, OnCameraChanged,
        /// the PTZ calls and ValidateMultiVideoServer write them, and BuildVideoEdgeNvrUri and both
        /// recorder factories read them. Whatever wrote them last decides which server a new URI or
        /// recorder points at.
        /// </summary>
        private string videoServerAddress = string.Empty;
        private string userName = string.Empty;
        private string password = string.Empty;
        private readonly int _defaultCommsPort = 80;
        /// <summary>
        /// Live stream port written into each URI. BuildVideoEdgeNvrUri leaves 554 out of the URI
        /// and writes the number for any other non-zero value.
        /// </summary>
        private int mediaPort;
        /// <summary>
        /// Recorder comms port. It is passed to every recorder factory call, and when it is
        /// non-zero it is appended to stream URIs as the commport query value.
        /// </summary>
        private int commsPort;
        private Guid sourceId = Guid.Empty;
        /// <summary>
        /// Adds "&amp;secure=true" to stream URIs, is passed to the recorder factory, and makes a
        /// toolbar retrieval import the server certificate before the clip search starts.
        /// </summary>
        private bool serverIsSecureConnection;
        private bool serverIsVPN;
        /// <summary>
        /// Tour that defines the grid through its CameraInfo and VideoGridEnum. When it is null the
        /// control shows a single camera, and Connect, Disconnect, Reconnect, OnLive,
        /// CheckUnitStatus and the alarm button each take their single-camera path.
        /// </summary>
        private ITourView _tourView;
        /// <summary>
        /// Entry i is the camera at list position i before ConvertPaneId maps that position to a
        /// pane. A null entry keeps an empty position so later cameras stay in their panes.
        /// </summary>
        private IList<IVideoCamera> _cameras = new List<IVideoCamera>();
        /// <summary>
        /// Server of the camera at the same index in _cameras. A null server makes the stream and
        /// callback loops skip that position, and the change and delete handlers ignore such a
        /// camera.
        /// </summary>
        private IList<INVR4VideoServer> _servers = new List<INVR4VideoServer>();
        /// <summary>
        /// Serialises VideoCameraDeleted. DisposeMediaResource closes and nulls both mutexes, after
        /// which the handlers skip their locked work.
        /// </summary>
        private Mutex _deletedMutex = new Mutex();
        private Mutex _changedMutex = new Mutex();
        /// <summary>
        /// COM recorder built from the server fields in force. It is released and replaced each
        /// time a recorder is created, so retrieval events are tracked through _hookedRecorder
        /// rather than this field.
        /// </summary>
        private RecorderClass _recorder;
        // the recorder whose clip retrieval events the handlers are subscribed to
        private RecorderClass _hookedRecorder;
        /// <summary>
        /// WPF live renderer, created once by InitMediaRenderer and reused afterwards. While it is
        /// null, the stream, audio, layout and overlay helpers do nothing.
        /// </summary>
        private MediaRendererV2 mediaRenderControl;
        /// <summary>
        /// WPF control that plays downloaded ISO clips. It takes the renderer's place as
        /// elementHost1's child while recorded video is shown.
        /// </summary>
        private MediaPlayback mediaPlayback;
        /// <summary>
        /// Streaming bar tied to the renderer and hosted in elementHost2. It is visible only while
        /// the renderer reports a valid streaming selection.
        /// </summary>
        private StreamingControl streamingControl;
        /// <summary>
        /// Live grid mode stored as the integer of a GridDisplayMode value. liveControl sets it
        /// from the tour's grid type and camera count, and pane mapping, layouts, stop loops and
        /// button states all read it.
        /// </summary>
        private int mode = (int)GridDisplayMode.OnePane;
        /// <summary>
        /// Grid used for retrieved video, chosen from the number of distinct selected cameras. A
        /// toolbar retrieval resets it to one pane before choosing.
        /// </summary>
        private int playbackMode = (int)GridDisplayMode.OnePane;
        private int cameraIndex;
        /// <summary>
        /// Starts true, so the full overlay shows. ShowOverlay flips it on every call, and
        /// UpdateOverlay reads it.
        /// </summary>
        private bool _showOverlay = true;

        /// <summary>
        /// Id returned by RetrieveClips for the running search. CancelSearchVideo acts only while
        /// it is set, and the completion handler clears it.
        /// </summary>
        private string _currentSearchID;

        /// <summary>
        /// Wraps button-state lambdas so Invoke runs them on the control's thread, including when a
        /// recorder event calls them.
        /// </summary>
        private delegate void ControlButtonDelegate();
        /// <summary>
        /// Lets the completion handler call OnPlay through Invoke.
        /// </summary>
        private delegate void PlaybackDelegate();

        /// <summary>
        /// Path of the last downloaded clip, set by the completion handler. OnPlay plays it, export
        /// copies it instead of downloading again, and disposal deletes it in journal mode.
        /// </summary>
        private string _filename;
        /// <summary>
        /// Camera number handed to the playback control. The completion handler seeds it from the
        /// first available channel, and OnPlay overwrites it for each pane it fills.
        /// </summary>
        private int _streamId;
        /// <summary>
        /// True while an export retrieval runs. The completion handler reads it to choose between
        /// the export message and playback, and the error handler reads it to choose the button
        /// state.
        /// </summary>
        private bool isExport = false;
        /// <summary>
        /// Set by OnPlay and cleared when the user goes back to live. While it is set, export
        /// reuses the retrieval range and the downloaded file.
        /// </summary>
        private Boolean isPlayback = false;
        /// <summary>
        /// Journal range recorded by OnRetrieveVideo in local time. It is converted to UTC only
        /// when the journal retrieval arguments are built.
        /// </summary>
        private DateTime recordedStartDateTime = DateTime.Now;
        private DateTime recordedEndDateTime = DateTime.Now;
        /// <summary>
        /// Range of the last toolbar retrieval. It is stored already converted to UTC, and export
        /// reuses it while playback is shown.
        /// </summary>
        private DateTime retrieveStartDateTime = DateTime.Now;
        private DateTime retrieveEndDateTime = DateTime.Now;
        /// <summary>
        /// Server and camera names that Connect and the PTZ calls copy from the data object's
        /// camera.
        /// </summary>
        private string nvrName = String.Empty;
        private string cameraName = String.Empty;
        
        private int _cameraMask = 0;
        /// <summary>
        /// Set when tour cameras come from more than one server id. Mix mode resets it to false.
        /// </summary>
        private bool _multipleServers;
        /// <summary>
        /// Mapped pane id to camera number, not list index, filled by DisplayLiveVideo. Change and
        /// delete handling, retrieval, export and playback use it to turn panes into camera
        /// numbers.
        /// </summary>
        private Dictionary<int, int> _paneIdCameraIndexPair;
        /// <summary>
        /// Mapped pane id to stream URI for every tour camera placed in a pane. Pane clicks look
        /// the clicked pane up here, and an empty map tells retrieval that no grid is shown.
        /// </summary>
        private Dictionary<int, string> _allPaneIdUriPair;
        /// <summary>
        /// Panes the user has selected, keyed by pane id. Retrieval, export, playback and alarms
        /// read it; a finished retrieval, OnPlay and the return to live clear it.
        /// </summary>
        private Dictionary<int, string> _selectedPaneIdUriPair;

        /// <summary>
        /// Layout XML handed to the renderer or the playback control. The pane ids in each string
        /// are the ids that ConvertPaneId returns and that the stop loops address. The names do not
        /// give the pane counts: _sevenPanesLayout holds six panes and _thirteenPanesLayout holds
        /// ten.
        /// </summary>
        private const string _onePaneLayout = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"1x1\" Rows=\"1\" Columns=\"1\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /></Layout>";
        /// <summary>
        /// Two-by-two grid: panes 0 and 1 on the top row, 2 and 3 below. ConvertPaneId sends list
        /// positions 0 to 3 to panes 0, 2, 1, 3.
        /// </summary>
        private const string _fourPanesLayout = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"2x2\" Rows=\"2\" Columns=\"2\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /><Pane Id=\"1\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"2\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"3\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"1\" IsMasterPane=\"false\" /></Layout>";
        /// <summary>
        /// A three-by-three grid in which pane 0 spans two rows and two columns. Panes 1 and 2 fill
        /// the right column and panes 3 to 5 fill the bottom row.
        /// </summary>
        private const string _sevenPanesLayout = "<?xml version='1.0' encoding='utf-8' ?><Layout xmlns='urn:VideoLayoutSchema' Name='1x5' Rows='3' Columns='3' AspectRatio='4:3'><Pane Id='0' RowSpan='2' ColumnSpan='2' RowNumber='0' ColumnNumber='0' IsMasterPane='true' /><Pane Id='1' RowSpan='1' ColumnSpan='1' RowNumber='0' ColumnNumber='2' IsMasterPane='false' /><Pane Id='2' RowSpan='1' ColumnSpan='1' RowNumber='1' ColumnNumber='2' IsMasterPane='false' /><Pane Id='3' RowSpan='1' ColumnSpan='1' RowNumber='2' ColumnNumber='0' IsMasterPane='false' /><Pane Id='4' RowSpan='1' ColumnSpan='1' RowNumber='2' ColumnNumber='1' IsMasterPane='false' /><Pane Id='5' RowSpan='1' ColumnSpan='1' RowNumber='2' ColumnNumber='2' IsMasterPane='false' /></Layout>";
        /// <summary>
        /// Three-by-three grid numbered row by row, so ConvertPaneId's column-first order puts list
        /// position 1 into pane 3 and position 2 into pane 6.
        /// </summary>
        private const string _ninePanesLayout = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"3x3\" Rows=\"3\" Columns=\"3\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /><Pane Id=\"1\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"2\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"3\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"4\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"5\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"6\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"7\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"8\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"2\" IsMasterPane=\"false\" /></Layout>";
        /// <summary>
        /// Four-by-four grid with two large panes, 0 and 1, spanning the top two rows. Below them,
        /// panes 2 to 5 fill row 2 and panes 6 to 9 fill row 3.
        /// </summary>
        private const string _thirteenPanesLayout = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns='urn:VideoLayoutSchema' Name='2x8' Rows='4' Columns='4' AspectRatio='4:3'><Pane Id='0' RowSpan='2' ColumnSpan='2' RowNumber='0' ColumnNumber='0' IsMasterPane='true' /><Pane Id='1' RowSpan='2' ColumnSpan='2' RowNumber='0' ColumnNumber='2' IsMasterPane='false' /><Pane Id='2' RowSpan='1' ColumnSpan='1' RowNumber='2' ColumnNumber='0' IsMasterPane='false' /><Pane Id='3' RowSpan='1' ColumnSpan='1' RowNumber='2' ColumnNumber='1' IsMasterPane='false' /><Pane Id='4' RowSpan='1' ColumnSpan='1' RowNumber='2' ColumnNumber='2' IsMasterPane='false' /><Pane Id='5' RowSpan='1' ColumnSpan='1' RowNumber='2' ColumnNumber='3' IsMasterPane='false' /><Pane Id='6' RowSpan='1' ColumnSpan='1' RowNumber='3' ColumnNumber='0' IsMasterPane='false' /><Pane Id='7' RowSpan='1' ColumnSpan='1' RowNumber='3' ColumnNumber='1' IsMasterPane='false' /><Pane Id='8' RowSpan='1' ColumnSpan='1' RowNumber='3' ColumnNumber='2' IsMasterPane='false' /><Pane Id='9' RowSpan='1' ColumnSpan='1' RowNumber='3' ColumnNumber='3' IsMasterPane='false' /></Layout>";
        /// <summary>
        /// Four-by-four grid numbered row by row with ids 0 to 15.
        /// </summary>
        private const string _sixteenPanesLayout = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"4x4\" Rows=\"4\" Columns=\"4\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /><Pane Id=\"1\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"2\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"3\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"3\" IsMasterPane=\"false\" /><Pane Id=\"4\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"0\" IsMasterPane=\"true\" /><Pane Id=\"5\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"6\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"7\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"3\" IsMasterPane=\"false\" /><Pane Id=\"8\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"9\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"10\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"11\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"3\" IsMasterPane=\"false\" /><Pane Id=\"12\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"13\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"14\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"15\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"3\" IsMasterPane=\"false\" /></Layout>";

        /// <summary>
        /// Set by CreateDisplayCameraList when any listed camera is not a VideoEdge4VideoCamera. It
        /// forces one-pane grids and skips the selection and server checks in retrieval and the
        /// tour path of the alarm button.
        /// </summary>
        private bool isMixMode;
        private bool _isEditMode = false;
        /// <summary>
        /// Connect returns at once until OnLoad sets this, so any Connect call made before loading
        /// does nothing.
        /// </summary>
        private bool _isLoaded = false;
        /// <summary>
        /// Set by the renderer's Created event. Until then InitLiveVideoControl does not call
        /// DisplayLiveVideo, and the event handler starts the streams instead.
        /// </summary>
        private bool _mediaControlCreated = false;
        /// <summary>
        /// Journal mode, set by OnRetrieveVideo. It makes the next MediaRetrievalComplete start a
        /// clip download, makes export reuse the journal range, and makes disposal delete the
        /// downloaded file.
        /// </summary>
        private Boolean isDisplayingRecordedVideo = false;

        /// <summary>
        /// Record permission found by Connect. OnLoad, OnLive and Connect copy it to the record
        /// button.
        /// </summary>
        private bool _canDoRecord;

        /// <summary>
        /// Nearest VideoViewView ancestor found in OnLoad. It supplies the edit mode, serves as the
        /// fallback source of the tour id, and is the view whose grid type RemoveTableLayoutpanel
        /// rewrites.
        /// </summary>
        private VideoViewView parentVideoViewControl;
        private bool isInitialPtzEvent;
        private bool isCancelling;
        private bool InitialAudioCheckEvent;
        #endregion

        #region Constructors
        public VideoEdge4VideoCameraViewer()
        {
            // InitializeComponent must run first, because it creates the panic button, status
            // strip and element hosts that the following lines use.
            InitializeComponent();
            // Adds the panic button to the camera toolbar after the items that are already there.
            videoCameraToolStrip.Items.AddRange(new ToolStripItem[]{
                this.toolStripButtonUserPanic
            });
            // The email snapshot button acts as the export button: OnEmailSnapShot exports an ISO
            // clip, and these two lines give the button the export image and tooltip.
            this.toolStripButtonEmailSnapShot.Image = global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.ExportVideo;
            this.toolStripButtonEmailSnapShot.ToolTipText = global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.ToolTipTextExport;
            // The download strip stays hidden until a retrieval or export starts, and
            // ShowProgressBar hides it again when one ends.
            this.statusStripDownload.Visible = false;

            // The three pane maps are created here, before OnLoad can fill them.
            // DisposeMediaResource clears them and sets them to null.
            _paneIdCameraIndexPair = new Dictionary<int, int>();
            _allPaneIdUriPair = new Dictionary<int, string>();
            _selectedPaneIdUriPair = new Dictionary<int, string>();
        }
        #endregion

        #region IClientComponentControlBuilder Members

        string IClientComponentControlBuilder.HelpKeyWord
        {
            get { return VideoEdge4ClientComponent.Properties.Resources.VE4CameraViewHelpKeyWord; }
        }

        string IClientComponentControlBuilder.HelpNameSpace
        {
            get { return VideoEdge4ClientComponent.Properties.Resources.HelpNameSpace; }
        }
        #endregion

        #region OnLoad
        /// <summary>
        /// Edit mode comes from the nearest VideoViewView ancestor. Without one, the control is
        /// treated as not in edit mode.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            parentVideoViewControl = null;
            Control ctrl;
            // Walks up the parent chain and stops at the first VideoViewView or at a control with
            // no parent, so a viewer nested deep inside a view still finds it.
            for (ctrl = this; parentVideoViewControl == null && ctrl.Parent != null; ctrl = ctrl.Parent)
            {
                parentVideoViewControl = ctrl.Parent as VideoViewView;
            }

            if (parentVideoViewControl != null)
            {
                _isEditMode = parentVideoViewControl.EditMode;
            }
            else
            {
                _isEditMode = false;
            }

            //camera not enabled
            var camera = this.DataObject as VideoCamera;
            // Retrieval is enabled from the camera's Enabled flag. Without a camera data object
            // the button stays enabled.
            if (camera != null)
            {
                this.toolStripButtonRetrieveVideo.Enabled = camera.Enabled;
            }
            else
            {
                this.toolStripButtonRetrieveVideo.Enabled = true;
            }

            this.toolStripButtonRecordVideo.Enabled = _canDoRecord;

            // liveControl builds the camera list and renderer, and only then is _isLoaded set, so
            // the Connect or Reconnect below is the first call that gets past Connect's guard.
            base.OnLoad(e);
            liveControl();
            _isLoaded = true;


            // Six- and ten-pane grids go through a full Reconnect, while the others only Connect.
            if (this.mode == (int)GridDisplayMode.SixPane || this.mode == (int)GridDisplayMode.TenPane)
            {
                Reconnect();
            }
            else
            {
                this.Connect();
            } 
            // PTZ controls start hidden. Connect can later show the pattern menu for dome cameras
            // that have patterns.
            this.ShowPTZControl(false);
        }

        private void ParentForm_Deactivate(object sender, EventArgs e)
        {
            // When the form loses focus, audio pauses in both the renderer and the playback
            // control.
            PauseAudio(this);
        }

        /// <summary>
        /// Works on the viewer it is given, which need not be this control. Each media control is
        /// paused only if it has been created.
        /// </summary>
        private void PauseAudio(VideoEdge4VideoCameraViewer viwerControl)
        {
            if (viwerControl.mediaRenderControl != null)
            {
                viwerControl.mediaRenderControl.AudioStreamPause();
            }
            if (viwerControl.mediaPlayback != null)
            {
                viwerControl.mediaPlayback.AudioStreamPause();
            }
        }
        private void ParentForm_Activated(object sender, EventArgs e)
        {
            // Audio resumes on form activation only while this control is visible, so hidden
            // viewers in the same form stay silent.
            if (this.Visible)
            {
                PlayAudio();
            }
        }

        private void PlayAudio()
        {
            if (mediaRenderControl != null)
            {
                mediaRenderControl.AudioStreamPlay();
            }
            if (mediaPlayback != null)
            {
                mediaPlayback.AudioStreamPlay();
            }
        }

        /// <summary>
        /// Restarts the stream of each enabled camera without video loss in its mapped pane. It
        /// uses the same position-to-pane mapping as DisplayLiveVideo, but it registers no
        /// callbacks and leaves the pane maps alone.
        /// </summary>
        private void PlayVideo()
        {
            if (mediaRenderControl != null)
            {
                short paneId = 0;
                for (int i = 0; i < _cameras.Count; i++)
                {
                    var camera = _cameras[i];
                    if (camera != null && _servers[i] != null)
                    {
                        // The server fields are switched per camera, because BuildVideoEdgeNvrUri
                        // reads them to build this camera's URI.
                        this.videoServerAddress = _servers[i].IPAddress;
                        this.userName = _servers[i].UserID;
                        this.password = _servers[i].DecodedPassword;
                        this.mediaPort = _servers[i].LivePort;
                        string streamUri = BuildVideoEdgeNvrUri(camera.Number);
                        var mappedPaneId = ConvertPaneId(mode, paneId);
                        if (camera.Enabled && !camera.Videoloss)
                        {
                            this.StartMediaStream(mappedPaneId, streamUri);
                        }
                    }
                    // paneId advances for null entries too, so a placeholder leaves its pane empty
                    // and later cameras keep their panes.
                    paneId++;
                }
            }

        }

        /// <summary>
        /// The stop loop runs from 0 up to the integer value of mode, so it depends on each
        /// GridDisplayMode value matching its pane count.
        /// </summary>
        private void StopVideo()
        {
            if (mediaRenderControl != null)
            {
                for (int pdx = 0; pdx < mode; ++pdx)
                {
                    this.mediaRenderControl.MediaStreamStop(pdx);
                }
            }
        }
        #endregion

        #region liveControl
        protected override void liveControl()
        {
            try
            {
                // Lists and pane maps are emptied first, so each call rebuilds them from the tour.
                // The selection map is not touched here.
                ClearResource();

                // A null TourView leaves any earlier _tourView in place, so a tour that has been
                // seen once keeps driving the view.
                if (this.TourView != null)
                {
                    _tourView = this.TourView;
                }

                // Two CameraInfo formats are read. "Config" holds panel nodes whose first child is
                // the server IP and whose third child is the camera number. Any other root holds
                // one object key per child node.
                if (_tourView != null && _tourView.CameraInfo.Length > 0)
                {
                    // serverID holds the first server's id. Each later server is compared with it
                    // to set _multipleServers.
                    int serverID = -1;
                    // Parse the XML document.
                    try
                    {
                        XmlDocument xmlCamInfo = new XmlDocument();
                        xmlCamInfo.LoadXml(_tourView.CameraInfo);
                        int bitValue;
                        if (xmlCamInfo.DocumentElement.Name == "Config")
                        {
                            if (xmlCamInfo.DocumentElement.FirstChild != null)
                            {
                                XmlNodeList panelsNodeList = xmlCamInfo.DocumentElement.FirstChild.ChildNodes;
                                if (panelsNodeList != null && panelsNodeList.Count > 0)
                                {
                                    foreach (XmlNode panelNode in panelsNodeList)
                                    {
                                        // Each panel's server is looked up by the IP text in the
                                        // panel's first child. A panel whose server is not found
                                        // adds nothing, not even a placeholder, so later cameras
                                        // move up one position.
                                        INVR4VideoServer videoServer = ClientServerConnection.Instance.FindObject(typeof(VideoServer), "IPAddress = ?", new object[] { panelNode.FirstChild.InnerText }, false) as INVR4VideoServer;
                                        if (videoServer != null)
                                        {
                                            if (serverID == -1)
                                            {
                                                serverID = videoServer.ObjectID;
                                            }
                                            else if (serverID != videoServer.ObjectID)
                                            {
                                                _multipleServers = true;
                                            }

                                            // "-1" adds a null pair to keep the slot, so later
                                            // positions still line up with panes. A camera that is
                                            // not found or not permitted adds no entry and shifts
                                            // later cameras forward.
                                            string cameraObjectID = panelNode.ChildNodes[2].InnerText;
                                            if (cameraObjectID != "-1")
                                            {
                                                // The third child's text is a camera number on that
                                                // server, so the camera is found by ServerID and
                                                // Number. Convert.ToInt32 throws on text that is not
                                                // a number; the catch below then traces it and keeps
                                                // the cameras already added.
                                                IVideoCamera videoCamera = ClientServerConnection.Instance.FindObject(typeof(VideoCamera), "ServerID = ? AND Number = ?", new object[] { videoServer.ObjectID, Convert.ToInt32(cameraObjectID) }, false) as IVideoCamera;
                                                // The camera is added only when the operator passes
                                                // CanDoObject for the NoAccess permission name on
                                                // that camera object. Otherwise nothing is added.
                                                if (videoCamera != null && ClientComponentsManager.TheCurrentOperator.CanDoObject("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess", videoCamera))
                                                {
                                                    // _cameras and _servers are parallel lists. Entry i
                                                    // of each always refers to the same pane position,
                                                    // so both must be added to or cleared together.
                                                    _cameras.Add(videoCamera);
                                                    _servers.Add(videoServer);
                                                }
                                            }
                                            else
                                            {
                                                _cameras.Add(null);
                                                _servers.Add(null);
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Any other root is a flat list of object keys, which
                            // CreateDisplayCameraList handles. The parent view's grid type is then
                            // rewritten to fit the number of list entries.
                            this.CreateDisplayCameraList(ref serverID, xmlCamInfo);
                            this.RemoveTableLayoutpanel();
                        }

                        // Sets one bit per live camera: 2 to the power of its number, or 1 when
                        // the number is 0 or less. Cameras 1 and 3 give 2 + 8 = 10. The values are
                        // added, not ORed.
                        foreach (var camera in _cameras)
                        {
                            if (camera != null && camera.Enabled && !camera.Videoloss)
                            {
                                if (camera.Number > 0)
                                {
                                    bitValue = (int)Math.Pow(2, camera.Number);
                                }
                                else
                                {
                                    bitValue = 1;
                                }
                                _cameraMask = _cameraMask + bitValue;
                            }
                        }
                    }
                    catch (System.Exception exc)
                    {
                        VideoEdge4ClientTrace.WriteLine(exc.ToString());
                    }
                    // The grid is chosen after parsing, even when parsing threw, from the tour's
                    // grid type and the number of list entries including null placeholders. A 2x2
                    // tour with seven entries becomes Grid3X3 and therefore mode NinePane.
                    VideoGridType viewCount = GetRightVideoGridType(_tourView.VideoGridEnum, _cameras.Count);
                    mode = GetModeByVideoGridType(viewCount);
                    // In mix mode the renderer starts with one pane. mode still holds the grid
                    // value from the tour.
                    InitLiveVideoControl(isMixMode ? 1 : mode);
                }
            }
            catch (Exception e)
            {
                VideoEdge4ClientTrace.WriteLine(e.ToString());
            }
        }
        private void ClearResource()
        {
            _allPaneIdUriPair.Clear();
            _paneIdCameraIndexPair.Clear();
            _cameras.Clear();
            _servers.Clear();
        }

        /// <summary>
        /// Fills the camera and server lists from object keys. An empty or unresolved key adds a
        /// null pair to hold the pane position. Access is checked with the NoAccess permission, and
        /// denied cameras add nothing.
        /// </summary>
        private void CreateDisplayCameraList(ref int serverID, XmlDocument doc)
        {
            // Each child node stands for one pane position, in document order.
            for (int index = 0; index < doc.DocumentElement.ChildNodes.Count; index++)
            {
                if (doc.DocumentElement.ChildNodes[index].InnerText.Length > 0)
                {
                    // The node text is parsed as an ObjectKey and looked up. A key that resolves
                    // to no camera adds a null pair below.
                    ObjectKey cameraKey = new ObjectKey(doc.DocumentElement.ChildNodes[index].InnerText);
                    if (cameraKey != null)
                    {
                        IVideoCamera camera = ClientServerConnection.Instance.FindObject(cameraKey, false) as IVideoCamera;
                        if (camera!=null)
                        {
                            if (!(camera is VideoEdge4VideoCamera))
                            {
                                // The flag is set before the permission check, so even a camera
                                // the operator may not see switches the whole view to mix mode.
                                isMixMode = true;
                            }

                            if (ClientComponentsManager.TheCurrentOperator.CanDoObject("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess", camera))
                            {
                                _cameras.Add(camera);
                                // The server is found by the camera's ServerID. A server that is
                                // not a VideoEdge4VideoServer gives null, and DisplayLiveVideo
                                // then skips that position.
                                _servers.Add(ClientServerConnection.Instance.FindObject(typeof(VideoServer), camera.ServerID, false) as VideoEdge4VideoServer);
                                if (serverID == -1)
                                {
                                    serverID = camera.ServerID;
                                }
                                else if (serverID != camera.ServerID)
                                {
                                    _multipleServers = true;
                                }
                            }
                        }
                        else
                        {
                            _cameras.Add(null);
                            _servers.Add(null);
                        }
                    }
                }
                else
                {
                    _cameras.Add(null);
                    _servers.Add(null);
                }
            }

            // One camera that is not VideoEdge4 switches to mix mode. The whole list is then
            // replaced by this control's own camera on one server.
            if (isMixMode)
            {
                _cameras.Clear();
                _servers.Clear();
                // In mix mode the control's own DataObject replaces the tour list, so only that
                // one camera is shown, and serverID is reset to its server.
                VideoCamera camera = this.DataObject as VideoCamera;
                if (camera != null)
                {
                    _cameras.Add(camera);
                    _servers.Add(ClientServerConnection.Instance.FindObject(typeof(VideoServer), camera.ServerID, false) as VideoEdge4VideoServer);
                    serverID = camera.ServerID;
                    _multipleServers = false;
                }
                else
                {
                    VideoEdge4ClientTrace.WriteLine("Got a non Video Camera object, it should not happens.");
                }
            }
        }
        #endregion

        private delegate void OnCameraChangedDelegate(IVideoCamera camera);

        private void VideoCameraChanged(object sender, EventArgs eventArgs)
        {
            if (this.InvokeRequired == true)
            {
                // Invoke runs OnCameraChanged on the control's thread and waits for it to finish,
                // so server callbacks can safely reach the WPF renderer only from there.
                this.Invoke(new OnCameraChangedDelegate(this.OnCameraChanged), sender as IVideoCamera);
                return;
            }
            this.OnCameraChanged(sender as IVideoCamera);
        }

        /// <summary>
        /// Restarts or stops every pane showing this camera. The pane map holds camera numbers, so
        /// the match is on Number, and cameras with equal numbers on different servers are all
        /// affected. The mutex serialises change handling, and the finally block releases it.
        /// </summary>
        private void OnCameraChanged(IVideoCamera camera)
        {
            // Layout is suspended for the whole update and resumed in the finally block, so
            // stopping and restarting several panes repaints once.
            this.SuspendLayout();
            try
            {
                if (_changedMutex != null)
                {
                    // Waits until any other change handling has finished before reading the lists
                    // and pane maps.
                    _changedMutex.WaitOne();
                    // IndexOf returns -1 for an unknown camera. The indexer then throws, and the
                    // empty catch drops the event.
                    IVideoServer server = _servers[_cameras.IndexOf(camera)];
                    if (server != null)
                    {
                        // A disabled camera or one with video loss has its panes stopped. A camera
                        // that is enabled with video is restarted in every pane showing it.
                        if (camera.Enabled == false || camera.Videoloss == true)
                        {
                            foreach (var pair in _paneIdCameraIndexPair)
                            {
                                if (pair.Value == camera.Number)
                                {
                                    this.StopMediaStream(pair.Key);
                                }
                            }
                        }
                        else if (camera.Enabled)
                        {
                            // The server fields are switched to this camera's server, because
                            // BuildVideoEdgeNvrUri reads them to build the restarted stream's URI.
                            this.videoServerAddress = server.IPAddress;
                            this.userName = server.UserID;
                            this.password = server.DecodedPassword;
                            this.mediaPort = server.LivePort;

                            string streamUri = BuildVideoEdgeNvrUri(camera.Number);

                            // Every pane whose mapped camera number matches gets the same URI, so
                            // duplicate views of the camera restart together.
                            foreach (var pair in _paneIdCameraIndexPair)
                            {
                                if (pair.Value == camera.Number)
                                {
                                    this.StartMediaStream(pair.Key, streamUri);
                                }
                            }

                            // Six- and ten-pane grids are fully rebuilt after a camera comes back,
                            // rather than patched pane by pane.
                            if (this.mode == (int)GridDisplayMode.SixPane || this.mode == (int)GridDisplayMode.TenPane)
                            {
                                Reconnect();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.ResumeLayout();
                if (_changedMutex != null)
                {
                    _changedMutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Stops the panes of a deleted camera and refreshes, under its own mutex, so it does not
        /// block change handling.
        /// </summary>
        private void VideoCameraDeleted(object sender, EventArgs eventArgs)
        {
            try
            {
                if (_deletedMutex != null)
                {
                    _deletedMutex.WaitOne();

                    // An unknown camera gives IndexOf -1, the indexer throws, and the catch traces
                    // the error instead of stopping any pane.
                    IVideoCamera camera = sender as IVideoCamera;
                    if (camera != null && _servers[_cameras.IndexOf(camera)] != null)
                    {
                        foreach (var pair in _paneIdCameraIndexPair)
                        {
                            if (pair.Value == camera.Number)
                            {
                                this.StopMediaStream(pair.Key);
                            }
                        }
                        // OnRefresh runs only for a camera that is in the list with a server,
                        // after its panes have been stopped.
                        OnRefresh();
                    }
                }
            }
            catch (Exception exc)
            {
                VideoEdge4ClientTrace.WriteLine(exc.ToString());
            }
            finally
            {
                if (_deletedMutex != null)
                {
                    _deletedMutex.ReleaseMutex();
                }
            }

            // The status bar is hidden after every delete event, whether the camera was handled or
            // not.
            this.ShowStatusBar(false);
        }

        /// <summary>
        /// Maps a camera's position in _cameras to the pane id of the chosen layout. The four-,
        /// nine- and sixteen-pane grids fill column by column. In nine-pane, position p goes to (p
        /// % 3) * 3 + p / 3, so position 1 is pane 3 and position 3 is pane 1. Any position not
        /// listed, and any other mode, maps to pane 0.
        /// </summary>
        private int ConvertPaneId(int mode, int paneId)
        {
            int id = 0;

            // Four-pane: list positions 0, 1, 2, 3 land in panes 0, 2, 1, 3, so the first column
            // fills before the second.
            if (mode == (int)GridDisplayMode.FourPane)
            {
                switch (paneId)
                {
                    case 1:
                        id = 2;
                        break;
                    case 2:
                        id = 1;
                        break;
                    case 3:
                        id = 3;
                        break;
                    default:
                        break;
                }
            }

            // The six-pane layout has a large master pane and five small panes. The order
            // 0,2,4,1,3,5 matches the pane ids in _sevenPanesLayout.
            if (mode == (int)GridDisplayMode.SixPane)
            {
                switch (paneId)
                {
                    case 1:
                        id = 2;
                        break;
                    case 2:
                        id = 4;
                        break;
                    case 3:
                        id = 1;
                        break;
                    case 4:
                        id = 3;
                        break;
                    case 5:
                        id = 5;
                        break;
                    default:
                        break;
                }
            }

            if (mode == (int)GridDisplayMode.NinePane)
            {
                switch (paneId)
                {
                    case 1:
                        id = 3;
                        break;
                    case 2:
                        id = 6;
                        break;
                    case 3:
                        id = 1;
                        break;
                    case 4:
                        id = 4;
                        break;
                    case 5:
                        id = 7;
                        break;
                    case 6:
                        id = 2;
                        break;
                    case 7:
                        id = 5;
                        break;
                    case 8:
                        id = 8;
                        break;
                    default:
                        break;
                }
            }

            // The ten-pane order 0,2,6,3,7,1,4,8,5,9 matches the pane ids in _thirteenPanesLayout.
            if (mode == (int)GridDisplayMode.TenPane)
            {
                switch (paneId)
                {
                    case 1:
                        id = 2;
                        break;
                    case 2:
                        id = 6;
                        break;
                    case 3:
                        id = 3;
                        break;
                    case 4:
                        id = 7;
                        break;
                    case 5:
                        id = 1;
                        break;
                    case 6:
                        id = 4;
                        break;
                    case 7:
                        id = 8;
                        break;
                    case 8:
                        id = 5;
                        break;
                    case 9:
                        id = 9;
                        break;

                    default:
                        break;
                }
            }

            // Here position p goes to (p % 4) * 4 + p / 4. Position 1 is pane 4, position 4 is
            // pane 1 and position 15 stays 15.
            if (mode == (int)GridDisplayMode.SixteenPane)
            {
                switch (paneId)
                {
                    case 1:
                        id = 4;
                        break;
                    case 2:
                        id = 8;
                        break;
                    case 3:
                        id = 12;
                        break;
                    case 4:
                        id = 1;
                        break;
                    case 5:
                        id = 5;
                        break;
                    case 6:
                        id = 9;
                        break;
                    case 7:
                        id = 13;
                        break;
                    case 8:
                        id = 2;
                        break;
                    case 9:
                        id = 6;
                        break;
                    case 10:
                        id = 10;
                        break;
                    case 11:
                        id = 14;
                        break;
                    case 12:
                        id = 3;
                        break;
                    case 13:
                        id = 7;
                        break;
                    case 14:
                        id = 11;
                        break;
                    case 15:
                        id = 15;
                        break;
                    default:
                        break;
                }
            }
            // A position past the mode's pane count, such as position 5 in four-pane mode, returns
            // 0. It then shares pane 0 with the first camera, and DisplayLiveVideo keeps only the
            // first camera's map entries for that pane.
            return id;
        }

        /// <summary>
        /// Does nothing until OnLoad has run. When the server is known to be offline, it shows the
        /// renderer with the toolbar disabled instead of connecting.
        /// </summary>
        protected override void Connect()
        {
            if (!_isLoaded)
            {
                return;
            }
            if (this.videoServer != null && this.videoServer.Online == false)
            {
                // The pane placeholder named "Progress" is removed in both the offline path and
                // the connected path below.
                base.Controls.RemoveByKey("Progress");
                InitMediaRenderer();
                this.toolStripButtonShowText.Enabled = false;
                this.toolStripButtonSnapshot.Enabled = false;
                this.toolStripButtonRetrieveVideo.Enabled = false;
                this.toolStripButtonRecordVideo.Enabled = false;
                this.toolStripButtonRefresh.Enabled = false;
                this.toolStripButtonEmailSnapShot.Enabled = false;
                this.toolStripButtonUserPanic.Enabled = false;

                return;
            }

            // tourMode is worked out again on each call from the tour and the current camera
            // count. Without a tour it stays one pane.
            int tourMode = (int)GridDisplayMode.OnePane;
            if (_tourView != null)
            {
                VideoGridType viewCount = GetRightVideoGridType(_tourView.VideoGridEnum, _cameras.Count);
                tourMode = GetModeByVideoGridType(viewCount);
            }

            VideoCamera camera = this.DataObject as VideoCamera;
            if (camera != null)
            {
                // cameraIndex holds the camera number. Retrieval, export and alarms use it when no
                // pane is selected.
                this.cameraIndex = camera.Number;
                // The server is looked up by the camera's ServerID on every call, but videoServer
                // is filled only when it is still null, so a later Connect does not replace it
                // here.
                VideoEdge4VideoServer videoEdge4VideoServer = ClientServerConnection.Instance.FindObject(typeof(VideoEdge4VideoServer), camera.ServerID) as VideoEdge4VideoServer;

                if (this.videoServer == null)
                {
                    this.videoServer = videoEdge4VideoServer;

                }
                this.cameraName = camera.Name;

                if (videoEdge4VideoServer != null)
                {
                    this.nvrName = videoEdge4VideoServer.Name;
                    // These fields first point at the data object's own server.
                    // InitLiveVideoControl below may run DisplayLiveVideo, which overwrites them
                    // for each tour camera, so CreateRecorderObject then uses the last tour
                    // camera's server.
                    this.videoServerAddress = videoEdge4VideoServer.IPAddress;
                    this.userName = videoEdge4VideoServer.UserID;
                    this.password = videoEdge4VideoServer.DecodedPassword;
                    mediaPort = videoEdge4VideoServer.LivePort;
                    commsPort = videoEdge4VideoServer.RemotePort;
                    this.serverIsSecureConnection = videoEdge4VideoServer.IsSecureConnection;
                    this.serverIsVPN = videoEdge4VideoServer.IsWanMode;


                    try
                    {
                        // Mix mode always draws one pane; otherwise the tour's grid mode is used.
                        InitLiveVideoControl(isMixMode ? (int)GridDisplayMode.OnePane : tourMode);

                        CreateRecorderObject();
                        ShowLiveVideo(true);
                        // Record permission is checked for the record executor type against this
                        // camera's key. It is applied to the button further down.
                        _canDoRecord = ClientComponentsManager.TheCurrentOperator.CanDo(typeof(VideoEdge4VideoCameraClientComponent).ToString(), typeof(LanneDex.CrossFire.Client.VideoClientComponents.RecordVideoExecutor).FullName, camera.ObjectKey);
                        base.Connect();

                        try
                        {
                            base.ShowPTZControl(false);
                            base.Controls.RemoveByKey("Progress");


                            toolStripButtonRecordVideo.Enabled = _canDoRecord;
                            presetDropDownBtn.DropDown.Items.Clear();
                            patternDropDownBtn.DropDown.Items.Clear();
                            // Presets and patterns are loaded only for PTZ cameras. The pattern
                            // menu is shown only when at least one pattern exists.
                            if (camera.CameraType == VideoCameraType.DomePTZ)
                            {
                                IList<SharedPreset> presetList = this.LoadPresets();
                                if (presetList != null)
                                {
                                    foreach (SharedPreset preset in presetList)
                                    {
                                        presetDropDownBtn.DropDown.Items.Add(preset);
                                    }
                                }

                                IList<SharedPattern> patternsList = this.LoadPatterns();
                                if (patternsList != null)
                                {
                                    foreach (SharedPattern pattern in patternsList)
                                    {
                                        patternDropDownBtn.DropDown.Items.Add(pattern);
                                    }
                                }
                                if (patternDropDownBtn.DropDown.Items.Count > 0)
                                {
                                    base.ShowPatterns(true);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // If loading presets or patterns fails, retrieval, snapshot and export
                            // are still enabled and only the text button is disabled.
                            this.toolStripButtonRetrieveVideo.Enabled = true;
                            this.toolStripButtonShowText.Enabled = false;
                            this.toolStripButtonSnapshot.Enabled = true;
                            this.toolStripButtonEmailSnapShot.Enabled = true;
                        }
                    }
                    catch (Exception e)
                    {
                        VideoEdge4ClientTrace.WriteLine(e.ToString());
                        // A failure while building the live view is traced and the control
                        // disconnects.
                        this.Disconnect();
                    }
                }
            }
        }

        #region Retrieving methods

        private void InitLiveVideoControl(int mode)
        {
            // The renderer must be created first, because the layout and overlay calls that follow
            // do nothing while it is null.
            this.InitMediaRenderer();
            this.MediaRenderSetPaneLayout(mode);
            this.UpdateOverlay();
            if (mode > (int)GridDisplayMode.OnePane)
            {
                // In any grid larger than one pane, export, snapshot, refresh and record are
                // disabled, because those actions need a single camera.
                ViewModeLargerOneButtons();
            }
            // Until the renderer reports Created, the streams are started by
            // mediaRenderControl_OnCreated instead of here.
            if (_mediaControlCreated)
            {
                DisplayLiveVideo();
            }
        }

        private void InitMediaRenderer()
        {
            // Handlers are attached only when the renderer is created. Reuse only clears the
            // streaming panes, so repeated calls do not attach them twice.
            if (mediaRenderControl == null)
            {
                mediaRenderControl = new MediaRendererV2();
                mediaRenderControl.Created += new EventHandler<MediaManagerEventArgs>(mediaRenderControl_OnCreated);
                mediaRenderControl.MediaPaneClicked += new EventHandler<MediaManagerEventArgs>(mediaRenderControl_MouseLeftButtonDown);
                mediaRenderControl.MediaStateChangeEvent += new EventHandler<MediaStateChangeEventArgs>(mediaRenderControl_MediaStateChangeEvent);

                mediaRenderControl.StreamingSelectionChange += new EventHandler<StreamingSelectionChangeEventArgs>(mediaRenderControl_HandleStreamingSelectionChange);
                streamingControl = new StreamingControl(mediaRenderControl);
            }
            else
            {
                mediaRenderControl.StreamingRemoveAllPanes();

            }
            // The renderer is set as elementHost1's child on every call, which replaces the
            // playback control if a retrieval had swapped it in.
            elementHost1.Child = mediaRenderControl;
            elementHost1.Child.ClipToBounds = true;
            elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            elementHost2.Child = streamingControl;
            elementHost2.Child.ClipToBounds = true;
            elementHost2.Dock = System.Windows.Forms.DockStyle.Bottom;
        }

        private void InitMediaPlaybackControl()
        {
            if (mediaPlayback == null)
            {
                // The playback control is created once and kept. It takes elementHost1 from the
                // renderer, which is not disposed and is put back by InitMediaRenderer on the
                // return to live.
                mediaPlayback = new MediaPlayback();
            }

            elementHost1.Child = mediaPlayback;
            elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            elementHost1.Child.ClipToBounds = true;
        }

        private bool GetVideoTourShowTextSettings(out bool tourFound)
        {
            bool showText = true;
            tourFound = false;
            // Int32.MinValue marks that no tour id was found. The id comes from _tourView first,
            // and otherwise from the parent view's data object when that is a tour view.
            int tourID = Int32.MinValue;
            if (_tourView != null)
            {
                tourID = _tourView.TourID;
            }
            else if (parentVideoViewControl != null)
            {
                ITourView tourView = parentVideoViewControl.DataObject as ITourView;
                if (tourView != null)
                {
                    tourID = tourView.TourID;
                }
            }

            // Without a tour id, or when the lookup fails or finds nothing, showText stays true
            // and tourFound stays false.
            if (tourID > Int32.MinValue)
            {
                try
                {
                    IVideoTour videoTour = ClientServerConnection.Instance.FindObject(typeof(VideoTour), "ObjectID = ?", new object[] { tourID }, false) as IVideoTour;
                    if (videoTour != null)
                    {
                        showText = videoTour.ShowText;
                        tourFound = true;
                    }
                }
                catch (Exception exc)
                {
                    VideoEdge4ClientTrace.WriteLine(exc.Message, TraceLevel.Warning);
                }
            }

            return showText;
        }

        /// <summary>
        /// When a journal clip is being shown, the first finished retrieval switches to the
        /// playback control and pulls the recorded range for cameraIndex as an ISO clip. The work
        /// runs on the renderer's dispatcher.
        /// </summary>
        void mediaRenderControl_MediaStateChangeEvent(object sender, MediaStateChangeEventArgs e)
        {
            if (isDisplayingRecordedVideo)
            {
                if (e.PaneState == MediaPaneState.MediaRetrievalComplete)
                {
                    // BeginInvoke queues the work on the renderer's dispatcher, so the event
                    // handler returns before the controls are swapped.
                    mediaRenderControl.Dispatcher.BeginInvoke((() =>
                    {
                        PlaybackRecordInJournalButtons();


                        mediaRenderControl.AudioStreamStop();
                        mediaRenderControl.StreamingRemoveAllPanes();

                        this.InitMediaPlaybackControl();
                        MediaPlaybackSetPaneLayout((int)GridDisplayMode.OnePane);
                        // The playback overlay shows camera selection, camera name, date-time and
                        // the status bar.
                        OverlayOptions showOSD = OverlayOptions.ImageControlCameraSelection | OverlayOptions.CameraName | OverlayOptions.DateTime | OverlayOptions.DateTime | OverlayOptions.StatusBar;
                        mediaPlayback.SetOverlayProperties(showOSD);
                        int[] cameraIndexes = new int[0];
                        cameraIndexes = new int[]{cameraIndex};
                        // Any earlier search is cancelled and its handlers removed before a new
                        // recorder replaces _recorder.
                        this.HandleCancelSearch();
                        // The recorder is built from the server fields in force, so the camera
                        // that set them last decides which server is searched.
                        this.CreateRecorderObjectForClipRetrieval();

                        if (_recorder == null)
                        {
                            MessageBox.Show(VideoEdge4ClientComponent.Properties.Resources.MessageUnableCreateRecorder, global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // The handlers are hooked to the new recorder before RetrieveClips starts
                        // the search.
                        HookClipRetrieveEventHandlers();

                        int[] camerasToExport = cameraIndexes;

                        // The journal clip covers cameraIndex alone, with audio, in ISO format.
                        // The journal range is stored in local time and converted to UTC here.
                        RetrieveClipArgsClass retrieveClipArgs = new RetrieveClipArgsClass()
                        {
                            CameraIndices = camerasToExport,
                            GetAudio = true,
                            UtcStartTime = recordedStartDateTime.ToUniversalTime(),
                            UtcEndTime = recordedEndDateTime.ToUniversalTime(),
                            Format = "iso"
                        };

                        //start retrieve
                        _currentSearchID = _recorder.RetrieveClips(retrieveClipArgs);

                        // The download strip is shown at zero progress, and progress events then
                        // move the bar.
                        statusStripDownload.Visible = true;
                        SetDownloadProgress(0);
                        UpdateStatusLabelText(global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.CreatingFile);
                    }));
                }
            }

            // Any finished retrieval clears the pane selection. It also resets the camera's
            // Videoloss flag on the server when that flag was set.
            if (e.PaneState == MediaPaneState.MediaRetrievalComplete)
            {
                if (_selectedPaneIdUriPair != null)
                {
                    this.mediaRenderControl.StreamingRemoveAllPanes();
                    if (_selectedPaneIdUriPair != null)
                    {
                        _selectedPaneIdUriPair.Clear();
                    }
                }
                // Only the control's own camera has its Videoloss flag reset on the server; tour
                // cameras are left alone.
                var camera = this.DataObject as VideoCamera;
                if (camera != null && camera.Videoloss == true)
                {
                    ClientServerConnection.Instance.UpdateObject(camera.ObjectKey, new string[] { "Videoloss" }, new object[] { false });
                }
            }
        }

        void mediaRenderControl_OnCreated(object sender, MediaManagerEventArgs e)
        {
            // Marks the renderer as created, so later InitLiveVideoControl calls start streams
            // directly.
            _mediaControlCreated = true;
            DisplayLiveVideo();
        }

        /// <summary>
        /// Renders each camera into its mapped pane and subscribes to its Enabled/VideoLoss changes
        /// and its deletion. Disabled or video-lost cameras get no stream, but they still get a
        /// pane entry and callbacks, so they can start later.
        /// </summary>
        private void DisplayLiveVideo()
        {
            // This uses the mode field rather than the value InitLiveVideoControl received. The
            // two agree in mix mode because liveControl also stores a one-pane mode there.
            MediaRenderSetPaneLayout(mode); 
            UpdateOverlay();

            streamingControl.ToggleStreamingControls(true);
            // The streaming bar stays hidden until the renderer reports a valid selection.
            elementHost2.Visible = false;

            short panePosition = 0;
            // Change callbacks are requested only for Enabled and VideoLoss, the two properties
            // OnCameraChanged reacts to.
            string[] propertyToListenTo = new string[] { "Enabled", "VideoLoss" };
            if (mode > (int)GridDisplayMode.OnePane)
            {
                ViewModeLargerOneButtons();
            }
            if (_cameras.Count > 0)
            {
                for (int i = 0; i < _cameras.Count; i++)
                {
                    var camera = _cameras[i];
                    if (camera != null && _servers[i] != null)
                    {
                        // Every server field is replaced per camera, because the URI builder reads
                        // them. After the loop they hold the last listed camera's server.
                        this.videoServerAddress = _servers[i].IPAddress;
                        this.userName = _servers[i].UserID;
                        this.password = _servers[i].DecodedPassword;
                        this.mediaPort = _servers[i].LivePort;
                        this.commsPort = _servers[i].RemotePort;
                        this.serverIsSecureConnection = _servers[i].IsSecureConnection;
                        this.serverIsVPN = _servers[i].IsWanMode;
                        string streamUri = BuildVideoEdgeNvrUri(camera.Number);
                        // panePosition counts list entries, null ones included, so every entry
                        // keeps a fixed pane in the grid.
                        var mappedPaneId = ConvertPaneId(mode, panePosition);
                        if (camera.Enabled && !camera.Videoloss)
                        {
                            this.StartMediaStream(mappedPaneId, streamUri);
                        }
                        // Both callbacks are registered on every run of this method for each
                        // listed camera with a server, including cameras whose stream was not
                        // started.
                        ClientServerConnection.Instance.RegisterObjectKeyClientCallback
                           (typeof(ObjectChangedEventArgs), camera.ObjectKey, VideoCameraChanged,
                            NotificationReturn.ReadingComplete, propertyToListenTo);

                        ClientServerConnection.Instance.RegisterObjectKeyClientCallback
                           (typeof(ObjectDeletedEventArgs), camera.ObjectKey, VideoCameraDeleted,
                            NotificationReturn.ReadingComplete);

                        // The first camera mapped to a pane wins, and later duplicates for the
                        // same pane are ignored.
                        if (!_allPaneIdUriPair.Keys.Contains(mappedPaneId))
                        {
                            _allPaneIdUriPair.Add(mappedPaneId, streamUri);
                        }

                        if (!_paneIdCameraIndexPair.Keys.Contains(mappedPaneId))
                        {
                            _paneIdCameraIndexPair.Add(mappedPaneId, camera.Number);
                        }


                    }
                    // Incremented for null entries too, so placeholders keep their panes empty.
                    panePosition++;
                }
            }
            else
            {
                // With no tour cameras, the single camera is started on pane 0 through the WPF
                // dispatcher. cameraIndex must already hold its number.
                this.mediaRenderControl.Dispatcher.BeginInvoke(new MyDelegate(this.StartLiveVideoDelegate), new object[] { this.cameraIndex });
            }
        }

        private void mediaRenderControl_HandleStreamingSelectionChange(object sender, StreamingSelectionChangeEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // Visibility is changed on the renderer's dispatcher rather than inside the event
            // itself.
            mediaRenderControl.Dispatcher.BeginInvoke((() =>
                {
                    if (elementHost2 != null)
                    {
                        if (e.IsValidSelection)
                        {
                            elementHost2.Visible = true;
                        }
                        else
                        {
                            elementHost2.Visible = false;
                        }
                    }
                }));
        }

        private void mediaRenderControl_MouseLeftButtonDown(object sender, MediaManagerEventArgs e)
        {
            try
            {
                int paneID = -1;
                paneID = e.PaneId;

                // Clicking a pane toggles every pane that shows the same URI. Duplicate views of
                // one camera are selected or cleared together.
                if (_allPaneIdUriPair.Keys.Contains(paneID))
                {
                    // Example: panes 0 and 5 both show one camera's URI and neither is selected.
                    // Clicking either adds both to the selection, and clicking again removes both.
                    string uri = _allPaneIdUriPair[paneID];
                    foreach (KeyValuePair<int, string>  pair in _allPaneIdUriPair)
                    {
                        if (pair.Value == uri)
                        {
                            if (!_selectedPaneIdUriPair.ContainsKey(pair.Key))
                            {
                                _selectedPaneIdUriPair.Add(pair.Key, pair.Value);
                            }
                            else
                            {
                                _selectedPaneIdUriPair.Remove(pair.Key);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                VideoEdge4ClientTrace.WriteLine(exc.ToString());
            }
        }

        /// <summary>
        /// Returns the text between '@' and "/media". When the URI carries a non-554 port, the
        /// result includes ":port", so the comparisons in ValidateMultiVideoServer and
        /// CheckUnitStatus see host and port together.
        /// </summary>
        private string GetIPAddressByUri(string uri)
        {
            try
            {
                // nvr://<user>:<pass>@<address>:<port>/media/<Number>/<media type>/<channel>
                int startPos = uri.IndexOf('@') + 1;// remove the '@' character
                int endPos = uri.IndexOf("media") - 1;//remove the "/" character

                return uri.Substring(startPos, endPos - startPos);
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }
            return "";
        }
        private int GetCameraIndexByUri(string uri)
        {
            try
            {
                // nvr://<user>:<pass>@<address>:<port>/media/<Number>/<media type>/<channel>
                int startPos = uri.IndexOf("media") + 6;
                int endPos = uri.IndexOf("video")-1;

                // For ".../media/3/video/0", startPos skips "media/" and endPos is the slash
                // before "video", so the text parsed is "3". A parse failure is traced and 0 is
                // returned.
                return int.Parse(uri.Substring(startPos, endPos-startPos));
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }
            return 0;
        }
        /// <summary>
        /// Splits an nvr URI into host, user, password and camera number. For path
        /// "/media/3/video/0" the segments are "/", "media/", "3/", "video/", "0", so segment 2
        /// minus its trailing slash gives 3. False is returned when the input is empty or any field
        /// stays unset.
        /// </summary>
        private static bool ParseMediaUri(string mediaUri, out string fqdnName, out string userName, out string password, out int cameraNumber)
        {
            const string separator = ":";

            bool isValid = false;

            fqdnName = string.Empty;
            userName = string.Empty;
            password = string.Empty;
            cameraNumber = int.MinValue;
            if (string.IsNullOrEmpty(mediaUri))
            {
                return isValid;
            }

            try
            {
                // Uri splits the text into host, user info and path segments.
                Uri uri = new Uri(mediaUri);
                string userInfo = uri.UserInfo;

                fqdnName = uri.Host;

                if (!string.IsNullOrEmpty(userInfo) && userInfo.Contains(separator))
                {
                    string[] userPassArray = userInfo.Split(new string[] { separator }, StringSplitOptions.None);
                    // Only "user:pass" with exactly one colon fills the credentials. A password
                    // that contains ":" leaves both empty.
                    if (userPassArray.Length == 2)
                    {
                        userName = userPassArray[0];
                        password = userPassArray[1];
                    }
                }

                // At least five segments are needed, and segment 2 must be longer than its slash.
                // "/media//video/0" has "/" as segment 2, so the camera number stays unset.
                if (uri.Segments.Length > 4 && uri.Segments[2].Length > 1)
                {
                    string camera = uri.Segments[2];
                    camera = camera.Remove(camera.Length - 1);
                    cameraNumber = Convert.ToInt32(camera, CultureInfo.CurrentCulture);
                }

                uri = null;

                // The camera number must be 0 or more, so the int.MinValue start value fails here
                // when no number was read.
                if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password) || string.IsNullOrEmpty(fqdnName)
                    || cameraNumber <= -1)
                {
                    return isValid;
                }
            }
            catch (System.Exception exc)
            {
                VideoEdge4ClientTrace.WriteLine(exc.ToString());
            }
            return true;
        }
        /// <summary>
        /// Keeps one pane per distinct stream URI, the first met in dictionary enumeration order.
        /// This stops the same camera being retrieved or alarmed twice.
        /// </summary>
        private Dictionary<int, string> RemoveDuplicateCameras(Dictionary<int, string> selectedPanelIdUriPair)
        {
            int length = selectedPanelIdUriPair.Count;
            List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
            list = selectedPanelIdUriPair.ToList();
            Dictionary<int, string> newPair = new Dictionary<int, string>();
            for (int i = 0; i < length; i++)
            {
                // Example: {0: uriA, 3: uriA, 5: uriB}, enumerated in that order, gives {0: uriA,
                // 5: uriB}.
                if (!newPair.ContainsValue(list[i].Value))
                {
                    newPair.Add(list[i].Key, list[i].Value);
                }
            }

            return newPair;
        }

        /// <summary>
        /// Returns true as soon as two selected panes point at different server addresses.
        /// Otherwise it stores the single shared address in videoServerAddress, which later
        /// recorder creation depends on. With an empty selection nothing changes.
        /// </summary>
        private bool ValidateMultiVideoServer(Dictionary<int, string> iPair)
        {
            try
            {
                string ipAdd = string.Empty;
                foreach (var value in iPair.Values)
                {
                    // Host and port are compared together, so two cameras on one host with
                    // different live ports count as different servers.
                    string ip = GetIPAddressByUri(value);
                    if (ipAdd != string.Empty && ipAdd != ip)
                    {
                        return true;
                    }
                    else
                    {
                        ipAdd = ip;
                    }
                }
                if (ipAdd != string.Empty)
                {
                    // videoServerAddress gets the text GetIPAddressByUri returns, which includes
                    // ":port" unless the port is 554. The recorder factory then receives that
                    // text.
                    this.videoServerAddress = ipAdd;
                }
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }
            return false;
        }
        /// <summary>
        /// An enabled camera always keeps the live panel visible. A disabled one disconnects only
        /// in a single-pane view or without a tour.
        /// </summary>
        public override void OnLive()
        {
            // Export is enabled, snapshot disabled and record set from the permission, whatever
            // the grid size.
            this.toolStripButtonEmailSnapShot.Enabled = true;
            this.toolStripButtonSnapshot.Enabled = false;
            this.toolStripButtonRecordVideo.Enabled = this._canDoRecord;

            // The live layout is applied again before deciding visibility, in case a playback
            // layout was shown.
            this.MediaRenderSetPaneLayout(mode);

            VideoCamera dataObject = this.DataObject as VideoCamera;
            if (dataObject == null)
            {
                elementHost1.Visible = false;
                this.Disconnect();
                return;
            }

            if (dataObject != null && dataObject.Enabled)//This is very important for visibility of liveVideo panel
            {
                elementHost1.Visible = true;
                ShowVideoUnavaliable(false);
                return;
            }
            if (this._tourView == null || (this._tourView != null && this._tourView.VideoGridEnum == VideoGridType.Grid1X1))
            {
                //remove video stream, and reconnect, in this situation, video is not enabled
                elementHost1.Visible = false;
                this.Disconnect();
            }

        }

        protected override void OnRecorded()
        {

        }
        #endregion

        #region Show/Hide OSD methods
        /// <summary>
        /// Flips the overlay state each call and ignores the show argument.
        /// </summary>
        public override void ShowOverlay(bool show)
        {
            _showOverlay = !_showOverlay;

            UpdateOverlay();
            // The base class still receives the caller's show value, even though the local state
            // was flipped.
            base.ShowOverlay(show);
        }

        /// <summary>
        /// The overlay is hidden when it is toggled off or in edit mode. GetOverlayDisplaySettings
        /// also returns None in edit mode.
        /// </summary>
        private void UpdateOverlay()
        {
            if (mediaRenderControl != null)
            {
                OverlayOptions showOSD = OverlayOptions.None;
                if (_showOverlay)
                {
                    showOSD = GetOverlayDisplaySettings();
                }
                else if (_isEditMode)
                {
                    showOSD = OverlayOptions.None;
                }

                OverlayDateTimeType type = OverlayDateTimeType.RecorderTime;

                // Overlay date and time follow the recorder's clock rather than the client's.
                mediaRenderControl.SetOverlayDateTimeType(type);
                mediaRenderControl.SetOverlayProperties(showOSD);
            }
        }
        #endregion

        #region OnControlActivatedChanged
        public override void OnControlActivatedChanged(bool activated)
        {
            // Activation resumes audio in whichever of the renderer and playback control exist;
            // deactivation pauses both.
            if (activated)
            {
                PlayAudio();
            }
            else
            {
                PauseAudio(this);
            }
        }
        #endregion

        #region OnSnapshot
        /// <summary>
        /// Adds the SnapShot flag to the normal overlay, and the renderer takes the snapshot from
        /// that.
        /// </summary>
        protected override void OnSnapshot()
        {
            if (mediaRenderControl != null)
            {
                // In edit mode this gives None, so the snapshot flag is the only one set.
                OverlayOptions showOSD = GetOverlayDisplaySettings();
                showOSD |= OverlayOptions.SnapShot;
                mediaRenderControl.SetOverlayProperties(showOSD);
            }
        }
        #endregion

        #region OnEmailSnapShot
        /// <summary>
        /// Exports an ISO clip. While a journal clip or a playback is shown, their own time range
        /// is reused. Otherwise the operator picks a range, which may not lie in the future. An
        /// already downloaded file is copied instead of fetched again, and "" is returned on every
        /// path.
        /// </summary>
        protected override string OnEmailSnapShot()
        {
            try
            {
                // The wait cursor is reset in the finally block, which also runs for the early
                // returns inside this try.
                Cursor.Current = Cursors.WaitCursor;

                DateTime _startTime = DateTime.Now;
                DateTime _endTime = DateTime.Now;

                if (isDisplayingRecordedVideo)
                {
                    _startTime = recordedStartDateTime;
                    _endTime = recordedEndDateTime;
                }
                else if(isPlayback)
                {
                    _startTime = retrieveStartDateTime;
                    _endTime = retrieveEndDateTime;
                }
                else
                {
                    using (VideoRecordedForm videoRecordedForm = new VideoRecordedForm())
                    {
                        if (videoRecordedForm.ShowDialog(this.Parent as Form) == DialogResult.OK)
                        {
                            _startTime = videoRecordedForm.StartDateTime;
                            _endTime = videoRecordedForm.EndDateTime;
                            // Both picked times are compared with the local clock, and a range
                            // reaching into the future is refused before any file dialog opens.
                            if (_startTime > DateTime.Now || _endTime > DateTime.Now)
                            {
                                MessageBox.Show(VideoEdge4ClientComponent.Properties.Resources.MessageCannotInputFutureTime, global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return "";
                            }
                        }
                        else
                        {
                            return "";
                        }
                    }
                }

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "ISO files(*.iso)|*.iso";
                try
                {
                    if (File.Exists(saveFileDialog.FileName))
                    {
                        File.Delete(saveFileDialog.FileName);
                    }
                }
                catch (IOException)
                {
                    MessageBox.Show(VideoEdge4ClientComponent.Properties.Resources.MessageDeleteFileError, global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    int[] cameraIndexes = new int[0];

                    List<int> indexsList = new List<int>();
                    // Selected panes pick the cameras to export. Without a selection, only this
                    // control's camera is used.
                    if (_selectedPaneIdUriPair.Count > 0)
                    {
                        // Example: selected panes 0 and 4 map to cameras 2 and 7, so cameraIndexes
                        // becomes {2, 7}. A selected pane missing from the camera map is skipped.
                        foreach (var key in _selectedPaneIdUriPair.Keys)
                        {
                            if (_paneIdCameraIndexPair.Keys.Contains(key))
                            {
                                indexsList.Add(_paneIdCameraIndexPair[key]);
                            }
                            cameraIndexes = indexsList.ToArray();
                        }
                    }
                    else
                    {
                        cameraIndexes = new int[]{cameraIndex};
                    }

                    if (isDisplayingRecordedVideo || isPlayback)
                    {
                        // An existing download is copied over the chosen file, replacing it, and
                        // no recorder is contacted.
                        if (!string.IsNullOrEmpty(_filename))
                        {
                            System.IO.File.Copy(_filename, saveFileDialog.FileName, true);
                            return "";
                        }
                    }

                    // Any running search is cancelled, and a fresh recorder is created, before the
                    // new retrieval.
                    this.HandleCancelSearch();

                    // The recorder is built from the server fields in force, which the last stream
                    // start or ValidateMultiVideoServer set.
                    this.CreateRecorderObjectForClipRetrieval();
                    if (_recorder == null)
                    {
                        MessageBox.Show(VideoEdge4ClientComponent.Properties.Resources.MessageUnableCreateRecorder, global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return "";
                    }

                    HookClipRetrieveEventHandlers();
                    int[] camerasToExport = cameraIndexes;

                    RetrieveClipArgsClass retrieveClipArgs = new RetrieveClipArgsClass()
                    {
                        CameraIndices = camerasToExport,
                        GetAudio = true,
                        UtcStartTime = _startTime.ToUniversalTime(),
                        UtcEndTime = _endTime.ToUniversalTime(),
                        Format = "iso"
                    };

                    _currentSearchID = _recorder.RetrieveClips(retrieveClipArgs, saveFileDialog.FileName);

                    // isExport tells the completion handler to report the export rather than start
                    // playback, and tells the error handler to restore normal buttons.
                    this.isExport = true;
                    var myDelegate = new ControlButtonDelegate((() => { this.ExportStartButtons(); }));
                    // Button changes go through Invoke so they run on the control's thread.
                    this.Invoke(myDelegate);

                    this.ShowProgressBar(true);
                    UpdateStatusLabelDelegate updateStatusLabelDelegate = new UpdateStatusLabelDelegate(UpdateStatusLabelValue);
                    this.Invoke(updateStatusLabelDelegate, this.toolStripStatusLabelProgress, VideoEdge4ClientComponent.Properties.Resources.CreatingFile);
                }
            }
            catch (Exception exc)
            {
                VideoEdge4ClientTrace.WriteLine(exc.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return "";
        }
        #endregion

        #region Disconnect methods

        /// <summary>
        /// Seven- and ten-pane tours are never torn down here, so their streams keep running.
        /// </summary>
        protected override void Disconnect()
        {
            try
            {
                if (_tourView != null)
                {
                    if (_tourView.VideoGridEnum == VideoGridType.Grid1X5 || _tourView.VideoGridEnum == VideoGridType.Grid2X8)
                    {
                        return;
                    }
                }
                // The live host is hidden first, then the live streams stop and the overlay is
                // cleared.
                ShowLiveVideo(false);
                if (mediaRenderControl != null)
                {
                    // Stops panes 0 to mode - 1 on the renderer.
                    StopAllLiveStream();
                    mediaRenderControl.SetOverlayProperties(OverlayOptions.None);
                }

                base.Disconnect();
            }
            catch (Exception exc)
            {
                VideoEdge4ClientTrace.WriteLine(exc.ToString());
            }
        }

        /// <summary>
        /// Returns at once when the visibility already matches.
        /// </summary>
        private void ShowLiveVideo(bool isShow)
        {
            if (isShow == elementHost1.Visible)
            {
                return;
            }
            var myDelegate = new VisibleLiveVideoDelegate(VisibleLiveVideoControl);
            // Dispatcher.CurrentDispatcher is the dispatcher of the calling thread, and Invoke
            // runs the delegate on it synchronously at Background priority.
            Dispatcher.CurrentDispatcher.Invoke(myDelegate, DispatcherPriority.Background, new object[] { this.elementHost1, isShow });
        }

        #endregion

        #region Ptz presets
        /// <summary>
        /// Preset values are 1-based, but the recorder takes a 0-based index, so 1 becomes 0. The
        /// session is always stopped, even when the preset call throws.
        /// </summary>
        public override void GotoPreset(SharedPreset preset)
        {
            VideoCamera camera = this.DataObject as VideoCamera;
            if (camera != null)
            {
                this.cameraIndex = camera.Number;
                // The server fields are set as in Connect, because the recorder below is built
                // from them.
                VideoEdge4VideoServer videoEdge4VideoServer = ClientServerConnection.Instance.FindObject(typeof(VideoEdge4VideoServer), camera.ServerID) as VideoEdge4VideoServer;

                this.cameraName = camera.Name;

                if (videoEdge4VideoServer != null)
                {
                    this.nvrName = videoEdge4VideoServer.Name;
                    this.videoServerAddress = videoEdge4VideoServer.IPAddress;
                    this.userName = videoEdge4VideoServer.UserID;
                    this.password = videoEdge4VideoServer.DecodedPassword;
                    mediaPort = videoEdge4VideoServer.LivePort;
                    commsPort = videoEdge4VideoServer.RemotePort;

                    // A new recorder replaces _recorder on every preset call, and the old one is
                    // released first.
                    CreateRecorderObject();

                    // The session uses camera.Number while RunPreset uses cameraIndex. They are
                    // equal here because cameraIndex was just set from camera.Number.
                    _recorder.StartSession(camera.Number);
                    try
                    {
                        _recorder.RunPreset(cameraIndex, Convert.ToInt32(preset.PresetValue) - 1);
                    }
                    finally
                    {
                        _recorder.StopSession(camera.Number);
                    }
                }
            }
        }

        /// <summary>
        /// Pattern numbers are 1-based and are passed as pattern - 1.
        /// </summary>
        public override void GotoPattern(int pattern)
        {
            VideoCamera camera = this.DataObject as VideoCamera;
            if (camera != null)
            {
                // cameraIndex is taken from the camera, so RunPattern and the session both use
                // this camera's number.
                this.cameraIndex = camera.Number;
                VideoEdge4VideoServer videoEdge4VideoServer = ClientServerConnection.Instance.FindObject(typeof(VideoEdge4VideoServer), camera.ServerID) as VideoEdge4VideoServer;

                this.cameraName = camera.Name;

                if (videoEdge4VideoServer != null)
                {
                    this.nvrName = videoEdge4VideoServer.Name;
                    this.videoServerAddress = videoEdge4VideoServer.IPAddress;
                    this.userName = videoEdge4VideoServer.UserID;
                    this.password = videoEdge4VideoServer.DecodedPassword;
                    mediaPort = videoEdge4VideoServer.LivePort;
                    commsPort = videoEdge4VideoServer.RemotePort;

                    CreateRecorderObject();

                    _recorder.StartSession(camera.Number);
                    try
                    {
                        _recorder.RunPattern(cameraIndex, false, pattern - 1);
                    }
                    finally
                    {
                        _recorder.StopSession(camera.Number);
                    }
                }
            }
        }
        #endregion

        protected override void OnRetrieveVideo(DateTime startDateTime, DateTime endDateTime)
        {
            // Debug.Print writes only when DEBUG is defined.
            Debug.Print("Begin - {0}", startDateTime.ToString());
            Debug.Print("  End - {0}", endDateTime.ToString());

            // Only records the range and sets a flag. The clip retrieval itself starts from the
            // media state handler when the renderer reports MediaRetrievalComplete.
            isDisplayingRecordedVideo = true;

            // The range is kept in local time, and the media state handler converts it to UTC when
            // it builds the retrieval.
            recordedStartDateTime = startDateTime;
            recordedEndDateTime = endDateTime;
        }

        protected override void OnRateChanged(double rate)
        {
        }

        protected override void OnPlay()
        {
            try
            {

                VideoEdge4ClientTrace.WriteLine("file name is : " + _filename);
                // Without a downloaded file there is nothing to play, but the finally block still
                // switches the buttons and sets isPlayback.
                if (string.IsNullOrEmpty(_filename))
                {
                    return;
                }
                // Without a selection, the clip plays on pane 0 as stream cameraIndex. Otherwise
                // each selected pane's camera number is played on the next playback pane, starting
                // at 0, and the selection is cleared afterwards.
                if (_selectedPaneIdUriPair.Count == 0)
                {
                    if (mediaPlayback != null)
                    {
                        mediaPlayback.PlaybackStop();
                        _streamId = this.cameraIndex;
                        VideoEdge4ClientTrace.WriteLine("play video, stream id is : " + _streamId);
                        mediaPlayback.MediaStreamPlayback((int)GridDisplayMode.OnePane - 1, this._streamId, _filename);
                    }
                }
                else
                {
                    int i = (int)GridDisplayMode.OnePane - 1;
                    if (mediaPlayback != null)
                    {
                        mediaPlayback.PlaybackStop();
                    }
                    foreach (var key in _selectedPaneIdUriPair.Keys)
                    {
                        if (mediaPlayback != null)
                        {
                            // Throws KeyNotFoundException if a selected pane has no camera
                            // mapping. The catch only traces it, and the buttons still switch to
                            // playback.
                            _streamId = _paneIdCameraIndexPair[key];
                            VideoEdge4ClientTrace.WriteLine("play video, stream id is : " + _streamId);
                            mediaPlayback.MediaStreamPlayback(i, this._streamId, _filename);
                        }

                        i++;
                    }
                    _selectedPaneIdUriPair.Clear();
                }

            }
            catch (Exception e)
            {
                VideoEdge4ClientTrace.WriteLine(e.ToString());

            }
            finally
            {
                var playbackStartButtonsDelegate = new VideoEdge4VideoCameraViewer.ControlButtonDelegate(() => { this.PlaybackStartButtons(); });
                // The button update goes through Invoke so it runs on the control's thread, and
                // isPlayback is set on every path, including errors.
                this.Invoke(playbackStartButtonsDelegate);
                isPlayback = true;
            }

        }

        protected override void OnStop()
        {
        }

        protected override void OnPause()
        {
        }

        public override void OnResize()
        {
            this.Refresh();
        }

        #region Toolstrip controls
        /// <summary>
        /// When the button is checked, recorded video is retrieved for the selected panes, or for
        /// this camera alone. All selected panes must be on one server, and the range must not be
        /// in the future. When it is unchecked, playback and retrieval stop and the control
        /// reconnects to live video.
        /// </summary>
        private void toolStripButtonRetrieveVideo_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (this.toolStripButtonRetrieveVideo.Checked)
                {
                    // In mix mode the grid selection and single-server checks are skipped, and the
                    // retrieval uses the current selection or cameraIndex.
                    if (!isMixMode)
                    {
                        Dictionary<int, string> iPanelIdUrlParis = new Dictionary<int, string>();
                        // playbackMode is reset to one pane each time, so a single distinct
                        // camera, no selection, or more than sixteen cameras play on one pane.
                        playbackMode = (int)GridDisplayMode.OnePane;
                        // In a grid with streams, a selection is required. With no streams (a
                        // single camera), no selection is needed.
                        if (_allPaneIdUriPair.Count != 0)
                        {
                            if (_selectedPaneIdUriPair.Count > 0)
                            {
                                // Playback grid by distinct cameras: 2-4 give four panes, 5-9 give
                                // nine, 10-16 give sixteen. One camera, or more than 16, stays on
                                // one pane. Playback has no six- or ten-pane layout.
                                iPanelIdUrlParis = RemoveDuplicateCameras(_selectedPaneIdUriPair);
                                if (iPanelIdUrlParis.Count > 1 && iPanelIdUrlParis.Count < 5)
                                {
                                    playbackMode = (int)GridDisplayMode.FourPane;
                                }
                                else if (iPanelIdUrlParis.Count > 4 && iPanelIdUrlParis.Count < 10)
                                {
                                    playbackMode = (int)GridDisplayMode.NinePane;
                                }
                                else if (iPanelIdUrlParis.Count > 9 && iPanelIdUrlParis.Count < 17)
                                {
                                    playbackMode = (int)GridDisplayMode.SixteenPane;
                                }
                            }
                            else
                            {
                                MessageBox.Show(VideoEdge4ClientComponent.Properties.Resources.MessageSelectCameraFirst, VideoEdge4ClientComponent.Properties.Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.toolStripButtonRetrieveVideo.Checked = false;
                                return;
                            }
                        }
                        // For a single camera without grid panes the dictionary is empty, so this
                        // returns false and leaves videoServerAddress unchanged.
                        if (ValidateMultiVideoServer(iPanelIdUrlParis))
                        {
                            MessageBox.Show(VideoEdge4ClientComponent.Properties.Resources.MessageCannotSelectDifferentServer, VideoEdge4ClientComponent.Properties.Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.toolStripButtonRetrieveVideo.Checked = false;
                            return;
                        } 
                    }
                    using (VideoRecordedForm videoRecordedForm = new VideoRecordedForm())
                    {
                        if (videoRecordedForm.ShowDialog(this.Parent as Form) == DialogResult.OK)
                        {
                            DateTime startTime = videoRecordedForm.StartDateTime;
                            DateTime endTime = videoRecordedForm.EndDateTime;
                            if (startTime > DateTime.Now || endTime > DateTime.Now)
                            {
                                MessageBox.Show(VideoEdge4ClientComponent.Properties.Resources.MessageCannotInputFutureTime, global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.toolStripButtonRetrieveVideo.Checked = false;
                                return;
                            }
                            // The image and tooltip switch to back-to-live before the checks
                            // below. Of the failure paths, only the recorder failure restores
                            // them.
                            this.toolStripButtonRetrieveVideo.Image = global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.BackToLive;
                            this.toolStripButtonRetrieveVideo.ToolTipText = VideoEdge4ClientComponent.Properties.Resources.LiveVideo;

                            // Server status is checked again before each stage, since the server
                            // can go offline while the dialog and retrieval run.
                            if (!this.CheckUnitStatus(UnitStatusMessages.VideoRetrieval))
                            {
                                return;
                            }

                            // Live audio and streaming panes stop, and the playback control takes
                            // elementHost1 in the grid chosen above.
                            mediaRenderControl.AudioStreamStop();
                            mediaRenderControl.StreamingRemoveAllPanes();
                            this.InitMediaPlaybackControl();
                            MediaPlaybackSetPaneLayout(playbackMode);
                            OverlayOptions showOSD = OverlayOptions.CameraName | OverlayOptions.DateTime | OverlayOptions.DateTime | OverlayOptions.StatusBar;
                            mediaPlayback.SetOverlayProperties(showOSD);
                            int[] cameraIndexes = new int[0];

                            if (_selectedPaneIdUriPair.Count > 0)
                            {
                                // Any earlier playback is stopped before a new retrieval for
                                // selected panes.
                                mediaPlayback.PlaybackStop();
                                List<int> indexsList = new List<int>();
                                foreach (var key in _selectedPaneIdUriPair.Keys)
                                {
                                    if (_paneIdCameraIndexPair.Keys.Contains(key))
                                    {
                                        indexsList.Add(_paneIdCameraIndexPair[key]);
                                    }
                                    cameraIndexes = indexsList.ToArray();
                                }
                            }
                            else
                            {
                                cameraIndexes = new int[]{cameraIndex};
                            }

                            if (!this.CheckUnitStatus(UnitStatusMessages.VideoRetrieval))
                            {
                                return;
                            }

                            this.HandleCancelSearch();
                            this.CreateRecorderObjectForClipRetrieval();
                            if (_recorder == null)
                            {
                                MessageBox.Show(VideoEdge4ClientComponent.Properties.Resources.MessageUnableCreateRecorder, global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.toolStripButtonRetrieveVideo.Image = global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.retrieveVideo;
                                this.toolStripButtonRetrieveVideo.ToolTipText = VideoEdge4ClientComponent.Properties.Resources.RetrieveRecordedVideo;
                                return;
                            }
                            // The certificate is imported for the server address and comms port in
                            // force, before the clip search starts.
                            if (this.serverIsSecureConnection)
                            {
                                NVRCertificateControl.ImportCertificate(this.videoServerAddress, this.commsPort);
                            }

                            if (!this.CheckUnitStatus(UnitStatusMessages.VideoRetrieval))
                            {
                                return;
                            }

                            HookClipRetrieveEventHandlers();
                            int[] camerasToExport = cameraIndexes;

                            RetrieveClipArgsClass retrieveClipArgs = new RetrieveClipArgsClass()
                            {
                                CameraIndices = camerasToExport,
                                GetAudio = true,
                                UtcStartTime = startTime.ToUniversalTime(),
                                UtcEndTime = endTime.ToUniversalTime(),
                                Format = "iso"
                            };

                            //record the date and time(UTC) for creating search object, used for playing back
                            retrieveStartDateTime = startTime.ToUniversalTime();
                            retrieveEndDateTime = endTime.ToUniversalTime();
                            //start retrieve
                            _currentSearchID = _recorder.RetrieveClips(retrieveClipArgs);

                            if (!this.CheckUnitStatus(UnitStatusMessages.VideoRetrieval))
                            {
                                return;
                            }

                            statusStripDownload.Visible = true;
                            SetDownloadProgress(0);
                            UpdateStatusLabelText(global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.CreatingFile);
                            // The toolbar is locked during the download, while retrieve stays
                            // enabled so it can be unchecked to go back to live.
                            RetrieveStartButtons();
                        }
                        else
                        {
                            // Closing the time dialog without OK restores the retrieve image,
                            // unchecks the button and hides the progress strip.
                            CloseTimeSelectionDialog();
                        }
                    }
                }
                else
                {

                    // Unchecking leaves playback: audio stops, any search is cancelled, the
                    // buttons return to normal, and Reconnect rebuilds the live view.
                    if (mediaPlayback != null)
                    {
                        mediaPlayback.AudioStreamStop();
                    }
                    HandleCancelSearch();

                    var myDelegate = new ControlButtonDelegate(() =>
                        {
                            this.toolStripButtonRetrieveVideo.Image = global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.retrieveVideo;
                            this.toolStripButtonRetrieveVideo.ToolTipText = VideoEdge4ClientComponent.Properties.Resources.RetrieveRecordedVideo;
                            this.NormalStatusButtonsInOneView();
                        });
                    this.Invoke(myDelegate);
                    this.ShowProgressBar(false);

                    // Reconnect runs Connect and liveControl again, which swaps the renderer back
                    // in and refills the camera list and pane maps.
                    this.Reconnect();

                    _selectedPaneIdUriPair.Clear();

                    isPlayback = false;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// In a tour, an alarm is raised once per distinct selected camera, each on a recorder
        /// built from its URI. It uses this control's comms port and flags for every camera. For a
        /// single camera, the existing recorder is used, and nothing happens when it has not been
        /// created yet.
        /// </summary>
        private void toolStripButtonUserPanic_Click(object sender, EventArgs e)
        {
            if (!isMixMode && this._tourView != null && this._tourView.CameraInfo.Length > 0)
            {
                if (_selectedPaneIdUriPair.Count > 0)
                {
                    System.Collections.Generic.Dictionary<int, string> tp = new System.Collections.Generic.Dictionary<int, string>();

                    tp = RemoveDuplicateCameras(_selectedPaneIdUriPair);
                    foreach (string cameraIndexWithMedia in tp.Values)
                    {
                        string fqdnName;
                        string userName;
                        string password;
                        int cameraNumber;
                        // Only URIs that parse into host, credentials and camera number get an
                        // alarm.
                        if (ParseMediaUri(cameraIndexWithMedia, out fqdnName, out userName, out password, out cameraNumber))
                        {
                            // Each alarm uses its own recorder built from the URI's host and
                            // credentials, combined with this control's comms port and flags.
                            CalraNia.Sdk.Recorders.RecorderClass recorderClass = new RecorderFactoryClass().CreateVideoEdgeNvr(fqdnName, userName, password, this.commsPort, this.serverIsVPN, this.serverIsSecureConnection) as RecorderClass;
                            if (recorderClass != null)
                            {
                                recorderClass.GenerateAlarmWithMessage(cameraNumber, "User Generated Alarm");
                                recorderClass = null;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(VideoEdge4ClientComponent.Properties.Resources.MessageSelectCameraFirst, VideoEdge4ClientComponent.Properties.Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.toolStripButtonRetrieveVideo.Checked = false;
                    return;
                }
            }
            else if (this.DataObject != null && this.DataObject is VideoCamera)
            {
                var camera = this.DataObject as IVideoCamera;
                if (this._recorder != null)
                {
                    // The camera number goes straight to the recorder that Connect or a PTZ call
                    // created for this camera's server.
                    this._recorder.GenerateAlarmWithMessage(camera.Number, "User Generated Alarm");
                }
            }

        }

        protected override void toolStripButtonRetrieveVideo_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region private methods

        private void MediaPlaybackSetPaneLayout(int mode)
        {
            if (mediaPlayback != null)
            {
                // Mix mode forces one pane. A mode other than one, four, nine or sixteen leaves
                // the current playback layout as it is.
                if (isMixMode||mode == (int)GridDisplayMode.OnePane)
                {
                    mediaPlayback.SetPaneLayout(_onePaneLayout);
                }
                else if (mode == (int)GridDisplayMode.FourPane)
                {
                    mediaPlayback.SetPaneLayout(_fourPanesLayout);
                }
                else if (mode == (int)GridDisplayMode.NinePane)
                {
                    mediaPlayback.SetPaneLayout(_ninePanesLayout);
                }
                else if (mode == (int)GridDisplayMode.SixteenPane)
                {
                    mediaPlayback.SetPaneLayout(_sixteenPanesLayout);
                }
            }
        }

        private void MediaRenderSetPaneLayout(int mode)
        {
            if (mediaRenderControl != null)
            {
                // A mode value not listed here leaves the renderer's current layout in place.
                if (mode == (int)GridDisplayMode.OnePane)
                {
                    mediaRenderControl.SetPaneLayout(_onePaneLayout);
                }
                else if (mode == (int)GridDisplayMode.FourPane)
                {
                    mediaRenderControl.SetPaneLayout(_fourPanesLayout);
                }
                else if (mode == (int)GridDisplayMode.SixPane)
                {
                    mediaRenderControl.SetPaneLayout(_sevenPanesLayout);
                }
                else if (mode == (int)GridDisplayMode.NinePane)
                {
                    mediaRenderControl.SetPaneLayout(_ninePanesLayout);
                }
                else if (mode == (int)GridDisplayMode.SixteenPane)
                {
                    mediaRenderControl.SetPaneLayout(_sixteenPanesLayout);
                }
                else if (mode == (int)GridDisplayMode.TenPane)
                {
                    mediaRenderControl.SetPaneLayout(_thirteenPanesLayout);
                }
            }
        }
        /// <summary>
        /// A tour reconnects and reloads its camera list. A single camera reconnects only while
        /// enabled, and otherwise disconnects.
        /// </summary>
        private void Reconnect()
        {
            try
            {
                if (_tourView != null)
                {
                    // For a tour, Connect runs before liveControl, so Connect draws with the
                    // camera list it already has, and liveControl then rebuilds the list and
                    // layout from the tour.
                    this.Connect();
                    this.liveControl();
                    this.OnRefresh();
                }
                else if (this.DataObject != null)
                {
                    if ((this.DataObject as IVideoCamera).Enabled)
                    {
                        this.Connect();
                        this.liveControl();
                    }
                    else
                    {
                        this.Disconnect();
                    }
                }
                else
                {
                    this.Disconnect();
                }
            }
            catch (Exception e)
            {
                VideoEdge4ClientTrace.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Any earlier COM recorder is released before a new one is made, using the current server
        /// fields. The factory result can be null when the cast fails, and callers check for it.
        /// </summary>
        private void CreateRecorderObject()
        {
            if (_recorder != null)
            {
                // FinalReleaseComObject drops every runtime reference to the COM object, so the
                // old recorder must not be used after this point.
                Marshal.FinalReleaseComObject(_recorder);
                _recorder = null;
            }

            RecorderFactory recorderFactory = new RecorderFactoryClass();
            _recorder = recorderFactory.CreateVideoEdgeNvr(videoServerAddress, userName, password, commsPort, this.serverIsVPN, this.serverIsSecureConnection) as RecorderClass;
        }

        private void CreateRecorderObjectForClipRetrieval()
        {
            // Same release-then-create sequence as CreateRecorderObject, using the server fields
            // in force. The retrieval and export paths call this one.
            if (_recorder != null)
            {
                Marshal.FinalReleaseComObject(_recorder);
                _recorder = null;
            }

            RecorderFactory recorderFactory = new RecorderFactoryClass();
            _recorder = recorderFactory.CreateVideoEdgeNvr(videoServerAddress, userName, password, commsPort, this.serverIsVPN, this.serverIsSecureConnection) as RecorderClass;
        }

        private void StartLiveVideoDelegate(int cameraIndex)
        {
            // The argument is a camera number. The stream starts on pane 0 only while the server
            // is online.
            string streamUri = BuildVideoEdgeNvrUri(cameraIndex);
            if (this.videoServer != null && videoServer.Online)
            {
                StartMediaStream(0, streamUri);
            }
        }

        /// <summary>
        /// Stops the pane before rendering, so a restart on a busy pane replaces the old stream.
        /// Failures are only traced.
        /// </summary>
        private void StartMediaStream(int paneId, string streamUri)
        {
            if (mediaRenderControl != null)
            {
                MediaResultCode ret = MediaResultCode.GeneralError;
                // A failed stop is traced and rendering still goes ahead.
                ret = mediaRenderControl.MediaStreamStop(paneId);
                if (ret != MediaResultCode.Success)
                {
                    VideoEdge4ClientTrace.WriteLine(ret.ToString());
                }
                ret = mediaRenderControl.MediaStreamRender(paneId, streamUri);
                if (ret != MediaResultCode.Success)
                {
                    VideoEdge4ClientTrace.WriteLine(ret.ToString());
                }
            }
        }

        private void StopMediaStream(int paneId)
        {
            if (mediaRenderControl != null)
            {
                MediaResultCode ret = MediaResultCode.GeneralError;
                ret = mediaRenderControl.MediaStreamStop(paneId);
                if (ret != MediaResultCode.Success)
                {
                    VideoEdge4ClientTrace.WriteLine(ret.ToString());
                }
            }
        }

        private string BuildVideoEdgeNvrUri(int cameraIndex)
        {
            string streamUri = "";
            if (this.serverIsVPN)
            {
                streamUri = "wnvr://";
            }
            else
            {
                streamUri = "nvr://";
            }

            if (!string.IsNullOrEmpty(userName))
            {
                streamUri += userName;
            }
            else
            {
                streamUri += "<user>";
            }

            if (!string.IsNullOrEmpty(password))
            {
                streamUri += ":" + password;
            }
            else
            {
                streamUri += ":<pass>";
            }

            if (!string.IsNullOrEmpty(videoServerAddress))
            {
                streamUri += "@" + videoServerAddress;
            }
            else
            {
                streamUri += "@<address>";
            }

            // Port 554 is left out of the URI, so it reads "@host/media/..." with no ":554".
            if (mediaPort != 554)
            {
                if (mediaPort != 0)
                {
                    streamUri += ":" + mediaPort.ToString() + "/";
                }
                else
                {
                    streamUri += ":<port>/";
                }
            }
            else
            {
                streamUri += "/";
            }

            streamUri += "media/" + cameraIndex.ToString() + "/video/0";

            // The query string starts only when commsPort is non-zero. The secure and VPN flags
            // are appended with "&" after it.
            if (!this.commsPort.Equals(0))
            {
                streamUri = streamUri + "?commport=" + commsPort;
            }

            if (this.serverIsSecureConnection)
            {
                streamUri += "&secure=true";
            }
            if (this.serverIsVPN)
            {
                streamUri += "&vpn=1";
            }
            return streamUri;
        }

        private OverlayOptions GetOverlayDisplaySettings()
        {
            OverlayOptions selectedOSD = OverlayOptions.None;

            // Outside edit mode the full live overlay is returned; in edit mode it is None.
            if (!_isEditMode)
            {
                selectedOSD =
                    OverlayOptions.MotionDetection |
                    OverlayOptions.ImageControlPtzTour |
                    OverlayOptions.ImageControlTwoWayAudio |
                    OverlayOptions.ImageControlVideoLoss |
                    OverlayOptions.CameraName |
                    OverlayOptions.TextControlStatusMsg |
                    OverlayOptions.DateTime |
                    OverlayOptions.DateTime |
                    OverlayOptions.TextControlZoomFeedback |
                    OverlayOptions.ImageControlPlayback |
                    OverlayOptions.StatusBar;
            }

            return selectedOSD;
        }
        #endregion

        #region Video Retrieval

        /// <summary>
        /// Subscribes the retrieval handlers to the current recorder's clip retrieval events, once:
        /// those of a recorder hooked before are removed first.
        /// </summary>
        private void HookClipRetrieveEventHandlers()
        {
            this.UnhookClipRetrieveEventHandlers();
            if (_recorder == null)
            {
                return;
            }
            _recorder.ClipRetrieveProgressEvent += HandleClipRetrieveProgressEvent;
            _recorder.ClipRetrieveErrorEvent += HandleClipRetrieveErrorEvent;
            _recorder.ClipRetrieveCompleteEvent += HandleClipRetrieveCompleteEvent;
            _hookedRecorder = _recorder;
        }

        private void UnhookClipRetrieveEventHandlers()
        {
            // With no recorder hooked there is nothing to remove, so repeated unhooks do nothing.
            if (_hookedRecorder == null)
            {
                return;
            }
            _hookedRecorder.ClipRetrieveProgressEvent -= HandleClipRetrieveProgressEvent;
            _hookedRecorder.ClipRetrieveErrorEvent -= HandleClipRetrieveErrorEvent;
            _hookedRecorder.ClipRetrieveCompleteEvent -= HandleClipRetrieveCompleteEvent;
            _hookedRecorder = null;
        }

        //EVENT HANDLERS
        private void HandleClipRetrieveCompleteEvent(Recorder recorder, IClipRetrieveCompleteEventArgs args)
        {
            try
            {
                VideoEdge4ClientTrace.WriteLine("File download complete - " + args.FileName);
                VideoEdge4ClientTrace.WriteLine("Camera channels included - " + args.AvailableCameraChannel);
                VideoEdge4ClientTrace.WriteLine("Recorder IP address - " + args.RecorderIp);
                VideoEdge4ClientTrace.WriteLine("Recorder name - " + args.recorderName);
                VideoEdge4ClientTrace.WriteLine("Recorder source ID - " + args.SourceId);
                // The file path is kept for playback, for export copies and for deletion on
                // disposal in journal mode.
                _filename = args.FileName;
                // Only the first available channel is read. int.Parse throws on text that is not a
                // number, and the catch then re-enables the buttons.
                _streamId = int.Parse(args.AvailableCameraChannel.GetValue(0).ToString());

                // The handlers are removed and the search id cleared, so a later cancel does not
                // target this finished search.
                this.UnhookClipRetrieveEventHandlers();
                _currentSearchID = null;
                this.ShowProgressBar(false);

                if (this.isExport)
                {
                    MessageBoxDelegate myDelegate = new MessageBoxDelegate(VE4MessageBox);
                    this.Invoke(myDelegate, VideoEdge4ClientComponent.Properties.Resources.MessageExportCompleted);
                    this.isExport = false;
                    var controlbutton = new ControlButtonDelegate(() => { this.RetrieveExportFinishedButtons(); });
                    this.Invoke(controlbutton);
                }
                else
                {
                    // OnPlay runs on the control's thread through Invoke and plays the file into
                    // the layout chosen when the retrieval started.
                    var myDelegate = new VideoEdge4VideoCameraViewer.PlaybackDelegate(this.OnPlay);
                    this.Invoke(myDelegate);
                }
            }
            catch (Exception e)
            {
                VideoEdge4ClientTrace.WriteLine(e.ToString());
                // Any failure here re-enables retrieval, refresh, record and export through the UI
                // thread.
                var controlbutton = new ControlButtonDelegate(() => { this.RetrieveExportFinishedWithExceptionButtons(); });
                this.Invoke(controlbutton);
            }
        }

        //PROGRESS EVENT HANDLER
        private void HandleClipRetrieveProgressEvent(Recorder recorder, IClipRetrieveProgressEventArgs args)
        {
            VideoEdge4ClientTrace.WriteLine("Retrieve Progress Percentage Complete- " + args.PercentageComplete);
            // Each progress event rewrites the label and moves the bar, and both updates go
            // through Invoke.
            UpdateStatusLabelText(global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.DownloadingFile);
            SetDownloadProgress(args.PercentageComplete);
        }

        //ERROR EVENT HANDLER
        private void HandleClipRetrieveErrorEvent(Recorder recorder, IClipRetrieveErrorEventArgs args)
        {
            // Errors raised while CancelRetrieveClips runs are ignored, so a user cancel shows no
            // error message.
            if (isCancelling)
            {
                return;
            }
            VideoEdge4ClientTrace.WriteLine("Clip retrieve error message - " + args.ClipRetrievalError);
            VideoEdge4ClientTrace.WriteLine("Clip retrieve error source ID - " + args.SourceId);
            string message = string.Empty;
            // Each listed error code picks its own resource message for the box shown below.
            if (args.ClipRetrievalError == ClipRetrievalError.ClipRetrievalError_InvalidStorePath)
            {
                message = VideoEdge4ClientComponent.Properties.Resources.MessageRetrievalErrorInvalidStorePath;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ClipRetrievalError_SocketConnectFail)
            {
                message = VideoEdge4ClientComponent.Properties.Resources.MessageRetrievalErrorSocketConnectFail;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ClipRetrievalError_ExportCreateFail)
            {
                message = VideoEdge4ClientComponent.Properties.Resources.MessageRetrievalErrorExportCreateFail;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ClipRetrievalError_OpenSessionFail)
            {
                message = VideoEdge4ClientComponent.Properties.Resources.MessageRetrievalErrorOpenSessionFail;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ClipRetrievalError_InvalidMediaUrl)
            {
                message = VideoEdge4ClientComponent.Properties.Resources.MessageRetrievalErrorInvalidMediaUrl;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ClipRetrievalError_TransferNoMedia)
            {
                message = VideoEdge4ClientComponent.Properties.Resources.MessageRetrievalErrorTransferNoMedia;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ClipRetrievalError_TransferError)
            {
                message = VideoEdge4ClientComponent.Properties.Resources.MessageRetrievalErrorTransferError;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ClipRetrievalError_TransferBusy)
            {
                message = VideoEdge4ClientComponent.Properties.Resources.MessageRetrievalErrorTransferBusy;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ClipRetrievalError_TransferDisconnect)
            {
                message = VideoEdge4ClientComponent.Properties.Resources.MessageRetrievalErrorTransferDisconnect;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ClipRetrievalError_TransferCanceled)
            {
                message = VideoEdge4ClientComponent.Properties.Resources.MessageRetrievalErrorTransferCanceled;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ClipRetrievalError_TransferFileFull)
            {
                message = VideoEdge4ClientComponent.Properties.Resources.MessageRetrievalErrorTransferFileFull;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ClipRetrievalError_TransferDriveFull)
            {
                message = VideoEdge4ClientComponent.Properties.Resources.MessageRetrievalErrorTransferDriveFull;
            }

            MessageBoxDelegate myDelegate = new MessageBoxDelegate(VE4MessageBox);
            this.Invoke(myDelegate, message);
            this.ShowProgressBar(false);

            // After an export error the buttons return to normal and isExport is cleared. After a
            // retrieval error they take the error state.
            var controlbutton = new ControlButtonDelegate(() =>
            {
                if (!this.isExport)
                {
                    this.RetrieveHasErrorButtons();
                }
                else
                {
                    this.NormalStatusButtonsInOneView();
                    this.isExport = false;
                }

            });
            this.Invoke(controlbutton);
        }
        #endregion

        #region Cancel, ShowProgressBar, visible and setvalue for progressbar, updatestatuslabelText, and MessageBox methods
        private void toolStripDropDownButtonCancel_Click(object sender, EventArgs e)
        {
            // Button2, which is No, is the default, so pressing Enter does not cancel the
            // retrieval.
            if (System.Windows.Forms.MessageBox.Show(VideoEdge4ClientComponent.Properties.Resources.MessageCancelRetrieve, VideoEdge4ClientComponent.Properties.Resources.VideoEdge4, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                HandleCancelSearch();
            }
        }

        private void ShowProgressBar(bool isShow)
        {
            // Invoke applies the visibility change on the control's thread.
            VisibleProgressBarDelegate myDelegate = new VisibleProgressBarDelegate(VisibleProgressBarValue);
            this.Invoke(myDelegate, this.statusStripDownload, isShow);
        }

        /// <summary>
        /// Resets the progress bar and cancels any active search. It also unhooks the retrieval
        /// events, so a late completion from the old search is not handled.
        /// </summary>
        private void HandleCancelSearch()
        {
            // The bar is reset, the search cancelled on the recorder, the bar hidden and the
            // handlers unhooked. Export buttons are restored only when an export was running.
            SetDownloadProgress(0);
            CancelSearchVideo();
            this.ShowProgressBar(false);
            this.UnhookClipRetrieveEventHandlers();
            if (isExport)
            {
                this.CancelExportButtons();
            }
            // In journal mode export stays disabled after a cancel.
            if (isDisplayingRecordedVideo)
            {
                toolStripButtonEmailSnapShot.Enabled = false;
            }
            this.isExport = false;
        }

        /// <summary>
        /// isCancelling is set only for the duration of CancelRetrieveClips, which suppresses the
        /// error handler during that call.
        /// </summary>
        private void CancelSearchVideo()
        {
            if (!string.IsNullOrEmpty(_currentSearchID))
            {
                if (this._recorder != null)
                {
                    isCancelling = true;
                    bool isSucced = _recorder.CancelRetrieveClips(_currentSearchID);
                    isCancelling = false;
                    VideoEdge4ClientTrace.WriteLine("Cancel search finish , return value is: " + isSucced);
                }
            }
        }

        private void UpdateStatusLabelText(string text)
        {
            try
            {
                UpdateStatusLabelDelegate myDelegate = new UpdateStatusLabelDelegate(UpdateStatusLabelValue);
                this.Invoke(myDelegate, this.toolStripStatusLabelProgress, text);
            }
            catch (TargetInvocationException er)
            {
                VideoEdge4ClientTrace.WriteLine(er.ToString());
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// The progress is cut to an integer. The call is skipped once the bar is disposed.
        /// </summary>
        private void SetDownloadProgress(double progress)
        {
            UpdateProgressBarDelegate myDelegate = new UpdateProgressBarDelegate(SetProgressBarValue);
            try
            {
                if (toolStripProgressBarDownload != null && !toolStripProgressBarDownload.IsDisposed)
                {
                    this.Invoke(myDelegate, this.toolStripProgressBarDownload, (int)progress);
                }
            }
            catch (TargetInvocationException er)
            {
                VideoEdge4ClientTrace.WriteLine(er.ToString());
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Delegate types used with Invoke, one per UI update helper below.
        /// </summary>
        private delegate void UpdateProgressBarDelegate(ToolStripProgressBar progressBar, int value);
        private delegate void UpdateStatusLabelDelegate(ToolStripStatusLabel label, string value);
        private delegate void VisibleProgressBarDelegate(StatusStrip strip, bool value);
        private delegate void VisibleLiveVideoDelegate(System.Windows.Forms.Integration.ElementHost host, bool value);

        private void SetProgressBarValue(ToolStripProgressBar bar, int progress)
        {
            // Values outside the bar's Minimum to Maximum range make the setter throw, and
            // SetDownloadProgress traces that.
            bar.Value = progress;
        }

        private void VisibleProgressBarValue(StatusStrip strip, bool value)
        {
            // A disposed strip is skipped, so updates that arrive after the control closes do
            // nothing.
            if (!strip.IsDisposed)
            {
                strip.Visible = value;
            }
        }

        private void VisibleLiveVideoControl(System.Windows.Forms.Integration.ElementHost host, bool value)
        {
            host.Visible = value;
        }

        private void UpdateStatusLabelValue(ToolStripStatusLabel label, string value)
        {
            if (!label.IsDisposed)
            {
                label.Text = value;
            }
        }

        private void VE4MessageBox(string message)
        {
            MessageBox.Show(message, VideoEdge4ClientComponent.Properties.Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region RemoveTableLayoutpanel method
        /// <summary>
        /// Writes the grid type that fits the camera count back to the parent tour view. This
        /// assumes the parent's DataObject is an ITourView whenever a parent exists.
        /// </summary>
        private void RemoveTableLayoutpanel()
        {
            if (isMixMode)
            {
                return;
            }
            if (parentVideoViewControl != null)
            {
                ITourView tourView;
                tourView = parentVideoViewControl.DataObject as ITourView;
                // Example: five cameras in a 3x3 tour keep Grid3X3, and seven cameras in a 2x2
                // tour become Grid3X3.
                VideoGridType videoGridType = GetRightVideoGridType(tourView.VideoGridEnum, this._cameras.Count);
                tourView.VideoGridEnum = videoGridType;
            }
        }
        #endregion

        /// <summary>
        /// The parent form is only known once the control is shown. Paint hooks its activation
        /// events once, so audio pauses when the form loses focus.
        /// </summary>
        private void VideoEdge4VideoCameraViewer_Paint(object sender, PaintEventArgs e)
        {
            if (!InitialAudioCheckEvent)
            {
                // The flag is set before the ParentForm check, so a control first painted without
                // a form never hooks the activation events.
                InitialAudioCheckEvent = true;
                if (this.ParentForm != null)
                {
                    this.ParentForm.Activated += new EventHandler(ParentForm_Activated);
                    this.ParentForm.Deactivate += new EventHandler(ParentForm_Deactivate);
                }
            }

        }

        /// <summary>
        /// VideoGridType.Grid1X5 maps to GridDisplayMode.SixPane, which MediaRenderSetPaneLayout
        /// draws with _sevenPanesLayout. TenPane is drawn with _thirteenPanesLayout. Unlisted types
        /// fall back to one pane.
        /// </summary>
        private int GetModeByVideoGridType(VideoGridType type)
        {
            int view = (int)GridDisplayMode.OnePane;
            switch (type)
            {
                case VideoGridType.Grid2X2:
                    view = (int)GridDisplayMode.FourPane;
                    break;
                case VideoGridType.Grid1X5:
                    view = (int)GridDisplayMode.SixPane;
                    break;
                case VideoGridType.Grid3X3:
                    view = (int)GridDisplayMode.NinePane;
                    break;
                case VideoGridType.Grid2X8:
                    view = (int)GridDisplayMode.TenPane;
                    break;
                case VideoGridType.Grid4X4:
                    view = (int)GridDisplayMode.SixteenPane;
                    break;
            }
            return view;
        }

        /// <summary>
        /// Picks a grid big enough for the camera count, unless the tour asked for seven or ten
        /// panes. Counts 2-4 give four panes, 6 gives seven, 7-9 give nine, 10 gives ten, and 11-16
        /// give sixteen. Counts of 0, 1, 5 and above 16 keep the requested type. Mix mode always
        /// gives one pane.
        /// </summary>
        private VideoGridType GetRightVideoGridType(VideoGridType type, int count)
        {
            if (isMixMode)
            {
                return VideoGridType.Grid1X1;
            }

            // Grid1X5 and Grid2X8 are returned as asked, whatever the camera count.
            if (type != VideoGridType.Grid1X5 && type != VideoGridType.Grid2X8)
            {
                if (count > 1 && count < 5)
                {
                    type = VideoGridType.Grid2X2;
                }
                else if (count == 6)
                {
                    type = VideoGridType.Grid1X5;
                }
                else if (count > 6 && count < 10)
                {
                    type = VideoGridType.Grid3X3;
                }
                else if (count == 10)
                {
                    type = VideoGridType.Grid2X8;
                }
                else if (count > 10 && count < 17)
                {
                    type = VideoGridType.Grid4X4;
                }
            }

            return type;
        }

        /// <summary>
        /// Delegate used to start a single camera's stream on the renderer's dispatcher; its
        /// argument is a camera number.
        /// </summary>
        private delegate void MyDelegate(int cameraIndex);

        #region Control Status Method for Spesic work activity.
        private void NormalStatusButtonsInOneView()
        {
            // Re-enables every toolbar action after leaving playback or after an export error.
            this.toolStripButtonShowText.Enabled = true;
            this.toolStripButtonRetrieveVideo.Enabled = true;
            this.toolStripButtonRecordVideo.Enabled = true;
            this.toolStripButtonRefresh.Enabled = true;
            this.toolStripButtonEmailSnapShot.Enabled = true;
            this.toolStripButtonUserPanic.Enabled = true;
        }

        private void RetrieveExportFinishedButtons()
        {
            this.toolStripButtonRetrieveVideo.Enabled = true;
            this.toolStripButtonRefresh.Enabled = true;
            this.toolStripButtonRecordVideo.Enabled = true;
            this.toolStripButtonEmailSnapShot.Enabled = true;
            // After a finished export, journal mode applies the journal button set again.
            if (this.isDisplayingRecordedVideo)
            {
                this.PlaybackRecordInJournalButtons();
            }
        }

        private void RetrieveExportFinishedWithExceptionButtons()
        {
            this.toolStripButtonRetrieveVideo.Enabled = true;
            this.toolStripButtonRefresh.Enabled = true;
            this.toolStripButtonRecordVideo.Enabled = true;
            this.toolStripButtonEmailSnapShot.Enabled = true;
        }

        /// <summary>
        /// For journal playback, retrieve stays disabled after an error. Live view re-enables it.
        /// </summary>
        private void RetrieveHasErrorButtons()
        {
            if (this.isDisplayingRecordedVideo)
            {
                this.toolStripButtonRetrieveVideo.Enabled = false;
            }
            else
            {
                this.toolStripButtonRetrieveVideo.Enabled = true;
            }
            this.toolStripButtonShowText.Enabled = false;
            this.toolStripButtonRecordVideo.Enabled = false;
            this.toolStripButtonRefresh.Enabled = false;
            this.toolStripButtonEmailSnapShot.Enabled = false;
            this.toolStripButtonUserPanic.Enabled = false;
        }

        private void CancelExportButtons()
        {
            this.toolStripButtonRetrieveVideo.Enabled = true;
            this.toolStripButtonRefresh.Enabled = true;
            this.toolStripButtonRecordVideo.Enabled = true;
            this.toolStripButtonEmailSnapShot.Enabled = true;
        }

        private void RetrieveStartButtons()
        {
            // Retrieve stays enabled during a download so it can be unchecked to go back to live.
            this.toolStripButtonShowText.Enabled = false;
            this.toolStripButtonRefresh.Enabled = false;
            this.toolStripButtonEmailSnapShot.Enabled = false;
            this.toolStripButtonRecordVideo.Enabled = false;
            this.toolStripButtonUserPanic.Enabled = false;
        }

        private void ExportStartButtons()
        {
            // Export also locks retrieve, unlike a retrieval, which keeps it enabled.
            this.toolStripButtonRetrieveVideo.Enabled = false;
            this.toolStripButtonRefresh.Enabled = false;
            this.toolStripButtonRecordVideo.Enabled = false;
            this.toolStripButtonEmailSnapShot.Enabled = false;
        }

        private void PlaybackStartButtons()
        {
            this.toolStripButtonShowText.Enabled = false;
            this.toolStripButtonRefresh.Enabled = false;
            // Export stays enabled during playback so the played clip can be copied out.
            this.toolStripButtonEmailSnapShot.Enabled = true;
        }

        private void ViewModeLargerOneButtons()
        {
            this.toolStripButtonEmailSnapShot.Enabled = false;
            this.toolStripButtonSnapshot.Enabled = false;
            this.toolStripButtonRefresh.Enabled = false;
            this.toolStripButtonRecordVideo.Enabled = false;
        }

        private void PlaybackRecordInJournalButtons()
        {
            // The journal view locks retrieval and unchecks its button, and export stays on to
            // copy the journal clip.
            this.toolStripButtonShowText.Enabled = false;
            this.toolStripButtonRetrieveVideo.Enabled = false;
            this.toolStripButtonRecordVideo.Enabled = false;

            this.toolStripButtonEmailSnapShot.Enabled = true;
            this.toolStripButtonRefresh.Enabled = false;
            this.toolStripButtonUserPanic.Enabled = false;

            this.toolStripButtonRetrieveVideo.Checked = false;

        }

        private void CloseTimeSelectionDialog()
        {
            // Restores the retrieve button's image and tooltip and unchecks it, on the control's
            // thread.
            var controlbutton = new ControlButtonDelegate(() =>
            {
                this.toolStripButtonRetrieveVideo.Image = global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.retrieveVideo;
                this.toolStripButtonRetrieveVideo.ToolTipText = VideoEdge4ClientComponent.Properties.Resources.RetrieveRecordedVideo;
                this.toolStripButtonRetrieveVideo.Checked = false;
            });
            this.Invoke(controlbutton);
            this.ShowProgressBar(false);
        }
        #endregion

        #region ShowVideoUnavaliable
        /// <summary>
        /// Creates the "video unavailable" panel on first use and flips it against the video
        /// control. Showing one hides the other.
        /// </summary>
        private void ShowVideoUnavaliable(bool show)
        {
            Control ctrl = base.Controls["VideoUnavaliable"];
            if (ctrl == null)
            {
                IVideoCamera camera = this.DataObject as IVideoCamera;
                if (camera != null)
                {
                    // The panel shows the camera's IP address and number when the data object is a
                    // camera, and empty text otherwise.
                    ctrl = new VideoUnavaliable(camera.IPAddress, camera.Number.ToString());
                }
                else
                {
                    ctrl = new VideoUnavaliable(string.Empty, string.Empty);
                }
                ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
                base.Controls.Add(ctrl);
            }

            if (base.Controls.IndexOfKey(videoControlName) != -1)
            {
                base.Controls[videoControlName].Visible = !show;
            }

            if (ctrl != null)
            {
                ctrl.Visible = show;
            }
        }
        #endregion

        #region Removing events methods
        /// <summary>
        /// Releases the COM recorder, streams and hosted controls, and disposes the cached camera,
        /// server and tour objects. In journal mode it also deletes the downloaded clip file.
        /// </summary>
        private void DisposeMediaResource()
        {
            if (_recorder != null)
            {
                Marshal.FinalReleaseComObject(_recorder);
                _recorder = null;
            }
            if (streamingControl != null)
            {
                streamingControl.DestroyStreamingControl();
                streamingControl = null;
            }
            if (elementHost2 != null)
            {
                // Clears every child control before disposing the second host.
                base.Controls.Clear();
                elementHost2.Dispose();
                elementHost2 = null;
            }
            if (mediaRenderControl != null)
            {
                mediaRenderControl.MediaPaneClicked -= new EventHandler<MediaManagerEventArgs>(mediaRenderControl_MouseLeftButtonDown);
                mediaRenderControl.MediaStateChangeEvent -= new EventHandler<MediaStateChangeEventArgs>(mediaRenderControl_MediaStateChangeEvent);
                // Streams are stopped before audio stops and the renderer is disposed.
                this.StopAllLiveStream();
                mediaRenderControl.AudioStreamStop();
                mediaRenderControl.Dispose();
                mediaRenderControl = null;
            }
            if (mediaPlayback != null)
            {
                StopAllPlaybackStream();
                mediaPlayback.AudioStreamStop();
            }
            this.videoCameraToolStrip = null;
            if (_allPaneIdUriPair != null)
            {
                _allPaneIdUriPair.Clear();
                _allPaneIdUriPair = null;
            }
            if (_cameras != null)
            {
                // Cached cameras, servers and the tour are disposed here, so the control cannot
                // reconnect afterwards.
                foreach (var item in _cameras)
                {
                    if (item != null)
                    {
                        item.Dispose();
                    }
                }
                _cameras.Clear();
                _cameras = null;
            }
            if (_changedMutex != null)
            {
                // With the mutexes closed and set to null, later change and delete callbacks skip
                // their locked work.
                _changedMutex.Close();
                _changedMutex = null;
            }
            if (_deletedMutex != null)
            {
                _deletedMutex.Close();
                _deletedMutex = null;
            }
            if (_paneIdCameraIndexPair != null)
            {
                _paneIdCameraIndexPair.Clear();
                _paneIdCameraIndexPair = null;
            }
            if (_selectedPaneIdUriPair != null)
            {
                _selectedPaneIdUriPair.Clear();
                _selectedPaneIdUriPair = null;
            }
            if (_servers != null)
            {
                foreach (var item in _servers)
                {
                    if (item != null)
                    {
                        item.Dispose();
                    }
                }
                _servers.Clear();
                _servers = null;
            }
            if (_tourView != null)
            {
                _tourView.Dispose();
                _tourView = null;
            }
            if (buttonCancelRetrieve != null)
            {
                buttonCancelRetrieve.Dispose();
                buttonCancelRetrieve = null;
            }
            if (components != null)
            {
                components.Dispose();
                components = null;
            }
            if (downPTZBtn != null)
            {
                downPTZBtn.Dispose();
                downPTZBtn = null;
            }
            if (elementHost1 != null)
            {
                elementHost1.Dispose();
                elementHost1 = null;
            }
            if (leftPTZBtn != null)
            {
                leftPTZBtn.Dispose();
                leftPTZBtn = null;
            }
            if (patternDropDownBtn != null)
            {
                patternDropDownBtn.Dispose();
                patternDropDownBtn = null;
            }
            // Only journal clips are deleted; a file from a toolbar retrieval stays on disk.
            if (isDisplayingRecordedVideo)
            {
                try
                {
                    if (!string.IsNullOrEmpty(_filename))
                    {
                        System.IO.File.Delete(_filename);
                        Trace.WriteLine("delete file from " + _filename);
                    }
                }
                catch (Exception exc)
                {
                    Trace.WriteLine(exc.ToString() + " ,delete export file failed");
                }
            }

        }

        private void StopAllPlaybackStream()
        {
            mediaPlayback.PlaybackStop();
        }

        private void StopAllLiveStream()
        {
            for (int pdx = 0; pdx < mode; ++pdx)
            {
                mediaRenderControl.MediaStreamStop(pdx);
            }
        }

        /// <summary>
        /// Applies the same overlay settings as UpdateOverlay, but driven by the argument instead
        /// of _showOverlay.
        /// </summary>
        private void ShowOSD(bool show)
        {
            if (mediaRenderControl != null)
            {
                OverlayDateTimeType type = OverlayDateTimeType.RecorderTime;
                mediaRenderControl.SetOverlayDateTimeType(type);
                OverlayOptions showOSD = OverlayOptions.None;
                if (show)
                {
                    showOSD = GetOverlayDisplaySettings();
                }
                mediaRenderControl.SetOverlayProperties(showOSD);
            }
        }
        #endregion

        #region CheckUnitStatus methode

        /// <summary>
        /// With a single camera, its server must exist and be online. In a tour, the status is
        /// taken from the first server whose IP equals videoServerAddress. When no server matches,
        /// it counts as online.
        /// </summary>
        private bool CheckUnitStatus(UnitStatusMessages msg)
        {
            bool isOnline = true;
            VideoCamera dataObject = this.DataObject as VideoCamera;
            if (dataObject != null)
            {
                VideoEdge4VideoServer videoEdge4VideoServer = ClientServerConnection.Instance.FindObject(typeof(VideoEdge4VideoServer), dataObject.ServerID) as VideoEdge4VideoServer;
                if (videoEdge4VideoServer == null)
                {
                    isOnline = false;
                }
                else if (!videoEdge4VideoServer.Online)
                {
                    isOnline = false;
                }
                else
                {
                    isOnline = true;
                }
            }
            else if (this._tourView != null)
            {
                foreach (IVideoServer server in _servers)
                {
                    if (server != null && server.IPAddress.Equals(this.videoServerAddress))
                    {
                        isOnline = server.Online;
                        break;
                    }
                }
            }
            if (!isOnline)
            {
                if (msg == UnitStatusMessages.VideoRetrieval)
                {
                    // A failed retrieval check also puts the toolbar in its error state.
                    MessageBox.Show(VideoEdge4ClientComponent.Properties.Resources.FailedToRetrieveVideo, VideoEdge4ClientComponent.Properties.Resources.Connectionfail, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    RetrieveHasErrorButtons();
                }

            }
            return isOnline;
        }
        #endregion

        #region Dispose method
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Every failure during disposal is only traced, so closing the view never throws from
            // here.
            try
            {
                DisposeMediaResource();
                // DisposeMediaResource has already disposed components and set it to null, so this
                // branch normally finds nothing to do.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoEdge4VideoCameraViewer));
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.statusStripDownload = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarDownload = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripDropDownButtonCancel = new System.Windows.Forms.ToolStripDropDownButton();
            this.buttonCancelRetrieve = new System.Windows.Forms.Button();
            this.toolStripButtonUserPanic = new System.Windows.Forms.ToolStripButton();
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.recordedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordedVideoTrack)).BeginInit();
            this.recordedVideoGroupBox.SuspendLayout();
            this.statusStripDownload.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripButtonUserPanic
            // 
            this.toolStripButtonUserPanic.AutoToolTip = false;
            this.toolStripButtonUserPanic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserPanic.Image = global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.User_alram;
            this.toolStripButtonUserPanic.Margin = new System.Windows.Forms.Padding(1);
            this.toolStripButtonUserPanic.Name = "toolStripButtonUserPanic";
            resources.ApplyResources(this.toolStripButtonUserPanic, "toolStripButtonUserPanic");
            this.toolStripButtonUserPanic.ToolTipText = global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.ToolTipTextUserAlram;
            this.toolStripButtonUserPanic.Click += new System.EventHandler(this.toolStripButtonUserPanic_Click);
            // 
            // recordedPanel
            // 
            resources.ApplyResources(this.recordedPanel, "recordedPanel");
            // 
            // timeRange
            // 
            resources.ApplyResources(this.timeRange, "timeRange");
            // 
            // rate
            // 
            resources.ApplyResources(this.rate, "rate");
            // 
            // playBtn
            // 
            resources.ApplyResources(this.playBtn, "playBtn");
            // 
            // stopBtn
            // 
            resources.ApplyResources(this.stopBtn, "stopBtn");
            // 
            // pauseBtn
            // 
            resources.ApplyResources(this.pauseBtn, "pauseBtn");
            // 
            // recordedVideoTrack
            // 
            resources.ApplyResources(this.recordedVideoTrack, "recordedVideoTrack");
            // 
            // recordedVideoCurrentTime
            // 
            resources.ApplyResources(this.recordedVideoCurrentTime, "recordedVideoCurrentTime");
			// 
            // recordedVideoTotalTime
            // 
            resources.ApplyResources(this.recordedVideoTotalTime, "recordedVideoTotalTime");
            // 
            // rateDropDown
            // 
            resources.ApplyResources(this.rateDropDown, "rateDropDown");
            // 
            // recordedVideoGroupBox
            // 
            this.recordedVideoGroupBox.Controls.Add(this.buttonCancelRetrieve);
            resources.ApplyResources(this.recordedVideoGroupBox, "recordedVideoGroupBox");
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.buttonCancelRetrieve, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.recordedVideoCurrentTime, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.recordedVideoTotalTime, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.recordedVideoTrack, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.rateDropDown, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.pauseBtn, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.stopBtn, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.playBtn, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.rate, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.timeRange, 0);
            // 
            // elementHost1
            // 
            resources.ApplyResources(this.elementHost1, "elementHost1");
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // statusStripDownload
            // 
            this.statusStripDownload.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelProgress,
            this.toolStripProgressBarDownload,
            this.toolStripDropDownButtonCancel});
            resources.ApplyResources(this.statusStripDownload, "statusStripDownload");
            this.statusStripDownload.Name = "statusStripDownload";
            // 
            // toolStripStatusLabelProgress
            // 
            this.toolStripStatusLabelProgress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelProgress.Name = "toolStripStatusLabelProgress";
            resources.ApplyResources(this.toolStripStatusLabelProgress, "toolStripStatusLabelProgress");
            // 
            // toolStripProgressBarDownload
            // 
            this.toolStripProgressBarDownload.Name = "toolStripProgressBarDownload";
            resources.ApplyResources(this.toolStripProgressBarDownload, "toolStripProgressBarDownload");
            // 
            // toolStripDropDownButtonCancel
            // 
            this.toolStripDropDownButtonCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripDropDownButtonCancel, "toolStripDropDownButtonCancel");
            this.toolStripDropDownButtonCancel.Name = "toolStripDropDownButtonCancel";
            this.toolStripDropDownButtonCancel.Click += new System.EventHandler(this.toolStripDropDownButtonCancel_Click);
            // 
            // toolStripButtonRetrieveVideo
            // 
            this.toolStripButtonRetrieveVideo.Click += new System.EventHandler(this.toolStripButtonRetrieveVideo_Click);
            // 
            // elementHost2
            // 
            resources.ApplyResources(this.elementHost2, "elementHost2");
            this.elementHost2.Name = "elementHost2";
            this.elementHost2.Child = null;
            // 
            // VideoEdge4VideoCameraViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStripDownload);
            this.Controls.Add(this.elementHost1);
            this.Controls.Add(this.elementHost2);
            this.Name = "VideoEdge4VideoCameraViewer";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.VideoEdge4VideoCameraViewer_Paint);
            this.Controls.SetChildIndex(this.elementHost2, 0);
            this.Controls.SetChildIndex(this.elementHost1, 0);
            this.Controls.SetChildIndex(this.statusStripDownload, 0);
            this.Controls.SetChildIndex(this.recordedPanel, 0);
            this.recordedPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recordedVideoTrack)).EndInit();
            this.recordedVideoGroupBox.ResumeLayout(false);
            this.recordedVideoGroupBox.PerformLayout();
            this.statusStripDownload.ResumeLayout(false);
            this.statusStripDownload.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds either the live renderer or the playback control, whichever was set as its child
        /// last.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private System.Windows.Forms.StatusStrip statusStripDownload;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarDownload;
        private System.Windows.Forms.Button buttonCancelRetrieve;
        private ToolStripStatusLabel toolStripStatusLabelProgress;

        private ToolStripDropDownButton toolStripDropDownButtonCancel;

        private System.Windows.Forms.ToolStripButton toolStripButtonUserPanic;
        /// <summary>
        /// Holds the streaming bar, docked at the bottom and shown only for a valid selection.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost2;

        #endregion
    }
}
