namespace LanneDex.NextGen.Client.ClientComponents.HostModemComponent
{
    using System;
    using System.Diagnostics;
    using System.Data;
    using System.Globalization;
    using System.Windows.Forms;

    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;
    using LanneDex.NextGen.Client.ClientComponents.Properties;

    /// <summary>
    /// HostModemEditControl, provides the view and controller for HostModem Maintenance.
    /// </summary>
    public partial class HostModemEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Base filter for the comm port picker; GetExcludedPortsWhereClause appends one " AND
        /// ObjectID &lt;&gt; n" term per port already held by a host modem.
        /// </summary>
        private static string _baseCommPortWhereClause = "Template = 0";

        /// <summary>
        /// Where clause fragment that excludes a comm port already in use.
        /// </summary>
        public static string _excludeWhereClause = " AND ObjectID <> {0}";

        /// <summary>
        /// Trace switch used for the host modem Edit User Control.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("HostModemComponent", "HostModemEdit Trace Switch");

        #region HostModemEditControl constructor

        /// <summary>
        /// Creates a new instance of the HostModemEditControl.
        /// </summary>
        public HostModemEditControl()
        {
            // Load is hooked here rather than doing setup in the constructor because the setup
            // reads ParentForm and its controls, which exist only once the control sits on a form.
            this.InitializeComponent();

            this.Load += this.HostModemEditControl_Load;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a string containing the local path to the help file.
        /// </summary>
        public string HelpNameSpace
        {
            get 
            {
                return Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }
        }

        /// <summary>
        /// Gets a string containing a specific help topic within a compiled help file. 
        /// </summary> 
        public string HelpKeyWord
        {
            get
            {
                return @"Hardware.chm::/Host_Modem.htm";
            }
        }

        /// <summary>
        /// Gets or sets the host modem that this control is binding to.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }

            set
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New HostModem DataObject Set");

                // If and existing dataobject exists this is a switch to new mode.
                if (_dataObject != null)
                {
                    // A DataObject already set means the form is switching to a new modem after a
                    // save, so the new modem takes over the previous modem's folder and the grid
                    // and direction controls are reset.
                    HostModem existingModem = value as HostModem;
                    ((HostModem)value).FolderID = ((HostModem)_dataObject).FolderID;

                    this.SetSaveAndNewProperties(existingModem);
                }

                // The binding source and the cached fields always point at the same object;
                // _hostModem is null when the value is not a HostModem.
                this.HostModemBindingSource.DataSource = _dataObject = value;
                _hostModem = _dataObject as HostModem;
            }
        }

        /// <summary>
        /// Gets the ErrorProvider object for this component.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return this.HostModemErrorProvider;
            }
        }

        /// <summary>
        /// Gets the BindingSource object for this component.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return this.HostModemBindingSource;
            }
        }

        /// <summary>
        /// Gets the HelpProvider object for this component.
        /// </summary>       
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.HostModemHelpProvider;
            }
        }

        /// <summary>
        /// Gets the ToolTip object for this component.
        /// </summary>       
        public ToolTip ComponentToolTip
        {
            get
            {
                return this.HostModemToolTip;
            }
        }
       
        /// <summary>
        /// Gets the Client Component Form behavior for this component.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                // The host framework reads these flags to lay out the form: partition and
                // maintenance-mode controls are shown, while create-copy and the plain save button
                // are hidden.
                behavior.PartitionEnabled = true;
                behavior.ShowMaintenanceMode = true;
                behavior.ShowCreateCopy = false;
                behavior.ShowSave = false;
                return behavior;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Called after the host modem is saved.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The save object events.</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Called before the host modem is saved.
        /// Validates the entries of an enabled, non-template host modem.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The save object events.</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (sender == null)
            {
                throw new ArgumentNullException("sender");
            }

            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            // Errors from an earlier save attempt are cleared first so that only the problems
            // found in this pass stay on screen.
            this.ComponentErrorProvider.SetError(this._enabledCheckBox, null);
            this.groupBoxPhoneNumbers.FormErrorProvider.SetError(this.groupBoxPhoneNumbers, null);
            // Commits any cell still being edited, so CellEndEdit has written the new number into
            // the container before the checks and the save read it.
            this.dataGridViewPhoneNumbers.EndEdit();

            // Maintenance mode is copied to the modem on every save, even when validation is
            // skipped below.
            this._hostModem.MaintenanceMode = this.maintenanceModeCheckBox.Checked;

            //Only do the validation if the Modem is enabled and is not a template. 
            if (this._hostModem.Enabled == true && this._hostModem.Template == false)
            {
                // Each validator may set Cancel. ValidateSameAddressPort assigns Cancel in both of
                // its branches, so its position after ValidateCommPort and before the direction
                // and phone checks decides which results survive; moving it later would overwrite
                // their outcome.
                this.ValidateCommPort(sender, args);
                this.ValidateSameAddressPort(sender, args);
                this.ValidateDirection(sender, args);
                this.ValidatePhoneNumbers(sender, args);
            }
        }

        /// <summary>
        /// Called when Cancel button is clicked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The save object events.</param>
        public void Canceled(object sender, EventArgs args)
        {
        }

        #endregion

        #region Control Event Handlers
        
        /// <summary>
        /// On Load, initialize.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The save object events.</param>
        private void HostModemEditControl_Load(object sender, EventArgs e)
        {
            // Must run first, because _enabledCheckBox and the other cached form controls are used
            // later by Saving.
            this.CacheFrameworkControls();

            // Setup the comm port selection control
            string commPortWhereClause = _baseCommPortWhereClause;

            // Setup Comm Port
            this.selectionControlCommPort.AcceptHandler += this.selectionControlCommPort_AcceptHandler;
            this.selectionControlCommPort.ObjectType = typeof(CommPortiSTAR);
            // Ports already used by any saved host modem are hidden from the picker. This modem's
            // own port is among them once the modem has been saved.
            commPortWhereClause += this.GetExcludedPortsWhereClause();
            this.selectionControlCommPort.WhereClause = commPortWhereClause;

            // subscribe to the events
            this.toolStripButtonAddDialIn.Click += this.toolStripButtonAddDialIn_Click;
            this.toolStripButtonRemovePhone.Click += this.toolStripButtonRemoveIn_Click;
            // enable remove phone button if there exists at least one phone
            if (this.dataGridViewPhoneNumbers.Rows.Count > 0)
            {
                this.toolStripButtonRemovePhone.Enabled = true;
            }

            // Check for maintenance permission on this Dial-in modem
            // where one already exist => Edit
            IClientComponent clientComponent = ClientComponentsManager.GetComponent(this._hostModem.ClassType);
            // The maintenance-mode checkbox is editable only when the operator holds both the on
            // and the off permission for this modem; holding just one of them leaves it disabled.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, this._hostModem.ObjectKey) 
                && ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, this._hostModem.ObjectKey))
            {
                 // The checkbox belongs to the parent form and is looked up by name; if it is
                 // missing, the field stays null and nothing is set.
                 this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if (this.maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(this.maintenanceModeCheckBox);
                    this.ComponentToolTip.SetToolTip(this.maintenanceModeCheckBox, Resources.HostModemMaintenanceModeToolTipText);
                    this.maintenanceModeCheckBox.Checked = this._hostModem.MaintenanceMode;
                }
            }
            else
            {
                // If the dial-in was created without the maintenance mode operator privilege,
                // and we do not have access to edit the dial-in,  
                // then we should disable the 
                // maintenance mode checkbox when we open the new host modem to view it.
                this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(this.maintenanceModeCheckBox);
                if (this.maintenanceModeCheckBox != null)
                {
                    this.maintenanceModeCheckBox.Checked = this._hostModem.MaintenanceMode;
                }
            }

            // Setup direction
            switch (this._hostModem.Direction)
            {
                case HostModemDirectionValue.In:
                    this.radioButtonDialIn.Checked = true;

                    // Setup all the allowed direction
                    this.SetEnabledAllRadioButtons(false);

                    break;
                case HostModemDirectionValue.InOut:
                    this.radioButtonDialInDialOut.Checked = true;

                    if (_hostModem.State != ObjectState.New)
                    {
                        // Setup all the allowed direction
                        this.SetEnabledAllRadioButtons(false);
                    }

                    break;
                case HostModemDirectionValue.Out:
                    this.radioButtonDialOut.Checked = true;
                    this.groupBoxPhoneNumbers.Enabled = false;

                    // Setup all the allowed direction
                    this.SetEnabledAllRadioButtons(false);

                    break;
            }

            if (this._hostModem.State != ObjectState.New)
            {
                // Phones are loaded sorted by OrderQualifier, so each row index matches the
                // phone's dialing priority.
                string phoneWhereClause =  string.Format("HostModemID = {0}", this._hostModem.ObjectID);
                CollectionCriteria criteria = new CollectionCriteria();
                criteria.TypeFullName = typeof(HostPhone).FullName;
                criteria.WhereClause = phoneWhereClause;
                criteria.Sort = "OrderQualifier ASC";

                IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;

                if (collection != null)
                {
                    foreach (DataServiceObject dataObject in collection)
                    {
                        if (dataObject is HostPhone)
                        {
                            HostPhone phone = dataObject as HostPhone;

                            if (phone != null)
                            {
                                int rowNumber = this.dataGridViewPhoneNumbers.Rows.Add();
                                DataGridViewRow row = this.dataGridViewPhoneNumbers.Rows[rowNumber];
                                row.Cells[0].Value = phone.HostModemPhoneNumber;
                                // The row Tag carries the HostPhone. Editing, removing and moving
                                // a row all depend on it and cast it without checking for null.
                                row.Tag = phone;
                            }
                        }
                    }
                }
            }

            // These handlers are attached only after the rows are filled and the direction radio
            // is set, so populating the form does not fire CellEndEdit or overwrite Direction.
            this.dataGridViewPhoneNumbers.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewPhoneNumbers_CellEndEdit);
            this.dataGridViewPhoneNumbers.SelectionChanged += new EventHandler(this.dataGridViewPhoneNumbers_SelectionChanged);

            this.SetHostModemButtons();

            this.radioButtonDialIn.CheckedChanged += this.radioButtonDialIn_CheckedChanged;
            this.radioButtonDialInDialOut.CheckedChanged += this.radioButtonDialInDialOut_CheckedChanged;
            this.radioButtonDialOut.CheckedChanged += this.radioButtonDialOut_CheckedChanged;

            this.AddUnboundToolTips();
        }

        /// <summary>
        /// Sets the toolstrip buttons for host phone number's relative to its current state.
        /// </summary>
        private void SetHostModemButtons()
        {
            // Adding numbers is allowed for dial-in and dial-in/dial-out modems only.
            if (this._hostModem.Direction != HostModemDirectionValue.Out)
            {
                this.toolStripButtonAddDialIn.Enabled = true;
            }

            if (this.dataGridViewPhoneNumbers.Rows.Count > 0)
            {
                this.toolStripButtonRemovePhone.Enabled = true;
                if (this.dataGridViewPhoneNumbers.SelectedRows.Count == 0)
                {
                    this.toolStripButtonDown.Enabled = false;
                    this.toolStripButtonUp.Enabled = false;
                }
                else if (this.dataGridViewPhoneNumbers.SelectedRows.Count == 1)
                {
                    // The list holds at most eight numbers, so index 7 is the last possible row
                    // and a full list turns the add button off.
                    if (this.dataGridViewPhoneNumbers.Rows.Count == 8)
                    {
                        this.toolStripButtonAddDialIn.Enabled = false;
                        DataGridViewRow row = this.dataGridViewPhoneNumbers.SelectedRows[0];
                        int selectedPosition = row.Index;

                        if (selectedPosition == 0)
                        {
                            this.toolStripButtonUp.Enabled = false;
                            this.toolStripButtonDown.Enabled = true;
                        }
                        else if (selectedPosition == 7)
                        {
                            this.toolStripButtonDown.Enabled = false;
                            this.toolStripButtonUp.Enabled = true;
                        }
                        else
                        {
                            this.toolStripButtonDown.Enabled = true;
                            this.toolStripButtonUp.Enabled = true;
                        }
                    }
                    else if (this.dataGridViewPhoneNumbers.Rows.Count < 8 && this.dataGridViewPhoneNumbers.Rows.Count > 0)
                    {
                        this.toolStripButtonAddDialIn.Enabled = true;
                        DataGridViewRow row = this.dataGridViewPhoneNumbers.SelectedRows[0];
                        int selectedPosition = row.Index;

                        if (selectedPosition == 0)
                        {
                            this.toolStripButtonUp.Enabled = false;
                            this.toolStripButtonDown.Enabled = true;
                        }
                        else
                        {
                            this.toolStripButtonDown.Enabled = true;
                            this.toolStripButtonUp.Enabled = true;
                        }
                    }
                }
                else if (this.dataGridViewPhoneNumbers.SelectedRows.Count >= 1)
                {
                    this.toolStripButtonDown.Enabled = false;
                    this.toolStripButtonUp.Enabled = false;
                }
            }
            else
            {
                this.toolStripButtonDown.Enabled = false;
                this.toolStripButtonUp.Enabled = false;
            }
        }

        /// <summary>
        /// Check to see if the tool strip lever up and level down buttons are tired based on the current selection
        /// </summary>
        /// <param name="sender">the sender of this event</param>
        /// <param name="e">The save object events.</param>
        private void dataGridViewPhoneNumbers_SelectionChanged(object sender, EventArgs e)
        {
            // Refreshes the up and down buttons for the new selection; when nothing is selected
            // they keep their previous state.
            this.SetEnabledOfUpDown();
        }

        /// <summary>
        /// Set the state of all allowed dial-in, -out, and both radio buttons as enabled or disabled.
        /// </summary>
        /// <param name="state">Either enabled = true or disabled = false.</param>
        private void SetEnabledAllRadioButtons(bool state)
        {
            this.radioButtonDialOut.Enabled = state;
            this.radioButtonDialInDialOut.Enabled = state;
            this.radioButtonDialIn.Enabled = state;
        }

        /// <summary>
        /// Gets the where clause that excludes the comm ports already used by host modems.
        /// </summary>
        /// <returns>The where clause to exclude in use comm ports</returns>
        private string GetExcludedPortsWhereClause()
        {
            string whereClause = string.Empty;
            IDataServiceCollection collection = null;

            try
            {
                CollectionCriteria criteria = new CollectionCriteria();
                criteria.TypeFullName = typeof(HostModem).FullName;
                criteria.WhereClause = "ObjectID > 0";
                // Only the PortID column is requested, and the rows are read from the raw
                // DataTable; rows with a null port are skipped.
                criteria.Properties = new[] { "PortID" };

                collection = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;

                if (collection != null && collection.Count > 0)
                {
                    foreach (DataRow row in collection.DataTable.Rows)
                    {
                        if (row["PortID"] != DBNull.Value)
                        {
                            // For example, modems on ports 3 and 5 give " AND ObjectID <> 3 AND
                            // ObjectID <> 5". When there are no modems, an empty string is
                            // returned and only the base filter applies.
                            whereClause += string.Format(_excludeWhereClause, (int)row["PortID"]);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (collection != null)
                {
                    // The collection is disposed on every path, including when the query throws.
                    collection.Dispose();
                }
            }

            return whereClause;
        }

        /// <summary>
        /// An updated phone number is saved to the host phone object in the host modem container.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The specified cell event.</param>
        private void dataGridViewPhoneNumbers_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // only do it for phone number column
            if (e.ColumnIndex == 0)
            {
                // The container phone is found by its old number, so this loop must run before the
                // Tag phone's number is overwritten below. The container phone with that same
                // number and OrderQualifier is changed.
                DataGridViewRow row = this.dataGridViewPhoneNumbers.Rows[e.RowIndex];
                if (row.Tag is HostPhone)
                {
                    HostPhone phone = row.Tag as HostPhone;
                    string newPhoneNumber = (string)row.Cells[e.ColumnIndex].Value;

                    // update to the phone back in the container
                    foreach (IDataServiceObject item in this._hostModem.Container)
                    {
                        HostPhone editPhone = item as HostPhone;
                        if (editPhone != null && editPhone.HostModemPhoneNumber == phone.HostModemPhoneNumber && editPhone.OrderQualifier == phone.OrderQualifier)
                        {
                            editPhone.HostModemPhoneNumber = newPhoneNumber;
                            editPhone.Name = newPhoneNumber;
                        }
                    }

                    // update data base object
                    phone.HostModemPhoneNumber = newPhoneNumber;
                }
            }
        }

        /// <summary>
        /// If the radioButtonDialOut checked state is changed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments to this event.</param>
        private void radioButtonDialOut_CheckedChanged(object sender, EventArgs e)
        {
            this._hostModem.Direction = HostModemDirectionValue.Out;
            if (this.groupBoxPhoneNumbers.Enabled == true)
            {
                this.groupBoxPhoneNumbers.Enabled = false;
            }

            if (this._hostModem.State != ObjectState.New)
            {
                // relaxation of restriction - only can change direction before creation. otherwise it is not allowed.
                this.radioButtonDialIn.Enabled = false;
                this.radioButtonDialInDialOut.Enabled = false;
            }
        }
        
        /// <summary>
        /// If the radioButtonDialInDialOut checked state is changed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments to this event.</param>
        private void radioButtonDialInDialOut_CheckedChanged(object sender, EventArgs e)
        {
            this._hostModem.Direction = HostModemDirectionValue.InOut;
            if (this.groupBoxPhoneNumbers.Enabled == false)
            {
                // enable the phone numbers group.
                this.groupBoxPhoneNumbers.Enabled = true;
            }

            if (this._hostModem.State != ObjectState.New)
            {
                // relaxation of restriction - only can change direction before creation. otherwise it is not allowed.
                this.radioButtonDialIn.Enabled = false;
                this.radioButtonDialOut.Enabled = false;
            }
        }

        /// <summary>
        /// If the radioButtonDialIn checked state is changed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments to this event.</param>
        private void radioButtonDialIn_CheckedChanged(object sender, EventArgs e)
        {
            this._hostModem.Direction = HostModemDirectionValue.In;
            if (this.groupBoxPhoneNumbers.Enabled == false)
            {
                // enable the phone numbers group.
                this.groupBoxPhoneNumbers.Enabled = true;
            }

            if (this._hostModem.State != ObjectState.New)
            {
                // relaxation of restriction - only can change direction before creation. otherwise it is not allowed.
                this.radioButtonDialInDialOut.Enabled = false;
                this.radioButtonDialOut.Enabled = false;
            }
        }

        /// <summary>
        /// A communication port is selected or changed to None.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments to this event.</param>
        private void selectionControlCommPort_AcceptHandler(object sender, EventArgs e)
        {
            this.HostModemErrorProvider.SetError(this.selectionControlCommPort, string.Empty);

            // a port is selected.
            if (this.selectionControlCommPort.Value != null)
            {
                // The selection value is an ObjectIdentifier whose first key value is the comm
                // port's integer id.
                this._portid = (int)(((ObjectIdentifier)this.selectionControlCommPort.Value).Values)[0];
                this._hostModem.PortID = this._portid;
            }

            // none is selected.
            if (string.IsNullOrEmpty(this.selectionControlCommPort.Text))
            {
                // Choosing None stores port id 0, which ValidateCommPort rejects with its PortID
                // <= 0 check.
                this._portid = 0;
                this._hostModem.PortID = this._portid;
            }            
        }

        /// <summary>
        /// Removes a phone number for the dial-in host modem and removes it from the list of phone numbers.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The arguments to this event.</param>
        private void toolStripButtonRemoveIn_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // in most case, multi select will be false
            // no item is selected
            if (this.dataGridViewPhoneNumbers.SelectedRows.Count == 0)
            {
                return; // nothing to be done
            }
            else
            {
                foreach (DataGridViewRow row in this.dataGridViewPhoneNumbers.SelectedRows)
                {
                    string phoneNumber = string.Empty;

                    var data = row.Tag as HostPhone;
                    if (data != null)
                    {
                        phoneNumber = data.HostModemPhoneNumber;
                        foreach (IDataServiceObject item in this._hostModem.Container)
                        {
                            if (item is HostPhone)
                            {
                                HostPhone phone = item as HostPhone;
                                if (phone != null && phone.HostModemPhoneNumber == phoneNumber && phone.OrderQualifier == data.OrderQualifier)
                                {
                                    // The phone is flagged for deletion rather than taken out of
                                    // the container, so the save can delete it on the server. Only
                                    // the first phone with a matching number and OrderQualifier is
                                    // flagged.
                                    phone.MarkForDeletion = true;
                                    break;
                                }
                            }
                        }
                    }

                    // The grid row is removed even when its Tag has no HostPhone.
                    this.dataGridViewPhoneNumbers.Rows.Remove(row); 
                }
            }

            if (this.dataGridViewPhoneNumbers.Rows.Count == 0)
            {
                this.toolStripButtonRemovePhone.Enabled = false;
            }

            // After a removal the count can be at most seven, so this branch normally re-enables
            // the add button.
            if (this.dataGridViewPhoneNumbers.Rows.Count == 8)
            {
                this.toolStripButtonAddDialIn.Enabled = false;
            }
            else
            {
                this.toolStripButtonAddDialIn.Enabled = true;
            }

            if (this.dataGridViewPhoneNumbers.SelectedRows.Count == 1)
            {
                this.SetEnabledOfUpDown();
            }
            else
            {
                this.toolStripButtonUp.Enabled = false;
                this.toolStripButtonDown.Enabled = false;
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sets the state of the up and down buttons to be either enabled or disable based on the current selectiom
        /// </summary>
        private void SetEnabledOfUpDown()
        {
            if (this.dataGridViewPhoneNumbers.SelectedRows.Count > 0)
            {
                int selectedPosition = this.dataGridViewPhoneNumbers.SelectedRows[0].Index;
                if (selectedPosition == 0)
                {
                    this.toolStripButtonUp.Enabled = false;
                    this.toolStripButtonDown.Enabled = true;
                }
                else if (selectedPosition == 7)
                {
                    this.toolStripButtonDown.Enabled = false;
                    this.toolStripButtonUp.Enabled = true;
                }
                else if (selectedPosition == this.dataGridViewPhoneNumbers.Rows.Count - 1)
                {
                    this.toolStripButtonDown.Enabled = false;
                    this.toolStripButtonUp.Enabled = true;
                }
                else
                {
                    this.toolStripButtonUp.Enabled = true;
                    this.toolStripButtonDown.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Adds a phone number for the dial-in host modem and adds it to the end of the dial-in phone number list.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The arguments to this event.</param>
        private void toolStripButtonAddDialIn_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // clear any existing error
            this.ComponentErrorProvider.SetError(this.groupBoxPhoneNumbers, null);

            // Add a new phone number to the list - just do local and not to the server
            try
            {
                int index = -1;
                DataGridViewRow row = null;
                
                // A dial-out modem takes no numbers, so nothing is added for it.
                if (this._hostModem.Direction == HostModemDirectionValue.In
                    || this._hostModem.Direction == HostModemDirectionValue.InOut)
                {   
                    HostPhone phone = null;

                    phone = ClientServerConnection.Instance.CreateObject(typeof(HostPhone)) as HostPhone;
                    if (phone != null)
                    {
                        // The tick count keeps the names of phones added in the same session
                        // apart.
                        phone.Name = string.Format("{0} : Host Phone - {1}", this._hostModem.Name, DateTime.Now.Ticks);
                        if (phone.Name.Length > 100)
                        {
                            // A name longer than 100 characters is cut to its first 99.
                            phone.Name = phone.Name.Substring(0, 99);
                        }

                        int order = 0;
                        foreach (DataGridViewRow existingRow in this.dataGridViewPhoneNumbers.Rows)
                        {
                            HostPhone existingPhone = existingRow.Tag as HostPhone;
                            if (existingPhone != null && existingPhone.OrderQualifier >= order)
                            {
                                order = existingPhone.OrderQualifier + 1;
                            }
                        }

                        index = this.dataGridViewPhoneNumbers.Rows.Add();

                        // insert the current number to the bottom of new position
                        // Order of phone numbers have to be in Sequential order.
                        phone.OrderQualifier = order;

                        row = this.dataGridViewPhoneNumbers.Rows[index];
                        row.Tag = phone;

                        // The phone is only added to the modem's container here; it reaches the
                        // server when the modem is saved.
                        this._hostModem.Container.Add(phone);
                    }

                    if (this.dataGridViewPhoneNumbers.Rows.Count > 0)
                    {
                        this.toolStripButtonRemovePhone.Enabled = true;
                    }

                    // Disable the add button if there are already eight host phones
                    // If there is in the container, we will not let the operator add more host phones.
                    if (this.dataGridViewPhoneNumbers.Rows.Count == 8)
                    {
                        this.toolStripButtonAddDialIn.Enabled = false;
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // Something went wrong creating the object in the object manger, 
                // ignore this exception as the form resolution will still ensure the operator 
                // can only have 8 phone numbers
            }
            catch (ArgumentException)
            {
                // Same as above, ignore this exception as a duplicate host phone was created on the client
                // The form resolution will ensure the operator can only have 8 phone numbers
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Increase the priority of the phone number.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The arguments to this event.</param>
        private void toolStripButtonUp_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            this.MoveRowUp();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Descrease the priority of the phone number.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The arguments to this event.</param>
        private void toolStripButtonDown_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            this.MoveRowDown();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Move the selected item a row up and modifies its orderqualifier
        /// </summary>
        private void MoveRowUp()
        {
            // The first row cannot move up, and the method does nothing when no row is selected.
            if (this.dataGridViewPhoneNumbers.SelectedRows.Count == 0 || this.dataGridViewPhoneNumbers.SelectedRows[0].Index == 0)
            {
                return;
            }

            // Remove, Insert and ClearSelection each raise SelectionChanged. The handler is
            // detached so it does not run against a half-moved grid, then reattached and run once
            // at the end.
            this.dataGridViewPhoneNumbers.SelectionChanged -= new EventHandler(this.dataGridViewPhoneNumbers_SelectionChanged);

            // Commits a pending cell edit so the numbers read below match those already stored in
            // the container.
            this.dataGridViewPhoneNumbers.EndEdit();

            // Make a copy of the currently selected row
            DataGridViewRow currentRow = this.dataGridViewPhoneNumbers.SelectedRows[0];
            int currentPosition = currentRow.Index;
            int currentOrderQualifier = ((HostPhone)currentRow.Tag).OrderQualifier;

            // Make a copy of the row that the current row will replace
            DataGridViewRow replaceRow = this.dataGridViewPhoneNumbers.Rows[currentPosition - 1];
            int replaceOrderQualifier = ((HostPhone)replaceRow.Tag).OrderQualifier;

            // Order of phone numbers have to be in Sequential order.
            var currentPhone = ((HostPhone)currentRow.Tag).HostModemPhoneNumber;
            var replacePhone = ((HostPhone)replaceRow.Tag).HostModemPhoneNumber;

            // Remove the current row and insert it before the row it will replace
            this.dataGridViewPhoneNumbers.Rows.Remove(currentRow);
            // After the removal, the rows above the current one keep their indexes, so index
            // currentPosition - 1 places the row just before its neighbour.
            this.dataGridViewPhoneNumbers.Rows.Insert(currentPosition - 1, currentRow);

            // Clear the selection and set the new selected position
            this.dataGridViewPhoneNumbers.ClearSelection();
            this.dataGridViewPhoneNumbers.Rows[currentPosition - 1].Selected = true;

            foreach (var item in this._hostModem.Container)
            {
                // Order of phone numbers have to be in Sequential order.   
                if (item is HostPhone)
                {
                    var phone = item as HostPhone;
                    if (phone != null)
                    {
                        // This is the current phone number that was moved up
                        if (phone.HostModemPhoneNumber == currentPhone && phone.OrderQualifier == currentOrderQualifier)
                        {
                            // Container phones are matched by both number and OrderQualifier, so
                            // two entries with the same number are still told apart. For example,
                            // moving the row with qualifier 2 up gives it 1, and its neighbour
                            // gets 2.
                            phone.OrderQualifier = replaceOrderQualifier;
                        }
                        // This is the adjacent phone number that was swapped to down
                        else if (phone.HostModemPhoneNumber == replacePhone && phone.OrderQualifier == replaceOrderQualifier)
                        {
                            phone.OrderQualifier = currentOrderQualifier;
                        }
                    }
                }
            }

            this.dataGridViewPhoneNumbers.SelectionChanged += this.dataGridViewPhoneNumbers_SelectionChanged;
            this.SetEnabledOfUpDown();
        }

        /// <summary>
        /// Move the selected item a row down and modifies its orderqualifier
        /// </summary>
        private void MoveRowDown()
        {
            // The last row cannot move down, and the method does nothing when no row is selected.
            if (this.dataGridViewPhoneNumbers.SelectedRows.Count == 0 || this.dataGridViewPhoneNumbers.SelectedRows[0].Index >= this.dataGridViewPhoneNumbers.Rows.Count - 1)
            {
                return;
            }

            this.dataGridViewPhoneNumbers.SelectionChanged -= new EventHandler(this.dataGridViewPhoneNumbers_SelectionChanged);

            this.dataGridViewPhoneNumbers.EndEdit();

            // Make a copy of the currently selected row
            DataGridViewRow currentRow = this.dataGridViewPhoneNumbers.SelectedRows[0];
            int currentPosition = currentRow.Index;
            int currentOrderQualifier = ((HostPhone)currentRow.Tag).OrderQualifier;

            // Make a copy of the row that the current row will replace
            DataGridViewRow replaceRow = this.dataGridViewPhoneNumbers.Rows[currentPosition + 1];
            int replaceOrderQualifier = ((HostPhone)replaceRow.Tag).OrderQualifier;

            // Order of phone numbers have to be in Sequential order.
            var currentPhone = ((HostPhone)currentRow.Tag).HostModemPhoneNumber;
            var replacePhone = ((HostPhone)replaceRow.Tag).HostModemPhoneNumber;

            // Remove the current row and insert it after the row it will replace
            this.dataGridViewPhoneNumbers.Rows.Remove(currentRow);
            // With rows A, B, C, moving A down removes it to leave B, C, then inserts it at index
            // 1 to give B, A, C.
            this.dataGridViewPhoneNumbers.Rows.Insert(currentPosition + 1, currentRow);

            // Clear the selection and set the new selected position
            this.dataGridViewPhoneNumbers.ClearSelection();
            this.dataGridViewPhoneNumbers.Rows[currentPosition + 1].Selected = true;

            // Swap the priority number with adjacent item in the hostmodem container
            foreach (var item in this._hostModem.Container)
            {
                // Order of phone numbers have to be in Sequential order.   
                if (item is HostPhone)
                {
                    var phone = item as HostPhone;
                    if (phone != null)
                    {
                        // This is the current phone number that was moved down
                        if (phone.HostModemPhoneNumber == currentPhone && phone.OrderQualifier == currentOrderQualifier)
                        {
                            // The two OrderQualifiers are swapped, not recomputed, so the sequence
                            // keeps the same set of values it had before the move.
                            phone.OrderQualifier = replaceOrderQualifier;
                        }
                        // This is the adjacent phone number that was swapped up
                        else if (phone.HostModemPhoneNumber == replacePhone && phone.OrderQualifier == replaceOrderQualifier)
                        {
                            phone.OrderQualifier = currentOrderQualifier;
                        }
                    }
                }
            }

            this.dataGridViewPhoneNumbers.SelectionChanged += this.dataGridViewPhoneNumbers_SelectionChanged;
            this.SetEnabledOfUpDown();
        }

        /// <summary>
        /// Resets various old properties when saving and creating a new modem.
        /// </summary>
        /// <param name="modem">The host modem that are being saved.</param>
        private void SetSaveAndNewProperties(HostModem modem)
        {
            // Remove phone numbers from the list
            this.dataGridViewPhoneNumbers.Rows.Clear();

            if (modem.Direction == HostModemDirectionValue.In)
            {   
                // if the new modem option is selected, set the direction to dial in, and 
                // also enable the groupBoxPhoneNumbers - this is to overwrite the controlChanged for binding to happen.
                this.radioButtonDialIn.Checked = true;
                if (this.groupBoxPhoneNumbers.Enabled == false)
                {
                    this.groupBoxPhoneNumbers.Enabled = true;
                }

                // Setup all the allowed direction
                this.SetEnabledAllRadioButtons(true);
            }
        }
        #endregion
           
        #region Private Methods
               
        /// <summary>
        /// Cache controls on the parent form.
        /// </summary> 
        private void CacheFrameworkControls()
        {
            // Framework controls on the host form are found by name. A missing control leaves its
            // field null.
            foreach (Control control in this.ParentForm.Controls)
            {
                if (control.Name == "nameTextBox")
                {
                    this._nameTextBox = control as TextBox;
                }
                else if ("descriptionTextBox" == control.Name)
                {
                    this._descriptionTextBox = control as TextBox;
                }
                else if ("enabledCheckBox" == control.Name)
                {
                    this._enabledCheckBox = control as CheckBox;
                }
            }
        }

        /// <summary>
        /// Add ToolTip descriptions to Controls that are not database bound.
        /// </summary>
        private void AddUnboundToolTips()
        {
            this.HostModemToolTip.SetToolTip(this.maintenanceModeCheckBox, Resources.HostMondemMaintenanceModeToolTipText);
        }

        /// <summary>
        /// Validates whether the phone numbers are set correctly.
        /// </summary> 
        /// <param name="sender">The sender.</param>
        /// <param name="args">The save object event arguments.</param>
        private void ValidatePhoneNumbers(object sender, SaveObjectEventArgs args)
        {
            // If this.dataGridViewPhoneNumbers.Rows.Count == 0, and the HostMode direction is dialIn or dialInDialOut then
            // Error out. Save isn't allowed.
            if (this.dataGridViewPhoneNumbers.Rows.Count == 0)
            {
                // Only dial-in or dial-in/dial-out modem will error - no phone number to dial.
                if (this._hostModem.Direction == HostModemDirectionValue.In 
                    || this._hostModem.Direction == HostModemDirectionValue.InOut)
                {
                    // we must select the main tab if we are not already on it
                    this.formTabControl.SelectedTab = this.tabPageGeneral;

                    // show the error.
                    this.groupBoxPhoneNumbers.FormErrorProvider.SetError(this.groupBoxPhoneNumbers, Resources.AtLeast1PhoneNumber);
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }

            // If the phone numbers exceeded the limit of 8 host phones
            if (this.dataGridViewPhoneNumbers.Rows.Count > 8)
            {
                // we must select the main tab if we are not already on it
                this.formTabControl.SelectedTab = this.tabPageGeneral;

                // show the error.
                this.groupBoxPhoneNumbers.FormErrorProvider.SetError(this.groupBoxPhoneNumbers, Resources.OverPhoneNumberLimit);
                args.CancelArgs.Cancel = true;
            }
        }

        /// <summary>
        /// Validates whether the comm port is set correctly.
        /// </summary> 
        /// <param name="sender">The sender.</param>
        /// <param name="args">The save object event arguments.</param>
        private void ValidateCommPort(object sender, SaveObjectEventArgs args)
        {
            // If the PortID is not set -- an error is thrown
            if (this._hostModem.PortID <= 0)
            {
                // we must select the main tab if we are not already on it
                this.formTabControl.SelectedTab = this.tabPageGeneral;

                // show the error.
                this.selectionControlCommPort.FormErrorProvider.SetError(this.selectionControlCommPort, Resources.MustSelectCommPort);
                args.CancelArgs.Cancel = true;
            }
        }

        /// <summary>
        /// Validates whether the selected comm port is already used by another host modem.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="args">The save object event arguments.</param>
        private void ValidateSameAddressPort(object sender, SaveObjectEventArgs args)
        {
            // Check if not comm port value.
            if (this.selectionControlCommPort.Text == string.Empty)
            {
                // With no port chosen there is nothing to compare. ValidateCommPort has already
                // reported the missing port.
                return;
            }

            string filter = string.Empty;
            object[] values;

            // If the state of the HostModem is new use this query.
            if (this._hostModem.State == ObjectState.New)
            {
                // A new modem has no ObjectID yet, so any non-template modem on the same port
                // counts as a clash. The ? placeholders are bound in order from values.
                filter = String.Format(CultureInfo.CurrentCulture, "PortID=? AND (Template!=? OR Template IS NULL)");
                values = new object[] { this._hostModem.PortID, true };
            }
            else
            {
                // If the state of the HostModem is not set to new then use a different query
                filter = String.Format(CultureInfo.InvariantCulture, "PortID=? AND ObjectID!=? AND (Template!=? OR Template IS NULL)");
                values = new object[] { this._hostModem.PortID, this._hostModem.ObjectID, true };
            }

            IDataServiceCollection hostModemCollection = ClientServerConnection.Instance.FindCollection(
                typeof(HostModem),
                filter,
                values,
                null) as IDataServiceCollection;

            if (hostModemCollection != null && hostModemCollection.Count > 0)
            {
                this.formTabControl.SelectedTab = this.tabPageGeneral;

                string duplicateMessage = String.Format(
                    CultureInfo.CurrentCulture, 
                    Resources.DuplicateCommPortiSTAR);

                this.ComponentErrorProvider.SetError(this.selectionControlCommPort, duplicateMessage);
                args.CancelArgs.Cancel = true;
            }
            else
            {
                this.ComponentErrorProvider.SetError(this.selectionControlCommPort, string.Empty);
                args.CancelArgs.Cancel = false;
            }
        }

        /// <summary>
        /// Validates whether the direction is set correctly.
        /// </summary> 
        /// <param name="sender">The sender.</param>
        /// <param name="args">The save object event arguments.</param>
        private void ValidateDirection(object sender, SaveObjectEventArgs args)
        {
            // If this.hostModem.Direction is not set, and was not set in Save And New, throw an error.
            if (this._hostModem.Direction < HostModemDirectionValue.In || this._hostModem.Direction > HostModemDirectionValue.InOut)
            {
                // we must select the main tab if we are not already on it
                this.formTabControl.SelectedTab = this.tabPageGeneral;

                // show the error.
                this.groupBoxDirection.FormErrorProvider.SetError(this.groupBoxDirection, Resources.MustSelectDirection);
                args.CancelArgs.Cancel = true;
            }
        }
        #endregion

    }
}
