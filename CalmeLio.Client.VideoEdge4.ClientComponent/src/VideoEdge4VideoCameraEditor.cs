/*
 * Hosts a media renderer inside the camera editor and plays live video for the camera being
 * edited. The constructor wires Load and number changes; Load creates the renderer, whose Created
 * event copies connection settings from the camera's video server into fields, sets a one-pane
 * layout and overlays, then starts video. StartLiveVideo builds an nvr or wnvr URI from those
 * fields and the number box, stopping any current stream before rendering the new one. Changing
 * the number looks up the matching camera, updates the type combo and overlays, and restarts
 * video. Saving copies the server IP onto the camera and cancels the save on a duplicate number.
 */
using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.UserControls;
using CalmeLio.Client.VideoEdge4.ClientComponent.Properties;
using CalmeLio.Common.VideoEdge4.Objects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Interop;

namespace CalmeLio.Client.VideoEdge4.ClientComponent
{
    /// <summary>
    /// The number box, type combo, tab page, error provider and help provider used here are
    /// inherited from VideoCameraEditControl, since this class declares none of them.
    /// </summary>
    public class VideoEdge4VideoCameraEditor : VideoCameraEditControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Initializes a new instance of the VideoEdge4VideoCameraEditor class.
        /// </summary>
        public VideoEdge4VideoCameraEditor()
        {
            // Runs first so elementHost1 exists before the Load handler assigns the renderer to
            // it.
            InitializeComponent();

            // Subscribe to the objects Load event.
            this.Load += new System.EventHandler(this.VideoEdge4VideoCameraEditor_Load);

            // Subscribe to the events.
            this.numberNUpDn.ValueChanged += new System.EventHandler(this.numberNUpDn_ValueChanged);
            this.cameraTypeCboBox.SelectedIndexChanged += new System.EventHandler(this.cameraTypeCboBox_SelectedIndexChanged);
        }

        protected override List<string> ValidAlarms
        {
            get
            {
                // A new list is built on each read, so callers can change it without affecting
                // later reads.
                return new List<string>() { "VideoCameraAlarm", "Videoloss", "DryContact", "UserAlarm" };
            }
        }

        /// <summary>
        /// Subscribed to the CameraTypes Combo box's SelectedIndexChanged. 
        /// </summary>
        private void cameraTypeCboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

       
        /// <summary>
        /// Subscribed to the numberNUpDn ValueChanged. Look up the camera with the edited number and play it.
        /// </summary>
        private void numberNUpDn_ValueChanged(object sender, EventArgs e)
        { 
            // The two ? markers are bound in order to the parameters array below.
            string whereClause = "ServerID = ? and Number = ?";
             // The numeric box holds a decimal, so it is cast to int to match the Number column.
             object[] parameters = new object[] { (this.DataObject as VideoCamera).ServerID, (int)this.numberNUpDn.Value };

           // When no camera matches, FindObject yields null here and the type combo and overlays
           // keep their current values.
           VideoCamera newCam  = ClientServerConnection.Instance.FindObject(typeof(VideoCamera), whereClause, parameters) as VideoCamera;
            if (newCam != null)
            {
                VideoEdge4ClientTrace.WriteLine(newCam.Name + " number changed");
                VideoCameraType type = newCam.CameraType;
                // Fixed selects index 0; every other camera type selects index 1.
                if (type == VideoCameraType.Fixed)
                    this.cameraTypeCboBox.SelectedIndex = 0;
                else
                    this.cameraTypeCboBox.SelectedIndex = 1;

                // Skips overlays when the event fires before Load has created the renderer.
                if (this.mediaControl != null)
                {
                    OverlayOptions options = GetOverlayDisplaySettingsByType(type);
                    this.mediaControl.SetOverlayProperties(options);
                }
            }

            // Runs even when no camera matched, because the URI takes the number straight from the
            // numeric box.
            StartLiveVideo();
        }
    /// <summary>
    /// Subscribed to the Camera Editor's Load event. Make mediaControl with a layout of 1x1 pane. 
    /// Load the camera saved at the server.
    /// </summary>
    private void VideoEdge4VideoCameraEditor_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Created on Load, not in the constructor; the rest of the setup waits for the
                // renderer's Created event.
                this.mediaControl = new MediaRendererV2();

