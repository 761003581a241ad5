/*
 * Manages the door editor's input-link grid, the bindings of monitoring, status and double-swipe
 * fields to DoorBindingSource, the secondary reader filter and the trigger action constraints.
 * Input links are objects in the door's container, and each grid row keeps its link in Tag. The
 * add button creates a link and adds it to the container, remove only marks the link for deletion,
 * and SaveDoorInputLinkFromGrid writes the chosen link types back once ValidateDoorInputLinkValues
 * passes. The row count sets the button states, with adding stopped at 14 rows. It also drives
 * EnableDisableDoorMonitoringTimers, which zeroes every monitoring timer once the grid is empty.
 * The trigger handlers rebuild the allowed actions whenever the selected property or its value
 * changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows;
using System.Windows.Forms;
using Infragistics.Win;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using CCUREIDBadgeData;
using LanneDex.CrossFire.Common.Misc;
using Resources = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public partial class iStarDoorEditControl : CC8xDoorEditControl
    {
        #region Event Handlers
        /// <summary>
        /// Rebuilds the secondary outbound reader filter from the chosen secondary inbound reader.
        /// A set value embeds the reader IDs and the board ID straight into the clause. Empty text
        /// clears the ID and switches the clause to '?' placeholders bound through collection
        /// arguments. If the value is set but the text is empty, both blocks run and the second
        /// clause is the one kept.
        /// </summary>
        private void selectionControlSecondaryInboundReader_AcceptHandler(object sender, EventArgs e)
        {
            if (selectionControlSecondaryInboundReader.Value != null)
            {
                // The first value of the selected object key is taken as the reader ID. It is
                // stored before the board lookup so the filter below can use it.
                _secondaryInReaderID = (int)((ObjectKey)selectionControlSecondaryInboundReader.Value).Values[0];
                // The outbound list is limited to readers on the same board as the chosen inbound
                // reader.
                int iStarDoorControllerID = _iStarDoor.ConvertReaderIDToBoardID(_secondaryInReaderID);

                selectionControlSecondaryOutboundReader.WhereClause = string.Format(CultureInfo.CurrentCulture, "(ControllerID = {0} AND ControllerClassType='{1}') AND "
                    + "(ReaderDirection = {2}  OR ObjectID <> {3} OR ObjectID <> {4} OR ObjectID <> {5}) AND ReaderType = {6} AND BoardID = {7}",
                    new object[] { _iStarDoor.ControllerID, _iStarDoor.ControllerClassType, (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderDirectionValue.Out,
                        _outReaderId, _inReaderId, _secondaryInReaderID, (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.IclassReader, iStarDoorControllerID });
                // The clause has no '?' placeholders, so null is passed to clear any arguments
                // left over from the empty-text branch.
                selectionControlSecondaryOutboundReader.SetCollectionArgs(null);

                
            }

            if (string.IsNullOrEmpty(selectionControlSecondaryInboundReader.Text))
            {
                // Resetting to 0 drops the secondary reader ID and also removes the board
                // restriction from the filter.
                _secondaryInReaderID = 0;

                selectionControlSecondaryOutboundReader.WhereClause = string.Format(CultureInfo.CurrentCulture, "(ControllerID = {0} AND ControllerClassType='{1}') AND "
                 + "(ReaderDirection = {2}  OR ObjectID <> ? OR ObjectID <> ?) AND ReaderType = {3}",
                 new object[] { _iStarDoor.ControllerID, _iStarDoor.ControllerClassType, (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderDirectionValue.Out,
                                (int)LanneDex.NextGen.Common.SecurityObjectDefinitions.ReaderTypes.IclassReader });

                // The two values fill the two '?' placeholders in the clause in order: the
                // outbound reader first, then the inbound reader. The array is kept in _args.
                _args = new object[] { _outReaderId, _inReaderId };
                selectionControlSecondaryOutboundReader.SetCollectionArgs(_args);
            }
        }

        /// <summary>
        /// The four status text boxes bind with formatting turned off, so they show the raw text of
        /// each status property.
        /// </summary>
        private void SetupAdvancedDoorMonitoringStatusDataBinding()
        {
            textBoxDoorOpenAlarmStatus.DataBindings.Add(new Binding("Text", DoorBindingSource, "DoorOpenAlarmStatus", false));
            textBoxLockUnsecuredStatus.DataBindings.Add(new Binding("Text", DoorBindingSource, "LockUnsecuredStatus", false));
            textBoxLockTamperStatus.DataBindings.Add(new Binding("Text", DoorBindingSource, "LockTamperStatus", false));
            textBoxDSMTamperStatus.DataBindings.Add(new Binding("Text", DoorBindingSource, "DSMTamperStatus", false));
        }

        /// <summary>
        /// The change-time boxes bind with formatting turned on. EnableDisableDoorMonitoringTimers
        /// enables them, or disables them and writes "0" into them, based on the grid's row count.
        /// </summary>
        private void SetupDoorMonitoringDataBinding()
        {
            textBoxCrashBarChangeTime.DataBindings.Add(new Binding("Text", DoorBindingSource, "CrashBarChangeTime", true));
            textBoxBondSensorChangeTime.DataBindings.Add(new Binding("Text", DoorBindingSource, "BondSensorChangeTime", true));
            textBoxLatchBoltChangeTime.DataBindings.Add(new Binding("Text", DoorBindingSource, "LatchBoltChangeTime", true));
            textBoxCamSensorChangeTime.DataBindings.Add(new Binding("Text", DoorBindingSource, "CamSensorChangeTime", true));
            textBoxDSMSideAChangeTime.DataBindings.Add(new Binding("Text", DoorBindingSource, "DSMSideAChangeTime", true));
            textBoxDSMSideBChangeTime.DataBindings.Add(new Binding("Text", DoorBindingSource, "DSMSideBChangeTime", true));
            textBoxRTEChangeTime.DataBindings.Add(new Binding("Text", DoorBindingSource, "RTEChangeTime", true));
        }

        /// <summary>
        /// The double-swipe schedule, personnel groups, priority, status and unlock grace time bind
        /// to DoorBindingSource properties of the same names.
        /// </summary>
        private void SetupDoubleSwipeDataBinding()
        {
            selectionControlSchedule.DataBindings.Add(new Binding("Value", DoorBindingSource, "DoubleSwipeScheduleObjectKey", true));
            personnelGroup2.DataBindings.Add(new Binding("Value", DoorBindingSource, "DoubleSwipePersonnelGroup2Key", true));
            numericPriority.DataBindings.Add(new Binding("Value", DoorBindingSource, "DoubleSwipePriority", true));
            selectionControlPersonnelGroup.DataBindings.Add(new Binding("Value", DoorBindingSource, "DoubleSwipePersonnelGroupKey", true));
            textBoxDoubleSwipeStatus.DataBindings.Add(new Binding("Text", DoorBindingSource, "DoubleSwipeStatus", true));
            textBoxUnlockGrace.DataBindings.Add(new Binding("Text", DoorBindingSource, "UnlockGraceTime", true));
        }

        /// <summary>
        /// Empties the shunt-expiration and alternate-shunt selectors. The
        /// _dimmedNonIPACMDoorControls flag makes every call after the first do nothing.
        /// </summary>
        private void ClearControlsNotInIPACMDoor()
        {
            if (!_dimmedNonIPACMDoorControls)
            {
                // Only a positive ID is zeroed and its shown value cleared. In both branches the
                // selector gets an empty display list, so nothing is left to pick.
                if (_shuntExpireId > 0)
                {
                    _shuntExpireId = 0;
                    selectionControlShuntExpiration.Value = string.Empty;
                    var objectList = new List<IDataServiceObject>();
                    selectionControlShuntExpiration.StaticDisplayList = objectList;
                }
                else
                {
                    var objectList = new List<IDataServiceObject>();
                    selectionControlShuntExpiration.StaticDisplayList = objectList;
                }
                

                if (_altShuntId > 0)
                {
                    _altShuntId = 0;
                    selectionControlAltShunt.Value = string.Empty;
                    var objectList = new List<IDataServiceObject>();
                    selectionControlAltShunt.StaticDisplayList = objectList;
                }
                else
                {
                    var objectList = new List<IDataServiceObject>();
                    selectionControlAltShunt.StaticDisplayList = objectList;
                }
                // Setting the flag here stops the clearing from running again on later calls.
                _dimmedNonIPACMDoorControls = true;
            }
        }
        #endregion

        /// <summary>
        /// Fills the link-type combo column with exactly twelve InputTypes values, NoneInput among
        /// them. Each is wrapped with a translated label whose resource id is "InputTypes_" plus
        /// the value name, for example "InputTypes_LatchBolt". Values appear in the order
        /// Enum.GetValues returns them.
        /// </summary>
        private void InitializeDoorInputLinkGrid()
        {            
            dgvDoorInputLink.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvDoorInputLink.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ArrayList doorInputLinkList = new ArrayList();
            // Any InputTypes value without a case label below is left out of the dropdown.
            foreach (InputTypes type in Enum.GetValues(typeof(InputTypes)))
            {
                switch (type)
                {
                    case InputTypes.RequestToExitInput:
                    case InputTypes.FloorSelectInput1:
                    case InputTypes.FloorSelectInput2:
                    case InputTypes.FloorSelectInput3:
                    case InputTypes.FloorSelectInput4:
                    case InputTypes.DSMSideA:
                    case InputTypes.DSMSideB:                    
                    case InputTypes.ChallengeResetInput:
                    case InputTypes.CrashBarAuxInput:
                    case InputTypes.CrashBarInput:
                    case InputTypes.LatchBolt:
                    case InputTypes.NoneInput:
                        {
                            doorInputLinkList.Add(new ComboBoxEnum(type, CoreUtilities.GetTranslatedStringFromResourceId(typeof(iStarDoorInputLink), string.Format("{0}_{1}", typeof(InputTypes).Name, type.ToString()))));
                        }
                        break;
                }
            }
            // The column shows each item's DisplayObject and stores its ValueObject. That stored
            // value is what SaveDoorInputLinkFromGrid later casts back to InputTypes.
            columnDoorInputLinkType.DataSource = doorInputLinkList;
            columnDoorInputLinkType.DisplayMember = "DisplayObject";
            columnDoorInputLinkType.ValueMember = "ValueObject";
        }

        /// <summary>
        /// Rebuilds the grid from the door's container, with one row for each iStarDoorInputLink
        /// that is not marked for deletion. Because removed links stay in the container with only
        /// the flag set, this filter is what keeps them out of the grid.
        /// </summary>
        private void InitializeDoorInputLinks()
        {
            InitializeDoorInputLinkGrid();
            dgvDoorInputLink.Rows.Clear();
            if (_door != null && _door.Container != null)
            {
                foreach (IDataServiceObject obj in _door.Container)
                {
                    if (obj is iStarDoorInputLink && !obj.MarkForDeletion)
                    {
                        IiStarDoorInputLink link = (IiStarDoorInputLink)obj;

                        int iRow = dgvDoorInputLink.Rows.Add();
                        DataGridViewRow gridRow = dgvDoorInputLink.Rows[iRow];
                        // The row Tag holds the link itself. Remove reads it to mark the link for
                        // deletion, and save reads it to write the link type.
                        gridRow.Tag = link;
                        FillGridFromDoorInputLinks(iRow, link);
                    }
                }
            }

            if (dgvDoorInputLink.Rows.Count > 0)
            {
                dgvDoorInputLink.Rows[0].Selected = true;
                dgvDoorInputLink.Focus();
            }

            // The grid's change flag is cleared after the rows are filled, so the fill alone
            // leaves it false.
            dgvDoorInputLink.ControlChanged = false;
            if (dgvDoorInputLink.SelectedRows.Count >= 1)
            {
                toolStripButtonRemoveDoorInputLink.Enabled = true;
            }
            else
            {
                toolStripButtonRemoveDoorInputLink.Enabled = false;
            }

            // Template doors cannot get new links. This runs after the fills, which may have
            // turned the add button back on.
            if (_door != null && _door.Template)
            {
                toolStripButtonAddDoorInputLink.Enabled = false;
            }

            EnableDisableDoorMonitoringTimers();
        }

        /// <summary>
        /// Zero skips the range check. Any other value must be from 5 to 120. For example, 3 or 121
        /// sets the error text and cancels validation, which keeps focus on the control, while 0, 5
        /// and 120 pass.
        /// </summary>
        private void ConditionalAccessResponseTime_Validating(object sender, CancelEventArgs e)
        {
            numericConditionalAccessResponseTime.FormErrorProvider.Clear();
            if (numericConditionalAccessResponseTime.Value > 0)
            {
                if (numericConditionalAccessResponseTime.Value < 5 || numericConditionalAccessResponseTime.Value > 120)
                {
                    numericConditionalAccessResponseTime.FormErrorProvider.SetError(numericConditionalAccessResponseTime, Resources.ConditionalAccessResponseTimeInvalid);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Writes one link into a row: the link type into cell 1, and the input's name into cell 0
        /// with the input's key in that cell's Tag. It then refreshes the button states and the
        /// timer boxes.
        /// </summary>
        private void FillGridFromDoorInputLinks(int iRow, IiStarDoorInputLink dil)
        {
            int iInputID = dil.InputID;

            dgvDoorInputLink.Rows[iRow].Cells[1].Value = dil.LinkType;

            ObjectKey inputKey = null;
            // An InputID of 0 or below gets no key. Cell 0 then stays null, and
            // ValidateDoorInputLinkValues rejects that row on save.
            if (iInputID > 0)
            {
                inputKey = new ObjectKey(typeof(iStarInput), iInputID);
            }



            if (inputKey != null)
            {
                // If the input cannot be found, cell 0 is left null in the same way as a missing
                // ID.
                IiStarInput input = ClientServerConnection.Instance.FindObject(inputKey, false) as IiStarInput;
                if (input != null)
                {
                    string sName = "";
                    sName = input.Name;

                    dgvDoorInputLink.Rows[iRow].Cells[0].Value = sName.ToString();
                    dgvDoorInputLink.Rows[iRow].Cells[0].Tag = inputKey;
                }
            }

            // Adding is allowed only while the grid has fewer than 14 rows. The 14th row turns the
            // add button off.
            if (dgvDoorInputLink.Rows.Count >= 14)
            {
                toolStripButtonAddDoorInputLink.Enabled = false;
            }
            else
            {
                toolStripButtonAddDoorInputLink.Enabled = true;
            }

            // The remove button follows whether the grid has any rows, not whether any row is
            // selected.
            if (dgvDoorInputLink.Rows.Count == 0)
            {
                toolStripButtonRemoveDoorInputLink.Enabled = false;
            }
            else
            {
                toolStripButtonRemoveDoorInputLink.Enabled = true;
            }

            EnableDisableDoorMonitoringTimers();
        }

        /// <summary>
        /// Lets the user pick one free input on the door's controller and adds it as a new link.
        /// Candidates must have OwnerID 0 and one of six input types (bond sensor, crash bar, crash
        /// bar aux, latch bolt, DSM side A or B). Inputs on four excluded board and reader class
        /// types are left out, as are the door's _dsmInputId and _rteInputId.
        /// </summary>
        private void toolStripButtonAddDoorInputLink_Click(object sender, EventArgs e)
        {
            ObjectSelectionControl objectSelectionControl = new ObjectSelectionControl();
            if (objectSelectionControl != null)
            {
                objectSelectionControl.AllowMultiSelect = false;
                objectSelectionControl.LocalOnly = true;
                objectSelectionControl.SelectedType = typeof(iStarInput);
                objectSelectionControl.SetValidTypes(new Type[] { typeof(iStarInput) });

                // Placeholders {6} to {9} hold the four excluded class-type names, and {10} and
                // {11} hold the two DSM side input types. The input-type placeholders are not in
                // numeric order.
                string whereClause = string.Format(CultureInfo.CurrentCulture,
                    "ControllerID = {0} AND ControllerClassType='{1}' AND BoardClassType <> '{6}' AND BoardClassType <> '{7}'  " +
                    "AND BoardClassType <> '{8}' AND BoardClassType <> '{9}' AND OwnerID=0 " +
                    "AND (InputType = {2} OR InputType = {3} OR InputType = {4} OR InputType = {5} OR InputType = {10} OR InputType = {11}) " +
                    "AND ObjectID <> ?  AND ObjectID <> ?",
                    _door.ControllerID, _door.ControllerClassType,
                    Convert.ToString((int)InputTypes.BondSensorInput), Convert.ToString((int)InputTypes.CrashBarInput),
                    Convert.ToString((int)InputTypes.CrashBarAuxInput),
            Convert.ToString((int)InputTypes.LatchBolt), typeof(iStarPIM485Board).FullName, typeof(iStarPIM485Reader).FullName, typeof(iStarAperioHubBoard).FullName, typeof(iSTARAperioReader).FullName,
                    Convert.ToString((int)InputTypes.DSMSideA), Convert.ToString((int)InputTypes.DSMSideB));

                // The text from GetWhereClauseForMonitoringInputs is added directly after the
                // final "?" with no separator.
                objectSelectionControl.WhereClause = whereClause + GetWhereClauseForMonitoringInputs();
                // The two arguments fill the two '?' placeholders in order: the DSM input ID
                // first, then the RTE input ID.
                objectSelectionControl.WhereArgs = new object[] { _dsmInputId, _rteInputId };

                List<ObjectKey> selectedObjectKeys = objectSelectionControl.ShowObjectSelectionForm(null);

                if (selectedObjectKeys != null && selectedObjectKeys.Count > 0)
                {
                    for (int indx = 0; indx < selectedObjectKeys.Count; indx++)
                    {
                        ObjectKey inputKey = selectedObjectKeys[indx];
                        // The new link gets only its InputID. Its LinkType keeps whatever the
                        // created object starts with until the user picks a type and the grid is
                        // saved.
                        iStarDoorInputLink dil = (iStarDoorInputLink)ClientServerConnection.Instance.CreateObject(typeof(iStarDoorInputLink));
                        if (dil != null)
                        {
                            dil.InputID = (int)inputKey.Values[0];
                            int newRow = dgvDoorInputLink.Rows.Add();
                            // The Tag is set before FillGridFromDoorInputLinks runs, and the link
                            // joins the container right away, so a later remove marks this same
                            // object for deletion.
                            dgvDoorInputLink.Rows[newRow].Tag = dil;
                            _door.Container.Add(dil);

                            bool rowAlreadySelected = dgvDoorInputLink.Rows[newRow].Selected;

                            if (!rowAlreadySelected)
                            {
                                dgvDoorInputLink.Rows[newRow].Selected = true;
                            }
                            FillGridFromDoorInputLinks(newRow, dil);
                            if (dgvDoorInputLink.SelectedRows.Count > 0)
                            {
                                toolStripButtonRemoveDoorInputLink.Enabled = true;
                            }
                            else
                            {
                                toolStripButtonRemoveDoorInputLink.Enabled = false;
                            }

                        }
                    }
                }
            }

            // This only turns the add button off. The fill above has already turned it back on
            // whenever there are fewer than 14 rows.
            if (dgvDoorInputLink.Rows.Count >= 14)
            {
                toolStripButtonAddDoorInputLink.Enabled = false;
            }
            EnableDisableDoorMonitoringTimers();
        }

        /// <summary>
        /// Removing a row marks its link for deletion instead of taking it out of the container.
        /// The link is kept there for the save, and InitializeDoorInputLinks skips it. Rows without
        /// a link in Tag are left in the grid.
        /// </summary>
        private void toolStripButtonRemoveDoorInputLink_Click(object sender, EventArgs e)
        {
            if (dgvDoorInputLink.SelectedRows.Count == 0)
            {
                return;
            }
            foreach (DataGridViewRow selectedRow in dgvDoorInputLink.SelectedRows)
            {
                IiStarDoorInputLink dil = selectedRow.Tag as IiStarDoorInputLink;
                if (dil != null)
                {
                    dil.MarkForDeletion = true;
                    dgvDoorInputLink.Rows.Remove(selectedRow);
                }
            }

            if (dgvDoorInputLink.Rows.Count >= 14)
            {
                toolStripButtonAddDoorInputLink.Enabled = false;
            }
            else
            {
                toolStripButtonAddDoorInputLink.Enabled = true;
            }

            if (dgvDoorInputLink.Rows.Count == 0)
            {
                toolStripButtonRemoveDoorInputLink.Enabled = false;
            }
            else
            {
                toolStripButtonRemoveDoorInputLink.Enabled = true;
            }
            EnableDisableDoorMonitoringTimers();
        }

        /// <summary>
        /// Writes each row's chosen link type back to its link. It returns true at once for an
        /// empty grid, and returns false without changing any link if any row fails validation.
        /// </summary>
        private bool SaveDoorInputLinkFromGrid()
        {
            // Ending the edit first commits a combo choice that is still open, so the values read
            // below are current.
            dgvDoorInputLink.EndEdit();

            if (dgvDoorInputLink.Rows.Count == 0)
            {
                return true;
            }

            if (!ValidateDoorInputLinkValues())
            {
                return false;
            }

            foreach (DataGridViewRow row in dgvDoorInputLink.Rows)
            {
                // Every row's Tag is cast straight to iStarDoorInputLink, which both the load and
                // the add paths put there.
                iStarDoorInputLink dil = (iStarDoorInputLink)row.Tag;
                dil.LinkType = (InputTypes)row.Cells[1].Value;
            }
            return true;
        }

        /// <summary>
        /// Stops at the first row that has no input, no type, or NoneInput as its type. It brings
        /// that row into view by switching to the monitoring tab, focusing the grid and setting the
        /// row's error text. NoneInput can be chosen in the dropdown but is always rejected here.
        /// </summary>
        private bool ValidateDoorInputLinkValues()
        {
            foreach (DataGridViewRow row in dgvDoorInputLink.Rows)
            {

                if (row.Cells[0].Value == null || row.Cells[1].Value == null || ((InputTypes)row.Cells[1].Value) == InputTypes.NoneInput)
                {
                    tabControlDoor.SelectedTab = tabPageDoorMonitoring;
                    dgvDoorInputLink.Focus();
                    row.ErrorText = Resources.DoorInputLinkIncorrectConfiguration;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Expands to: no Aperio 485 part, no PIM 485 part, and radioButtonNone checked. If any one
        /// of these is not true, the result is false.
        /// </summary>
        private bool ConditionalAccessEnabled()
        {
            return !((ContainsAperio485() || ContainsPIM485()) || !radioButtonNone.Checked);
        }
        /// <summary>
        /// With one or more rows, all seven change-time boxes are enabled. With none, they are
        /// disabled, and both the door's values and the box text are set to zero, so no timer is
        /// kept without an input link.
        /// </summary>
        private void EnableDisableDoorMonitoringTimers()
        {
            if (dgvDoorInputLink.Rows.Count > 0)
            {
                textBoxCrashBarChangeTime.Enabled = true;
                textBoxBondSensorChangeTime.Enabled = true;
                textBoxLatchBoltChangeTime.Enabled = true;
                textBoxCamSensorChangeTime.Enabled = true;
                textBoxDSMSideAChangeTime.Enabled = true;
                textBoxDSMSideBChangeTime.Enabled = true;
                textBoxRTEChangeTime.Enabled = true;
            }
            else
            {
                textBoxCrashBarChangeTime.Enabled = false;
                textBoxBondSensorChangeTime.Enabled = false;
                textBoxLatchBoltChangeTime.Enabled = false;
                textBoxCamSensorChangeTime.Enabled = false;
                textBoxDSMSideAChangeTime.Enabled = false;
                textBoxDSMSideBChangeTime.Enabled = false;
                textBoxRTEChangeTime.Enabled = false;

                // The door's values are zeroed only when it is not null, but the box text is reset
                // in either case.
                if (_iStarDoor != null)
                {
                    _iStarDoor.CrashBarChangeTime = 0;
                    _iStarDoor.BondSensorChangeTime = 0;
                    _iStarDoor.LatchBoltChangeTime = 0;
                    _iStarDoor.CamSensorChangeTime = 0;
                    _iStarDoor.DSMSideAChangeTime = 0;
                    _iStarDoor.DSMSideBChangeTime = 0;
                    _iStarDoor.RTEChangeTime = 0;
                }
                
                textBoxCrashBarChangeTime.Text = "0";
                textBoxBondSensorChangeTime.Text = "0";
                textBoxLatchBoltChangeTime.Text = "0";
                textBoxCamSensorChangeTime.Text = "0";
                textBoxDSMSideAChangeTime.Text = "0";
                textBoxDSMSideBChangeTime.Text = "0";
                textBoxRTEChangeTime.Text = "0";
            }
        }

        /// <summary>
        /// Locks the whole monitoring area: the timer group, the grid and both toolbar buttons.
        /// </summary>
        private void DisableDoorMonitoring()
        {
            this.groupBoxMonitoringTimers.Enabled = false;

            this.dgvDoorInputLink.Enabled = false;
            this.toolStripButtonAddDoorInputLink.Enabled = false;
            this.toolStripButtonRemoveDoorInputLink.Enabled = false;
        }

        /// <summary>
        /// Each time the trigger property changes, the door, controller and shared actions are
        /// first removed. Then the action constraints are set again for the new property, and the
        /// action list is reset at the end. Property names not listed below get only the removals
        /// and the reset.
        /// </summary>
        private void _triggers_SelectedActionChanging(object sender, ActionControlEventArgs e)
        {
            // Remove all door actions
            TriggerUtilities.RemoveIStarDoorTriggerActions(_triggers);
            TriggerUtilities.RemoveIStarTriggerActions(_triggers);
            TriggerUtilities.RemoveSharedTriggerActions(_triggers);

            // For double swipe, the output constraint is removed. For admit status, the action is
            // limited to general outputs of the door's controller class that are not templates.
            // Both then allow non-template events outside the time spec.
            if (string.Equals(e.PropertyName, "DoubleSwipeStatus") || String.Equals(e.PropertyName, "AdmitStatus"))
            {
                if (String.Equals(e.PropertyName, "DoubleSwipeStatus"))
                {
                    _triggers.RemoveActionConstraint(typeof(ActivateOutput));
                }
                else
                {
                    _triggers.AddActionConstraint(typeof(ActivateOutput), true,
                        string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = 0", _iStarDoor.ControllerClassType.FullName, (int)OutputTypes.General), new object[] { }, false);
                }
                _triggers.AddActionConstraint(typeof(ActivateEventOutsideTimeSpec), true, string.Format("Template = 0"), new object[] { }, true);

                // The pre-admit value removes both constraints that were just added.
                if ((e.PropertyValue != null) && ((string)e.PropertyValue).Equals(ADMIT_STATUS_PREADMIT_VALUE))
                {
                    _triggers.RemoveActionConstraint(typeof(ActivateEventOutsideTimeSpec));
                    _triggers.RemoveActionConstraint(typeof(ActivateOutput));
                }
            }
            else if (String.Equals(e.PropertyName, "DoorOpenAlarmStatus") || String.Equals(e.PropertyName, "LockUnsecuredStatus") || String.Equals(e.PropertyName, "LockTamperStatus") || String.Equals(e.PropertyName, "DSMTamperStatus") || String.Equals(e.PropertyName, "RejectLimitReachedStatus"))
            {
                _triggers.RemoveActionConstraint(typeof(ActivateOutput));
                _triggers.RemoveActionConstraint(typeof(ActivateEventOutsideTimeSpec));
            }
            else if (String.Equals(e.PropertyName, "AlarmStateStatus") || String.Equals(e.PropertyName, "ModeStatus") || String.Equals(e.PropertyName, "OpenStatus"))
            {
                // Only these three door-state properties load the door trigger actions again and
                // allow both output and outside-time-spec actions.
                TriggerUtilities.GetIStarDoorTriggerActions(_triggers, _iStarDoor.ControllerClassType.FullName, true);

                _triggers.AddActionConstraint(typeof(ActivateOutput), true,
                        string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = 0", _iStarDoor.ControllerClassType.FullName, (int)OutputTypes.General), new object[] { }, false);
                _triggers.AddActionConstraint(typeof(ActivateEventOutsideTimeSpec), true, string.Format("Template = 0"), new object[] { }, true);
            }
            TriggerUtilities.ResetActionList(_triggers);
        }

        /// <summary>
        /// A pre-admit value on AdmitStatus limits ActivateEvent to non-template events on the same
        /// controller, with the output and outside-time-spec constraints removed. Any other
        /// property or value sets ActivateEvent back to any non-template event.
        /// </summary>
        private void _triggers_SelectedPropertyValueChanged(object sender, ActionControlEventArgs e)
        {
            string whereClause = String.Empty;

            if (e.PropertyName != null && e.PropertyName.Equals("AdmitStatus") && (e.PropertyValue != null) && ((string)e.PropertyValue).Equals(ADMIT_STATUS_PREADMIT_VALUE))
            {
                // The controller class type and controller ID come from _CC8xDoor, not from
                // _iStarDoor.
                whereClause = string.Format("ControllerClassType = '{0}' AND ControllerID = {1} AND Template = 0", _CC8xDoor.ControllerClassType.ToString(), _CC8xDoor.ControllerID);

                _triggers.RemoveActionConstraint(typeof(ActivateEventOutsideTimeSpec));
                _triggers.RemoveActionConstraint(typeof(ActivateOutput));
                _triggers.RemoveActionConstraint(typeof(ActivateEvent));
                _triggers.AddActionConstraint(typeof(ActivateEvent), true, whereClause, new object[] { }, false);
            }
            else
            {
                whereClause = "Template = 0";
                _triggers.RemoveActionConstraint(typeof(ActivateEvent));
                _triggers.AddActionConstraint(typeof(ActivateEvent), true, whereClause, new object[] { }, true);
            }
        }
    }
}
