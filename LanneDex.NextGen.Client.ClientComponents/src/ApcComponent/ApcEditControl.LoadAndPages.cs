namespace LanneDex.NextGen.Client.ClientComponents.ApcComponent
{
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Client.ClientComponents;
    using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
    using LanneDex.NextGen.Client.ClientComponents;
    using LanneDex.NextGen.Client.ClientComponents.ApcShared;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Common.Core;

    public partial class ApcEditControl : System.Windows.Forms.UserControl, LanneDex.CrossFire.Client.Core.IClientComponentControlBuilder, LanneDex.CrossFire.Client.Core.IClientComponentControlEvents, LanneDex.CrossFire.Client.Core.ISupportedCommonTabs
    {
        private void ValidateHostCommFailDelayLessThanPollPeriod(object sender, SaveObjectEventArgs args)
        {
            // PollPeriod is in Deci-seconds so we have to convert the minutes+seconds of the HostCommFailDelay to Deci-seconds
            int hostCommFailDelayInDeciSeconds = this.dTimePickHostComm.Value.Minute * 60 * 10 + this.dTimePickHostComm.Value.Second * 10;

            // The Host Communcication Fail Delay (minutes and seconds) cannot be smaller than the Poll Period
            if (hostCommFailDelayInDeciSeconds < this.numPollPeriod.Value)
            {
                // In this case the problem appears in the Communications Tab so we need to select it
                this.tabControlApc.SelectedTab = this.tabCommunications;

                // Set a error Icon next to the numeric up down that has this problem together with a hover tooltip
                this.numPollPeriod.FormErrorProvider.SetError(this.numPollPeriod, Resources.InvalidHostDelayLessThanPollPeriod);
                // Both controls are flagged because the operator can resolve the conflict by
                // changing either the poll period or the host delay.
                this.dTimePickHostComm.FormErrorProvider.SetError(this.dTimePickHostComm, Resources.InvalidHostDelayLessThanPollPeriod);

                // Cancel the save process since the problem needs to be fixed before we continue (or the operator will find it's self in this validation loop)
                args.CancelArgs.Cancel = true;
            }
            else
            {
                // Clear the error Icons and tooltips
                this.numPollPeriod.FormErrorProvider.SetError(this.numPollPeriod, string.Empty);
                // Clearing both errors here keeps an error from a failed earlier save attempt from
                // staying visible after the values become consistent.
                this.dTimePickHostComm.FormErrorProvider.SetError(this.dTimePickHostComm, string.Empty);

                // The information is correct so the process from now on can execute normally
                args.CancelArgs.Cancel = false;
            }
        }

        private void ValidateEnabledApcPort(object sender, SaveObjectEventArgs args)
        {
            // An enabled apc controller needs a port that is enabled as well
            var apcController = (IController)this._controller;
            // Only an enabled controller needs a usable port. The disabled branch always allows
            // this check to pass and clears the port error.
            if (apcController.Enabled)
            {
                // An enabled apc without a port cannot be saved
                if (selectContrPort.Text == string.Empty)
                {
                    //Select the General Page and show the error
                    this.tabControlApc.SelectedTab = this.tabPageGeneral;
                    // An empty port text is treated as no port selected, whatever Value holds.
                    selectContrPort.FormErrorProvider.SetError(selectContrPort, Resources.InvalidOnlineNoPort);

                    // Cancel the save after error message is shown to the operator
                    args.CancelArgs.Cancel = true;
                }
                else
                {
                    // Find the port
                    var portKey = selectContrPort.Value as LanneDex.CrossFire.Common.Core.ObjectKey;
                    // If the selection is not an ObjectKey, or the port cannot be found, Cancel is
                    // left as it arrived, so this check neither blocks nor explicitly allows the
                    // save.
                    if (portKey != null)
                    {
                        var commPortApc = ClientServerConnection.Instance.FindObject(portKey) as ICommPortApc;
                        if (commPortApc != null)
                        {
                            // This Online Apc is assigned to a Disabled Port
                            if (!commPortApc.Enabled)
                            {
                                // Select the General Page where the operator can select a different Port

                                this.tabControlApc.SelectedTab = this.tabPageGeneral;
                                // The error is placed on the enabled check box because disabling
                                // the controller is one way to resolve it. The other way is
                                // choosing an enabled port.
                                this.ComponentErrorProvider.SetError(this.enabledCheckBox, Resources.InvalidDisabledCommPort);

                                // Cancel the save after error message is shown to the operator
                                args.CancelArgs.Cancel = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // A disabled apc controller can be saved with no comm port associated with it.
                selectContrPort.FormErrorProvider.SetError(selectContrPort, string.Empty);
                // The information is correct so the process from now on can execute normally
                args.CancelArgs.Cancel = false;
            }
        }

        /// <summary>
        /// Enforces that no two non-template controllers share the same port and address pair.
        /// </summary>
        private void ValidateSameAddressPort(object sender, SaveObjectEventArgs args)
        {
            // This situation occurs when the user doesn't select the Port.
            // If there's no Port in the Apc, let Data Service generated an error message.
            if (selectContrPort.Text == string.Empty)
            {
                // An empty port is not rejected here. The save goes on so the data service reports
                // the missing port.
                args.CancelArgs.Cancel = false; //allow saving
                return;
            }

            string clause = string.Empty;
            object[] param;

            // Building where clause
            if (_controller.State == ObjectState.New)
            {
                // A new controller has no stored row yet, so it cannot match itself and no
                // ObjectID exclusion is needed. Templates are excluded so they never count as a
                // conflict; a null Template counts as not a template.
                clause = string.Format(CultureInfo.CurrentCulture, "PortID=? AND Address=? AND (Template!=? OR Template IS NULL)");
                param = new object[] { _controller.PortID, _controller.Address, true };
            }
            else
            {
                // Existing controllers exclude their own ObjectID so that resaving with an
                // unchanged port and address does not match the controller itself.
                clause = string.Format(CultureInfo.InvariantCulture, "PortID=? AND Address=? AND ObjectID!=? AND (Template!=? OR Template IS NULL)");
                param = new object[] { _controller.PortID, _controller.Address, _controller.ObjectID, true };
            }

            // The parameters are taken from _controller, not from the controls, so the values
            // compared are the ones already bound to the object.
            IDataServiceCollection RetrievedControllerList = ClientServerConnection.Instance.FindCollection(typeof(ApcController), clause, param) as IDataServiceCollection;
            if (RetrievedControllerList != null && RetrievedControllerList.Count > 0)
            {
                //Select the General Page and show the error
                this.tabControlApc.SelectedTab = this.tabPageGeneral;
                // When several controllers conflict, only the name of the first one returned is
                // shown.
                string errorMessage = string.Format(CultureInfo.CurrentCulture, Resources.InvalidOnlinePortAddressUsed, RetrievedControllerList[0].Property["Name"]);
                this.ComponentErrorProvider.SetError(this.selectContrPort, errorMessage);

                // Cancel the save process since the operator need to change one of this parameters in order to complete the process
                args.CancelArgs.Cancel = true;

            }
            else
            {
                // Clears a conflict message left by an earlier failed save.
                this.ComponentErrorProvider.SetError(this.selectContrPort, string.Empty);

                // The process can continue since there are no conflicts with the unique seting of the apc
                args.CancelArgs.Cancel = false; 
            }
        }

        private void selectionControlReaderMessages_AcceptHandler(object sender, EventArgs e)
        {
            this.selectionControlReaderMessages.FormErrorProvider.SetError(this.selectionControlReaderMessages, string.Empty);

            // The selected key's first identifier value is taken as the message set ID. The casts
            // throw if Value is null or not an ObjectKey.
            this._controller.RMLCDMessageSetID = (int)((ObjectKey)this.selectionControlReaderMessages.Value).Values[0];
        }

        /// <summary>
        /// Handles the Load event of the ApcEditControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ApcEditControl_Load(object sender, EventArgs e)
        {
            // Get the objectes that we need throughout the UC
            nameTextBox = this.ParentForm.Controls["nameTextBox"] as TextBox;
            // Both controls belong to the parent form, not this control, and are looked up by
            // name. This only works once the control has been placed on a form with controls of
            // those names.
            enabledCheckBox = this.ParentForm.Controls["enabledCheckBox"] as CheckBox;

            // Subscribe to the events that we are interested in
            enabledCheckBox.CheckStateChanged += this.enabledCheckBox_CheckStateChanged;

            // Permission is checked against the client component registered for the controller's
            // class type.
            var component = ClientComponentsManager.GetComponent(_controller.ClassType);
            // The maintenance mode box is enabled only when the operator may both turn maintenance
            // mode on and turn it off for this object. Having just one of the two rights leaves it
            // disabled.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, _controller.ObjectKey) && ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, _controller.ObjectKey))
            {
                this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if (this.maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(this.maintenanceModeCheckBox);
                    // The box shows the stored maintenance state in both branches, so saving
                    // writes back the value that was loaded.
                    this.maintenanceModeCheckBox.Checked = _controller.MaintenanceMode;
                }
            }
            else
            {
                this.maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(this.maintenanceModeCheckBox);
                if (this.maintenanceModeCheckBox != null)
                {
                    this.maintenanceModeCheckBox.Checked = _controller.MaintenanceMode;
                }
            }
 
            // If the container holds more than one ApcMainBoard, the last one found is kept. If it
            // holds none, _mainBoard stays unassigned.
            foreach (IDataServiceObject child in _controller.Container)
            {
                if (child is ApcMainBoard)
                {
                    this._mainBoard = child as ApcMainBoard;
                }
            }

            this._removedHolidayList = new List<IGroup>();

            // Ranges and the general and communication pages are set up for every controller. The
            // child-object pages below are set up only for non-templates.
            this.InitControlsRange();
            this.InitializeGeneralPage();

            this.InitializeCommunicationPage();
            
            // Check if it's template
            if (!_controller.Template)
            {
                this.InitializeAddOnBoardPage();
                this.InitializeTriggerPage();
                this.InitializeInputsPage();
                this.InitializeOutputsPage();
                this.InitializeReadersPage();
                this.InitializeInputsLPage();
                this.InitializeOutputsLPage();
                this.InitializeReadersLPage();
                this.InitializeUdfField();

            }
            else
            {
                // Templates have no inputs, outputs, readers, boards, holidays, groups or status,
                // so those tabs are removed rather than left empty.
                this.tabControlApc.TabPages.Remove(this.tabPageAddOnBoard);
                this.tabControlApc.TabPages.Remove(this.tabPageTriggers);
                this.tabControlApc.TabPages.Remove(this.tabPageInputs);
                this.tabControlApc.TabPages.Remove(this.tabPageInputsL);
                this.tabControlApc.TabPages.Remove(this.tabPageOutputs);
                this.tabControlApc.TabPages.Remove(this.tabPageOutputsL);
                this.tabControlApc.TabPages.Remove(this.tabPageReaders);
                this.tabControlApc.TabPages.Remove(this.tabPageReadersL);
                this.tabControlApc.TabPages.Remove(this.tabPageHolidayLists);
                this.tabControlApc.TabPages.Remove(this.tabPageGroups);
                this.tabControlApc.TabPages.Remove(this.tabPageStatus);
            }

            // Remove a Page
            this.tabControlApc.TabPages.Remove(this.tabPageDialup);

            // Change name textbox length
            this.nameTextBox.MaxLength = ApcEditControl.DefaultLengthNameColumn;
            // The handler runs after the name passes validation, not on every keystroke.
            this.nameTextBox.Validated += ApcControllerNameChanged;

            this.AddUnboundToolTips();
            this.ResetWhereClauses();

            // The same parameterised clause is reused for each holiday list lookup, with only the
            // ID parameter changing.
            string whereClause = "ObjectID = ?";

            // Adding Control data
            if (_controller.State != ObjectState.New)
            {
                // The name and time zone as loaded are kept for comparison with later edits. New
                // objects have nothing to compare against.
                _oldName = this._controller.Name;
                _oldTimeZone = this._controller.TimeZone;

                // The model type is fixed once the controller exists. Only new controllers can
                // change it.
                this.cmbApcType.Enabled = false;

                foreach (IDataServiceObject child in this._controller.Container)
                {
                    if (child is ControllerHolidayList)
                    {
                        ControllerHolidayList item = child as ControllerHolidayList;
                        // If the holiday list is not found, it adds no row to the list view, but
                        // its dates are still counted below.
                        Group holidayList = ClientServerConnection.Instance.FindObject(typeof(Group), whereClause, new object[] { item.HolidayListID }) as Group;

                        // The description may be missing on older objects in the database.
                        if (holidayList != null)
                        {
                            string[] holidayListInformation = new string[2];

                            holidayListInformation[0] = (String)holidayList.Property["Name"];

                            // An ArgumentException from the property lookup is treated as a
                            // missing description and shown as empty text.
                            try
                            {
                                holidayListInformation[1] = (String)holidayList.Property["Description"];
                            }
                            catch (ArgumentException)
                            {
                                holidayListInformation[1] = string.Empty;
                            }

                            ListViewItem itemCol = new ListViewItem(holidayListInformation);
                            itemCol.Tag = holidayList;
                            this.listViewHolidayLists.Items.Add(itemCol);
                        }

                        IDataServiceCollection datesInHolidayList = null;
                        try
                        {
                            // The holiday count is the number of group members across all lists
                            // assigned to the controller, added up one list at a time.
                            datesInHolidayList = ClientServerConnection.Instance.FindCollection(typeof(GroupMember), "GroupID = ?", new object[] { item.HolidayListID }) as IDataServiceCollection;
                        }
                        catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException)
                        {
                            // If a lookup fails, that list's dates are left out of the total and
                            // the loop moves on to the next child.
                            continue;
                        }

                        if (datesInHolidayList != null)
                        {
                            this._totalHolidays += datesInHolidayList.Count;
                        }
                    }
                }

                // The time zone is locked while the controller is enabled.
                if (this._controller.Enabled)
                {
                    this.selectContrTimeZone.Enabled = false;
                    ObjectKey key = new ObjectKey(typeof(CommPortApc), _controller.PortID);
                    if (key != null)
                    {
                        var commPortApc = ClientServerConnection.Instance.FindObject(key) as ICommPortApc;
                        if (commPortApc != null)
                        {
                            // A controller that is enabled but sits on a disabled port is shown
                            // disabled and marked disabled in memory, so the save checks will not
                            // block it on the port.
                            if (!commPortApc.Enabled)
                            {
                                this._controller.Enabled = false;
                                this.enabledCheckBox.Checked = false;
                            }
                        }
                    }
                }
            }

            // These settings are locked for every controller, and creating new objects from the
            // selectors is turned off.
            this.cmbConnectionType.Enabled = false;
            this.selectContrPort.DisableNewOption = true;
            this.selectContrTimeZone.DisableNewOption = true;
            this.selectionControlReaderMessages.DisableNewOption = true;
        }

        #region "Setup Up Pages For Normal And Local APCs"

        /// <summary>
        /// Shows the standard input, output and reader tabs in place of the "L" variants for the
        /// non-MODEL5_0 models.
        /// </summary>
        private void SetupApcTabPages()
        {
            if (_controller.Template)
            {
                // Templates keep the child tabs removed when the type changes.
                return;
            }

            if (this.tabControlApc.TabPages.Contains(this.tabPageInputsL))
            {
                this.tabControlApc.TabPages.Remove(this.tabPageInputsL);
            }

            if (this.tabControlApc.TabPages.Contains(this.tabPageOutputsL))
            {
                this.tabControlApc.TabPages.Remove(this.tabPageOutputsL);
            }

            if (this.tabControlApc.TabPages.Contains(this.tabPageReadersL))
            {
                this.tabControlApc.TabPages.Remove(this.tabPageReadersL);
            }

            if (!this.tabControlApc.TabPages.Contains(tabPageInputs))
            {
                // The fixed indexes 2, 3 and 4 put these tabs right after the first two pages, in
                // the same positions the other variant uses.
                this.tabControlApc.TabPages.Insert(2, tabPageInputs);
            }

            if (!this.tabControlApc.TabPages.Contains(this.tabPageOutputs))
            {
                this.tabControlApc.TabPages.Insert(3, this.tabPageOutputs);
            }
            
            if (!this.tabControlApc.TabPages.Contains(this.tabPageReaders))
            {
                this.tabControlApc.TabPages.Insert(4, this.tabPageReaders);
            }

            // The door options group box is shared by both reader pages, so it is moved onto the
            // visible one.
            gBxDoorOption.Parent = this.tabPageReaders;
            // It is placed 5 pixels below that page's reader group box.
            gBxDoorOption.Location = new Point(this.groupBoxReaders.Left, this.groupBoxReaders.Bottom + 5);
        }

        /// <summary>
        /// MODEL5_0 layout: the "L" tabs take the same index positions as the standard tabs they
        /// replace. Unlike the standard variant, this runs for templates too.
        /// </summary>
        private void SetupApcLTabPages()
        {
            if (this.tabControlApc.TabPages.Contains(this.tabPageInputs))
            {
                this.tabControlApc.TabPages.Remove(this.tabPageInputs);
            }

            if (this.tabControlApc.TabPages.Contains(this.tabPageOutputs))
            {
                this.tabControlApc.TabPages.Remove(this.tabPageOutputs);
            }

            if (this.tabControlApc.TabPages.Contains(this.tabPageReaders))
            {
                this.tabControlApc.TabPages.Remove(this.tabPageReaders);
            }
            
            if (!this.tabControlApc.TabPages.Contains(this.tabPageInputsL))
            {
                this.tabControlApc.TabPages.Insert(2, this.tabPageInputsL);
            }
            
            if (!this.tabControlApc.TabPages.Contains(this.tabPageOutputsL))
            {
                this.tabControlApc.TabPages.Insert(3, this.tabPageOutputsL);
            }
            
            if (!this.tabControlApc.TabPages.Contains(this.tabPageReadersL))
            {
                this.tabControlApc.TabPages.Insert(4, this.tabPageReadersL);
            }

            gBxDoorOption.Parent = this.tabPageReadersL;
            gBxDoorOption.Location = new Point(this.groupBoxReadersL.Left, this.groupBoxReadersL.Bottom + 5);
        }

        #endregion

        #region "Page Specific Methods"

        /// <summary>
        /// Handles the Enter event of the DataGridViewPage control.
        /// Sets the current cell for the data grid view controls on the page to be the first row (if there is one) before attempting the user to page to a new row.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DataGridViewPage_Enter(object sender, EventArgs e)
        {
            TabPage tabControl = sender as TabPage;

            if (tabControl != null)
            {
                // Go throw the controls
                foreach (Control tabChilds in tabControl.Controls)
                {
                    // Only grids placed directly inside group boxes that sit directly on the page
                    // are reached. Deeper nesting is not searched.
                    if (tabChilds as CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox != null)
                    {
                        // The child is a group box
                        foreach (Control groupChild in tabChilds.Controls)
                        {
                            if (groupChild as CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView != null)
                            {
                                // The child is the grid
                                if (((CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)groupChild).Rows.Count > 0)
                                {
                                    // The grid has rows
                                    // Set the first row as the current cell
                                    ((CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)groupChild).CurrentCell = ((CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView)groupChild).Rows[0].Cells[0];
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the ValidateAddress event of the txtAddrSwitch4 control.
        /// Ensures that address entered is valid or uses the text supplied when the text controls loses focus even if has set the number.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void txtAddrSwitch4_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Checks the switch only when this text box is the one in use, which is the case for
            // MODEL3_0 and MODEL6_0_MINI.
            if (cmbApcType.SelectedIndex == (int)APCTypes.MODEL3_0 || cmbApcType.SelectedIndex == (int)APCTypes.MODEL6_0_MINI)
            {
                this.CheckSwitch(sender as CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox);
            }
        }

        /// <summary>
        /// Handles the ValidateAddress event of the txtAddrSwitch3_8 control.
        /// Ensures that address entered is valid or uses the text supplied when the text controls loses focus even if has set the number.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void txtAddrSwitch3_8_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This text box is in use only for MODEL5_0.
            if (cmbApcType.SelectedIndex == (int)APCTypes.MODEL5_0)
            {
                this.CheckSwitch(sender as CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox);
            }
        }

        /// <summary>
        /// Handles the ValidateAddress event of the txtAddrSwitch5or1 control.
        /// Ensures that address entered is valid or uses the text supplied when the text controls loses focus even if has set the number.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void txtAddrSwitch5or1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This switch box is shared by every model, so it is always checked.
            this.CheckSwitch(sender as CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox); 
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbApcType control.
        /// Changes the number of switches and allowed address.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbApcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The address is cleared before the switch layout changes so that a value entered for
            // one model's switches does not carry over to another.
            this.CleanAddress();

            if (cmbApcType.SelectedIndex == (int)APCTypes.MODEL5_0)
            {
                //Default number of switches	
                lblSwitchUp.Text = Resources.SwitchAddr3_8;
                lblSwitchDown.Text = Resources.SwitchAddr1;

                // The 3-8 box takes the position of the switch 4 box, so the two occupy the same
                // place and only one is visible.
                txtAddrSwitch3_8.Location = txtAddrSwitch4.Location;

                this.txtAddrSwitch3_8.Visible = true;
                this.txtAddrSwitch4.Visible = false;

                if (cmbApcType.FormErrorProvider != null)
                {
                    cmbApcType.FormErrorProvider.SetError(this.cmbApcType, string.Empty);
                }

                // The combo index is cast straight to APCTypes, so the item order in the combo
                // must match the enum values.
                _controller.APCType = (APCTypes)cmbApcType.SelectedIndex;
                this.SetupApcLTabPages();
            }
            else if (cmbApcType.SelectedIndex == (int)APCTypes.MODEL3_0 || cmbApcType.SelectedIndex == (int)APCTypes.MODEL6_0_MINI)
            {
                //Default number of switches	
                lblSwitchUp.Text = Resources.SwitchAddr4;
                lblSwitchDown.Text = Resources.SwitchAddr5;

                this.txtAddrSwitch3_8.Visible = false;
                this.txtAddrSwitch4.Visible = true;

                if (cmbApcType.FormErrorProvider != null)
                {
                    cmbApcType.FormErrorProvider.SetError(this.cmbApcType, string.Empty);
                }

                _controller.APCType = (APCTypes)cmbApcType.SelectedIndex;
                this.SetupApcTabPages();
            }
        }

        private void numAddressHidden_ValueChanged(object sender, EventArgs e)
        {
            InitAddress();
        }

        /// <summary>
        /// Enter event for Groups tab.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tabPageGroups_Enter(object sender, EventArgs e)
        {
            // Groups are loaded when the tab is entered, not when the control loads. This repeats
            // on every visit.
            if (this.gbxGroups != null)
            {
                GroupsPage.InitializeGroups(_controller.ObjectID, this.gbxGroups, typeof(LanneDex.NextGen.Common.SecurityObjects.Controller).FullName, typeof(LanneDex.NextGen.Common.SecurityObjects.ApcController).FullName);
            }
        }

        /// <summary>
        /// Handles the RowsAdded event of the dataGridViewAddOnBoard control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewRowsAddedEventArgs"/> instance containing the event data.</param>
        private void dataGridViewAddOnBoard_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // A new row is only named when its name cell is still empty, so names already set,
            // such as on loaded rows, are kept.
            GroupBox groupBox = (GroupBox)this.dataGridViewAddOnBoard.Parent;

            if (this.dataGridViewAddOnBoard[3, e.RowIndex].Value == null && this.dataGridViewAddOnBoard.GridType != null)
            {
                string parentStr = string.Empty;
                if (groupBox != null && groupBox.Tag != null)
                {
                    parentStr = groupBox.Tag as string;
                }

                string objectType = CoreUtilities.GetTranslatedNameFromType(this.dataGridViewAddOnBoard.GridType);

                // The address is the column's starting value plus the row index. Example: prefix
                // "", translated type "Input", starting value 1, row 2 and controller "C1" give
                // "Input3-C1".
                int addrBegin = this.dataGridViewAddOnBoard.DisplayColumns[1].IndexStartingValue + e.RowIndex;

                // Set the name
                this.dataGridViewAddOnBoard[3, e.RowIndex].Value = string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}-{3}", parentStr, objectType, addrBegin.ToString(), this._controller.Name);
            }
        }

        private void dataGridViewSpecialInputs_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView grid = sender as CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

            GroupBox groupBox = (GroupBox)grid.Parent;

            if (grid[3, e.RowIndex].Value == null && grid.GridType != null)
            {
                string parentStr = string.Empty;
                if (groupBox != null && groupBox.Tag != null)
                {
                    parentStr = groupBox.Tag as string;
                }

                string inputType = string.Empty;
                // Row indexes map to SpecialInput values. Any other row gets an empty type and a
                // name of just prefix, "-" and controller name.
                switch (e.RowIndex)
                {
                    case (int)SpecialInput.Tamper:
                        inputType = Resources.Tamper;
                        break;
                    case (int)SpecialInput.PowerFail:
                        inputType = Resources.PowerFail;
                        break;
                }

                grid[1, e.RowIndex].Value = inputType;

                grid[3, e.RowIndex].Value = string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", parentStr, inputType, this._controller.Name);
            }

            // Each added row rebinds the grid to the main board if it points elsewhere, so new
            // rows belong to that board.
            if (grid.DataObject != this._mainBoard)
            {
                grid.DataObject = this._mainBoard;
            }
        }

        /// <summary>
        /// Handles the RowsAdded event of the dataGridView control.
        /// Set the grid information, name.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewRowsAddedEventArgs"/> instance containing the event data.</param>
        private void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView grid = sender as CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

            GroupBox groupBox = (GroupBox)grid.Parent;

            if (grid[3, e.RowIndex].Value == null && grid.GridType != null)
            {
                string parentStr = string.Empty;
                if (groupBox != null && groupBox.Tag != null)
                {
                    parentStr = groupBox.Tag as string;
                }

                string objectType;

                if (grid.GridType == typeof(Output))
                {
                    // Output rows get the apC resource text and a space in front of the type, for
                    // example "<apC> Output1-C1" when the prefix is empty.
                    objectType = Resources.apC + " " + CoreUtilities.GetTranslatedNameFromType(grid.GridType);
                }
                else
                {
                    objectType = CoreUtilities.GetTranslatedNameFromType(grid.GridType);
                }
                
                int addrBegin = grid.DisplayColumns[1].IndexStartingValue + e.RowIndex;

                // Set the name
                grid[3, e.RowIndex].Value = string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}-{3}", parentStr, objectType, addrBegin.ToString(), this._controller.Name);
            }

            if (grid.DataObject != this._mainBoard)
            {
                grid.DataObject = this._mainBoard;
            }
        }

        /// <summary>
        /// Occurs when the operator opens the object being displayed in the grid.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void dataGridViewAddOnBoard_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the first column opens the object. Header clicks have row index -1 and are
            // ignored.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView grid = sender as CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
                DataGridViewRow dataGridViewRow = grid.Rows[e.RowIndex];
                if (dataGridViewRow.Tag != null)
                {
                    IDataServiceObject item = dataGridViewRow.Tag as IDataServiceObject;
                    if (item == null)
                    {
                        return;
                    }

                    IClientComponent clientComponent = ClientComponentsManager.GetComponent(item.GetType());

                    if (clientComponent == null)
                    {
                        return;
                    }

                    // Opening requires the operator's edit permission on this specific object.
                    // Without it the click does nothing.
                    if (ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", item.ObjectKey))
                    {
                        object result;

                        clientComponent.DataObjects.Add(item);
                        ExecutorEventArgs executorEventArgs = new ExecutorEventArgs();
                        executorEventArgs.ModelessForm = false;
                        // The child opens modally and is not saved when its form closes.
                        executorEventArgs.SaveObjectOnClose = false;
                        result = clientComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", executorEventArgs);

                        // A null result means the verb gave no dialog outcome, and the row is left
                        // unchanged.
                        if (result == null)
                        {
                            return;
                        }

                        DialogResult dialogRes = (DialogResult)result;
                        if (dialogRes == DialogResult.OK)
                        {
                            // On OK the row's name cell is refreshed from the possibly edited
                            // object.
                            dataGridViewRow.Cells[3].Value = item.Property["Name"].ToString();
                        }
                        else
                        {
                            // Any non-OK result hands the item to DoCancel instead of updating the
                            // row.
                            ApcUtilities.DoCancel(item);
                        }
                    }
                }
            }
        }

        #endregion

        #region "Helpers Methods"

        private void enabledCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
