/*
 * Edits a CommPortiSTAR record in a WinForms editor built on CommPortApcEditControl, restricted to
 * serial use: the network and redirect radio buttons and the triggers and status tabs are removed
 * on Load. The DataObject setter runs first, binding the record, filling defaults and settling the
 * port type; the Load handler depends on it, since it casts _dataObject and forces the type to
 * COM. IntializeEditor then builds the serial port list, selects an entry, locks fields of saved
 * records and applies operator privileges to the maintenance-mode check box. Saving validates
 * network settings only when UseRAS is on, and Saved rebuilds the port list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Client.ClientComponents;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Client.ClientComponents.CommPortApcComponent
{
    /// <summary>
    /// Most behaviour comes from the base editor; this class overrides the Load, save, validation
    /// and data-object hooks and adds the serial port list and its handlers.
    /// </summary>
    public class CommPortiSTAREditControl : CommPortApcEditControl
    {
        /// <summary>
        /// Used only by the DataObject setter, which logs at Verbose level when a new record is
        /// assigned.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("CommPortApcComponent", "CommPortiSTAREdit Trace Switch");
        /// <summary>
        /// Holds the bound record and is what the DataObject getter returns; _commPort points to
        /// the same object typed as CommPortiSTAR for port properties.
        /// </summary>
        private IDataServiceObject _dataObject = null;
        private CommPortiSTAR _commPort;
        private System.ComponentModel.ComponentResourceManager _resources;
        private System.ComponentModel.IContainer components;

        public CommPortiSTAREditControl()
        {
            _resources = new System.ComponentModel.ComponentResourceManager(typeof(CommPortiSTAREditControl));
            // Each cast yields null unless the base already holds a CommPortiSTAR; the DataObject
            // setter assigns both fields again later.
            this._commPort = base.DataObject as CommPortiSTAR;
            _dataObject = base.DataObject as CommPortiSTAR;

            if (!DesignMode)
            {
                // Removing before adding keeps a single subscription of the Load handler, and the
                // DesignMode check skips it in the designer.
                this.Load -= new System.EventHandler(this.CommPortApcEditControl_Load);
                this.Load += new System.EventHandler(this.CommPortApcEditControl_Load);
            }
        }

        /// <summary>
        /// Needs DataObject to have been set to a CommPortiSTAR first, since the cast result is
        /// used directly on the next lines.
        /// </summary>
        protected override void CommPortApcEditControl_Load(object sender, EventArgs e)
        {
            // PortType is forced to COM before IntializeEditor so that ResetPage shows the
            // serial controls.
            this._commPort = _dataObject as CommPortiSTAR;
            this._commPort.PortType = apCPortCommunicationTypes.COM;

            // Hiding these two radio buttons leaves the serial option as the only port choice the
            // user can make.
            this.rdbNetworkPort.Visible = false;
            this.rdbRedirectPort.Visible = false;
            this.IntializeEditor();
            // These handlers are attached after IntializeEditor, so the index it selects in the
            // combo box does not run this class's SelectedIndexChanged handler.
            this.rdbSerialPort.Click += new EventHandler(this.rdbSerialPort_Click);
            this.cmbSerialPort.SelectedIndexChanged += new System.EventHandler(this.cmbSerialPort_SelectedIndexChanged);
            formTabControl.TabPages.Remove(tabPageAPCTriggers);
            formTabControl.TabPages.Remove(tabPageStatus);
        }

        /// <summary>
        /// Called from IntializeEditor and again from rdbSerialPort_Click after PortType changes,
        /// so the visible controls follow the current type.
        /// </summary>
        protected override void ResetPage()
        {
            // Any type other than Network or COM shows the redirect controls.
            if (_commPort.PortType == apCPortCommunicationTypes.Network)
            {
                SetControlsForNetwork();
            }
            else if (_commPort.PortType == apCPortCommunicationTypes.COM)
            {
                SetControlsForCOM();
            }
            else
            {
                SetControlsForRedirect();
            }
        }

        protected override void IntializeEditor()
        {
            // Minimums of zero let a stored value of 0 be shown, because a NumericUpDown rejects a
            // Value below its Minimum.
            this.numTCPPort.Minimum = 0;
            this.numPortTimeoutDelayTime.Minimum = 0;
            this.numReconnRetryPeriod.Minimum = 0;

            //Include Serial Port List

            InitializeSerialPort();
            

            // For a saved record the combo box selects the record's own name, which
            // InitializeSerialPort keeps since it removes only names of other ObjectIDs; an
            // unknown name falls back to the first entry.
            if (_commPort.State != ObjectState.New)
            {
                if ((_commPort.PortType == apCPortCommunicationTypes.COM ||
                    _commPort.PortType == apCPortCommunicationTypes.Redirect) &&
                   this.cmbSerialPort.Items.Count > 0)
                {
                    // For example, a saved port named COM5 with COM1 to COM4 all free lands at
                    // index 4; a name not in the list gives -1 and becomes 0.
                    int index = this.cmbSerialPort.Items.IndexOf(this._commPort.Name);
                    if (index < 0)
                    {
                        index = 0;
                    }
                    this.cmbSerialPort.SelectedIndex = index;
                }
            }
            else
            {
                // A new record that is not a network port starts on the first free serial port
                // with the serial radio button checked.
                if (_commPort.PortType != apCPortCommunicationTypes.Network)
                {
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

            Control parent = this;
            //Get the Component's flow direction
            while (RightToLeft.Inherit == parent.RightToLeft)
            {
                parent = parent.Parent;
            }

            // Template records skip address validation in the IP text box.
            if (_commPort.Template)
            {
                this.textBoxIPAddr.ValidateIPAddress = false;
            }

            ResetPage();

            // Searches only the top-level controls of the hosting form, so the control must
            // already sit on a form; _nameTextBox stays null if no control has this name, and the
            // handlers check for that.
            foreach (Control item in ParentForm.Controls)
            {
                if (item.Name == "nameTextBox")
                {
                    this._nameTextBox = item as TextBox;

                    // Disallow changes after creation.
                    if (_commPort.State != ObjectState.New)
                    {
                        rdbNetworkPort.Enabled = false;
                        rdbSerialPort.Enabled = false;
                        rdbRedirectPort.Enabled = false;
                        this.cmbSerialPort.Enabled = false;
                        if (_commPort.PortType == apCPortCommunicationTypes.COM ||
                            _commPort.PortType == apCPortCommunicationTypes.Redirect)
                            this._nameTextBox.Enabled = false;
                    }

                    break;
                }
            }

            IClientComponent component = ClientComponentsManager.GetComponent(_commPort.ClassType);
            string type = component.GetType().ToString();

            // Enable/Disable maintenance mode check box depend on the operator privileges.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOnExecutor.MenuID,
                                                                _commPort.ObjectKey) &&
                ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, _commPort.ObjectKey))
            {
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if (maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    CommPortApcToolTip.SetToolTip(maintenanceModeCheckBox, Properties.Resources.CommPortApcMaintenanceModeToolTipText);
                    maintenanceModeCheckBox.Checked = _commPort.MaintenanceMode;
                }
            }
            else
            {
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
                if (maintenanceModeCheckBox != null)
                {
                    maintenanceModeCheckBox.Checked = _commPort.MaintenanceMode;
                }
            }

            txtCommState.LiveData = true;
            txtOnlineStatus.LiveData = true;
        }

        /// <summary>
        /// Rebuilding the list after a save picks up ports taken or freed by the record just
        /// stored.
        /// </summary>
        public override void Saved(object sender, LanneDex.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
            InitializeSerialPort();
            this.rdbSerialPort.Enabled = true;
        }

        public override void Saving(object sender, LanneDex.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
            // The check box value is copied onto the record before any validation, so it is set
            // even when a later check cancels the save.
            _commPort.MaintenanceMode = maintenanceModeCheckBox.Checked;

            // If UseRAS is off, the save goes ahead without the network validation.
            if (_commPort.UseRAS == false)
            {
                return;
            }

            // Only network ports are validated, each check returns as soon as it sets Cancel so
            // one error is shown at a time, and the IP address is checked only for an enabled
            // port.
            if (_commPort.PortType == apCPortCommunicationTypes.Network)
            {
                // Clears an earlier address error before the checks run again.
                textBoxIPAddr.FormErrorProvider.SetError(textBoxIPAddr, null);

                if (_commPort.Enabled)
                {
                    ValidateIPAddress(sender, args);
                    if (args.CancelArgs.Cancel)
                        return;
                }

                ValidateTCPPort(sender, args);
                if (args.CancelArgs.Cancel)
                    return;

                ValidateSameTCPPortAndAddress(sender, args);
                if (args.CancelArgs.Cancel)
                    return;
            }
        }

        public override IDataServiceObject DataObject
        {
            // Both fields point to the new record, the binding source and triggers are rebound,
            // and the cached name is taken from it; new and saved records then get different
            // defaults.
            set
            {

                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New CommPortiSTAR DataObject Set");

                this._commPort = value as CommPortiSTAR;
                this._dataObject = value as CommPortiSTAR;
                if (_dataObject != null)
                {
                    ((ICommPortiSTAR)value).FolderID = ((ICommPortiSTAR)_dataObject).FolderID;
                }

                // The chained assignment also leaves _dataObject holding the raw value passed in.
                base.CommPortApcBindingSource.DataSource = this._dataObject = value;
                _commPortName = (_commPort).Name;

                if(_triggers != null)
                {
                    _triggers.Reset();
                    _triggers.DataObject = _commPort;
                }

                // A new record with an unrecognised type becomes Network; a checked serial or
                // redirect radio button then rebuilds the list, names the port after the first
                // free entry and switches the type to COM or Redirect.
                if (_commPort.State == ObjectState.New)
                {
                    if (_commPort.PortType != apCPortCommunicationTypes.Network &&
                        _commPort.PortType != apCPortCommunicationTypes.COM &&
                        _commPort.PortType != apCPortCommunicationTypes.Redirect)
                    {
                        _commPort.PortType = apCPortCommunicationTypes.Network;
                    }

                    if (rdbSerialPort != null && rdbSerialPort.Checked)
                    {
                        InitializeSerialPort();

                        if (cmbSerialPort.Items.Count > 0)
                        {
                            cmbSerialPort.SelectedIndex = 0;
                            // The name is only copied when the combo box reports a selected item.
                            if (!string.IsNullOrEmpty((string)cmbSerialPort.SelectedItem))
                            {
                                _commPortName = (string)cmbSerialPort.SelectedItem;
                                _nameTextBox.Text = _commPortName;
                            }
                        }
                        
                        _commPort.PortType = apCPortCommunicationTypes.COM;
                    }

                    if (rdbRedirectPort != null && rdbRedirectPort.Checked)
                    {
                        InitializeSerialPort();
                        if (cmbSerialPort.Items.Count > 0)
                        {
                            cmbSerialPort.SelectedIndex = 0;
                            _commPortName = (string)cmbSerialPort.SelectedItem;
                            _nameTextBox.Text = _commPortName;
                        }

                        _commPort.PortType = apCPortCommunicationTypes.Redirect;
                    }


                }
                else 
                {
                    // A saved record with TCPPort 0 gets 3001, the same default
                    // rdbSerialPort_Click writes.
                    if (_commPort.TCPPort == 0)
                    {
                        _commPort.TCPPort = 3001;
                    }
                }
            }

            get
            {
                return _dataObject;
            }
        }

        /// <summary>
        /// Skips the lookup for a disabled port or when the network radio button is unchecked;
        /// otherwise it searches for another enabled CommPortiSTAR with the same TCP port and IP
        /// address.
        /// </summary>
        protected override void ValidateSameTCPPortAndAddress(object sender, SaveObjectEventArgs args)
        {
            if (_commPort.Enabled == false || rdbNetworkPort.Checked == false)
            {
                args.CancelArgs.Cancel = false;
                return;
            }

            string criteria = string.Empty;
            object[] operand;
            // New records have no stored row to exclude; saved ones exclude their own ObjectID so
            // saving unchanged settings does not match the record itself.
            if (_commPort.State == ObjectState.New)
            {
                criteria = string.Format(CultureInfo.CurrentCulture, "TCPPort=? AND IPAddress=? AND Enabled=1");
                operand = new object[] { _commPort.TCPPort, _commPort.IPAddress };
            }
            else
            {
                criteria = string.Format(CultureInfo.CurrentCulture, "TCPPort=? AND IPAddress=? AND ObjectID!=? AND Enabled=1");
                operand = new object[] { _commPort.TCPPort, _commPort.IPAddress, _commPort.ObjectID };
            }

            // For example, saving port 3001 on an address another enabled record already uses
            // returns that record, and the error message names it.
            IDataServiceObject obj = ClientServerConnection.Instance.FindObject(typeof(CommPortiSTAR), criteria, operand) as IDataServiceObject;
            if (obj != null)
            {
                Control nameTextBox = null;
                // The error is attached to the control named enabledCheckBox among the parent's
                // controls and the General tab is selected; without such a control the save is not
                // cancelled.
                foreach (Control control in Parent.Controls)
                {
                    if (control.Name == "enabledCheckBox")
                    {
                        nameTextBox = control;
                        formTabControl.SelectedTab = tabPageGeneral;

                        string error = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidSameTCPPortAndIPAddress, (obj as CommPortApc).Name);
                        ComponentErrorProvider.SetError(nameTextBox, error);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }
        }

        protected override void tabPageGroup_Enter(object sender, EventArgs e)
        {
            // The groups page is loaded each time the tab is entered, and only for records that
            // are not new.
            if(groupBoxGroups != null && _dataObject.State != ObjectState.New)
            {
                CommPortiSTAR apComm = _dataObject as CommPortiSTAR;
                LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities.GroupsPage.InitializeGroups(apComm.ObjectID, groupBoxGroups, typeof(CommPortiSTAR).FullName);
            }
        }

        public override String HelpKeyWord
        {
            get
            {
                // Topic path inside the hardware help file, resolved against the namespace below.
                return "Hardware.chm::/Comm_Port_iSTAR.htm";
            }
        }
        public override String HelpNameSpace
        {
            get
            {
                return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }


        #region Private Methods
        /// <summary>
        /// Switching to serial resets the network fields to defaults, keeps a typed name when
        /// leaving a network type, then names the port after the combo box text and locks the name
        /// box.
        /// </summary>
        private void rdbSerialPort_Click(object sender, EventArgs e)
        {
            this.numTCPPort.Value = 3001;

            //default reconnect retry period
            this.numReconnRetryPeriod.Value = 30;

            this.textBoxIPAddr.Text = string.Empty;

            if (_commPort.PortType == apCPortCommunicationTypes.Network)
                _commPortName = _nameTextBox.Text;

            _commPort.PortType = apCPortCommunicationTypes.COM;
            ResetPage();

            if (_nameTextBox != null)
            {
                _nameTextBox.Text = cmbSerialPort.Text;
                _nameTextBox.Enabled = false;
                _commPort.Name = _nameTextBox.Text;
            }
        }

        /// <summary>
        /// The selected port becomes the record's name, and a lookup of CommPortiSTAR records with
        /// that name marks the combo box when one already exists.
        /// </summary>
        private void cmbSerialPort_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_nameTextBox != null)
            {
                _nameTextBox.Text = cmbSerialPort.Text;
                _nameTextBox.Enabled = false;
                _commPort.Name = _nameTextBox.Text;
            }

            IDataServiceCollection objList = null;

            string sqlCommand = "Name=?";

            try
            {
                objList = ClientServerConnection.Instance.FindCollection(typeof(CommPortiSTAR), sqlCommand, new object[] { _commPort.Name }) as IDataServiceCollection;
            }
            catch (DataServiceException)
            {
                // On a database error the message box appears and the method returns before the
                // earlier error mark is cleared.
                MessageBox.Show(Properties.Resources.NoSuchRecord, Properties.Resources.DataBaseError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return;
            }

            // Clearing first lets a free port remove the duplicate warning left by an earlier
            // choice.
            if (cmbSerialPort.FormErrorProvider != null)
            {
                cmbSerialPort.FormErrorProvider.SetError(cmbSerialPort, string.Empty);
            }

            if (objList == null)
            {
                return;
            }

            if (objList.Count > 0)
            {
                if (cmbSerialPort.FormErrorProvider != null)
                {
                    cmbSerialPort.FormErrorProvider.SetError(cmbSerialPort, Properties.Resources.DuplicateCommPort);
                }
            }
        }

        /// <summary>
        /// Fills the serial port list with the ports not used by other comm ports.
        /// </summary>
        private void InitializeSerialPort()
        {
            // The loop adds COM1 through COM256, then the two lookups remove names used by other
            // CommPortiSTAR and CommPortApc records; removing a name not in the list changes
            // nothing.
            this.cmbSerialPort.Items.Clear();
            for (int portCount = 1; portCount < 257; portCount++)
            {
                string portName = "COM" + portCount.ToString();

               
                this.cmbSerialPort.Items.Add(portName);
            }

            // The same criteria and operands are used for both record types.
            string sqlCommand = "PortType = ? OR PortType = ?";
            object[] operands = new object[] { 2, 3 };

            IDataServiceCollection objList = ClientServerConnection.Instance.FindCollection(typeof(CommPortiSTAR), sqlCommand, operands) as IDataServiceCollection;

            if (objList != null)
            {
                foreach (CommPortiSTAR item in objList)
                {                    
                    // Keeping the current record's own name lets IntializeEditor find and select
                    // it.
                    if (item.ObjectID != this._commPort.ObjectID)
                    {
                        this.cmbSerialPort.Items.Remove(item.Name);
                    }
                }
                // We are not going to add and modify items in this collection so release it.
                objList.Dispose();
            }

            objList = ClientServerConnection.Instance.FindCollection(typeof(CommPortApc), sqlCommand, operands) as IDataServiceCollection;


            if (objList != null)
            {
                foreach (CommPortApc item in objList)
                {
                    if (item.ObjectID != this._commPort.ObjectID)
                    {
                        this.cmbSerialPort.Items.Remove(item.Name);
                    }
                }
                // We are not going to add and modify items in this collection so release it.
                objList.Dispose();
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the localized resources for the control itself with layout suspended, and sets
        /// font-based scaling and the control name.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommPortiSTAREditControl));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CommPortiSTAREditControl";
            this.ResumeLayout(false);
        }
        #endregion

    }
}
