/*
 * Shows live video from one or more cameras in a grid of panes of an ActiveX video control, and
 * adds snapshot, recorded-video retrieval and preset or pattern camera control on top of
 * VideoCameraViewControl. When the video control raises OnCreated, liveControl reads
 * TourView.CameraInfo XML into the parallel lists _cameras and _servers, which share one index and
 * hold null pairs for empty slots. It then picks the grid size, places cameras into panes through
 * DoCameraLayout, records which slot each pane shows in _cameraIndexByPane, and registers server
 * callbacks so camera changes and deletions update the panes. Connect fills the lists from
 * DataObject when they are empty and checks that the unit answers. Calls into the video control
 * are serialized on videoCtrlLock, and calls into the remote control on axVELNERIORemoteLock.
 */
using TORLEVO.Enterprise.Common.Services;
using AxINTELLEXAPILib;
using AxIxnoDor;
using CalmeLio.Client.Intellex.ClientComponent.Properties;
using IxnoDor;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.VideoCommon;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TimeZone = LanneDex.CrossFire.Common.Objects.TimeZone;

namespace LanneDex.NextGen.Client.ClientComponents.Video
{
    public class IntellexViewCameraViewer : VideoCameraViewControl, IClientComponentTabSupport, IClientComponentMoveable
    {
        /// <summary>
        /// Helper that performs snapshots and recorded-video retrieval; after RetrieveVideo its
        /// Videofile, StartDateTime and EndDateTime are read back to open the player.
        /// </summary>
        LanneDex.NextGen.Client.ClientComponents.VideoCommon.VideoUIFunctions UICommand = new LanneDex.NextGen.Client.ClientComponents.VideoCommon.VideoUIFunctions();
        /// <summary>
        /// Vendor key passed both to RetrieveVideo and to the player form, so the two calls use the
        /// same value.
        /// </summary>
        string _vendor = "IntellexVideo";
        /// <summary>
        /// Pattern requested by GotoPattern; -1 means none. The session handler runs it when not
        /// -1, while VideoCameraDeleted restarts a session only when it is greater than 0.
        /// </summary>
        int _pattern = -1;        
        /// <summary>
        /// Becomes true once liveControl has wired the camera-control session handler and taken the
        /// camera control; the session handler ignores events until then.
        /// </summary>
        private bool init = false;
        /// <summary>
        /// Email/snapshot permission for the first camera, computed in Connect and passed on to
        /// snapshot, retrieval and the player form.
        /// </summary>
        private bool _canDoPrivilege;
        /// <summary>
        /// Record permission for the first camera, computed in Connect and copied into the record
        /// button's Enabled state by liveControl.
        /// </summary>
        private bool _canDoRecord;
        /// <summary>
        /// Overlay flag held as a short because the control's ShowOverlay property takes one (1
        /// shown, 0 hidden), so liveControl can reapply it after a rebuild.
        /// </summary>
        private short _showOverlay;
        /// <summary>
        /// Replaced by the video control's DirectCameraControl in liveControl; preset and pattern
        /// commands go through it.
        /// </summary>
        IxnoDor.VelnerioCamCtrl _cameraControl = new VelnerioCamCtrlClass();
        /// <summary>
        /// Preset last requested by GotoPreset; it stays set, so every later camera-control session
        /// runs it again.
        /// </summary>
        SharedPreset _preset;
        
        /// <summary>
        /// For each pane, the index into _cameras of the slot it shows, or -1 for none; its length
        /// equals the control's Mode (1, 4, 9 or 16).
        /// </summary>
        private int[] _cameraIndexByPane;
        /// <summary>
        /// Slot list parallel to _servers: entry i of _servers is the server of camera i, and both
        /// hold null for an empty slot.
        /// </summary>
        IList<IVideoCamera> _cameras = new List<IVideoCamera>();
        IList<IVideoServer> _servers = new List<IVideoServer>();
        /// <summary>
        /// Camera bitmask for retrieval: liveControl adds 2^Number for each enabled camera without
        /// video loss, so cameras 1 and 3 give 2 + 8 = 10. Connect first stores the first camera's
        /// plain Number here, and liveControl adds onto whatever is already stored.
        /// </summary>
        int _cameraMask = 0;
        /// <summary>
        /// Serializes VideoCameraDeleted calls against each other.
        /// </summary>
        private Mutex _deletedMutex = new Mutex();        
        /// <summary>
        /// Serializes OnCameraChanged calls against each other.
        /// </summary>
        private Mutex _changedMutex = new Mutex();
        /// <summary>
        /// Set when the slots reference more than one server ID; this disables the retrieve-video
        /// button, which works against _servers[0] only.
        /// </summary>
        private bool _multipleServers;
        /// <summary>
        /// Created lazily by the first OnSetInitialLocation call; OnSaveCurrentLocation saves only
        /// after that has happened.
        /// </summary>
        private UserConfigurationData _configData;
        /// <summary>
        /// Guards every call into videoVelnerioCtrl, including its disposal.
        /// </summary>
        private object videoCtrlLock = new object();
        /// <summary>
        /// Guards every call into axVELNERIORemote, including its disposal.
        /// </summary>
        private object axVELNERIORemoteLock = new object();
        #region Construction and Destruction

        /// <summary>
        /// Constructs the instance of the Camera Viewer
        /// </summary>
        public IntellexViewCameraViewer()
        {
            // Creates both ActiveX controls, so it must run before videoVelnerioCtrl is touched
            // below.
            InitializeComponent();
            this.videoControlName = videoVelnerioCtrl.Name; 
            ShowPTZControl(false);            

            // _cameras is always empty at this point, so the grid starts in single-pane mode;
            // liveControl sets the real mode later.
            short mode = 1;
            if (_cameras.Count > 0)
            {
                // Maps slot count to grid size: 1 slot gives 1 pane, 2–4 give 4, 5–9 give 9, 10–16
                // give 16, and more than 16 falls back to 1.
                if (_cameras.Count > 1 && _cameras.Count < 5)
                    mode = 4;
                else if (_cameras.Count > 4 && _cameras.Count < 10)
                    mode = 9;
                else if (_cameras.Count > 9 && _cameras.Count < 17)
                    mode = 16;
            }
            lock (videoCtrlLock)
            {
                videoVelnerioCtrl.SetMode(mode);
            }

            this.toolStripButtonEmailSnapShot.Enabled = false;

            // The tool strip owns the button and disposes it with its other items.
            ToolStripButton button = new ToolStripButton();
            button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            IconConverter iconConverter = new IconConverter();
            // The resource is an icon, so it is converted to an Image before the tool strip can
            // show it.
            button.Image = iconConverter.ConvertTo(Resources.VideoCameraAbout, typeof(Image)) as Image;
            button.Name = "toolStripButtonAbout";

            videoCameraToolStrip.Items.Add(button);
            button.Click += new System.EventHandler(this.toolStripButtonAbout_Click);
        }
        #endregion