                //Subscribe to the mediaControl's creation
                this.mediaControl.Created += new System.EventHandler<MediaManagerEventArgs>(this.mediaControl_OnCreated);
               

                //Set the media Control as the child of ElemenetHost
                this.elementHost1.Child = this.mediaControl;
            }
            catch (Exception exception)
            {
                // A failure is logged to the Windows event log and swallowed, leaving mediaControl
                // null or unhosted, so StartLiveVideo's null check then skips playback.
                System.Diagnostics.EventLog.WriteEntry("CC9000_VideoEdge4_Client",
                    exception.ToString(), System.Diagnostics.EventLogEntryType.Error);
            }
            
        }

        /// <summary>
        /// Subscribed to the mediaControl's Created event. Load the server info. Set the inital layout and overlay settings.
        /// Start LiveVideo
        /// </summary>
        private void mediaControl_OnCreated(object sender, CalraNia.Sdk.ControlsLib.Common.MediaManagerEventArgs e)
        {
           
            VideoCamera viewedCamera = this.DataObject as VideoCamera;

            // Looks the server up by the camera's ServerID.
            VideoEdge4VideoServer videoServer = ClientServerConnection.Instance.FindObject(typeof(VideoEdge4VideoServer),
                viewedCamera.ServerID) as VideoEdge4VideoServer;
                            
            //Initalize To Defaults
            if (videoServer != null)
            {
                // These fields feed BuildVideoEdgeNvrUri; if the server is not found they keep
                // their empty or zero defaults and the URI gets placeholders.
                this.videoServerAddress = videoServer.IPAddress;
                this.userName = videoServer.UserID;
                this.password = videoServer.DecodedPassword;
                this.mediaPort = videoServer.LivePort;
                this.adminPort = videoServer.RemotePort;

                this.isSecureConnection = videoServer.IsSecureConnection;
                this.isVPNmode = videoServer.IsWanMode;
            }

            //A single camera on a layout
            this.mediaControl.SetPaneLayout("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"1x1\" Rows=\"1\" Columns=\"1\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /></Layout>");


            if (viewedCamera != null)
            {
                //change the value so it gets Save to the array.
                viewedCamera.CameraType = viewedCamera.CameraType;

                // Shows the current type as the combo's text for both new and saved cameras.
                this.cameraTypeCboBox.SelectedText = viewedCamera.CameraType.ToString();
            }

            // Saved cameras lock the type; Saving re-enables the combo only for Save As.
            if (viewedCamera.State != ObjectState.New)
            {
                // Disable changing the camera type
                this.cameraTypeCboBox.Enabled = false;
            }

            // Overlays depend on type, so an Audio camera also gets the audio image.
            OverlayOptions options = GetOverlayDisplaySettingsByType(viewedCamera.CameraType);
            this.mediaControl.SetOverlayProperties(options);

            StartLiveVideo();
        }

        #region IClientComponentControlBuilder Members
        /// <summary>
        /// Get the resource key associated with reference help for the control.
        /// </summary>
        string IClientComponentControlBuilder.HelpKeyWord
        {
            // Both help values come from the assembly's resource strings.
            get { return Resources.VE4CameraEditHelpKeyWord; }
        }

        /// <summary>
        /// Provides a way for the control to load help resources for context sensitive help
        /// </summary>
        string IClientComponentControlBuilder.HelpNameSpace
        {
            get { return Resources.HelpNameSpace; }
        }

        #endregion

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Order matters: the IP is copied, the type combo is re-enabled for Save As, then
        /// non-template cameras are checked for a duplicate number.
        /// </summary>
        void IClientComponentControlEvents.Saving(object sender, SaveObjectEventArgs args)
        {
            IVideoCamera videoCamera = this.DataObject as IVideoCamera;

            // Update IP Address with Server IP Address 
            if ((videoCamera != null) && !videoCamera.Template)
            {
                // The camera's IP always follows its server's IP, overwriting any value typed for
                // the camera.
                videoCamera.IPAddress = this.VideoServer.IPAddress;
            }

            // re-enable save after disabling it
            if (args.SaveOption == SaveOption.SaveAs)
            {
                // Enable changing the camera type so the changed value gets saved
                this.cameraTypeCboBox.Enabled = true;
            }

            // Templates skip the duplicate-number check, just as ValidateCameraData ignores
            // templates it finds.
            if (!videoCamera.Template)
            {
                // Validate the data.
                this.ValidateCameraData(sender, args);

                
                // Leaves Cancel set on args so the caller stops the save.
                if (args.CancelArgs.Cancel)
                    return;
            }
        }

        #endregion
        
            
        /// <summary>
        /// Gets the livevideo url for the camera and starts it.
        /// </summary>
        private void StartLiveVideo()
        {
            // Built before the null check, so the URI is traced even when there is no renderer.
            string url = BuildVideoEdgeNvrUri();

            if (this.mediaControl != null)
            {
                //start the clip
                MediaResultCode result;

                // Index 0 is passed to both stop and render; the 1x1 layout declares only pane Id
                // 0.
                Int32 initResult = 0;

                // Stopping first replaces any stream already playing when the number changes; a
                // failed stop is traced but does not prevent the render.
                result = mediaControl.MediaStreamStop(initResult);
                if (result != MediaResultCode.Success)
                {
                    // The single-argument WriteLine writes only when the trace switch is at
                    // Verbose.
                    VideoEdge4ClientTrace.WriteLine(result.ToString());
                }

                result = mediaControl.MediaStreamRender(initResult, url);
                if (result != MediaResultCode.Success)
                {
                    VideoEdge4ClientTrace.WriteLine(result.ToString());
                }
            }
        }

        /// <summary>
        /// Build the media url for VideoEdge server
        /// </summary>
        /// <returns>The media uri</returns>
        private string BuildVideoEdgeNvrUri()
        {
            string mediaRendererURL = "";

            // VPN mode switches the scheme to wnvr and, further down, adds vpn=1.
            if (false == isVPNmode)
            {
                mediaRendererURL = "nvr://";
            }
            else
            {
                mediaRendererURL = "wnvr://";
            }

            if (false == String.IsNullOrEmpty(this.userName))
            {
                mediaRendererURL += this.userName;
            }
            else
            {
                // Missing values become literal placeholders such as <user>, so the URI shape
                // stays the same.
                mediaRendererURL += "<user>";
            }

            if (false == String.IsNullOrEmpty(this.password))
            {
                mediaRendererURL += ":" + this.password;
            }
            else
            {
                mediaRendererURL += ":<pass>";
            }

            if (false == String.IsNullOrEmpty(this.videoServerAddress))
            {
                mediaRendererURL += "@" + this.videoServerAddress;
            }
            else
            {
                mediaRendererURL += "@<address>";
            }

            // Port 554 adds only a slash, 0 adds the <port> placeholder, and any other value is
            // written explicitly, e.g. 8554 gives :8554/.
            if (mediaPort != 554 && mediaPort != 0)
            {
                mediaRendererURL += ":" + mediaPort + "/";
            }
            else if (mediaPort == 0)
            {
                mediaRendererURL += ":<port>/";
            }
            else
            {
                mediaRendererURL += "/";
            }

            if (false == String.IsNullOrEmpty(this.numberNUpDn.Value.ToString()))
            {
                // The camera number comes from the number box, not the data object, e.g. 3 gives
                // media/3/video/0.
                mediaRendererURL += "media/" + this.numberNUpDn.Value.ToString() + "/video/0";
            }
            else
            {
                mediaRendererURL += "media/<camera>/video/0";
            }

            if (false == this.adminPort.Equals(0))
            {
                // commport always opens the query with ?, so the later flags can be appended with
                // &.
                mediaRendererURL += "?commport=" + this.adminPort;
            }
            else
            {
                mediaRendererURL += "?commport=" + "<commport>";
            }

            if (this.isSecureConnection)
            {
                mediaRendererURL += "&secure=true";
            }
            if (this.isVPNmode)
            {
                mediaRendererURL += "&vpn=1";
            }
            
            // Masks the password before tracing, e.g. :pw@ becomes :****@; the unmasked URI is
            // still returned.
            string loggedURL = String.IsNullOrEmpty(this.password)
                ? mediaRendererURL
                : mediaRendererURL.Replace(":" + this.password + "@", ":****@");
            VideoEdge4ClientTrace.WriteLine("uri is :" + loggedURL);

            return mediaRendererURL;
        }

        private OverlayOptions GetOverlayDisplaySettingsByType(VideoCameraType type)
        {
            // Flags are ORed so Audio adds AudioImage on top of the set every type receives.
            OverlayOptions options = OverlayOptions.None;
            if (type == VideoCameraType.Audio)
            {
                options |= OverlayOptions.AudioImage;
            }

            options |= OverlayOptions.CameraName  
                | OverlayOptions.DigitalZoom
                | OverlayOptions.FrameRate 
                | OverlayOptions.StreamVideoStatus
                | OverlayOptions.RecordAlert
                | OverlayOptions.MotionDetection;

            return options;
        }

        private void ValidateCameraData(object sender, SaveObjectEventArgs args)
        {
            // Uses the number box value rather than the saved Number, so the value about to be
            // saved is checked.
            IVideoCamera videoCamera = this.DataObject as IVideoCamera;
            if (videoCamera != null)
            {
                // Look for a camera with the same Number and VideoServer and that the object IDs don't match
                object[] parameters = new object[] { videoCamera.ServerID, this.numberNUpDn.Value };
                IDataServiceCollection camera = ClientServerConnection.Instance.FindCollection(typeof(VideoCamera),
                    "ServerID = ? and Number = ?", parameters) as IDataServiceCollection;

                // Determine if valid...
                if (camera != null && camera.Count > 0)
                {
                    foreach (DataServiceObject v in camera)
                    {
                        IVideoCamera cam = (IVideoCamera)v;
                        // Templates and the camera being edited are ignored; any other match is a
                        // duplicate.
                        if (!cam.Template && (cam.ObjectID != videoCamera.ObjectID))
                        {
                            // Marks the number box with the duplicate error and cancels on the
                            // first duplicate found.
                            videoCameraErrorProvider.SetError(this.numberNUpDn, Resources.DuplicateNumber);
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Release resource
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Streams are stopped before base disposal; any exception is traced and swallowed, so
            // even a base.Dispose failure is not rethrown.
            try
            {
                if (this.mediaControl != null)
                {
                    this.mediaControl.MediaStreamStop(0);
                    this.mediaControl.AudioStreamStop();
                }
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

        #region Component Designer generated code
        /// <summary>
        /// Connection settings filled in by mediaControl_OnCreated and read by
        /// BuildVideoEdgeNvrUri; until then the ports are 0 and the flags false.
        /// </summary>
        private int mediaPort;
        private MediaRendererV2 mediaControl;
        private int adminPort;
        private bool isSecureConnection;
        private bool isVPNmode;
        
        /// <summary>
        /// Default to be blank
        /// </summary>
        private string videoServerAddress = string.Empty;
        private string userName = string.Empty;
        private string password = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost elementHost1;

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoEdge4VideoCameraEditor));
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            ((System.ComponentModel.ISupportInitialize)(this.videoCameraErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberNUpDn)).BeginInit();
            this.videoCameraTabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // numberLbl
            // 
            resources.ApplyResources(this.numberLbl, "numberLbl");
            // 
            // cameraTypeLbl
            // 
            resources.ApplyResources(this.cameraTypeLbl, "cameraTypeLbl");
            // 
            // numberNUpDn
            // 
            resources.ApplyResources(this.numberNUpDn, "numberNUpDn");
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.elementHost1);
            this.generalTabPage.Controls.SetChildIndex(this.elementHost1, 0);
            this.generalTabPage.Controls.SetChildIndex(this.cameraTypeLbl, 0);
            this.generalTabPage.Controls.SetChildIndex(this.numberLbl, 0);
            this.generalTabPage.Controls.SetChildIndex(this.cameraTypeCboBox, 0);
            this.generalTabPage.Controls.SetChildIndex(this.numberNUpDn, 0);
            // 
            // cameraTypeCboBox
            // 
            resources.ApplyResources(this.cameraTypeCboBox, "cameraTypeCboBox");
            // 
            // elementHost1
            // 
            this.elementHost1.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.elementHost1, "elementHost1");
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // VideoEdge4VideoCameraEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VideoEdge4VideoCameraEditor";
            this.videoCameraHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.videoCameraErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberNUpDn)).EndInit();
            this.videoCameraTabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

       
    }
}
