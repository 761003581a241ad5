namespace LanneDex.NextGen.Client.ClientComponents.Video
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;
    using LanneDex.CrossFire.Common.VideoObjects;

    using System.Text;

    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;

    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// Summary description for VideoCameraPlayerControl.
    /// </summary>
    public class VideoCameraPlayerControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder
    {
        private static TraceSwitch _traceSwitch = new TraceSwitch("VideoCameraPlayerControl", "VideoCameraViewControl Trace Switch");

        /// <summary>
        /// The data object.
        /// </summary>
        private IRecordVideo _dataObject;

        private System.Guid _currentGUID;
        private string _sUserName;
        private string _sPassword;
        private string _sDomain;
        private string _svrIPAddress;
        private string _vendor;
        private int _svrCommPort;
        private string _videoFileName;
        private short _cameraNumber;
        private System.DateTime _startDateTime;
        private System.DateTime _endDateTime;
        private bool _canDoPrivilege;
        private static string _emailExecutorString = "LanneDex.NextGen.Client.ClientComponents.Video.EmailExecutor";

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoCameraPlayerControl"/> class.
        /// </summary>
        public VideoCameraPlayerControl(Guid guid)
        {
            this._currentGUID = guid;
            this.InitializeComponent();
            this.LoadVideoCameraPlayerControl();
        }

        /// <summary>
        /// Gets the help namespace for behind the help button.
        /// </summary>
        /// <value>The help namespace.</value>
        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// Gets the help keyword.
        /// </summary>
        /// <value>The help keyword.</value>
        public string HelpKeyWord
        {
            get
            {
                return "Video.chm::/Video_Camera_Player.htm";
            }
        }

        /// <summary>
        /// Gets the client control form behaviour.
        /// </summary>
        /// <value>The behavior.</value>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                return new ClientComponentFormBehavior
                {
                    Sizable = false,
                    ShowToolBar = false,
                    ShowDefaultControls = false
                };
            }
        }

        /// <summary>
        /// Gets the component binding source.
        /// </summary>
        /// <value>The component binding source.</value>
        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the component error provider.
        /// </summary>
        /// <value>The component error provider.</value>
        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the component help provider.
        /// </summary>
        /// <value>The component help provider.</value>
        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.cameraPlayerHelpProvider;
            }
        }

        /// <summary>
        /// Gets the component tool tip.
        /// </summary>
        /// <value>The component tool tip.</value>
        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get
            {
                return this.cameraPlayerToolTip;
            }
        }

        /// <summary>
        /// Gets or sets the data object.
        /// </summary>
        /// <value>The data object.</value>
        public IDataServiceObject DataObject
        {
            get
            {
                return this._dataObject;
            }

            set
            {
                VideoCameraPlayerControl.XFTrace(TraceLevel.Verbose, "New VideoCamera DataObject Set");
                this._dataObject = value as IRecordVideo;
            }
        }

        #region Database Methods
        /// <summary>
        /// Load VideoCameraView Control with this function
        /// </summary>
        private void LoadVideoCameraPlayerControl()
        {
            RecordVideo recordVideo;
            LanneDex.NextGen.Common.SecurityObjects.VideoServer videoServer;

            string rvCriteria = "GUID = ?";
            string svrCriteria = "IPAddress = ? AND Template = ?";

            //Get the Archived Video object
            try
            {
                recordVideo = ClientServerConnection.Instance.FindObject(typeof(RecordVideo), rvCriteria, new object[] { this._currentGUID }, false) as RecordVideo;
            }
            catch (DataServiceException)
            {
                return;
            }

            if (recordVideo == null)
            {
                return;
            }

            this._svrIPAddress = ((IRecordVideo)recordVideo).IPAddress;
            try
            {
            videoServer = ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjects.VideoServer), svrCriteria, new object[] { this._svrIPAddress, false }) as LanneDex.NextGen.Common.SecurityObjects.VideoServer;
            }
            catch (DataServiceException)
            {
                return;
            }

            if (videoServer == null)
            {
                return;
            }

            this._sDomain = ((LanneDex.CrossFire.Common.VideoObjects.VideoServer)videoServer).Domain;
            this._sUserName = ((LanneDex.CrossFire.Common.VideoObjects.VideoServer)videoServer).UserID;
            this._sPassword = ((LanneDex.CrossFire.Common.VideoObjects.VideoServer)videoServer).DecodedPassword;
            this._svrCommPort = ((IRecordVideo)recordVideo).CommPort;
            if (((LanneDex.CrossFire.Common.VideoObjects.VideoServer)videoServer).VideoProtocol == (int)LanneDex.CrossFire.Common.VideoObjectDefinitions.VideoProtocolType.Intellex)
            {
                this._vendor = CalmeLio.Client.Intellex.ClientComponent.Properties.Resources.VideoVendorNameIntellex;
            }
            else
            {
                this._vendor = string.Empty;
            }
            this._startDateTime = ((IRecordVideo)recordVideo).StartDateTime;
            this._endDateTime = ((IRecordVideo)recordVideo).EndDateTime;

            string videoSvrIPAddr = this._svrIPAddress.Replace('.', '_');
            string strTime = (this._startDateTime.Year.ToString("0000", CultureInfo.InvariantCulture))
                  + (this._startDateTime.Month.ToString("00", CultureInfo.InvariantCulture))
                  + (this._startDateTime.Day.ToString("00", CultureInfo.InvariantCulture))
                  + (this._startDateTime.Hour.ToString("00", CultureInfo.InvariantCulture))
                  + (this._startDateTime.Minute.ToString("00", CultureInfo.InvariantCulture))
                  + (this._startDateTime.Second.ToString("00", CultureInfo.InvariantCulture))
                  + "_"
                  + (DateTime.Now.Hour.ToString("00", CultureInfo.InvariantCulture))
                  + (DateTime.Now.Minute.ToString("00", CultureInfo.InvariantCulture))
                  + (DateTime.Now.Second.ToString("00", CultureInfo.InvariantCulture));
            string videoFileName = videoSvrIPAddr + "_" + Convert.ToString(recordVideo.CameraNumber) + "_" + strTime + ".img"; 
            string directoryPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            directoryPath = directoryPath + @"\Temp";
            if (Directory.Exists(directoryPath) != true)
            {
                directoryPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            }

            this._videoFileName = directoryPath + @"\" + videoFileName;

            this._cameraNumber = recordVideo.CameraNumber;

            this.CreateVideoPlayer();
        }

        private void CreateVideoPlayer()
        {
            // Check whether Operator has required privileges
            ObjectKey objectKey = new ObjectKey(typeof(LanneDex.CrossFire.Common.VideoObjects.VideoCamera), int.MinValue);                    
            this._canDoPrivilege = ClientComponentsManager.TheCurrentOperator.CanDo(typeof(LanneDex.CrossFire.Common.VideoObjects.VideoCamera).ToString(), _emailExecutorString, objectKey);

            VideoCameraPlayerControl.XFTrace(TraceLevel.Verbose, "In VideoCameraPlayerControl CreateVideoPlayer");

            using (VideoPlayerForm videoPlayerForm = new VideoPlayerForm())
            {
                videoPlayerForm.Vendor = (this._vendor);
                videoPlayerForm.CurrentGUID = this._currentGUID;
                videoPlayerForm.Port = (this._svrCommPort);
                videoPlayerForm.Mode = 1; //Video Player Mode
                videoPlayerForm.IPAddress = this._svrIPAddress;
                videoPlayerForm.CameraNo = this._cameraNumber;
                videoPlayerForm.StartDataTime = this._startDateTime;
                videoPlayerForm.StopDataTime = this._endDateTime;
                videoPlayerForm.VideoFileName = this._videoFileName;
                videoPlayerForm.OperatorCanDO = this._canDoPrivilege;
                var owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
                if (owner != null)
                {
                    videoPlayerForm.ShowDialog(owner);
                }
                else
                {
                    videoPlayerForm.ShowDialog();
                }
            }
        }
        #endregion

        #region Tracing
        /// <summary>
        /// Track formatted messages based on the trace levels
        /// </summary>
        /// <param name="level"> enum values for different levels of trace</param>
        /// <param name="format">format of the message</param>
        /// <param name="args">arguments to the format</param>
        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool traceEnable = false;
            switch (level)
            {
                case TraceLevel.Info:
                    traceEnable = VideoCameraPlayerControl._traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceEnable = VideoCameraPlayerControl._traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceEnable = VideoCameraPlayerControl._traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceEnable = VideoCameraPlayerControl._traceSwitch.TraceVerbose;
                    break;
            }

            if (traceEnable)
            {
                Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, format, args));
            }
        }

        /// <summary>
        /// Track messages based on the trace levels
        /// </summary>
        /// <param name="level"> enum values for different levels of trace</param>
        /// <param name="source">object to be monitored</param>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            bool traceEnable = false;
            switch (level)
            {
                case TraceLevel.Info:
                    traceEnable = VideoCameraPlayerControl._traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    traceEnable = VideoCameraPlayerControl._traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    traceEnable = VideoCameraPlayerControl._traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    traceEnable = VideoCameraPlayerControl._traceSwitch.TraceVerbose;
                    break;
            }

            if (traceEnable)
            {
                StringBuilder output = new StringBuilder();

                foreach (object o in source)
                {
                    output.Append(o.ToString());
                }

                Trace.WriteLine(output.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cameraPlayerHelpProvider = new System.Windows.Forms.HelpProvider();
            this.cameraPlayerToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // VideoCameraPlayerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VideoCameraPlayerControl";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider cameraPlayerHelpProvider;
        private System.Windows.Forms.ToolTip cameraPlayerToolTip;
        #endregion
    }
}