        #region Overridden Methods

        /// <summary>
        /// The OnControlActivatedChanged method is called when the parent container activates the component control.
        /// </summary>
        /// <param name="activated">
        /// True to enable the Client Component, false to disable it.
        /// </param>
        public override void OnControlActivatedChanged(bool activated)
        {
        }
        /// <summary>
        /// When set, sets the initial location of the client component within the parent form.
        /// </summary>
        /// <param name="parentForm">Parent form of the client component.</param>
        /// <param name="xOffset">X offset from last position.</param>
        /// <param name="yOffset">Y offset from last position.</param>
        public void OnSetInitialLocation(FormTemplate parentForm,
            int xOffset, int yOffset)
        {
            // Only the first call, while _configData is still null, loads and corrects the
            // position; later calls only show the form.
            if (parentForm != null)
            {
                if (_configData == null)
                {
                    _configData = new LanneDex.CrossFire.Common.Shared.UserConfigurationData(
                        this.ToString());

                    // Both coordinates stay 0 when the saved values are missing or not integers,
                    // because the parse failure is swallowed.
                    int x = 0;
                    int y = 0;
                    
                    try
                    {
                        x = int.Parse(_configData.userData.elementOne.leftPosition);
                        y = int.Parse(_configData.userData.elementOne.topPosition);
                    }
                    catch (Exception)
                    {
                        
                    }
                    // Checking the location of any new window. If window is outside
                    // any known screen area, move it to a visible place
                    if (parentForm.Top < y  || parentForm.Left <x)
                    {
                        parentForm.Top = y + yOffset;
                        parentForm.Left = x + xOffset;
                    }

                    Screen screen = Screen.FromControl(this);

                    // If the form's top or bottom lies outside the current screen, it is placed 60
                    // pixels below the screen's top.
                    if (parentForm.Top < screen.Bounds.Top || 
                            parentForm.Top + parentForm.Height >
                                screen.Bounds.Top + screen.Bounds.Height)
                    {
                        parentForm.Top = screen.Bounds.Top + 60;
                    }

                    // Moves the form 60 pixels in from the screen's left when fewer than 60 pixels
                    // of it would remain on screen at either side; this test uses the width of
                    // base.ParentForm.
                    if (parentForm.Left + (base.ParentForm.Width - 60) <
                            screen.Bounds.Left ||
                        parentForm.Left + 60 >
                                screen.Bounds.Left + screen.Bounds.Width)
                    {
                        parentForm.Left = screen.Bounds.Left + 60;
                    }
                }
                // The form is made visible in every case where a parent form is given.
                parentForm.Visible = true;
            }
        }

        /// <summary>
        /// Saves the position of the window in the configuration file.
        /// </summary>
        /// <param name="parentForm">The parent form of the component.</param>
        public void OnSaveCurrentLocation(FormTemplate parentForm)
        {
            // Does nothing until OnSetInitialLocation has loaded the configuration; it saves under
            // the same ToString() key it was loaded with.
            if (_configData != null)
            {
                _configData.userData.elementOne.topPosition = 
                    parentForm.Location.Y.ToString();
                _configData.userData.elementOne.leftPosition = 
                    parentForm.Location.X.ToString();
                _configData.SaveConfigFile(this.ToString());
            }
        }
        /// <summary>
        /// Connects to the server to obtain details relating to the camera and the server it is connected to.
        /// </summary>
        protected override void Connect()
        {
            //  Add camera & server
            if (_servers.Count == 0)
            {
                // When nothing is loaded yet, the component's DataObject becomes the only camera,
                // and its server is looked up by ServerID.
                this._cameras.Add(DataObject as VideoCamera);
                int vserverId = this._cameras[0].ServerID;
                this._servers.Add(DataUtilities.Downcast<VideoServer>(ClientServerConnection.Instance.FindObject(typeof(VideoServer), vserverId, false)));
            }
            
            if (_servers.Count != 0 && _cameras.Count != 0)
            {
                try
                {
                    // Stays -1 if the presence check does not return; a COM error is rethrown and
                    // lands in the outer catch.
                    int result =-1;
                    try
                    {
                        lock (axVELNERIORemoteLock)
                        {
                            result = axVELNERIORemote.IsUnitPresent(_servers[0].IPAddress,
                                1, _servers[0].RemotePort, _servers[0].CommFailDelay * 1000);
                        }
                    }
                    catch (System.Runtime.InteropServices.COMException)
                    {
                        throw;
                    }

                    // A result of 0 means the unit did not answer; throwing sends control to the
                    // outer catch, which disconnects.
                    if (result == 0)
                    {
                        throw new System.Exception();
                    }
                    // Both permission checks use the first camera's key only, even when several
                    // cameras are shown.
                    _canDoPrivilege = ClientComponentsManager.TheCurrentOperator.CanDo(
                        typeof(VideoCameraClientComponent).ToString(), typeof(EmailExecutor).FullName,
                        _cameras[0].ObjectKey);
                    _canDoRecord = ClientComponentsManager.TheCurrentOperator.CanDo(typeof(VideoCameraClientComponent).ToString(),
                        typeof(RecordVideoExecutor).FullName,
                        _cameras[0].ObjectKey);
                    _cameraMask = _cameras[0].Number;

                    // The base connection is made only after the unit has answered the presence
                    // check.
                    base.Connect();
                }
                catch (System.Exception)
                {
                    // Any failure above, including a COM error or an absent unit, ends in
                    // Disconnect rather than propagating.
                    this.Disconnect();
                }
            }
        }

