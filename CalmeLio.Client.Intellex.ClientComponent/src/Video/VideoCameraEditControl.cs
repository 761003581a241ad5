/*
 * Edits a video camera record in a tabbed WinForms control: a general tab with number, camera
 * type, full-screen flag and a live ActiveX preview, an alarm tab of trigger actions, and a tab of
 * user-defined fields. Assigning DataObject binds the record, copies its server and camera
 * identifiers, loads the server's connection details through FindServerInfo and sets the action
 * constraints. The preview's OnCreated handler then logs in with those details and shows the
 * camera whose number is in the spinner. Changing the number re-adds the preview camera, and the
 * Saving handler checks the number's range and its uniqueness per server before writing server ID,
 * address and full-screen state back to the record. One lock object serializes calls on the video
 * control between the preview handlers and Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoActions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.VideoObjects;
using Properties = CalmeLio.Client.Intellex.ClientComponent.Properties;

namespace LanneDex.NextGen.Client.ClientComponents.Video
{
    /// <summary>Designer for new video cameras.</summary>
    public sealed class VideoCameraEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        #region Member Variables
        /// <summary>
        /// Record being edited; set through DataObject and read by the preview handler and by
        /// Saving.
        /// </summary>
        private IVideoCamera _dataObject;
        /// <summary>
        /// Action grid on the alarm tab; created only outside design mode, and given its action
        /// constraints each time DataObject is set.
        /// </summary>
        private ActionControl triggers;
        private List<string> _triggerPropertyList;
        /// <summary>
        /// Connection details of the camera's video server, copied by FindServerInfo and passed to
        /// SetUser and AddDefaultCamera each time the preview camera is added or re-added.
        /// </summary>
        private string _svrPassword;
        private string _svrUserName;
        private string _svrDomain;
        private string _svrIPAddress;
        /// <summary>
        /// Server the camera belongs to; seeded from the record's ServerID unless that is
        /// Int32.MinValue, replaced by the found server's ObjectID, and written back to the record
        /// in Saving.
        /// </summary>
        private int  _svrID;
        private int _svrLivePort;
        private int _cameraID;
        /// <summary>
        /// Number the camera had when the record was loaded; for a saved camera, Saving checks
        /// uniqueness only when the spinner differs from it. Stays -1 until DataObject is set.
        /// </summary>
        private int _cameraNum = -1;
        /// <summary>
        /// Becomes true in the preview's OnCreated handler; until then numberNUpDn_ValueChanged
        /// leaves the video control alone.
        /// </summary>
        private bool _isVideoVelnerioCtrlOn;
        private bool _svrEnable;
        /// <summary>
        /// Inclusive camera-number range enforced by Saving: 0 through 15 pass, while 16 or -1 set
        /// the out-of-range error.
        /// </summary>
        private const int _minimumCameraNumber = 0;
        private const int _maximumCameraNumber = 15;
        /// <summary>
        /// Shared by all instances; the level configured for the switch name VideoCameraEditControl
        /// decides which XFTrace calls are written.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("VideoCameraEditControl", "VideoCameraEditControl Trace Switch");
        /// <summary>
        /// Guards the calls on videoVelnerioCtrl in the preview handlers and in Dispose, so
        /// disposal and reconfiguration do not overlap.
        /// </summary>
        private object videoCtrlLock;
        #endregion //Member Variables

        #region Constructor & Destructor
        /// <summary>
        /// Constructor
        /// </summary>
        public VideoCameraEditControl()
        {
            InitializeComponent();

            // The trigger grid and its property list are built only when DesignMode reports false.
            if (!DesignMode)
            {
                _triggerPropertyList = new List<string>();

                // Properties the alarm grid lets the user pick for a trigger.
                _triggerPropertyList.Add("Advanced");
                _triggerPropertyList.Add("Alarmin");
                _triggerPropertyList.Add("Light");
                _triggerPropertyList.Add("Motion");
                _triggerPropertyList.Add("Override");
                _triggerPropertyList.Add("Perimeter");
                _triggerPropertyList.Add("Videoloss");

                triggers = new ActionControl();
                triggers.Dock = DockStyle.Fill;
                triggers.EnablePropertyValueColumns = true;
                triggers.EnableScheduleColumn = true;
                triggers.Resettable = false; // we own the reset property not the user
                triggers.ValidProperties = _triggerPropertyList;
                // The grid fills the alarm tab, which DataObject removes again for template
                // cameras.
                alarmTabPage.Controls.Add(triggers);
            }

            XFTrace(TraceLevel.Verbose, "In VideoCameraEditControl constructor");
            _isVideoVelnerioCtrlOn = false;
            // lock for Video Control
            videoCtrlLock = new object();
        }
        #endregion //Constructor & Destructor

        #region Properties

        /// <summary>
        /// returns help source file
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }
        }

        /// <summary>
        /// Protocol (http), server, file path and html page name
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                // Topic inside the video help file shown for this control.
                return @"Video.chm::/Video_Camera.htm";
            }
        }

        /// <summary>
        /// Gets and sets the data object that represents the Vido Camera
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                XFTrace(TraceLevel.Verbose, "New VideoCamera DataObject Set");
                // When an earlier record is replaced, the new one inherits the earlier record's
                // ServerID before anything reads it, so the server link carries over to the new
                // record.
                if ( _dataObject != null )
                {
                    ((IVideoCamera)value).ServerID = _dataObject.ServerID;
                }
                _dataObject = value as IVideoCamera;
                // Binding is done before the fields below are read, so the spinner and combo box
                // show the new record's values.
                videoCameraBindingSource.DataSource = value;
                // The user-defined field editors are rebuilt for each non-null record.
                if (value != null)
                    InitializeUdfField();
                // Int32.MinValue marks a record with no server; _svrID then keeps its previous
                // value, and FindServerInfo uses that value for the lookup.
                if (_dataObject.ServerID != Int32.MinValue)
                {
                    _svrID = _dataObject.ServerID;
                }
                // This has to run before the preview is created, because videoVelnerioCtrl_OnCreated
                // logs in and connects with the credentials, address and port loaded here.
                FindServerInfo();
                _cameraID = _dataObject.ObjectID;
                _cameraNum = _dataObject.Number;

                //if the camera is a template then remove the puck number and the alarm panel tabs
                if (_dataObject.Template)
                {
                    // Templates carry no camera number and no alarm triggers, so the spinner is
                    // locked and the alarm tab is taken out of the tab control.
                    numberNUpDn.Enabled = false;
                    videoCameraTabControl.Controls.Remove(alarmTabPage);
                }

                //cater for new cameras
                string filter = String.Empty;
                // A saved camera gets a filter that also admits actions tied to its own ObjectID;
                // for ObjectID 42 it reads ObjectID = 42 OR ObjectID IS NULL OR ObjectID = 0. A
                // new camera has no ID yet, so only unassigned actions match.
                if (_dataObject.State != ObjectState.New)
                {
                    filter = String.Format("Template = 0 AND (ObjectID = {0} OR ObjectID IS NULL OR ObjectID = 0)", _dataObject.ObjectID);

                    // The checkbox is filled from the record only for saved cameras; new cameras
                    // keep the designer's initial state.
                    if (_dataObject.FullScreen)
                    {
                        fullScreen.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        fullScreen.CheckState = CheckState.Unchecked;
                    }
                }
                else
                {
                    filter = "Template = 0 AND (ObjectID = 0 OR ObjectID IS NULL)";
                }

                // Both action types are allowed in the trigger grid; the camera-action constraint
                // is narrowed by the filter built above.
                triggers.AddActionConstraint(typeof(ActivateEvent), true, null, new object[0], true);
                triggers.AddActionConstraint(typeof(VideoCameraAction), true, filter, new object[0], true);
            }
        }

        /// <summary>
        /// Gets the ErrorProvider object to display any error icon.(Currently doesnot display any error provider.)
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return videoCameraErrorProvider;
            }
        }

        /// <summary>
        /// Gets the BindingSource object that has data bindings to control
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return videoCameraBindingSource;
            }
        }

        /// <summary>
        /// Gets the HelpProvider object to display help
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return videoCameraHelpProvider;
            }
        }

        /// <summary>
        /// Gets the ToolTip object to display tool tips
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get
            {
                return videoCameraToolTip;
            }
        }

        /// <summary>
        /// Gets the ClientComponentFormBehavior object used as an interface to allow forms parents to control certain behaviors
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behaviour object is built on every read, with Sizable false and
                // PartitionEnabled true.
                return new ClientComponentFormBehavior
                {
                    Sizable = false,
                    PartitionEnabled = true
                };
            }
        }

        #endregion //Properties

        #region Overridden Methods
        /// <summary>
        /// OnInvalidated event handler
        /// </summary>
        /// <param name="e">InvalidateEventArgs</param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }
        #endregion //Overridden Methods

        #region Event Handling Methods

        private void VideoCameraEditControl_Load(object sender, EventArgs e)
        {
            // The designer gives the spinner the lowest Int32 as its Minimum; it is raised to 0
            // here when the control loads, while the upper end stays open and is checked in
            // Saving.
            numberNUpDn.Minimum = _minimumCameraNumber;
        }

        #endregion //Event Handling Methods

        #region UDF specific code.
        private void InitializeUdfField()
        {
            // The enum value cache is initialized before editors for the VideoCamera type are
            // generated into tableUdfEditors, bound to the same binding source as the other
            // fields.
            UdfEnumValueCache.InitializeCache();
            UdfFieldDefEditControl.PopulateControlTable(tableUdfEditors, typeof(LanneDex.CrossFire.Common.VideoObjects.VideoCamera), this.videoCameraBindingSource, this, null);
        }
        #endregion

        /// <summary>
        /// Method to notify about server enabled and information
        /// </summary>
        private void FindServerInfo()
        {
            // The ? placeholder is filled from the parameter array, here the current _svrID.
            string requestFilter = "ObjectID = ?";

            IDataServiceObject _serverObject = null;
            try
            {
                // An ArgumentException from the lookup is ignored and leaves the server fields as
                // they were; a DataServiceException shows a database error and also returns
                // without changing them.
                _serverObject = ClientServerConnection.Instance.FindObject(
                                            typeof(LanneDex.NextGen.Common.SecurityObjects.VideoServer), requestFilter, new object[] { _svrID }) as IDataServiceObject;
            }
            catch (ArgumentException)
            {
                //do nothing
            }
            catch (DataServiceException)
            {
                MessageBox.Show(Properties.Resources.NoSuchRecord, Properties.Resources.DataBaseError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return;
            }
            // With no matching server the connection fields keep whatever they already hold, and
            // the preview logs in with those.
            if (_serverObject == null)
                return;
            LanneDex.NextGen.Common.SecurityObjects.VideoServer _serverRecord = _serverObject as LanneDex.NextGen.Common.SecurityObjects.VideoServer;
            // All connection fields are copied out before the server object is disposed, so later
            // preview calls do not depend on it.
            _svrID = _serverRecord.ObjectID;
            _svrDomain = _serverRecord.Domain;
            _svrUserName = _serverRecord.UserID;
            _svrPassword = _serverRecord.DecodedPassword;
            _svrIPAddress = _serverRecord.IPAddress;
            _svrLivePort = _serverRecord.LivePort;
            _svrEnable = _serverRecord.Enabled;
            _serverObject.Dispose();
        }
        #region Video Operations Specific Methods
        private void videoVelnerioCtrl_OnCreated(object sender, EventArgs e)
        {
            // The list is rebuilt each time the preview is created, with Fixed at index 0 and Dome
            // at index 1.
            cameraTypeCboBox.Items.Clear();
            cameraTypeCboBox.Items.Add(Properties.Resources.Fixed);
            cameraTypeCboBox.Items.Add(Properties.Resources.Dome);
            // New cameras default to Fixed; saved ones use the numeric value of CameraType as the
            // index, so it must be 0 or 1 to match the two items added above.
            if (_dataObject.State == ObjectState.New)
                cameraTypeCboBox.SelectedIndex = 0;//fixed is the default camera
            else
                cameraTypeCboBox.SelectedIndex = (int)_dataObject.CameraType;
            cameraTypeCboBox.ControlChanged = false;
            // Set before the setup below, so later number changes re-add the camera even if this
            // setup throws a COMException.
            _isVideoVelnerioCtrlOn = true;
            try
            {
                lock (videoCtrlLock)
                {
                    // Ensure the video control is set to video mode
                    videoVelnerioCtrl.SetMode(1);
                    // Disable clients rendering mode (use server rendering mode)
                    videoVelnerioCtrl.DirectDraw = 0;
                    // Disable overlay control
                    videoVelnerioCtrl.ShowOverlay = 0;
                    // Disable the right click menu
                    videoVelnerioCtrl.EnableRtClickMenu = 0;
                    // No border
                    videoVelnerioCtrl.BorderVisible = false;
                    // Set the user
                    videoVelnerioCtrl.SetUser(1, _svrUserName, _svrPassword, _svrDomain);
                    // add the live video camera
                    videoVelnerioCtrl.AddDefaultCamera(_svrIPAddress, _svrLivePort, (short)numberNUpDn.Value, 0);
                }
            }
            catch (System.Runtime.InteropServices.COMException COMExcep)
            {

                // A COM failure is traced and shown in a message box; the handler does not rethrow
                // it.
                XFTrace(TraceLevel.Verbose, "Video control failed");
                MessageBox.Show(String.Format("{0}-videoNtlCtrl_OnCreated {1}",Properties.Resources.COMError,COMExcep.Message),
                    Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
        }

        private void numberNUpDn_ValueChanged(object sender, EventArgs e)
        {
            // Number changes that arrive before OnCreated has run are ignored.
            if (_isVideoVelnerioCtrlOn)
            {
                try
                {               
                    // The cast to short is where the range matters: a value of 20 is still
                    // previewed even though Saving will reject it, while 40000 exceeds short and
                    // throws the OverflowException handled below.
                    lock (videoCtrlLock)
                    {
                        // Re-Set the user
                        videoVelnerioCtrl.SetUser(1, _svrUserName, _svrPassword, _svrDomain);
                        // Re-Add the live video camera
                        videoVelnerioCtrl.AddDefaultCamera(_svrIPAddress, _svrLivePort, (short)numberNUpDn.Value, 0);
                    }
                }
                catch (System.Runtime.InteropServices.COMException COMExcep)
                {
                    MessageBox.Show(String.Format("{0}-numberNUpDn_ValueChanged {1}", Properties.Resources.COMError, COMExcep.Message),
                        Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
                catch (OverflowException)
                {
                    // A number outside the preview's range is not previewed; Saving rejects it.
                    XFTrace(TraceLevel.Verbose, "Camera number out of preview range");
                }
            }
        }
        #endregion      
        /// <summary>
        /// Method to write Formatted Trace statements
        /// </summary>
        /// <param name="level"></param>
        /// <param name="format"></param>
        /// <param name="args"></param>
        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            // Each level is mapped to the matching switch flag; Off and any other value leave
            // doTrace false, so nothing is written.
            bool doTrace = false;
            switch (level)
            {
                case TraceLevel.Info:
                    doTrace = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    doTrace = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    doTrace = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    doTrace = _traceSwitch.TraceVerbose;
                    break;
            }
            if (doTrace)
            {
                // The format uses the invariant culture, so traced numbers do not depend on the
                // user's regional settings.
                Trace.WriteLine(String.Format(System.Globalization.CultureInfo.InvariantCulture, format, args));
            }
        }
        /// <summary>
        /// Method to write Trace statements
        /// </summary>
        /// <param name="level"></param>
        /// <param name="source"></param>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            // Same level-to-flag mapping as XFFormattedTrace.
            bool doTrace = false;
            switch (level)
            {
                case TraceLevel.Info:
                    doTrace = _traceSwitch.TraceInfo;
                    break;

                case TraceLevel.Warning:
                    doTrace = _traceSwitch.TraceWarning;
                    break;

                case TraceLevel.Error:
                    doTrace = _traceSwitch.TraceError;
                    break;

                case TraceLevel.Verbose:
                    doTrace = _traceSwitch.TraceVerbose;
                    break;
            }
            if (doTrace)
            {
                // Arguments are joined with no separator: XFTrace(level, "Camera ", 3) writes
                // Camera 3.
                System.Text.StringBuilder msg = new System.Text.StringBuilder();
                foreach (object o in source)
                {
                    msg.Append(o.ToString());
                }
                Trace.WriteLine(msg.ToString());
            }
        }

        #region IClientComponentControlEvents implementation

        void IClientComponentControlEvents.Saved(object sender, SaveObjectEventArgs args)
        {
        }

        void IClientComponentControlEvents.Saving(object sender, SaveObjectEventArgs args)
        {
            //check for duplicate camera numbers
            int cameraNum = (int)numberNUpDn.Value;
            // Any error left by an earlier save attempt is cleared first; the error provider may
            // be null, so each SetError call is guarded.
            if (numberNUpDn.FormErrorProvider != null)
            {
                numberNUpDn.FormErrorProvider.SetError(numberNUpDn, String.Empty);
            }
            // An out-of-range number aborts the save by throwing InvalidDataException after the
            // error icon is set; this handler signals each of its failures with that exception.
            if (cameraNum < _minimumCameraNumber || cameraNum > _maximumCameraNumber)
            {
                if (numberNUpDn.FormErrorProvider != null)
                {
                    numberNUpDn.FormErrorProvider.SetError(numberNUpDn, Properties.Resources.CameraNumberOutOfRange);
                }
                throw new System.IO.InvalidDataException();
            }

            // A save from a selector always writes the found server to the record. An Always save
            // does so only when a positive server is known and the record's ServerID is negative:
            // _svrID 5 with ServerID -1 becomes 5, while ServerID 3 is left alone.
            if ((args.SaveOption == SaveOption.FromSelector) ||
               ((args.SaveOption == SaveOption.Always) && (_svrID > 0) && (_dataObject.ServerID < 0)))
            {
                _dataObject.ServerID = _svrID;
            }

            // The server's address is copied to the camera on each save that passes the range
            // check.
            _dataObject.IPAddress = _svrIPAddress;
            if (fullScreen.Checked)
            {
                _dataObject.FullScreen = true;
            }
            else
            {
                _dataObject.FullScreen = false;
            }

            // Templates are saved without the uniqueness check.
            if (_dataObject.Template)
                return;

            //tighter constraint introduced for intellex camera
            string filter = "ServerID = ? AND Number = ? AND Template = ?";
            // A new camera must not share its number with any non-template camera on the same
            // server; a single match is enough to refuse the save.
            if (_dataObject.State == ObjectState.New)
            {
                IDataServiceObject _intellexCameraObject = null;
                try
                {
                    _intellexCameraObject = ClientServerConnection.Instance.FindObject(
                                                typeof(LanneDex.NextGen.Common.SecurityObjects.VideoCamera), filter, new object[] { _svrID, cameraNum, false }, false) as IDataServiceObject;
                }
                catch (DataServiceException)
                {
                    MessageBox.Show(Properties.Resources.NoSuchRecord, Properties.Resources.DataBaseError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    // Database errors show a message and also abort the save.
                    throw new System.IO.InvalidDataException();
                }
                if (_intellexCameraObject != null)
                {
                    if (numberNUpDn.FormErrorProvider != null)
                    {
                        numberNUpDn.FormErrorProvider.SetError(numberNUpDn, Properties.Resources.DuplicateCameraNumber);
                    }
                    throw new System.IO.InvalidDataException();
                }
            }
            else if (cameraNum != _cameraNum)
            {
                // A saved camera is checked only when its number changed since loading, because
                // the query would otherwise find this same record.
                IDataServiceCollection collection = null;

                try
                {
                    collection = ClientServerConnection.Instance.FindCollection(
                        typeof(LanneDex.NextGen.Common.SecurityObjects.VideoCamera), filter, new object[] { _svrID, cameraNum, false }) as IDataServiceCollection;
                }
                catch (DataServiceException)
                {
                    MessageBox.Show(Properties.Resources.NoSuchRecord,
                        Properties.Resources.DataBaseError, MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    throw new System.IO.InvalidDataException();
                }
                // A null or empty result means the new number is free on this server.
                if (collection != null && collection.Count > 0)
                {
                    if (numberNUpDn.FormErrorProvider != null)
                    {
                        numberNUpDn.FormErrorProvider.SetError(numberNUpDn, Properties.Resources.DuplicateCameraNumber);
                    }
                    throw new System.IO.InvalidDataException();
                }
            }
        }

        public void Canceled(object sender, EventArgs args)
        {
        }
        #endregion

        #region ISupportedCommonTabs implementation

        public ICommonTab[] CommonTabs
        {
            get
            {
                // Supplies the shared state-images page; a new array and page are built on every
                // read.
                return new ICommonTab[] { new StateImagesPage() };
            }
        }
        #endregion
        /// <summary>
        /// returns the TabControl of the user control
        /// </summary>
        public TabControl CrossfireControlTabControl
        {
            get
            {
                return videoCameraTabControl;
            }
        }

        /// <summary>
        /// code to handle disposal of thr control
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The video control is released only on an explicit dispose while components is set,
            // and under the same lock as the preview handlers.
            if (disposing && (components != null))
            {
                //clean up the Video Control
                lock (videoCtrlLock)
                {
                    if (videoVelnerioCtrl != null)
                    {
                        videoVelnerioCtrl.Dispose();                       
                        // The field is cleared so that the null check above skips it if Dispose
                        // runs again.
                        videoVelnerioCtrl = null;
                    }
                }
                components.Dispose();
                
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bound to the record's CameraType through its Text; its items are filled in the preview's
        /// OnCreated handler.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox cameraTypeCboBox;
        private System.Windows.Forms.Label numberLbl;
        private System.Windows.Forms.Label cameraTypeLbl;
        private System.Windows.Forms.ToolTip videoCameraToolTip;
        private System.Windows.Forms.HelpProvider videoCameraHelpProvider;
        private System.Windows.Forms.ErrorProvider videoCameraErrorProvider;
        private System.Windows.Forms.TabControl videoCameraTabControl;
        private System.Windows.Forms.TabPage generalTabPage;
        /// <summary>
        /// Bound to the record's Number; its ValueChanged handler re-adds the preview camera, and
        /// Saving reads it for validation.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numberNUpDn;
        private System.Windows.Forms.TabPage alarmTabPage;
        /// <summary>
        /// The designer sets the VideoCamera type as the data source; DataObject replaces it with
        /// the actual record.
        /// </summary>
        private System.Windows.Forms.BindingSource videoCameraBindingSource;
        /// <summary>
        /// ActiveX preview control; its OnCreated event triggers the login and the first camera
        /// display.
        /// </summary>
        private AxIxnoDor.AxVelnerioVideoCtrl videoVelnerioCtrl;
        private System.Windows.Forms.Label fullScreenLbl;
        /// <summary>
        /// Not data-bound: filled from the record for saved cameras in DataObject and copied back
        /// in Saving.
        /// </summary>
        private System.Windows.Forms.CheckBox fullScreen;
        private System.Windows.Forms.TabPage udfPage;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Host for the user-defined field editors generated by InitializeUdfField.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl tableUdfEditors;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoCameraEditControl));
            this.videoCameraBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cameraTypeCboBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.numberLbl = new System.Windows.Forms.Label();
            this.cameraTypeLbl = new System.Windows.Forms.Label();
            this.videoCameraToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.fullScreenLbl = new System.Windows.Forms.Label();
            this.fullScreen = new System.Windows.Forms.CheckBox();
            this.videoVelnerioCtrl = new AxIxnoDor.AxVelnerioVideoCtrl();
            this.numberNUpDn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.alarmTabPage = new System.Windows.Forms.TabPage();
            this.videoCameraHelpProvider = new System.Windows.Forms.HelpProvider();
            this.videoCameraErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.videoCameraTabControl = new System.Windows.Forms.TabControl();
            this.udfPage = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            ((System.ComponentModel.ISupportInitialize)(this.videoCameraBindingSource)).BeginInit();
            this.generalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoVelnerioCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberNUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoCameraErrorProvider)).BeginInit();
            this.videoCameraTabControl.SuspendLayout();
            this.udfPage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // videoCameraBindingSource
            // 
            this.videoCameraBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.VideoCamera);
            // 
            // cameraTypeCboBox
            // 
            this.cameraTypeCboBox.AutoSetDropDownWidth = true;
            this.cameraTypeCboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.videoCameraBindingSource, "CameraType", true));
            this.cameraTypeCboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cameraTypeCboBox.FormattingEnabled = true;
            resources.ApplyResources(this.cameraTypeCboBox, "cameraTypeCboBox");
            this.cameraTypeCboBox.Name = "cameraTypeCboBox";
            this.cameraTypeCboBox.ProgressiveType = false;
            this.videoCameraToolTip.SetToolTip(this.cameraTypeCboBox, resources.GetString("cameraTypeCboBox.ToolTip"));
            // 
            // numberLbl
            // 
            this.numberLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.numberLbl, "numberLbl");
            this.numberLbl.Name = "numberLbl";
            // 
            // cameraTypeLbl
            // 
            this.cameraTypeLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cameraTypeLbl, "cameraTypeLbl");
            this.cameraTypeLbl.Name = "cameraTypeLbl";
            // 
            // generalTabPage
            // 
            this.generalTabPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.generalTabPage.Controls.Add(this.fullScreenLbl);
            this.generalTabPage.Controls.Add(this.fullScreen);
            this.generalTabPage.Controls.Add(this.videoVelnerioCtrl);
            this.generalTabPage.Controls.Add(this.numberNUpDn);
            this.generalTabPage.Controls.Add(this.cameraTypeCboBox);
            this.generalTabPage.Controls.Add(this.numberLbl);
            this.generalTabPage.Controls.Add(this.cameraTypeLbl);
            resources.ApplyResources(this.generalTabPage, "generalTabPage");
            this.generalTabPage.Name = "generalTabPage";
            this.videoCameraToolTip.SetToolTip(this.generalTabPage, resources.GetString("generalTabPage.ToolTip"));
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // fullScreenLbl
            // 
            this.fullScreenLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.fullScreenLbl, "fullScreenLbl");
            this.fullScreenLbl.Name = "fullScreenLbl";
            // 
            // fullScreen
            // 
            resources.ApplyResources(this.fullScreen, "fullScreen");
            this.fullScreen.Name = "fullScreen";
            this.fullScreen.UseVisualStyleBackColor = true;
            // 
            // videoVelnerioCtrl
            // 
            resources.ApplyResources(this.videoVelnerioCtrl, "videoVelnerioCtrl");
            this.videoVelnerioCtrl.Name = "videoVelnerioCtrl";
            this.videoVelnerioCtrl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("videoVelnerioCtrl.OcxState")));
            this.videoCameraToolTip.SetToolTip(this.videoVelnerioCtrl, resources.GetString("videoVelnerioCtrl.ToolTip"));
            this.videoVelnerioCtrl.OnCreated += new System.EventHandler(this.videoVelnerioCtrl_OnCreated);
            // 
            // numberNUpDn
            // 
            this.numberNUpDn.ControlChanged = true;
            this.numberNUpDn.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.videoCameraBindingSource, "Number", true));
            this.numberNUpDn.EnableCancel = true;
            resources.ApplyResources(this.numberNUpDn, "numberNUpDn");
            this.numberNUpDn.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numberNUpDn.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numberNUpDn.Name = "numberNUpDn";
            this.videoCameraToolTip.SetToolTip(this.numberNUpDn, resources.GetString("numberNUpDn.ToolTip"));
            this.numberNUpDn.ValueChanged += new System.EventHandler(this.numberNUpDn_ValueChanged);
            // 
            // alarmTabPage
            // 
            resources.ApplyResources(this.alarmTabPage, "alarmTabPage");
            this.alarmTabPage.Name = "alarmTabPage";
            this.videoCameraToolTip.SetToolTip(this.alarmTabPage, resources.GetString("alarmTabPage.ToolTip"));
            this.alarmTabPage.UseVisualStyleBackColor = true;
            // 
            // videoCameraErrorProvider
            // 
            this.videoCameraErrorProvider.ContainerControl = this;
            // 
            // videoCameraTabControl
            // 
            this.videoCameraTabControl.Controls.Add(this.generalTabPage);
            this.videoCameraTabControl.Controls.Add(this.alarmTabPage);
            this.videoCameraTabControl.Controls.Add(this.udfPage);
            resources.ApplyResources(this.videoCameraTabControl, "videoCameraTabControl");
            this.videoCameraTabControl.Name = "videoCameraTabControl";
            this.videoCameraTabControl.SelectedIndex = 0;
            // 
            // udfPage
            // 
            this.udfPage.Controls.Add(this.panel1);
            resources.ApplyResources(this.udfPage, "udfPage");
            this.udfPage.Name = "udfPage";
            this.udfPage.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tableUdfEditors);
            this.panel1.Name = "panel1";
            // 
            // tableUdfEditors
            // 
            resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
            this.tableUdfEditors.Name = "tableUdfEditors";
            this.videoCameraHelpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
            // 
            // VideoCameraEditControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.videoCameraTabControl);
            this.Name = "VideoCameraEditControl";
            this.videoCameraHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.VideoCameraEditControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.videoCameraBindingSource)).EndInit();
            this.generalTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.videoVelnerioCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberNUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoCameraErrorProvider)).EndInit();
            this.videoCameraTabControl.ResumeLayout(false);
            this.udfPage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
