#region System using directives

using LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;


#endregion System using directives

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// A user control derived class that provides the IClientComponentControlBuilder interface
    /// </summary>
    public partial class DoorEditControl : UserControl, IClientComponentControlBuilder
    {
        /// <summary>
        /// Method to validate property values for panel event action type
        /// </summary>
        /// <param name="action">Action that is being checked</param>
        /// <returns>Indicates whether panel property value is valid</returns>
        private bool ValidatePanelEventTriggerValues(IActionItem action)
        {
            // Check if the action item is ActivateEvent
            if (action.ActionObject.GetType() == typeof(ActivateEvent))
            {
                // Validate Access values
                if (action.PropertyName.Equals("AdmitStatus"))
                {
                    // PropertyValue holds the enum's numeric value as text, so each allowed member
                    // is formatted with "D" before comparing (a member whose value is 3 matches
                    // only "3", not its name). Only ActivateEvent actions with one of the property
                    // names and values listed here return true.
                    if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoorAdmitStatus), "Admit"))) ||
                        action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoorAdmitStatus), "Reject"))) ||
                        action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoorAdmitStatus), "AdmitDuress"))) ||
                        action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoorAdmitStatus), "Duress"))) ||
                        action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoorAdmitStatus), "AdmitVisitor"))) ||
                        action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoorAdmitStatus), "RejectVisitor"))) ||
                        action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoorAdmitStatus), "NoticedAdmit"))) ||
                        action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoorAdmitStatus), "NoticedReject"))) ||
                        action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoorAdmitStatus), "PreAdmit"))))
                        return true;
                }
                else if (action.PropertyName.Equals("AlarmStateStatus"))
                {
                    // Of the alarm states, only Forced, HeldOpen and Normal are accepted for a
                    // panel event.
                    if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoorAlarmStateStatus), "Forced"))) ||
                        action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoorAlarmStateStatus), "HeldOpen"))) ||
                        action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoorAlarmStateStatus), "Normal"))))
                        return true;
                }
                else if (action.PropertyName.Equals("DoubleSwipeStatus"))
                {
                    // Double-swipe triggers are limited to Locked and Unlocked.
                    if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoubleSwipeStatus), "Locked"))) ||
                        action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoubleSwipeStatus), "Unlocked"))))
                        return true;
                }
                else if (action.PropertyName.Equals("DoorOpenAlarmStatus") || action.PropertyName.Equals("LockUnsecuredStatus") || action.PropertyName.Equals("LockTamperStatus") || action.PropertyName.Equals("DSMTamperStatus"))
                {
                    // These four advanced alarm properties share one rule: the value must be
                    // Active or Secure.
                    if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(AdvancedDoorAlarmState), "Active"))) ||
                        action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(AdvancedDoorAlarmState), "Secure"))))
                        return true;
                }
                else if (action.PropertyName.Equals("RejectLimitReachedStatus"))
                {
                    // Reject-limit triggers accept only the in and out limit-reached states.
                    if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoorConsecutiveRejectsStatus), "InLimitReached"))) ||
                        action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(DoorConsecutiveRejectsStatus), "OutLimitReached"))))
                        return true;
                }
            }

            // Check if the target type is group
            if (action.TargetType == typeof(Group))
            {
                // Every other action ends up here, including DeactivateEvent, ArmEvent and the
                // other non-ActivateEvent types. A group target gets its own message; all other
                // cases get the generic bad-property message.
                _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.PanelEventForGroupError);

            }
            else
            {
                _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadPropertyForPanelEvent);
            }

            // Every rejected action has already been marked in the trigger grid before false is
            // returned.
            return false;
        }

        /// <summary>
        /// Method to check if the action is from panel type or not
        /// </summary>
        /// <param name="action">Action to check</param>
        /// <returns>True if the action is from panel type, otherwise false</returns>
        private bool IsPanelEventAction(IActionItem action)
        {
            // Local variables
            int eventId = 0;
            // Group targets return early without this key being built.
            ObjectKey key;
            XFEvent xfEvent;

            // Check if action item is ActivateEvent
            if (action.ActionObject.GetType() == typeof(ActivateEvent))
            {
                // Get the event id
                ActivateEvent activateEvent = action.ActionObject as ActivateEvent;
                // Check if the target type is a group
                if (activateEvent.TargetType.Equals("LanneDex.CrossFire.Common.Objects.Group"))
                {
                    // A group target counts as a panel event without any lookup, because it has no
                    // single event whose controller could be checked.
                    return true;
                }
                // TargetId is read only after the group check, since a group's id is not an
                // XFEvent id.
                eventId = activateEvent.TargetId;
            }
            else if (action.ActionObject.GetType() == typeof(DeactivateEvent))
            {
                // Get the event id
                DeactivateEvent activateEvent = action.ActionObject as DeactivateEvent;
                // Check if the target type is a group
                if (activateEvent.TargetType.Equals("LanneDex.CrossFire.Common.Objects.Group"))
                {
                    return true;
                }
                eventId = activateEvent.TargetId;
            }
            else if (action.ActionObject.GetType() == typeof(ActivateEventOutsideTimespec))
            {
                // Get the event id
                ActivateEventOutsideTimespec activateEvent = action.ActionObject as ActivateEventOutsideTimespec;
                // Check if the target type is a group
                if (activateEvent.TargetType.Equals("LanneDex.CrossFire.Common.Objects.Group"))
                {
                    return true;
                }

                // For any action type not listed in these branches, eventId stays 0 and the lookup
                // below runs with that id.
                eventId = activateEvent.TargetId;
            }
            else if (action.ActionObject.GetType() == typeof(ArmEvent))
            {
                // Get the event id
                ArmEvent activateEvent = action.ActionObject as ArmEvent;
                // Check if the target type is a group
                if (activateEvent.TargetType.Equals("LanneDex.CrossFire.Common.Objects.Group"))
                {
                    return true;
                }

                eventId = activateEvent.TargetId;
            }
            else if (action.ActionObject.GetType() == typeof(DisarmEvent))
            {
                // Get the event id
                DisarmEvent disarmEvent = action.ActionObject as DisarmEvent;
                // Check if the target type is a group
                if (disarmEvent.TargetType.Equals("LanneDex.CrossFire.Common.Objects.Group"))
                {
                    return true;
                }

                eventId = disarmEvent.TargetId;
            }

            // Create the key based on event id
            key = new ObjectKey(typeof(XFEvent), eventId);
            // Find the XFEvent based on the key
            xfEvent = ClientServerConnection.Instance.FindObject(key) as XFEvent;
            // Check if XFEvent is not null and controller id is not zero
            if (xfEvent != null && xfEvent.ControllerID > 0)
            {
                // An event counts as a panel event only when it is found and is bound to a
                // controller (ControllerID above zero). A missing event or a zero id gives false.
                return true;
            }

            // All validation failed, return false
            return false;
        }

        /// <summary>
        /// On save get chosen action items from card.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="args">save object event args</param>
        public virtual void Saving(object sender, SaveObjectEventArgs args)
        {
            // Local variables
            List<ActionItem> panelEventActionItemList = new List<ActionItem>();

            // With no container there are no actions to check or merge. The method returns here
            // without cancelling the save and without calling SaveDoorActionFromGrid.
            if (_door.Container == null)
            {
                return;
            }
            foreach (IDataServiceObject item in _door.Container)
            {
                if (item is ActionItem)
                {
                    // Local variables
                    ActionItem actionItem = item as ActionItem;

                    // ModeStatus value "4" is not allowed as a door trigger. The loop keeps going
                    // after a match, so every offending row is flagged in the grid before the save
                    // is cancelled.
                    if (actionItem.PropertyName == "ModeStatus" && actionItem.PropertyValue == "4")
                    {
                        // The triggers tab is brought to the front so the user can see the row
                        // that has the error.
                        tabControlDoor.SelectedTab = tabPageTriggers;
                        // iStar controllers get their own message; every other controller type
                        // gets the Apc wording.
                        if (_door.ControllerClassType == typeof(iStarController))
                        {
                            _triggers.SetErrorInGrid(actionItem, Resources.MomentaryUnlockError);
                        }
                        else
                        {
                            _triggers.SetErrorInGrid(actionItem, Resources.MomentaryUnlockErrorApc);
                        }
                        args.CancelArgs.Cancel = true;
                    }

                    // Only newly created items that target an XFEvent bound to a controller are
                    // considered for merging. Items with a missing event or ControllerID 0 are
                    // left alone.
                    if (actionItem.State == ObjectState.New && actionItem.TargetType == typeof(XFEvent))
                    {
                        // Find the XFEvent
                        XFEvent xfEvent = ClientServerConnection.Instance.FindObject(typeof(XFEvent), actionItem.TargetID, false) as XFEvent;
                        // Check if controller id is greater than 0
                        if (xfEvent != null && xfEvent.ControllerID > 0)
                        {
                            panelEventActionItemList.Add(actionItem);
                        }
                    }                    
                }
            }

            // Local variables
            List<ActionItem> actionItemDuplicates = new List<ActionItem>();
            // New items that duplicate an existing one are collected here and taken out of the
            // container below.
            List<ActionItem> actionItemToRemove = new List<ActionItem>();

            // Get the exsting action items
            IEnumerable<ActionItem> existingActionItems = _door.Container.Where(x => x is ActionItem).Cast<ActionItem>();
            // Get the updated and removed action items with target type of XFEvent
            var updatedAndRemovedActionItems = existingActionItems.Where(x =>(x.MarkForDeletion || x.State == ObjectState.Modified) && x.TargetType == typeof(XFEvent)).ToArray();
            // Loop through the panel event action items list
            foreach (var actionItemCreatedOrModified in panelEventActionItemList)
            {
                // Get the duplicates actions items
                var duplicates = updatedAndRemovedActionItems.Where(x => x.ActionTypeString == actionItemCreatedOrModified.ActionTypeString &&
                                                                           x.PropertyName == actionItemCreatedOrModified.PropertyName &&
                                                                           x.PropertyValue == actionItemCreatedOrModified.PropertyValue);
                // Check if there are any duplicates
                if (duplicates.Any())
                {
                    // A new item is a duplicate when an existing item that is marked for deletion
                    // or updated has the same action type, property name and property value. Both
                    // the existing matches and the new item are queued for removal.
                    actionItemDuplicates.AddRange(duplicates);
                    // The new item is always dropped once any match exists; the existing item
                    // either goes as well or is reused below.
                    actionItemToRemove.Add(actionItemCreatedOrModified);
                    // Check if the schedule id does not match with the actions items created or modified
                    if (duplicates.First().ScheduleID != actionItemCreatedOrModified.ScheduleID)
                    {
                        // Local variables
                        ActionItem newItem = duplicates.First();
                        // Set the mark for deletion to false, so when the door is saved, the action item will
                        // not be deleted from the server on call to AcceptChanges
                        newItem.MarkForDeletion = false;
                        // Set the schedule id
                        newItem.ScheduleID = actionItemCreatedOrModified.ScheduleID;
                        // Check if the duplicates list has the new item
                        if (actionItemDuplicates.Contains(newItem))
                        {
                            // Remove the new item from the duplicates list
                            actionItemDuplicates.Remove(newItem);
                        }
                    }
                }
            }
            // Loop through the duplicates action items, remove the action items from the door containter
            actionItemDuplicates.ForEach(x =>
            {
                // Both lists can name the same item, or name one twice, so each removal checks
                // Contains first.
                if (_door.Container.Contains(x))
                    _door.Container.Remove(x);
            });
            // Loop through the remove action items, remove the action items from the door containter
            actionItemToRemove.ForEach(x =>
            {
                if (_door.Container.Contains(x))
                    _door.Container.Remove(x);
            });

            // Grid actions are written only after duplicates have been merged. A failure here
            // cancels the save, even if the checks above passed.
            if (!SaveDoorActionFromGrid())
            {
                args.CancelArgs.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Called when editing is canceled.
        /// </summary>
        /// <param name="sender">object that the event is being initiated from.</param>
        /// <param name="args">event arguments</param>
        public void Canceled(object sender, EventArgs args)
        {
            // Nothing to do here.
        }


        /// <summary>
        /// Controls certain operations that occur when an object changes.
        /// </summary>
        /// <param name="e">event arguments.</param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            // Nothing to do here.
        }

        /// <summary>
        /// Layout the Control and set defaults.
        /// </summary>
        protected void LayoutControl()
        {
            // The trigger control has to exist before the grids are set up, since validation and
            // saving report errors through it.
            _triggers = new ActionControl();
            _triggers.ActionFilterType = ActionFilterTypes.AllActions;
            _triggers.Dock = DockStyle.Fill;
            _triggers.EnablePropertyValueColumns = true;
            _triggers.EnableScheduleColumn = true;
            _triggers.Resettable = false;
            groupBoxTriggers.Controls.Add(_triggers);
            // Create the list containing the property names that are valid for door triggers.
            _triggerPropertyList = new List<string>();

            // Timer columns are added before the access-method grids; each grid gets its own set
            // of columns.
            InitializeTimerGrids();
            InitializeAccessMethodGrids();
        }

        private void InitializeTimerGrids()
        {
            // Initialize the Entry wait time columns
            var waitTimeColumn = new DataGridViewCalendarColumn();
            waitTimeColumn.HeaderText = Resources.DoorEntranceExitWaitTimeHeader;
            waitTimeColumn.Width = TIMER_COLUMN_WIDTH;
            dataGridViewEntryTimers.Columns.Add(waitTimeColumn);
            // Cells show time of day only. For example, a 90-second wait is displayed as 00:01:30.
            waitTimeColumn.CellFormat = "HH:mm:ss";
            waitTimeColumn.TimeOnly = true;

            var unlockTimeColumn = new DataGridViewCalendarColumn();
            unlockTimeColumn.HeaderText = Resources.DoorEntranceExitUnlockTimeHeader;
            unlockTimeColumn.Width = TIMER_COLUMN_WIDTH;
            dataGridViewEntryTimers.Columns.Add(unlockTimeColumn);
            unlockTimeColumn.CellFormat = "HH:mm:ss";
            unlockTimeColumn.TimeOnly = true;

            var shuntTimeColumn = new DataGridViewCalendarColumn();
            shuntTimeColumn.HeaderText = Resources.DoorEntranceExitShuntTime;
            shuntTimeColumn.Width = TIMER_COLUMN_WIDTH;
            dataGridViewEntryTimers.Columns.Add(shuntTimeColumn);
            shuntTimeColumn.CellFormat = "HH:mm:ss";
            shuntTimeColumn.TimeOnly = true;

            // Initialize the exit wait time columns
            waitTimeColumn = new DataGridViewCalendarColumn();
            waitTimeColumn.HeaderText = Resources.DoorEntranceExitWaitTimeHeader;
            waitTimeColumn.Width = TIMER_COLUMN_WIDTH;
            dataGridViewExitTimers.Columns.Add(waitTimeColumn);
            waitTimeColumn.CellFormat = "HH:mm:ss";
            waitTimeColumn.TimeOnly = true;

            unlockTimeColumn = new DataGridViewCalendarColumn();
            unlockTimeColumn.HeaderText = Resources.DoorEntranceExitUnlockTimeHeader;
            unlockTimeColumn.Width = TIMER_COLUMN_WIDTH;
            dataGridViewExitTimers.Columns.Add(unlockTimeColumn);
            unlockTimeColumn.CellFormat = "HH:mm:ss";
            unlockTimeColumn.TimeOnly = true;

            shuntTimeColumn = new DataGridViewCalendarColumn();
            shuntTimeColumn.HeaderText = Resources.DoorEntranceExitShuntTime;
            shuntTimeColumn.Width = TIMER_COLUMN_WIDTH;
            dataGridViewExitTimers.Columns.Add(shuntTimeColumn);
            shuntTimeColumn.CellFormat = "HH:mm:ss";
            shuntTimeColumn.TimeOnly = true;
        }

        private void InitializeUdfField(Type doorType)
        {
            // The enum value cache is filled before the UDF editors are built from the Door type.
            UdfEnumValueCache.InitializeCache();
            // This will set up the fields in the control.  UdfFieldEditors will still have to be set up per control.
            UdfFieldDefEditControl.PopulateControlTable(tableUdfEditors, typeof(Door), DoorBindingSource, this, null);
        }

        private void InitializeAccessMethodGrids()
        {
            // Get all of the values of the enum and translate.
            ArrayList enumList = new ArrayList();
            // One entry is added per DoorAccessMethod member, and the resource id is the enum name
            // plus "_" plus the member name; for NONE that is "DoorAccessMethod_NONE".
            foreach (DoorAccessMethod method in Enum.GetValues(typeof(DoorAccessMethod)))
            {
                enumList.Add(new ComboBoxEnum(method, LanneDex.CrossFire.Common.Core.CoreUtilities.GetTranslatedStringFromResourceId(typeof(Door), typeof(DoorAccessMethod).Name + "_" + method.ToString())));
            }
            // The entry and exit method columns use the same list instance.
            columnEntryMethod.DataSource = enumList;
            columnEntryMethod.DisplayMember = "DisplayObject";
            columnEntryMethod.ValueMember = "ValueObject";

            columnExitMethod.DataSource = enumList;
            columnExitMethod.DisplayMember = "DisplayObject";
            columnExitMethod.ValueMember = "ValueObject";

            // A schedule column is created here only if the designer left it null, and either way
            // it is set to pick a single TimeSpec.
            if (columnEntrySchedule == null)
            {
                columnEntrySchedule = new DataGridViewSelectionColumn();
            }
            columnEntrySchedule.ObjectType = typeof(TimeSpec);
            columnEntrySchedule.DialogType = SelectionControlType.SelectionControl;

            if (columnExitSchedule == null)
            {
                columnExitSchedule = new DataGridViewSelectionColumn();
            }
            columnExitSchedule.ObjectType = typeof(TimeSpec);
            columnExitSchedule.DialogType = SelectionControlType.SelectionControl;
        }

        /// <summary>
        /// Add a row to the grid when the Add button it clicked
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        protected void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            // Local variables
            DataGridView gridToUpdate;
            // A new schedule is created on each click. Any sender other than the entry Add button
            // is treated as the exit side.
            DoorAccessSchedule newSchedule = (DoorAccessSchedule)ClientServerConnection.Instance.CreateObject(typeof(DoorAccessSchedule));

            // Get the appropriate grid
            if (sender == toolStripButtonEntryAdd)
            {
                gridToUpdate = dataGridViewEntryAccess;
                newSchedule.Side = DoorSideValue.ENTRY;
                // The pair is tracked in the side's list and in the door's container, so it is
                // both shown in the grid and saved.
                _entranceSchedulePairs.Add(newSchedule);
            }
            else
            {
                gridToUpdate = dataGridViewExitAccess;
                newSchedule.Side = DoorSideValue.Exit;
                _exitSchedulePairs.Add(newSchedule);
            }

            // Add it to the container
            _door.Container.Add(newSchedule);

            // The row is added last, after Side is set, so the row is built from the finished
            // object.
            AddAccessScheduleToGrid(gridToUpdate, newSchedule);
        }

        /// <summary>
        /// Remove the selected row from the grid when the remove button is pressed
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        protected void toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            // Local variables
            DataGridView gridToUpdate;

            // Get the appropriate grid
            if (sender == toolStripButtonEntryRemove)
            {
                gridToUpdate = dataGridViewEntryAccess;
            }
            else
            {
                gridToUpdate = dataGridViewExitAccess;
            }

            // Remove all of the selected rows from the grid and the object.
            for (int index = gridToUpdate.Rows.Count - 1; index >= 0; index--)
            {
                DataGridViewRow row = gridToUpdate.Rows[index];
                if (row.Selected)
                {
                    (row.Tag as IDataServiceObject).MarkForDeletion = true;
                    gridToUpdate.Rows.Remove(row);
                }
            }
        }

        /// <summary>
        /// Set up the grid with the correct data.
        /// </summary>
        protected void InitializeAccessMethodData()
        {
            // Both grids are cleared first so a repeated call does not add the rows twice.
            dataGridViewEntryAccess.Rows.Clear();
            dataGridViewExitAccess.Rows.Clear();

            // Add entrance access method/schedule pairs
            foreach (IDoorAccessSchedule das in _entranceSchedulePairs)
            {
                AddAccessScheduleToGrid(dataGridViewEntryAccess, das);
            }

            // Add exit access method/schedule pairs
            foreach (IDoorAccessSchedule das in _exitSchedulePairs)
            {
                AddAccessScheduleToGrid(dataGridViewExitAccess, das);
            }
        }

        /// <summary>
        /// Add the specified row to the grid
        /// </summary>
        /// <param name="dgv">Grid to add the row to</param>
        /// <param name="das">Row to add</param>
        protected void AddAccessScheduleToGrid(DataGridView dgv, IDoorAccessSchedule das)
        {
            // Insert a new row
            int index = dgv.Rows.Add();

            // Get the new row from the grid
            DataGridViewRow row = dgv.Rows[index];

            // Set the data object
            row.Tag = das;

            // Set the combo box to the current value
            if (!(das.State == ObjectState.New && das.DoorMethod == DoorAccessMethod.Unknown))
            {
                // Cell 0 holds the access method and cell 1 holds the schedule.
                row.Cells[0].Value = das.DoorMethod;
            }
            else
            {
                // A new pair still set to NONE shows ACCESS_MANAGEMENT as its default. Only the
                // cell is set; the object keeps NONE until the grid writes back.
                row.Cells[0].Value = DoorAccessMethod.ACCESS_MANAGEMENT;
            }
            // A ScheduleID of zero or less means no schedule, and the cell is left empty.
            if (das.ScheduleID > 0)
            {
                ObjectKey key = new ObjectKey(typeof(TimeSpec), das.ScheduleID);
                (row.Cells[1] as DataGridViewSelectionCell).Value = key;
            }
        }
    }
}