        /// <summary>
        /// A dropped live connection disconnects the whole viewer, not only the affected pane.
        /// </summary>
        private void videoVelnerioCtrl_OnUnexpectedDroppedConnection(object sender, _IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEvent e)
        {
            this.Disconnect();
        }
        /// <summary>
        /// Clicking a pane hands the camera shown there to the VideoCamera client component and
        /// asks it to open a popup view.
        /// </summary>
        private void videoVelnerioCtrl_OnPaneSelect(object sender, _IVelnerioVideoCtrlEvents_OnPaneSelectEvent e)
        {
            IClientComponent lastViewedCamera = ClientComponentsManager.GetComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.VideoCamera));
            if (lastViewedCamera != null)
            {
                // Null for an empty pane or an unknown pane number, in which case nothing opens.
                IVideoCamera camera = GetCameraInPane(e.sPane);
                if (camera != null)
                {

                    lastViewedCamera.DataObjects.Add(camera);
                    lastViewedCamera.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", null);
                }
            }
        }
        /// <summary>
        /// Stipped down version of this for the ActiveBlind.
        /// Video Control starts the live feed
        /// </summary>
        protected override void liveControl()
        {
            // Every failure in this method is swallowed, so a bad configuration leaves whatever
            // partial state was built.
            try
            {
                // Slots are read from the XML only when TourView carries camera info; otherwise
                // the lists filled by Connect are used as they are.
                if (TourView != null && TourView.CameraInfo.Length > 0)
                {
                    lock (videoCtrlLock)
                    {
                        // Removing before adding keeps exactly one subscription even when this
                        // method runs more than once.
                        videoVelnerioCtrl.OnPaneSelect -= new AxIxnoDor._IVelnerioVideoCtrlEvents_OnPaneSelectEventHandler(videoVelnerioCtrl_OnPaneSelect);
                        videoVelnerioCtrl.OnPaneSelect += new AxIxnoDor._IVelnerioVideoCtrlEvents_OnPaneSelectEventHandler(videoVelnerioCtrl_OnPaneSelect);
                    }
                    // Holds the first server ID seen; any later ID that differs marks the view as
                    // spanning several servers.
                    int serverId = -1;

                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(TourView.CameraInfo);

                        // Two XML layouts are accepted. A "Config" root lists entries under its
                        // first child, where each entry's first child is the server IP and its
                        // third child is the camera number. Any other root lists camera object
                        // keys, one per child.
                        if (doc.DocumentElement.Name == "Config")
                        {
                            if (doc.DocumentElement.FirstChild != null)
                            {
                                XmlNodeList childNodeList = doc.DocumentElement.FirstChild.ChildNodes;
                                if (childNodeList != null && childNodeList.Count > 0)
                                {
                                    foreach (XmlNode node in childNodeList)
                                    {
                                        // Instantiate the object with the impersonated user
                                        IVideoServer server = ClientServerConnection.Instance.FindObject(
                                            typeof(VideoServer),
                                            "IPAddress = ?",
                                            new object[] { node.FirstChild.InnerText },
                                            false) as IVideoServer;
                                        // An IP with no matching server adds no slot at all, so
                                        // later entries move up one pane.
                                        if (server != null)
                                        {
                                            if (serverId == -1)
                                            {
                                                serverId = server.ObjectID;
                                            }
                                            else if (serverId != server.ObjectID)
                                            {
                                                _multipleServers = true;
                                            }
                                            // A camera number of "-1" marks a deliberately empty
                                            // pane and adds a null slot pair.
                                            string cameraNumber = node.ChildNodes[2].InnerText;
                                            if (cameraNumber != "-1")
                                            {
                                                // Instantiate the object with the impersonated user
                                                IVideoCamera camera = ClientServerConnection.Instance.FindObject(
                                                    typeof(VideoCamera),
                                                    "ServerID = ? AND Number = ?",
                                                    new object[] { server.ObjectID, Convert.ToInt32(cameraNumber) },
                                                    false) as IVideoCamera;
                                                // A camera that is not found or that the operator
                                                // may not see is dropped without a placeholder,
                                                // unlike the "-1" case.
                                                if (camera != null &&
                                                    ClientComponentsManager.TheCurrentOperator.CanShowObject(
                                                        camera, null))
                                                {
                                                    _cameras.Add(camera);
                                                    _servers.Add(server);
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
                            for (int count = 0; count < doc.DocumentElement.ChildNodes.Count; count++)
                            {
                                // An empty child keeps its position as a null slot pair; an
                                // unknown or hidden camera is skipped with no placeholder.
                                if (doc.DocumentElement.ChildNodes[count].InnerText.Length > 0)
                                {
                                    ObjectKey key = new ObjectKey(doc.DocumentElement.ChildNodes[count].InnerText);
                                    if (key != null)
                                    {
                                        // Instantiate the object with the impersonated user
                                        IVideoCamera camera = ClientServerConnection.Instance.FindObject(key, false) as IVideoCamera;
                                        if (camera != null &&
                                            ClientComponentsManager.TheCurrentOperator.CanShowObject(camera, null))
                                        {
                                            _cameras.Add(camera);
                                            // The server is looked up separately for each camera,
                                            // so repeated servers become repeated entries in
                                            // _servers.
                                            _servers.Add(DataUtilities.Downcast<VideoServer>(
                                                ClientServerConnection.Instance.FindObject(typeof(VideoServer),
                                                    camera.ServerID, false)));
                                            if (serverId == -1)
                                            {
                                                serverId = camera.ServerID;
                                            }
                                            else if (serverId != camera.ServerID)
                                            {
                                                _multipleServers = true;
                                            }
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

                        // check if cyclic as cameras arent regitered for cycles
                        foreach (IVideoCamera camera in _cameras)
                        {
                            if (camera != null)
                            {
                                if (camera.Enabled && (camera.Videoloss == false))
                                {
                                    int number;
                                    if (camera.Number > 0)
                                    {
                                        number = (int)Math.Pow(2, camera.Number);
                                    }
                                    else
                                    {
                                        number = 1;
                                    }
                                    _cameraMask += number;
                                }
                            }
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

                // Same slot-to-grid mapping as the constructor; null placeholder slots count
                // toward the pane total.
                short mode = 1;
                if (_cameras.Count > 0)
                {
                    if (_cameras.Count > 1 && _cameras.Count < 5)
                        mode = 4;
                    else if (_cameras.Count > 4 && _cameras.Count < 10)
                        mode = 9;
                    else if (_cameras.Count > 9 && _cameras.Count < 17)
                        mode = 16;
                }
                lock (videoCtrlLock)
                {
                    videoVelnerioCtrl.SetMode(mode);
                    videoVelnerioCtrl.SetOffsetPosition(0, 25);
                    videoVelnerioCtrl.DirectDraw = 0;
                    videoVelnerioCtrl.EnableRtClickMenu = 0;
                    videoVelnerioCtrl.ShowOverlay = _showOverlay;
                    videoVelnerioCtrl.BorderVisible = false;
                }
                // With no servers there is nothing to show, so the viewer disconnects.
                if (_servers.Count == 0)
                {
                    Disconnect();
                }
                else
                {
                    // Snapshot and email work on a single camera only, matching OnSnapshot, which
                    // also requires exactly one camera and one server.
                    if (_cameras.Count > 1)
                    {
                        this.toolStripButtonSnapshot.Enabled = false;
                        this.toolStripButtonEmailSnapShot.Enabled = false;
                    }
                    if (_multipleServers == true)
                        this.toolStripButtonRetrieveVideo.Enabled = false;

                    this.toolStripButtonRecordVideo.Enabled = _canDoRecord;

                    // The pane map is sized from the mode set just above and must exist before
                    // DoCameraLayout writes into it.
                    InitializeCameraPaneList();
                    DoCameraLayout();
                    // Only changes to these three camera properties raise VideoCameraChanged.
                    string[] filter1 = new string[] { "Enabled", "VideoCameraAlarm", "VideoLoss" };
                    for (int count = 0; count < _cameras.Count; count++)
                    {
                        // Instantiate the object with the impersonated user
                        IVideoCamera camera = _cameras[count];
                        // Callbacks are registered only for real slots; placeholders have no
                        // object key.
                        if (camera != null && _servers[count] != null)
                        {
                            // Register for Camera Updates
                            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(
                                 typeof(ObjectChangedEventArgs), camera.ObjectKey,
                                 new EventHandler(this.VideoCameraChanged),
                                 NotificationReturn.Normal, filter1);

                            // Register for Camera Deletions 
                            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(
                                 typeof(ObjectDeletedEventArgs), camera.ObjectKey,
                                 new EventHandler(this.VideoCameraDeleted),
                                 NotificationReturn.Normal);
                        }
                    }
                    lock (videoCtrlLock)
                    {
                        videoVelnerioCtrl.OnCameraControlSession -= new AxIxnoDor._IVelnerioVideoCtrlEvents_OnCameraControlSessionEventHandler(videoVelnerioCtrl_OnCameraControlSession);
                        // Attached before BeginCameraControlSession below, so the session event
                        // for a pending preset or pattern reaches the handler.
                        videoVelnerioCtrl.OnCameraControlSession += new AxIxnoDor._IVelnerioVideoCtrlEvents_OnCameraControlSessionEventHandler(videoVelnerioCtrl_OnCameraControlSession);// This must be added before the GotoPreset is called
                        _cameraControl = (videoVelnerioCtrl.DirectCameraControl as VelnerioCamCtrl);
                    }
                    // Set before the session starts, because the session handler ignores events
                    // while init is false.
                    init = true;
                    // Replays a preset or pattern that was requested before the live view was
                    // ready.
                    if (_preset != null || _pattern != -1)
                    {
                        lock (videoCtrlLock)
                        {
                            videoVelnerioCtrl.BeginCameraControlSession(0);
                        }
                    }
                    this.ShowStatusBar(false);
                    this.OnResize();
                }

                // A single-pane view of a camera marked FullScreen is maximized, unless the form
                // title contains "Video View" or "Video Tour", in which case it stays normal size.
                if (mode == 1 && ((DataObject as VideoCamera)).FullScreen)
                {
                    if (ParentForm.Text.Contains("Video View") || ParentForm.Text.Contains("Video Tour"))
                        ParentForm.WindowState = FormWindowState.Normal;
                    else
                        ParentForm.WindowState = FormWindowState.Maximized;
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Repeats the second half of liveControl with the current slot lists: it reads no XML and
        /// does not change the bitmask. OnRefresh calls it after removing all cameras from the
        /// control.
        /// </summary>
        private void liveControlNoAddCameras()
        {
            try
            {
                // Same slot-to-grid mapping as in liveControl.
                short mode = 1;
                if (_cameras.Count > 0)
                {
                    if (_cameras.Count > 1 && _cameras.Count < 5)
                        mode = 4;
                    else if (_cameras.Count > 4 && _cameras.Count < 10)
                        mode = 9;
                    else if (_cameras.Count > 9 && _cameras.Count < 17)
                        mode = 16;
                }
                lock (videoCtrlLock)
                {
                    videoVelnerioCtrl.SetMode(mode);
                    videoVelnerioCtrl.SetOffsetPosition(0, 25);
                    videoVelnerioCtrl.DirectDraw = 0;
                    videoVelnerioCtrl.EnableRtClickMenu = 0;
                    videoVelnerioCtrl.ShowOverlay = _showOverlay;
                    videoVelnerioCtrl.BorderVisible = false;
                }
                if (_servers.Count == 0)
                {
                    Disconnect();
                }
                else
                {
                    if (_cameras.Count > 1)
                    {
                        this.toolStripButtonSnapshot.Enabled = false;
                        this.toolStripButtonEmailSnapShot.Enabled = false;
                    }
                    if (_multipleServers == true)
                        this.toolStripButtonRetrieveVideo.Enabled = false;

                    this.toolStripButtonRecordVideo.Enabled = _canDoRecord;

                    // Rebuilds the pane map from scratch, because the previous layout was cleared
                    // by RemoveAllCameras.
                    InitializeCameraPaneList();
                    DoCameraLayout();
                    string[] filter1 = new string[] { "Enabled", "VideoCameraAlarm", "VideoLoss" };
                    for (int count = 0; count < _cameras.Count; count++)
                    {
                        // Instantiate the object with the impersonated user
                        IVideoCamera camera = _cameras[count];
                        if (camera != null && _servers[count] != null)
                        {
                            // Register for Camera Updates
                            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(
                                 typeof(ObjectChangedEventArgs), camera.ObjectKey,
                                 new EventHandler(this.VideoCameraChanged),
                                 NotificationReturn.Normal, filter1);

                            // Register for Camera Deletions 
                            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(
                                 typeof(ObjectDeletedEventArgs), camera.ObjectKey,
                                 new EventHandler(this.VideoCameraDeleted),
                                 NotificationReturn.Normal);
                        }
                    }
                     lock (videoCtrlLock)
                        {
                            videoVelnerioCtrl.OnCameraControlSession -= new AxIxnoDor._IVelnerioVideoCtrlEvents_OnCameraControlSessionEventHandler(videoVelnerioCtrl_OnCameraControlSession);
                            videoVelnerioCtrl.OnCameraControlSession += new AxIxnoDor._IVelnerioVideoCtrlEvents_OnCameraControlSessionEventHandler(videoVelnerioCtrl_OnCameraControlSession);// This must be added before the GotoPreset is called
                            _cameraControl = (videoVelnerioCtrl.DirectCameraControl as VelnerioCamCtrl);
                        }
                    // Set before any session starts, so the session handler can act on it.
                    init = true;
                    if (_preset != null || _pattern != -1)
                    {
                            videoVelnerioCtrl.BeginCameraControlSession(0);
                    }
                    this.ShowStatusBar(false);
                    this.OnResize();
                }

                if (mode == 1 && ((DataObject as VideoCamera)).FullScreen)
                {
                    if (ParentForm.Text.Contains("Video View") || ParentForm.Text.Contains("Video Tour"))
                        ParentForm.WindowState = FormWindowState.Normal;
                    else
                        ParentForm.WindowState = FormWindowState.Maximized;
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Returns early once Dispose has set the control to null, leaving any previous map in
        /// place.
        /// </summary>
        private void InitializeCameraPaneList()
        {
            if (videoVelnerioCtrl == null)
            {
                return;
            }
            lock (videoCtrlLock)
            {
                // One entry per pane, all starting at -1 (empty).
                _cameraIndexByPane = new int[videoVelnerioCtrl.Mode];
            }
            for (int count = 0; count < _cameraIndexByPane.Length; count++)
            {
                _cameraIndexByPane[count] = -1;
            }
        }

        /// <summary>
        /// Places slots into panes column by column. With Mode 4, rows is 2 and currentpane = y*2 +
        /// x, so slots 0, 1, 2, 3 go to panes 0, 2, 1, 3.
        /// </summary>
        private void DoCameraLayout()
        {
            
            int rows = (int)Math.Sqrt(videoVelnerioCtrl.Mode);
            int item = 0;
            for (int x = 0; x < rows; x++)
            {
                for (int y = 0; y < rows; y++)
                {
                    int currentpane = (y * rows) + x;
                    // Fewer slots than panes, for example 3 slots in a 4-pane grid, leave the
                    // remaining panes empty.
                    if (item >= _cameras.Count)
                        return;
                    IVideoCamera camera = _cameras[item];
                    // Placeholders, disabled cameras and cameras with video loss still use up a
                    // pane and are recorded in the map, so pane positions stay aligned with slots.
                    if (camera != null && this._servers[item] != null)
                    {
                        if (camera.Enabled && (camera.Videoloss == false))
                        {
                            
                            try
                            {
                                lock (videoCtrlLock)
                                {
                                    
                                    
                                    // Credentials are set before each camera is added, because
                                    // consecutive slots may belong to different servers.
                                    videoVelnerioCtrl.SetUser(1, this._servers[item].UserID, this._servers[item].DecodedPassword, this._servers[item].Domain);
                                    videoVelnerioCtrl.AddDefaultCamera(this._servers[item].IPAddress, this._servers[item].LivePort, (short)camera.Number, (short)currentpane);
                                }
                            }
                            catch (System.Runtime.InteropServices.COMException)
                            {
                            }
                        }
                    }
                    // Recorded even when adding the camera failed, so a later change event can
                    // re-add it to the same pane.
                    AssignCameraPaneIndex(item, currentpane);
                    item++;
                }
            }
        }

        /// <summary>
        /// Turns a pane number into the camera shown there, returning null when there is no map,
        /// the pane is empty (-1), or the stored index lies beyond _cameras; the last case is the
        /// ArgumentOutOfRangeException that List raises.
        /// </summary>
        private IVideoCamera GetCameraInPane(int paneIndex)
        {
            if (_cameraIndexByPane == null)
            {
                return null;
            }

            try
            {
                int cameraIndex = _cameraIndexByPane[paneIndex];
                if (cameraIndex == -1)
                {
                    return null;
                }
                return _cameras[cameraIndex];
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }

        /// <summary>
        /// Does nothing before the map exists; paneIndex must be below the map's length.
        /// </summary>
        private void AssignCameraPaneIndex(int cameraIndex, int paneIndex)
        {
            if (_cameraIndexByPane != null)
            {
                _cameraIndexByPane[paneIndex] = cameraIndex;
            }
        }

        /// <summary>
        /// Reverse lookup from slot index to pane. With map [0, 2, 1, 3], slot 1 gives pane 2; an
        /// index that is not found falls back to the slot index itself.
        /// </summary>
        private short GetCameraPaneIndex(int cameraIndex)
        {
            short pane = (short)cameraIndex;
            if (_cameraIndexByPane != null)
            {
                for (int count = 0; count < _cameraIndexByPane.Length; count++)
                {
                    if (_cameraIndexByPane[count] == cameraIndex)
                    {
                        pane = (short)count;
                        break;
                    }
                }
            }
            return pane;
        }


        /// <summary>
        /// The live view is built only after the ActiveX control reports that it exists, because
        /// every setup call goes to that control.
        /// </summary>
        private void videoVelnerioCtrl_OnCreated(object sender, EventArgs e)
        {
            liveControl();
        }

        /// <summary>
        /// Server callbacks may arrive off the UI thread, so the work is sent to the UI thread with
        /// Invoke, which waits for it; the sender is the changed camera.
        /// </summary>
        private void VideoCameraChanged(object sender, EventArgs eventArgs)
        {
            // Camera Has Changed re-draw the camera
            if (this.InvokeRequired == true)
            {
                this.Invoke(new OnCameraChangedDelegate(this.OnCameraChanged),
                    sender as IVideoCamera);
                return;
            }

            OnCameraChanged(sender as IVideoCamera);
        }

        private delegate void OnCameraChangedDelegate(IVideoCamera camera);

        private void OnCameraChanged(IVideoCamera camera)
        {
            IVideoServer videoServer;
            this.SuspendLayout();
            try
            {
                _changedMutex.WaitOne();
				// Looks up the server by the camera's position in _cameras. If the camera is not
				// in the list, IndexOf returns -1, the indexer throws, and the catch below shows
				// the error box.
				videoServer = _servers[_cameras.IndexOf(camera)];
                if (videoServer != null)
                {
                    // A camera that became disabled or lost video is removed from the control, but
                    // its slot and pane mapping stay.
                    if (camera.Enabled == false || camera.Videoloss == true)
                    {
                        lock (videoCtrlLock)
						{
							if (videoVelnerioCtrl != null)
							{
								videoVelnerioCtrl.RemoveCamera(videoServer.IPAddress,
									videoServer.LivePort, (short)camera.Number);
							}
						}
                    }

                    // A camera that is usable again is added back into the pane recorded for its
                    // slot.
                    if (camera.Enabled == true && camera.Videoloss == false)
                    {
                        short pane = this.GetCameraPaneIndex(_cameras.IndexOf(camera));
                        lock(videoCtrlLock)
						{
							if (videoVelnerioCtrl != null)
							{
								videoVelnerioCtrl.SetUser(1, videoServer.UserID, videoServer.DecodedPassword, videoServer.Domain);
								videoVelnerioCtrl.AddDefaultCamera(videoServer.IPAddress,
									videoServer.LivePort, (short)camera.Number, pane);
							}
						}
                        
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("{0}-OnCameraChanged {1}",  Resources.COMError, e.Message), 
                    Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
            finally
            {
                // The layout is resumed and the mutex released in finally, so they happen on both
                // success and error.
                this.ResumeLayout();
                _changedMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Runs on the calling thread without Invoke; it removes the camera from the control while
        /// its slot stays in both lists.
        /// </summary>
        private void VideoCameraDeleted(object sender, EventArgs eventArgs)
        {
            IVideoCamera camera = sender as IVideoCamera;
            try
            {
                _deletedMutex.WaitOne();
                if (camera != null)
                {
                    IVideoServer videoServer = _servers[_cameras.IndexOf(camera)];
                    if (videoServer != null)
                    {
                        lock(videoCtrlLock)
                        {
                            videoVelnerioCtrl.RemoveCamera(videoServer.IPAddress, videoServer.LivePort, (short)camera.Number);
                            videoVelnerioCtrl.Refresh();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                _deletedMutex.ReleaseMutex();
            }

            // Starts a new session so a stored preset or pattern is applied again after the
            // removal.
            if (_preset != null || _pattern > 0)
            {
                lock (videoCtrlLock)
                {
                    videoVelnerioCtrl.BeginCameraControlSession(0);
                }
            }

            this.ShowStatusBar(false);
            this.OnResize();
        }
		/// <summary>
		/// Runs the stored preset and then the stored pattern when a session opens; both run if
		/// both are set. A reason of -1, or an event before liveControl has finished setup, is
		/// ignored.
		/// </summary>
		private void videoVelnerioCtrl_OnCameraControlSession(object sender, _IVelnerioVideoCtrlEvents_OnCameraControlSessionEvent e)
		{
			if (e.sReason != -1 && init && _cameraControl != null)
			{
				if (_preset != null)
					_cameraControl.RunQuickView(0, Convert.ToInt16(_preset.PresetValue), null);
				if (_pattern != -1)
					_cameraControl.RunPattern(0, 0, Convert.ToInt16(_pattern), null);
			}
		}

        #endregion

        #region Public Interface Methods
		/// <summary>
		/// Failures are swallowed, for example the NullReferenceException raised once Dispose has
		/// set the control to null.
		/// </summary>
		public override void OnResize()
        {
            try
            {
                lock (videoCtrlLock)
                {
                    videoVelnerioCtrl.Resize();
                }
            }
            catch (System.Exception)
            {
            }
        }
		/// <summary>
		/// The email snapshot button and PTZ controls stay off in live mode.
		/// </summary>
		public override void OnLive()
        {
            this.toolStripButtonEmailSnapShot.Enabled = false;
            ShowPTZControl(false);
        }

        /// <summary>
        /// The value is also stored so that a later rebuild in liveControl reapplies it.
        /// </summary>
        public override void ShowOverlay(bool show)
        {
            _showOverlay = show ? (short)1 : (short)0;
            lock (videoCtrlLock)
            {
                videoVelnerioCtrl.ShowOverlay = _showOverlay;
            }
        }

        /// <summary>
        /// Takes a snapshot of the camera
        /// </summary>
        protected override void OnSnapshot()
        {
            // Only a single-camera, single-server view can take a snapshot.
            if (_servers.Count == 1 && _cameras.Count == 1)
            {
                UICommand.VideoSnapshot(_servers[0].IPAddress, _servers[0].LivePort,
                    _servers[0].UserID, _servers[0].Domain,
                    _servers[0].DecodedPassword, _cameras[0].Number, _canDoPrivilege);
            }
        }
        
        /// <summary>
        /// Clears every camera from the control and rebuilds the panes from the existing slot
        /// lists, without reading the XML again.
        /// </summary>
        protected override void OnRefresh()
        {
            Trace.WriteLine("IntellexViewCameraViewer: OnRefresh(): Entering...");

            if (videoVelnerioCtrl != null)
            {
                try
                {
                    lock (videoCtrlLock)
                    {
                        Trace.WriteLine("IntellexViewCameraViewer: OnRefresh(): Invoking RemoveAllCameras.");

                        videoVelnerioCtrl.RemoveAllCameras();
                        Trace.WriteLine("IntellexViewCameraViewer: OnRefresh(): Left RemoveAllCameras.");

                    }

                    // The override of this method has an empty body here.
                    OnControlActivatedChanged(true);

                    Trace.WriteLine("IntellexViewCameraViewer: OnRefresh(): Invoking liveControlNoAddCameras.");

                    liveControlNoAddCameras();
                    Trace.WriteLine("IntellexViewCameraViewer: OnRefresh(): Left liveControlNoAddCameras.");

                }
                catch (System.Exception ex)
                {
                    Trace.WriteLine("IntellexViewCameraViewer: OnRefresh(): Exception occurred: " + ex.Message);
                }
            }
            Trace.WriteLine("IntellexViewCameraViewer: OnRefresh(): Leaving...");
        }
        private void toolStripButtonAbout_Click(object sender, EventArgs e)
        {
            // The about box receives the whole server list, so a multi-server view passes all of
            // its servers.
            using (VideoAboutBoxForm aboutForm = new VideoAboutBoxForm(this._servers))
            {
                aboutForm.Vendor = "IntellexVideo";
                aboutForm.StartPosition = FormStartPosition.CenterParent;
                aboutForm.ShowDialog(base.ParentForm);
            }
        }
        /// <summary>
        /// Acts only when the button becomes checked. Clearing Checked at the end raises this
        /// handler again with Checked false, and that call does nothing.
        /// </summary>
        protected override void toolStripButtonRetrieveVideo_CheckedChanged(object sender, System.EventArgs e)
        {
            if (toolStripButtonRetrieveVideo.Checked == true)
            {
                // Retrieval uses slot 0's camera and server and the whole camera bitmask; the
                // presence check runs after it.
                UICommand.RetrieveVideo(_vendor, _cameras[0].IPAddress, _servers[0].RemotePort,
                    _servers[0].LivePort, _servers[0].UserID, _servers[0].Domain,
                    _servers[0].DecodedPassword, 1, _cameraMask, _canDoPrivilege, base.ParentForm);

                int result = -1;
                try
                {
                    lock (axVELNERIORemoteLock)
                    {
                        result = axVELNERIORemote.IsUnitPresent(_servers[0].IPAddress,
                            1, _servers[0].RemotePort, _servers[0].CommFailDelay * 1000);
                    }
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    result = -1;
                }

                // Only a COM error leaves -1 here, because any returned value overwrites it.
                if (result == -1)
                {
                    MessageBox.Show(Resources.FailedToRetrieveVideo,
                        Resources.Connectionfail, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    this.Disconnect();
                    return;
                }

                // The player opens only if the retrieval produced a file name.
                if (!string.IsNullOrEmpty(UICommand.Videofile))
                {
                    VideoPlayerForm videoForm =
                        new VideoPlayerForm(UICommand.Videofile);
                    videoForm.Vendor = _vendor;
                    videoForm.IPAddress = _cameras[0].IPAddress;
                    videoForm.Port = _servers[0].RemotePort;
                    lock (videoCtrlLock)
                    {
                        videoForm.Mode = videoVelnerioCtrl.Mode;
                    }
                    videoForm.CameraNo = _cameraMask;

                    // Stops without a message if the server's time zone cannot be loaded.
                    ObjectKey timeZoneKey = _servers[0].TimeZoneKey;
                    TimeZone timeZoneObj = null;

                    if (timeZoneKey != null)
                    {
                        try
                        {
                            timeZoneObj = ClientServerConnection.Instance.FindObject(timeZoneKey, false) as TimeZone;
                        }
                        catch (DataServiceException)
                        {
                            return;
                        }

                        if (timeZoneObj == null)
                        {
                            return;
                        }
                    }

                    // When the server has no TimeZoneKey, timeZoneObj stays null and the client's
                    // zone is used, so the times are passed through unchanged.
                    String tzSetName = "";
                    // Treats "Malay Peninsula Standard Time" as "Singapore Standard Time" for both
                    // server and client, so the two names compare equal.
                    if (timeZoneObj != null && timeZoneObj.StandardName.ToString().CompareTo("Malay Peninsula Standard Time") == 0)
                    {
                        tzSetName = "Singapore Standard Time";
                    }
                    else if (timeZoneObj != null)
                    {
                        tzSetName = timeZoneObj.StandardName;
                    }

                    String myCurrentTimeZoneName = "";
                    if (System.TimeZone.CurrentTimeZone.StandardName.ToString().CompareTo("Malay Peninsula Standard Time") == 0)
                    {
                        myCurrentTimeZoneName = "Singapore Standard Time";
                    }
                    else
                    {
                        myCurrentTimeZoneName = System.TimeZone.CurrentTimeZone.StandardName;
                    }

                    // No server zone, or the same zone name on both sides, passes the requested
                    // times through unchanged.
                    if (timeZoneObj == null || String.Compare(tzSetName, myCurrentTimeZoneName) == 0)
                    {
                        videoForm.StartDataTime = UICommand.StartDateTime;
                        videoForm.StopDataTime = UICommand.EndDateTime;
                    }
                    else
                    {
                        // Server offset minus client offset at the current moment; a server at
                        // UTC+8 and a client at UTC+1 give 7 hours.
                        TimeSpan differenceTimeSpan = new TimeSpan(0, 0, 0);
                        // An unknown ID throws TimeZoneNotFoundException here rather than
                        // returning null; it leaves theTimeZoneInfo null, so no conversion runs.
                        TimeZoneInfo theTimeZoneInfo = null;
                        try { theTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(tzSetName); }
                        catch (TimeZoneNotFoundException) { }
                        if (theTimeZoneInfo != null)
                        {
                            System.DateTime currentDateTime = System.DateTime.Now;
                            TimeSpan setTimeZoneOffset = theTimeZoneInfo.GetUtcOffset(currentDateTime);
                            TimeSpan currentTimeZoneOffset = System.TimeZone.CurrentTimeZone.GetUtcOffset(currentDateTime);
                            differenceTimeSpan = setTimeZoneOffset.Subtract(currentTimeZoneOffset);
                        }

                        // Zones with different names but the same current offset still pass the
                        // times through unchanged.
                        if (differenceTimeSpan.Ticks == 0)
                        {
                            videoForm.StartDataTime = UICommand.StartDateTime;
                            videoForm.StopDataTime = UICommand.EndDateTime;
                        }
                        else
                        {
                            try
                            {
                                // ConvertTime changes each time from the zone given by its
                                // DateTimeKind (local for Unspecified) into the server's zone.
                                videoForm.StartDataTime = System.TimeZoneInfo.ConvertTime(UICommand.StartDateTime, theTimeZoneInfo);
                                videoForm.StopDataTime = System.TimeZoneInfo.ConvertTime(UICommand.EndDateTime, theTimeZoneInfo);
                            }
                            catch (ArgumentException ae)
                            {
                                // Conversion errors are reported and the button is reset, and no
                                // player is shown.
                                MessageBox.Show(string.Format(Resources.UnableToRetrieveRequestedVideo, ae.Message));
                                this.toolStripButtonRetrieveVideo.Checked = false;
                                return;
                            }
                        }
                    }
                    videoForm.VideoFileName = UICommand.Videofile;
                    videoForm.OperatorCanDO = _canDoPrivilege;
                    videoForm.AuthString = "\\" + _servers[0].Domain + "\\" +
                        _servers[0].UserID + "\\" + _servers[0].DecodedPassword;
                    videoForm.Show();
                }
                this.toolStripButtonRetrieveVideo.Checked = false;
            }
        }

        /// <summary>
        /// Stores the preset and opens a session; the preset actually runs in the session handler
        /// once init is true, or liveControl replays it later.
        /// </summary>
        public override void GotoPreset(SharedPreset preset)
        {
            _preset = preset;
            lock (videoCtrlLock)
            {
                videoVelnerioCtrl.BeginCameraControlSession(0);
            }
        }

        /// <summary>
        /// Same flow as GotoPreset: the pattern stays stored and runs in each later session until
        /// it is changed.
        /// </summary>
        public override void GotoPattern(int pattern)
        {
            _pattern = pattern;
            lock (videoCtrlLock)
            {
                videoVelnerioCtrl.BeginCameraControlSession(0);
            }
        }

        #endregion
        #region Housekeeping
        /// <summary>
        /// Releases the resources used by the Intellex Video Camera Viewer.
        /// </summary>
        /// <param name="disposing">
        /// True if called from IDisposable.Dispose.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // All cleanup depends on components not being null; it is created in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
                lock (videoCtrlLock)
                {
                    if (videoVelnerioCtrl != null)
                    {
                        // Removes the change and deletion callbacks by event type and handler,
                        // inside the control lock so no call into the control runs at the same
                        // time.
                        ClientServerConnection.Instance.UnregisterClientCallback(
                                typeof(ObjectChangedEventArgs),
                                new EventHandler(this.VideoCameraChanged));

                        ClientServerConnection.Instance.UnregisterClientCallback(
                                typeof(ObjectDeletedEventArgs),
                                new EventHandler(this.VideoCameraDeleted));

                        videoVelnerioCtrl.Dispose();
                        // Setting the field to null makes the null checks in
                        // InitializeCameraPaneList, OnCameraChanged and OnRefresh skip the
                        // disposed control.
                        videoVelnerioCtrl = null;
                    }
                }

                lock(axVELNERIORemoteLock)
                {
                    if (axVELNERIORemote != null)
                    {
                        axVELNERIORemote.Dispose();
                        axVELNERIORemote = null;
                    }
                }
                // The mutexes are disposed last, after the controls whose events could still use
                // them.
                _deletedMutex.Dispose();
                _changedMutex.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntellexViewCameraViewer));
            this.videoVelnerioCtrl = new AxIxnoDor.AxVelnerioVideoCtrl();
            this.axVELNERIORemote = new AxINTELLEXAPILib.AxVELNERIORemoteAx();
            this.VideoCameraTimer = new System.Windows.Forms.Timer(this.components);
            this.recordedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordedVideoTrack)).BeginInit();
            this.recordedVideoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoVelnerioCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axVELNERIORemote)).BeginInit();
            this.SuspendLayout();
            // 
            // recordedPanel
            // 
            this.recordedPanel.Location = new System.Drawing.Point(0, 93);
            this.recordedPanel.Size = new System.Drawing.Size(320, 150);
            // 
            // recordedVideoTrack
            // 
            this.recordedVideoTrack.Size = new System.Drawing.Size(296, 45);
            // 
            // recordedVideoGroupBox
            // 
            this.recordedVideoGroupBox.Controls.Add(this.axVELNERIORemote);
            this.recordedVideoGroupBox.Size = new System.Drawing.Size(320, 150);
            this.recordedVideoGroupBox.Visible = false;
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.axVELNERIORemote, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.recordedVideoTrack, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.recordedVideoTotalTime, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.recordedVideoCurrentTime, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.rateDropDown, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.pauseBtn, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.stopBtn, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.playBtn, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.rate, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.timeRange, 0);
            // 
            // videoVelnerioCtrl
            // 
            this.videoVelnerioCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoVelnerioCtrl.Enabled = true;
            this.videoVelnerioCtrl.Location = new System.Drawing.Point(0, 1);
            this.videoVelnerioCtrl.Name = "videoVelnerioCtrl";
            this.videoVelnerioCtrl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("videoVelnerioCtrl.OcxState")));
            this.videoVelnerioCtrl.Size = new System.Drawing.Size(320, 92);
            this.videoVelnerioCtrl.TabIndex = 61;
            this.videoVelnerioCtrl.OnCreated += new System.EventHandler(this.videoVelnerioCtrl_OnCreated);
            this.videoVelnerioCtrl.OnUnexpectedDroppedConnection += new AxIxnoDor._IVelnerioVideoCtrlEvents_OnUnexpectedDroppedConnectionEventHandler(this.videoVelnerioCtrl_OnUnexpectedDroppedConnection);
            // 
            // axVELNERIORemote
            // 
            this.axVELNERIORemote.Enabled = true;
            this.axVELNERIORemote.Location = new System.Drawing.Point(249, 8);
            this.axVELNERIORemote.Name = "axVELNERIORemote";
            this.axVELNERIORemote.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axVELNERIORemote.OcxState")));
            this.axVELNERIORemote.Size = new System.Drawing.Size(76, 42);
            this.axVELNERIORemote.TabIndex = 32;
            this.axVELNERIORemote.Visible = false;
            // 
            // IntellexViewCameraViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.videoVelnerioCtrl);
            this.Name = "IntellexViewCameraViewer";
            this.Size = new System.Drawing.Size(320, 265);
            this.Controls.SetChildIndex(this.recordedPanel, 0);
            this.Controls.SetChildIndex(this.videoVelnerioCtrl, 0);
            this.recordedPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recordedVideoTrack)).EndInit();
            this.recordedVideoGroupBox.ResumeLayout(false);
            this.recordedVideoGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoVelnerioCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axVELNERIORemote)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container that owns the timer; Dispose disposes it first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Grid of live-video panes; every call into it is taken under videoCtrlLock.
        /// </summary>
        private AxIxnoDor.AxVelnerioVideoCtrl videoVelnerioCtrl;
        /// <summary>
        /// Hidden control used here only for the unit presence check, which is taken under
        /// axVELNERIORemoteLock.
        /// </summary>
        private AxINTELLEXAPILib.AxVELNERIORemoteAx axVELNERIORemote;
        /// <summary>
        /// Created inside the components container, so it is disposed together with it.
        /// </summary>
        private System.Windows.Forms.Timer VideoCameraTimer;
        #endregion
    }
}
