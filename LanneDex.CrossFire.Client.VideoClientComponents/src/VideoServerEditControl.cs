/*
 * The edit page for one video server: the designer builds General, Alarms and UDF tabs, and the
 * DataObject setter binds an IVideoServer, splits its stored time-sync seconds into hours, minutes
 * and seconds, selects the frame-rate item and works out the camera filter for the trigger grid.
 * Load then builds that trigger grid from the filter and fills the UDF page, so the setter has to
 * run first. The address box's Leave handler and the connect button both check the host text in
 * the same order: empty, host-name kind, then the dotted IPv4 ranges. Only then does the Leave
 * handler write the text to the object or the connect button contact the device. Saving runs the
 * password and address checks again, writes the time-sync and frame-rate values back, and cancels
 * the save on any failure. A successful connection test turns on camera import, which merges the
 * cameras a derived editor reports into the server's container by camera number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoActions;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Client.VideoClientComponents.Properties;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;


using LanneDex.CrossFire.Common.Misc;

using LanneDex.CrossFire.Common.Actions;
using Panel = System.Windows.Forms.Panel;
using ActivateEvent = LanneDex.CrossFire.Client.Actions.ActivateEvent;
using Validation = LanneDex.CrossFire.Common.VideoObjects.Validation;


namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// Edit page for one video server. The DataObject setter must run before Load, because Load
    /// reads _triggerWhereClause, which only that setter fills in. Derived editors supply the
    /// device calls through GetAllCameras and IsUnitPresent.
    /// </summary>
    public class VideoServerEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// The server being edited, set only through DataObject. Every handler below dereferences
        /// it directly, so DataObject must be set before any of them can run.
        /// </summary>
        private IVideoServer _dataObject;
        /// <summary>
        /// The filter applied to camera rows in the VideoCameraAction constraint. The DataObject
        /// setter builds it from the object's state and ObjectID, and Load reads it once.
        /// </summary>
        private string _triggerWhereClause;
        /// <summary>
        /// The trigger grid on the alarms page. Load creates it, and only outside design mode, so
        /// it stays null in the designer.
        /// </summary>
        private ActionControl _triggers;
        /// <summary>
        /// User name at the last successful connection test. Saving runs the test again only when
        /// the text box no longer matches this value.
        /// </summary>
        private string _username;
        /// <summary>
        /// The designer container that owns the error provider, binding source and tooltip. Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run first, because the lines below use timeZoneSelectionControl
        /// and recordRateComboBox, which it creates.
        /// </summary>
        public VideoServerEditControl()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Populate the TimeZones
            timeZoneSelectionControl.Value = new ObjectKey(typeof(VideoServer), 0);
            // Only enabled time zones are offered for selection.
            timeZoneSelectionControl.WhereClause = "Enabled = 1";

            // Populate the RecordRate comBox
            recordRateComboBox.Items.Clear();
            // The item order must follow Utilities.AdjustFrameRateEnum, because SelectedIndex is
            // cast straight to that enum on save and back on load. Inserting or reordering items
            // shifts every stored rate.
            recordRateComboBox.Items.Add("1.0/0.8 ips");
            recordRateComboBox.Items.Add("2.5/2.0 ips");
            recordRateComboBox.Items.Add("7.5/6.25 ips");
            // This is index 3. Choosing it stores (AdjustFrameRateEnum)3 on save, and a stored 3
            // selects it again on load.
            recordRateComboBox.Items.Add("15/12.5 ips");
            recordRateComboBox.Items.Add("30/25 ips");
            recordRateComboBox.Items.Add("60/50 ips");
            recordRateComboBox.Items.Add("120/100 ips");

            // Subscribe to the Load event so that we can initialise the trigger event control
            this.Load += VideoServerEditControl_Load;

        }

        /// <summary>
        /// This is virtual so a derived editor can point to another help file. The relative path is
        /// resolved through Utility.GetHelpNameSpace on every read.
        /// </summary>
        public virtual string HelpNameSpace
        {

            get
            {
                return Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }

        }

        /// <summary>
        /// A fixed topic inside Video.chm. A derived editor can override it to open its own page.
        /// </summary>
        public virtual string HelpKeyWord
        {

            get
            {
                return "Video.chm::/Video_Server.htm";

            }
        }
        protected List<string> ValidAlarms
        {
            // This is the only alarm property the trigger control offers for this object type. A
            // new list is built on every read.
            get { return new List<string> { "VideoServerAlarm" }; }
        }

        /// <summary>
        /// Retrieve all cameras information.
        /// </summary>
        /// <returns>List containing all cameras information.</returns>
        protected virtual IList<SharedVideoCamera> GetAllCameras()
        {
            // The base returns null, but importCameraBtn_Click enumerates the result without a
            // null check. Overrides must return a list, even an empty one.
            return null;
        }

        /// <summary>
        /// This method is used to check whether the communication between
        /// client and the device is successful.
        /// </summary>
        protected virtual bool IsUnitPresent()
        {

            // With this base answer, every connection test reports offline and puts the
            // connection-failure error on the address box.
            return false;
        }

        /// <summary>
        /// Validate Data and contains the code common for all video servers to validate the passwords
        /// </summary>
        /// <returns>true if all the data is valid, else false</returns>
        protected virtual bool DataValidate(bool isTemplate)
        {
            // validate the Password for a non template unit
            if (isTemplate == false)
            {
                // Clears any earlier message first, so a corrected password does not keep showing
                // a stale error.
                if (reenterPasswordTextBox.FormErrorProvider != null)
                {
                    reenterPasswordTextBox.FormErrorProvider.SetError(reenterPasswordTextBox, null);
                }

                var reenterPassword = reenterPasswordTextBox.Text;
                var password = passwordTxtBox.Text;

                // This is a plain string comparison, so two empty boxes count as a match and the
                // check passes.
                if (reenterPassword != password)
                {
                    var msg = string.Format(CultureInfo.CurrentCulture, Resources.PasswordNotMatch);
                    if (reenterPasswordTextBox.FormErrorProvider != null)
                    {
                        reenterPasswordTextBox.FormErrorProvider.SetError(reenterPasswordTextBox, msg);
                    }

                    // Switches to the General tab so that the flagged confirm box is on screen
                    // when the save is refused.
                    videoServerTabControl.SelectedTab = generalTabPage;
                    return false;
                }

            }
            // Templates always pass, since their passwords are never compared. Overrides can add
            // checks for their own fields on top of this base result.
            return true;
        }

        /// <summary>
        /// This method initializes UDF page with all UDF controls
        /// </summary>
        protected void InitializeUdfField()
        {
            // The enum cache must be ready before the editors are built, since the table is
            // populated from it.
            UdfEnumValueCache.InitializeCache();
            // Fills tableUdfEditors for the VideoServer type and hands over the same binding
            // source that the General tab's boxes are bound to.
            UdfFieldDefEditControl.PopulateControlTable(this.tableUdfEditors, typeof(VideoServer), this.videoServerBindingSource, this, null);
        }

        /// <summary>
        /// This method is used to check whether the communication between
        /// client and the device is successful.
        /// </summary>
        private void CheckServerConnectivity()
        {
            // This is the only device call in the test, so a derived editor's IsUnitPresent alone
            // decides online or offline.
            bool isOnline = this.IsUnitPresent();

            // Shows the result in the check box that is bound to the object's Online property.
            onlineCheckBox.CheckState = isOnline ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            if (isOnline == false)
            {
                // raise an error here
                // is the server there?
                if (this.IPAddress.FormErrorProvider != null)
                {
                    // The error stays on the address box until importCameraBtn_Click or
                    // IPAddress_Leave clears it.
                    this.IPAddress.FormErrorProvider.SetError(this.IPAddress, Resources.Connectionfail);
                }
                return;
            }
            else
            {
                // Import is switched on here after a successful test. The user name is recorded so
                // that Saving can skip a retest while the name is unchanged.
                this.importCameraBtn.Enabled = true;
                this._username = userNameTxtBox.Text;

            }

        }

        private bool IsValidIP(string address)
        {
            // Each octet alternative covers 250-255, then 200-249, then 0-199 written with one to
            // three digits.
            Regex regEx = new Regex(@"\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b");
            bool result = false;

            // An empty address is never valid.
            if (address == "")
            {
                result = false;
            }
            else
            {
                // The pattern is only applied to non-empty text.
                result = regEx.IsMatch(address);
            }

            return result;
        }

        /// <summary>
        /// The checks run in this order: enabled, non-empty, host-name kind, IPv4 ranges, unique
        /// address, matching passwords. Only the last step contacts the device, and each failure
        /// returns with its error shown.
        /// </summary>
        private void connectServerBtn_Click(object sender, EventArgs e)
        {
            // No connection test is attempted for a disabled server.
            if (!this._dataObject.Enabled)
            {
                // Disabled servers get a message box instead of an error icon, and no address
                // check runs.
                MessageBox.Show(this, Resources.EnableServer, Resources.EnableServer, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            // An empty box is flagged and focused before CheckHostName sees the text.
            if (this.IPAddress.Text.Length == 0)
            {
                if (this.IPAddress.FormErrorProvider != null)
                {
                    this.IPAddress.FormErrorProvider.SetError(this.IPAddress, Resources.IpAddressEmpty);
                }

                this.IPAddress.Focus();
                return;
            }
            // This point is reached only with a non-empty address.
            if (this.IPAddress.Text.Length != 0)
            {
                try
                {
                    // CheckHostName returns Unknown for text that is neither a valid DNS name nor
                    // an IP address, for example "a b". Dns, IPv4 and IPv6 results go on to the
                    // next checks.
                    UriHostNameType type = Uri.CheckHostName(this.IPAddress.Text);

                    if (type == UriHostNameType.Unknown)
                    {
                        if (this.IPAddress.FormErrorProvider != null)
                        {
                            this.IPAddress.FormErrorProvider.SetError(this.IPAddress, Resources.InvalidIP);
                        }

                        this.IPAddress.Focus();
                        return;
                    }

                    // Only IPv4 results get the octet-range test. DNS names and IPv6 addresses
                    // skip it.
                    if (type == UriHostNameType.IPv4)
                    {
                        if (!this.IsValidIP(this.IPAddress.Text))
                        {
                            if (this.IPAddress.FormErrorProvider != null)
                            {
                                this.IPAddress.FormErrorProvider.SetError(this.IPAddress, Resources.InvalidIP);
                            }

                            this.IPAddress.Focus();
                            return;
                        }
                    }


                    // The uniqueness check passes this object's own ObjectID, so the server's
                    // current address does not count as a duplicate of itself.
                    if (Validation.VerifyIPAddressUnique(this.IPAddress.Text, (int)DataObject.Property["ObjectID"]) == false)
                    {
                        // A duplicate marks the box but does not move focus there, unlike the
                        // format errors above.
                        if (this.IPAddress.FormErrorProvider != null)
                        {
                            this.IPAddress.FormErrorProvider.SetError(this.IPAddress, Resources.DuplicateIP);
                        }
                        return;
                    }
                    // The device is contacted only when both password boxes agree. Otherwise only
                    // the mismatch error is shown.
                    if (this.passwordTxtBox.Text == this.reenterPasswordTextBox.Text)
                    {
                        // On success this turns on import and records the user name. On failure it
                        // marks the address box and unchecks Online.
                        CheckServerConnectivity();
                    }
                    else
                    {
                        if (reenterPasswordTextBox.FormErrorProvider != null)
                        {
                            this.reenterPasswordTextBox.FormErrorProvider.SetError(this.reenterPasswordTextBox, Resources.PasswordNotMatch);
                        }
                    }
                }
                catch (FormatException exception)
                {
                    // Any FormatException raised by the checks is shown on the address box instead
                    // of escaping the click handler.
                    if (this.IPAddress.FormErrorProvider != null)
                    {
                        this.IPAddress.FormErrorProvider.SetError(this.IPAddress, exception.Message);
                    }
                    this.IPAddress.Focus();
                }
            }

        }

        private void importCameraBtn_Click(object sender, EventArgs e)
        {
            // Clears any address error left by an earlier test before the import starts.
            if (this.IPAddress.FormErrorProvider != null)
            {
                this.IPAddress.FormErrorProvider.SetError(this.IPAddress, string.Empty);
            }
            // The text box is checked, but the cameras take the stored _dataObject.IPAddress
            // further down.
            if (string.IsNullOrEmpty(this.IPAddress.Text))
            {
                MessageBox.Show(this, Resources.EmptyIPAddress, Resources.EmptyIPAddress, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            // Disable the button while we read the cameras so that people do not click it
            // while we are processing the result.
            this.importCameraBtn.Enabled = false;


            // Each returned camera is matched to an existing camera on this server by Number. A
            // match is updated, otherwise a new camera is created.
            IList<SharedVideoCamera> missingCameras = GetAllCameras();


            // Retrieve client class for the specified video server.
            VideoServerClientComponentBase serverComponent = ClientComponentsManager.GetComponent(_dataObject.ClassType, false) as VideoServerClientComponentBase;
            // Both early returns below leave the import button disabled until a later successful
            // connection test turns it back on.
            Type cameraClassType = null;
            if (serverComponent != null)
            {
                cameraClassType = serverComponent.CameraType;
                // The component is disposed as soon as its camera type has been read. Only the
                // Type is kept.
                serverComponent.Dispose();
                if (cameraClassType == null) return;
            }
            else
            {
                return;
            }

            foreach (SharedVideoCamera aMissingCamera in missingCameras)
            {
                // Holds the matched or newly created camera for this entry. It stays null if there
                // is no match and creation fails.
                IVideoCamera aCamera = null;
                // The first camera with the same Number wins. Two device entries with the same
                // Number both update that one camera, and the later name is kept.
                foreach (IDataServiceObject videoCamera in _dataObject.Container)
                {
                    // The container can hold objects of other types, and only cameras are compared
                    // by Number.
                    if (videoCamera is IVideoCamera)
                    {
                        IVideoCamera camera = (IVideoCamera)videoCamera;
                        if (aMissingCamera.Number == camera.Number)
                        {
                            aCamera = camera;
                            break;
                        }
                    }
                }
                // if missing camera not already on server add it
                if (aCamera == null)
                {
                    // If the created object is not a VideoCamera, nothing is added and this entry
                    // is skipped.
                    aCamera = ClientServerConnection.Instance.CreateObject(cameraClassType) as VideoCamera;
                    if (aCamera != null)
                    {
                        // New cameras start enabled. Because they are added to the container
                        // straight away, a later entry with the same Number in this loop updates
                        // this camera instead of creating another.
                        aCamera.Enabled = true;
                        _dataObject.Container.Add(aCamera);
                    }
                }
                // Now apply any changes to the (server) camera.
                if (aCamera != null)
                {
                    // Must set the Number before the name as this forces
                    // name to a unique value.
                    aCamera.Number = aMissingCamera.Number;
                    aCamera.Name = aMissingCamera.Name;
                    // Must add the Description before setting IPAddress
                    // as this forces using default name of "Cam <number>"
                    aCamera.Description = "Cam" + aCamera.Number;
                    // The camera takes the server's stored address, not the text box. The address
                    // box's Leave handler has already written a validated value there.
                    aCamera.IPAddress = _dataObject.IPAddress;
                    // The device's camera type replaces any type already set on a matched camera.
                    aCamera.CameraType = aMissingCamera.VideoCameraType;
                }
            }
            // Reports completion with an OK-only message owned by the parent form.
            VideoServerMessageForm frm = new VideoServerMessageForm();
            frm.Owner = this.ParentForm;
            frm.MessageString = Resources.ImportCamera;
            frm.OkButton = true;
            // This is modal, so the import button stays disabled until the user dismisses the
            // message.
            frm.ShowDialog();

            // The button is turned back on only on this full path, after the message has been
            // dismissed.
            this.importCameraBtn.Enabled = true;

            // Bring this form into focus and ensure that all the (potential) changes
            // to the list of cameras have been reflected back to us.
            this.Focus();
            this.Refresh();

        }

        private void VideoServerEditControl_Load(object sender, EventArgs e)
        {
            // Don't do anything when we are in design mode
            if (this.DesignMode == false)
            {
                // Create and format the trigger event control
                _triggers = new ActionControl();
                // The control is built here, not in the constructor, so it is never created in the
                // designer, and so the where clause from DataObject is already set.
                _triggers.Dock = DockStyle.Fill;
                _triggers.EnablePropertyValueColumns = true;
                _triggers.EnableScheduleColumn = true;
                _triggers.Resettable = false;
                // ValidAlarms builds a fresh list with one item, so the grid gets its own copy.
                _triggers.ValidProperties = ValidAlarms;

                // We only want to trigger "activate" Events and "manage" Video Cameras for Video Servers
                _triggers.AddActionConstraint(typeof(ActivateEvent), true, null, new object[0], true);
                // _triggerWhereClause limits camera actions to non-template rows with this
                // server's ObjectID or no ObjectID. For a new server, only the latter.
                _triggers.AddActionConstraint(typeof(VideoCameraAction), true, _triggerWhereClause, new object[0], true);

                // Finally add the form...
                this.alarmsPage.Controls.Add(_triggers);

                //Initalize UDF fields with actual values.
                InitializeUdfField();
            }
        }

        /// <summary>
        /// Runs when focus leaves the address box. It writes the text to the object only after it
        /// passes the same checks the connect button uses.
        /// </summary>
        private void IPAddress_Leave(object sender, EventArgs e)
        {
            // This only acts for enabled servers and only when the text differs from the stored
            // address. Otherwise the stored value is left untouched.
            bool isDevice = this._dataObject.Enabled;

            if (!isDevice) return;
            // A box still showing the stored address skips every check below, and so does a
            // disabled server.
            if (IPAddress.Text == _dataObject.IPAddress) return;
            int remotePort = (int)remotePortNUpdn.Value;
            int livePort = (int)livePortNUpdn.Value;
            int alarmPort = (int)alarmPortNUpdn.Value;

            // Templates switch off the box's own address validation and never write the address
            // here.
            if (_dataObject.Template)
            {
                // For a template the box's own validation is switched off, and the address typed
                // here is not copied to the object.
                this.IPAddress.ValidateIPAddress = false;
                return;
            }

            if (this.IPAddress.FormErrorProvider != null)
            {
                // Any earlier address error is cleared before this one is rechecked.
                this.IPAddress.FormErrorProvider.SetError(this.IPAddress, string.Empty);
            }

            // An empty box keeps its error and focus, and the stored address is left as it was.
            if (string.IsNullOrEmpty(this.IPAddress.Text))
            {
                if (this.IPAddress.FormErrorProvider != null)
                {
                    this.IPAddress.FormErrorProvider.SetError(this.IPAddress, Resources.EmptyIPAddress);
                }
                this.IPAddress.Focus();
                return;
            }

            // A changed address invalidates the last test. Import stays off until a later
            // successful connection test turns it back on.
            this.importCameraBtn.Enabled = false;
            try
            {
                // The same host-name checks as connectServerBtn_Click, without the uniqueness or
                // device steps.
                UriHostNameType type = Uri.CheckHostName(this.IPAddress.Text);

                if (type == UriHostNameType.Unknown)
                {
                    if (this.IPAddress.FormErrorProvider != null)
                    {
                        this.IPAddress.FormErrorProvider.SetError(this.IPAddress, Resources.InvalidIP);
                    }
                    this.IPAddress.Focus();
                    return;
                }

                if (type == UriHostNameType.IPv4)
                {
                    if (!this.IsValidIP(this.IPAddress.Text))
                    {
                        if (this.IPAddress.FormErrorProvider != null)
                        {
                            this.IPAddress.FormErrorProvider.SetError(this.IPAddress, Resources.InvalidIP);
                        }
                        this.IPAddress.Focus();
                        return;
                    }
                }
            }
            catch (FormatException exception)
            {
                // On a format error the address is not written, and focus returns to the box.
                if (this.IPAddress.FormErrorProvider != null)
                {
                    this.IPAddress.FormErrorProvider.SetError(this.IPAddress, exception.Message);
                }
                this.IPAddress.Focus();
                return;
            }

            // This line is reached only when the text passed the empty, host-name and IPv4 checks
            // above.
            _dataObject.IPAddress = IPAddress.Text;
        }

        /// <summary>
        /// The base is not called, so the Invalidated event is not raised for this control.
        /// </summary>
        protected override void OnInvalidated(System.Windows.Forms.InvalidateEventArgs e)
        {
        }


        #region IClientComponentControlEvents Members

        /// <summary>
        /// Empty virtual hook. Derived editors can override it to act after the object has been
        /// saved.
        /// </summary>
        public virtual void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Validation runs first, then the unbound fields are written, then the address is checked.
        /// Any failure sets Cancel, which stops the framework's save.
        /// </summary>
        public virtual void Saving(object sender, SaveObjectEventArgs args)
        {
            // A password mismatch cancels the save before any field below is written to the
            // object.
            if (DataValidate(_dataObject.Template) == false)
            {
                // Nothing has been written to the object yet, so cancelling here leaves it
                // unchanged.
                args.CancelArgs.Cancel = true;
                return;
            }


            // Stored as seconds since midnight, e.g. 02:30:15 gives 2*3600 + 30*60 + 15 = 9015.
            _dataObject.TimeSyncAt = ((int)hhNumericUpDown.Value * 3600) + ((int)mmNumericUpDown.Value * 60) + ((int)ssNumericUpDown.Value);
            // With nothing selected, SelectedIndex is -1 and is cast to the enum as is.
            _dataObject.AdjustFrameRate = (Utilities.AdjustFrameRateEnum)recordRateComboBox.SelectedIndex;

            // check for invalid password reentry if component is not a template
            if (!_dataObject.Template)
            {
                // Only check the server connectivity if things have changed
                if (_dataObject.Online)
                {
                    if (_dataObject.Enabled)
                    {
                        // This reconnects only when the user name has changed since the last
                        // successful test. An unchanged name avoids contacting the device on every
                        // save.
                        if (this._username != this.userNameTxtBox.Text)
                        {
                            // A failed retest only marks the address box and unchecks Online. It
                            // does not cancel the save.
                            CheckServerConnectivity();
                        }
                    }
                    else
                    {
                        // A server disabled while marked online is saved as offline.
                        _dataObject.Online = false;
                    }
                }

                // An empty address cancels the save, but the host-name checks below still run.
                if (string.IsNullOrEmpty(this.IPAddress.Text))
                {
                    if (this.IPAddress.FormErrorProvider != null)
                    {
                        this.IPAddress.FormErrorProvider.SetError(this.IPAddress, Resources.IpAddressEmpty);
                    }
                    args.CancelArgs.Cancel = true;
                }

                // CheckHostName returns Unknown for empty text, so an empty address also takes the
                // branch below, and focus moves to the box.
                UriHostNameType type = Uri.CheckHostName(this.IPAddress.Text);
                if (type == UriHostNameType.Unknown)
                {
                    if (this.IPAddress.FormErrorProvider != null)
                    {
                        this.IPAddress.FormErrorProvider.SetError(this.IPAddress, Resources.InvalidIP);
                    }


                    this.IPAddress.Focus();
                    // Returns at once, so the IPv4 range test below runs only for hosts that
                    // CheckHostName recognised.
                    args.CancelArgs.Cancel = true;
                    return;
                }

                if (type == UriHostNameType.IPv4)
                {
                    if (!this.IsValidIP(this.IPAddress.Text))
                    {
                        if (this.IPAddress.FormErrorProvider != null)
                        {
                            this.IPAddress.FormErrorProvider.SetError(this.IPAddress, Resources.InvalidIP);
                        }
                        this.IPAddress.Focus();
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }


            }
        }

        /// <summary>
        /// A mismatch is flagged here but never blocks moving focus. The save path enforces it
        /// through DataValidate.
        /// </summary>
        private void reenterPasswordTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // if template is "True" then no need to check password and reenter password.
            if (_dataObject.Template)
            {
                // Templates never show a password mismatch, which matches DataValidate skipping
                // them.
                return;
            }

            if (reenterPasswordTextBox.FormErrorProvider != null)
            {
                reenterPasswordTextBox.FormErrorProvider.SetError(reenterPasswordTextBox, null);
            }

            string reenterPassword = reenterPasswordTextBox.Text;
            string password = passwordTxtBox.Text;

            if (reenterPassword != password)
            {
                // Note:- Do not cancel from here as user might want to modify later.
                // And if user want cancel then user will return to all 4 tabs.

                // Check whether reenterPasswordTextBox support EnableCancel functionality.
                // If so then only set it to false otherwise it will cause problem.
                if (reenterPasswordTextBox.EnableCancel)
                {
                    // This is written only when the box supports EnableCancel, as the existing
                    // note requires.
                    e.Cancel = false;
                }

                // The error icon appears on the confirm box while focus is still free to move.
                if (reenterPasswordTextBox.FormErrorProvider != null)
                {
                    // Set the error on the password reenter textbox.
                    reenterPasswordTextBox.FormErrorProvider.SetError(reenterPasswordTextBox, Resources.PasswordNotMatch);
                }
            }
        }

        /// <summary>
        /// Empty virtual hook for a cancelled edit. Derived editors can override it.
        /// </summary>
        public virtual void Canceled(object sender, EventArgs args)
        {

        }

        #endregion

        #region ISupportedCommonTabs Members

        /// <summary>
        /// The framework adds the state-images page next to this editor's own tabs.
        /// </summary>
        public ICommonTab[] CommonTabs
        {
            get
            {
                // A new state-images page is returned on every read.
                return new ICommonTab[] { new ClientComponentsFramework.StateImagesPage() };
            }
        }

        #endregion

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// The designer's tab control. For a template it no longer holds the alarms page once
        /// DataObject has been set.
        /// </summary>
        public TabControl CrossfireControlTabControl
        {
            get { return this.videoServerTabControl; }
        }

        /// <summary>
        /// Binds the object and fills the unbound boxes (time sync, frame rate, confirm password)
        /// by hand. It also decides on the connection test, port locking and the trigger filter.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return this._dataObject; }
            set
            {
                // A replacement object inherits the folder of the one it replaces. The direct cast
                // requires value to be an IVideoServer.
                if (this._dataObject != null)
                {
                    ((IVideoServer)value).FolderID = this._dataObject.FolderID;
                }
                // Everything below assumes this is non-null. Any other object type ends up null
                // here and fails on the first member access.
                this._dataObject = value as IVideoServer;
                // The bound boxes show the object's properties through this source. The time,
                // frame-rate and confirm-password boxes are unbound and are filled below.
                videoServerBindingSource.DataSource = value;


                // We need to the do the same for the Time Sync At value (which is in seconds)
                // The database is in seconds to ensure maximum flexibility
                // in the future so we have to format them into hours, minutes, and seconds.
                int hh = (this._dataObject.TimeSyncAt / 3600);
                // For example, 9015 seconds gives hh = 9015 / 3600 = 2, mm = (9015 / 60) % 60 =
                // 150 % 60 = 30, and ss = 9015 % 60 = 15.
                int ss = (this._dataObject.TimeSyncAt % 60);
                int mm = ((this._dataObject.TimeSyncAt / 60) % 60);

                // The hour, minute and second boxes allow at most 23, 59 and 59.
                hhNumericUpDown.Value = hh;
                mmNumericUpDown.Value = mm;
                ssNumericUpDown.Value = ss;

                // Out-of-range stored rates leave the combo box selection unchanged.
                if ((int)this._dataObject.AdjustFrameRate >= 0 && (int)this._dataObject.AdjustFrameRate < recordRateComboBox.Items.Count)
                {
                    // The enum value is used directly as the item index, so the constructor's item
                    // order must match the enum.
                    recordRateComboBox.SelectedIndex = (int)this._dataObject.AdjustFrameRate;
                }

                // The confirm box is pre-filled with the stored password so an unchanged existing
                // unit passes the match check without retyping.
                this.reenterPasswordTextBox.Text = this._dataObject.DecodedPassword;

                //Enable the field regardless of whether a unit is configured
                IPAddress.Enabled = true;

                if (_dataObject.Template)
                {
                    // Decided not to allow them to set alarms on a template as they can't "unlink" them if they do!
                    this.videoServerTabControl.Controls.Remove(this.alarmsPage);
                }

                // Saved servers can get a connection test and locked ports. The New branch below
                // never contacts the device.
                if (this._dataObject.State != ObjectState.New)
                {

                    if (this._dataObject.Enabled)
                    {
                        // A saved, enabled, non-template server with an address is tested as soon
                        // as it is shown.
                        if ((!_dataObject.Template) && (!string.IsNullOrEmpty(this._dataObject.IPAddress)))
                        {
                            CheckServerConnectivity();
                        }
                        // The ports of a saved, enabled server are read-only in this editor.
                        this.remotePortNUpdn.Enabled = false;
                        this.livePortNUpdn.Enabled = false;
                        this.alarmPortNUpdn.Enabled = false;

                    }
                    // For example, ObjectID 42 gives "Template = 0 AND (ObjectID = 42 OR ObjectID
                    // IS NULL OR ObjectID = 0)". Disabled saved servers get the same clause.
                    _triggerWhereClause = String.Format("Template = 0 AND (ObjectID = {0} OR ObjectID IS NULL OR ObjectID = 0)", _dataObject.ObjectID);
                }
                else
                {
                    // A new server always starts offline with import disabled, since it has not
                    // been tested yet.
                    _dataObject.Online = false;
                    this.importCameraBtn.Enabled = false;
                    // A new server has no ObjectID of its own yet, so only unassigned camera rows
                    // are offered.
                    _triggerWhereClause = "Template = 0 AND (ObjectID = 0 OR ObjectID IS NULL)";
                }
            }
        }

        /// <summary>
        /// Exposes the designer's error provider, whose container is this control.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get { return this.videoServerErrorProvider; }
        }

        /// <summary>
        /// The same source that the DataObject setter points at the edited object.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get { return this.videoServerBindingSource; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return this.videoServerHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return this.videoServerToolTip; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                // A new behavior object with partitioning enabled is returned on every read.
                behavior.PartitionEnabled = true;
                return behavior;
            }
        }

        #endregion

        /// <summary>
        /// The container disposes the error provider, binding source and tooltip created on it. The
        /// base then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoServerEditControl));
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.alarmPortLbl = new System.Windows.Forms.Label();
            this.remotePortLbl = new System.Windows.Forms.Label();
            this.livePortLbl = new System.Windows.Forms.Label();
            this.ipAddressLbl = new System.Windows.Forms.Label();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.videoServerErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.videoServerHelpProvider = new System.Windows.Forms.HelpProvider();
            this.IPAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.videoServerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.onlineCheckBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.recordRateComboBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.ssNumericUpDown = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.mmNumericUpDown = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.hhNumericUpDown = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.timeSyncCheckBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.pollPeriodNumUpDn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.adjustFrameRateChkBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.commFailDelayNumUpDn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.passwordTxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.userNameTxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.remotePortNUpdn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.domainTxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.livePortNUpdn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.alarmPortNUpdn = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.connectServerBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.timeZoneSelectionControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.protocolLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.reenterPasswordTextBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.passwordLbl = new System.Windows.Forms.Label();
            this.userNameLbl = new System.Windows.Forms.Label();
            this.domainLbl = new System.Windows.Forms.Label();
            this.importCameraBtn = new System.Windows.Forms.Button();
            this.videoServerTabControl = new System.Windows.Forms.TabControl();
            this.alarmsPage = new System.Windows.Forms.TabPage();
            this.videoServerToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.udfPage = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            ((System.ComponentModel.ISupportInitialize)(this.videoServerErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoServerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hhNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pollPeriodNumUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commFailDelayNumUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remotePortNUpdn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.livePortNUpdn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPortNUpdn)).BeginInit();
            this.generalTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.videoServerTabControl.SuspendLayout();
            this.udfPage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
            this.leftToolStripPanel.Name = "leftToolStripPanel";
            this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.videoServerHelpProvider.SetShowHelp(this.leftToolStripPanel, ((bool)(resources.GetObject("leftToolStripPanel.ShowHelp"))));
            // 
            // alarmPortLbl
            // 
            this.alarmPortLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.alarmPortLbl, "alarmPortLbl");
            this.alarmPortLbl.Name = "alarmPortLbl";
            this.videoServerHelpProvider.SetShowHelp(this.alarmPortLbl, ((bool)(resources.GetObject("alarmPortLbl.ShowHelp"))));
            // 
            // remotePortLbl
            // 
            this.remotePortLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.remotePortLbl, "remotePortLbl");
            this.remotePortLbl.Name = "remotePortLbl";
            this.videoServerHelpProvider.SetShowHelp(this.remotePortLbl, ((bool)(resources.GetObject("remotePortLbl.ShowHelp"))));
            // 
            // livePortLbl
            // 
            this.livePortLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.livePortLbl, "livePortLbl");
            this.livePortLbl.Name = "livePortLbl";
            this.videoServerHelpProvider.SetShowHelp(this.livePortLbl, ((bool)(resources.GetObject("livePortLbl.ShowHelp"))));
            // 
            // ipAddressLbl
            // 
            this.ipAddressLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ipAddressLbl, "ipAddressLbl");
            this.ipAddressLbl.Name = "ipAddressLbl";
            this.videoServerHelpProvider.SetShowHelp(this.ipAddressLbl, ((bool)(resources.GetObject("ipAddressLbl.ShowHelp"))));
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
            this.rightToolStripPanel.Name = "rightToolStripPanel";
            this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.videoServerHelpProvider.SetShowHelp(this.rightToolStripPanel, ((bool)(resources.GetObject("rightToolStripPanel.ShowHelp"))));
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
            this.bottomToolStripPanel.Name = "bottomToolStripPanel";
            this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.videoServerHelpProvider.SetShowHelp(this.bottomToolStripPanel, ((bool)(resources.GetObject("bottomToolStripPanel.ShowHelp"))));
            // 
            // videoServerErrorProvider
            // 
            this.videoServerErrorProvider.ContainerControl = this;
            // 
            // IPAddress
            // 
            this.IPAddress.ControlChanged = true;
            this.IPAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.videoServerBindingSource, "IPAddress", true));
            resources.ApplyResources(this.IPAddress, "IPAddress");
            this.IPAddress.Name = "IPAddress";
            this.videoServerHelpProvider.SetShowHelp(this.IPAddress, ((bool)(resources.GetObject("IPAddress.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.IPAddress, resources.GetString("IPAddress.ToolTip"));
            this.IPAddress.Leave += new System.EventHandler(this.IPAddress_Leave);
            // 
            // videoServerBindingSource
            // 
            this.videoServerBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.VideoObjects.VideoServer);
            // 
            // onlineCheckBox
            // 
            resources.ApplyResources(this.onlineCheckBox, "onlineCheckBox");
            this.onlineCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.videoServerBindingSource, "Online", true));
            this.onlineCheckBox.Name = "onlineCheckBox";
            this.videoServerHelpProvider.SetShowHelp(this.onlineCheckBox, ((bool)(resources.GetObject("onlineCheckBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.onlineCheckBox, resources.GetString("onlineCheckBox.ToolTip"));
            // 
            // recordRateComboBox
            // 
            this.recordRateComboBox.AutoSetDropDownWidth = true;
            this.recordRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.recordRateComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.recordRateComboBox, "recordRateComboBox");
            this.recordRateComboBox.Name = "recordRateComboBox";
            this.videoServerHelpProvider.SetShowHelp(this.recordRateComboBox, ((bool)(resources.GetObject("recordRateComboBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.recordRateComboBox, resources.GetString("recordRateComboBox.ToolTip"));
            // 
            // ssNumericUpDown
            // 
            this.ssNumericUpDown.ControlChanged = true;
            this.ssNumericUpDown.EnableCancel = true;
            resources.ApplyResources(this.ssNumericUpDown, "ssNumericUpDown");
            this.ssNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.ssNumericUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.ssNumericUpDown.Name = "ssNumericUpDown";
            this.videoServerHelpProvider.SetShowHelp(this.ssNumericUpDown, ((bool)(resources.GetObject("ssNumericUpDown.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.ssNumericUpDown, resources.GetString("ssNumericUpDown.ToolTip"));
            // 
            // mmNumericUpDown
            // 
            this.mmNumericUpDown.ControlChanged = true;
            this.mmNumericUpDown.EnableCancel = true;
            resources.ApplyResources(this.mmNumericUpDown, "mmNumericUpDown");
            this.mmNumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.mmNumericUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.mmNumericUpDown.Name = "mmNumericUpDown";
            this.videoServerHelpProvider.SetShowHelp(this.mmNumericUpDown, ((bool)(resources.GetObject("mmNumericUpDown.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.mmNumericUpDown, resources.GetString("mmNumericUpDown.ToolTip"));
            // 
            // hhNumericUpDown
            // 
            this.hhNumericUpDown.ControlChanged = true;
            this.hhNumericUpDown.EnableCancel = true;
            resources.ApplyResources(this.hhNumericUpDown, "hhNumericUpDown");
            this.hhNumericUpDown.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.hhNumericUpDown.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.hhNumericUpDown.Name = "hhNumericUpDown";
            this.videoServerHelpProvider.SetShowHelp(this.hhNumericUpDown, ((bool)(resources.GetObject("hhNumericUpDown.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.hhNumericUpDown, resources.GetString("hhNumericUpDown.ToolTip"));
            // 
            // timeSyncCheckBox
            // 
            resources.ApplyResources(this.timeSyncCheckBox, "timeSyncCheckBox");
            this.timeSyncCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.videoServerBindingSource, "TimeSync", true));
            this.timeSyncCheckBox.Name = "timeSyncCheckBox";
            this.videoServerHelpProvider.SetShowHelp(this.timeSyncCheckBox, ((bool)(resources.GetObject("timeSyncCheckBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.timeSyncCheckBox, resources.GetString("timeSyncCheckBox.ToolTip"));
            // 
            // pollPeriodNumUpDn
            // 
            this.pollPeriodNumUpDn.ControlChanged = true;
            this.pollPeriodNumUpDn.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.videoServerBindingSource, "PollPeriod", true));
            this.pollPeriodNumUpDn.EnableCancel = true;
            resources.ApplyResources(this.pollPeriodNumUpDn, "pollPeriodNumUpDn");
            this.pollPeriodNumUpDn.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.pollPeriodNumUpDn.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.pollPeriodNumUpDn.Name = "pollPeriodNumUpDn";
            this.videoServerHelpProvider.SetShowHelp(this.pollPeriodNumUpDn, ((bool)(resources.GetObject("pollPeriodNumUpDn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.pollPeriodNumUpDn, resources.GetString("pollPeriodNumUpDn.ToolTip"));
            this.pollPeriodNumUpDn.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // adjustFrameRateChkBox
            // 
            resources.ApplyResources(this.adjustFrameRateChkBox, "adjustFrameRateChkBox");
            this.adjustFrameRateChkBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.videoServerBindingSource, "IsAdjustFrameRate", true));
            this.adjustFrameRateChkBox.Name = "adjustFrameRateChkBox";
            this.videoServerHelpProvider.SetShowHelp(this.adjustFrameRateChkBox, ((bool)(resources.GetObject("adjustFrameRateChkBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.adjustFrameRateChkBox, resources.GetString("adjustFrameRateChkBox.ToolTip"));
            // 
            // commFailDelayNumUpDn
            // 
            this.commFailDelayNumUpDn.ControlChanged = true;
            this.commFailDelayNumUpDn.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.videoServerBindingSource, "CommFailDelay", true));
            this.commFailDelayNumUpDn.EnableCancel = true;
            resources.ApplyResources(this.commFailDelayNumUpDn, "commFailDelayNumUpDn");
            this.commFailDelayNumUpDn.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.commFailDelayNumUpDn.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.commFailDelayNumUpDn.Name = "commFailDelayNumUpDn";
            this.videoServerHelpProvider.SetShowHelp(this.commFailDelayNumUpDn, ((bool)(resources.GetObject("commFailDelayNumUpDn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.commFailDelayNumUpDn, resources.GetString("commFailDelayNumUpDn.ToolTip"));
            this.commFailDelayNumUpDn.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // passwordTxtBox
            // 
            this.passwordTxtBox.ControlChanged = true;
            this.passwordTxtBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.videoServerBindingSource, "DecodedPassword", true));
            resources.ApplyResources(this.passwordTxtBox, "passwordTxtBox");
            this.passwordTxtBox.Name = "passwordTxtBox";
            this.videoServerHelpProvider.SetShowHelp(this.passwordTxtBox, ((bool)(resources.GetObject("passwordTxtBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.passwordTxtBox, resources.GetString("passwordTxtBox.ToolTip"));
            // 
            // userNameTxtBox
            // 
            this.userNameTxtBox.ControlChanged = true;
            this.userNameTxtBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.videoServerBindingSource, "UserID", true));
            resources.ApplyResources(this.userNameTxtBox, "userNameTxtBox");
            this.userNameTxtBox.Name = "userNameTxtBox";
            this.videoServerHelpProvider.SetShowHelp(this.userNameTxtBox, ((bool)(resources.GetObject("userNameTxtBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.userNameTxtBox, resources.GetString("userNameTxtBox.ToolTip"));
            // 
            // remotePortNUpdn
            // 
            this.remotePortNUpdn.ControlChanged = true;
            this.remotePortNUpdn.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.videoServerBindingSource, "RemotePort", true));
            this.remotePortNUpdn.EnableCancel = true;
            resources.ApplyResources(this.remotePortNUpdn, "remotePortNUpdn");
            this.remotePortNUpdn.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.remotePortNUpdn.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.remotePortNUpdn.Name = "remotePortNUpdn";
            this.videoServerHelpProvider.SetShowHelp(this.remotePortNUpdn, ((bool)(resources.GetObject("remotePortNUpdn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.remotePortNUpdn, resources.GetString("remotePortNUpdn.ToolTip"));
            this.remotePortNUpdn.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            // 
            // domainTxtBox
            // 
            this.domainTxtBox.ControlChanged = true;
            this.domainTxtBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.videoServerBindingSource, "Domain", true));
            resources.ApplyResources(this.domainTxtBox, "domainTxtBox");
            this.domainTxtBox.Name = "domainTxtBox";
            this.videoServerHelpProvider.SetShowHelp(this.domainTxtBox, ((bool)(resources.GetObject("domainTxtBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.domainTxtBox, resources.GetString("domainTxtBox.ToolTip"));
            // 
            // livePortNUpdn
            // 
            this.livePortNUpdn.ControlChanged = true;
            this.livePortNUpdn.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.videoServerBindingSource, "LivePort", true));
            this.livePortNUpdn.EnableCancel = true;
            resources.ApplyResources(this.livePortNUpdn, "livePortNUpdn");
            this.livePortNUpdn.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.livePortNUpdn.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.livePortNUpdn.Name = "livePortNUpdn";
            this.videoServerHelpProvider.SetShowHelp(this.livePortNUpdn, ((bool)(resources.GetObject("livePortNUpdn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.livePortNUpdn, resources.GetString("livePortNUpdn.ToolTip"));
            this.livePortNUpdn.Value = new decimal(new int[] {
            5001,
            0,
            0,
            0});
            // 
            // alarmPortNUpdn
            // 
            this.alarmPortNUpdn.ControlChanged = true;
            this.alarmPortNUpdn.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.videoServerBindingSource, "AlarmPort", true));
            this.alarmPortNUpdn.EnableCancel = true;
            resources.ApplyResources(this.alarmPortNUpdn, "alarmPortNUpdn");
            this.alarmPortNUpdn.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.alarmPortNUpdn.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.alarmPortNUpdn.Name = "alarmPortNUpdn";
            this.videoServerHelpProvider.SetShowHelp(this.alarmPortNUpdn, ((bool)(resources.GetObject("alarmPortNUpdn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.alarmPortNUpdn, resources.GetString("alarmPortNUpdn.ToolTip"));
            this.alarmPortNUpdn.Value = new decimal(new int[] {
            5003,
            0,
            0,
            0});
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.connectServerBtn);
            this.generalTabPage.Controls.Add(this.groupBox1);
            this.generalTabPage.Controls.Add(this.onlineCheckBox);
            this.generalTabPage.Controls.Add(this.groupBox4);
            this.generalTabPage.Controls.Add(this.groupBox2);
            this.generalTabPage.Controls.Add(this.importCameraBtn);
            resources.ApplyResources(this.generalTabPage, "generalTabPage");
            this.generalTabPage.Name = "generalTabPage";
            this.videoServerHelpProvider.SetShowHelp(this.generalTabPage, ((bool)(resources.GetObject("generalTabPage.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.generalTabPage, resources.GetString("generalTabPage.ToolTip"));
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // connectServerBtn
            // 
            resources.ApplyResources(this.connectServerBtn, "connectServerBtn");
            this.connectServerBtn.Name = "connectServerBtn";
            this.connectServerBtn.UseVisualStyleBackColor = true;
            this.connectServerBtn.Click += new System.EventHandler(this.connectServerBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.timeZoneSelectionControl);
            this.groupBox1.Controls.Add(this.protocolLabel);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.videoServerHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // timeZoneSelectionControl
            // 
            this.timeZoneSelectionControl.ClientComp = null;
            this.timeZoneSelectionControl.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.videoServerBindingSource, "TimeZoneKey", true));
            this.timeZoneSelectionControl.DisableNewOption = false;
            this.timeZoneSelectionControl.GlobalOnlyOverride = false;
            this.timeZoneSelectionControl.GroupsShown = false;
            this.timeZoneSelectionControl.GroupWhereClause = null;
            resources.ApplyResources(this.timeZoneSelectionControl, "timeZoneSelectionControl");
            this.timeZoneSelectionControl.Name = "timeZoneSelectionControl";
            this.timeZoneSelectionControl.ObjectCountThreshold = 2500;
            this.timeZoneSelectionControl.ReadOnly = false;
            this.timeZoneSelectionControl.SelectionColumns = null;
            this.timeZoneSelectionControl.ValidPropertyList = new string[0];
            // 
            // protocolLabel
            // 
            resources.ApplyResources(this.protocolLabel, "protocolLabel");
            this.protocolLabel.Name = "protocolLabel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.videoServerHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.videoServerHelpProvider.SetShowHelp(this.label7, ((bool)(resources.GetObject("label7.ShowHelp"))));
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.recordRateComboBox);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.ssNumericUpDown);
            this.groupBox4.Controls.Add(this.mmNumericUpDown);
            this.groupBox4.Controls.Add(this.hhNumericUpDown);
            this.groupBox4.Controls.Add(this.timeSyncCheckBox);
            this.groupBox4.Controls.Add(this.pollPeriodNumUpDn);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.adjustFrameRateChkBox);
            this.groupBox4.Controls.Add(this.commFailDelayNumUpDn);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.videoServerHelpProvider.SetShowHelp(this.groupBox4, ((bool)(resources.GetObject("groupBox4.ShowHelp"))));
            this.groupBox4.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.videoServerHelpProvider.SetShowHelp(this.label9, ((bool)(resources.GetObject("label9.ShowHelp"))));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.videoServerHelpProvider.SetShowHelp(this.label8, ((bool)(resources.GetObject("label8.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.videoServerHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.videoServerHelpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.videoServerHelpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.videoServerHelpProvider.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.videoServerHelpProvider.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.reenterPasswordTextBox);
            this.groupBox2.Controls.Add(this.ipAddressLbl);
            this.groupBox2.Controls.Add(this.passwordTxtBox);
            this.groupBox2.Controls.Add(this.userNameTxtBox);
            this.groupBox2.Controls.Add(this.remotePortNUpdn);
            this.groupBox2.Controls.Add(this.domainTxtBox);
            this.groupBox2.Controls.Add(this.passwordLbl);
            this.groupBox2.Controls.Add(this.IPAddress);
            this.groupBox2.Controls.Add(this.userNameLbl);
            this.groupBox2.Controls.Add(this.domainLbl);
            this.groupBox2.Controls.Add(this.livePortLbl);
            this.groupBox2.Controls.Add(this.remotePortLbl);
            this.groupBox2.Controls.Add(this.alarmPortLbl);
            this.groupBox2.Controls.Add(this.livePortNUpdn);
            this.groupBox2.Controls.Add(this.alarmPortNUpdn);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.videoServerHelpProvider.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.videoServerHelpProvider.SetShowHelp(this.label10, ((bool)(resources.GetObject("label10.ShowHelp"))));
            // 
            // reenterPasswordTextBox
            // 
            this.reenterPasswordTextBox.ControlChanged = true;
            this.reenterPasswordTextBox.EnableCancel = true;
            resources.ApplyResources(this.reenterPasswordTextBox, "reenterPasswordTextBox");
            this.reenterPasswordTextBox.Name = "reenterPasswordTextBox";
            this.videoServerHelpProvider.SetShowHelp(this.reenterPasswordTextBox, ((bool)(resources.GetObject("reenterPasswordTextBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.reenterPasswordTextBox, resources.GetString("reenterPasswordTextBox.ToolTip"));
            this.reenterPasswordTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.reenterPasswordTextBox_Validating);
            // 
            // passwordLbl
            // 
            this.passwordLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.passwordLbl, "passwordLbl");
            this.passwordLbl.Name = "passwordLbl";
            this.videoServerHelpProvider.SetShowHelp(this.passwordLbl, ((bool)(resources.GetObject("passwordLbl.ShowHelp"))));
            // 
            // userNameLbl
            // 
            this.userNameLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.userNameLbl, "userNameLbl");
            this.userNameLbl.Name = "userNameLbl";
            this.videoServerHelpProvider.SetShowHelp(this.userNameLbl, ((bool)(resources.GetObject("userNameLbl.ShowHelp"))));
            // 
            // domainLbl
            // 
            this.domainLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.domainLbl, "domainLbl");
            this.domainLbl.Name = "domainLbl";
            this.videoServerHelpProvider.SetShowHelp(this.domainLbl, ((bool)(resources.GetObject("domainLbl.ShowHelp"))));
            // 
            // importCameraBtn
            // 
            resources.ApplyResources(this.importCameraBtn, "importCameraBtn");
            this.importCameraBtn.Name = "importCameraBtn";
            this.videoServerHelpProvider.SetShowHelp(this.importCameraBtn, ((bool)(resources.GetObject("importCameraBtn.ShowHelp"))));
            this.importCameraBtn.Click += new System.EventHandler(this.importCameraBtn_Click);
            // 
            // videoServerTabControl
            // 
            this.videoServerTabControl.Controls.Add(this.generalTabPage);
            this.videoServerTabControl.Controls.Add(this.alarmsPage);
            this.videoServerTabControl.Controls.Add(this.udfPage);
            resources.ApplyResources(this.videoServerTabControl, "videoServerTabControl");
            this.videoServerTabControl.Name = "videoServerTabControl";
            this.videoServerTabControl.SelectedIndex = 0;
            this.videoServerHelpProvider.SetShowHelp(this.videoServerTabControl, ((bool)(resources.GetObject("videoServerTabControl.ShowHelp"))));
            // 
            // alarmsPage
            // 
            resources.ApplyResources(this.alarmsPage, "alarmsPage");
            this.alarmsPage.Name = "alarmsPage";
            this.alarmsPage.UseVisualStyleBackColor = true;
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
            this.videoServerHelpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
            // 
            // VideoServerEditControl
            // 
            this.Controls.Add(this.videoServerTabControl);
            this.Controls.Add(this.leftToolStripPanel);
            this.Controls.Add(this.rightToolStripPanel);
            this.Controls.Add(this.bottomToolStripPanel);
            this.Name = "VideoServerEditControl";
            this.videoServerHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.videoServerErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoServerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ssNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hhNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pollPeriodNumUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commFailDelayNumUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remotePortNUpdn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.livePortNUpdn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPortNUpdn)).EndInit();
            this.generalTabPage.ResumeLayout(false);
            this.generalTabPage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.videoServerTabControl.ResumeLayout(false);
            this.udfPage.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// These are protected so derived server editors can reach the designer controls.
        /// </summary>
        protected System.Windows.Forms.Label alarmPortLbl;
        protected System.Windows.Forms.Label remotePortLbl;
        protected System.Windows.Forms.Label livePortLbl;
        protected System.Windows.Forms.Label ipAddressLbl;
        protected System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        protected System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        protected System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        protected ErrorProvider videoServerErrorProvider;
        protected HelpProvider videoServerHelpProvider;
        protected System.Windows.Forms.ToolTip videoServerToolTip;
        protected System.Windows.Forms.TabPage generalTabPage;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label6;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label label4;
        /// <summary>
        /// Turned off for new servers, while an import runs, and when the address box changes. It
        /// is turned on by a successful connection test or at the end of a completed import.
        /// </summary>
        protected System.Windows.Forms.Button importCameraBtn;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Typed to VideoServer at design time, and given the actual object by the DataObject
        /// setter.
        /// </summary>
        protected BindingSource videoServerBindingSource;
        protected System.Windows.Forms.Label label7;
        /// <summary>
        /// Bound to IPAddress, and also written by IPAddress_Leave once the text passes validation.
        /// Its ValidateIPAddress switch is turned off for templates.
        /// </summary>
        protected ClientComponentsFramework.ControlLibrary.TextBox IPAddress;
        protected ClientComponentsFramework.ControlLibrary.NumericUpDown pollPeriodNumUpDn;
        protected ClientComponentsFramework.ControlLibrary.CheckBox adjustFrameRateChkBox;
        protected ClientComponentsFramework.ControlLibrary.NumericUpDown commFailDelayNumUpDn;
        /// <summary>
        /// The remote, live and alarm port boxes allow 1024 to 65535 and are read-only once a saved
        /// server is enabled.
        /// </summary>
        protected ClientComponentsFramework.ControlLibrary.NumericUpDown remotePortNUpdn;
        protected ClientComponentsFramework.ControlLibrary.NumericUpDown livePortNUpdn;
        protected ClientComponentsFramework.ControlLibrary.NumericUpDown alarmPortNUpdn;
        /// <summary>
        /// Bound to Online and set by each connection test.
        /// </summary>
        protected ClientComponentsFramework.ControlLibrary.CheckBox onlineCheckBox;
        /// <summary>
        /// Bound to DecodedPassword and compared with the unbound confirm box.
        /// </summary>
        protected ClientComponentsFramework.ControlLibrary.TextBox passwordTxtBox;
        /// <summary>
        /// Bound to UserID. Saving compares its text with _username to decide whether to retest the
        /// connection.
        /// </summary>
        protected ClientComponentsFramework.ControlLibrary.TextBox userNameTxtBox;
        protected ClientComponentsFramework.ControlLibrary.TextBox domainTxtBox;
        protected System.Windows.Forms.Label passwordLbl;
        protected System.Windows.Forms.Label userNameLbl;
        protected System.Windows.Forms.Label domainLbl;
        protected System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// These three boxes are unbound. The DataObject setter and Saving convert between them and
        /// the TimeSyncAt seconds.
        /// </summary>
        protected ClientComponentsFramework.ControlLibrary.NumericUpDown ssNumericUpDown;
        protected ClientComponentsFramework.ControlLibrary.NumericUpDown mmNumericUpDown;
        protected ClientComponentsFramework.ControlLibrary.NumericUpDown hhNumericUpDown;
        protected ClientComponentsFramework.ControlLibrary.CheckBox timeSyncCheckBox;
        protected System.Windows.Forms.Label label9;
        protected System.Windows.Forms.Label label8;
        /// <summary>
        /// Unbound. Its selected index is the AdjustFrameRate value.
        /// </summary>
        protected ClientComponentsFramework.ControlLibrary.ComboBox recordRateComboBox;
        protected System.Windows.Forms.Label label10;
        /// <summary>
        /// Unbound. The DataObject setter fills it with DecodedPassword, and both the Validating
        /// handler and DataValidate check it.
        /// </summary>
        protected ClientComponentsFramework.ControlLibrary.TextBox reenterPasswordTextBox;
        protected System.Windows.Forms.Label protocolLabel;
        /// <summary>
        /// Bound to TimeZoneKey. The constructor limits the choices to enabled time zones.
        /// </summary>
        protected ClientComponentsFramework.ControlLibrary.SelectionControl timeZoneSelectionControl;

        
        /// <summary>
        /// Removed from the tab control for templates. Otherwise Load places the trigger grid on
        /// it.
        /// </summary>
        protected System.Windows.Forms.TabPage alarmsPage;
        protected System.Windows.Forms.TabControl videoServerTabControl;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Button connectServerBtn;
        /// <summary>
        /// Holds tableUdfEditors, which InitializeUdfField fills during Load.
        /// </summary>
        private TabPage udfPage;
        private Panel panel1;
        private TableLayoutControl tableUdfEditors;
        
        #endregion
    }
}
