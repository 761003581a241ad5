/*
 * Edits a VideoEdge4 video server object and manages its cameras through the CalraNia recorder COM
 * SDK. IsUnitPresent copies the connection settings into shared fields: from the form controls for
 * a new object, or from the stored object otherwise. The connect, recorder-creation and saving
 * code all read those fields rather than the controls. The connect button probes the recorder and,
 * for new objects, turns on the import button and the online box. Importing reconciles the
 * recorder's camera list with the camera objects in the server's Container. Saving validates the
 * IP/port pair and writes the secure and WAN flags back to the object before handing off to the
 * base editor.
 */
using CalmeLio.Common.VideoEdge4.Objects;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Actions;
using CalmeLio.Common.VideoEdge4.Common;
using LanneDex.CrossFire.Client.VideoActions;
using LanneDex.CrossFire.Client.Actions;
using CalraNia.Sdk;
using CalraNia.Sdk.Recorders;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using CalmeLio.Client.VideoEdge4.ClientComponent.Properties;

namespace CalmeLio.Client.VideoEdge4.ClientComponent
{
    public partial class VideoEdge4VideoServerEditor : VideoServerEditControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Reassigned from DataObject on each import click; its Container is the collection that
        /// the import reconciles against the recorder.
        /// </summary>
        INVR4VideoServer _videoEdge4VideoServer;
        /// <summary>
        /// These connection fields are filled only by IsUnitPresent; until it runs they are empty,
        /// so the connect handler returns before contacting anything.
        /// </summary>
        string videoServerIP = string.Empty;
        string userName = string.Empty;
        string password = string.Empty;
        /// <summary>
        /// Stays 0 until IsUnitPresent runs; the connect handler treats any value below 1 as
        /// missing.
        /// </summary>
        int adminPort;
        /// <summary>
        /// Recorder kept between calls; CreateRecorderObject releases the previous instance before
        /// creating a new one.
        /// </summary>
        RecorderClass _recorder;
        /// <summary>
        /// Built lazily on the first Load and hosted on tabPageAlarm.
        /// </summary>
        ActionControl triggers;
        /// <summary>
        /// Set by Saving for a SaveAndNew save; IsUnitPresent reads it once and its finally block
        /// clears it.
        /// </summary>
        bool isSaveAndNew = false;
        /// <summary>
        /// Result of the last connect test; for new objects it drives both the import button and
        /// the online check box.
        /// </summary>
        bool isValidConnection = false;
        /// <summary>
        /// Mirrors the secure and WAN check boxes; for existing objects it is also reloaded from
        /// the stored server in Load and IsUnitPresent.
        /// </summary>
        bool isSecureConnection = false;
        bool isWANMode = false;
        /// <summary>
        /// Passed as the where clause of the camera action constraint in Load.
        /// </summary>
        string _triggerWhereClause = string.Empty;
        public VideoEdge4VideoServerEditor()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the resource text replaces whatever the designer
            // resources put on the label.
            this.protocolLabel.Text = Resources.VideoEdge4;
        }

        /// <summary>
        /// A new one-element list is built on each read; Load hands it to the action grid as its
        /// ValidProperties.
        /// </summary>
        protected List<string> ValidAlarms
        {
            get
            {
                return new List<string>(new string[] { "VideoServerAlarm" });
            }
        }

        private void VideoEdge4VideoServerEditor_Load(object sender, EventArgs e)
        {
            // The inherited alarms page is dropped each time the control loads; tabPageAlarm with
            // the action grid takes its place.
            this.videoServerTabControl.Controls.Remove(this.alarmsPage);
            // The null check keeps a repeated Load from adding a second action grid.
            if (this.triggers == null)
            {
                this.triggers = new ActionControl();
                this.triggers.Dock = System.Windows.Forms.DockStyle.Fill;
                this.triggers.ActionFilterType = ActionFilterTypes.AllActions;
                this.triggers.EnablePropertyValueColumns = true;
                this.triggers.EnableScheduleColumn = true;
                this.triggers.Resettable = false;
                // The grid receives the DataObject as it is at load time.
                this.triggers.DataObject = base.DataObject;
                this.triggers.ValidProperties = this.ValidAlarms;
                this.triggers.AddActionConstraint(typeof(LanneDex.CrossFire.Client.Actions.ActivateEvent), true, null, new object[0], false);
                this.triggers.AddActionConstraint(typeof(VideoCameraAction), true, _triggerWhereClause, new object[0], true);
                this.tabPageAlarm.Controls.Add(this.triggers);
            }
            // These enable states are fixed regardless of the object; import starts disabled and
            // is enabled later by the online state, a successful connect, or IsUnitPresent.
            this.remotePortNUpdn.Enabled = true;
            this.livePortNUpdn.Enabled = true;
            this.domainTxtBox.Enabled = false;
            this.commFailDelayNumUpDn.Enabled = false;
            this.recordRateComboBox.Enabled = false;
            this.adjustFrameRateChkBox.Enabled = false;
            this.timeSyncCheckBox.Enabled = false;
            this.hhNumericUpDown.Enabled = false;
            this.mmNumericUpDown.Enabled = false;
            this.ssNumericUpDown.Enabled = false;
            importCameraBtn1.Enabled = false;
            // For an existing server, being online locks the IP field and allows import; the
            // secure and WAN boxes are loaded from the stored flags.
            if ((base.DataObject != null) && (base.DataObject.State != ObjectState.New))
            {
                bool online = ((IVideoServer)base.DataObject).Online;
                onlineCheckBox.Checked = online;
                IPAddress.ReadOnly = online;
                importCameraBtn1.Enabled = online;
                isSecureConnection = ((VideoEdge4VideoServer)base.DataObject).IsSecureConnection;
                SecureConnectionCheckBox.Checked = isSecureConnection;
                isWANMode = ((VideoEdge4VideoServer)base.DataObject).IsWanMode;
                IsWanChkBox.Checked = isWANMode;
            }
        }

        private void importCameraBtn1_Click(object sender, EventArgs e)
        {
            if (base.DataObject == null)
            {
                return;
            }
            _videoEdge4VideoServer = base.DataObject as INVR4VideoServer;

            IList<SharedVideoCamera> cameraList = GetAllCameras();
            // GetAllCameras returns null when the recorder cannot be created or rejects the camera
            // list request, after it has already shown a message, so nothing is changed here.
            if (cameraList == null)
            {
                return;
            }
            // The client component is needed only for its CameraType, so it is disposed as soon as
            // that is read.
            VideoServerClientComponentBase component = ClientComponentsManager.GetComponent(_videoEdge4VideoServer.ClassType, false) as VideoServerClientComponentBase;
            // Holds the numbers the recorder reports; any container camera whose number is missing
            // from this list gets marked for deletion.
            List<int> validCameraNumbers = new List<int>();

            foreach (SharedVideoCamera camera in cameraList)
            {
                validCameraNumbers.Add(camera.Number);
            }

            Type videoCameraType = null;
            if (component != null)
            {
                videoCameraType = component.CameraType;
                component.Dispose();

                // Without a component or camera type, nothing is reconciled and no confirmation is
                // shown.
                if (videoCameraType != null)
                {
                    // With an empty list the loop below never runs, so this is the only pass that
                    // marks the existing cameras for deletion.
                    if (cameraList.Count == 0)
                    {
                        // mark them for delete
                        foreach (IDataServiceObject dso in _videoEdge4VideoServer.Container)
                        {
                            if (dso is IVideoCamera)
                            {
                                dso.MarkForDeletion = true;
                            }
                        }
                    }
                    // Example: the recorder reports 1 and 3, and the container holds 1 and 2.
                    // Camera 1 is reused and renamed if its name differs, 2 is marked for
                    // deletion, and 3 is created.
                    foreach (SharedVideoCamera info in cameraList)
                    {
                        IVideoCamera videoCamera = null;

                        // first try to find it from existing entries
                        foreach (IDataServiceObject dso in _videoEdge4VideoServer.Container)
                        {
                            if (dso is IVideoCamera)
                            {
                                IVideoCamera cam = (IVideoCamera)dso;

                                // mark deleted entry for deletion
                                if (!validCameraNumbers.Contains(cam.Number))
                                {
                                    dso.MarkForDeletion = true;
                                }

                                // do not create a new one
                                if (info.Number == cam.Number)
                                {
                                    // Both branches reuse the existing camera; only a name
                                    // mismatch causes a rename.
                                    if (info.Name != cam.Name)
                                    {
                                        videoCamera = cam;
                                        videoCamera.Name = info.Name;
                                    }
                                    else
                                    {
                                        videoCamera = cam;
                                    }
                                }
                            }
                        }

                        // create new one if not found
                        if (videoCamera == null)
                        {
                            // If the created object is not a VideoEdge4VideoCamera, the cast
                            // yields null and no camera is added for this entry.
                            videoCamera = ClientServerConnection.Instance.CreateObject(videoCameraType) as VideoEdge4VideoCamera;
                            if (videoCamera != null)
                            {
                                videoCamera.Enabled = true;
                                videoCamera.Number = info.Number;
                                videoCamera.Name = info.Name;
                                // New cameras take the server's current IP address.
                                videoCamera.IPAddress = _videoEdge4VideoServer.IPAddress;
                                videoCamera.CameraType = info.VideoCameraType;
                                // add new entry
                                base.DataObject.Container.Add(videoCamera);
                            }
                        }
                    }
                    // Shown modally after every completed reconciliation, whether or not anything
                    // changed.
                    new VideoServerMessageForm() { Owner = base.ParentForm, MessageString = Properties.Resources.ImportCamera, OkButton = true }.ShowDialog();

                    this.Focus();
                    this.Refresh();
                }
            }
        }

        private void openConfigBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click builds a new browser and window.
                System.Windows.Forms.WebBrowser configWebBrowser = new System.Windows.Forms.WebBrowser();
                configWebBrowser.Dock = DockStyle.Fill;

                VideoEdge4VideoServer vdgServer = base.DataObject as VideoEdge4VideoServer;
                // The scheme follows the secure flag; the URL carries only the server's IP
                // address, with no port.
                if (isSecureConnection)
                    configWebBrowser.Url = new Uri(string.Format(CultureInfo.InvariantCulture, "https://{0}", vdgServer.IPAddress));
                else
                    configWebBrowser.Url = new Uri(string.Format(CultureInfo.InvariantCulture, "http://{0}", vdgServer.IPAddress));

                Form nvrConfigWindow = new Form();
                nvrConfigWindow.Height = 600;
                nvrConfigWindow.Width = 800;
                nvrConfigWindow.Text = vdgServer.Name;
                nvrConfigWindow.Controls.Add(configWebBrowser);

                // The component is looked up only to borrow its icon and is disposed right away.
                IClientComponent component = ClientComponentsManager.GetComponent(vdgServer.ClassType, false);
                if (component != null)
                {
                    nvrConfigWindow.Icon = component.DisplayIcon;
                    component.Dispose();
                }

                // Opened modelessly and owned by the parent form, so the editor stays usable.
                nvrConfigWindow.Show(this.ParentForm);
            }
            catch (Exception)
            {
            }
        }

        private void connectServerBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (base.DataObject == null)
                {
                    return;
                }
                // Cleared first so any early return or thrown exception leaves the connection
                // marked invalid.
                isValidConnection = false;

                // These copies come from the fields captured by IsUnitPresent, not from the text
                // boxes, so edits made since then are not seen.
                string serverIP = videoServerIP;
                string serverUserName = userName;
                string serverPassword = password;
                int serverPort = adminPort;
                // If any value is missing, no recorder is created; a new object also gets import
                // disabled and online unchecked.
                if (string.IsNullOrWhiteSpace(serverIP) || string.IsNullOrWhiteSpace(serverUserName) || string.IsNullOrWhiteSpace(serverPassword) || serverPort < 1)
                {
                    if (base.DataObject.State == ObjectState.New)
                    {
                        importCameraBtn1.Enabled = isValidConnection;
                        onlineCheckBox.Checked = isValidConnection;
                    }
                    return;
                }

                RecorderFactoryClass recFactory = new RecorderFactoryClass();
                // The cast to IRecorderFactory5 reaches the overload that takes the WAN and secure
                // flags.
                RecorderClass recorder = ((IRecorderFactory5)recFactory).CreateVideoEdgeNvr(videoServerIP, userName, password, adminPort, isWANMode, isSecureConnection) as RecorderClass;
                if (recorder != null)
                {
                    string strVersion;
                    // GetVersion serves as a connection probe. Only Success marks the connection
                    // valid, bad credentials show a warning, and other codes leave it invalid
                    // without a message.
                    ResultCode capi_result = recorder.GetVersion(out strVersion);
                    switch (capi_result)
                    {
                        case ResultCode.ResultCode_Success:
                            isValidConnection = true;
                            break;
                        case ResultCode.ResultCode_DeviceBadAuth:
                            MessageBox.Show(Resources.MessageAuthError, Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        default:
                            break;
                    }
                    // Releases the COM objects right away instead of waiting for garbage
                    // collection; the factory is released too, even when no recorder was created.
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(recorder);
                    recorder = null;
                }
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(recFactory);

                // Only a new object's UI follows the test; existing servers keep the online state
                // loaded in Load.
                if (base.DataObject.State == ObjectState.New)
                {
                    importCameraBtn1.Enabled = isValidConnection;
                    onlineCheckBox.Checked = isValidConnection;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Captures the connection settings and adjusts the import button. It returns true unless
        /// the try block throws; a failure before the try, such as a null data object, propagates
        /// to the caller.
        /// </summary>
        protected override bool IsUnitPresent()
        {
            videoServerErrorProvider.Clear();
            Cursor.Current = Cursors.WaitCursor;
            VideoEdge4VideoServer vs = base.DataObject as VideoEdge4VideoServer;
            bool isThisIPParsed = false;
            // A new object reads the form and keeps the secure and WAN flags set by the check
            // boxes; an existing one reads the stored object, including its decoded password and
            // both flags.
            if (base.DataObject.State == ObjectState.New)
            {
                videoServerIP = IPAddress.Text;
                userName = userNameTxtBox.Text;
                password = passwordTxtBox.Text;
                adminPort = (int)remotePortNUpdn.Value;
                // Marks that the values came from the form, so the UI follows the last connect
                // result.
                isThisIPParsed = true;
            }
            else
            {
                videoServerIP = vs.IPAddress;
                userName = vs.UserID;
                password = vs.DecodedPassword;
                adminPort = vs.RemotePort;
                isSecureConnection = vs.IsSecureConnection;
                isWANMode = vs.IsWanMode;
            }
            try
            {
                // For templates the import button and online box are left untouched.
                if (!vs.Template)
                {
                    // After a SaveAndNew save, import stays off for the fresh form; the finally
                    // block limits this to a single call.
                    if (isSaveAndNew)
                    {
                        importCameraBtn1.Enabled = false;
                    }
                    else
                    {
                        // A new object mirrors the last connect result; an existing one has import
                        // enabled whatever its online state.
                        if (isThisIPParsed)
                        {
                            importCameraBtn1.Enabled = isValidConnection;
                            onlineCheckBox.Checked = isValidConnection;
                        }
                        else
                        {
                            importCameraBtn1.Enabled = true;
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                isSaveAndNew = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns an empty list when the recorder reports no cameras, and null after showing a
        /// warning when the recorder can't be created or the list request fails.
        /// </summary>
        protected override IList<SharedVideoCamera> GetAllCameras()
        {
            IList<SharedVideoCamera> cameraList = new List<SharedVideoCamera>();

            // Recreated on each call so the recorder uses the current connection fields.
            CreateRecorderObject();
            if (_recorder != null)
            {
                Array cameraIndexes;
                ResultCode capi_result = _recorder.GetCameraList(out cameraIndexes);

                if (capi_result != ResultCode.ResultCode_Success)
                {
                    if (capi_result == ResultCode.ResultCode_DeviceBadAuth)
                    {
                        MessageBox.Show(Resources.MessageAuthError, Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(Resources.MessageGetCameraFailed, Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return null;
                }

                // Each element of the COM array is cast to int by the foreach.
                foreach (int cameraIndex in cameraIndexes)
                {
                    ICameraInfo camInfo;
                    // The return code is not checked; any camera whose info comes back non-null is
                    // added.
                    capi_result = _recorder.GetCamera(cameraIndex, out camInfo);
                    if (camInfo != null)
                    {
                        SharedVideoCamera camera = new SharedVideoCamera();
                        camera.Number = camInfo.Index;
                        camera.Name = camInfo.Name;
                        // Controllable cameras map to DomePTZ and all others to Fixed.
                        camera.VideoCameraType = camInfo.IsControlable ? VideoCameraType.DomePTZ : VideoCameraType.Fixed;
                        cameraList.Add(camera);
                    }
                }
            }
            else
            {
                MessageBox.Show(Resources.MessageGetCameraFailed, Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return cameraList;
        }

        /// <summary>
        /// Leaves _recorder null when the factory result is not a RecorderClass; GetAllCameras
        /// checks for that.
        /// </summary>
        private void CreateRecorderObject()
        {
            // Release if old client is still running
            if (_recorder != null)
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_recorder);
                _recorder = null;
            }

            RecorderFactory factory = new RecorderFactoryClass();
            _recorder = factory.CreateVideoEdgeNvr(videoServerIP, userName, password, adminPort, isWANMode, isSecureConnection) as RecorderClass;
        }

        private void ValidateServerData(object sender, SaveObjectEventArgs args)
        {
            // Uses the form's IP text and remote port, and passes the object's own ObjectID so its
            // current record does not count as a duplicate.
            if (!Validation.VerifyIPAddressPortUnique(IPAddress.Text, (int)remotePortNUpdn.Value, (int)base.DataObject.Property["ObjectID"]))
            {
                if (IPAddress.FormErrorProvider != null)
                {
                    IPAddress.FormErrorProvider.SetError(IPAddress, Resources.DuplicateIPPort);
                }
                // Cancelling here lets Saving return before any flags are written or the base save
                // runs.
                args.CancelArgs.Cancel = true;
                return;
            }
        }

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Supplies the help keyword and namespace from resources.
        /// </summary>
        string IClientComponentControlBuilder.HelpKeyWord
        {
            get
            {
                return Resources.VE4ServerEditHelpKeyWord;
            }
        }

        string IClientComponentControlBuilder.HelpNameSpace
        {
            get
            {
                return Resources.HelpNameSpace;
            }
        }
        #endregion

        #region IClientComponentControlEvents Members

        /// <summary>
        /// Runs in order: certificate import, SaveAndNew preparation, duplicate check for
        /// non-templates, flag write-back, then the base save. The certificate import runs even
        /// when the duplicate check later cancels the save.
        /// </summary>
        void IClientComponentControlEvents.Saving(object sender, SaveObjectEventArgs args)
        {
            // Uses the IP and port captured by the last IsUnitPresent call.
            if (isSecureConnection)
                NVRCertificateControl.ImportCertificate(videoServerIP, adminPort);

            if (args.SaveOption == SaveOption.SaveAndNew)
            {
                IPAddress.ReadOnly = false;
                importCameraBtn1.Enabled = false;
                isSaveAndNew = true;
            }
            if (!(base.DataObject as IVideoServer).Template)
            {
                ValidateServerData(sender, args);
                if (args.CancelArgs.Cancel)
                {
                    return;
                }
            }
            // Copies the check-box flags onto the object so the saved values match the form.
            VideoEdge4VideoServer videoEdge4VideoServer = base.DataObject as VideoEdge4VideoServer;
            videoEdge4VideoServer.IsSecureConnection = isSecureConnection;
            videoEdge4VideoServer.IsWanMode = isWANMode;
            base.Saving(sender, args);
        }
        #endregion

        /// <summary>
        /// Writes the new state straight to the data object as well as the field, so the object
        /// changes before any save.
        /// </summary>
        private void SecureConnection_CheckedChanged(object sender, EventArgs e)
        {
            if (SecureConnectionCheckBox.Checked.Equals(true))
                isSecureConnection = true;
            else
                isSecureConnection = false;

            (base.DataObject as VideoEdge4VideoServer).IsSecureConnection = isSecureConnection;
        }

        /// <summary>
        /// Same pattern as the secure-connection box: the field and the data object's IsWanMode are
        /// updated at once.
        /// </summary>
        private void IsWan_CheckedChanged(object sender, EventArgs e)
        {
            if (IsWanChkBox.Checked.Equals(true))
                isWANMode = true;
            else
                isWANMode = false;

            (base.DataObject as VideoEdge4VideoServer).IsWanMode = isWANMode;
        }
    }
}
