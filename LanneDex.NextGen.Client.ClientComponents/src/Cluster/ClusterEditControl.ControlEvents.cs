using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using ControllerTypes = LanneDex.NextGen.Common.SecurityObjectDefinitions.ControllerTypes;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    /// <summary>
    /// Enables the editing of cluster information.
    /// </summary>
    public partial class ClusterEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        #region Private Methods
        /// <summary>
        /// Handles changing of either primary controller or communication method.
        /// </summary>
        /// <returns>True if secondary controller available, otherwise False.</returns>
        private bool ProcessComboPrimarySelectionChanged()
        {
            // When an alternate master is in use and the user declines, the combo is put back and
            // the method returns before any comm method or dial-up data is touched.
            if (AlternateMasterUsed())
            {
                if (AlternateMaster_ChangePrimaryOk())
                {
                    ChangePrimary();
                }
                else
                {
                    // User didn't want to apply changes, reset things back
                    comboPrimary.SelectedItem = _primaryController;

                    // nothing to do
                    return false;
                }
            }
            else
            {
                ChangePrimary();

                //don't allow user to select the same controller for the secondary
                if (!_primaryController.Equals(_secondaryController))
                {
                    _commMethod2.ControllerID = 0;
                }
            }

            //they've elected to have the cluster hosted somewhere else 
            //so we need to cleanup the physical setup there.
            if (_primaryController.Equals(_dummyController))
            {
                _commMethod2.ControllerID = 0;

                // Moving the cluster to None marks every Dialup object in the container for
                // deletion. Objects already marked are skipped, so repeated changes leave them as
                // they are.
                foreach (DataServiceObject obj in _cluster.Container)
                {
                    if ((obj is Dialup) && !(obj.MarkForDeletion))
                    {
                        obj.MarkForDeletion = true;
                    }
                }
            }

            // get list of available slaves
            InitializeSecondaryControllerInfo();

            // make sure differences in device capabilities are handled
            ResetSecondaryCommMethod();

            // all done
            return true;
        }

        /// <summary>
        /// Handles changing of secondary controller.
        /// </summary>
        private bool ProcessComboSecondarySelectionChanged()
        {
            if (AlternateMasterUsed() && !AlternateMaster_ChangeSecondaryOk())
            {
                // User didn't want to apply changes, reset things back
                comboSecondary.SelectedItem = _secondaryController;
                // The in-progress flag is also cleared on the cancel path, because the method
                // returns before the normal flow continues.
                _commMethodChangeInProcess = false;

                // nothing to do
                return false;
            }

            // The secondary combo must only hold iStarController items, including the dummy. Any
            // other item makes the "as" cast null, and the Equals call below throws.
            _secondaryController = comboSecondary.SelectedItem as iStarController;
            // The dummy (None) selection is stored as ControllerID 0, never as the dummy's
            // ObjectID.
            _commMethod2.ControllerID = _secondaryController.Equals(_dummyController) ? 0 : _secondaryController.ObjectID;

            // get list of available slaves
            InitializeSecondaryControllerInfo();


            // make sure differences in device capabilities are handled
            ResetSecondaryCommMethod();

            // all done
            return true;
        }


        /// <summary>
        /// Updates the information for the primary controller to the selected controller.
        /// </summary>
        private void ChangePrimary()
        {
            _primaryController = comboPrimary.SelectedItem as iStarController;

            // As with the secondary, selecting the dummy controller stores ControllerID 0.
            _commMethod1.ControllerID = _primaryController.Equals(_dummyController) ? 0 : _primaryController.ObjectID;
            ResetPrimaryCommMethod();
        }

        /// <summary>
        /// No confirmation is needed when the primary is a real controller that differs from the
        /// secondary. Choosing None, or the same controller as the secondary, goes through the
        /// warning dialog.
        /// </summary>
        private bool AlternateMaster_ChangePrimaryOk()
        {
            // if nothing was selected, we're fine
            if ((comboPrimary.SelectedItem != _dummyController) &&
                (comboPrimary.SelectedItem != comboSecondary.SelectedItem))
            {
                return true;
            }

            return QueryUserAboutAlternateMasterChange();
        }

        /// <summary>
        /// This mirrors AlternateMaster_ChangePrimaryOk for the secondary combo: a real controller
        /// that differs from the primary passes without a prompt.
        /// </summary>
        private bool AlternateMaster_ChangeSecondaryOk()
        {
            // if nothing was selected, we're fine
            if ((comboSecondary.SelectedItem != _dummyController) &&
                (comboPrimary.SelectedItem != comboSecondary.SelectedItem))
            {
                return true;
            }

            return QueryUserAboutAlternateMasterChange();
        }

        private bool QueryUserAboutAlternateMasterChange()
        {
            // The answer is remembered in _alternateMasterRemovalOk. Once the user presses OK,
            // later primary or secondary changes go through without asking again. After Cancel the
            // flag stays false, so the warning shows again on the next such change.
            if (_alternateMasterRemovalOk == false)
            {
                DialogResult result = MessageBox.Show(
                    Properties.Resources.AlternateMasterChangeWarning,
                    Properties.Resources.AlternateMasterChangeWarningCaption,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning);
                _alternateMasterRemovalOk = (result == DialogResult.OK);
            }

            return _alternateMasterRemovalOk;
        }
        #endregion

        #region Control Events

        #region ComboBoxes

        /// <summary>
        /// Handles the selection changed event for primary communication method (comm1 comboBox).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboMethod1st_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // This only applies to iStar clusters that have a primary controller chosen. When the
            // primary shows None, the comm method change is ignored.
            if (_cluster.ControllerType != ControllerTypes.iStar || Properties.Resources.None.Equals(comboPrimary.Text))
            {
                return;
            }
            iStarController controller = comboPrimary.SelectedItem as iStarController ;

            if (controller != null)
            {
                // Clear error provider on comboMethod1st
                if (comboMethod1st.FormErrorProvider != null)
                {
                    comboMethod1st.FormErrorProvider.SetError(comboMethod1st, string.Empty);
                }

                // A controller flagged PrimaryEthernet is expected to use PCMCIA Ethernet. Any
                // other choice only shows an error; the selection is still applied below.
                if (controller.PrimaryEthernet && !comboMethod1st.Text.Equals(Properties.Resources.PCMCIAEthernet))
                {
                    if (comboMethod1st.FormErrorProvider != null)
                    {
                        comboMethod1st.FormErrorProvider.SetError(comboMethod1st, Properties.Resources.PCMICIAEthernetConfigured);
                    }
                }
                // Dial-up as the primary link forces the secondary comm method to None with
                // ControllerID 0.
                if (comboMethod1st.Text.Equals(Properties.Resources.Dialup))
                {
                    _commMethod1.ConnectionType = ConnectionTypes.Dialup;

                    _commMethod2.ConnectionType = ConnectionTypes.Unknown;
                    _commMethod2.ControllerID = 0;

                    // None is added to the combo first when it is missing, because setting
                    // SelectedItem to an item not in the list does not select it.
                    if (!(comboMethod2nd.Items.Contains(Properties.Resources.None)))
                    {
                        comboMethod2nd.Items.Add(Properties.Resources.None);
                    }
                    comboMethod2nd.SelectedItem = Properties.Resources.None;

                    // See if the tab page has already been added
                    if (!(TabControl.Contains(DialupConfigurationPage)))
                    {
                        // The page goes in at index 7, so at least seven tab pages must already
                        // exist. Otherwise Insert throws ArgumentOutOfRangeException. The grids
                        // are filled before the button states are computed from their rows.
                        TabControl.TabPages.Insert(7, DialupConfigurationPage);
                        InitializeDialupConfigurationTab();
                        EnableDisableDialInUpDownButtons();
                        EnableDisableDialOutUpDownButtons();

                        // IsDialup is set here only for a cluster that has not been saved yet.
                        // Existing clusters keep their stored value.
                        if (_cluster.State == ObjectState.New)
                        {
                            _cluster.IsDialup = true;
                        }
                    }              
                }
                else if (comboMethod1st.Text.Equals(Properties.Resources.OnboardEthernet))
                {
                    _commMethod1.ConnectionType = ConnectionTypes.Ethernet;

                    // The remote modem Configuration should not be visible for an iStar Onboard - Ethernet connection                   
                    if (TabControl.Contains(DialupConfigurationPage))
                    {
                        // Removing the dial-up tab also marks every Dialup object in the container
                        // for deletion, so the schedules are dropped on save rather than just
                        // hidden.
                        TabControl.TabPages.Remove(DialupConfigurationPage);
                        foreach (DataServiceObject obj in _cluster.Container)
                        {
                            if (obj is Dialup && !obj.MarkForDeletion)
                            {
                                obj.MarkForDeletion = true;
                            }
                        }
                    } 
                }

                // Secondary Controller may need to be updated
                InitializeSecondaryControllerInfo();
            }
        }
        #endregion

        #region ListViews

        /// <summary>
        /// Handles listView remote modem selection.
        /// </summary>
        /// <param name="sender">The object which raised the event.</param>
        /// <param name="e">Contains the event data.</param>
        private void listViewControllers_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableDisableAddRemoveButtons();
        }
        /// <summary>
        /// Handles dataGrid remote modem selection.
        /// </summary>
        /// <param name="sender">The object which raised the event.</param>
        /// <param name="e">Contains the event data.</param>
        private void dataGridViewControllersStatus_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewControllersStatus.SelectedCells != null
                && dataGridViewControllersStatus.SelectedCells.Count > 0)
            {
                // The whole current row is selected even when only a cell was clicked. Its Tag
                // should be an iStarController; any other Tag passes null to
                // PopulateControllerDetail.
                dataGridViewControllersStatus.CurrentRow.Selected = true;
                this.PopulateControllerDetail(dataGridViewControllersStatus.CurrentRow.Tag as iStarController);
            }
        }

        /// <summary>
        /// Clears the error provider and updates the buttons when the listView's focus is lost.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewControllers_LostFocus(object sender, EventArgs e)
        {
            ClusterErrorProvider.SetError(groupBoxControllers, string.Empty);
            this.EnableDisableAddRemoveButtons();
        }

        /// <summary>
        /// Clears the error provider and updates the buttons when the listView's focus is gained.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewControllers_GotFocus(object sender, EventArgs e)
        {
            ClusterErrorProvider.SetError(groupBoxControllers, string.Empty);

            this.EnableDisableAddRemoveButtons();
        }

        /// <summary>
        /// Clears the error providers when the listview is clicked on.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewControllers_Click(object sender, EventArgs e)
        {
            ClusterErrorProvider.SetError(groupBoxControllers, string.Empty);
        }

        #endregion

        #region Checkboxes

        /// <summary>
        /// Enables of disables the global anti passback during cluster addition.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxGlobalAntipassback_CheckedChanged(object sender, EventArgs e)
        {
            // A system variable value of 1 defaults the failure mode to the local access group.
            // Any other value defaults it to no access.
            SystemVariables var = SystemVariables.GetSystemVariable("IStarDriver", "iSTARGlobalAntipassbackCommFailureMode");
            if (checkBoxGlobalAntipassback.Checked)
            {
                if (var.IntValue == 1)
                {
                    _cluster.APBFailureMode = APBFailureModes.LocalAccessGroup;
                    radioLocal.Checked = true;
                }
                else
                {
                    _cluster.APBFailureMode = APBFailureModes.NoAccess;
                    radioNoAccess.Checked = true;
                }
            }
            else
            {
                // Only radioNoAccess is set directly. radioLocal follows when both radios share a
                // container, as Windows Forms radio buttons do.
                radioNoAccess.Checked = (_cluster.APBFailureMode == APBFailureModes.NoAccess) ? true : false;
                radioNoAccess.Enabled = true;
                radioLocal.Enabled = true;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Gets the common tabs supported by this control.
        /// </summary>
        public ICommonTab[] CommonTabs
        {
            get
            {
                // Each get returns a new array holding a new StateImagesPage.
                return new ICommonTab[] { new StateImagesPage() };
            }
        }

        public TabControl CrossfireControlTabControl
        {
            get { return TabControl; }
        }

        /// <summary>
        /// Make the controls conherent with this or inherited classes in case of implmentation changes
        /// </summary>
        private void EnableListViews()
        {
            // Every controller and status list and group box is enabled unconditionally, whatever
            // state they were in before.
            groupBox1.Enabled = true;
            listViewClusterStatus.Enabled = true;
            listViewControllers.Enabled = true;
            groupBoxControllerDetail.Enabled = true;
            groupBoxControllers.Enabled = true;
            listViewControllerDetail.Enabled = true;
        }

        /// <summary>
        /// Handles when the Connect Attempts value is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownDialupConnectFailAttempts_ValueChanged(object sender, EventArgs e)
        {
            numericUpDownDialupConnectFailAttempts.FormErrorProvider.SetError(numericUpDownDialupConnectFailAttempts, string.Empty);

            int controllerConnectAttempts = (int)numericUpDownDialupConnectFailAttempts.Value;

            // The accepted range is 0 to 99 attempts. Values outside it only show an error and are
            // not clamped.
            if ((controllerConnectAttempts < 0) || (controllerConnectAttempts > 99))
            {
                numericUpDownDialupConnectFailAttempts.FormErrorProvider.SetError(
                    numericUpDownDialupConnectFailAttempts,
                    Properties.Resources.InvalidDialupConnectFailAttemptsValue);
            }
        }

        /// <summary>
        /// Handles when the "Download wait hour" value is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownDownloadWaitHour_ValueChanged(object sender, EventArgs e)
        {
            numericUpDownDownloadWaitHour.FormErrorProvider.SetError(numericUpDownDownloadWaitHour, string.Empty);

            int hour = (int)numericUpDownDownloadWaitHour.Value;

            // The accepted range is 0 to 23 hours. Values outside it only show an error.
            if ((hour < 0) || (hour > 23))
            {
                numericUpDownDownloadWaitHour.FormErrorProvider.SetError(
                    numericUpDownDownloadWaitHour,
                    Properties.Resources.InvalidDownloadWaitHour);
            }
        }

        /// <summary>
        /// Handles when the "Download wait minutes" value is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownDownloadWaitMinutes_ValueChanged(object sender, EventArgs e)
        {            
            numericUpDownDownloadWaitMinutes.FormErrorProvider.SetError(numericUpDownDownloadWaitHour, string.Empty);

            int minutes = (int)numericUpDownDownloadWaitMinutes.Value;

            // The accepted range is 0 to 59 minutes. Values outside it only show an error.
            if ((minutes < 0) || (minutes > 59))
            {
                numericUpDownDownloadWaitHour.FormErrorProvider.SetError(
                    numericUpDownDownloadWaitHour,
                    Properties.Resources.InvalidDownloadWaitMinutes);
            }
        }

        private void selectionControlPeriodicDialSchedule_AcceptHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles when the editing of the Dial Out Phone Number grid cell is completed.
        /// If the RemotePhone object has already been established, it ensures any other
        /// Cluster members with the same phone number are also updated. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDialOut_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Column 1 holds the dial-out phone number. Edits in other columns are not propagated.
            if (e.ColumnIndex == 1)
            {
                // Pull out the modified Phone Number and update the phone number of
                // any other Remote Phones in this Cluster that share the old number
                DataGridViewRow dgvr = dataGridViewDialOut.Rows[e.RowIndex];
                // The cell value must be a string or null, or the cast throws.
                String newPhoneNumber = (String)dgvr.Cells[e.ColumnIndex].Value; 

                if (dgvr.Tag is RemotePhone)
                {
                    RemotePhone remotePhone = (dgvr.Tag as RemotePhone);

                    // Other RemotePhones are matched against the old number, so the edited row's
                    // own number must still be unchanged at this point. It is overwritten only
                    // afterwards. Example: rows sharing 5551000, with one edited to 5552000, all
                    // end up as 5552000.
                    foreach (IDataServiceObject obj in _cluster.Container)
                    {
                        if (obj is RemotePhone)
                        {
                            RemotePhone rp = obj as RemotePhone;
                            if (rp != null && rp.RemoteModemPhoneNumber == remotePhone.RemoteModemPhoneNumber)
                            {
                                rp.RemoteModemPhoneNumber = newPhoneNumber;
                            }
                        }
                    }
                    remotePhone.RemoteModemPhoneNumber = newPhoneNumber;
                }
                
            }
        }

        /// <summary>
        /// Handles the Remove button for both the Dial In and Dial Out schedules
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            // Dispatch is by sender. Any control other than the two Remove buttons does nothing.
            if (sender == toolStripButtonRemoveDialIn)
            {
                HandleRemoveDialIn();
            }
            else if (sender == toolStripButtonRemoveDialOut)
            {
                HandleRemoveDialOut();
            }

        }

        /// <summary>
        /// The dial-in grid holds at most 8 rows, so valid row indexes are 0 to 7.
        /// </summary>
        private void EnableDisableDialInUpDownButtons()
        {
            // If there are rows existing in the grid
            if (dataGridViewDialIn.Rows.Count > 0)
            {
                // Remove is enabled whenever any row exists. This method never disables it for an
                // empty grid.
                toolStripButtonRemoveDialIn.Enabled = true;
                // If no rows selected, both buttons should always be disabled
                if (dataGridViewDialIn.SelectedRows.Count == 0)
                {
                    toolStripButtonDialInDown.Enabled = false;
                    toolStripButtonDialInUp.Enabled = false;
                }
                // If only one row is selected
                else if (dataGridViewDialIn.SelectedRows.Count == 1)
                {                 
                    // If the grid is full, the Add button should be disabled
                    if (dataGridViewDialIn.Rows.Count == 8)
                    {
                        // A full grid disables Add. Below 8 rows, Add is re-enabled in the branch
                        // that follows.
                        toolStripButtonAddDialIn.Enabled = false;

                        // If the grid is full and the selected row is in either the first
                        // or last position, only one button will ever be enabled
                        DataGridViewRow dgvr = dataGridViewDialIn.SelectedRows[0];
                        Int32 selectedRowIndex = dgvr.Index;
                        if (selectedRowIndex == 0)
                        {
                            toolStripButtonDialInUp.Enabled = false;
                            toolStripButtonDialInDown.Enabled = true;
                        }
                        else if (selectedRowIndex == 7)
                        {
                            toolStripButtonDialInDown.Enabled = false;
                            toolStripButtonDialInUp.Enabled = true;
                        }
                        else
                        {
                            toolStripButtonDialInDown.Enabled = true;
                            toolStripButtonDialInUp.Enabled = true;
                        }
                    }
                    // If the grid is not full
                    else if (dataGridViewDialIn.Rows.Count < 8 && dataGridViewDialIn.Rows.Count > 0)
                    {
                        toolStripButtonAddDialIn.Enabled = true;
                        DataGridViewRow dgvr = dataGridViewDialIn.SelectedRows[0];
                        Int32 selectedRowIndex = dgvr.Index;
                        if (selectedRowIndex == 0 && dataGridViewDialIn.Rows.Count > 1)
                        {
                            toolStripButtonDialInUp.Enabled = false;
                            toolStripButtonDialInDown.Enabled = true;
                        }
                        else if (selectedRowIndex == 0 && dataGridViewDialIn.Rows.Count == 1)
                        {
                            // if only one row, then there's nowhere to move it up or down
                            toolStripButtonDialInUp.Enabled = false;
                            toolStripButtonDialInDown.Enabled = false;
                        }
                        else if (selectedRowIndex == dataGridViewDialIn.Rows.Count - 1)
                        {
                            toolStripButtonDialInUp.Enabled = true;
                            toolStripButtonDialInDown.Enabled = false;
                        }
                        else
                        {
                            toolStripButtonDialInDown.Enabled = true;
                            toolStripButtonDialInUp.Enabled = true;
                        }
                    }
                }
                // If more than one row is selected, both buttons will be disabled
                else if (dataGridViewDialIn.SelectedRows.Count >= 1)
                {
                    // With several rows selected, moving them is not supported, so both arrows are
                    // off.
                    toolStripButtonDialInDown.Enabled = false;
                    toolStripButtonDialInUp.Enabled = false;
                }
            }
            // If there are no rows existing in the grid, both buttons will be disabled
            else
            {
                toolStripButtonDialInDown.Enabled = false;
                toolStripButtonDialInUp.Enabled = false;
            }
        }

        /// <summary>
        /// This method follows the same rules as the dial-in version, but the row limit is
        /// MAXROWSINDIALOUTGRID.
        /// </summary>
        private void EnableDisableDialOutUpDownButtons()
        {
            // If there are rows existing in the grid
            if (dataGridViewDialOut.Rows.Count > 0)
            {
                // Ensure the Remove button is always enabled
                toolStripButtonRemoveDialOut.Enabled = true;

                // If no rows selected, both buttons should always be disabled
                if (dataGridViewDialOut.SelectedRows.Count == 0)
                {
                    toolStripButtonDialOutDown.Enabled = false;
                    toolStripButtonDialOutUp.Enabled = false;
                }
                // If only one row is selected
                else if (dataGridViewDialOut.SelectedRows.Count == 1)
                {
                    // If the grid is full, the Add button should be disabled
                    if (dataGridViewDialOut.Rows.Count == MAXROWSINDIALOUTGRID)
                    {
                        // Add is turned off once the grid reaches MAXROWSINDIALOUTGRID rows.
                        toolStripButtonAddDialOut.Enabled = false;

                        // If the grid is full and the selected row is in either the first
                        // or last position, only one button will ever be enabled
                        DataGridViewRow dgvr = dataGridViewDialOut.SelectedRows[0];
                        Int32 selectedRowIndex = dgvr.Index;
                        if (selectedRowIndex == 0)
                        {
                            toolStripButtonDialOutUp.Enabled = false;
                            toolStripButtonDialOutDown.Enabled = true;
                        }
                        else if (selectedRowIndex == MAXROWSINDIALOUTGRID - 1)
                        {
                            toolStripButtonDialOutDown.Enabled = false;
                            toolStripButtonDialOutUp.Enabled = true;
                        }
                        else
                        {
                            toolStripButtonDialOutDown.Enabled = true;
                            toolStripButtonDialOutUp.Enabled = true;
                        }
                    }
                    // If the grid is not full
                    else if (dataGridViewDialOut.Rows.Count < MAXROWSINDIALOUTGRID && dataGridViewDialOut.Rows.Count > 0)
                    {
                        toolStripButtonAddDialOut.Enabled = true;
                        DataGridViewRow dgvr = dataGridViewDialOut.SelectedRows[0];
                        Int32 selectedRowIndex = dgvr.Index;
                        // The last-row test comes before the first-row test. In a one-row grid,
                        // index 0 equals Count - 1, so Up is enabled and Down is disabled. With 3
                        // rows, index 2 enables only Up and index 0 enables only Down.
                        if (selectedRowIndex == dataGridViewDialOut.Rows.Count - 1)
                        {
                            toolStripButtonDialOutUp.Enabled = true;
                            toolStripButtonDialOutDown.Enabled = false;
                        }
                        else if (selectedRowIndex == 0)
                        {
                            toolStripButtonDialOutUp.Enabled = false;
                            toolStripButtonDialOutDown.Enabled = true;
                        }
                        else
                        {
                            toolStripButtonDialOutDown.Enabled = true;
                            toolStripButtonDialOutUp.Enabled = true;
                        }
                    }
                }
                // If more than one row is selected, both buttons will be disabled
                else if (dataGridViewDialOut.SelectedRows.Count >= 1)
                {
                    // With several rows selected, both dial-out arrows are disabled.
                    toolStripButtonDialOutDown.Enabled = false;
                    toolStripButtonDialOutUp.Enabled = false;
                }
            }
            // If there are no rows existing in the grid, both buttons will be disabled
            else
            {
                toolStripButtonDialOutDown.Enabled = false;
                toolStripButtonDialOutUp.Enabled = false;
            }
        }
    }
}
