/*
 * Provides the WinForms editor for a CommPortApc object, which reaches the device either over a
 * TCP address and port, through a COM serial port, or through a redirect port. The host assigns
 * DataObject first. That binds every field through CommPortApcBindingSource and sets a port type
 * on new objects. The Load handler then fills the free serial-port list, syncs the three radio
 * buttons and the visible fields to PortType, locks the port type on saved objects and wires up
 * the maintenance-mode check box. The radio click handlers change PortType and swap the name
 * between the typed name and the selected COM port. On save, Saving runs the trigger check and
 * then a fixed chain of field validators that cancel the save on the first failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using SecurityObjects = LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.CommPortApcComponent
{
    /// <summary>
    /// Allows the operator to view or change properties of a CommPortApc
    ///  object in the Crossfire system
    /// </summary>
    public class CommPortApcEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        #region Fields

        /// <summary>
        /// The host form's name text box, looked up by name in IntializeEditor. It stays null until
        /// then, so DataObject and the radio handlers check it before use.
        /// </summary>
        [CLSCompliant(false)]
        protected System.Windows.Forms.TextBox _nameTextBox;

        /// <summary>
        /// Taken from the parent form in IntializeEditor. Saving copies its Checked state into the
        /// object, so Load must have run before a save.
        /// </summary>
        [CLSCompliant(false)]
        protected System.Windows.Forms.CheckBox maintenanceModeCheckBox;

        /// <summary>
        /// Remembers the name used while the port type was Network. Clicking Network again restores
        /// it, because COM and Redirect overwrite the name with the selected port name.
        /// </summary>
        [CLSCompliant(false)]
        protected string _commPortName;

        /// <summary>
        /// Created once, on first use, by LayoutTriggers and hosted in gbxTriggers. It stays null
        /// until ResetPage first runs.
        /// </summary>
        [CLSCompliant(false)]
        protected ActionControl _triggers;

        /// <summary>
        /// Rebuilt by ResetPage with "CommStatus" as its only entry, which limits the trigger grid
        /// to that one property.
        /// </summary>
        [CLSCompliant(false)]
        protected List<string> _triggerPropertyList;

        /// <summary>
        /// Default TCP port, inside the 2000–9999 range that ValidateTCPPort accepts. It is used by
        /// LayoutControl, the designer, the DataObject setter for saved objects whose port is 0,
        /// and both serial radio clicks.
        /// </summary>
        private const int _tcpPortDefault = 3001;

        /// <summary>
        /// Static, so every instance of the editor shares one trace switch.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("CommPortApcComponent", "CommPortApcEdit Trace Switch");

        /// <summary>
        /// The object handed in by the host. _commPort below holds the same reference cast to the
        /// concrete CommPortApc type.
        /// </summary>
        private IDataServiceObject _dataObject;
        private LanneDex.NextGen.Common.SecurityObjects.CommPortApc _commPort;

        /// <summary>
        /// Owns the binding source, error provider and tool tip that InitializeComponent creates
        /// with it, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        protected System.Windows.Forms.TabControl formTabControl;
        protected System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.Label labelIPAddress;
        /// <summary>
        /// Bound to IPAddress. Shown only for the Network port type and checked by
        /// ValidateIPAddress.
        /// </summary>
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxIPAddr;
        protected System.Windows.Forms.TabPage tabPageAPCTriggers;
        private System.Windows.Forms.Label labelTcpPort;
        private System.Windows.Forms.Label label4;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox gbxApcNetworkPort;
        private System.Windows.Forms.Label labelReconnectRetry;
        /// <summary>
        /// The three numeric boxes are bound to ReconnectRetryPeriod, PortTimeoutDelay and TCPPort.
        /// Their ranges are checked again at save time.
        /// </summary>
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numReconnRetryPeriod;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numPortTimeoutDelayTime;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numTCPPort;
        private System.Windows.Forms.GroupBox gbxTriggers;
        protected System.Windows.Forms.TabPage tabPageStatus;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox gbxBoxStatus;
        /// <summary>
        /// Both status boxes are read-only and bound to OnlineStatus and CommStatus.
        /// IntializeEditor switches them to live data.
        /// </summary>
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox txtOnlineStatus;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox txtCommState;
        private System.Windows.Forms.Label lblOnlineStatus;
        private System.Windows.Forms.Label lblCommStatus;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton rdbNetworkPort;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton rdbSerialPort;
        /// <summary>
        /// A drop-down list of COM1–COM256 minus the names already taken by other COM or Redirect
        /// ports, filled by InitializeSerialPort.
        /// </summary>
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox cmbSerialPort;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox gbxAPCCommPortType;
        private System.Windows.Forms.ErrorProvider CommPortApcErrorProvider;
        private System.Windows.Forms.HelpProvider CommPortApcHelpProvider;
        protected System.Windows.Forms.BindingSource CommPortApcBindingSource;
        protected System.Windows.Forms.ToolTip CommPortApcToolTip;
        private System.Windows.Forms.TabPage tabPageGroup;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton rdbRedirectPort;
        private System.Windows.Forms.Label labelCommPort;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the CommPortApcEditControl class.
        /// </summary>
        public CommPortApcEditControl()
        {
            // Verbose trace, written only when the static switch is set to that level.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In CommPortApcEditControl constructor");

            // LayoutControl must run after InitializeComponent, because it writes values into
            // controls that InitializeComponent creates.
            InitializeComponent();
            LayoutControl();

            // wire up the event handlers for event.
            Load -= new EventHandler(CommPortApcEditControl_Load);
            // InitializeComponent already subscribes this same handler. Removing it first leaves
            // exactly one subscription, so the editor is initialized once per Load.
            Load += new EventHandler(CommPortApcEditControl_Load);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets HelpNameSpace property
        /// </summary>
        public virtual string HelpNameSpace
        {
            get
            {
                // Resolves the main help file path through the shared utility. HelpKeyWord then
                // names a page in a separate help file.
                return Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }
        }

        /// <summary>
        /// Gets HelpKeyWord property
        /// </summary>
        public virtual string HelpKeyWord
        {
            get
            {
                return "Hardware.chm::/Comm_Port_Apc.htm";
            }
        }

        #endregion
        #region IClientComponentControlBuilder Members
        /// <summary>
        /// Gets and sets the DataObject property
        /// </summary>
        public virtual IDataServiceObject DataObject
        {
            get
            {
                return this._dataObject;
            }

            set
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New CommPortApc DataObject Set");

                // When an object replaces one that is already loaded, the new object takes the old
                // FolderID and stays in the same folder. The first assignment has no previous
                // object, so it skips this step.
                if (_dataObject != null)
                {
                    ((ICommPortApc)value).FolderID = ((ICommPortApc)_dataObject).FolderID;
                }

                // Setting the binding source's DataSource switches every bound control (IP
                // address, ports, delays and status) to the new object in one step.
                this.CommPortApcBindingSource.DataSource = this._dataObject = value;
                _commPort = _dataObject as LanneDex.NextGen.Common.SecurityObjects.CommPortApc;
                // Seeds the remembered name, so that a later Network click after a COM or Redirect
                // click restores the object's own name.
                _commPortName = _commPort.Name;

                // Reset and repoint the trigger grid only if LayoutTriggers has already built it.
                // Before the first Load there is no grid yet.
                if (_triggers != null)
                {
                    _triggers.Reset();
                    this._triggers.DataObject = _commPort;
                }

                // If this is new we need to initialize it to network port
                if (_commPort.State == ObjectState.New)
                {
                    // Any value other than the three known types is forced to Network. For
                    // example, an uninitialized default ends up as Network, which matches the
                    // designer's checked Network radio.
                    if (_commPort.PortType != apCPortCommunicationTypes.Network
                        && _commPort.PortType != apCPortCommunicationTypes.COM
                        && _commPort.PortType != apCPortCommunicationTypes.Redirect)
                    {
                        _commPort.PortType = apCPortCommunicationTypes.Network;
                    }

                    // When the editor already shows the serial radio, for example after the user
                    // switched types, the new object takes the first free COM port as its name and
                    // becomes a COM port. If the list is empty, the name is left unchanged.
                    if (rdbSerialPort != null && rdbSerialPort.Checked)
                    {
                        this.InitializeSerialPort();

                        if (this.cmbSerialPort.Items.Count > 0)
                        {
                            this.cmbSerialPort.SelectedIndex = 0;
                            this._commPortName = cmbSerialPort.SelectedItem.ToString();
                            this._nameTextBox.Text = this._commPortName;
                        }

                        _commPort.PortType = apCPortCommunicationTypes.COM;
                    }

                    // Same as the serial branch but sets Redirect. If both radios were somehow
                    // checked, Redirect wins because it runs last.
                    if (rdbRedirectPort != null && rdbRedirectPort.Checked)
                    {
                        this.InitializeSerialPort();

                        if (this.cmbSerialPort.Items.Count > 0)
                        {
                            this.cmbSerialPort.SelectedIndex = 0;
                            this._commPortName = cmbSerialPort.SelectedItem.ToString();
                            this._nameTextBox.Text = this._commPortName;
                        }

                        _commPort.PortType = apCPortCommunicationTypes.Redirect;
                    }
                }
                else
                {
                    // A saved object with TCPPort 0 gets 3001. This keeps the bound numeric box
                    // inside its range and lets ValidateTCPPort accept it.
                    if (this._commPort.TCPPort == 0)
                    {
                        this._commPort.TCPPort = _tcpPortDefault;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the component err provider.
        /// </summary>
        /// <value>The component err provider.</value>
        public ErrorProvider ComponentErrorProvider
        {
            get { return this.CommPortApcErrorProvider; }
        }

        /// <summary>
        /// Gets the component binding source.
        /// </summary>
        /// <value>The component binding source.</value>
        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            // The same binding source that the DataObject setter points at the edited object.
            get { return this.CommPortApcBindingSource; }
        }

        /// <summary>
        /// Gets the component help provider.
        /// </summary>
        /// <value>The component help provider.</value>
        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get { return this.CommPortApcHelpProvider; }
        }

        /// <summary>
        /// Gets the component tool tip.
        /// </summary>
        /// <value>The component tool tip.</value>
        public virtual ToolTip ComponentToolTip
        {
            get { return this.CommPortApcToolTip; }
        }

        /// <summary>
        /// Gets CrossFireClientComponentBehavior
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on every read, with the partition and
                // maintenance-mode options switched on.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.PartitionEnabled = true;
                behavior.ShowMaintenanceMode = true;

                return behavior;
            }
        }

        #region IClientComponentControlEvents Members
        /// <summary>
        /// The data has been saved successfully.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="SaveObjectEventArgs"/> instance contains the event data.</param>
        public virtual void Saved(object sender, SaveObjectEventArgs args)
        {
            // Rebuilds the free-port list after a save. It also re-enables the port type radios,
            // which IntializeEditor disables for saved objects.
            this.InitializeSerialPort();
            rdbNetworkPort.Enabled = true;
            rdbSerialPort.Enabled = true;
            rdbRedirectPort.Enabled = true;
        }

        /// <summary>
        /// Called when [saving].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="SaveObjectEventArgs"/> instance containing the event data.</param>
        public virtual void Saving(object sender, SaveObjectEventArgs args)
        {
            if (sender == null)
            {
                throw new System.ArgumentNullException("sender");
            }

            if (args == null)
            {
                throw new System.ArgumentNullException("args");
            }

            // Clear the error provider.
            foreach (object ctrl in this.Parent.Controls)
            {
                if (((Control)ctrl).Name == "enabledCheckBox")
                {
                    this.ComponentErrorProvider.SetError((Control)ctrl, string.Empty);
                    break;
                }
            }

            // Copies the check box state into the object before validation, so the flag is saved
            // even though the box is not data bound.
            this._commPort.MaintenanceMode = this.maintenanceModeCheckBox.Checked;

            //validate triggers
            if (!this.ValidateTriggers())
            {
                // A rejected trigger brings the triggers tab to the front, so the grid error set
                // by ValidateTriggers is visible.
                this.formTabControl.SelectedTab = this.tabPageAPCTriggers;
                args.CancelArgs.Cancel = true;
                return;
            }
            // Select 'network' radio button
            if (rdbNetworkPort.Checked)
            {
                // The network-only checks run in a fixed order: IP address (only when the port is
                // enabled), TCP range, then uniqueness. Each validator sets Cancel to false when
                // it passes, so the early returns keep a later passing check from overwriting an
                // earlier failure.
                this.textBoxIPAddr.FormErrorProvider.SetError(this.textBoxIPAddr, null);

                if (this._commPort.Enabled)
                {
                    this.ValidateIPAddress(sender, args);

                    if (args.CancelArgs.Cancel)
                    {
                        return;
                    }
                }

                this.ValidateTCPPort(sender, args);

                if (args.CancelArgs.Cancel)
                {
                    return;
                }

                this.ValidateSameTCPPortAndAddress(sender, args);

                if (args.CancelArgs.Cancel)
                {
                    return;
                }
            }

            // The timeout delay is checked for every port type. The reconnect period is checked
            // last and only for Network or Redirect.
            this.ValidatePortTimeoutDelay(sender, args);

            if (args.CancelArgs.Cancel)
            {
                return;
            }

            this.ValidateReconnRetryPeriod(sender, args);
        }

        /// <summary>
        /// The user has canceled the transaction.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void Canceled(object sender, System.EventArgs args)
        {
        }

        /// <summary>
        /// Validates the ip address.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="SaveObjectEventArgs"/> instance containing the event data.</param>
        protected void ValidateIPAddress(object sender, SaveObjectEventArgs args)
        {
            // The null check only guards clearing an old error. The failure branch below writes to
            // the same provider.
            if (this.textBoxIPAddr.FormErrorProvider != null)
            {
                this.textBoxIPAddr.FormErrorProvider.SetError(this.textBoxIPAddr, string.Empty);
            }

            // An empty box fails before Validation.VerifyIPAddress is called. On failure the
            // General tab and the box get focus, so the error icon is visible.
            if (string.IsNullOrEmpty(this.textBoxIPAddr.Text) || !SecurityObjects.Validation.VerifyIPAddress(this.textBoxIPAddr.Text))
            {
                this.formTabControl.SelectedTab = this.tabPageGeneral;
                this.textBoxIPAddr.FormErrorProvider.SetError(this.textBoxIPAddr, ClientComponents.Properties.Resources.BadIPAddress);
                this.textBoxIPAddr.Focus();
                args.CancelArgs.Cancel = true;
            }
            else
            {
                this.textBoxIPAddr.FormErrorProvider.SetError(this.textBoxIPAddr, string.Empty);
                args.CancelArgs.Cancel = false;
            }
        }

        /// <summary>
        /// Validates the same TCP port and address.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="SaveObjectEventArgs"/> instance containing the event data.</param>
        protected virtual void ValidateSameTCPPortAndAddress(object sender, SaveObjectEventArgs args)
        {
            // A disabled port or a non-Network type never conflicts, so the check passes without a
            // query.
            if (!this._commPort.Enabled || !this.rdbNetworkPort.Checked)
            {
                args.CancelArgs.Cancel = false;
                return;
            }

            string findCriteria = string.Empty;
            object[] findPram = null;

            // A new object has no stored row that could match itself, so only saved objects add
            // ObjectID!=? to skip their own record. The ? placeholders are filled in order from
            // findPram.
            if (this._commPort.State == ObjectState.New)
            {
                findCriteria = string.Format(CultureInfo.CurrentCulture, "TCPPort=? AND IPAddress=? AND Enabled=1");
                findPram = new object[] { this._commPort.TCPPort, this._commPort.IPAddress };
            }
            else
            {
                findCriteria = string.Format(CultureInfo.CurrentCulture, "TCPPort=? AND IPAddress=? AND ObjectID!=? AND Enabled=1");
                findPram = new object[] { this._commPort.TCPPort, this._commPort.IPAddress, this._commPort.ObjectID };
            }

            // Any single enabled CommPortApc with the same TCP port and IP address counts as a
            // conflict.
            IDataServiceObject sameIPandTcpPortServers = ClientServerConnection.Instance.FindObject(typeof(SecurityObjects.CommPortApc), findCriteria, findPram) as IDataServiceObject;

            if (sameIPandTcpPortServers == null)
            {
                return;
            }

            // At least one comm port already uses the same TCP port and host address
            foreach (object ctrl in this.Parent.Controls)
            {
                if (((Control)ctrl).Name == "enabledCheckBox")
                {
                    this.formTabControl.SelectedTab = this.tabPageGeneral;
                    // The error text names the port that already holds the address and port pair.
                    // It is attached to the parent form's enabledCheckBox.
                    string errStr = string.Format(CultureInfo.CurrentCulture, ClientComponents.Properties.Resources.InvalidSameTCPPortAndIPAddress, (sameIPandTcpPortServers as SecurityObjects.CommPortApc).Name);
                    this.ComponentErrorProvider.SetError((Control)ctrl, errStr);
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Validates the port timeout delay.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="SaveObjectEventArgs"/> instance containing the event data.</param>
        private void ValidatePortTimeoutDelay(object sender, SaveObjectEventArgs args)
        {
            // The inclusive range is 0–99. For example, 99 passes and 100 is rejected with the
            // OutOfRangePortTimeoutDelay message.
            int intValue = (int)this.numPortTimeoutDelayTime.Value;

            if (intValue < 0 || intValue > 99)
            {
                this.formTabControl.SelectedTab = this.tabPageGeneral;
                this.numPortTimeoutDelayTime.FormErrorProvider.SetError(this.numPortTimeoutDelayTime, ClientComponents.Properties.Resources.OutOfRangePortTimeoutDelay);
                args.CancelArgs.Cancel = true;
            }
            else
            {
                this.numPortTimeoutDelayTime.FormErrorProvider.SetError(this.numPortTimeoutDelayTime, string.Empty);
                args.CancelArgs.Cancel = false;
            }
        }

        /// <summary>
        /// Validates the TCP port.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="SaveObjectEventArgs"/> instance containing the event data.</param>
        protected void ValidateTCPPort(object sender, SaveObjectEventArgs args)
        {
            // For COM and Redirect the TCP box is hidden and this check leaves Cancel untouched.
            if (this.rdbNetworkPort.Checked)
            {
                int intValue = (int)this.numTCPPort.Value;

                // The inclusive range is 2000–9999. For example, 1999 fails, while the default
                // 3001 passes.
                if (intValue < 2000 || intValue > 9999)
                {
                    this.formTabControl.SelectedTab = this.tabPageGeneral;
                    this.numTCPPort.FormErrorProvider.SetError(this.numTCPPort, ClientComponents.Properties.Resources.OutOfRangeTCPPort);
                    args.CancelArgs.Cancel = true;
                }
                else
                {
                    this.numTCPPort.FormErrorProvider.SetError(this.numTCPPort, string.Empty);
                    args.CancelArgs.Cancel = false;
                }
            }
        }

        /// <summary>
        /// Validates the reconnect retry period.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="SaveObjectEventArgs"/> instance containing the event data.</param>
        private void ValidateReconnRetryPeriod(object sender, SaveObjectEventArgs args)
        {
            // Select 'network' radio button
            if (rdbNetworkPort.Checked || rdbRedirectPort.Checked)
            {
                // COM ports hide this field, so only Network and Redirect check the 0–99 range.
                int intValue = (int)this.numReconnRetryPeriod.Value;

                if (intValue < 0 || intValue > 99)
                {
                    this.formTabControl.SelectedTab = this.tabPageGeneral;
                    this.numReconnRetryPeriod.FormErrorProvider.SetError(this.numReconnRetryPeriod, ClientComponents.Properties.Resources.OutOfRangeReconnRetryPerido);
                    args.CancelArgs.Cancel = true;
                }
                else
                {
                    this.numReconnRetryPeriod.FormErrorProvider.SetError(this.numReconnRetryPeriod, string.Empty);
                    args.CancelArgs.Cancel = false;
                }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Layout the form.
        /// </summary>
        private void LayoutControl()
        {
            // Starting values before any object is bound: no timeout delay, a 10 reconnect period
            // and the default TCP port.
            this.numPortTimeoutDelayTime.Value = 0;
            this.numReconnRetryPeriod.Value = 10;
            this.numTCPPort.Value = _tcpPortDefault;
        }
        #region private Methods
        /// <summary>
        /// Layouts the triggers.
        /// </summary>
        protected void LayoutTriggers()
        {
            // Built only once. Later calls from ResetPage reuse the same grid and only its
            // DataObject is updated, which the DataObject setter does.
            if (this._triggers == null)
            {
                this._triggers = new ActionControl();
                this._triggers.Dock = DockStyle.Fill;
                this._triggers.ActionFilterType = LanneDex.CrossFire.Common.Actions.ActionFilterTypes.AllActions;
                this._triggers.EnablePropertyValueColumns = true;
                this._triggers.EnableScheduleColumn = false;
                this._triggers.Resettable = false;
                this._triggers.DataObject = this.DataObject;
                // Limits the grid's actions to ActivateEvent, which is the one action type
                // ValidateTriggers inspects.
                this._triggers.AddActionConstraint(typeof(ActivateEvent), true, null, new object[] { }, false);
                this.gbxTriggers.Controls.Add(this._triggers);
            }
        }

        /// <summary>
        /// Resets the page.
        /// </summary>
        protected virtual void ResetPage()
        {
            // Any PortType other than Network or COM is shown as Redirect.
            if (_commPort.PortType == apCPortCommunicationTypes.Network)
            {
                // Select 'network' radio button
                this.SetControlsForNetwork();
            }
            else if (_commPort.PortType == apCPortCommunicationTypes.COM)
            {
                // 'COM' radio button
                this.SetControlsForCOM();
            }
            else
            {
                // Redirect and any unrecognized type both end up here.
                this.SetControlsForRedirect();
            }

            // The grid must exist before ValidProperties is assigned. LayoutTriggers guarantees
            // this on the first call.
            this.LayoutTriggers();
            this._triggerPropertyList = new List<string>();
            this._triggerPropertyList.Add("CommStatus");
            this._triggers.ValidProperties = this._triggerPropertyList;

            // New objects start with an empty trigger grid every time the page is reset, for
            // example after each port type click.
            if (this._commPort.State == ObjectState.New)
            {
                this._triggers.Reset();
            }
        }

        /// <summary>
        /// Sets the controls for redirect.
        /// </summary>
        protected void SetControlsForRedirect()
        {
            /*********
             * COM validations             
             */

            // 'Redirect' radio button was pressed
            this.rdbRedirectPort.Checked = true;
            // Redirect uses a serial port name and a reconnect period, but no IP address or TCP
            // port. The other two radios share gbxAPCCommPortType, so WinForms clears them when
            // this one is checked.
            this.cmbSerialPort.Visible = true;
            this.labelCommPort.Visible = true;
            this.numReconnRetryPeriod.Visible = true;
            this.labelReconnectRetry.Visible = true;

            /*******************
            * TCP validations             
            */
            this.textBoxIPAddr.Visible = false;
            this.labelIPAddress.Visible = false;
            this.numTCPPort.Visible = false;
            this.labelTcpPort.Visible = false;
        }

        /// <summary>
        /// Sets the controls for COM.
        /// </summary>
        protected void SetControlsForCOM()
        {
            /*********
             * COM validations             
             */

            // 'COM' radio button was pressed
            this.rdbSerialPort.Checked = true;
            // COM hides the reconnect period, in step with ValidateReconnRetryPeriod, which skips
            // COM.
            this.rdbNetworkPort.Checked = false;
            this.cmbSerialPort.Visible = true;
            this.labelCommPort.Visible = true;
            this.numReconnRetryPeriod.Visible = false;
            this.labelReconnectRetry.Visible = false;

            /*******************
            * TCP validations             
            */
            this.textBoxIPAddr.Visible = false;
            this.labelIPAddress.Visible = false;
            this.numTCPPort.Visible = false;
            this.labelTcpPort.Visible = false;
        }

        /// <summary>
        /// Sets the controls for network.
        /// </summary>
        protected void SetControlsForNetwork()
        {
            /*********
             * COM validations             
             */

            // Select 'network' radio button
            this.rdbSerialPort.Checked = false;
            this.rdbNetworkPort.Checked = true;
            // Network hides the serial port picker and shows the IP address, TCP port and
            // reconnect period.
            this.cmbSerialPort.Visible = false;
            this.labelCommPort.Visible = false;
            this.numReconnRetryPeriod.Visible = true;
            this.labelReconnectRetry.Visible = true;

            /*******************
            * TCP validations             
            */
            this.textBoxIPAddr.Visible = true;
            this.labelIPAddress.Visible = true;
            this.numTCPPort.Visible = true;
            this.labelTcpPort.Visible = true;
        }

        /// <summary>
        /// Initializes the serial port.
        /// </summary>
        private void InitializeSerialPort()
        {
            string strPort;
            // Clearing first makes each call rebuild the list from scratch, so ports freed or
            // taken since the last call are reflected.
            this.cmbSerialPort.Items.Clear();

            // Adds 256 names, from COM1 through COM256, before the taken ones are removed.
            for (int i = 1; i <= 256; i++)
            {
                strPort = "COM" + i.ToString();
                this.cmbSerialPort.Items.Add(strPort);
            }

            //Eliminate existing used port
            string findCriteria = "PortType = ? OR PortType = ?";
            // The port type values are passed as ints so the query matches the stored numeric
            // column. Only COM and Redirect ports hold a serial port name.
            object[] findParm = new object[] { (int)apCPortCommunicationTypes.COM, (int)apCPortCommunicationTypes.Redirect };
            IDataServiceCollection col = ClientServerConnection.Instance.FindCollection(typeof(SecurityObjects.CommPortApc), findCriteria, findParm) as IDataServiceCollection;

            if (col != null)
            {
                foreach (SecurityObjects.CommPortApc item in col)
                {
                    // The current object's own port is kept. For example, when editing a port
                    // named COM3, COM3 stays selectable while COM3 used by another APC port would
                    // be removed.
                    if (item.ObjectID != this._commPort.ObjectID)
                    {
                        this.cmbSerialPort.Items.Remove(item.Name);
                    }
                }

                // Each collection is disposed once its names are removed. The same criteria are
                // then reused for CommPortiSTAR objects, so serial ports used by either object
                // type are excluded.
                col.Dispose();
            }

            // Read Comm port iStar
            col = ClientServerConnection.Instance.FindCollection(typeof(SecurityObjects.CommPortiSTAR), findCriteria, findParm) as IDataServiceCollection;

            if (col != null)
            {
                foreach (SecurityObjects.CommPortiSTAR item in col)
                {
                    if (item.ObjectID != this._commPort.ObjectID)
                    {
                        this.cmbSerialPort.Items.Remove(item.Name);
                    }
                }

                col.Dispose();
            }
        }

        /// <summary>
        /// Validates the triggers.
        /// </summary>
        /// <returns></returns>
        private bool ValidateTriggers()
        {
            // Walks the items held in the object's container, skipping anything that is not an
            // action or is marked for deletion.
            foreach (IDataServiceObject item in this._commPort.Container)
            {
                IActionItem actionItem = item as IActionItem;

                if (actionItem == null || item.MarkForDeletion)
                {
                    continue;
                }

                LanneDex.CrossFire.Common.Actions.ActivateEvent activateEvent = actionItem.ActionObject as LanneDex.CrossFire.Common.Actions.ActivateEvent;

                // Only ActivateEvent actions that target an XFEvent are examined. Their TargetType
                // is compared as the full type name string.
                if (activateEvent == null || !activateEvent.TargetType.Equals(typeof(XFEvent).ToString()))
                {
                    continue;
                }

                int TargetId = activateEvent.TargetId;
                ObjectKey objKeyiSTAREvent = new ObjectKey(typeof(XFEvent), TargetId);
                XFEvent objiSTARTarget = DataUtilities.Downcast<XFEvent>(ClientServerConnection.Instance.FindObject(objKeyiSTAREvent));

                // Events that are missing, or that have a ControllerID of 0 or less, are allowed
                // and skipped.
                if (objiSTARTarget == null || objiSTARTarget.ControllerID <= 0)
                {
                    continue;
                }

                // Clears any earlier error on this row before testing it again.
                _triggers.SetErrorInGrid(actionItem, String.Empty);

                // A CommStatus trigger that activates an event with a ControllerID above 0 is
                // rejected. For example, a trigger on event 42 whose ControllerID is 5 fails, and
                // the first such row stops the scan.
                if (actionItem.PropertyName.Equals("CommStatus"))
                {
                    _triggers.SetErrorInGrid(actionItem, ClientComponents.Properties.Resources.NoniStarPanelEvent);
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region ISupportedCommonTabs members

        /// <summary>
        /// Gets CommonTabs
        /// </summary>
        public ICommonTab[] CommonTabs
        {
            get
            {
                // A single state-images tab is added as a common tab, built fresh on each read.
                return new ICommonTab[]{
                        new StateImagesPage()
                       };
            }
        }

        /// <summary>
        /// Gets CrossfireControlTabControl
        /// </summary>
        public System.Windows.Forms.TabControl CrossfireControlTabControl
        {
            get
            {
                return this.formTabControl;
            }
        }
        #endregion
        #region Override Methods
        /// <summary>
        /// TreePanel invalid event.
        /// </summary>
        /// <param name="e">The <see cref="InvalidateEventArgs"/> instance containing the event data.</param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }
        #endregion

        #region Event Handlers CommPortApcEditControl_Load
        /// <summary>
        /// When the component is loaded
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected virtual void CommPortApcEditControl_Load(object sender, EventArgs e)
        {
            // The two handlers are attached only after initialization. Otherwise the SelectedIndex
            // changes made in IntializeEditor would fire cmbSerialPort_SelectedIndexChanged and
            // overwrite the name.
            this.IntializeEditor();

            this.rdbSerialPort.Click += this.rdbSerialPort_Click;
            this.cmbSerialPort.SelectedIndexChanged += this.cmbSerialPort_SelectedIndexChanged;
        }

        protected virtual void IntializeEditor()
        {
            // Lowering the minimums to 0 lets a bound value below the designer minimum be shown.
            // ValidateTCPPort and the other validators then reject it with a message on save.
            this.numTCPPort.Minimum = 0;
            this.numPortTimeoutDelayTime.Minimum = 0;
            this.numReconnRetryPeriod.Minimum = 0;
            // The free-port list must be filled before an index is selected below.
            this.InitializeSerialPort();

            if (_commPort.State != ObjectState.New)
            {
                if ((_commPort.PortType == apCPortCommunicationTypes.COM || _commPort.PortType == apCPortCommunicationTypes.Redirect) && this.cmbSerialPort.Items.Count > 0)
                {
                    // Selects the saved port's own name in the filtered list, or index 0 if that
                    // name is absent.
                    int nIndex = this.cmbSerialPort.Items.IndexOf(this._commPort.Name);

                    if (nIndex < 0)
                    {
                        nIndex = 0;
                    }

                    this.cmbSerialPort.SelectedIndex = nIndex;
                }
            }
            else
            {
                // For new objects only the radios are synced to PortType. Redirect is shown here
                // as COM until ResetPage runs below.
                if (_commPort.PortType != apCPortCommunicationTypes.Network)
                {
                    // For new serial-type objects, the first free port is selected, and the radios
                    // are set before ResetPage applies the final layout.
                    this.cmbSerialPort.SelectedIndex = 0;
                    this.rdbSerialPort.Checked = true;
                    this.rdbNetworkPort.Checked = false;
                }
                else
                {
                    this.rdbSerialPort.Checked = false;
                    this.rdbNetworkPort.Checked = true;
                }
            }

            Control obj = this;

            while (obj.RightToLeft == RightToLeft.Inherit)
            {
                obj = obj.Parent;
            }

            // Template objects skip the text box's own IP address validation.
            if (_commPort.Template)
            {
                textBoxIPAddr.ValidateIPAddress = false;
            }
            this.ResetPage();

            // Searches the parent form's controls for the name text box and stops at the first
            // match.
            foreach (Control ctrl in this.ParentForm.Controls)
            {
                if (ctrl.Name == "nameTextBox")
                {
                    this._nameTextBox = ctrl as System.Windows.Forms.TextBox;

                    if (this._commPort.State == ObjectState.New)
                    {
                        break;
                    }

                    // For saved objects the port type and serial port are fixed. COM and Redirect
                    // ports also lock the name, because the name is the port name.
                    this.rdbNetworkPort.Enabled = false;
                    this.rdbSerialPort.Enabled = false;
                    this.rdbRedirectPort.Enabled = false;
                    this.cmbSerialPort.Enabled = false;
                    if (_commPort.PortType == apCPortCommunicationTypes.COM || _commPort.PortType == apCPortCommunicationTypes.Redirect)
                    {
                        this._nameTextBox.Enabled = false;
                    }

                    break;
                }
            }

            IClientComponent component = ClientComponentsManager.GetComponent(_commPort.ClassType);
            string key = component.GetType().ToString();
            // The maintenance-mode box is enabled only if the operator may run both the on and off
            // menu actions for this object. Otherwise it is disabled but still shows the stored
            // value.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, this._commPort.ObjectKey) &&
                         ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, this._commPort.ObjectKey))
            {
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as System.Windows.Forms.CheckBox;
                if (maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    this.CommPortApcToolTip.SetToolTip(this.maintenanceModeCheckBox, Properties.Resources.CommPortApcMaintenanceModeToolTipText);
                    maintenanceModeCheckBox.Checked = this._commPort.MaintenanceMode;
                }
            }
            else
            {
                // To disable the checkbox.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as System.Windows.Forms.CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
                if (maintenanceModeCheckBox != null)
                {
                    maintenanceModeCheckBox.Checked = this._commPort.MaintenanceMode;
                }
            }
            // Both status boxes are switched to live updating.
            txtCommState.LiveData = true;
            txtOnlineStatus.LiveData = true;
        }

        /// <summary>
        /// Tabs the page group_ enter.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected virtual void tabPageGroup_Enter(object sender, EventArgs e)
        {
            // Read all the groups associated with this object
            if (this.groupBoxGroups != null && _dataObject.State != ObjectState.New)
            {
                // Groups are loaded only for saved objects, each time the tab is entered.
                SecurityObjects.CommPortApc selectedCommportApc = (SecurityObjects.CommPortApc)this._dataObject;
                LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities.GroupsPage.InitializeGroups(selectedCommportApc.ObjectID, this.groupBoxGroups, typeof(SecurityObjects.CommPortApc).FullName);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the formTabControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage selectedTab = this.formTabControl.SelectedTab;
            HelpProvider helpProvider = this.ComponentHelpProvider;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbSerialPort control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbSerialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The object's name follows the selected port, for example "COM4", and the name box is
            // locked while a serial port is selected.
            if (this._nameTextBox != null)
            {
                this._nameTextBox.Text = this.cmbSerialPort.Text;
                this._nameTextBox.Enabled = false;
                this._commPort.Name = this._nameTextBox.Text;
            }

            string findCriteria = "Name=?";
            IDataServiceCollection col = null;

            try
            {
                // Looks for any CommPortApc that already has this name. A data service failure
                // shows an error box and skips the duplicate check.
                col = ClientServerConnection.Instance.FindCollection(typeof(SecurityObjects.CommPortApc), findCriteria, new object[] { this._commPort.Name }) as IDataServiceCollection;
            }
            catch (DataServiceException)
            {
                MessageBox.Show(ClientComponents.Properties.Resources.NoSuchRecord, ClientComponents.Properties.Resources.DataBaseError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return;
            }

            if (this.cmbSerialPort.FormErrorProvider != null)
            {
                // The old duplicate error is cleared first, so choosing a free port removes a
                // previous warning.
                this.cmbSerialPort.FormErrorProvider.SetError(this.cmbSerialPort, string.Empty);
            }

            if (col == null)
            {
                return;
            }

            // At least one matching record sets the DuplicateCommPort warning. This only marks the
            // field and does not block selection.
            if (col.Count > 0 && this.cmbSerialPort.FormErrorProvider != null)
            {
                this.cmbSerialPort.FormErrorProvider.SetError(this.cmbSerialPort, ClientComponents.Properties.Resources.DuplicateCommPort);
            }
        }

        /// <summary>
        /// Handles the Click event of the rdbNetworkPort control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rdbNetworkPort_Click(object sender, EventArgs e)
        {
            // Switching back to Network restores the remembered typed name and unlocks the name
            // box.
            this._commPort.PortType = apCPortCommunicationTypes.Network;

            if (this._nameTextBox != null)
            {
                this._nameTextBox.Text = this._commPortName;
                this._nameTextBox.Enabled = true;
                this._commPort.Name = this._nameTextBox.Text;
            }

            this.ResetPage();
        }

        /// <summary>
        /// Handles the Click event of the rdbSerialPort control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rdbSerialPort_Click(object sender, EventArgs e)
        {
            // Reset controls value for network type
            this.numTCPPort.Value = _tcpPortDefault;
            // Network fields are reset when leaving Network. The reconnect period is set to 30
            // here, while LayoutControl starts it at 10.
            this.numReconnRetryPeriod.Value = 30;
            this.textBoxIPAddr.Text = string.Empty;

            // The typed name is saved only when leaving Network, so a later click on Network can
            // restore it. Switching between COM and Redirect keeps the saved name.
            if (this._commPort.PortType == apCPortCommunicationTypes.Network)
            {
                this._commPortName = this._nameTextBox.Text;
            }

            // PortType must change before ResetPage, because ResetPage picks the layout from
            // PortType.
            this._commPort.PortType = apCPortCommunicationTypes.COM;
            this.ResetPage();

            if (this._nameTextBox != null)
            {
                // The name becomes the currently selected serial port, for example "COM1", and is
                // locked.
                this._nameTextBox.Text = this.cmbSerialPort.Text;
                this._nameTextBox.Enabled = false;
                this._commPort.Name = this._nameTextBox.Text;
            }
        }

        /// <summary>
        /// Handles the Click event of the rdbRedirectPort control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rdbRedirectPort_Click(object sender, EventArgs e)
        {
            // Reset controls value for network type
            this.numTCPPort.Value = _tcpPortDefault;
            // Unlike the COM click, the reconnect period is kept, because Redirect still shows and
            // validates it.
            this.textBoxIPAddr.Text = string.Empty;

            if (this._commPort.PortType == apCPortCommunicationTypes.Network)
            {
                this._commPortName = this._nameTextBox.Text;
            }

            // Redirect takes its name from the serial port list just as COM does.
            this._commPort.PortType = apCPortCommunicationTypes.Redirect;
            this.ResetPage();

            if (this._nameTextBox != null)
            {
                this._nameTextBox.Text = this.cmbSerialPort.Text;
                this._nameTextBox.Enabled = false;
                this._commPort.Name = this._nameTextBox.Text;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rdbNetworkPort control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rdbNetworkPort_CheckedChanged(object sender, EventArgs e)
        {
            // This also fires on programmatic checks, such as from SetControlsForNetwork. On a
            // user click it runs before rdbNetworkPort_Click, which then puts the remembered name
            // back.
            if (this.rdbNetworkPort.Checked && this._commPort.State == ObjectState.New)
            {
                this._nameTextBox.Text = string.Empty;
            }
        }
        #endregion

        #region Clean Up
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Verbose trace of disposal, written only when the switch allows it.
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In CommPortApcEditControl Dispose");

            // Disposes the components container, which holds the binding source, error provider
            // and tool tip, before the base class disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommPortApcEditControl));
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.formTabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.gbxAPCCommPortType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.rdbRedirectPort = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.rdbSerialPort = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.rdbNetworkPort = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.gbxApcNetworkPort = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelCommPort = new System.Windows.Forms.Label();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.cmbSerialPort = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.textBoxIPAddr = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.CommPortApcBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.numPortTimeoutDelayTime = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.numTCPPort = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.numReconnRetryPeriod = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.labelReconnectRetry = new System.Windows.Forms.Label();
            this.labelTcpPort = new System.Windows.Forms.Label();
            this.tabPageAPCTriggers = new System.Windows.Forms.TabPage();
            this.gbxTriggers = new System.Windows.Forms.GroupBox();
            this.tabPageGroup = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.gbxBoxStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.txtOnlineStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.txtCommState = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.lblOnlineStatus = new System.Windows.Forms.Label();
            this.lblCommStatus = new System.Windows.Forms.Label();
            this.CommPortApcErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.CommPortApcHelpProvider = new System.Windows.Forms.HelpProvider();
            this.CommPortApcToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.formTabControl.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.gbxAPCCommPortType.SuspendLayout();
            this.gbxApcNetworkPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommPortApcBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPortTimeoutDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCPPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReconnRetryPeriod)).BeginInit();
            this.tabPageAPCTriggers.SuspendLayout();
            this.tabPageGroup.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.gbxBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommPortApcErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
            this.leftToolStripPanel.Name = "leftToolStripPanel";
            this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.CommPortApcHelpProvider.SetShowHelp(this.leftToolStripPanel, ((bool)(resources.GetObject("leftToolStripPanel.ShowHelp"))));
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
            this.rightToolStripPanel.Name = "rightToolStripPanel";
            this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.CommPortApcHelpProvider.SetShowHelp(this.rightToolStripPanel, ((bool)(resources.GetObject("rightToolStripPanel.ShowHelp"))));
            // 
            // topToolStripPanel
            // 
            resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
            this.topToolStripPanel.Name = "topToolStripPanel";
            this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.CommPortApcHelpProvider.SetShowHelp(this.topToolStripPanel, ((bool)(resources.GetObject("topToolStripPanel.ShowHelp"))));
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
            this.bottomToolStripPanel.Name = "bottomToolStripPanel";
            this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            this.CommPortApcHelpProvider.SetShowHelp(this.bottomToolStripPanel, ((bool)(resources.GetObject("bottomToolStripPanel.ShowHelp"))));
            // 
            // formTabControl
            // 
            this.formTabControl.Controls.Add(this.tabPageGeneral);
            this.formTabControl.Controls.Add(this.tabPageAPCTriggers);
            this.formTabControl.Controls.Add(this.tabPageGroup);
            this.formTabControl.Controls.Add(this.tabPageStatus);
            resources.ApplyResources(this.formTabControl, "formTabControl");
            this.formTabControl.Name = "formTabControl";
            this.formTabControl.SelectedIndex = 0;
            this.CommPortApcHelpProvider.SetShowHelp(this.formTabControl, ((bool)(resources.GetObject("formTabControl.ShowHelp"))));
            this.formTabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.gbxAPCCommPortType);
            this.tabPageGeneral.Controls.Add(this.gbxApcNetworkPort);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.CommPortApcHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // gbxAPCCommPortType
            // 
            this.gbxAPCCommPortType.Controls.Add(this.rdbRedirectPort);
            this.gbxAPCCommPortType.Controls.Add(this.rdbSerialPort);
            this.gbxAPCCommPortType.Controls.Add(this.rdbNetworkPort);
            this.gbxAPCCommPortType.ExtValue = 0;
            resources.ApplyResources(this.gbxAPCCommPortType, "gbxAPCCommPortType");
            this.gbxAPCCommPortType.Name = "gbxAPCCommPortType";
            this.CommPortApcHelpProvider.SetShowHelp(this.gbxAPCCommPortType, ((bool)(resources.GetObject("gbxAPCCommPortType.ShowHelp"))));
            this.gbxAPCCommPortType.TabStop = false;
            // 
            // rdbRedirectPort
            // 
            resources.ApplyResources(this.rdbRedirectPort, "rdbRedirectPort");
            this.rdbRedirectPort.Name = "rdbRedirectPort";
            this.CommPortApcHelpProvider.SetShowHelp(this.rdbRedirectPort, ((bool)(resources.GetObject("rdbRedirectPort.ShowHelp"))));
            this.CommPortApcToolTip.SetToolTip(this.rdbRedirectPort, resources.GetString("rdbRedirectPort.ToolTip"));
            this.rdbRedirectPort.UseVisualStyleBackColor = true;
            this.rdbRedirectPort.Click += new System.EventHandler(this.rdbRedirectPort_Click);
            // 
            // rdbSerialPort
            // 
            resources.ApplyResources(this.rdbSerialPort, "rdbSerialPort");
            this.rdbSerialPort.Name = "rdbSerialPort";
            this.CommPortApcHelpProvider.SetShowHelp(this.rdbSerialPort, ((bool)(resources.GetObject("rdbSerialPort.ShowHelp"))));
            this.CommPortApcToolTip.SetToolTip(this.rdbSerialPort, resources.GetString("rdbSerialPort.ToolTip"));
            this.rdbSerialPort.UseVisualStyleBackColor = true;
            // 
            // rdbNetworkPort
            // 
            this.rdbNetworkPort.Checked = true;
            resources.ApplyResources(this.rdbNetworkPort, "rdbNetworkPort");
            this.rdbNetworkPort.Name = "rdbNetworkPort";
            this.CommPortApcHelpProvider.SetShowHelp(this.rdbNetworkPort, ((bool)(resources.GetObject("rdbNetworkPort.ShowHelp"))));
            this.rdbNetworkPort.TabStop = true;
            this.CommPortApcToolTip.SetToolTip(this.rdbNetworkPort, resources.GetString("rdbNetworkPort.ToolTip"));
            this.rdbNetworkPort.UseVisualStyleBackColor = true;
            this.rdbNetworkPort.CheckedChanged += new System.EventHandler(this.rdbNetworkPort_CheckedChanged);
            this.rdbNetworkPort.Click += new System.EventHandler(this.rdbNetworkPort_Click);
            // 
            // gbxApcNetworkPort
            // 
            this.gbxApcNetworkPort.Controls.Add(this.labelCommPort);
            this.gbxApcNetworkPort.Controls.Add(this.labelIPAddress);
            this.gbxApcNetworkPort.Controls.Add(this.cmbSerialPort);
            this.gbxApcNetworkPort.Controls.Add(this.textBoxIPAddr);
            this.gbxApcNetworkPort.Controls.Add(this.numPortTimeoutDelayTime);
            this.gbxApcNetworkPort.Controls.Add(this.numTCPPort);
            this.gbxApcNetworkPort.Controls.Add(this.numReconnRetryPeriod);
            this.gbxApcNetworkPort.Controls.Add(this.label4);
            this.gbxApcNetworkPort.Controls.Add(this.labelReconnectRetry);
            this.gbxApcNetworkPort.Controls.Add(this.labelTcpPort);
            this.gbxApcNetworkPort.ExtValue = 0;
            resources.ApplyResources(this.gbxApcNetworkPort, "gbxApcNetworkPort");
            this.gbxApcNetworkPort.Name = "gbxApcNetworkPort";
            this.CommPortApcHelpProvider.SetShowHelp(this.gbxApcNetworkPort, ((bool)(resources.GetObject("gbxApcNetworkPort.ShowHelp"))));
            this.gbxApcNetworkPort.TabStop = false;
            // 
            // labelCommPort
            // 
            resources.ApplyResources(this.labelCommPort, "labelCommPort");
            this.labelCommPort.Name = "labelCommPort";
            this.CommPortApcHelpProvider.SetShowHelp(this.labelCommPort, ((bool)(resources.GetObject("labelCommPort.ShowHelp"))));
            // 
            // labelIPAddress
            // 
            resources.ApplyResources(this.labelIPAddress, "labelIPAddress");
            this.labelIPAddress.Name = "labelIPAddress";
            this.CommPortApcHelpProvider.SetShowHelp(this.labelIPAddress, ((bool)(resources.GetObject("labelIPAddress.ShowHelp"))));
            // 
            // cmbSerialPort
            // 
            this.cmbSerialPort.AutoSetDropDownWidth = true;
            this.cmbSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSerialPort.FormattingEnabled = true;
            this.cmbSerialPort.Items.AddRange(new object[] {
            resources.GetString("cmbSerialPort.Items"),
            resources.GetString("cmbSerialPort.Items1"),
            resources.GetString("cmbSerialPort.Items2"),
            resources.GetString("cmbSerialPort.Items3")});
            resources.ApplyResources(this.cmbSerialPort, "cmbSerialPort");
            this.cmbSerialPort.Name = "cmbSerialPort";
            this.cmbSerialPort.ProgressiveType = false;
            this.CommPortApcHelpProvider.SetShowHelp(this.cmbSerialPort, ((bool)(resources.GetObject("cmbSerialPort.ShowHelp"))));
            this.CommPortApcToolTip.SetToolTip(this.cmbSerialPort, resources.GetString("cmbSerialPort.ToolTip"));
            // 
            // textBoxIPAddr
            // 
            this.textBoxIPAddr.ControlChanged = true;
            this.textBoxIPAddr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommPortApcBindingSource, "IPAddress", true));
            resources.ApplyResources(this.textBoxIPAddr, "textBoxIPAddr");
            this.textBoxIPAddr.Name = "textBoxIPAddr";
            this.CommPortApcHelpProvider.SetShowHelp(this.textBoxIPAddr, ((bool)(resources.GetObject("textBoxIPAddr.ShowHelp"))));
            // 
            // CommPortApcBindingSource
            // 
            this.CommPortApcBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.CommPortApc);
            // 
            // numPortTimeoutDelayTime
            // 
            this.numPortTimeoutDelayTime.ControlChanged = true;
            this.numPortTimeoutDelayTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.CommPortApcBindingSource, "PortTimeoutDelay", true));
            resources.ApplyResources(this.numPortTimeoutDelayTime, "numPortTimeoutDelayTime");
            this.numPortTimeoutDelayTime.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numPortTimeoutDelayTime.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numPortTimeoutDelayTime.Name = "numPortTimeoutDelayTime";
            this.CommPortApcHelpProvider.SetShowHelp(this.numPortTimeoutDelayTime, ((bool)(resources.GetObject("numPortTimeoutDelayTime.ShowHelp"))));
            // 
            // numTCPPort
            // 
            this.numTCPPort.ControlChanged = true;
            this.numTCPPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.CommPortApcBindingSource, "TCPPort", true));
            resources.ApplyResources(this.numTCPPort, "numTCPPort");
            this.numTCPPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numTCPPort.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numTCPPort.Name = "numTCPPort";
            this.CommPortApcHelpProvider.SetShowHelp(this.numTCPPort, ((bool)(resources.GetObject("numTCPPort.ShowHelp"))));
            this.numTCPPort.Value = new decimal(new int[] {
            _tcpPortDefault,
            0,
            0,
            0});
            // 
            // numReconnRetryPeriod
            // 
            this.numReconnRetryPeriod.ControlChanged = true;
            this.numReconnRetryPeriod.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.CommPortApcBindingSource, "ReconnectRetryPeriod", true));
            resources.ApplyResources(this.numReconnRetryPeriod, "numReconnRetryPeriod");
            this.numReconnRetryPeriod.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numReconnRetryPeriod.Minimum = new decimal(new int[] {
            -2147483648,
            0,
            0,
            -2147483648});
            this.numReconnRetryPeriod.Name = "numReconnRetryPeriod";
            this.CommPortApcHelpProvider.SetShowHelp(this.numReconnRetryPeriod, ((bool)(resources.GetObject("numReconnRetryPeriod.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.CommPortApcHelpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // labelReconnectRetry
            // 
            resources.ApplyResources(this.labelReconnectRetry, "labelReconnectRetry");
            this.labelReconnectRetry.Name = "labelReconnectRetry";
            this.CommPortApcHelpProvider.SetShowHelp(this.labelReconnectRetry, ((bool)(resources.GetObject("labelReconnectRetry.ShowHelp"))));
            // 
            // labelTcpPort
            // 
            resources.ApplyResources(this.labelTcpPort, "labelTcpPort");
            this.labelTcpPort.Name = "labelTcpPort";
            this.CommPortApcHelpProvider.SetShowHelp(this.labelTcpPort, ((bool)(resources.GetObject("labelTcpPort.ShowHelp"))));
            // 
            // tabPageAPCTriggers
            // 
            this.tabPageAPCTriggers.Controls.Add(this.gbxTriggers);
            resources.ApplyResources(this.tabPageAPCTriggers, "tabPageAPCTriggers");
            this.tabPageAPCTriggers.Name = "tabPageAPCTriggers";
            this.CommPortApcHelpProvider.SetShowHelp(this.tabPageAPCTriggers, ((bool)(resources.GetObject("tabPageAPCTriggers.ShowHelp"))));
            this.tabPageAPCTriggers.UseVisualStyleBackColor = true;
            // 
            // gbxTriggers
            // 
            resources.ApplyResources(this.gbxTriggers, "gbxTriggers");
            this.gbxTriggers.Name = "gbxTriggers";
            this.CommPortApcHelpProvider.SetShowHelp(this.gbxTriggers, ((bool)(resources.GetObject("gbxTriggers.ShowHelp"))));
            this.gbxTriggers.TabStop = false;
            // 
            // tabPageGroup
            // 
            this.tabPageGroup.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroup, "tabPageGroup");
            this.tabPageGroup.Name = "tabPageGroup";
            this.tabPageGroup.UseVisualStyleBackColor = true;
            this.tabPageGroup.Enter += new System.EventHandler(this.tabPageGroup_Enter);
            // 
            // groupBoxGroups
            // 
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.ExtValue = 0;
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.CommPortApcHelpProvider.SetShowHelp(this.groupBoxGroups, ((bool)(resources.GetObject("groupBoxGroups.ShowHelp"))));
            this.groupBoxGroups.TabStop = false;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.gbxBoxStatus);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this.CommPortApcHelpProvider.SetShowHelp(this.tabPageStatus, ((bool)(resources.GetObject("tabPageStatus.ShowHelp"))));
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // gbxBoxStatus
            // 
            this.gbxBoxStatus.Controls.Add(this.txtOnlineStatus);
            this.gbxBoxStatus.Controls.Add(this.txtCommState);
            this.gbxBoxStatus.Controls.Add(this.lblOnlineStatus);
            this.gbxBoxStatus.Controls.Add(this.lblCommStatus);
            this.gbxBoxStatus.ExtValue = 0;
            resources.ApplyResources(this.gbxBoxStatus, "gbxBoxStatus");
            this.gbxBoxStatus.Name = "gbxBoxStatus";
            this.CommPortApcHelpProvider.SetShowHelp(this.gbxBoxStatus, ((bool)(resources.GetObject("gbxBoxStatus.ShowHelp"))));
            this.gbxBoxStatus.TabStop = false;
            // 
            // txtOnlineStatus
            // 
            this.txtOnlineStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommPortApcBindingSource, "OnlineStatus", true));
            resources.ApplyResources(this.txtOnlineStatus, "txtOnlineStatus");
            this.txtOnlineStatus.Name = "txtOnlineStatus";
            this.txtOnlineStatus.ReadOnly = true;
            this.CommPortApcHelpProvider.SetShowHelp(this.txtOnlineStatus, ((bool)(resources.GetObject("txtOnlineStatus.ShowHelp"))));
            // 
            // txtCommState
            // 
            this.txtCommState.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CommPortApcBindingSource, "CommStatus", true));
            resources.ApplyResources(this.txtCommState, "txtCommState");
            this.txtCommState.Name = "txtCommState";
            this.txtCommState.ReadOnly = true;
            this.CommPortApcHelpProvider.SetShowHelp(this.txtCommState, ((bool)(resources.GetObject("txtCommState.ShowHelp"))));
            // 
            // lblOnlineStatus
            // 
            resources.ApplyResources(this.lblOnlineStatus, "lblOnlineStatus");
            this.lblOnlineStatus.Name = "lblOnlineStatus";
            this.CommPortApcHelpProvider.SetShowHelp(this.lblOnlineStatus, ((bool)(resources.GetObject("lblOnlineStatus.ShowHelp"))));
            // 
            // lblCommStatus
            // 
            resources.ApplyResources(this.lblCommStatus, "lblCommStatus");
            this.lblCommStatus.Name = "lblCommStatus";
            this.CommPortApcHelpProvider.SetShowHelp(this.lblCommStatus, ((bool)(resources.GetObject("lblCommStatus.ShowHelp"))));
            // 
            // CommPortApcErrorProvider
            // 
            this.CommPortApcErrorProvider.ContainerControl = this;
            // 
            // CommPortApcEditControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.formTabControl);
            this.Controls.Add(this.leftToolStripPanel);
            this.Controls.Add(this.rightToolStripPanel);
            this.Controls.Add(this.topToolStripPanel);
            this.Controls.Add(this.bottomToolStripPanel);
            this.Name = "CommPortApcEditControl";
            this.CommPortApcHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.CommPortApcEditControl_Load);
            this.formTabControl.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.gbxAPCCommPortType.ResumeLayout(false);
            this.gbxApcNetworkPort.ResumeLayout(false);
            this.gbxApcNetworkPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommPortApcBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPortTimeoutDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCPPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReconnRetryPeriod)).EndInit();
            this.tabPageAPCTriggers.ResumeLayout(false);
            this.tabPageGroup.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.gbxBoxStatus.ResumeLayout(false);
            this.gbxBoxStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommPortApcErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
