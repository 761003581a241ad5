using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using Infragistics.Win.UltraWinGrid;
using LanneDex.CrossFire.Common.Shared;
namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    // the object classes, not the client components' namespaces of the same name
    using ApplicationLayout = LanneDex.CrossFire.Common.Objects.ApplicationLayout;
    using PredefinedMessage = LanneDex.CrossFire.Common.Objects.PredefinedMessage;
    using Partition = LanneDex.CrossFire.Common.Objects.Partition;
    partial class EventEditControl
    {
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            IDataServiceObject dso = ClientServerConnection.Instance.CreateObject(typeof(EventAssessLink)) as IDataServiceObject;
            EventAssessLink link = dso as EventAssessLink;
            if (link != null)
            {
                if (!OnEditEventAssessLink(ref link))
                {
                    link.MarkForDeletion = true;
                    return;
                }
                else
                {
                    dgvEventAssessParameters.SetDataServiceObject(link, true);
                    if (dgvEventAssessParameters.RowCount > 0)
                    {
                        toolStripButtonRemove.Enabled = true;
                    }
                    else
                    {
                        toolStripButtonRemove.Enabled = false;
                    }
                }
            }
        }

        private void toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            if (dgvEventAssessParameters.SelectedRows.Count == 0)
                return;
            foreach (DataGridViewRow row in dgvEventAssessParameters.SelectedRows)
            {
                EventAssessLink link = row.Tag as EventAssessLink;
                if (link != null)
                {
                    link.MarkForDeletion = true;
                    dgvEventAssessParameters.Rows.Remove(row);
                }
            }
        }

        private void dgvEventAssessParameters_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0 && dgvEventAssessParameters.CurrentRow != null
                && dgvEventAssessParameters.CurrentRow.Index == e.RowIndex)
            {
                DataGridViewRow row = dgvEventAssessParameters.Rows[e.RowIndex];
                IDataServiceObject idso = null;
                EventAssessLink link = null;
                if (row.Tag != null)
                {
                    idso = row.Tag as IDataServiceObject;
                    if (idso != null)
                    {
                        link = idso as EventAssessLink;
                    }
                }
                if (link != null)
                {
                    OnEditEventAssessLink(ref link);
                    dgvEventAssessParameters.SetDataServiceObject(link);
                }
            }
        }

        private void selectionControlAssessLayout_AcceptHandler(object sender, EventArgs e)
        {
            if (_eventAssessApplicationLayoutLink == null)
            {
                _eventAssessApplicationLayoutLink = ClientServerConnection.Instance.CreateObject(typeof(EventAssessLink)) as EventAssessLink;
                _eventAssessApplicationLayoutLink.EventID = _dataObject.ObjectID;
                _dataObject.Container.Add(_eventAssessApplicationLayoutLink);
            }
            _eventAssessApplicationLayoutLink.TargetType = typeof(ApplicationLayout);
            var objKey = selectionControlAssessLayout.Value as ObjectKey;
            _eventAssessApplicationLayoutLink.TargetID = (int)objKey.Values[0];
            if(_eventAssessApplicationLayoutLink.TargetID == 0)
                _eventAssessApplicationLayoutLink.MarkForDeletion = true;

            selectionControlAssessLayout.FormErrorProvider.Clear();
        }

        /// <summary> 
        /// Raised when the user want to add something to dataGridMessages.
        /// This can be individual PredefinedMessage or PredefinedMessage Group.
        /// </summary>
        private void toolStripButtonAddMessage_Click(object sender, EventArgs e)
        {
            var selectionControl = new ObjectSelectionControl();
            if (selectionControl != null)
            {
                List<ObjectKey> objectKeyList = EventUtilities.SetupPLMObjectSelectionControl(selectionControl);
                if (objectKeyList != null && objectKeyList.Count > 0)
                {
                    _modifiedPredefinedMessageInSession = true;
                    for (int i = 0; i < objectKeyList.Count; i++)
                    {
                        var objectKey = objectKeyList[i];
                        var link = ClientServerConnection.Instance.CreateObject(typeof(EventMessageLink)) as EventMessageLink;
                        if (link != null)
                        {
                            string targetName = string.Empty;
                            string groupText = string.Empty;
                            if (objectKeyList[i].ClassType == typeof(Group))
                            {
                                link.GroupID = (int)(objectKey.Values[0]);
                                link.GroupObjectKey = objectKey;
                                targetName = link.TargetName;
                                groupText = Properties.Resources.IsAMessageGroup;
                                link.SetNull("MessageID");
                                _excludedPredefinedMessageGroups.Add(link.GroupID);
                            }
                            else
                            {
                                link.MessageID = (int)(objectKey.Values[0]);
                                link.MessageObjectKey = objectKey;
                                targetName = link.TargetName;
                                link.SetNull("GroupID");
                                _excludedPredefinedMessages.Add(link.MessageID);
                            }

                            int row = dataGridMessages.Rows.Add();
                            dataGridMessages.Rows[row].Tag = link;
                            dataGridMessages.Rows[row].Cells[0].Value = targetName;
                            dataGridMessages.Rows[row].Cells[1].Value = groupText;
                            dataGridMessages.Rows[row].Cells[2].Value = false;
                            dataGridMessages.Rows[row].Cells[3].Value = false;

                            _dataObject.Container.Add(link);

                            if (toolStripButtonRemoveMessage.Enabled == false)
                            {
                                UpdateEnableOfRemoveMessageButton();
                            }

                            dataGridMessages.ControlChanged = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the InStatementInfo for PredefinedMessages that has already been excluded in selection
        /// in Add Message.
        /// </summary>
        private InStatementInfo CreateInStatementInfoForMessages()
        {
            object[] exludedPredefinedMessages = new object[_excludedPredefinedMessages.Count];
            for (int i = 0; i < _excludedPredefinedMessages.Count; i++)
            {
                exludedPredefinedMessages[i] = _excludedPredefinedMessages[i];
            }

            var inStatement = new InStatementInfo(typeof(PredefinedMessage).FullName, "ObjectID", exludedPredefinedMessages, InStatementInfo.InStatmentOperator.Not_Equal);

            return inStatement;
        }

        /// <summary>
        /// Returns the InStatementInfo for Groups that has already been excluded in selection
        /// in Add Message.
        /// </summary>
        private InStatementInfo CreateInStatementInfoForMessageGroups()
        {
            object[] exludedPredefinedMessageGroups = new object[_excludedPredefinedMessageGroups.Count];
            for (int i = 0; i < _excludedPredefinedMessageGroups.Count; i++)
            {
                exludedPredefinedMessageGroups[i] = _excludedPredefinedMessageGroups[i];
            }

            return new InStatementInfo(typeof(Group).FullName, "ObjectID", exludedPredefinedMessageGroups, InStatementInfo.InStatmentOperator.Not_Equal);
        }

        /// <summary> 
        /// Called when clicking on remove message button.
        /// This removes the selected message or group from dataGridMessages.
        /// </summary>
        private void toolStripButtonRemoveMessage_Click(object sender, EventArgs e)
        {
            try
            {
                //Change mouse cursor 
                this.Cursor = Cursors.WaitCursor;
                foreach (DataGridViewRow row in dataGridMessages.SelectedRows)
                {
                    EventMessageLink link = row.Tag as EventMessageLink;
                    if (link != null)
                    {
                        // if link object in Created state, then  remove it from _dataObject back end datacontainer
                        // else Marked it for deletion
                        if (link.State != ObjectState.New)
                        {
                            link.MarkForDeletion = true;
                        }
                        else
                        {
                            _dataObject.Container.Remove(link);
                        }
                        // Remove row
                        dataGridMessages.Rows.Remove(row);

                        // Delete or add back the object key
                        if (link.GroupID > 0)
                        {
                            if(_excludedPredefinedMessageGroups.Contains(link.GroupID))
                                _excludedPredefinedMessageGroups.Remove(link.GroupID);
                        }
                        else
                        {
                            if(_excludedPredefinedMessages.Contains(link.MessageID))
                                _excludedPredefinedMessages.Remove(link.MessageID);                            
                        }

                        dataGridMessages.ControlChanged = true;
                    }
                }
                // Update dataGridMessages control info.
                UpdateEnableOfRemoveMessageButton();
            }
            finally
            {
                //Change mouse cursor back
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Handles requireClear checkbox checked changed.  This disables and enables the appropriate controls.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxRequireClear_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxRequireClear.Checked)
            {
                cbRequireAck.Checked = true;
                cbRequireAck.Enabled = false;
                cbClearEvent.Checked = false;
                cbClearEvent.Enabled = false;
                checkBoxClearRequiresMessage.Enabled = true;
                checkBoxAllowClearWhileActive.Enabled = true;
                checkBoxRequireAckAgain.Enabled = true;
                checkBoxAckOperatorCantClear.Enabled = true;
            }
            else
            {
                cbRequireAck.Enabled = true;
                if (cbAllowAck.Checked == true)
                    cbClearEvent.Enabled = true;
                checkBoxClearRequiresMessage.Checked = false;
                checkBoxClearRequiresMessage.Enabled = false;
                checkBoxAllowClearWhileActive.Checked = false;
                checkBoxAllowClearWhileActive.Enabled = false;
                checkBoxRequireAckAgain.Checked = false;
                checkBoxRequireAckAgain.Enabled = false;
                checkBoxAckOperatorCantClear.Checked = false;
                checkBoxAckOperatorCantClear.Enabled = false;
            }
            _dataObject.RequireClear = checkBoxRequireClear.Checked;     // in case binding fails for PLM 14394
            EnableIfNotCleared(checkBoxRequireClear.Checked);
        }

        /// <summary>
        /// Handles allowClearWhileActive checkbox checked changed.  This disables and enables the appropriate controls.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxAllowClearWhileActive_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAllowClearWhileActive.Checked)
            {
                cbAllowAck.Checked = true;
                cbAllowAck.Enabled = false;
            }
            else
            {
                cbAllowAck.Enabled = true;
            }
        }


        /// <summary>
        /// Handles Dialup RadioButtonActivationAndDeactivation checked changed.  This sets the DialupType on the Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonActivationAndDeactivation_CheckedChanged(object sender, EventArgs e)
        {
            _dataObject.Dialup = DialupValues.ActivationAndDeactivation;
        }

        /// <summary>
        /// Handles Dialup RadioButtonActivationOnly checked changed.  This sets the DialupType on the Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonActivationOnly_CheckedChanged(object sender, EventArgs e)
        {
            _dataObject.Dialup = DialupValues.ActivationOnly;
        }

        /// <summary>
        /// Handles Dialup RadioButtonNever checked changed.  This sets the DialupType on the Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonNever_CheckedChanged(object sender, EventArgs e)
        {
            _dataObject.Dialup = DialupValues.Never;
        }

        /// <summary>
        /// Initializes the messages datagridview with data.  It iterates through the data object's EventMessageLinks
        /// and creates the table rows.
        /// </summary>
        public void LoadEventMessageLinks()
        {
            dataGridMessages.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (IDataServiceObject idso in _dataObject.Container)
            {
                if (idso != null && idso.GetType() == typeof(EventMessageLink) &&
                    idso.MarkForDeletion == false)
                {
                    EventMessageLink link = idso as EventMessageLink;
                    if (link != null)
                    {
                        string msgGroupText = string.Empty;
                        if (link.MessageID > 0)
                        {
                            _excludedPredefinedMessages.Add(link.MessageID);
                        }
                        else if (link.GroupID > 0)
                        {
                            msgGroupText = Properties.Resources.IsAMessageGroup;
                            _excludedPredefinedMessageGroups.Add(link.GroupID);
                        }

                        int row = dataGridMessages.Rows.Add();
                        dataGridMessages.Rows[row].Tag = link;
                        dataGridMessages.Rows[row].Cells[0].Value = link.TargetName;
                        dataGridMessages.Rows[row].Cells[1].Value = msgGroupText;
                        dataGridMessages.Rows[row].Cells[2].Value = link.UseWhenAcknowledging;
                        dataGridMessages.Rows[row].Cells[3].Value = link.UseWhenClearing;
                    }
                }
            }

            if (dataGridMessages.Rows.Count > 0)
            {
                // default is sorted in ascending order based on the column "To"
                // which is the first column of the grid.  (PLM: 11038)
                dataGridMessages.Sort(msgLinkColumnName, System.ComponentModel.ListSortDirection.Ascending);

                dataGridMessages.ClearSelection();
                dataGridMessages.Focus();
                dataGridMessages.ControlChanged = false;
            }

            // Update dataGridMessages control info state.
            UpdateEnableOfRemoveMessageButton();
        }


        public void LoadAssessGrid()
        {
            if (dgvEventAssessParameters.Rows.Count == 0)
            {
                foreach (IDataServiceObject idso in _dataObject.Container)
                {
                    if (idso != null && idso.GetType() == typeof(EventAssessLink))
                    {
                        EventAssessLink link = idso as EventAssessLink;
                        if (link != null && !link.MarkForDeletion)
                        {
                            if (link.TargetType == typeof(ApplicationLayout))
                            {
                                _eventAssessApplicationLayoutLink = link;
                                ObjectKey objKey = new ObjectKey(typeof(ApplicationLayout), link.TargetID);
                                selectionControlAssessLayout.Value = objKey;
                            }
                            else
                            {
                                dgvEventAssessParameters.SetDataServiceObject(link, true);//pass true to keep the order of column in design time
                            }
                        }
                    }
                }

                if (dgvEventAssessParameters.RowCount > 0)
                {
                    toolStripButtonRemove.Enabled = true;
                }
                else
                {
                    toolStripButtonRemove.Enabled = false;
                }
            }
        }

        public void SetupDataGridView()
        {
            dgvEventAssessParameters.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvEventAssessParameters.AllowUserToOrderColumns = false;
            dgvEventAssessParameters.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvEventAssessParameters.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvEventAssessParameters.MultiSelect = false;
            dgvEventAssessParameters.GridType = typeof(EventAssessLink);

            SelectionColumn colEdit = new SelectionColumn(SelectionColumnGridColType.GridButton, Properties.Resources.Edit, "", 2, 20);
            dgvEventAssessParameters.DisplayColumns.Add(colEdit);

            var colIndex = new SelectionColumn(SelectionColumnGridColType.GridIndex, "Index", "GridIndex", 1, 20);
            colIndex.IndexStartingValue = 1;
            colIndex.IndexIncrement = 1;
            colIndex.Hidden = true;
            dgvEventAssessParameters.DisplayColumns.Add(colIndex);

            SelectionColumn colType = new SelectionColumn(SelectionColumnGridColType.TextBox, Properties.Resources.ParameterType, "TargetTypeName", 8, 20);
            dgvEventAssessParameters.DisplayColumns.Add(colType);

            SelectionColumn target = new SelectionColumn(SelectionColumnGridColType.Configured, "Configured", "", 3, 20);
            target.Hidden = true;
            dgvEventAssessParameters.DisplayColumns.Add(target);

            SelectionColumn targetName = new SelectionColumn(SelectionColumnGridColType.TextBox, Properties.Resources.ParameterValue, "TargetName", 6, 20);
            dgvEventAssessParameters.DisplayColumns.Add(targetName);
            dgvEventAssessParameters.Reset();

            dgvEventAssessParameters.Top = toolStripAssessParameters.Bottom;
            toolStripButtonRemove.Enabled = false;
        }

        /// <summary>
        /// Creates the message where clause that hide already saved messages when searching
        /// </summary>
        /// <returns></returns>
        private string CreateMessageWhereClause()
        {
            var sql = new StringBuilder();
            sql.Append(_baseMessageWhereClause);
            if (_excludedPredefinedMessages.Count > 0)
            {
                sql.Append(" AND ( ObjectID Not in (");
                foreach (int id in _excludedPredefinedMessages)
                {
                    sql.AppendFormat(" {0},", id);
                }
                // Replace trailing comma
                sql.Remove(sql.Length - 1, 1);
                sql.Append("))");
            }

            return sql.ToString();
        }

        private void InitializeUdfField()
        {
            UdfEnumValueCache.InitializeCache();
            LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs.UdfFieldDefEditControl.PopulateControlTable(tableUdfEditors, typeof(XFEvent), EventBindingSource, this, null);

        }


        /// <summary>
        /// Compiles a target name depending on target type
        /// </summary>
        /// <param name="genericObject">data service object which is set to target</param>
        /// <returns>target name</returns>
        private string GetTargetName(IDataServiceObject genericObject)
        {
            string targetName = Properties.Resources.NoPrivilege;
            if (genericObject != null)
            {
                if (!Utility.IsPartitionedSystem())
                {
                    targetName = (string)genericObject.Property["Name"];
                }
                else
                {
                    try
                    {
                        Partition p = null;
                        //find partition by ID and add partition name to target name
                        var partId = (int)genericObject.Property["PartitionID"];
                        p = ClientServerConnection.Instance.FindObject(typeof(Partition),
                                                                       (int)genericObject.Property["PartitionID"]) as Partition;
                        if (p != null)
                        {
                            targetName = String.Format(Properties.Resources.NameAndPartition,
                                (string)genericObject.Property["Name"], p.Name);
                        }
                    }
                    catch (ArgumentException)
                    {
                        targetName = (string)genericObject.Property["Name"];
                    }
                }
            }
            return targetName;
        }
        private bool OnEditEventAssessLink(ref EventAssessLink link)
        {
            bool accule = false;
            var dlgSelectionControlEventResource = new ObjectSelectionControlForm(new List<Type>(EventUtilities.ValidEventAssessParameterTypes), false, false, false, false, null, null, null);
            dlgSelectionControlEventResource.ShowTempaltes = false;
            if (link.TargetType != null)
            {
                dlgSelectionControlEventResource.SelectedType = link.TargetType;
            }
            DialogResult result = dlgSelectionControlEventResource.ShowDialog();
            if (result == DialogResult.OK)
            {
                link.TargetType = dlgSelectionControlEventResource.SelectedType;
                link.TargetID = (int)((ObjectKey)dlgSelectionControlEventResource.SelectedObject).Values[0];
                accule = true;
            }
            return accule;
        }

        /// <summary>
        /// Loop through the events messages grid and copy the acknowledge and clear flags to the message links.
        /// </summary>
        /// <returns></returns>
        private bool SaveEventMessageLinksFromGrid()
        {
            dataGridMessages.EndEdit();
            if (dataGridMessages.Rows.Count == 0)
            {
                return true;
            }

            if (_errorRow != null)
            {
                _errorRow.ErrorText = string.Empty;
                _errorRow = null;
            }

            foreach (DataGridViewRow row in dataGridMessages.Rows)
            {
                IEventMessageLink link = (IEventMessageLink)row.Tag;
                link.UseWhenAcknowledging = (bool)row.Cells[2].Value;
                link.UseWhenClearing = (bool)row.Cells[3].Value;
            }
            return true;
        }

        //For Schedule setting, If controller is selected TZ control will be disable.
        private void controllerSelectionControl_Validated(object sender, EventArgs e)
        {
            try
            {
                if (!_dataObject.Template && _dataObject.ControllerID > 0)
                {
                    selectionControlTZ.Enabled = false;
                }
                else
                {
                    selectionControlTZ.Enabled = true;
                }
            }
            catch (System.Exception)
            {
                ;
            }
        }

        private void controllerSelectionControl_Validating(object sender, CancelEventArgs e)
        {
        }
        private void controllerSelectionControl_AcceptHandler(object sender, EventArgs e)
        {
            if (this.controllerSelectionControl.Value != null)
            {
                _dataObject.ControllerID = (int)((ObjectKey)controllerSelectionControl.Value).Values[0];
                DefineValidActions();
            }
        }

        private void dataGridMessages_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // check checkbox
            if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                _modifiedPredefinedMessageInSession = true;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                selectionControlActSchedule.Dispose();
                selectionControlArmSched.Dispose();
                selectionControlArmSched.Dispose();
                selectionControl3.Dispose();
                
                components.Dispose();
            }

            if (disposing && _dataObject != null)
            {
                _dataObject.Dispose();
            }

            selectionControlActSchedule.SelectionPressedHandler -= selControlActSchedule_SelectionPressedHandler;
            selectionControlArmSched.SelectionPressedHandler -= selControlArmSchedule_SelectionPressedHandler;
            selectionControlTZ.SelectionPressedHandler -= selectionControlTZ_SelectionPressedHandler;

            dgvEventAssessParameters.CellContentClick -= dgvEventAssessParameters_CellContentClick;
            tbDelayHour.ValueChanged -= tbDelay_ValueChanged;
            tbDelayMin.ValueChanged -= tbDelay_ValueChanged;
            tbDelaySec.ValueChanged -= tbDelay_ValueChanged;

            tbMinActHour.ValueChanged -= tbMinAct_ValueChanged;
            tbMinActMin.ValueChanged -= tbMinAct_ValueChanged;
            tbMinActSec.ValueChanged -= tbMinAct_ValueChanged;
            
            textBoxPriority.Leave -= textBoxPriority_Leave;

            radioButtonActivationAndDeactivation.CheckedChanged -= radioButtonActivationAndDeactivation_CheckedChanged;
            radioButtonActivationOnly.CheckedChanged -= radioButtonActivationOnly_CheckedChanged;
            radioButtonNever.CheckedChanged -= radioButtonNever_CheckedChanged;

            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.Load -= new EventHandler(this.LoadData);

                tbActivationDelay.TextChanged -= tbActivationDelay_TextChanged;
                tbMinActivationTime.TextChanged -= tbMinActivationTime_TextChanged;

            }

            base.Dispose(disposing);
        }

    }
}
