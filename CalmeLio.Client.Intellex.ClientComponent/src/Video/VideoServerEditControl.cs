/*
 * Edits one video server record and keeps its camera list in step with the live unit. The
 * DataObject setter binds the record, splits its time-sync seconds into hour, minute and second
 * fields, and may probe the server. The probe runs in CheckServerConnectivity: it shows a wait
 * dialog and then connects through the axVELNERIORemoteAx control. A successful connect asks for
 * unit status, and OnGetStatusEvent records which cameras are connected and enables the import
 * button. importCameraBtn_Click then requests unit info, and OnGetUnitInfoEvent adds, updates or
 * marks cameras in the record's Container. Saving validates every field, writes the derived values
 * back and marks stored cameras missing from the Container for deletion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CalmeLio.Client.Intellex.ClientComponent.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoActions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using static LanneDex.CrossFire.Common.Shared.Utilities;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Interfaces;
using VideoCamera = LanneDex.NextGen.Common.SecurityObjects.VideoCamera;

namespace LanneDex.NextGen.Client.ClientComponents.Video
{
    public partial class VideoServerEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        #region Variables

        /// <summary>
        /// The record being edited, set only through the DataObject setter; nearly every handler
        /// reads it, so it must be assigned before the user can interact.
        /// </summary>
        private IVideoServer _dataObject;
        /// <summary>
        /// Session handle from axVELNERIORemoteAx.Connect, or -1 after a failed connect; GetStatus,
        /// GetUnitInfo and Disconnect all use it.
        /// </summary>
        private int _sessionID = -1;
        private string _authentication = string.Empty;
        /// <summary>
        /// Action editor shown on the alarm tab; it is created only outside design mode, and the
        /// DataObject setter adds constraints to it.
        /// </summary>
        ActionControl triggers;
        /// <summary>
        /// Properties offered to the trigger editor: the three set in the constructor.
        /// </summary>
        List<string> _triggerPropertyList;

        /// <summary>
        /// One flag per camera from the last status reply, where 1 means connected; it stays null
        /// until a status arrives, and OnGetUnitInfoEvent will not import without it.
        /// </summary>
        private int[] _cameraConnect;
        /// <summary>
        /// Sixteen slots indexed by camera Number, where 1 means the Container of an existing
        /// server holds a camera with that number; OnGetUnitInfoEvent sets and clears the slots.
        /// </summary>
        private int[] _containCamera;
        /// <summary>
        /// True while a GetStatus request is outstanding, so ServerConnectResult does not send a
        /// second one; OnGetStatusEvent sets it back to false.
        /// </summary>
        private bool _onGetStatus;
        /// <summary>
        /// Camera count, overwritten by both the status reply and the unit-info reply.
        /// </summary>
        private int _numCamera;
        /// <summary>
        /// The record's IP address as it was when DataObject was assigned.
        /// </summary>
        private string _ipAddress;
        /// <summary>
        /// Non-modal "connecting" notice, and later the import-done dialog; Dispose closes it if it
        /// is still set.
        /// </summary>
        private VideoServerMessageForm myMessageForm;
        /// <summary>
        /// Modal dialog that receives the address, port and timeout while the server is probed; it
        /// is cleared once it closes.
        /// </summary>
        private VideoServerMessageForm myUnitPresent;
        /// <summary>
        /// Record rate from the last status reply; Saving copies it to AlarmRecordRate, so it stays
        /// 0 if no status was received.
        /// </summary>
        private int _recordRate;
        /// <summary>
        /// Result of the last comm-fail delay check; DataValidate rechecks the value only when this
        /// is false.
        /// </summary>
        private bool _isCommFailDelayOk;
        /// <summary>
        /// Result of the last poll period check; DataValidate rechecks the value only when this is
        /// false.
        /// </summary>
        private bool _isPollPeriodOk;
        /// <summary>
        /// Set to true only after CheckServerConnectivity connects; while it is false, Saving
        /// reruns the address checks for an enabled server.
        /// </summary>
        private bool _isIpAddressOk;

        /// <summary>
        /// Ports must lie from 1024 to 65535; the designer uses these as spinner bounds, and Load
        /// and the validators reuse them.
        /// </summary>
        const int portMaximum = 65535;
        const int portMinimum = 1024;
        /// <summary>
        /// Poll period range is 30 to 999; the comm-fail delay shares the 999 upper bound and has
        /// its own minimum of 5.
        /// </summary>
        const int pollMaximum = 999;
        const int pollMinimum = 30;
        const int commFailMinimum = 5;
        /// <summary>
        /// Upper bounds for the minute, second and hour spinners of the time-sync time.
        /// </summary>
        const int mmssMaximum = 59;
        const int hhMaximum = 23;

        /// <summary>
        /// The parent form's checkbox named "enabledCheckBox", found lazily by FindEnabledCheckBox
        /// the first time Saving needs it.
        /// </summary>
        private System.Windows.Forms.CheckBox enabledCheckBox;
        #endregion

        #region Initialization
        /// <summary>
        /// Builds the designer layout, then fills both combo boxes in code, so that item order is
        /// fixed here rather than in resources.
        /// </summary>
        public VideoServerEditControl()
        {
            InitializeComponent();
            // Only one protocol is listed, so the setter's VideoProtocol index must be 0 to be
            // selected.
            videoProtocolCboBox.Items.Clear();
            videoProtocolCboBox.Items.Add(Resources.Intellex);
            // The position of each record-rate item is its AdjustFrameRateEnum value: the setter
            // selects by casting the enum to int, and Saving casts SelectedIndex back, so
            // reordering these items changes the stored value.
            recordRateComboBox.Items.Clear();
            recordRateComboBox.Items.Add("1.0/0.8 ips");
            recordRateComboBox.Items.Add("2.5/2.0 ips");
            recordRateComboBox.Items.Add("7.5/6.25 ips");
            recordRateComboBox.Items.Add("15/12.5 ips");
            recordRateComboBox.Items.Add("30/25 ips");
            recordRateComboBox.Items.Add("60/50 ips");
            recordRateComboBox.Items.Add("120/100 ips");

            // The trigger editor and its property list are built only at run time; the DataObject
            // setter calls triggers directly, so that setter must not run in design mode.
            if (!this.DesignMode)
            {
                _triggerPropertyList = new List<string>();
                _triggerPropertyList.Add("Commloss");
                _triggerPropertyList.Add("CommRestore");
                _triggerPropertyList.Add("StorageStatus");

                // The editor fills the alarm tab, uses per-property value and schedule columns,
                // and is limited to _triggerPropertyList.
                triggers = new ActionControl();
                triggers.Dock = DockStyle.Fill;
                triggers.EnablePropertyValueColumns = true;
                triggers.EnableScheduleColumn = true;
                triggers.Resettable = false;
                triggers.ValidProperties = _triggerPropertyList;
                alarmTabPage.Controls.Add(triggers);
            }

            XFTrace(TraceLevel.Verbose, "In VideoServerEditControl constructor");
        }
        #endregion

        #region Implement IClientComponentControlBuilder

        #region Properties

        /// <summary>
        /// Help file path handed to Utility.GetHelpNameSpace, relative to the help folder.
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// Topic inside the help file that HelpNameSpace points to.
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                return "Video.chm::/Video_Server.htm";
            }
        }

        /// <summary>
        /// Get and set DataObject. It is used to communicate with the DataServices
        /// for saving.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return _dataObject; }
            // The assignment order matters: folder carry-over, binding, the derived fields, then
            // field locking and the trigger constraints that depend on the record's state.
            set
            {
                string whereClause = string.Empty;

                XFTrace(TraceLevel.Verbose, "New VideoServer DataObject Set");

                // When a record is replaced, the new one takes the old one's FolderID; the cast
                // throws if value is not an IVideoServer.
                if (_dataObject != null)
                {
                    ((IVideoServer)value).FolderID = _dataObject.FolderID;
                }

                // Because of the "as" cast, a value that is not an IVideoServer leaves _dataObject
                // null, and the next line that reads it throws.
                _dataObject = value as IVideoServer;
                // Binding the source pushes the record into every designer binding: address,
                // ports, credentials, time zone, poll and comm-fail values, and the check boxes.
                videoServerBindingSource.DataSource = value;
                // This is the credential string that importCameraBtn_Click uses;
                // CheckServerConnectivity rebuilds it from the text boxes.
                _authentication = @"\" + _dataObject.Domain + @"\" + _dataObject.UserID + @"\" + _dataObject.DecodedPassword;

                // Out-of-range protocol values leave the combo box selection unchanged.
                if ((_dataObject.VideoProtocol >= 0) && (_dataObject.VideoProtocol < videoProtocolCboBox.Items.Count))
                {
                    videoProtocolCboBox.SelectedIndex = _dataObject.VideoProtocol;
                }

                // TimeSyncAt is a count of seconds since midnight; for 45296, hh = 12, mm = 754 %
                // 60 = 34 and ss = 56. Saving rebuilds 12*3600 + 34*60 + 56 = 45296.
                int hh = _dataObject.TimeSyncAt / 3600;
                int ss = _dataObject.TimeSyncAt % 60;
                int mm = _dataObject.TimeSyncAt / 60 % 60;

                // Assigning a value above a spinner's Maximum (23 or 59) throws, so TimeSyncAt
                // must stay below 86400.
                hhNumericUpDown.Value = hh;
                mmNumericUpDown.Value = mm;
                ssNumericUpDown.Value = ss;

                _ipAddress = _dataObject.IPAddress;

                // Out-of-range frame-rate values leave the record-rate selection unchanged.
                if (((int)_dataObject.AdjustFrameRate >= 0) && ((int)_dataObject.AdjustFrameRate < recordRateComboBox.Items.Count))
                {
                    recordRateComboBox.SelectedIndex = (int)_dataObject.AdjustFrameRate;
                }

                // The re-enter box is not data-bound, so it is seeded with the current password;
                // otherwise DataValidate would report a mismatch on an unchanged record.
                reenterPasswordTextBox.Text = _dataObject.DecodedPassword;

                // Templates have no alarm tab; the tab is removed from the tab control and is not
                // added back if a later record is not a template.
                if (_dataObject.Template)
                {
                    videoServerTabControl.Controls.Remove(alarmTabPage);
                }

                // Editing of the connection fields is enabled by default and locked again below
                // for an enabled, already saved server.
                IPAddress.Enabled = true;
                videoProtocolCboBox.Enabled = true;
                remotePortNUpdn.Enabled = true;
                livePortNUpdn.Enabled = true;
                alarmPortNUpdn.Enabled = true;
                // The poll and comm-fail values come from the record and count as valid until a
                // validator says otherwise; the address counts as unconfirmed until a connect
                // succeeds.
                _isCommFailDelayOk = true;
                _isPollPeriodOk = true;
                _isIpAddressOk = false;

                // A saved server limits camera actions to cameras with no object ID or with this
                // server's ID, and may be probed right away.
                if (_dataObject.State != ObjectState.New)
                {
                    // The record's ObjectID is formatted straight into the filter string.
                    whereClause = string.Format("Template = 0 AND (ObjectID = {0} OR ObjectID IS NULL OR ObjectID = 0)", _dataObject.ObjectID);

                    // Only an enabled, non-template server with an address is probed, and that
                    // opens the modal wait dialog while the record is being set.
                    if (!_dataObject.Template && !string.IsNullOrEmpty(_dataObject.IPAddress) && _dataObject.Enabled)
                    {
                        CheckServerConnectivity(_dataObject.IPAddress, _dataObject.RemotePort, _dataObject.CommFailDelay);
                    }

                    // While the server is enabled, its address, protocol and ports cannot be
                    // changed here.
                    if (_dataObject.Enabled)
                    {
                        IPAddress.Enabled = false;
                        videoProtocolCboBox.Enabled = false;
                        remotePortNUpdn.Enabled = false;
                        livePortNUpdn.Enabled = false;
                        alarmPortNUpdn.Enabled = false;
                    }
                }
                else
                {
                    // A new server can only target cameras that have no object ID yet.
                    whereClause = "Template = 0 AND (ObjectID = 0 OR ObjectID IS NULL)";
                    // A new server starts offline with communication loss flagged, and importing
                    // stays off until a connect and status reply enable it.
                    _dataObject.Online = false;
                    _dataObject.Commloss = true;
                    _dataObject.CommRestore = false;
                    importCameraBtn.Enabled = false;
                }

                // Both constraints are added on every assignment of DataObject.
                triggers.AddActionConstraint(typeof(ActivateEvent), true, null, new object[0], true);
                triggers.AddActionConstraint(typeof(VideoCameraAction), true, whereClause, new object[0], true);
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return videoServerErrorProvider; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return videoServerBindingSource; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return videoServerHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return videoServerToolTip; }
        }

        /// <summary>
        /// Returns a new behavior object on each call, with partitioning on.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behaviour = new ClientComponentFormBehavior();
                behaviour.PartitionEnabled = true;
                return behaviour;
            }
        }
        #endregion

        #region Control events


        /// <summary>
        /// Initialize component field
        /// </summary>
        private void VideoServerEditControl_Load(object sender, EventArgs e)
        {
            // Clearing the connection flags keeps importing blocked until a status reply arrives,
            // and resets the sixteen camera slots.
            _cameraConnect = null;
            _containCamera = new int[16];

            // Raises the port spinners' lower bound to 1024.
            remotePortNUpdn.Minimum = portMinimum;
            alarmPortNUpdn.Minimum = portMinimum;
            livePortNUpdn.Minimum = portMinimum;
            // Sets the lower bound of the poll, comm-fail and time spinners to 0 in place of the
            // designer value, so the validators, not the spinner, reject values below 30 or 5.
            commFailDelayNumUpDn.Minimum = 0;
            pollPeriodNumUpDn.Minimum = 0;
            hhNumericUpDown.Minimum = 0;
            mmNumericUpDown.Minimum = 0;
            ssNumericUpDown.Minimum = 0;
            // The import button is enabled only by OnGetStatusEvent and the failure paths of an
            // import attempt.
            importCameraBtn.Enabled = false;
            // Builds the user-defined field editors after the controls exist, because they bind to
            // videoServerBindingSource.
            InitializeUdfField();
        }

        /// <summary>
        /// Initialize UDF fields.
        /// </summary>
        private void InitializeUdfField()
        {
            // The enum value cache is filled before the editors are built.
            UdfEnumValueCache.InitializeCache();

            // create editing controls
            LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs.UdfFieldDefEditControl.PopulateControlTable(tableUdfEditors, typeof(LanneDex.CrossFire.Common.VideoObjects.VideoServer),
            this.videoServerBindingSource, this, null);
        }

        /// <summary>
        /// Through IP Address to connect VideoServer.
        /// </summary>
        private void importCameraBtn_Click(object sender, EventArgs e)
        {
            // Clears any earlier address error first, so only this attempt's outcome is shown.
            if (IPAddress.FormErrorProvider != null)
            {
                IPAddress.FormErrorProvider.SetError(IPAddress, string.Empty);
            }

            // An empty address stops the import before any connection is tried.
            if (string.IsNullOrEmpty(IPAddress.Text))
            {
                if (IPAddress.FormErrorProvider != null)
                {
                    IPAddress.FormErrorProvider.SetError(IPAddress, Resources.NameIPAddressMissing);
                }

                return;
            }

            // The button stays disabled until the import finishes or fails, which blocks a second
            // click.
            importCameraBtn.Enabled = false;

            try
            {
               // Uses the stored _authentication, taken from the record or from the last
               // CheckServerConnectivity, not the current text boxes.
               _sessionID = axVELNERIORemoteAx.Connect(IPAddress.Text, (int)remotePortNUpdn.Value, _authentication);

                // Only a negative session ID counts as failure here; the button is enabled again
                // so the user can retry.
                if (_sessionID < 0)
                {
                    if (IPAddress.FormErrorProvider != null)
                    {
                        IPAddress.FormErrorProvider.SetError(IPAddress, Resources.Connectionfail);
                    }
                    importCameraBtn.Enabled = true;
                    return;
                }

                // The unit-info reply arrives in axVELNERIORemoteAx_OnGetUnitInfoEvent, which does
                // the import.
                axVELNERIORemoteAx.GetUnitInfo(_sessionID);
            }
            catch (Exception)
            {
                // Any exception from Connect or GetUnitInfo is shown as a connection failure and
                // re-enables the button.
                if (IPAddress.FormErrorProvider != null)
                {
                    IPAddress.FormErrorProvider.SetError(IPAddress, Resources.Connectionfail);
                }
                importCameraBtn.Enabled = true;
            }
        }
        #endregion

        #region TrickPlay_Event
        /// <summary>
        /// Runs when axVELNERIORemoteAx raises OnGetUnitInfoEvent, the reply to the GetUnitInfo
        /// call in importCameraBtn_Click. It merges the unit's video streams into the record's
        /// Container, using the connection flags from the last status reply.
        /// </summary>
        private void axVELNERIORemoteAx_OnGetUnitInfoEvent(object sender, AxINTELLEXAPILib._INTLXRemoteEvents_OnGetUnitInfoEventEvent e)
        {
            try
            {
                // No status reply yet means connection states are unknown, so nothing is imported.
                if (_cameraConnect == null)
                {
                    importCameraBtn.Enabled = false;
                    return;
                }

                // The stream count from unit info replaces the camera count from the status reply.
                _numCamera = e.pIUnitInfo.NumVideoStreams;

                // With no streams nothing is changed, and the button is enabled again.
                if (_numCamera <= 0)
                {
                    importCameraBtn.Enabled = true;
                    return;
                }

                VideoCamera myVideoCamera;

                // The Container is prepared first: a new server drops its existing cameras, and a
                // saved server notes the camera numbers it already holds.
                int containerCount = _dataObject.Container.Count;
                if (containerCount > 0)
                {
                    if (_dataObject.State == ObjectState.New)
                    {
                        // The loop walks backwards so removing an item does not shift indexes it
                        // has yet to visit.
                        for (int i = containerCount - 1; i >= 0; i--)
                        {
                            myVideoCamera = _dataObject.Container[i] as VideoCamera;
                            if (myVideoCamera != null)
                            {
                                _dataObject.Container.Remove(myVideoCamera);
                            }
                        }
                    }
                    else
                    {
                        // Camera Number is used as an index into the sixteen-slot _containCamera
                        // array.
                        for (int i = 0; i < containerCount; i++)
                        {
                            myVideoCamera = _dataObject.Container[i] as VideoCamera;
                            if (myVideoCamera != null)
                            {
                                _containCamera[myVideoCamera.Number] = 1;
                            }
                        }
                    }
                }

                // Each stream index i is also the camera Number; connected streams are added or
                // refreshed, and the others are marked for deletion.
                for (short i = 0; i < _numCamera; i++)
                {
                    // Only cameras flagged 1 in the last status reply are imported.
                    if (_cameraConnect[i] == 1)
                    {
                        try
                        {
                            // A new camera object is created for each connected stream; it is used
                            // directly only if no existing camera has the same number.
                            myVideoCamera = ClientServerConnection.Instance.CreateObject(typeof(VideoCamera)) as VideoCamera;
                            if (myVideoCamera != null)
                            {
                                myVideoCamera.Name = e.pIUnitInfo.get_VideoName(i);
                                // Description is built from the one-based index: stream 0 becomes
                                // "Cam1".
                                myVideoCamera.Description = "Cam" + Convert.ToString(i + 1, System.Globalization.CultureInfo.InvariantCulture);
                                myVideoCamera.Number = i;

                                // A camera-control value of 0 means Fixed; any other value means
                                // DomePTZ.
                                if (((INTELLEXAPILib.INTLXUnitInfo2)e.pIUnitInfo).get_VideoCamCtrl(i) == 0)
                                {
                                    myVideoCamera.CameraType = VideoCameraType.Fixed;
                                }
                                else
                                {
                                    myVideoCamera.CameraType = VideoCameraType.DomePTZ;
                                }

                                myVideoCamera.FrameRate = 0;

                                // A saved server reuses any camera already in the Container with
                                // the same Number instead of adding a duplicate.
                                bool isAdd = true;

                                if (_dataObject.Container.Count > 0 && _dataObject.State != ObjectState.New)
                                {
                                    foreach (DataServiceObject var in _dataObject.Container)
                                    {
                                        DataServiceObject dso = var;
                                        if (dso is VideoCamera)
                                        {
                                            VideoCamera temVideoCamera = dso as VideoCamera;
                                            if (temVideoCamera != null && temVideoCamera.Number == i)
                                            {
                                                // The existing camera is taken out and added back
                                                // with the unit's name and type, and its deletion
                                                // mark is cleared.
                                                _dataObject.Container.Remove(temVideoCamera);
                                                temVideoCamera.Name = myVideoCamera.Name;

                                                temVideoCamera.CameraType = myVideoCamera.CameraType;
                                                temVideoCamera.MarkForDeletion = false;
                                                _dataObject.Container.Add(temVideoCamera);
                                                isAdd = false;
                                                // The loop breaks right after changing the
                                                // Container, before the enumerator moves on.
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Cameras added to a saved server are noted in _containCamera so a
                                // later import can remove them.
                                if (isAdd)
                                {
                                    _dataObject.Container.Add(myVideoCamera);
                                    if (_dataObject.State != ObjectState.New)
                                    {
                                        _containCamera[myVideoCamera.Number] = 1;
                                    }
                                }
                            }
                        }
                        catch (DataServiceException)
                        {
                            // A failure creating a camera stops the import, keeps the changes made
                            // so far and re-enables the button.
                            importCameraBtn.Enabled = true;
                            return;
                        }
                    }
                    else
                    {
                        // A disconnected stream that the saved server holds has its slot cleared
                        // and its camera marked for deletion; nothing is removed from the
                        // Container.
                        if (_dataObject.Container.Count > 0 && _dataObject.State != ObjectState.New && _containCamera[i] == 1)
                        {
                            _containCamera[i] = 0;
                            foreach (DataServiceObject var in _dataObject.Container)
                            {
                                DataServiceObject dso = var;
                                if (dso is VideoCamera)
                                {
                                    VideoCamera removeVideocam = dso as VideoCamera;
                                    if (removeVideocam != null && removeVideocam.Number == i)
                                    {
                                        removeVideocam.MarkForDeletion = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }


                // The import result is shown in a modal dialog; after it closes the session is
                // disconnected and importing is switched off again.
                myMessageForm = new VideoServerMessageForm();
                myMessageForm.Owner = ParentForm;
                myMessageForm.MessageString = Resources.ImportCamera;
                myMessageForm.OkButton = true;
                myMessageForm.ShowDialog();
                importCameraBtn.Enabled = false;
                axVELNERIORemoteAx.Disconnect(_sessionID);
                Focus();
                Refresh();
            }
            catch (COMException)
            {
                // A COM failure from the unit-info object or from the disconnect leaves importing
                // switched off.
                importCameraBtn.Enabled = false;
            }
            catch (DataServiceException)
            {
                // Any data-service failure outside the per-camera loop is reported as a record
                // that could not be saved.
                MessageBox.Show(Resources.RecordCanNotSave, Resources.DataBaseError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when axVELNERIORemoteAx raises OnGetStatusEvent, the reply to the GetStatus call in
        /// ServerConnectResult. It keeps the record rate and the per-camera connection flags, then
        /// ends the session.
        /// </summary>
        private void axVELNERIORemoteAx_OnGetStatusEvent(object sender, AxINTELLEXAPILib._INTLXRemoteEvents_OnGetStatusEventEvent e)
        {
            try
            {
                // Kept for Saving, which copies it to AlarmRecordRate.
                _recordRate = (int)e.pIUnitStatus.RecordRate;

                _numCamera = e.pIUnitStatus.NumCameras;

                // With no cameras, _cameraConnect keeps its earlier value, the import button is
                // not enabled and _onGetStatus stays true.
                if (_numCamera <= 0)
                {
                    return;
                }

                // The array is sized from this reply's camera count; OnGetUnitInfoEvent later
                // indexes it by stream number.
                _cameraConnect = new int[_numCamera];

                for (short i = 0; i < _numCamera; i++)
                {
                    _cameraConnect[i] = ((INTELLEXAPILib.INTLXUnitStatus2)e.pIUnitStatus).get_CameraConnected(i);
                }

                // The session is closed; importCameraBtn_Click opens a new one.
                axVELNERIORemoteAx.Disconnect(_sessionID);
                importCameraBtn.Enabled = true;
                // Clearing the flag lets a later successful connect request status again.
                _onGetStatus = false;
                return;
            }
            catch (COMException)
            {
                return;
            }
            finally
            {
                // Resets the wait cursor that IPAddress_Leave sets, whatever path this handler
                // takes.
                Cursor.Current = Cursors.Default;
            }
        }

        #region Unused event handler method

        /// <summary>
        /// The designer attaches these handlers to axVELNERIORemoteAx events; each one does
        /// nothing.
        /// </summary>
        private void axVELNERIORemoteAx_OnGetVideoEvent(object sender, AxINTELLEXAPILib._INTLXRemoteEvents_OnGetVideoEventEvent e)
        {
        }

        private void axVELNERIORemoteAx_OnTimeSyncEvent(object sender, AxINTELLEXAPILib._INTLXRemoteEvents_OnTimeSyncEventEvent e)
        {
        }

        private void axVELNERIORemoteAx_OnGetAlarmEvent(object sender, AxINTELLEXAPILib._INTLXRemoteEvents_OnGetAlarmEventEvent e)
        {
        }

        private void axVELNERIORemoteAx_OnFileSegmentEvent(object sender, AxINTELLEXAPILib._INTLXRemoteEvents_OnFileSegmentEventEvent e)
        {
        }

        #endregion
        #endregion

        #region Control events

        /// <summary>
        /// Validate Port number.
        /// </summary>
        private void remotePortNUpdn_Validating(object sender, CancelEventArgs e)
        {
            // The port validators do not set e.Cancel; they show an error and move focus back to
            // the spinner.
            int intPort = (int)remotePortNUpdn.Value;

            if (remotePortNUpdn.FormErrorProvider != null)
            {
                remotePortNUpdn.FormErrorProvider.SetError(remotePortNUpdn, string.Empty);
            }

            // Valid ports are 1024 through 65535, so for example 80 or 70000 is rejected.
            if (intPort < portMinimum || intPort > portMaximum)
            {
                string strErrorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.InvalidPortNumber);

                if (remotePortNUpdn.FormErrorProvider != null)
                {
                    remotePortNUpdn.FormErrorProvider.SetError(remotePortNUpdn, strErrorMessage);
                }
                remotePortNUpdn.Focus();
            }
        }

        /// <summary>
        /// Same range check as remotePortNUpdn_Validating, applied to the live port.
        /// </summary>
        private void livePortNUpdn_Validating(object sender, CancelEventArgs e)
        {
            int intPort = (int)livePortNUpdn.Value;

            if (livePortNUpdn.FormErrorProvider != null)
            {
                livePortNUpdn.FormErrorProvider.SetError(livePortNUpdn, string.Empty);
            }
            if (intPort < portMinimum || intPort > portMaximum)
            {
                string strErrorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.InvalidPortNumber);

                if (livePortNUpdn.FormErrorProvider != null)
                {
                    livePortNUpdn.FormErrorProvider.SetError(livePortNUpdn, strErrorMessage);
                }
                livePortNUpdn.Focus();
            }
        }

        /// <summary>
        /// Same range check as remotePortNUpdn_Validating, applied to the alarm port.
        /// </summary>
        private void alarmPortNUpdn_Validating(object sender, CancelEventArgs e)
        {
            int intPort = (int)alarmPortNUpdn.Value;

            if (alarmPortNUpdn.FormErrorProvider != null)
            {
                alarmPortNUpdn.FormErrorProvider.SetError(alarmPortNUpdn, string.Empty);
            }

            if (intPort < portMinimum || intPort > portMaximum)
            {
                string strErrorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.InvalidPortNumber);

                if (alarmPortNUpdn.FormErrorProvider != null)
                {
                    alarmPortNUpdn.FormErrorProvider.SetError(alarmPortNUpdn, strErrorMessage);
                }

                alarmPortNUpdn.Focus();
            }
        }

        /// <summary>
        /// Leaving the address box starts the wait cursor that the validation, connect and status
        /// steps reset.
        /// </summary>
        private void IPAddress_Leave(object sender, System.EventArgs e)
        {
            // Cursor.Current changes the cursor until the next message-loop cursor update or a
            // later reset.
            Cursor.Current = Cursors.WaitCursor;

            if (IPAddress.FormErrorProvider != null)
            {
                IPAddress.FormErrorProvider.SetError(IPAddress, string.Empty);
            }
        }

        /// <summary>
        /// Searches only the direct child controls of ParentForm for one named "enabledCheckBox";
        /// without a parent form, or a match, the field stays null.
        /// </summary>
        private void FindEnabledCheckBox()
        {
            if (ParentForm != null)
            {
                foreach (Control ctrl in ParentForm.Controls)
                {
                    if ("enabledCheckBox" == ctrl.Name)
                    {
                        enabledCheckBox = ctrl as System.Windows.Forms.CheckBox;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the address format, uniqueness and reachability. It never sets e.Cancel, so focus
        /// can still leave the box.
        /// </summary>
        private void IPAddress_Validating(object sender, CancelEventArgs e)
        {
            // When a WmClose frame is on the call stack, the form is closing, so the check is
            // skipped, which avoids probing a server while the form closes.
            StackTrace task = new StackTrace();
            for (int frameIndex = 2; frameIndex < task.FrameCount; frameIndex++)
            {
                if (task.GetFrame(frameIndex).GetMethod().Name == "WmClose")
                {
                    return;
                }
            }

            int intPort = (int)remotePortNUpdn.Value;
            int intLivePort = (int)livePortNUpdn.Value;
            int intAlarmPort = (int)alarmPortNUpdn.Value;

            // The address counts as unconfirmed until the connect below succeeds.
            _isIpAddressOk = false;

            // Templates are not checked, and the text box's own address check is switched off for
            // them.
            if (_dataObject.Template == true)
            {
                IPAddress.ValidateIPAddress = false;
                Cursor.Current = Cursors.Default;
                return;
            }

            if (IPAddress.FormErrorProvider != null)
            {
                IPAddress.FormErrorProvider.SetError(IPAddress, string.Empty);
            }

            // An empty address only shows an error; no connection is tried.
            if (string.IsNullOrEmpty(IPAddress.Text))
            {
                if (IPAddress.FormErrorProvider != null)
                {
                    IPAddress.FormErrorProvider.SetError(IPAddress, Resources.EmptyIPAddress);
                }
                Cursor.Current = Cursors.Default;
                return;
            }

            // Importing is blocked from here on; OnGetStatusEvent enables it again once a connect
            // and status reply succeed.
            importCameraBtn.Enabled = false;

            try
            {
                // Parse accepts IPv4 and IPv6 text; a FormatException message is shown as the
                // error.
                System.Net.IPAddress.Parse(IPAddress.Text);
            }
            catch (FormatException ex)
            {
                if (IPAddress.FormErrorProvider != null)
                {
                    IPAddress.FormErrorProvider.SetError(IPAddress, ex.Message);
                }
                importCameraBtn.Enabled = false;
                Cursor.Current = Cursors.Default;
                return;
            }
            catch (Exception)
            {
                if (IPAddress.FormErrorProvider != null)
                {
                    IPAddress.FormErrorProvider.SetError(IPAddress, Resources.Connectionfail);
                }
                importCameraBtn.Enabled = false;
                Cursor.Current = Cursors.Default;
                return;
            }

            // The address must not belong to another server; the current ObjectID is passed so the
            // record does not match itself.
            if (!LanneDex.NextGen.Common.SecurityObjects.Validation.VerifyIPAddressUnique(IPAddress.Text, (int)DataObject.Property["ObjectID"]))
            {
                if (IPAddress.FormErrorProvider != null)
                {
                    IPAddress.FormErrorProvider.SetError(IPAddress, Resources.DuplicateServerIPAddress);
                }
                Cursor.Current = Cursors.Default;
                return;
            }
            // The address passed all checks, so the server is probed with the current port and
            // comm-fail delay.
            CheckServerConnectivity(IPAddress.Text, (int)remotePortNUpdn.Value, (int)commFailDelayNumUpDn.Value);
        }


        /// <summary>
        /// Check the server connection is OK or NOT
        /// </summary>
        /// <param name="ipAddress">the ip address of server</param>
        /// <param name="remotePort">the remoteport of server </param>
        /// <param name="timeOut">the timeout of connection</param>
        /// <returns>the state of connection </returns>
        private bool CheckServerConnectivity(string ipAddress, int remotePort, int timeOut)
        {
            // Shows the non-modal notice, then blocks on myUnitPresent, which receives the
            // address, port and timeout; only after it closes does this method try Connect.
            myMessageForm = new VideoServerMessageForm();
            myMessageForm.Owner = ParentForm;
            myMessageForm.MessageString = Resources.ConnectToVideoServer;
            myMessageForm.OkButton = false;
            myMessageForm.Show();

            myUnitPresent = new VideoServerMessageForm();
            myUnitPresent.Owner = ParentForm;
            myUnitPresent.IPAddressString = ipAddress;
            myUnitPresent.CommPort = remotePort;
            myUnitPresent.TimeOut = timeOut;
            myUnitPresent.OkButton = false;
            // This modal call blocks until the dialog closes; Cancel is taken to mean the server
            // was not reached.
            DialogResult result = myUnitPresent.ShowDialog();

            // Both dialogs are released here, so Dispose has nothing left to close.
            myMessageForm.Close();
            myMessageForm = null;
            myUnitPresent = null;

            Focus();
            Refresh();

            // On Cancel the record is marked offline without calling Connect.
            if (result == DialogResult.Cancel)
            {
                ServerConnectResult(false);
                Cursor.Current = Cursors.Default;
                return false;
            }

            try
            {
                // Credentials are rebuilt from the trimmed text boxes, so unsaved edits are used
                // and replace the value the setter stored.
                _authentication = @"\" + domainTxtBox.Text.Trim() + @"\" + userNameTxtBox.Text.Trim() + @"\" + passwordTxtBox.Text.Trim();
                _sessionID = axVELNERIORemoteAx.Connect(IPAddress.Text, remotePort, _authentication);

                // Only a positive session ID counts as success; zero or negative marks the server
                // offline.
                if (_sessionID > 0)
                {
                    _isIpAddressOk = true;
                    ServerConnectResult(true);
                }
                else
                {
                    ServerConnectResult(false);
                    Cursor.Current = Cursors.Default;
                    return false;
                }
            }
            catch (Exception)
            {
                // A connect exception also resets the session to -1 and marks the server offline.
                _sessionID = -1;
                ServerConnectResult(false);
                Cursor.Current = Cursors.Default;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check the server connection is OK or NOT and send the result to the control
        /// </summary>
        /// <param name="isConnect">the state of connection </param>
        private void ServerConnectResult(bool isConnect)
        {
            // Online, Commloss and CommRestore are written together, so Commloss is always the
            // opposite of the other two.
            _dataObject.Online = isConnect;
            _dataObject.Commloss = !isConnect;
            _dataObject.CommRestore = isConnect;

            // A successful connect checks the online box and requests status once; the reply
            // arrives in OnGetStatusEvent.
            if (isConnect)
            {
                onlineCheckBox.CheckState = CheckState.Checked;
                try
                {
                    // A request already pending is not repeated.
                    if (_onGetStatus)
                    {
                        return;
                    }
                    // The flag is set after the call, so if GetStatus throws a COMException it
                    // stays false.
                    axVELNERIORemoteAx.GetStatus(_sessionID);
                    _onGetStatus = true;
                }
                catch (COMException)
                {
                    return;
                }
            }
            else
            {
                // A failed connect unchecks the online box and shows an address error.
                onlineCheckBox.CheckState = CheckState.Unchecked;

                if (IPAddress.FormErrorProvider != null)
                {
                    IPAddress.FormErrorProvider.SetError(IPAddress, Resources.WrongIPAddress);
                }
            }
        }

        /// <summary>
        /// The poll period must be 30 to 999 and not below the comm-fail delay: 100 with a delay of
        /// 5 passes; 100 with a delay of 120 fails.
        /// </summary>
        private void pollPeriodNumUpDn_Validating(object sender, CancelEventArgs e)
        {
            // The comm-fail value is read from its spinner, while the poll value comes from
            // sender.
            int commFailValue = (int)commFailDelayNumUpDn.Value;
            int pollPeriodValue = (int)(sender as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown).Value;

            _isPollPeriodOk = true;

            if (pollPeriodNumUpDn.FormErrorProvider != null)
            {
                pollPeriodNumUpDn.FormErrorProvider.SetError(pollPeriodNumUpDn, string.Empty);
                commFailDelayNumUpDn.FormErrorProvider.SetError(commFailDelayNumUpDn, string.Empty);
            }

            // Both errors were cleared above, so only the poll spinner shows an error afterwards.
            if (pollPeriodValue < pollMinimum || pollPeriodValue > pollMaximum || pollPeriodValue < commFailValue)
            {
                string strErrorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.PollCommFail);

                if (pollPeriodNumUpDn.FormErrorProvider != null)
                {
                    pollPeriodNumUpDn.FormErrorProvider.SetError(pollPeriodNumUpDn, strErrorMessage);
                }
                pollPeriodNumUpDn.Focus();
                _isPollPeriodOk = false;
            }
        }

        /// <summary>
        /// The comm-fail delay must be 5 to 999 and not above the poll period: a delay of 5 with
        /// poll 30 passes; a delay of 40 with poll 30 fails.
        /// </summary>
        private void commFailDelayNumUpDn_Validating(object sender, CancelEventArgs e)
        {
            int pollPeriodValue = (int)pollPeriodNumUpDn.Value;
            int commFailDelayValue = (int)(sender as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown).Value;

            _isCommFailDelayOk = true;

            if (pollPeriodNumUpDn.FormErrorProvider != null)
            {
                pollPeriodNumUpDn.FormErrorProvider.SetError(pollPeriodNumUpDn, string.Empty);
                commFailDelayNumUpDn.FormErrorProvider.SetError(commFailDelayNumUpDn, string.Empty);
            }

            // The message resource for this check is CommFail10lessPollPeriod.
            if (commFailDelayValue < commFailMinimum || commFailDelayValue > pollMaximum || commFailDelayValue > pollPeriodValue)
            {
                string strErrorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.CommFail10lessPollPeriod);

                if (commFailDelayNumUpDn.FormErrorProvider != null)
                {
                    commFailDelayNumUpDn.FormErrorProvider.SetError(commFailDelayNumUpDn, strErrorMessage);
                }
                commFailDelayNumUpDn.Focus();
                _isCommFailDelayOk = false;
            }
        }
        #endregion

        #region Overridden system methods

        /// <summary>
        /// Checks run in order and stop at the first failure, which sets its own error and returns
        /// false; the time zone and password checks apply only to non-templates.
        /// </summary>
        private bool DataValidate(bool isTemplate)
        {
            string strErrorMessage;
            int intPort, intLivePort, intAlarmPort, pollPeriodValue, commFailDelayValue;

            // Templates skip the time zone and password checks.
            if (!isTemplate)
            {
                string timezone = timeZoneSelectionControl.Text;
                if (timeZoneSelectionControl.FormErrorProvider != null)
                {
                    timeZoneSelectionControl.FormErrorProvider.SetError(timeZoneSelectionControl, null);
                }
                if (string.IsNullOrEmpty(timezone))
                {
                    strErrorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.InvalidTimeZoneBlank);
                    if (timeZoneSelectionControl.FormErrorProvider != null)
                    {
                        timeZoneSelectionControl.FormErrorProvider.SetError(timeZoneSelectionControl, strErrorMessage);
                    }
                    videoServerTabControl.SelectedTab = generalTabPage;
                    return false;
                }
                string reEnterPassword = reenterPasswordTextBox.Text;
                string password = passwordTxtBox.Text;

                if (reenterPasswordTextBox.FormErrorProvider != null)
                {
                    reenterPasswordTextBox.FormErrorProvider.SetError(reenterPasswordTextBox, null);
                }

                // The password and its re-entry must match exactly; both empty passes.
                if (reEnterPassword != password)
                {
                    strErrorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.PasswordNotMatch);
                    if (reenterPasswordTextBox.FormErrorProvider != null)
                    {
                        reenterPasswordTextBox.FormErrorProvider.SetError(reenterPasswordTextBox, strErrorMessage);
                    }
                    videoServerTabControl.SelectedTab = generalTabPage;
                    return false;
                }
            }

            // The port checks repeat the validator range of 1024 to 65535 so that values never
            // validated are still caught.
            intPort = (int)remotePortNUpdn.Value;

            if (remotePortNUpdn.FormErrorProvider != null)
            {
                remotePortNUpdn.FormErrorProvider.SetError(remotePortNUpdn, string.Empty);
            }

            if (intPort < portMinimum || intPort > portMaximum)
            {
                strErrorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.InvalidPortNumber);

                if (remotePortNUpdn.FormErrorProvider != null)
                {
                    remotePortNUpdn.FormErrorProvider.SetError(remotePortNUpdn, strErrorMessage);
                }
                return false;
            }

            intLivePort = (int)livePortNUpdn.Value;
            if (livePortNUpdn.FormErrorProvider != null)
            {
                livePortNUpdn.FormErrorProvider.SetError(livePortNUpdn, string.Empty);
            }
            if (intLivePort < portMinimum || intLivePort > portMaximum)
            {
                strErrorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.InvalidPortNumber);

                if (livePortNUpdn.FormErrorProvider != null)
                {
                    livePortNUpdn.FormErrorProvider.SetError(livePortNUpdn, strErrorMessage);
                }
                return false;
            }

            intAlarmPort = (int)alarmPortNUpdn.Value;
            if (alarmPortNUpdn.FormErrorProvider != null)
            {
                alarmPortNUpdn.FormErrorProvider.SetError(alarmPortNUpdn, string.Empty);
            }

            if (intAlarmPort < portMinimum || intAlarmPort > portMaximum)
            {
                strErrorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.InvalidPortNumber);

                if (alarmPortNUpdn.FormErrorProvider != null)
                {
                    alarmPortNUpdn.FormErrorProvider.SetError(alarmPortNUpdn, strErrorMessage);
                }
                return false;
            }

            pollPeriodValue = (int)pollPeriodNumUpDn.Value;
            commFailDelayValue = (int)commFailDelayNumUpDn.Value;

            // The comm-fail value is rechecked only after its validator flagged it; if the user
            // changed it since, the new value is checked.
            if (!_isCommFailDelayOk)
            {
                if (commFailDelayValue < commFailMinimum || commFailDelayValue > pollMaximum || commFailDelayValue > pollPeriodValue)
                {
                    strErrorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.CommFail10lessPollPeriod);

                    if (commFailDelayNumUpDn.FormErrorProvider != null)
                    {
                        commFailDelayNumUpDn.FormErrorProvider.SetError(commFailDelayNumUpDn, strErrorMessage);
                    }
                    videoServerTabControl.SelectedTab = generalTabPage;
                    return false;
                }
            }

            // The poll period is rechecked the same way, against the current comm-fail value.
            if (!_isPollPeriodOk)
            {
                if (pollPeriodValue < pollMinimum || pollPeriodValue > pollMaximum || pollPeriodValue < commFailDelayValue)
                {
                    strErrorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.PollCommFail);

                    if (pollPeriodNumUpDn.FormErrorProvider != null)
                    {
                        pollPeriodNumUpDn.FormErrorProvider.SetError(pollPeriodNumUpDn, strErrorMessage);
                    }
                    videoServerTabControl.SelectedTab = generalTabPage;
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// This override does not call the base method, so the control does not raise its
        /// Invalidated event.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        /// <summary>
        /// when video server save object successfull
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Checks all fields and writes derived values to the record before it is stored. Any
        /// failure throws InvalidDataException after setting an error on the control concerned.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // DataValidate sets its own error message before this exception is thrown.
            if (!DataValidate(_dataObject.Template))
            {
                throw new InvalidDataException();
            }

            // Joins the three spinners into seconds since midnight, reversing the split in the
            // DataObject setter: 12, 34, 56 gives 45296.
            _dataObject.TimeSyncAt = (int)hhNumericUpDown.Value * 3600 + (int)mmNumericUpDown.Value * 60 + (int)ssNumericUpDown.Value;
            _dataObject.VideoProtocol = videoProtocolCboBox.SelectedIndex;
            // The combo box position becomes the enum value, so its item order must follow
            // AdjustFrameRateEnum.
            _dataObject.AdjustFrameRate = (AdjustFrameRateEnum)recordRateComboBox.SelectedIndex;
            // Takes the rate from the last status reply, or 0 if none was received.
            _dataObject.AlarmRecordRate = _recordRate;

            // The parent form's checkbox is looked up once and kept.
            if (null == enabledCheckBox)
            {
                FindEnabledCheckBox();
            }

            // An enabled, non-template server that has not connected during this edit has its
            // address checked again and is probed before it can be saved.
            if (null!=enabledCheckBox&&enabledCheckBox.Checked&&!_dataObject.Template && _dataObject.Enabled && !_isIpAddressOk)
            {
                if (string.IsNullOrEmpty(IPAddress.Text))
                {
                    if (IPAddress.FormErrorProvider != null)
                    {
                        IPAddress.FormErrorProvider.SetError(IPAddress, Resources.EmptyIPAddress);
                    }
                    throw new InvalidDataException();
                }
               
                // Both a format error and any other parse failure set the DuplicateServerIPAddress
                // message; the second case rethrows the original exception.
                try
                {
                    System.Net.IPAddress.Parse(IPAddress.Text);
                }
                catch (FormatException)
                {
                    if (IPAddress.FormErrorProvider != null)
                    {
                        IPAddress.FormErrorProvider.SetError(IPAddress, Resources.DuplicateServerIPAddress);
                    }
                    throw new InvalidDataException();
                }
                catch (Exception)
                {
                    if (IPAddress.FormErrorProvider != null)
                    {
                        IPAddress.FormErrorProvider.SetError(IPAddress, Resources.DuplicateServerIPAddress);
                    }
                    throw;
                }

                // Here the address and remote port must be unique together, where
                // IPAddress_Validating checks the address alone.
                if (!LanneDex.CrossFire.Common.VideoObjects.Validation.VerifyIPAddressPortUnique(IPAddress.Text, (int)remotePortNUpdn.Value, (int)DataObject.Property["ObjectID"]))
                {
                    if (IPAddress.FormErrorProvider != null)
                    {
                        IPAddress.FormErrorProvider.SetError(IPAddress, Resources.DuplicateIPPort);
                    }
                    throw new InvalidDataException();
                }

                // Probes with the record's address, port and delay values; a cancelled or failed
                // connect blocks the save.
                if (!CheckServerConnectivity(_dataObject.IPAddress, _dataObject.RemotePort, _dataObject.CommFailDelay))
                {
                     throw new InvalidDataException();
                }
            }

            // A domain requires a user name and both password entries, with whitespace stripped
            // before checking.
            if (!string.IsNullOrEmpty(domainTxtBox.Text))
            {
                // A domain made only of whitespace, such as "   ", is rejected.
                if (string.IsNullOrEmpty(Regex.Replace(domainTxtBox.Text, @"\s", "")))
                {
                    if (domainTxtBox.FormErrorProvider != null)
                    {
                        domainTxtBox.FormErrorProvider.SetError(domainTxtBox, Resources.InvalidVideoServerDomain);
                    }
                    throw new InvalidDataException();
                }

                // Regex \s removes all whitespace, so a user name of "  " counts as empty.
                string nameValue = Regex.Replace(userNameTxtBox.Text, @"\s", "");
                string password = Regex.Replace(passwordTxtBox.Text, @"\s", "");
                string reenterPassword = Regex.Replace(reenterPasswordTextBox.Text, @"\s", "");

                // When all three are empty, all three errors are set and the save stops at once.
                if (string.IsNullOrEmpty(nameValue) && string.IsNullOrEmpty(password) && string.IsNullOrEmpty(reenterPassword))
                {
                    if (userNameTxtBox.FormErrorProvider != null)
                    {
                        userNameTxtBox.FormErrorProvider.SetError(userNameTxtBox, Resources.EmptyNameValueWithADomainValue);
                    }
                    if (passwordTxtBox.FormErrorProvider != null)
                    {
                        passwordTxtBox.FormErrorProvider.SetError(passwordTxtBox, Resources.PasswordNameValueEmptyWithADomainValue);
                    }
                    if (reenterPasswordTextBox.FormErrorProvider != null)
                    {
                        reenterPasswordTextBox.FormErrorProvider.SetError(reenterPasswordTextBox, Resources.EmptyReenteredPasswordValueWithADomainValue);
                    }
                    throw new InvalidDataException();
                }

                // Otherwise each empty field is flagged on its own control and the exception is
                // thrown once after all three checks.
                bool isInValidData = false;

                if (string.IsNullOrEmpty(nameValue))
                {
                    if (userNameTxtBox.FormErrorProvider != null)
                    {
                        userNameTxtBox.FormErrorProvider.SetError(userNameTxtBox, Resources.EmptyNameValueWithADomainValue);
                    }
                    isInValidData = true;
                }

                if (string.IsNullOrEmpty(password))
                {
                    isInValidData = true;
                    if (passwordTxtBox.FormErrorProvider != null)
                    {
                        passwordTxtBox.FormErrorProvider.SetError(passwordTxtBox, Resources.PasswordNameValueEmptyWithADomainValue);
                    }
                }

                if (string.IsNullOrEmpty(reenterPassword))
                {
                    isInValidData = true;
                    if (reenterPasswordTextBox.FormErrorProvider != null)
                    {
                        reenterPasswordTextBox.FormErrorProvider.SetError(reenterPasswordTextBox, Resources.EmptyReenteredPasswordValueWithADomainValue);
                    }
                }
                
                if (isInValidData)
                {
                    throw new InvalidDataException();
                }
            }

            // A new server has no stored cameras to reconcile.
            if (_dataObject.State == ObjectState.New)
            {
                return;
            }

            // Stored cameras are looked up by ServerID using the record's ObjectID as the
            // parameter.
            string whereClause = "ServerID = ?";
            IDataServiceCollection dataCollection = null;
            try
            {
                dataCollection = ClientServerConnection.Instance.FindCollection(typeof(VideoCamera), whereClause, _dataObject.ObjectID) as IDataServiceCollection;
            }
            catch (DataServiceException)
            {
                MessageBox.Show(Resources.NoSuchRecord, Resources.DataBaseError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // A failed lookup shows a message and leaves dataCollection null, so the save goes on
            // without reconciling.
            if (null == dataCollection || dataCollection.Count == 0)
            {
                return;
            }

            // A stored camera missing from the Container is marked for deletion; Contains decides
            // the match.
            foreach (VideoCamera var in dataCollection)
            {
                if (!(_dataObject.Container.Contains(var)))
                {
                    var.MarkForDeletion = true;
                }
            }
            //Dispose the DataServiceCollection object dataCollection.
            dataCollection.Dispose();
        }

        /// <summary>
        /// Checks the re-entered password against the password when the box loses focus; templates
        /// are skipped.
        /// </summary>
        private void reenterPasswordTextBox_Validating(object sender, CancelEventArgs e)
        {
            if (_dataObject.Template)
            {
                return;
            }

            if (reenterPasswordTextBox.FormErrorProvider != null)
            {
                reenterPasswordTextBox.FormErrorProvider.SetError(reenterPasswordTextBox, null);
            }

            string reEnterPasswordText = reenterPasswordTextBox.Text;
            // An empty re-entry passes here; DataValidate still reports the mismatch at save time.
            if (string.IsNullOrEmpty(reEnterPasswordText))
            {
                return;
            }
            string password = passwordTxtBox.Text;
            if (reEnterPasswordText != password)
            {
                // Focus is held in the box only when its EnableCancel is on; the error is shown
                // either way.
                if (reenterPasswordTextBox.EnableCancel)
                {
                    e.Cancel = true;
                }

                if (reenterPasswordTextBox.FormErrorProvider != null)
                {
                    reenterPasswordTextBox.FormErrorProvider.SetError(reenterPasswordTextBox, Resources.PasswordNotMatch);
                }
            }
        }

        /// <summary>
        /// Does nothing when the edit is cancelled.
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {
        }


        #endregion
         #endregion

        #region ISupportedCommonTabs Members

        /// <summary>
        /// Returns a new one-element array on each call, holding a new StateImagesPage.
        /// </summary>
        public ICommonTab[] CommonTabs
        {
            get
            {
                return new ICommonTab[] 
                    {
                        new StateImagesPage()
                    };
            }
        }

        #endregion

        #region ISupportedCommonTabs Members

        /// <summary>
        /// Gets an instance of crossfire tab control.
        /// </summary>
        public TabControl CrossfireControlTabControl
        {
            // Exposes the tab control that holds the general, alarm and user-defined-field pages.
            get { return videoServerTabControl; }
        }

        #endregion

        #region XFTrace method

        /// <summary>
        /// Formats the message with the invariant culture and writes it only when _traceSwitch
        /// allows the given level; TraceLevel.Off matches no case, so nothing is written.
        /// </summary>
        private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool isLevelEnabled = false;

            // Each level maps to the matching TraceSwitch flag, which is true when the switch is
            // set to that level or a more detailed one.
            switch (level)
            {
                case TraceLevel.Info:
                    isLevelEnabled = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    isLevelEnabled = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    isLevelEnabled = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    isLevelEnabled = _traceSwitch.TraceVerbose;
                    break;
            }

            if (isLevelEnabled)
            {
                Trace.WriteLine(String.Format(System.Globalization.CultureInfo.InvariantCulture, format, args));
            }
        }

        /// <summary>
        /// Concatenates the ToString of every argument with no separator and writes one line when
        /// the level is enabled.
        /// </summary>
        private static void XFTrace(TraceLevel level, params object[] source)
        {
            bool isLevelEnabled = false;

            switch (level)
            {
                case TraceLevel.Info:
                    isLevelEnabled = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    isLevelEnabled = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    isLevelEnabled = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    isLevelEnabled = _traceSwitch.TraceVerbose;
                    break;
            }

            if (isLevelEnabled)
            {
                StringBuilder output = new StringBuilder();

                // A null argument throws here when tracing is enabled.
                foreach (object o in source)
                {
                    output.Append(o.ToString());
                }

                Trace.WriteLine(output.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Shared by all instances; its level comes from the switch named "VideoServerEditControl"
        /// in the application's configuration.
        /// </summary>
        static TraceSwitch _traceSwitch = new TraceSwitch("VideoServerEditControl", "VideoServerEditControl Trace Switch");

        /// <summary>
        /// Closes any notice left open, removes the address handlers and then disposes the designer
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // myMessageForm is null after a completed connectivity check, so this only matters
            // while a notice or import dialog is still held.
            if (null != myMessageForm)
            {
                myMessageForm.Close();
            }

            // The address box's handlers are removed before disposal so that no validation or
            // connect runs while the control is torn down.
            if (null != IPAddress)
            {
                IPAddress.Leave -= new System.EventHandler(IPAddress_Leave);
                IPAddress.Validating -= new CancelEventHandler(IPAddress_Validating);
            }

            // Any exception thrown while disposing components or the base control is caught and
            // ignored.
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }            
        }
    }
}
