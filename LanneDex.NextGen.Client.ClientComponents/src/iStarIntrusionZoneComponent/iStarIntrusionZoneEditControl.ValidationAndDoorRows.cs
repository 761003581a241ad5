/*
 * Validates the disarm-delay picker and the zone's trigger actions, resets the arm and disarm
 * controls, and counts and fills the door and input grid rows of the iStar intrusion zone editor.
 * Each validator first clears its earlier error. On failure it shows a message, through the
 * picker's error provider or on the row in the triggers grid, switches the tab control to the page
 * that holds the bad value, and returns false. ValidateTriggers sends each live trigger to a set
 * of small check methods, chosen by the property the trigger watches and the value it waits for;
 * these checks share the _triggers grid, the tab control and _intrusionZone. The door and input
 * row helpers detach the grids' CellValueChanged handlers while they write cells, so those writes
 * do not raise the handlers, and then reattach them.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Diagnostics;
using TORLEVO.Enterprise.Common.Services;
using TORLEVO.Enterprise.Common.Journal;


namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
	public partial class iStarIntrusionZoneEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
	{
        #region Validation
        /// <summary>
        /// Returns whether the disarm delay picker holds an allowed value, leaving an error mark on
        /// the picker when it does not.
        /// </summary>
        private bool dateTimePickerDisarmingDelayValidation()
        {
            // Clears any earlier mark first, so that a value that is now valid does not keep an
            // old error.
            dateTimePickerDisarmDelay.FormErrorProvider.SetError(dateTimePickerDisarmDelay, String.Empty);
            // Only the Minute and Second parts of the picker's value are passed on; its hour and
            // date play no part in the check.
            if (!IntrusionZone.ValidateDisarmDelay(dateTimePickerDisarmDelay.Value.Minute, dateTimePickerDisarmDelay.Value.Second))
            {
                dateTimePickerDisarmDelay.FormErrorProvider.SetError(dateTimePickerDisarmDelay, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.InvalidDisarmDelayValue);
                // Brings the Arm/Disarm page to the front so the user can see the flagged picker.
                tabControlIntrusionZone.SelectedTab = tabPageArmDisarm;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks every object in the zone's container and checks each trigger action against rules
        /// chosen by its PropertyName and PropertyValue. It stops at the first trigger that fails,
        /// because the failing check has already marked that grid row and selected the Triggers
        /// page, and then returns false. It returns true when no trigger fails, and also when the
        /// container holds no actions.
        /// </summary>
        private bool ValidateTriggers()
        {
            bool valid = true;

            // The container can hold objects other than action items, such as the inputs added by
            // SetInputToGeneralInContainer, so each object is cast and anything that is not an
            // action is skipped.
            foreach (IDataServiceObject o in _intrusionZone.Container)
            {
                IActionItem action = o as IActionItem;

                // Actions flagged for deletion are neither checked nor cleared.
                if (action != null && !action.MarkForDeletion)
                {
                    // Clears any error left on this action's row by an earlier run before it is
                    // checked again.
                    _triggers.SetErrorInGrid(action, null);

                    ActivateEvent item = action.ActionObject as ActivateEvent;
                    // Only ActivateEvent actions whose target type name equals the full name of
                    // XFEvent are checked; any other action passes without a check.
                    if (item != null && item.TargetType == typeof(LanneDex.CrossFire.Common.Objects.XFEvent).FullName)
                    {
                        int targetKey = item.TargetId;
                        ObjectKey iObjKey = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.XFEvent), targetKey);
                        // The target event is looked up by type and TargetId. If no event is
                        // found, the trigger is skipped and does not count as invalid.
                        IXFEvent targetEvent = ClientServerConnection.Instance.FindObject(iObjKey, false) as IXFEvent;
                        if (targetEvent != null)
                        {
                            string propertyName = action.PropertyName;

                            // PropertyName is compared with ordinal, case-sensitive string
                            // equality, so a name that differs only in case falls through to the
                            // final else branch.
                            if (propertyName.Equals("ViolationStateStatus"))
                            {
                                // PropertyValue holds the enum value as a decimal number string.
                                // Formatting with {0:D} turns the NotViolated member into the same
                                // form: for a member whose underlying value is 3 the string is
                                // "3". The Enum.Parse on the member's own name returns that
                                // member.
                                if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(ViolationStateStatus), ViolationStateStatus.NotViolated.ToString()))))
                                {
                                    //Validate that it is a host event.
                                    if (!CheckForHostEvent(targetEvent, action))
                                    {
                                        valid = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    // For any other violation value, a panel event must belong to
                                    // this zone's controller and must use a ScheduleID of 2. A
                                    // host event passes both checks, since each of them tests only
                                    // events with a nonzero ControllerID.
                                    if (!CheckForPanelEventMatchPanelInIZ(targetEvent, action))
                                    {
                                        valid = false;
                                        break;
                                    }
                                    if (!CheckForPanelEventWithNonAlwaysSched(targetEvent, action))
                                    {
                                        valid = false;
                                        break;
                                    }
                                }
                            }
                            else if (propertyName.Equals("ReadyToArmStatus"))
                            {
                                // When waiting for ReadyToArm, only a host event with a nonzero
                                // schedule passes. Because CheckForHostEvent runs first, a panel
                                // event is rejected before the schedule check.
                                if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(ReadyToArmStateStatus), ReadyToArmStateStatus.ReadyToArm.ToString()))))
                                {
                                    //Only host event and host or host panel will be active.
                                    if (!CheckForHostEvent(targetEvent, action))
                                    {
                                        valid = false;
                                        break;
                                    }
                                    if (!CheckForHostEventWithNoSchedule(targetEvent, action))
                                    {
                                        valid = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    // For any other ready-to-arm value, both kinds of event can
                                    // pass: a panel event through the controller and schedule
                                    // checks, and a host event through the schedule check.
                                    if (!CheckForPanelEventMatchPanelInIZ(targetEvent, action))
                                    {
                                        valid = false;
                                        break;
                                    }
                                    if (!CheckForPanelEventWithNonAlwaysSched(targetEvent, action))
                                    {
                                        valid = false;
                                        break;
                                    }
                                    if (!CheckForHostEventWithNoSchedule(targetEvent, action))
                                    {
                                        valid = false;
                                        break;
                                    }
                                }
                            }
                            else if (propertyName.Equals("ModeStatus"))
                            {
                                // ModeStatus triggers get the same three checks as non-ReadyToArm
                                // ready-to-arm triggers, whatever the value they wait for.
                                if (!CheckForPanelEventMatchPanelInIZ(targetEvent, action))
                                {
                                    valid = false;
                                    break;
                                }
                                if (!CheckForPanelEventWithNonAlwaysSched(targetEvent, action))
                                {
                                    valid = false;
                                    break;
                                }
                                if (!CheckForHostEventWithNoSchedule(targetEvent, action))
                                {
                                    valid = false;
                                    break;
                                }
                            }
                            else if (propertyName.Equals("ArmCheckStatus"))
                            {
                                //Only Panel Event, and same panel in the IZ - no handling of a host event because it does not tell you the check result and not held
                                if (!CheckForPanelEvent(targetEvent, action))
                                {
                                    valid = false;
                                    break;
                                }
                                if (!CheckForPanelEventMatchPanelInIZ(targetEvent, action))
                                {
                                    valid = false;
                                    break;
                                }
                                // Unlike the other branches, here a panel event must use a
                                // ScheduleID greater than 2.
                                if (!CheckForPanelEventWithNonAlwaysNeverSched(targetEvent, action))
                                {
                                    valid = false;
                                    break;
                                }
                            }
                            else
                            {
                                // For any other property name, the property's type is taken from
                                // IntrusionZone by reflection, and Enum.Parse treats that type as
                                // an enum that has a member named Unknown.
                                PropertyInfo pi = typeof(IntrusionZone).GetProperty(action.PropertyName);

                                // Rejects a trigger that waits for the Unknown value of that enum,
                                // compared in the same decimal string form as above.
                                if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(pi.PropertyType, "Unknown"))))
                                {
                                    tabControlIntrusionZone.SelectedTab = tabPageTriggers;
                                    _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.UnknownError);
                                    valid = false;
                                    break;
                                }
                            }
                        }
                    }
                }                
            }

            // False when the loop was left by a break, and true otherwise.
            return valid;
        }
        #endregion

        #region New block copy logic

        /// <summary>
        /// sets the default values of armMethod, disarmMethod, armDelay, and disarmDelay combobox and datetimepickers
        /// </summary>
        private void SetSaveAndNewProperties(IiStarIntrusionZone newZone)
        {
            // The combo boxes are set by their display text, so the text must match the translated
            // entry that the combo box lists for "None".
            comboBoxArmMethod.Text = CoreUtilities.GetTranslatedStringFromResourceId(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarIntrusionZone), "ArmMethod_None");
            comboBoxDisarmMethod.Text = CoreUtilities.GetTranslatedStringFromResourceId(typeof(LanneDex.NextGen.Common.SecurityObjects.iStarIntrusionZone), "DisarmMethod_None");
            // This value has zero hour, minute and second, which the pickers show as a delay of
            // zero; the date part is fixed so that the value is a valid DateTime.
            System.DateTime clearTime = new System.DateTime(2006, 1, 1, 0, 0, 0);
            dateTimePickerArmingDelay.Value = clearTime;
            dateTimePickerDisarmDelay.Value = clearTime;

        }
        #endregion

        #region New Column managers

        /// <summary>
        /// Fails only for a host event (ControllerID 0) whose action has ScheduleID 0. A panel
        /// event, or a host event with any nonzero schedule, passes.
        /// </summary>
        private bool CheckForHostEventWithNoSchedule(IXFEvent targetEvent, IActionItem action)
        {
            if (targetEvent.ControllerID == 0 && action.ScheduleID == 0)
            {
                //Schedlue can never be blank OR There is always one schedule
                tabControlIntrusionZone.SelectedTab = tabPageTriggers;
                _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.HostEventNoSchedule);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rejects any event with a nonzero ControllerID, which these checks treat as a panel
        /// event.
        /// </summary>
        private bool CheckForHostEvent(IXFEvent targetEvent, IActionItem action)
        {
            if (targetEvent.ControllerID != 0)
            {
                tabControlIntrusionZone.SelectedTab = tabPageTriggers;
                _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.PanelEventNotAllowed);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The inverse of CheckForHostEvent: it rejects events whose ControllerID is 0.
        /// </summary>
        private bool CheckForPanelEvent(IXFEvent targetEvent, IActionItem action)
        {
            if (targetEvent.ControllerID == 0)
            {
                tabControlIntrusionZone.SelectedTab = tabPageTriggers;
                _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.HostEventNotAllowed);
                return false;
            }
            return true;
        }

        private bool CheckForPanelEventMatchPanelInIZ(IXFEvent targetEvent, IActionItem action)
        {
            // A host event (ControllerID 0) always passes. A panel event passes only when its
            // controller equals the zone's: for example, an event on controller 7 fails for a zone
            // on controller 5, while an event on controller 5 passes.
            if (targetEvent.ControllerID != 0 && targetEvent.ControllerID != _intrusionZone.ControllerID)
            {
                //Panel must be the same as the IZ
                tabControlIntrusionZone.SelectedTab = tabPageTriggers;
                _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.PanelEventNotInController);
                return false;
            }
            return true;
        }

        private bool CheckForPanelEventWithNonAlwaysSched(IXFEvent targetEvent, IActionItem action)
        {
            // Applies only to panel events. For them, every ScheduleID except 2 fails; for
            // example, 1 or 3 fail and 2 passes.
            if (targetEvent.ControllerID != 0 && action.ScheduleID != 2)
            {
                //This is the always schedule and must be used
                tabControlIntrusionZone.SelectedTab = tabPageTriggers;
                _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.PanelEventNotAlwaysSchedule);
                return false;
            }
            return true;
        }

        private bool CheckForPanelEventWithNonAlwaysNeverSched(IXFEvent targetEvent, IActionItem action)
        {
            // Applies only to panel events. For them, any ScheduleID of 2 or below fails and 3 or
            // above passes, which is the opposite of the rule in
            // CheckForPanelEventWithNonAlwaysSched.
            if (targetEvent.ControllerID != 0 && action.ScheduleID <= 2)
            {
                tabControlIntrusionZone.SelectedTab = tabPageTriggers;
                _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.PanelEventNotAlwaysNeverSchedule);
                return false;
            }
            return true;
        }
        #endregion
        #region Input and Door methods

        /// <summary>
        /// Adds the row counts of the entrance door, exit door and input grids, then counts the
        /// arming and disarming inputs, each only when its selector is enabled and has text.
        /// </summary>
        private int GetNumberofInputsandDoorsSelectedForThisController()
        {
            int iNumSelectedPoints = 0;

            //Count all the displayed input and doors
            iNumSelectedPoints += dataGridViewEntranceDoors.Rows.Count;
            iNumSelectedPoints += dataGridViewExitDoors.Rows.Count;
            iNumSelectedPoints += dataGridViewInputs.Rows.Count;

            //IF there is an arming input add it as well          
            if (selectionControlArmingInput.Enabled && !string.IsNullOrEmpty(selectionControlArmingInput.Text))
                iNumSelectedPoints++;

            //IF there is a disarming input add it as well
            if (selectionControlDisarmInput.Enabled && !string.IsNullOrEmpty(selectionControlDisarmInput.Text) &&
                (string.Compare(selectionControlDisarmInput.Text, selectionControlArmingInput.Text, true) != 0))
                iNumSelectedPoints++;
            return iNumSelectedPoints;
        }
        /// <summary>
        /// This method sets the general input type for IZ at selection.
        /// </summary>
        private void SetInputToGeneralInContainer(ObjectKey ok)
        {
            iStarInput selectedInput = ClientServerConnection.Instance.FindObject(ok, false) as iStarInput;
            if (selectedInput != null)
            {
                // The type is changed on the object returned by the lookup, before the container
                // check, so it is set even when the input is already in the container.
                selectedInput.InputType = InputTypes.General;
                // The Contains check keeps the same input from being added to the container twice
                // when it is selected again.
                if (!_intrusionZone.Container.Contains(selectedInput))
                {
                    _intrusionZone.Container.Add(selectedInput);
                }
            }
        }

        /// <summary>
        /// Copies the link's arm state, disarm state, card control and display values into cells 1
        /// to 4 of the exit grid's current row.
        /// </summary>
        private void SetDataGridViewRowFromExitDoorSelection(DoorIntrusionZoneLink linkOfSelectedDoor)
        {
            // The handler is detached so that these programmatic writes do not raise
            // dataGridViewExitDoors_CellValueChanged.
            dataGridViewExitDoors.CellValueChanged -= new DataGridViewCellEventHandler(dataGridViewExitDoors_CellValueChanged);
            try
            {
                // Writes into the current row, so the row being edited must be current when this
                // is called.
                dataGridViewExitDoors.CurrentRow.Cells[1].Value = linkOfSelectedDoor.IntrusionZoneArmState;
                dataGridViewExitDoors.CurrentRow.Cells[2].Value = linkOfSelectedDoor.IntrusionZoneDisarmState;
                dataGridViewExitDoors.CurrentRow.Cells[3].Value = linkOfSelectedDoor.IntrusionZoneCardControl;
                dataGridViewExitDoors.CurrentRow.Cells[4].Value = linkOfSelectedDoor.InstrusionZoneDisplay;
            }
            catch (ArgumentException ex)
            {
                // An ArgumentException from a cell write is written to the trace and otherwise
                // ignored; any cells written before it keep their new values.
                Trace.WriteLine(ex.Message);//NO OP don't care
            }
            // Reattached after the try block, so the handler is restored even when an
            // ArgumentException was caught.
            dataGridViewExitDoors.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewExitDoors_CellValueChanged);
        }

        /// <summary>
        /// Does for the entrance door grid what SetDataGridViewRowFromExitDoorSelection does for
        /// the exit grid, with the same cell order and the same handling of ArgumentException.
        /// </summary>
        private void SetDataGridViewRowFromEntranceDoorSelection(DoorIntrusionZoneLink linkOfSelectedDoor)
        {
            dataGridViewEntranceDoors.CellValueChanged -= new DataGridViewCellEventHandler(dataGridViewEntranceDoors_CellValueChanged);
            try
            {
                dataGridViewEntranceDoors.CurrentRow.Cells[1].Value = linkOfSelectedDoor.IntrusionZoneArmState;
                dataGridViewEntranceDoors.CurrentRow.Cells[2].Value = linkOfSelectedDoor.IntrusionZoneDisarmState;
                dataGridViewEntranceDoors.CurrentRow.Cells[3].Value = linkOfSelectedDoor.IntrusionZoneCardControl;
                dataGridViewEntranceDoors.CurrentRow.Cells[4].Value = linkOfSelectedDoor.InstrusionZoneDisplay;
            }
            catch (ArgumentException ex)
            {
                Trace.WriteLine(ex.Message);//NO OP don't care
            }
            dataGridViewEntranceDoors.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewEntranceDoors_CellValueChanged);
        }

        /// <summary>
        /// This method sets the row widget configuration for the controlled input grid view
        /// </summary>
        private void SetDataGridViewRowFromControlledInputSelection(iStarInput selectedInput, IntrusionZoneInputLink link)
        {
            // Both input grids' handlers are detached, although only cells of dataGridViewInputs
            // are written here; neither write path catches exceptions.
            dataGridViewInputs.CellValueChanged -= new DataGridViewCellEventHandler(dataGridViewInputs_CellValueChanged);
            dataGridViewMonitoredInputs.CellValueChanged -= new DataGridViewCellEventHandler(dataGridViewMonitoredInputs_CellValueChanged);

            // Cell 3 takes the protection flag, cell 4 the reader display name, and cells 2 and 1
            // the shunt and trigger settings of the entrance delay.
            dataGridViewInputs.CurrentRow.Cells[3].Value = link.ProtectionInput;
            dataGridViewInputs.CurrentRow.Cells[4].Value = selectedInput.ReaderDisplayName;
            dataGridViewInputs.CurrentRow.Cells[2].Value = link.EntranceDelayShunt;
            dataGridViewInputs.CurrentRow.Cells[1].Value = link.EntranceDelayTrigger;
            dataGridViewInputs.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewInputs_CellValueChanged);
            dataGridViewMonitoredInputs.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewMonitoredInputs_CellValueChanged);
        }

        /// <summary>
        /// Stores the chosen input in the Tag of the first cell, and makes that cell read-only so
        /// the chosen input cannot be edited in place afterwards.
        /// </summary>
        private void FillInInputColumnControlledInputFromSelection(iStarInput selectedInput)
        {
            dataGridViewInputs.CurrentRow.Cells[0].Tag = selectedInput;
            dataGridViewInputs.CurrentRow.Cells[0].ReadOnly = true;
        }

        #endregion

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose call, not from a finalizer, and
			// only when it was created.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
