namespace LanneDex.NextGen.Client.ClientComponents
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Displays a user control for the CCTV clientcomponent.
    /// </summary>
    public partial class VideoPlayerControl : UserControl
    {
        /// <summary>
        /// VideoCamera an instance member field that represents the current video camera object.
        /// </summary>
        private LanneDex.NextGen.Common.SecurityObjects.VideoCamera cameraObject = null;

        /// <summary>
        /// VideoServer an instance member field that represents the current video server object.
        /// </summary>
        private LanneDex.NextGen.Common.SecurityObjects.VideoServer serverObject = null; 
        
        /// <summary>
        /// SyteTec an instance member field that represents the current interface to export video.
        /// </summary>
        private SyteTec.VelnerioAVIExport velnerioAVIExport;

        /// <summary>
        /// INTLXVideoInfo2 an instance member field that represents the current interface to player information.
        /// </summary>
        private INTELLEXAPILib.INTLXVideoInfo2 mediaInfo;
        
        /// <summary>
        /// int an instance member field that represents the current virtual frame iteration number.
        /// </summary>
        private int numVid = 0; 
        
        /// <summary>
        /// int an instance member field that represents the current physical frame iteration number.
        /// </summary>
        private int numFrame = 0;
        
        /// <summary>
        /// Boolean an instance member field that represents the ability of operator to save the file.
        /// </summary>
        private bool _operatorCanDO;

        /// <summary>
        /// File name an instance member field that represents the video to play.
        /// </summary>
        private string _videoFileName;

        /// <summary>
        /// Vendor an instance member field that represents the video server provider.
        /// </summary>
        private string _vendor;

        /// <summary>
        /// Indicate recording mode, single image or synchronized cameras.
        /// </summary>
        private string _viewMode;

        /// <summary>
        /// Video Server IP address.
        /// </summary>
        private string _ipAddress;

        /// <summary>
        /// Camera port.
        /// </summary>
        private int _cameraNo;

        /// <summary>
        /// Port number of the Pathfinder/RAV.
        /// </summary>
        private int _port;

        /// <summary>
        /// Start date and time for clip retrieval
        /// </summary>
        private DateTime _startDateTime;

        /// <summary>
        /// End date and time for clip retrieval
        /// </summary>
        private DateTime _stopDateTime;

        /// <summary>
        /// Clip retrieval mode
        /// </summary>
        private int _mode;

        /// <summary>
        /// video session id
        /// </summary>
        private int _sessionID;

        /// <summary>
        /// GUID of the playing record.
        /// </summary>
        private Guid _currentGUID;

        /// <summary>
        /// Authentication string
        /// </summary>
        private string _authString;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolStrip videoPlayerToolStrip;

        private System.Windows.Forms.ToolStripButton saveVideoButton;

        private System.Windows.Forms.ToolTip videoPlayerToolTip;

        private System.Windows.Forms.ToolStripButton emailVideoButton;

        private System.Windows.Forms.HelpProvider videoPlayerHelpProvider;

        private System.Windows.Forms.ToolStripButton toolStripButtonAbout;

        private System.Windows.Forms.ToolStripButton toolStripButtonLive;

        private System.Windows.Forms.ToolStripProgressBar exportProgressBar;

        private System.Windows.Forms.ToolStripLabel toolStripMessage;

        private AxINTELLEXAPILib.AxVELNERIORemoteAx axVELNERIORemoteAx;

        private AxRalneZo.AxVelnerioPlayerUI axVelnerioPlayerUI;

        private System.Windows.Forms.Panel panelMain;

        /// <summary>
        /// Video camera number as a string
        /// </summary>
        private string _cameraNoString = string.Empty;

        /// <summary>
        /// Video player trace switch
        /// </summary>
        private static System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("VideoPlayerControl", "VideoPlayerControl Trace Switch");

        /// <summary>
        /// List of predefined size of the video display
        /// </summary>
        private static System.Drawing.Size[] _PredefinedSize = 
        {
            new Size(320, 292),
            new Size(640, 532)
        };
        
        /// <summary>
        /// Delegate method to update the status of the default video form.
        /// </summary>
        private delegate void SetStatusCallback(bool value);

        /// <summary>
        /// Delegate method to update the progress bar value.
        /// </summary>
        private delegate void SetValueCallback(int value);

        /// <summary>
        /// A delegate type for hooking up change notifications.
        /// </summary>
        private delegate void VoidMethod();

        /// <summary>
        /// lock axVELNERIORemoteAx member onject.
        /// </summary>
        private object axVELNERIORemoteLock = new object();
        
        /// <summary>
        /// lock axVelnerioPlayerUI member onject.
        /// </summary>
        private object axVelnerioPlayerUILock = new object();
        
        /// <summary>
        /// lock velnerioAVIExport member onject.
        /// </summary>
        private object velnerioAVIExportLock = new object();
        
        /// <summary>
        /// lock mediaInfo member onject.
        /// </summary>
        private object mediaInfoLock = new object();
        
        /// <summary>
        /// lock camset timer object.
        /// </summary>
        private object camsetLock = new object();
        
        /// <summary>
        /// lock vdbposition timer object.
        /// </summary>
        private object vdbpositionLock = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoPlayerControl"/> class.
        /// </summary>
        public VideoPlayerControl()
        {
            // Always calls InitializeComponent, so every child control and both ActiveX hosts
            // exist before any property or method below touches them.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoPlayerControl"/> class.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public VideoPlayerControl(string fileName)
        {
            // A null or empty file name runs InitializeComponent too, so every designer field
            // exists for later use of the toolbar, the player or the remote control.
            this.InitializeComponent();
        } 

        /// <summary>
        /// Gets or sets the file name (Which might contains the full path) of the video clip that will be played in this component. 
        /// </summary>
        public string VideoFileName
        {
            get
            {
                return this._videoFileName;
            }

            set
            {
                this._videoFileName = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the Guid of the clip in the recorded video database that is being played.
        /// </summary>
        public Guid CurrentGUID
        {
            get
            {
                return this._currentGUID;
            }

            set
            {
                this._currentGUID = value;
            }
        } 
        
        /// <summary>
        /// Gets or sets the Vendor's name that is responsible to serve the video. 
        /// </summary>
        public string Vendor
        {
            get
            {
                return this._vendor;
            }

            set
            {
                this._vendor = value;
            }
        }

        /// <summary>
        /// Gets or sets the ViewMode whether it is a single image or Synchronised cameras.
        /// </summary>
        public string ViewMode
        {
            get
            {
                return this._viewMode;
            }

            set
            {
                this._viewMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the server IP address that is responsible to serve the video. 
        /// </summary>
        public string IPAddress
        {
            get
            {
                return this._ipAddress;
            }

            set
            {
                this._ipAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets the Camera Number. 
        /// </summary>
        public int CameraNo
        {
            get
            {
                return this._cameraNo;
            }

            set
            {
                this._cameraNo = value;
            }
        }

        /// <summary>
        /// Gets or sets the AuthString used for authenication.
        /// </summary>
        public string AuthString
        {
            get
            {
                return this._authString;
            }

            set
            {
                this._authString = value;
            }
        }

        /// <summary>
        /// Gets or sets the port number. 
        /// </summary>
        public int Port
        {
            get
            {
                return this._port;
            }

            set
            {
                this._port = value;
            }
        }

        /// <summary>
        /// Gets or sets the mode (0 = ForensicSearch , 1 = VideoRecordingType). 
        /// </summary>
        public int Mode
        {
            get
            {
                return this._mode;
            }

            set
            {
                this._mode = value;
            }
        }

        /// <summary>
        /// Gets or sets the Start DateTime . 
        /// </summary>
        public DateTime StartDataTime
        {
            get
            {
                return this._startDateTime;
            }

            set
            {
                this._startDateTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the Stop DateTime . 
        /// </summary>
        public DateTime StopDataTime
        {
            get
            {
                return this._stopDateTime;
            }

            set
            {
                this._stopDateTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the operator's ability to save the file locally. 
        /// </summary>
        public bool OperatorCanDO
        {
            get
            {
                return this._operatorCanDO;
            }

            set
            {
                this._operatorCanDO = value;
            }
        }

        /// <summary>
        /// Loads the video file from the video server and plays it in the video component.
        /// </summary>
        /// <param name="recordVideo">RecordVideo object to be played</param>
        /// <param name="mode">Playback mode</param>
        public void LoadRecording(LanneDex.CrossFire.Common.VideoObjects.RecordVideo recordVideo, int mode)
        {
            this.StartDataTime = recordVideo.StartDateTime;
            this.StopDataTime = recordVideo.EndDateTime;

            this.OperatorCanDO = true;
            this.CameraNo = recordVideo.CameraNumber;
            this.Port = recordVideo.CommPort;
            // GetTempFileName creates an empty file on disk, and appending ".img" names a second
            // path; only the ".img" path is deleted later, so the created temp file stays behind.
            this.VideoFileName = System.IO.Path.GetTempFileName() + ".img";
            this.Mode = mode;
            this.IPAddress = recordVideo.IPAddress;

            string ipAddressValue = recordVideo.IPAddress;
            // The positional '?' markers pair in order with the IP address and false in the
            // argument array, so the filter text and the array must change together.
            string filter = "IPAddress = ? AND Template = ?";

            try
            {
                // A DataServiceException leaves serverObject null, and then the whole load below
                // is skipped without any message.
                this.serverObject = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.VideoServer), filter, new object[] { ipAddressValue, false }) as LanneDex.NextGen.Common.SecurityObjects.VideoServer;
            }
            catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException)
            {
            }

            if (this.serverObject != null)
            {
                string domain = this.serverObject.Domain;
                string userID = this.serverObject.UserID;
                string password = this.serverObject.DecodedPassword;
                // Builds the credential as backslash, domain, backslash, user ID, backslash,
                // password; Connect receives it unchanged, so this layout has to match what the
                // remote control expects.
                string authString = "\\" + domain + "\\" + userID + "\\" + password;
                this.AuthString = authString;

                int serverTimezoneID = this.serverObject.TimeZoneID;
                LanneDex.CrossFire.Common.Core.ObjectKey serverTimeZoneKey = this.serverObject.TimeZoneKey; 
                
                LanneDex.CrossFire.Common.Objects.TimeZone timeZoneObject = null;
                try
                {
                    timeZoneObject = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(this.serverObject.TimeZoneKey, false) as LanneDex.CrossFire.Common.Objects.TimeZone;
                }
                catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException)
                {
                }

                DateTime startNewRequest = recordVideo.StartDateTime;
                DateTime stopNewRequest = recordVideo.EndDateTime;

                if (timeZoneObject != null)
                {
                    string windowsTimezoneName = timeZoneObject.StandardName;
                    TimeSpan difference = new TimeSpan(0, 0, 0);
                    // FindSystemTimeZoneById throws TimeZoneNotFoundException for an unknown id
                    // instead of returning null; that exception leaves identified null, so the
                    // null check below sees a missing zone.
                    System.TimeZoneInfo identified = null;
                    try
                    {
                        identified = System.TimeZoneInfo.FindSystemTimeZoneById(timeZoneObject.StandardName);
                    }
                    catch (System.TimeZoneNotFoundException)
                    {
                    }

                    if (identified != null)
                    {
                        DateTime currentTime = System.DateTime.Now;
                        // Offsets are taken at the current moment, not at the clip's times, so a
                        // clip from the other side of a daylight-saving change is shifted by
                        // today's difference. Example: recorder at UTC+1 and client at UTC+0 gives
                        // a difference of one hour.
                        TimeSpan zoneOffset = identified.GetUtcOffset(currentTime);  // UTC offset of the selected time zone
                        TimeSpan localOffset = System.TimeZone.CurrentTimeZone.GetUtcOffset(currentTime); // UTC offset of the client computer time zone
                        difference = zoneOffset.Subtract(localOffset);  // Time difference between the two time zones
                    }

                    // A zero difference keeps the requested times as they are, so no conversion
                    // runs when recorder and client share an offset right now.
                    if (difference.Ticks == 0)
                    {
                        startNewRequest = recordVideo.StartDateTime;
                        stopNewRequest = recordVideo.EndDateTime;
                    }
                    else   // Time difference is larger than specified by daylight saving etc., so convert times
                    {
                        try
                        {
                            // Do the actual time conversion
                            startNewRequest = System.TimeZoneInfo.ConvertTime(recordVideo.StartDateTime, identified);
                            // ConvertTime moves the local times into the recorder's zone; if
                            // either call throws ArgumentException, any value already assigned
                            // stays, so the start can be converted while the stop is not.
                            stopNewRequest = System.TimeZoneInfo.ConvertTime(recordVideo.EndDateTime, identified);
                        }
                        catch (ArgumentException)
                        {
                        }
                    }

                    timeZoneObject.Dispose();
                }

                // The stored times are the converted ones, so GetVideoInfo, the AVI file name and
                // the About box all show the recorder-zone times, not the ones the caller passed.
                this.StartDataTime = startNewRequest;
                this.StopDataTime = stopNewRequest;
                // Retrieval happens first; the player is made visible and started right after it,
                // whether or not the clip has arrived yet.
                this.GetVideoInfo();
                this.exportProgressBar.Visible = false;
                this.toolStripMessage.Visible = false;

                lock (this.axVelnerioPlayerUILock)
                {
                this.axVelnerioPlayerUI.EnableControls = 1;
                this.axVelnerioPlayerUI.Visible = true;
                this.axVelnerioPlayerUI.ShowOverlay = 1;
                // An overlay position of 3 puts the overlay at the bottom.
                this.axVelnerioPlayerUI.OverlayPosition = 3; // Show overlay at the bottom
                    
                    this.axVelnerioPlayerUI.Play();
                    
                    this.axVelnerioPlayerUI.ShowImageTools();
                }

                // Disposing the server object here happens while the field still refers to it; the
                // e-mail handler can later hand this disposed object to the e-mail form.
                this.serverObject.Dispose();
            }
        }
        
        /// <summary>
        /// Load video control when form is loaded
        /// </summary>
        /// <param name="sender">Object that invoked this function</param>
        /// <param name="e">EventArgs</param>
        private void VideoPlayerControl_Load(object sender, EventArgs e)
        {
            this.toolStripMessage.Visible = true;
            this.exportProgressBar.Visible = true;
            
            lock (this.axVelnerioPlayerUILock)
            {
                this.axVelnerioPlayerUI.Visible = false;
                this.axVelnerioPlayerUI.EnableFullScreenControl = 0;
            }

            // An empty GUID means the clip is not linked to a stored record, so a fresh GUID is
            // made and the live button stays disabled; only a preset GUID enables it.
            if (System.Guid.Empty == this._currentGUID)
            {
                this._currentGUID = Guid.NewGuid();
                this.toolStripButtonLive.Enabled = false; 
            }
            else
            {
                this.toolStripButtonLive.Enabled = true;
            }

            // Runs retrieval with whatever properties are set at load time; LoadRecording runs it
            // a second time once the server and times are known.
            this.GetVideoInfo();
        }
        
        /// <summary>
        /// Closes this instance.
        /// </summary>
        private void Close()
        {
        }
        
        /// <summary>
        /// Takes the appropriate action when the CCTV form window is resized
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Picks the largest predefined size whose height is still below the panel height, with
            // the first entry as the floor. Example: a 600-pixel panel gives 320x292, since 532 <
            // 600 but the loop stops at no entry above it; a 300-pixel panel also gives 320x292.
            Size predefinedSize = VideoPlayerControl._PredefinedSize[0];
            for (int i = 0; i < VideoPlayerControl._PredefinedSize.Length; i++)
            {
                if (VideoPlayerControl._PredefinedSize[i].Height >= this.panelMain.Height)
                {
                    break;
                }
                
                predefinedSize = VideoPlayerControl._PredefinedSize[i];
            }

            lock (this.axVelnerioPlayerUILock)
            {
            this.axVelnerioPlayerUI.Size = predefinedSize;
        }
        }
        
        /// <summary>
        /// Gets the video information by calling AxVELNERIORemote
        /// </summary>
        private void GetVideoInfo()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                try 
                {
                    // The old file is removed first so a stale clip is never played if the new
                    // download fails; a locked file shows a retry-later message and stops
                    // retrieval.
                    if (System.IO.File.Exists(this._videoFileName))
                {
                        System.IO.File.Delete(this._videoFileName); 
                    }
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show(CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.RetrieveVideoLater, CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.RetrieveVideo, MessageBoxButtons.OK, MessageBoxIcon.Information); 
                    this.Close();
                    return; 
                }
            
                try
                {
                    lock (this.axVELNERIORemoteLock)
                    {
                        // A session ID of zero or less means the connection failed; the early
                        // return skips the save and e-mail button updates, though the finally
                        // block still resets the cursor.
                        this._sessionID = this.axVELNERIORemoteAx.Connect(this._ipAddress, this._port, this._authString);
                        if (this._sessionID <= 0)
                        {
                            return;
                        }
                
                        // Mode 1 asks for a plain video clip with a short camera number; any other
                        // mode asks for media streams with the full int camera number and two zero
                        // arguments.
                        if (1 == this._mode)
                        {
                            this.axVELNERIORemoteAx.GetVideo(this._sessionID, (short)this._cameraNo, this._startDateTime, this._stopDateTime, this._videoFileName);
                        }
                        else
                        {
                            this.axVELNERIORemoteAx.GetMediaStreams(this._sessionID, this._cameraNo, 0, 0, this._startDateTime, this._stopDateTime, this._videoFileName); 
                        }
                    }
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }

                // Saving follows the operator right in every mode.
                this.saveVideoButton.Enabled = this._operatorCanDO;

                this.emailVideoButton.Enabled = this._operatorCanDO;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Takes the appropriate action when the video form window is closed
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            try
            {
                // Deletes the downloaded clip when the window handle goes away; locked or denied
                // files are left in place without a message.
                if (System.IO.File.Exists(this._videoFileName))
                {
                    System.IO.File.Delete(this._videoFileName);
                }
            }
            catch (System.UnauthorizedAccessException)
            {
            }
            catch (System.IO.IOException)
            {
            }
        }

        /// <summary>
        /// Monitor video export process
        /// </summary>
        /// <param name="Msg">Message id</param>
        /// <param name="Data1">Additional info</param>
        /// <param name="Data2">Additional info</param>
        private void velnerioAVIExport_ProcessEvent(short Msg, int Data1, int Data2)
        {
            try
            {
                // Message 1 hides the progress bar and re-enables saving; every message, including
                // 1, then moves the bar to Data1.
                if (Msg == 1)
                {
                    SetStatusCallback progressBarStatusCallBack = new SetStatusCallback(this.SetProgressBarVisible);
                    // The export control can raise this event off the UI thread, so every control
                    // update goes through Invoke.
                    this.Invoke(progressBarStatusCallBack, new object[] { false });
                
                    SetStatusCallback pButtonSave_Callback = new SetStatusCallback(this.SetSaveVideoButtonEnabled);
                    this.Invoke(pButtonSave_Callback, new object[] { true });
                }
               
                SetValueCallback pProgressBar = new SetValueCallback(this.SetProgressBarValue);
                this.Invoke(pProgressBar, new object[] { Data1 });
            }
            catch (ObjectDisposedException)
            {
                SetStatusCallback pButtonSave_Callback = new SetStatusCallback(this.SetSaveVideoButtonEnabled);
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(pButtonSave_Callback, new object[] { true });
                }
            
                lock (this.velnerioAVIExportLock)
                {
                    if (this.velnerioAVIExport != null)
                    {
                        this.velnerioAVIExport.Cancel();
                    }
                }
            }
            catch (System.InvalidOperationException)
            {
                SetStatusCallback pButtonSaveCallback = new SetStatusCallback(this.SetSaveVideoButtonEnabled);
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(pButtonSaveCallback, new object[] { true });
                }

                lock (this.velnerioAVIExportLock)
                {
                    if (this.velnerioAVIExport != null)
                    {
                        this.velnerioAVIExport.Cancel();
                    }
                }
            }
        }
        
        /// <summary>
        /// Closes the form.  Called by the forms delegate.
        /// </summary>
        private void CloseForm()
        {
            this.Close();
        }
        
        /// <summary>
        /// Takes the appropriate action when onite is trigger
        /// </summary>
        /// <param name="sender">Object that invoked this function</param>
        /// <param name="e">AxINTELLEXAPILib._INTLXRemoteEvents_OnGetVideoEventEvent</param>
        private void axVELNERIORemoteAx_OnGetVideoEvent(object sender, AxINTELLEXAPILib._INTLXRemoteEvents_OnGetVideoEventEvent e)
        {
            // On completion, lData1 of zero means no data was fetched and the operator is told to
            // retry later; any other value shows the player.
            if (INTELLEXAPILib.eVideoReason.eVideoComplete == e.eReason)
            {
                if (e.lData1 == 0)
                {
                    MessageBox.Show(CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.RetrieveVideoLater, CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.RetrieveVideo, MessageBoxButtons.OK, MessageBoxIcon.Information); 
                }
                else
                {
                axVelnerioPlayerUIDisplay();
                }
            }
            else if (INTELLEXAPILib.eVideoReason.eVideoProgress == e.eReason)
            {
                // Maximum is set before Value, so a value above the old maximum is accepted.
                this.exportProgressBar.Maximum = e.lData2;
                this.exportProgressBar.Value = e.lData1;
            }
            else if (INTELLEXAPILib.eVideoReason.eVideoError == e.eReason)
            {
                MessageBox.Show(CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.RetrieveVideoLater, CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.RetrieveVideo, MessageBoxButtons.OK, MessageBoxIcon.Information); 
            }
        }

        /// <summary>
        /// Set export process progress bar values
        /// </summary>
        /// <param name="value">Progress percentage value value</param>
        private void SetProgressBarValue(int value)
        {
            this.exportProgressBar.Value = value;
        }

        /// <summary>
        /// Show or hide export process progress bar
        /// </summary>
        /// <param name="value">Visibility level</param>
        private void SetProgressBarVisible(bool value)
        {
            this.exportProgressBar.Visible = value;
        }
        
        /// <summary>
        /// Set button save enabled value.
        /// </summary>
        /// <param name="value">Button save enabled value</param>
        private void SetSaveVideoButtonEnabled(bool value)
        {
            this.saveVideoButton.Enabled = value;
        }
        
        /// <summary>
        /// Open new video control E-mail form
        /// </summary>
        /// <param name="sender">Object that invoked this function</param>
        /// <param name="e">EventArgs</param>
        private void emailVideoButton_Click(object sender, EventArgs e)
        {
            try
        {
                lock (this.axVelnerioPlayerUILock)
                {
                    // Playback is stopped before export so the player does not hold the clip file;
                    // a COM failure here cancels the whole e-mail action.
                    this.axVelnerioPlayerUI.Stop(); 
                }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                return; 
            }

            using (LanneDex.CrossFire.Client.VideoClientComponents.VideoEmailForm form = new LanneDex.CrossFire.Client.VideoClientComponents.VideoEmailForm())
            {
                string fName = this.CreateAVIFilename();
                try 
                {
                    if (System.IO.File.Exists(fName))
                    {
                    System.IO.File.Delete(fName); 
                    }
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show(CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.DeleteFileError, CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.FileIO, MessageBoxButtons.OK, MessageBoxIcon.Information); 
                }

                // A negative frame count would make an invalid Maximum, so it is clamped to zero.
                if (0 > this.numFrame)
                {
                    this.exportProgressBar.Maximum = 0;
                }
                else
                {
                    this.exportProgressBar.Maximum = this.numFrame;
                }

                this.exportProgressBar.Value = 0;
                this.exportProgressBar.Visible = true;

                try 
                {
                // Lets the progress bar paint before the blocking export call.
                Application.DoEvents(); 

                    // Short clips under 300 frames get a callback rate of 5 so progress still
                    // moves visibly; export is skipped entirely when the export object is null.
                    if (this.numFrame < 300 && this.velnerioAVIExport != null)
                {
                        lock (this.velnerioAVIExportLock)
                        {
                            this.velnerioAVIExport.CallbackRate = 5;
                        }
                    }

                    if (this.velnerioAVIExport != null)
                    {
                        lock (this.velnerioAVIExportLock)
                        {
                            this.velnerioAVIExport.SetOverlayPos(0);
                            this.velnerioAVIExport.ExportFile(this._videoFileName, fName);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    return; 
                }
            
                form.VideoFileName = fName;
                // The e-mail form is given the camera object when one is set, otherwise the server
                // object.
                if (this.cameraObject == null)
                {
                    form.DataObject = this.serverObject;
                }
                else
                {
                    form.DataObject = this.cameraObject;
                }

                form.ShowDialog();
                
                try 
                {
                    lock (this.axVelnerioPlayerUILock)
                    {
                        // Playback resumes after the e-mail dialog closes; a COM failure here is
                        // ignored.
                        this.axVelnerioPlayerUI.Play(); 
                }
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }
            }
        }
        
        /// <summary>
        /// Create an avi file name
        /// </summary>
        /// <returns>A Avi file name</returns>
        private string CreateAVIFilename()
        {
            string strReturnFileName = string.Empty;
            
            // Dots in the IP address become underscores so the address is valid in a file name.
            string sTemp = _ipAddress.Replace('.', '_');
            // Builds a sortable stamp yyyyMMdd_HHmmss. Example: 2 March 2020 at 09:05:07 gives
            // "20200302_090507".
            string sDate = _startDateTime.Year.ToString("0000") + _startDateTime.Month.ToString("00") + _startDateTime.Day.ToString("00") + "_" + _startDateTime.Hour.ToString("00") + _startDateTime.Minute.ToString("00") + _startDateTime.Second.ToString("00");
          
            string currentDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            currentDirectory = currentDirectory + "\\Temp"; 
            
            // Uses a Temp folder beside the assembly when it exists, otherwise the assembly folder
            // itself.
            if (false == System.IO.Directory.Exists(currentDirectory))
            {
                currentDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            }

            return (currentDirectory + "\\" + sTemp + "_" + Convert.ToString(this._cameraNo) + "_" + sDate + ".avi");
        }
        
        /// <summary>
        /// Event handle when click on connect button.
        /// </summary>
        /// <param name="sender">Object that invoked this function</param>
        /// <param name="e">EventArgs</param>
        private void toolStripButtonLive_Click(object sender, EventArgs e)
        {
            LanneDex.CrossFire.Client.Core.IClientComponent cameraManager = LanneDex.CrossFire.Client.Core.ClientComponentsManager.GetComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.VideoCamera));
            if (cameraManager == null)
            {
                return;
            }

            // Finds the camera by recorder IP and camera number; no match, a lookup error or a
            // missing camera manager ends the click silently.
            string filter = "IPAddress = ? AND Number = ?";
            LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject cameraObject;
            try
        {
                cameraObject = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.VideoCamera), filter, new object[] { this._ipAddress, this._cameraNo }, false) as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject;
            }
            catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException)
            {
                return; 
            }

            if (cameraObject == null)
            {
                return;
            }

            System.EventArgs viewArgs = new System.EventArgs();
            try
            {
                // The camera is added to the manager's data objects before the popup verb runs, so
                // the live view opens on that camera.
                cameraManager.DataObjects.Add(cameraObject);
                cameraManager.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", viewArgs);
            }
            catch (ArgumentException)
        {
        }
        }
        
        /// <summary>
        /// Event handle when click on about button.
        /// </summary>
        /// <param name="sender">Object that invoked this function</param>
        /// <param name="e">EventArgs</param>
        private void toolStripButtonAbout_Click(object sender, EventArgs e)
        {
            lock (this.axVelnerioPlayerUILock)
            {
                this.axVelnerioPlayerUI.Stop();
            }

            using (LanneDex.NextGen.Client.ClientComponents.VideoCommon.RecordedVideoAboutBoxForm aboutBoxForm = new LanneDex.NextGen.Client.ClientComponents.VideoCommon.RecordedVideoAboutBoxForm())
            {
                aboutBoxForm.Vendor = this._vendor;
                aboutBoxForm.IPAddress = this._ipAddress;
                // Shows _cameraNoString, which stays empty because nothing here assigns it.
                aboutBoxForm.Camera = this._cameraNoString;
                aboutBoxForm.Port = Convert.ToString(this._port);
                aboutBoxForm.RequestedStart = this._startDateTime.ToLongDateString() +
                                              " " + this._startDateTime.ToLongTimeString();
                aboutBoxForm.RequestedStop = this._stopDateTime.ToLongDateString() +
                                             " " + this._stopDateTime.ToLongTimeString();

                aboutBoxForm.ShowDialog();
            }
        }
        
        /// <summary>
        /// Formats the specified string and writes the message and a line terminator 
        /// to the trace listeners in the Listeners collection if the specified switch
        /// is set to TraceLevel.Info, TraceLevel.Warning, TraceLevel.Error, TraceLevel.Verbose  level or higher.
        /// Refer to System.Diagnostics.Trace.TraceSwitch for an explanation of switch levels.
        /// </summary>
        /// <param name="level">One of the TraceLevel values.</param>
        /// <param name="format">A composite format string.</param>
        /// <param name="args">An System.Object array containing zero or more objects to format.</param>
        private static void XFFormattedTrace(System.Diagnostics.TraceLevel level, string format, params object[] args)
        {
            // Only the four named levels can trace; TraceLevel.Off and any other value fall to the
            // default branch and nothing is written.
            bool doTrace = false;
            switch (level)
            {
                case System.Diagnostics.TraceLevel.Info:
                    doTrace = VideoPlayerControl._traceSwitch.TraceInfo;
                    break;
                case System.Diagnostics.TraceLevel.Warning:
                    doTrace = VideoPlayerControl._traceSwitch.TraceWarning;
                    break;
                case System.Diagnostics.TraceLevel.Error:
                    doTrace = VideoPlayerControl._traceSwitch.TraceError;
                    break;
                case System.Diagnostics.TraceLevel.Verbose:
                    doTrace = VideoPlayerControl._traceSwitch.TraceVerbose;
                    break;
                default:  // Nothing
                    break;
            }

            if (doTrace)
            {
                // Formats with the invariant culture so the trace text does not vary with the
                // client's locale.
                System.Diagnostics.Trace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args));
            }
        } 

        /// <summary>
        /// Writes a single string and a line terminator to the trace listeners
        /// in the Listeners collection if the specified switch is set to TraceLevel.Info, 
        /// TraceLevel.Warning, TraceLevel.Error or TraceLevel.Verbose level or higher.
        /// Refer to System.Diagnostics.Trace.TraceSwitch for an explanation of switch levels.
        /// </summary>
        /// <param name="level">One of the TraceLevel values.</param>
        /// <param name="source">One or more objects whose ToString method is to be called.</param>
        private static void XFTrace(System.Diagnostics.TraceLevel level, params object[] source)
        {
            bool doTrace = false;
            switch (level)
            {
                case System.Diagnostics.TraceLevel.Info:
                    doTrace = VideoPlayerControl._traceSwitch.TraceInfo;
                    break;
                case System.Diagnostics.TraceLevel.Warning:
                    doTrace = VideoPlayerControl._traceSwitch.TraceWarning;
                    break;
                case System.Diagnostics.TraceLevel.Error:
                    doTrace = VideoPlayerControl._traceSwitch.TraceError;
                    break;
                case System.Diagnostics.TraceLevel.Verbose:
                    doTrace = VideoPlayerControl._traceSwitch.TraceVerbose;
                    break;
                default:  // Nothing
                    break;
            }

            if (doTrace)
            {
                System.Text.StringBuilder messageBuilder = new System.Text.StringBuilder();
                foreach (Object sourceMember in source)
                {
                    // A null entry in the source array throws NullReferenceException here.
                    messageBuilder.Append(sourceMember.ToString());
                }
                
                System.Diagnostics.Trace.WriteLine(messageBuilder.ToString());
            }
        } 
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // ActiveX hosts are disposed only when disposing and components are both set; each is
            // nulled under its lock so other locked code sees the cleared field.
            if (disposing && this.components != null)
            {
                this.components.Dispose();

                if (this.axVELNERIORemoteAx != null)
                {
                    lock (this.axVELNERIORemoteLock)
                    {
                        this.axVELNERIORemoteAx.Dispose();
                        this.axVELNERIORemoteAx = null;
                    }
                }

                lock (this.axVelnerioPlayerUILock)
                {
                    if (this.axVelnerioPlayerUI != null)
                    {
                        this.axVelnerioPlayerUI.Dispose();
                        this.axVelnerioPlayerUI = null;
                    }
                }

                lock (this.velnerioAVIExportLock)
                {
                    if (this.velnerioAVIExport != null)
                    {
                        // The export and media info COM objects are only dropped, not released;
                        // their lifetime then rests on the runtime.
                        this.velnerioAVIExport = null;
                    }
                }

                lock (this.mediaInfoLock)
                {
                    if (this.mediaInfo != null)
                    {
                        this.mediaInfo = null;
                    }
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoPlayerControl));
            this.videoPlayerToolStrip = new System.Windows.Forms.ToolStrip();
            this.saveVideoButton = new System.Windows.Forms.ToolStripButton();
            this.emailVideoButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLive = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAbout = new System.Windows.Forms.ToolStripButton();
            this.exportProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripMessage = new System.Windows.Forms.ToolStripLabel();
            this.videoPlayerToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.videoPlayerHelpProvider = new System.Windows.Forms.HelpProvider();
            this.axVelnerioPlayerUI = new AxRalneZo.AxVelnerioPlayerUI();
            this.panelMain = new System.Windows.Forms.Panel();
            this.axVELNERIORemoteAx = new AxINTELLEXAPILib.AxVELNERIORemoteAx();
            this.videoPlayerToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.axVelnerioPlayerUI).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.axVELNERIORemoteAx).BeginInit();
            this.SuspendLayout();

            // videoPlayerToolStrip
            this.videoPlayerToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.videoPlayerToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.saveVideoButton,
                this.emailVideoButton,
                this.toolStripButtonLive,
                this.toolStripButtonAbout,
                this.exportProgressBar,
                this.toolStripMessage
            });
            resources.ApplyResources(this.videoPlayerToolStrip, "videoPlayerToolStrip");
            this.videoPlayerToolStrip.Name = "videoPlayerToolStrip";
            this.videoPlayerHelpProvider.SetShowHelp(this.videoPlayerToolStrip, (bool)resources.GetObject("videoPlayerToolStrip.ShowHelp"));

            // saveVideoButton
            this.saveVideoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.saveVideoButton, "saveVideoButton");
            this.saveVideoButton.Name = "saveVideoButton";
            this.saveVideoButton.Click += new System.EventHandler(this.saveVideoButton_Click);

            // emailVideoButton
            this.emailVideoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.emailVideoButton, "emailVideoButton");
            this.emailVideoButton.Name = "emailVideoButton";
            this.emailVideoButton.Click += new System.EventHandler(this.emailVideoButton_Click);

            // toolStripButtonLive
            this.toolStripButtonLive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonLive, "toolStripButtonLive");
            this.toolStripButtonLive.Name = "toolStripButtonLive";
            this.toolStripButtonLive.Click += new System.EventHandler(this.toolStripButtonLive_Click);

            // toolStripButtonAbout
            this.toolStripButtonAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonAbout, "toolStripButtonAbout");
            this.toolStripButtonAbout.Name = "toolStripButtonAbout";
            this.toolStripButtonAbout.Click += new System.EventHandler(this.toolStripButtonAbout_Click);

            // exportProgressBar
            resources.ApplyResources(this.exportProgressBar, "exportProgressBar");
            this.exportProgressBar.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.exportProgressBar.Name = "exportProgressBar";

            // toolStripMessage
            resources.ApplyResources(this.toolStripMessage, "toolStripMessage");
            this.toolStripMessage.ForeColor = System.Drawing.Color.Red;
            this.toolStripMessage.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripMessage.Name = "toolStripMessage";

            // axVelnerioPlayerUI
            resources.ApplyResources(this.axVelnerioPlayerUI, "axVelnerioPlayerUI");
            this.axVelnerioPlayerUI.Name = "axVelnerioPlayerUI";
            this.axVelnerioPlayerUI.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("axVelnerioPlayerUI.OcxState");
            this.videoPlayerHelpProvider.SetShowHelp(this.axVelnerioPlayerUI, (bool)resources.GetObject("axVelnerioPlayerUI.ShowHelp"));

            // panelMain
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Controls.Add(this.axVELNERIORemoteAx);
            this.panelMain.Controls.Add(this.axVelnerioPlayerUI);
            this.panelMain.Name = "panelMain";
            this.videoPlayerHelpProvider.SetShowHelp(this.panelMain, (bool)resources.GetObject("panelMain.ShowHelp"));

            // axVELNERIORemoteAx
            resources.ApplyResources(this.axVELNERIORemoteAx, "axVELNERIORemoteAx");
            this.axVELNERIORemoteAx.Name = "axVELNERIORemoteAx";
            this.axVELNERIORemoteAx.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("axVELNERIORemoteAx.OcxState");
            this.axVELNERIORemoteAx.OnGetVideoEvent += new AxINTELLEXAPILib._INTLXRemoteEvents_OnGetVideoEventEventHandler(this.axVELNERIORemoteAx_OnGetVideoEvent);

            // VideoPlayerControl
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.videoPlayerToolStrip);
            this.Name = "VideoPlayerControl";
            this.videoPlayerHelpProvider.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            this.videoPlayerToolStrip.ResumeLayout(false);
            this.videoPlayerToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.axVelnerioPlayerUI).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.axVELNERIORemoteAx).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shows the downloaded clip once the recorder reports it complete: the progress message and
        /// bar are hidden and the player made visible, with its controls and the overlay at the
        /// bottom, and started.
        /// </summary>
        private void axVelnerioPlayerUIDisplay()
        {
            this.exportProgressBar.Visible = false;
            this.toolStripMessage.Visible = false;
            lock (this.axVelnerioPlayerUILock)
            {
                this.axVelnerioPlayerUI.EnableControls = 1;
                this.axVelnerioPlayerUI.Visible = true;
                this.axVelnerioPlayerUI.ShowOverlay = 1;
                this.axVelnerioPlayerUI.OverlayPosition = 3;
                this.axVelnerioPlayerUI.Play();
            }
        }

        /// <summary>
        /// Saves the clip as an AVI file the operator names, exported from the downloaded clip as the
        /// e-mail button exports it; playback stops for the export and starts again after it.
        /// </summary>
        private void saveVideoButton_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.AviImageFiles + "|" + CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.AllFiles;
                dialog.FileName = System.IO.Path.GetFileName(this.CreateAVIFilename());
                if (dialog.ShowDialog(this) != DialogResult.OK || this.velnerioAVIExport == null)
                {
                    return;
                }

                try
                {
                    lock (this.axVelnerioPlayerUILock)
                    {
                        this.axVelnerioPlayerUI.Stop();
                    }

                    lock (this.velnerioAVIExportLock)
                    {
                        this.velnerioAVIExport.SetOverlayPos(0);
                        this.velnerioAVIExport.ExportFile(this._videoFileName, dialog.FileName);
                    }

                    lock (this.axVelnerioPlayerUILock)
                    {
                        this.axVelnerioPlayerUI.Play();
                    }
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                }
            }
        }
    }
}
