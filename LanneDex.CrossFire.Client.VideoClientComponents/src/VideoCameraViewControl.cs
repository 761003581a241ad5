/*
 * Displays one video camera, a recorded clip of a camera, or a tour view inside a WinForms user
 * control, and wires its toolbar, status bar and recorded-playback panel to virtual hooks that
 * derived classes override to drive the actual video. Assigning DataObject picks the mode. A
 * camera registers for change and delete notifications, then connects, disconnects or defers
 * connecting; a RecordVideo resolves its camera and connects; a tour view is only stored. Connect
 * and Disconnect run OnConnect or OnDisconnect on the UI thread, and these swap the unavailable
 * placeholder, set button states and reload presets and patterns. Pressing record starts a
 * one-second timer that drives the progress bar until the post-alarm time returned by
 * SetRecordCamera has elapsed.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;


#endregion

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// Video Camera Control Class
    /// </summary>
    public class VideoCameraViewControl : UserControl, IClientComponentControlBuilder, 
        IClientComponentTabSupport, IClientComponentControlEvents, ITourViewSupport
    {
        #region Nested type: OnCameraChangedDelegate

        /// <summary>
        /// Lets VideoCameraChanged, which may run on a notification thread, hand the new Enabled
        /// value to OnCameraChanged on the UI thread through Invoke.
        /// </summary>
        private delegate void OnCameraChangedDelegate(bool enabled);

        #endregion

        #region Nested type: OnConnectDelegate

        /// <summary>
        /// Target type for Invoke in Connect, so OnConnect runs on the thread that owns the
        /// control.
        /// </summary>
        private delegate void OnConnectDelegate();

        #endregion

        #region Nested type: OnDisconnectDelegate

        /// <summary>
        /// Target type for Invoke in Disconnect, so OnDisconnect runs on the thread that owns the
        /// control.
        /// </summary>
        private delegate void OnDisconnectDelegate();

        #endregion

        #region Variables

        /// <summary>
        /// The trace switch.
        /// </summary>
        protected static TraceSwitch traceSwitch = new TraceSwitch(@"Video Camera Trace Switch", @"Trace switch for the video camera viewer");

        // Debug Trace Switch
        private static TraceSwitch _traceSwitch = new TraceSwitch(@"VideoViewControl", @"VideoViewControl Trace Switch");
        
        
        /// <summary>
        /// Key of the child control that shows the video; VideoControl, ShowVideoUnavaliable and
        /// the parent-changed handler look it up in Controls and skip their step when no child
        /// carries this name.
        /// </summary>
        protected string videoControlName;

        /// <summary>
        /// The video server.
        /// </summary>
        protected IVideoServer videoServer;
        
        /// <summary>
        /// The _video camera.
        /// </summary>
        private IVideoCamera _videoCamera;

        /// <summary>
        /// The _show status bar.
        /// </summary>
        private bool _showStatusBar;

        /// <summary>
        /// The _progress count.
        /// </summary>
        private int _progressCount;

        /// <summary>
        /// The _postalarmtime.
        /// </summary>
        private int _postalarmtime;

        /// <summary>
        /// The _static mode.
        /// </summary>
        private bool _staticMode;

        /// <summary>
        /// The _record video.
        /// </summary>
        private RecordVideo _recordVideo;

        /// <summary>
        /// The _tour view.
        /// </summary>
        private ITourView _tourView;

        /// <summary>
        /// video loaded state flag.
        /// </summary>
        private bool _recordVideoLoadState = false;
        /// <summary>
        /// Load Patterns button flag.
        /// </summary>
        private bool _loadPatterns = true;
        /// <summary>
        /// Load Presets flag.
        /// </summary>
        private bool _loadPresets = true;
        /// <summary>
        /// Retrive  Recoreded video 按钮状态. 用来恢复videoCameraTimer_Tick()中被禁用掉
        /// 的按钮. 功能:Retrive  Recoreded video 在toolStripButtonRecordVideo_Click中被
        /// 禁用. videoCameraTimer_Tick()没有办法读到toolStripButtonRetrieveVideo的状态.
        /// </summary>
        private bool _retrieveVideoButtonState = true;
        #endregion

        #region Controls

        /// <summary>
        /// Owns the timer and tooltip created with it in InitializeComponent; Dispose releases them
        /// through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider cameraCommandHelpProvider;
        private System.Windows.Forms.ToolTip cameraCommandToolTip;
        /// <summary>
        /// Ticks once a second (Interval 1000) while the record progress display is active; started
        /// by the record button and stopped by its own Tick handler.
        /// </summary>
        private System.Windows.Forms.Timer videoCameraTimer;
        protected System.Windows.Forms.ToolStrip videoCameraToolStrip;
        protected System.Windows.Forms.ToolStripButton toolStripButtonShowText;
        protected System.Windows.Forms.ToolStripButton toolStripButtonSnapshot;
        protected System.Windows.Forms.ToolStripButton toolStripButtonRetrieveVideo;
        protected System.Windows.Forms.ToolStripButton toolStripButtonRecordVideo;
        protected System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        protected System.Windows.Forms.Panel recordedPanel;
        protected System.Windows.Forms.Button timeRange;
        protected System.Windows.Forms.Label rate;
        protected System.Windows.Forms.Button playBtn;
        protected System.Windows.Forms.Button stopBtn;
        protected System.Windows.Forms.Button pauseBtn;
        protected System.Windows.Forms.TrackBar recordedVideoTrack;
        protected System.Windows.Forms.Label recordedVideoCurrentTime;
        protected System.Windows.Forms.Label recordedVideoTotalTime;
        protected System.Windows.Forms.ComboBox rateDropDown;
        protected System.Windows.Forms.StatusStrip statusStrip;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        protected System.Windows.Forms.ToolStripButton leftPTZBtn;
        protected System.Windows.Forms.ToolStripButton upPTZBtn;
        protected System.Windows.Forms.ToolStripButton rightPTZBtn;
        protected System.Windows.Forms.ToolStripButton downPTZBtn;
        protected System.Windows.Forms.ToolStripDropDownButton presetDropDownBtn;
        protected System.Windows.Forms.ToolStripDropDownButton patternDropDownBtn;
        protected System.Windows.Forms.ToolStripButton zoomINBtn;
        protected System.Windows.Forms.ToolStripButton zoomOUTBtn;
        protected System.Windows.Forms.ToolStripStatusLabel recordStatusLabel;
        protected System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        protected System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        protected System.Windows.Forms.GroupBox recordedVideoGroupBox;
        private System.Windows.Forms.ToolStripButton pinBtn;
        private System.Windows.Forms.ToolStripButton popUpLiveCameraBtn;
        protected System.Windows.Forms.ToolStripButton toolStripButtonEmailSnapShot;

        #endregion

        #region Constructor
        /// <summary>
        /// Builds the designer controls, then sets the progress bar range used by the record timer
        /// and subscribes to size, parent and load events.
        /// </summary>
        public VideoCameraViewControl()
        {
            InitializeComponent();

            // With a maximum of 15 the bar is full after 15 one-second ticks even when the
            // post-alarm time is longer; the Tick handler clamps to this value.
            toolStripProgressBar.Maximum = 15;    // Time to wait for alarm video to be dowloaded
            toolStripProgressBar.Minimum = 0;
            toolStripProgressBar.Enabled = false;
            toolStripProgressBar.Visible = false;

            // SizeChanged forwards to OnResize, ParentChanged arranges toolbar and buttons, and
            // Load starts retrieval for a recorded clip.
            SizeChanged += VideoCameraViewControl_SizeChanged;
            ParentChanged += VideoCameraViewControl_ParentChanged;
            Load += VideoCameraViewControl_Load;
        }

        /// <summary>
        /// Runs the default constructor first, so the controls exist before the flag is stored; the
        /// flag must be set before DataObject is assigned to take effect.
        /// </summary>
        public VideoCameraViewControl(bool staticMode) : this()
        {
            _staticMode = staticMode;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets TourView.
        /// </summary>
        public ITourView TourView
        {
            get
            {
                // Set only when DataObject receives an ITourView that is neither a camera nor a
                // RecordVideo; null in the other modes.
                return _tourView;
            }
        }

        /// <summary>
        /// Gets VideoControl.
        /// </summary>
        public Control VideoControl
        {
            get
            {
                // Returns the child named by videoControlName, or null when no child has that key,
                // so callers must check for null.
                if (Controls.IndexOfKey(videoControlName) != -1)
                    return Controls[videoControlName];

                return null;
            }
        }

        /// <summary>
        /// if _needCallConnectCamera is true, we need to call Connect() function.
        /// Otherwise, we needn't to call connectCamera().
        /// </summary>
        private bool _needCallConnectCamera = false;

        /// <summary>
        /// _needCallConnectCamera attribue.
        /// </summary>
        public bool NeedCallConnectCamera { get { return _needCallConnectCamera; } }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Invoke is synchronous, so a caller on another thread waits until OnDisconnect has
        /// finished updating the controls on the UI thread.
        /// </summary>
        protected virtual void Disconnect()
        {
            /* If we are not in the main thread then called BeginInvoke to 
             * invoke the same function on the main thread.
             */
            if (InvokeRequired)
                this.Invoke(new OnDisconnectDelegate( OnDisconnect ) );
            else
                OnDisconnect();
        }

        /// <summary>
        /// Invoke is synchronous, so a caller on another thread waits until OnConnect has enabled
        /// the buttons and loaded presets and patterns.
        /// </summary>
        protected virtual void Connect()
        {
            /* If we are not in the main thread then called BeginInvoke to 
             * invoke the same function on the main thread.
             */
            if (this.InvokeRequired)
                this.Invoke( new OnConnectDelegate( OnConnect ) );
            else
                OnConnect();
        }
        #endregion

        /// <summary>
        /// Just call connect function.
        /// Because connect function is protected, only accesses by this class and its derivided
        /// class. For configure object, this function can not be accessed.
        /// </summary>
        public virtual void Connection() { Connect(); }

        #region Overidable Event Calls

        /// <summary>
        /// The empty virtual methods below are the extension points; the toolbar, timer, playback
        /// and PTZ handlers in this class only call them, so all video work happens in overrides.
        /// </summary>
        protected virtual void OnRefresh()
        {
        }

        /// <summary>
        /// Called on every size change, when the collapsed toolbar expands or shrinks on hover, and
        /// after switching between live and recorded mode, so overrides can refit the video area.
        /// </summary>
        public virtual void OnResize()
        {
        }

        protected virtual void OnPlay()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnSnapshot()
        {
        }

        /// <summary>
        /// Must return the path of the saved snapshot; a null or empty result means the email
        /// dialog is not opened.
        /// </summary>
        protected virtual string OnEmailSnapShot()
        {
            return null;
        }

        protected virtual void OnRecord()
        {
        }

        /// <summary>
        /// Receives local times: the Load handler converts the clip's stored times with
        /// ToLocalTime, and the time-range dialog passes its chosen times as they are.
        /// </summary>
        protected virtual void OnRetrieveVideo(DateTime startDateTime, DateTime endDateTime)
        {
        }

        public virtual void ShowOverlay(bool show)
        {
        }

        /// <summary>
        /// Called when a connection is made and when the retrieve button is unchecked, marking the
        /// switch back to live video.
        /// </summary>
        public virtual void OnLive()
        {
            
        }

        protected virtual void OnRecorded()
        {
        }

        /// <summary>
        /// Items returned here are added to the preset drop-down as they are; returning null leaves
        /// the list empty after it was cleared.
        /// </summary>
        protected virtual IList<SharedPreset> LoadPresets()
        {
            return null;
        }

        protected virtual IList<SharedPattern> LoadPatterns()
        {
            return null;
        }

        /// <summary>
        /// Receives one of the rate values listed by FillInRateCombo, 0.5, 1, 2, 4 or 8.
        /// </summary>
        protected virtual void OnRateChanged(double rate)
        {
        }

        /// <summary>
        /// Called with the clicked drop-down item cast to SharedPreset, which is null if the item
        /// is some other kind of ToolStripItem.
        /// </summary>
        public virtual void GotoPreset(SharedPreset preset)
        {
        }

        public virtual void GotoPattern(SharedPattern pattern)
        {
        }

        public virtual void GotoPattern(int pattern)
        {
        }

        /// <summary>
        /// The Start methods run on mouse down over a PTZ button and the matching Stop methods on
        /// mouse up, so movement lasts as long as the button is held.
        /// </summary>
        protected virtual void StartTiltUp()
        {
        }

        protected virtual void StopTilt()
        {
        }

        protected virtual void StartTiltDown()
        {
        }

        protected virtual void StartPanLeft()
        {
        }

        protected virtual void StopPan()
        {
        }

        protected virtual void StartPanRight()
        {
        }

        protected virtual void StartZoomOut()
        {
        }

        protected virtual void StartZoomIn()
        {
        }

        protected virtual void StopZoom()
        {
        }

        #endregion

        #region Form Events

        /// <summary>
        /// Event called by the client when the form is cancelled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void Canceled(object sender, EventArgs args)
        {
            // Cancelling the hosting form drops the live connection and shows the unavailable
            // placeholder.
            Disconnect();
        }

        /// <summary>
        /// Event called by the client when the form is saved.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Event called by the client when the object are about to get saved.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
        }

        public virtual string HelpNameSpace
        {
            // Resolves the main help file path through Utility; HelpKeyWord then selects the topic
            // within the help set.
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public virtual string HelpKeyWord
        {
            get { return "Video.chm::/Video_Camera_Viewer.htm"; }
        }

        #endregion

        #region IClientComponentControlBuilder Implementation

        public ClientComponentFormBehavior Behavior
        {
            // A new behaviour object is built on every read: the form is sizable and shows neither
            // its own toolbar nor its default controls.
            get { return new ClientComponentFormBehavior { Sizable = true, ShowToolBar = false, ShowDefaultControls = false }; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return null; }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return null; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return cameraCommandHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return cameraCommandToolTip; }
        }

        /// <summary>
        /// Gets or sets Data Object.
        /// </summary>
        public IDataServiceObject DataObject
        {
            // Returns the camera when it is also an IDataServiceObject, otherwise the tour view;
            // in recorded-clip mode this is the resolved camera, not the RecordVideo that was
            // assigned.
            get { return _videoCamera as IDataServiceObject ?? _tourView; }

            set
            {
                // A value that is not a camera leaves the field null, which routes to the
                // RecordVideo and tour view checks in the else branch.
                _videoCamera = value as IVideoCamera;
                if (_videoCamera != null)
                {
                    // Static mode only hides the toolbar and status strip and returns early, so no
                    // callbacks are registered, no connection is attempted and no tab info is
                    // built.
                    if (_staticMode)
                    {
                        ShowToolBar(VideoToolBarMode.Hidden);
                        statusStrip.Visible = false;
                        BackColor = Color.Black;
                        return;
                    }
                    else
                    {
                        /* Loading video, please wait. */
                        Label progress = new Label();
                        // The placeholder is named "Progress" so OnConnect and OnDisconnect can
                        // remove it by key once the connection attempt ends either way.
                        progress.Text = Resources.LoadingVideo;
                        progress.Name = "Progress";
                        progress.TextAlign = ContentAlignment.MiddleCenter;
                        progress.Font = new Font(progress.Font.FontFamily, 14, FontStyle.Bold);
                        progress.Dock = DockStyle.Fill;
                        Controls.Add(progress);
                        progress.BringToFront();

                        // The server must be looked up first because the enabled check below reads
                        // videoServer; a missing server leads to Disconnect.
                        FindServerInfo();
                        FillInRateCombo();

                        // Only changes to the camera's Enabled property are requested, and the
                        // changed object itself is passed back, which VideoCameraChanged relies
                        // on.
                        string[] properties = new string[] {"Enabled"};
                        ClientServerConnection.Instance.RegisterObjectKeyClientCallback(
                            typeof (ObjectChangedEventArgs), _videoCamera.ObjectKey, VideoCameraChanged,
                            NotificationReturn.Object, properties);
                        ClientServerConnection.Instance.RegisterObjectKeyClientCallback(
                            typeof (ObjectDeletedEventArgs), _videoCamera.ObjectKey, VideoCameraDeleted);

                        // Reset on each assignment so a deferred connection from a previous camera
                        // does not carry over.
                        _needCallConnectCamera = false;

                        // An operator not allowed to see this camera gets the unavailable
                        // placeholder without any connection attempt.
                        if (!ClientComponentsManager.TheCurrentOperator.CanShowObject(_videoCamera, null))
                            Disconnect();
                        else if (_videoCamera.Enabled && videoServer != null && videoServer.Enabled)
                        {
                            // When the video view connects cameras asynchronously, Connect is
                            // skipped here and the flag tells the caller that Connection still has
                            // to be called.
                            if (VideoViewView.asyncConnectCamera == true && 
                                VideoViewView.AsynInitiatedFromVideoViewView == true )
                            {
                                _needCallConnectCamera = true;
                            }
                            else
                            {
                                Connect();
                            }
                        }
                        else
                            Disconnect();
                    }

                    #region Tab Control Support

                    // Tab data is built for every non-static camera, whether it connected or not,
                    // and stored in Tag for the hosting tab container.
                    ComponentTabInfo tabInfo = new ComponentTabInfo();
                    tabInfo.TabText = _videoCamera.Name;
                    tabInfo.TabTooltip = _videoCamera.Description;
                    tabInfo.DockStyle = DockStyle.Fill;
                    tabInfo.ActiveType = value.ObjectKey.ClassType;

                    // The component is fetched only to read its display icon and is disposed
                    // straight after.
                    IClientComponent component = ClientComponentsManager.GetComponent(value.ObjectKey.ClassType);
                    if (component != null)
                    {
                        Icon classIcon = component.DisplayIcon;
                        if (classIcon != null)
                        {
                            IconConverter converter = new IconConverter();
                            // IconConverter turns the class icon into an Image for the tab; a null
                            // icon leaves TabImage unset.
                            tabInfo.TabImage = converter.ConvertTo(classIcon, typeof (Image)) as Image;
                        }
                        component.Dispose();
                    }

                    Tag = new object[] {tabInfo};

                    #endregion
                }
                else
                {
                    // A recorded clip is shown against its camera: the camera is found by CameraID
                    // and connected so that retrieval has a live control to work with.
                    RecordVideo rv = value as RecordVideo;
                    if (rv != null)
                    {
                        _recordVideo = rv;

                        _videoCamera =
                            ClientServerConnection.Instance.FindObject(typeof (VideoCamera), _recordVideo.CameraID) as
                            IVideoCamera;
                        // If no camera matches the clip's CameraID nothing else happens and the
                        // control keeps its initial state.
                        if (_videoCamera != null)
                        {
                            Connect();

                            // When the Load event has already fired it will not fire again, so the
                            // load handler is called directly to start retrieval of the clip.
                            if (_recordVideoLoadState == true)
                            {
                                VideoCameraViewControl_Load(null, null);
                            }
                           
                            ShowToolBar( VideoToolBarMode.Hidden ); // Ensure toolbar never shows
                            FillInRateCombo();
                        }
                    }
                    else
                    {
                        // A tour view is only stored; the refresh and record buttons then take
                        // their tour-view branches.
                        ITourView tv = value as ITourView;
                        if (tv != null)
                        {
                            _tourView = tv;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs once on first display and again from the DataObject setter for a clip assigned
        /// after that; the flag is set first so later assignments know loading has happened.
        /// </summary>
        private void VideoCameraViewControl_Load(object sender, EventArgs e)
        {
            _recordVideoLoadState = true;
            if (_recordVideo != null)
            {
                try
                {
                    // Checking the button raises its CheckedChanged handler, which shows the
                    // recorded panel, resizes the parent and calls OnRecorded before retrieval
                    // starts; the event fires only if the button was not already checked.
                    toolStripButtonRetrieveVideo.Checked = true;
                    Cursor.Current = Cursors.WaitCursor;

                    // The clip's stored times are converted to local time before being passed to
                    // the retrieval hook.
                    OnRetrieveVideo(_recordVideo.StartDateTime.ToLocalTime(), _recordVideo.EndDateTime.ToLocalTime());
                }
                catch ( Exception )
                {
                    // Retrieval failures are not shown to the user; they only produce a trace line
                    // when the switch level includes errors.
                    if ( _traceSwitch.TraceError )
                        Trace.WriteLine( @"There was a problem retriving recorded video" );
                }
                finally
                {
                    // Restores the cursor even if retrieval threw.
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Shows or hides the four direction buttons, both zoom buttons and the preset and pattern
        /// drop-downs together.
        /// </summary>
        public void ShowPTZControl(bool show)
        {
            leftPTZBtn.Visible = show;
            upPTZBtn.Visible = show;
            rightPTZBtn.Visible = show;
            downPTZBtn.Visible = show;
            presetDropDownBtn.Visible = show;
            patternDropDownBtn.Visible = show;
            zoomINBtn.Visible = show;
            zoomOUTBtn.Visible = show;
        }

        /// <summary>
        /// Whether show patterns control in the extend Toolbar.
        /// </summary>
        /// <param name="show">true if need show.</param>
        /// 
        protected void ShowPatterns(bool show)
        {
            // Also records the choice, so OnConnect reloads the pattern list only while patterns
            // are meant to be shown.
            this._loadPatterns = show;
            patternDropDownBtn.Visible = show;

        }

        /// <summary>
        /// Creates the placeholder once and reuses it; its IP address and camera number come from
        /// the camera at creation time, or are empty when no camera is set.
        /// </summary>
        private void ShowVideoUnavaliable(bool show)
        {
            // Found by key, so the placeholder is reused only if its control carries the name
            // "VideoUnavaliable"; otherwise a new one is added on each call.
            Control videoUnavaluable = Controls["VideoUnavaliable"];
            if (videoUnavaluable == null)
            {
                if (_videoCamera != null)
                    videoUnavaluable = new VideoUnavaliable(_videoCamera.IPAddress, _videoCamera.Number.ToString());
                else
                    videoUnavaluable = new VideoUnavaliable(string.Empty, string.Empty);
                videoUnavaluable.Dock = DockStyle.Fill;
                Controls.Add(videoUnavaluable);
            }

            // The video control and the placeholder are toggled in opposite directions so that
            // only one of them is visible.
            if (Controls.IndexOfKey(videoControlName) != -1)
                Controls[videoControlName].Visible = !show;

            if (videoUnavaluable != null)
                videoUnavaluable.Visible = show;
        }
        #endregion

        #region Private Methods

        #region Set up window events

        /// <summary>
        /// Resize the video panel.
        /// </summary>
        /// <param name="sender">The sender object. </param>
        /// <param name="e">The event arguments. </param>
        private void VideoCameraViewControl_SizeChanged(object sender, EventArgs e)
        {
            // Forwards every size change to the overridable resize hook.
            OnResize();
        }

        #endregion

        #region Video Rate Drop down

        /// <summary>
        /// Builds a two-column table that binds display text to a numeric rate, for example "X 2.0"
        /// to 2.0, and selects the 1.0 row by default.
        /// </summary>
        private void FillInRateCombo()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name", typeof (string));
            dt.Columns.Add("RateValue", typeof (double));

            DataRow dr = dt.NewRow();
            dr["Name"] = "X 0.5";
            dr["RateValue"] = 0.5;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = "X 1.0";
            dr["RateValue"] = 1.0;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = "X 2.0";
            dr["RateValue"] = 2.0;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = "X 4.0";
            dr["RateValue"] = 4.0;
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["Name"] = "X 8.0";
            dr["RateValue"] = 8.0;
            dt.Rows.Add(dr);

            rateDropDown.DataSource = dt;
            rateDropDown.ValueMember = "RateValue";
            rateDropDown.DisplayMember = "Name";
            // Index 1 is the "X 1.0" row; it is selected before the handler is attached, so the
            // default choice does not call OnRateChanged.
            rateDropDown.SelectedIndex = 1;

            // Each call adds this handler again; the setter calls this method every time a camera
            // or clip is assigned.
            rateDropDown.SelectedIndexChanged += rateDropDown_SelectedIndexChanged;
        }

        private void rateDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the boxed double from the RateValue column, so the cast gives the
            // rate directly.
            OnRateChanged((double)rateDropDown.SelectedValue);
        }

        #endregion

        #region Toolbar Buttons

        /// <summary>
        /// A tour view is refreshed through OnRefresh; a camera is reconnected when enabled or
        /// disconnected when not; with neither set the placeholder is shown.
        /// </summary>
        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            if (_tourView != null)
            {
                // The button stays disabled for the duration of the refresh and is enabled again
                // afterwards.
                toolStripButtonRefresh.Enabled = false;
                OnRefresh();
                toolStripButtonRefresh.Enabled = true;
            }
            else if (_videoCamera != null)
            {
                toolStripButtonRefresh.Enabled = false;
                if (_videoCamera.Enabled == true)
                {
                    Connect();

                    // Connect has just re-enabled record and shown the PTZ buttons, so in recorded
                    // mode these are hidden and disabled again to match SetupVideoEnvironment.
                    if (toolStripButtonRetrieveVideo.Checked == true)
                    {
                        ShowPTZControl(false);
                        toolStripButtonRecordVideo.Enabled = false;
                    }
                    liveControl();
                }
                else
                    Disconnect();

                toolStripButtonRefresh.Enabled = true;
            }
            else
                Disconnect();
        }

        /// <summary>
        /// Empty hook called after a refresh reconnects an enabled camera, in live and recorded
        /// mode alike.
        /// </summary>
        protected virtual void liveControl() { }

        #region Recording Video

        /// <summary>
        /// Arranges the control for its host: any parent whose exact type is not Panel, a Panel
        /// subclass included, gets the toolbar permanently shown.
        /// </summary>
        private void VideoCameraViewControl_ParentChanged(object sender, EventArgs e)
        {
            /* Make sure stuff is in the right areas. */
            if (Parent != null)
            {
                if (Parent.GetType() != typeof(Panel))
                {
                    ShowToolBar(VideoToolBarMode.Static);
                }
                else
                {
                    // Inside a Panel the video control is sent to the back and the toolbar brought
                    // to the front, so the hover toolbar is drawn over the video.
                    if (Controls.ContainsKey(videoControlName))
                    {
                        Controls[videoControlName].SendToBack();
                        videoCameraToolStrip.BringToFront();
                    }

                    //Do not show these buttons if we are showing a tour view (live cameras)
                    if (null == _tourView)
                    {
                        // The pop-up button appears only for a single camera, while the pin button
                        // appears for every Panel host.
                        popUpLiveCameraBtn.Visible = true;
                    }

                    pinBtn.Visible = true;
                }
            }
        }

        /// <summary>
        /// Asks the server to record the camera or every camera of the tour view, then shows the
        /// progress bar and locks record, refresh and retrieve until the timer ends.
        /// </summary>
        private void toolStripButtonRecordVideo_Click(object sender, EventArgs e)
        {
            // The returned post-alarm time is the number of seconds the progress display will
            // last.
            if (_videoCamera != null)
                _postalarmtime = VideoUIFunctions.SetRecordCamera(_videoCamera.ObjectKey);
            else if (_tourView != null && _tourView.CameraInfo.Length > 0)  //Need to record all the camera's in the tourview
            {
                //Parse the tour views camera info
                try
                {
                    XmlDocument xDoc = new XmlDocument();
                    // With no resolver, LoadXml fetches no external DTDs or entities referenced by
                    // the camera info.
                    xDoc.XmlResolver = null;
                    xDoc.LoadXml(_tourView.CameraInfo);

                    // Two layouts are read: a "Config" root whose first child lists camera nodes,
                    // or any other root whose children each hold an object key string.
                    if (xDoc.DocumentElement.Name == "Config")
                    {
                        if (xDoc.DocumentElement.FirstChild != null)
                        {
                            XmlNodeList nl = xDoc.DocumentElement.FirstChild.ChildNodes;

                            if (nl != null && nl.Count > 0)
                            {
                                foreach (XmlNode nd in nl)//for each camera, for each attribute, get a reference to the server and camera
                                {
                                    // Each camera node's first child holds the server IP address
                                    // used to find the server.
                                    IVideoServer vs =
                                        ClientServerConnection.Instance.FindObject(typeof(VideoServer),
                                                                                   "IPAddress = ?",
                                                                                   new object[] { nd.FirstChild.InnerText },
                                                                                   false) as IVideoServer;
                                    if (vs != null)
                                    {
                                        // The third child holds the camera number on that server;
                                        // "-1" marks a slot without a camera and is skipped.
                                        string clientNo = nd.ChildNodes[2].InnerText;
                                        if (clientNo != "-1")
                                        {
                                            // A non-numeric number throws here, the catch below
                                            // ends the loop, and the cameras after it are not
                                            // recorded.
                                            int camID = Convert.ToInt32(clientNo);
                                            IVideoCamera vc =
                                                ClientServerConnection.Instance.FindObject(typeof(VideoCamera),
                                                                                           "ServerID = ? AND Number = ?",
                                                                                           new object[]{vs.ObjectID, camID},
                                                                                           false) as IVideoCamera;
                                            if (vc != null)
                                                _postalarmtime = VideoUIFunctions.SetRecordCamera(vc.ObjectKey);
                                        }
                                    }
                                }//for each camera
                            }
                        }
                    }
                    else
                    {
                        // In the key-list layout, empty entries are skipped and each other entry
                        // is parsed as an ObjectKey.
                        for (int i = 0; i < xDoc.DocumentElement.ChildNodes.Count; i++) //for each camera key
                        {
                            if (xDoc.DocumentElement.ChildNodes[i].InnerText.Length != 0)
                            {
                                ObjectKey ok = new ObjectKey(xDoc.DocumentElement.ChildNodes[i].InnerText);
                                if (ok != null)
                                    _postalarmtime = VideoUIFunctions.SetRecordCamera(ok);
                            }//if camera key is not empty
                        }//for each camera key
                    }
                }
                catch (Exception)
                {
                    //Do nothing, will be caught later on.
                }
            }
            
            // The progress display starts even when parsing failed or no camera was found; the
            // timer then runs for whatever _postalarmtime holds.
            toolStripProgressBar.Enabled = true;
            toolStripProgressBar.Visible = true;
            toolStripProgressBar.Value = 0;
            statusStrip.Visible = true;
            recordStatusLabel.Visible = true;

            toolStripButtonRecordVideo.Enabled = false;
            toolStripButtonRefresh.Enabled = false;
            // Saved so the Tick handler can restore the retrieve button to its prior state instead
            // of always enabling it.
            _retrieveVideoButtonState = toolStripButtonRetrieveVideo.Enabled;
            toolStripButtonRetrieveVideo.Enabled = false;

            // Reset before the timer starts so the count measures seconds since this click.
            _progressCount = 0;
            videoCameraTimer.Enabled = true;
            videoCameraTimer.Start();
        }

        /// <summary>
        /// Each tick advances the count by one second and either finishes the record display or
        /// moves the progress bar.
        /// </summary>
        private void videoCameraTimer_Tick(object sender, EventArgs e)
        {
            _progressCount++;
            // The timer stops once the count reaches the post-alarm time returned by
            // SetRecordCamera, or on the first tick when it is below 1. With the 1000 ms interval,
            // each tick is one second. For example, a value of 20 fills the bar at tick 15, holds it
            // there, and ends the recording display at tick 20.
            if (_progressCount >= _postalarmtime)
            {
                videoCameraTimer.Stop();
                videoCameraTimer.Enabled = false;

                toolStripProgressBar.Enabled = false;
                toolStripProgressBar.Visible = false;
                recordStatusLabel.Visible = false;
                toolStripButtonRecordVideo.Enabled = true;
                toolStripButtonRefresh.Enabled = true;
                // Record and refresh are always enabled again, while retrieve returns to the state
                // saved when recording began.
                toolStripButtonRetrieveVideo.Enabled = _retrieveVideoButtonState;
                // The status strip was forced visible for recording; it now follows the last
                // ShowStatusBar choice.
                statusStrip.Visible = _showStatusBar;
            }
            else
            {
                // Clamping is needed because ProgressBar.Value throws when set above Maximum,
                // which a post-alarm time over 15 seconds would otherwise cause.
                if (_progressCount < toolStripProgressBar.Maximum)
                    toolStripProgressBar.Value = _progressCount;
                else
                    toolStripProgressBar.Value = toolStripProgressBar.Maximum;
            }
        }
        #endregion

        #region Retriving Video

        /// <summary>
        /// VMMX retrive button overridden to ensure that cameras show instead on Recoreded video screen.
        /// </summary>
        /// <param name="sender">The sender object. </param>
        /// <param name="e">The event arguments. </param>
        protected virtual void toolStripButtonRetrieveVideo_CheckedChanged(object sender, EventArgs e)
        {
            // Layout is suspended while controls are shown or hidden and the parent is resized,
            // then resumed before the resize hook runs.
            SuspendLayout();

            //Call overrideable function to setup video layout and visibility control buttons.
            SetupVideoEnvironment();

            // If it's the tourview then we need to set the dimensions of the parent form
            if (Parent != null)
            {
                // Switching to recorded mode grows the owning form by the recorded panel's height,
                // and switching back shrinks it by the same amount, so a round trip leaves the
                // height unchanged.
                if (toolStripButtonRetrieveVideo.Checked)
                {
                    SetButtonRetrievedVideoImageAndTooltip();

                    Form parentForm = ParentForm;
                    if (parentForm != null)
                        parentForm.Height += recordedPanel.Height;
                    else
                        Parent.Height = 600;

                    Refresh();
                }
                else
                {
                    SetButtonRetrievedVideoImageAndTooltip();

                    Form parentForm = ParentForm;
                    if (parentForm != null)
                        parentForm.Height -= recordedPanel.Height;
                    else
                        Parent.Height = 640;

                    Refresh();
                }


            }

            ResumeLayout();
            
            // Called after ResumeLayout so overrides measure the final layout.
            OnResize(); //Call resize display

            //Notify derivided classes that video mode has changed.
            if (toolStripButtonRetrieveVideo.Checked)
                OnRecorded();
            else
                OnLive();
        }

        #endregion

        /// <summary>
        /// Set the properties of the "Retrieve Recorded" button.
        /// </summary>
        protected void SetButtonRetrievedVideoImageAndTooltip()
        {
            // The tooltip names the mode a click switches to: while checked it offers live video,
            // while unchecked it offers recorded video.
            if (toolStripButtonRetrieveVideo.Checked)
            {
                toolStripButtonRetrieveVideo.Image = Resources.retrieveVideoRecording;
                toolStripButtonRetrieveVideo.ToolTipText = Resources.LiveVideo;
            }
            else
            {
                toolStripButtonRetrieveVideo.Image = Resources.retrieveVideo;
                toolStripButtonRetrieveVideo.ToolTipText = Resources.RetrieveRecordedVideo;
            }
        }

        /// <summary>
        /// Setup the video environment by showing/hiding controls and recordedpanel.  Part of the Retrieve Video checked changed
        /// event.
        /// </summary>
        protected void SetupVideoEnvironment()
        {
            // PTZ controls show only in live mode and only for a dome PTZ camera.
            bool showPTZ =
                !toolStripButtonRetrieveVideo.Checked && _videoCamera.CameraType == VideoCameraType.DomePTZ;

            //Show PTZ buttons equals recording not enabled.
            ShowPTZControl(showPTZ);

            //Hide Patterns.
            ShowPatterns( false );

            //Show recorded panel
            recordedPanel.Visible = toolStripButtonRetrieveVideo.Checked;
            // Recording is disabled in recorded mode and enabled in live mode.
            toolStripButtonRecordVideo.Enabled = !toolStripButtonRetrieveVideo.Checked;
        }
        #endregion

        #region Pin Control

        /// <summary>
        /// Pinned keeps the toolbar at full height with the hover handlers removed; unpinned
        /// collapses it to one pixel and expands it on hover.
        /// </summary>
        private void pinBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (pinBtn.Checked)
            {
                pinBtn.Image = Resources.PUSHPIN_1;
                ShowToolBar(VideoToolBarMode.Static);
            }
            else
            {
                ShowToolBar(VideoToolBarMode.Dynamic);
                pinBtn.Image = Resources.PUSHPIN_2;
            }
        }
        #endregion

        #region Range Time

        /// <summary>
        /// Playback is stopped before the time-range dialog opens; only OK starts a retrieval with
        /// the chosen times.
        /// </summary>
        private void timeRange_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                OnStop(); /* Stop the playback */
                VideoRecordedForm time = new VideoRecordedForm();
                // The parent is passed as owner only when it is a Form; otherwise the cast gives
                // null and the dialog has no explicit owner.
                if (time.ShowDialog(Parent as Form) == DialogResult.OK)
                {
                    // Lets pending paint messages run so the area under the closed dialog is
                    // redrawn before retrieval.
                    Application.DoEvents();
                    OnRetrieveVideo(time.StartDateTime, time.EndDateTime);
                }
            }
            finally
            {
                // Restores the cursor even if the dialog or retrieval throws.
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region Snapshot

        private void toolStripButtonSnapshot_Click(object sender, EventArgs e)
        {
            OnSnapshot();
        }
        #endregion

        #region Email Snapshot

        private void toolStripButtonEmailSnapShot_Click(object sender, EventArgs e)
        {
            // Emailing is driven by the hook: it must save a snapshot and return its path, and the
            // dialog receives both the file and the camera.
            string videoFile = OnEmailSnapShot();
            if (!string.IsNullOrEmpty(videoFile))
            {
                VideoEmailForm dialog = new VideoEmailForm();
                dialog.VideoFileName = videoFile;
                dialog.DataObject = (DataServiceObject)_videoCamera;
                dialog.ShowDialog();
            }
        }
        #endregion

        #region Preset Control
        /// <summary>
        /// Items were added as SharedPreset objects in OnConnect, so the clicked item is cast back
        /// to its preset.
        /// </summary>
        private void presetDropDownBtn_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem != null)
                GotoPreset(e.ClickedItem as SharedPreset);
        }
        #endregion

        #region Pattern Control
        /// <summary>
        /// Items were added as SharedPattern objects in OnConnect; this calls the SharedPattern
        /// overload, not the integer one.
        /// </summary>
        private void patternDropDownBtn_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if ( e.ClickedItem != null )
                GotoPattern( e.ClickedItem as SharedPattern );
        }
        #endregion

        #region Video Camera Tool Strip
        /// <summary>
        /// Expands the toolbar to full height while the pointer is over it and resizes the video to
        /// fit.
        /// </summary>
        private void videoCameraToolStrip_MouseEnter(object sender, EventArgs e)
        {
            videoCameraToolStrip.Height = 25;
            OnResize();
        }

        /// <summary>
        /// Shrinks the toolbar back to a one-pixel strip when the pointer leaves it.
        /// </summary>
        private void videoCameraToolStrip_MouseLeave(object sender, EventArgs e)
        {
            videoCameraToolStrip.Height = 1;
            OnResize();
        }
        #endregion

        /// <summary>
        /// Opens the camera in a separate live view: it is added to the component's selected
        /// objects first, then the pop-up verb is executed.
        /// </summary>
        private void popUpLiveCameraBtn_Click(object sender, EventArgs e)
        {
            if (_videoCamera != null)
            {
                IClientComponent cameraInLiveView = ClientComponentsManager.GetComponent(_videoCamera.ClassType);
                if (cameraInLiveView != null)
                {
                    cameraInLiveView.DataObjects.Add(_videoCamera); /* make sure its in the selected object list for the view */

                    //Show the execution of cameraInLiveView with executor.
                    cameraInLiveView.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", null);
                }
            }
        }

        #region Extract Server Information
        /// <summary>
        /// Looks up the camera's server by ObjectID; a failed lookup leaves videoServer null, which
        /// makes the setter disconnect.
        /// </summary>
        private void FindServerInfo()
        {          
            string filter = "ObjectID = ?";
            videoServer = ClientServerConnection.Instance.FindObject(typeof(VideoServer), filter, new object[] { _videoCamera.ServerID }, false) as IVideoServer;
        }
        #endregion
                
        #region Video Camera Changed

        private void VideoCameraChanged(object sender, EventArgs eventArgs)
        {            
            // The sender is the changed camera object, as requested with NotificationReturn.Object
            // at registration.
            bool enabled = (sender as VideoCamera).Enabled;
            if (InvokeRequired)
                Invoke(new OnCameraChangedDelegate(OnCameraChanged), new object[] { enabled });
            else
                OnCameraChanged(enabled);
        }

        /// <summary>
        /// Copies the new Enabled value onto the held camera, then disconnects when disabled or
        /// connects when enabled, so exactly one of the two runs.
        /// </summary>
        private void OnCameraChanged(bool enabled)
        {
            SuspendLayout();

            _videoCamera.Enabled = enabled;
            if (!_videoCamera.Enabled)
                Disconnect();

            if (enabled)
                Connect();

            ResumeLayout();
        }
        #endregion

        #region Connection

        /// <summary>
        /// Email snapshot is left out here; OnConnect keeps it disabled after calling this.
        /// </summary>
        private void EnableToolStripButtons()
        {
            toolStripButtonRecordVideo.Enabled = true;
            toolStripButtonRetrieveVideo.Enabled = true;
            toolStripButtonShowText.Enabled = true;
            toolStripButtonSnapshot.Enabled = true;           
        }

        /// <summary>
        /// Disables every action button, email snapshot included.
        /// </summary>
        private void DisableToolStripButtons()
        {
            toolStripButtonRecordVideo.Enabled = false;
            toolStripButtonRetrieveVideo.Enabled = false;
            toolStripButtonShowText.Enabled = false;
            toolStripButtonSnapshot.Enabled = false;
            toolStripButtonEmailSnapShot.Enabled = false;
        }

        /// <summary>
        /// Shows live video: enables buttons, hides the placeholder, shows PTZ for dome cameras,
        /// signals OnLive, removes the loading label, then reloads presets and patterns.
        /// </summary>
        private void OnConnect()
        {
            try
            {
                /* Enable Buttons */
                EnableToolStripButtons();

                ShowVideoUnavaliable(false);

                ShowPTZControl(_videoCamera.CameraType == VideoCameraType.DomePTZ);

                ShowPatterns( false );
                toolStripButtonEmailSnapShot.Enabled = false;

                OnLive();

                Controls.RemoveByKey("Progress");

                if ( _loadPresets ) //Load/Add Presets?
                {
                    // The list is cleared before reloading so repeated connections do not pile up
                    // duplicate presets.
                    presetDropDownBtn.DropDown.Items.Clear();
                    if ( _videoCamera != null && _videoCamera.CameraType == VideoCameraType.DomePTZ ) //Load Presets and Add them to the Preset button?
                    {
                        IList<SharedPreset> presets = LoadPresets();
                        if ( presets != null )
                        {
                            foreach ( SharedPreset preset in presets )
                                presetDropDownBtn.DropDown.Items.Add( preset );
                        }
                    }
                }

                if ( _loadPatterns ) //Load/Add Patterns?
                {
                    // Cleared before reloading so repeated connections do not pile up duplicate
                    // patterns.
                    patternDropDownBtn.DropDown.Items.Clear();
                    if ( _videoCamera != null && _videoCamera.CameraType == VideoCameraType.DomePTZ ) //Load Patterns and Add them to the Pattern button?
                    {
                        IList<SharedPattern> patterns = LoadPatterns();
                        if ( patterns != null )
                        {
                            foreach ( SharedPattern pattern in patterns )
                                patternDropDownBtn.DropDown.Items.Add ( pattern );
                        }
                    }
                }

            }
            catch (Exception)
            {
                // Any exception in the steps above leaves record, retrieve, snapshot and email
                // enabled with overlay text disabled, and the remaining steps are skipped.
                toolStripButtonRecordVideo.Enabled = true;
                toolStripButtonRetrieveVideo.Enabled = true;
                toolStripButtonShowText.Enabled = false;
                toolStripButtonSnapshot.Enabled = true;
                toolStripButtonEmailSnapShot.Enabled = true;
            }
        }

        /// <summary>
        /// Method to existing the Video feed on disconnect (deletion of the configured Video Control).
        /// </summary>
        private void OnDisconnect( )
        {
            // Removes the loading label, disables the buttons, hides PTZ and the recorded panel,
            // and shows the unavailable placeholder.
            Controls.RemoveByKey("Progress");

            DisableToolStripButtons();
            ShowPTZControl(false);

            recordedPanel.Visible = false;

            ShowVideoUnavaliable(true);
        }
        #endregion

        #region Overlay
        private void toolStripButtonShowText_CheckedChanged(object sender, EventArgs e)
        {
            ShowOverlay(toolStripButtonShowText.Checked);
        }
        #endregion

        #region Camera Events
        /// <summary>
        /// The sender is the deleted object's key; on a match the camera and server are dropped so
        /// no later step uses them.
        /// </summary>
        private void VideoCameraDeleted ( object sender, EventArgs eventArgs )
        {
            ObjectKey ok = sender as ObjectKey;
            if ( ok != null && ok == _videoCamera.ObjectKey )
            {
                _videoCamera = null;
                videoServer = null;

                Disconnect();
                // Disconnect already shows the placeholder; this call repeats it directly.
                ShowVideoUnavaliable(true);
            }
        }

        /// <summary>
        /// Virtual function to notify any form that has this Video Camera in it that its active.
        /// </summary>
        /// <param name="activated"></param>
        public virtual void OnControlActivatedChanged(bool activated)
        {
            /* Placeholder */
        }
        #endregion

        #region PTZ Controls

        /// <summary>
        /// Each PTZ button starts a movement on mouse down and stops it on mouse up.
        /// </summary>
        private void cmdUp_MouseDown(object sender, MouseEventArgs e)
        {
            StartTiltUp();
        }

        private void cmdUp_MouseUp(object sender, MouseEventArgs e)
        {
            StopTilt();
        }

        private void cmdDown_MouseDown(object sender, MouseEventArgs e)
        {
            StartTiltDown();
        }

        private void cmdDown_MouseUp(object sender, MouseEventArgs e)
        {
            StopTilt();
        }

        private void cmdLeft_MouseDown(object sender, MouseEventArgs e)
        {
            StartPanLeft();
        }

        private void cmdLeft_MouseUp(object sender, MouseEventArgs e)
        {
            StopPan();
        }

        private void cmdRight_MouseDown(object sender, MouseEventArgs e)
        {
            StartPanRight();
        }

        private void cmdRight_MouseUp(object sender, MouseEventArgs e)
        {
            StopPan();
        }

        private void cmdZoomIn_MouseDown(object sender, MouseEventArgs e)
        {
            StartZoomIn();
        }

        private void cmdZoomIn_MouseUp(object sender, MouseEventArgs e)
        {
            StopZoom();
        }

        private void cmdZoomOut_MouseDown(object sender, MouseEventArgs e)
        {
            StartZoomOut();
        }

        private void cmdZoomOut_MouseUp(object sender, MouseEventArgs e)
        {
            StopZoom();
        }
        #endregion

        #region Playback Controls
        /// <summary>
        /// The playback buttons only forward to the hooks; stop and pause also make sure play can
        /// be pressed again.
        /// </summary>
        private void cmdPlay_Click(object sender, EventArgs e)
        {
            OnPlay();
        }

        private void cmdStop_Click(object sender, EventArgs e)
        {
            // Re-enables play if it was disabled, so playback can restart after stopping.
            if (!playBtn.Enabled)
                playBtn.Enabled = true;

            OnStop();
        }

        private void cmdPause_Click(object sender, EventArgs e)
        {
            if (!playBtn.Enabled)
                playBtn.Enabled = true;

            OnPause();
        }
        #endregion
        #endregion
        #region Public Methods

        #region Show Recorded Video
        /// <summary>
        /// Only enables or disables the retrieve button; it does not change the current live or
        /// recorded mode.
        /// </summary>
        public void ShowRecordedVideo( bool show )
        {
            toolStripButtonRetrieveVideo.Enabled = show;
        }         
        #endregion

        #region Show Tool Bar
        /// <summary>
        /// Hidden only hides the toolbar and leaves the hover handlers as they were; Static and
        /// Dynamic both show it and set its height.
        /// </summary>
        public void ShowToolBar(VideoToolBarMode mode)
        {
            /* This sets it up for all situations, incase this is being called externally from 
             * the video viewer container. Might need to consider moving off into the child -
             * so calls from VCVC are overriden depending on mode.
             */
            if ( mode == VideoToolBarMode.Hidden )
                videoCameraToolStrip.Visible = false;
            else if (mode == VideoToolBarMode.Static)
            {

                videoCameraToolStrip.Visible = true;
                videoCameraToolStrip.Height = 25;

                // Static mode removes the hover handlers so the toolbar stays at its full height.
                videoCameraToolStrip.MouseEnter -= videoCameraToolStrip_MouseEnter;
                videoCameraToolStrip.MouseLeave -= videoCameraToolStrip_MouseLeave;
            }
            else if (mode == VideoToolBarMode.Dynamic)
            {
                videoCameraToolStrip.Visible = true;
                videoCameraToolStrip.Height = 1;

                // Removing before adding keeps the handlers attached only once; removing a handler
                // that is not attached has no effect.
                videoCameraToolStrip.MouseEnter -= videoCameraToolStrip_MouseEnter;
                videoCameraToolStrip.MouseLeave -= videoCameraToolStrip_MouseLeave;
                videoCameraToolStrip.MouseEnter += videoCameraToolStrip_MouseEnter;
                videoCameraToolStrip.MouseLeave += videoCameraToolStrip_MouseLeave;                                  
            }
        }
        #endregion

        #region Show Status Bar
        /// <summary>
        /// The choice is stored so the record timer can restore it after forcing the status strip
        /// visible.
        /// </summary>
        public void ShowStatusBar(bool show)
        {
            statusStrip.Visible = show;
            _showStatusBar = show;            
        }
        #endregion
        #endregion

        #region Overidden Methods

        /// <summary>
        /// Explicit cleanup of resources including the Video Alert Monitor and VCVCs connections (through calling teardown in
        /// derivied) classes and monitor the low level VMMX library will be closed.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Unregisters both server callbacks, releases the overflow drop-down and the component
            // container, and drops object references before the base dispose; exceptions from any
            // step are swallowed.
            try
            {
                if (disposing)
                {
                    // Unregistering by handler stops server notifications from reaching a disposed
                    // control.
                    ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs),
                                                                             VideoCameraChanged);
                    ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs),
                                                                             VideoCameraDeleted);

                    if (videoCameraToolStrip != null)
                        videoCameraToolStrip.OverflowButton.DropDown.Dispose();

                    cameraCommandHelpProvider = null;
                    _videoCamera = null;
                    _recordVideo = null;
                    _tourView = null;
                    videoServer = null;

                    if (components != null)
                        components.Dispose();
                }

                /* DO LAST VMMX needs to know about the shut down process */
                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Creates the controls, applies sizes, text and images from the resource file, sets the
        /// timer to 1000 ms and connects every button, mouse and timer handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoCameraViewControl));
            this.cameraCommandHelpProvider = new System.Windows.Forms.HelpProvider();
            this.videoCameraToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonShowText = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSnapshot = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRetrieveVideo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRecordVideo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEmailSnapShot = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.leftPTZBtn = new System.Windows.Forms.ToolStripButton();
            this.upPTZBtn = new System.Windows.Forms.ToolStripButton();
            this.rightPTZBtn = new System.Windows.Forms.ToolStripButton();
            this.downPTZBtn = new System.Windows.Forms.ToolStripButton();
            this.zoomINBtn = new System.Windows.Forms.ToolStripButton();
            this.zoomOUTBtn = new System.Windows.Forms.ToolStripButton();
            this.presetDropDownBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.patternDropDownBtn = new System.Windows.Forms.ToolStripDropDownButton();
            this.pinBtn = new System.Windows.Forms.ToolStripButton();
            this.popUpLiveCameraBtn = new System.Windows.Forms.ToolStripButton();
            this.recordedPanel = new System.Windows.Forms.Panel();
            this.recordedVideoGroupBox = new System.Windows.Forms.GroupBox();
            this.timeRange = new System.Windows.Forms.Button();
            this.rate = new System.Windows.Forms.Label();
            this.playBtn = new System.Windows.Forms.Button();
            this.stopBtn = new System.Windows.Forms.Button();
            this.pauseBtn = new System.Windows.Forms.Button();
            this.rateDropDown = new System.Windows.Forms.ComboBox();
            this.recordedVideoCurrentTime = new System.Windows.Forms.Label();
            this.recordedVideoTotalTime = new System.Windows.Forms.Label();
            this.recordedVideoTrack = new System.Windows.Forms.TrackBar();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.recordStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.videoCameraTimer = new System.Windows.Forms.Timer(this.components);
            this.cameraCommandToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.videoCameraToolStrip.SuspendLayout();
            this.recordedPanel.SuspendLayout();
            this.recordedVideoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordedVideoTrack)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // videoCameraToolStrip
            // 
            resources.ApplyResources(this.videoCameraToolStrip, "videoCameraToolStrip");
            this.videoCameraToolStrip.GripMargin = new System.Windows.Forms.Padding(1);
            this.videoCameraToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.videoCameraToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonShowText,
            this.toolStripButtonSnapshot,
            this.toolStripButtonRetrieveVideo,
            this.toolStripButtonRecordVideo,
            this.toolStripButtonRefresh,
            this.toolStripButtonEmailSnapShot,
            this.toolStripSeparator1,
            this.leftPTZBtn,
            this.upPTZBtn,
            this.rightPTZBtn,
            this.downPTZBtn,
            this.zoomINBtn,
            this.zoomOUTBtn,
            this.presetDropDownBtn,
            this.patternDropDownBtn,
            this.pinBtn,
            this.popUpLiveCameraBtn});
            this.videoCameraToolStrip.Name = "videoCameraToolStrip";
            this.cameraCommandHelpProvider.SetShowHelp(this.videoCameraToolStrip, ((bool)(resources.GetObject("videoCameraToolStrip.ShowHelp"))));
            this.videoCameraToolStrip.TabStop = true;
            this.videoCameraToolStrip.MouseEnter += new System.EventHandler(this.videoCameraToolStrip_MouseEnter);
            this.videoCameraToolStrip.MouseLeave += new System.EventHandler(this.videoCameraToolStrip_MouseLeave);
            // 
            // toolStripButtonShowText
            // 
            resources.ApplyResources(this.toolStripButtonShowText, "toolStripButtonShowText");
            this.toolStripButtonShowText.AutoToolTip = false;
            this.toolStripButtonShowText.CheckOnClick = true;
            this.toolStripButtonShowText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonShowText.Margin = new System.Windows.Forms.Padding(1);
            this.toolStripButtonShowText.Name = "toolStripButtonShowText";
            this.toolStripButtonShowText.CheckedChanged += new System.EventHandler(this.toolStripButtonShowText_CheckedChanged);
            // 
            // toolStripButtonSnapshot
            // 
            resources.ApplyResources(this.toolStripButtonSnapshot, "toolStripButtonSnapshot");
            this.toolStripButtonSnapshot.AutoToolTip = false;
            this.toolStripButtonSnapshot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSnapshot.Margin = new System.Windows.Forms.Padding(1);
            this.toolStripButtonSnapshot.Name = "toolStripButtonSnapshot";
            this.toolStripButtonSnapshot.Click += new System.EventHandler(this.toolStripButtonSnapshot_Click);
            // 
            // toolStripButtonRetrieveVideo
            // 
            resources.ApplyResources(this.toolStripButtonRetrieveVideo, "toolStripButtonRetrieveVideo");
            this.toolStripButtonRetrieveVideo.AutoToolTip = false;
            this.toolStripButtonRetrieveVideo.CheckOnClick = true;
            this.toolStripButtonRetrieveVideo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRetrieveVideo.Margin = new System.Windows.Forms.Padding(1);
            this.toolStripButtonRetrieveVideo.Name = "toolStripButtonRetrieveVideo";
            this.toolStripButtonRetrieveVideo.CheckedChanged += new System.EventHandler(this.toolStripButtonRetrieveVideo_CheckedChanged);
            // 
            // toolStripButtonRecordVideo
            // 
            resources.ApplyResources(this.toolStripButtonRecordVideo, "toolStripButtonRecordVideo");
            this.toolStripButtonRecordVideo.AutoToolTip = false;
            this.toolStripButtonRecordVideo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRecordVideo.Margin = new System.Windows.Forms.Padding(1);
            this.toolStripButtonRecordVideo.Name = "toolStripButtonRecordVideo";
            this.toolStripButtonRecordVideo.Click += new System.EventHandler(this.toolStripButtonRecordVideo_Click);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonRefresh, "toolStripButtonRefresh");
            this.toolStripButtonRefresh.Margin = new System.Windows.Forms.Padding(1);
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripButtonEmailSnapShot
            // 
            resources.ApplyResources(this.toolStripButtonEmailSnapShot, "toolStripButtonEmailSnapShot");
            this.toolStripButtonEmailSnapShot.AutoToolTip = false;
            this.toolStripButtonEmailSnapShot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEmailSnapShot.Image = global::LanneDex.CrossFire.Client.VideoClientComponents.Properties.Resources.email20;
            this.toolStripButtonEmailSnapShot.Margin = new System.Windows.Forms.Padding(1);
            this.toolStripButtonEmailSnapShot.Name = "toolStripButtonEmailSnapShot";
            this.toolStripButtonEmailSnapShot.Click += new System.EventHandler(this.toolStripButtonEmailSnapShot_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // leftPTZBtn
            // 
            this.leftPTZBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.leftPTZBtn, "leftPTZBtn");
            this.leftPTZBtn.Name = "leftPTZBtn";
            this.leftPTZBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdLeft_MouseUp);
            this.leftPTZBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdLeft_MouseDown);
            // 
            // upPTZBtn
            // 
            this.upPTZBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.upPTZBtn, "upPTZBtn");
            this.upPTZBtn.Name = "upPTZBtn";
            this.upPTZBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdUp_MouseUp);
            this.upPTZBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdUp_MouseDown);
            // 
            // rightPTZBtn
            // 
            this.rightPTZBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.rightPTZBtn, "rightPTZBtn");
            this.rightPTZBtn.Name = "rightPTZBtn";
            this.rightPTZBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdRight_MouseUp);
            this.rightPTZBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdRight_MouseDown);
            // 
            // downPTZBtn
            // 
            this.downPTZBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.downPTZBtn, "downPTZBtn");
            this.downPTZBtn.Name = "downPTZBtn";
            this.downPTZBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdDown_MouseUp);
            this.downPTZBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdDown_MouseDown);
            // 
            // zoomINBtn
            // 
            this.zoomINBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomINBtn, "zoomINBtn");
            this.zoomINBtn.Name = "zoomINBtn";
            this.zoomINBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdZoomIn_MouseUp);
            this.zoomINBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdZoomIn_MouseDown);
            // 
            // zoomOUTBtn
            // 
            this.zoomOUTBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.zoomOUTBtn, "zoomOUTBtn");
            this.zoomOUTBtn.Name = "zoomOUTBtn";
            this.zoomOUTBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmdZoomOut_MouseUp);
            this.zoomOUTBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdZoomOut_MouseDown);
            // 
            // presetDropDownBtn
            // 
            this.presetDropDownBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.presetDropDownBtn, "presetDropDownBtn");
            this.presetDropDownBtn.Name = "presetDropDownBtn";
            this.presetDropDownBtn.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.presetDropDownBtn_DropDownItemClicked);
            // 
            // patternDropDownBtn
            // 
            this.patternDropDownBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.patternDropDownBtn, "patternDropDownBtn");
            this.patternDropDownBtn.Name = "patternDropDownBtn";
            this.patternDropDownBtn.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.patternDropDownBtn_DropDownItemClicked);
            // 
            // pinBtn
            // 
            this.pinBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.pinBtn.CheckOnClick = true;
            this.pinBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.pinBtn, "pinBtn");
            this.pinBtn.Name = "pinBtn";
            this.pinBtn.CheckedChanged += new System.EventHandler(this.pinBtn_CheckedChanged);
            // 
            // popUpLiveCameraBtn
            // 
            this.popUpLiveCameraBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.popUpLiveCameraBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.popUpLiveCameraBtn, "popUpLiveCameraBtn");
            this.popUpLiveCameraBtn.Name = "popUpLiveCameraBtn";
            this.popUpLiveCameraBtn.Click += new System.EventHandler(this.popUpLiveCameraBtn_Click);
            // 
            // recordedPanel
            // 
            this.recordedPanel.Controls.Add(this.recordedVideoGroupBox);
            resources.ApplyResources(this.recordedPanel, "recordedPanel");
            this.recordedPanel.Name = "recordedPanel";
            this.cameraCommandHelpProvider.SetShowHelp(this.recordedPanel, ((bool)(resources.GetObject("recordedPanel.ShowHelp"))));
            // 
            // recordedVideoGroupBox
            // 
            this.recordedVideoGroupBox.Controls.Add(this.timeRange);
            this.recordedVideoGroupBox.Controls.Add(this.rate);
            this.recordedVideoGroupBox.Controls.Add(this.playBtn);
            this.recordedVideoGroupBox.Controls.Add(this.stopBtn);
            this.recordedVideoGroupBox.Controls.Add(this.pauseBtn);
            this.recordedVideoGroupBox.Controls.Add(this.rateDropDown);
            this.recordedVideoGroupBox.Controls.Add(this.recordedVideoCurrentTime);
            this.recordedVideoGroupBox.Controls.Add(this.recordedVideoTotalTime);
            this.recordedVideoGroupBox.Controls.Add(this.recordedVideoTrack);
            resources.ApplyResources(this.recordedVideoGroupBox, "recordedVideoGroupBox");
            this.recordedVideoGroupBox.Name = "recordedVideoGroupBox";
            this.cameraCommandHelpProvider.SetShowHelp(this.recordedVideoGroupBox, ((bool)(resources.GetObject("recordedVideoGroupBox.ShowHelp"))));
            this.recordedVideoGroupBox.TabStop = false;
            // 
            // timeRange
            // 
            resources.ApplyResources(this.timeRange, "timeRange");
            this.timeRange.Name = "timeRange";
            this.cameraCommandHelpProvider.SetShowHelp(this.timeRange, ((bool)(resources.GetObject("timeRange.ShowHelp"))));
            this.timeRange.UseVisualStyleBackColor = true;
            this.timeRange.Click += new System.EventHandler(this.timeRange_Click);
            // 
            // rate
            // 
            resources.ApplyResources(this.rate, "rate");
            this.rate.Name = "rate";
            this.cameraCommandHelpProvider.SetShowHelp(this.rate, ((bool)(resources.GetObject("rate.ShowHelp"))));
            // 
            // playBtn
            // 
            resources.ApplyResources(this.playBtn, "playBtn");
            this.playBtn.Name = "playBtn";
            this.cameraCommandHelpProvider.SetShowHelp(this.playBtn, ((bool)(resources.GetObject("playBtn.ShowHelp"))));
            this.playBtn.Click += new System.EventHandler(this.cmdPlay_Click);
            // 
            // stopBtn
            // 
            resources.ApplyResources(this.stopBtn, "stopBtn");
            this.stopBtn.Name = "stopBtn";
            this.cameraCommandHelpProvider.SetShowHelp(this.stopBtn, ((bool)(resources.GetObject("stopBtn.ShowHelp"))));
            this.stopBtn.Click += new System.EventHandler(this.cmdStop_Click);
            // 
            // pauseBtn
            // 
            resources.ApplyResources(this.pauseBtn, "pauseBtn");
            this.pauseBtn.Name = "pauseBtn";
            this.cameraCommandHelpProvider.SetShowHelp(this.pauseBtn, ((bool)(resources.GetObject("pauseBtn.ShowHelp"))));
            this.pauseBtn.Click += new System.EventHandler(this.cmdPause_Click);
            // 
            // rateDropDown
            // 
            this.rateDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.rateDropDown, "rateDropDown");
            this.rateDropDown.Name = "rateDropDown";
            this.cameraCommandHelpProvider.SetShowHelp(this.rateDropDown, ((bool)(resources.GetObject("rateDropDown.ShowHelp"))));
            // 
            // recordedVideoCurrentTime
            // 
            this.recordedVideoCurrentTime.BackColor = System.Drawing.SystemColors.Window;
            this.recordedVideoCurrentTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.recordedVideoCurrentTime, "recordedVideoCurrentTime");
            this.recordedVideoCurrentTime.Name = "recordedVideoCurrentTime";
            this.cameraCommandHelpProvider.SetShowHelp(this.recordedVideoCurrentTime, ((bool)(resources.GetObject("recordedVideoCurrentTime.ShowHelp"))));
            this.cameraCommandToolTip.SetToolTip(this.recordedVideoCurrentTime, resources.GetString("recordedVideoCurrentTime.ToolTip"));
            // 
            // recordedVideoTotalTime
            // 
            this.recordedVideoTotalTime.BackColor = System.Drawing.SystemColors.Window;
            this.recordedVideoTotalTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.recordedVideoTotalTime, "recordedVideoTotalTime");
            this.recordedVideoTotalTime.Name = "recordedVideoTotalTime";
            this.cameraCommandHelpProvider.SetShowHelp(this.recordedVideoTotalTime, ((bool)(resources.GetObject("recordedVideoTotalTime.ShowHelp"))));
            this.cameraCommandToolTip.SetToolTip(this.recordedVideoTotalTime, resources.GetString("recordedVideoTotalTime.ToolTip"));
            // 
            // recordedVideoTrack
            // 
            resources.ApplyResources(this.recordedVideoTrack, "recordedVideoTrack");
            this.recordedVideoTrack.Name = "recordedVideoTrack";
            this.cameraCommandHelpProvider.SetShowHelp(this.recordedVideoTrack, ((bool)(resources.GetObject("recordedVideoTrack.ShowHelp"))));
            this.recordedVideoTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar,
            this.recordStatusLabel});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            this.cameraCommandHelpProvider.SetShowHelp(this.statusStrip, ((bool)(resources.GetObject("statusStrip.ShowHelp"))));
            this.statusStrip.SizingGrip = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Spring = true;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Margin = new System.Windows.Forms.Padding(3, 2, 1, 1);
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            resources.ApplyResources(this.toolStripProgressBar, "toolStripProgressBar");
            this.toolStripProgressBar.Step = 15;
            this.toolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // recordStatusLabel
            // 
            this.recordStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.recordStatusLabel, "recordStatusLabel");
            this.recordStatusLabel.Name = "recordStatusLabel";
            // 
            // videoCameraTimer
            // 
            this.videoCameraTimer.Interval = 1000;
            this.videoCameraTimer.Tick += new System.EventHandler(this.videoCameraTimer_Tick);
            // 
            // VideoCameraViewControl
            // 
            this.Controls.Add(this.videoCameraToolStrip);
            this.Controls.Add(this.recordedPanel);
            this.Controls.Add(this.statusStrip);
            this.Name = "VideoCameraViewControl";
            this.cameraCommandHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this.videoCameraToolStrip.ResumeLayout(false);
            this.videoCameraToolStrip.PerformLayout();
            this.recordedPanel.ResumeLayout(false);
            this.recordedVideoGroupBox.ResumeLayout(false);
            this.recordedVideoGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordedVideoTrack)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
