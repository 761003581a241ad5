/*
 * Validates the event edit form when its object is about to be saved, and cancels the save by
 * setting args.CancelArgs.Cancel, usually stopping at the first failed check and switching to the
 * tab that holds the faulty control. Saving runs the checks in a fixed order: overdue settings,
 * the name text, then either controller-bound checks (dialup, action target classes, schedules) or
 * controller-less checks on zone group actions, then the download controller, event assess rows,
 * annunciation, message links, recursive event groups and time zones. SaveOptions copies the
 * option check boxes and dialup radio buttons into _dataObject before the assess and annunciation
 * checks. ValidateActionTimeZones and ShowErrorMessage are helpers used only by Saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    // the object classes, not the client components' namespaces of the same name
    using ApplicationLayout = LanneDex.CrossFire.Common.Objects.ApplicationLayout;
    public partial class EventEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        #region IClientComponentEvents Members

        /// <summary>
        /// Handles the save request for the event. Most failures set Cancel and return at once. The
        /// dialup range failure sets Cancel but lets the later checks run, and CheckOppositeItems
        /// and ValidateActionTimeZones receive args so that they can cancel as well.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Before validation, put the general tab's error displays to their 
            // empty state.
            selectionControlActSchedule.FormErrorProvider.SetError(selectionControlActSchedule, null);
            // Passing null to SetError clears any error left on the annunciate box and the dialup
            // group by an earlier save attempt.
            cbAnnunciate.FormErrorProvider.SetError(cbAnnunciate, null);
            groupBoxDialup.FormErrorProvider.SetError(groupBoxDialup, null);

            // SaveObjectEventArgs is passed on as a plain EventArgs, which is the type the change
            // handlers below accept.
            EventArgs eventArgs = args;
            // Calls the minimum activation and delay change handlers directly with the save's
            // sender and args, so their work runs before the later checks read _dataObject.
            tbMinAct_ValueChanged(sender, eventArgs);
            tbDelay_ValueChanged(sender, eventArgs);

            // A false result means ValidateAndSaveOverdueConfiguration has already set the error
            // and selected the overdue tab, so only the cancel is added here.
            if (!ValidateAndSaveOverdueConfiguration(sender, eventArgs)) 
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            // The name text box belongs to the hosting FormTemplate and not to this control. If
            // the control is not hosted by a FormTemplate, the name check is skipped.
            var parentForm = textBoxPriority.FindForm() as FormTemplate;
            Control nameTextBox = null;
            if (parentForm != null)
            {
                nameTextBox = parentForm.NameTextBox;
            }
           
            if (nameTextBox != null && DataUtilities.ContainsInvalidXMLCharacters(nameTextBox.Text))
            {
                EventErrorProvider.SetError(nameTextBox, ClientComponents.Properties.Resources.InvalidXMLCharactersInValue);
                args.CancelArgs.Cancel = true;
                return;
            }

            // A ControllerID above zero marks an event bound to a controller. Zero or less takes
            // the else branch, which checks only the zone group actions.
            if (_dataObject.ControllerID > 0)
            {
                // The cast to int also catches values that are not defined members of
                // DialupValues. This failure does not return, so the other checks can still add
                // their own errors.
                if ((int)_dataObject.Dialup < (int)DialupValues.Never ||
                    (int)_dataObject.Dialup > (int)DialupValues.ActivationAndDeactivation)
                {
                    EventErrorProvider.SetError(groupBoxDialup, ClientComponents.Properties.Resources.InvalidDialupValue);
                    args.CancelArgs.Cancel = true;
                }

                // Looks up the controller through the shared ClientServerConnection, using the
                // controller key stored on the event.
                var controller = ClientServerConnection.Instance.FindObject(_dataObject.ControllerObjectKey,false) as DataServiceObject;
                if (!_dataObject.Template)
                {
                    // Events that are not templates take their time zone from the controller's
                    // TimeZone property, and the time zone selector is disabled. Template events
                    // keep the zone they were given.
                    _dataObject.TimeZoneID = (int)controller.Property["TimeZone"];
                    selectionControlTZ.Enabled = false;

                    var container = _actionCtrl.DataObject.Container;

                    // The guard skips the reflection below when the action list is empty.
                    if (container.Count > 0)
                    {
                        // Creates one instance of every non-abstract type that implements
                        // IValidationInterface. Each instance is then asked about every live
                        // action item with a target, and the first mismatch with the controller
                        // class cancels the save and marks that row in the action grid.
                        foreach (Type actionType in TypeManager.Instance.FindTypesByInterface(typeof(IValidationInterface)))
                        {
                            if (!actionType.IsAbstract)
                            {
                                var validationInterfaceClass = Activator.CreateInstance(actionType) as IValidationInterface; ;
                                foreach (IDataServiceObject dso in container)
                                {
                                    if (dso != null && !dso.MarkForDeletion && dso is ActionItem)
                                    {
                                        var actionItem = dso as IActionItem;
                                        if (actionItem != null && null != actionItem.TargetType && actionItem.TargetID > 0)
                                        {
                                            if (!validationInterfaceClass.ValidControllerMatch((DataServiceObject)dso, _dataObject.ControllerClassType))
                                            {
                                                TabControl.SelectedTab = tabAction;
                                                _actionCtrl.SetErrorInGrid(actionItem, ClientComponents.Properties.Resources.PanelEventTargetClassMismatch);
                                                args.CancelArgs.Cancel = true;
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (_dataObject.ActiveScheduleID == 2 || _dataObject.ArmScheduleID == 2) //Schedule is the "Always On" builtin schedule
                {
                    // When both schedules use the same ID, the active schedule selector is the one
                    // that gets the error.
                    var controlWithBadSchedule = _dataObject.ActiveScheduleID == 2 ? selectionControlActSchedule : selectionControlArmSched;
                    var errMsg = string.Format(ClientComponents.Properties.Resources.ScheduleAlwaysIsNotAllowed, controlWithBadSchedule.Text);

                    ShowErrorMessage(errMsg, controlWithBadSchedule);
                    args.CancelArgs.Cancel = true;
                    return;                    
                }

                // An active or arm schedule may be used by only one event per controller. The
                // query loads every event on this controller, and the event itself is skipped by
                // comparing ObjectID.
                if (_dataObject.ActiveScheduleID > 0 || _dataObject.ArmScheduleID > 0)
                {
                    string criteria = "ControllerID = " + _dataObject.ControllerID;
                    var events = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(XFEvent), criteria, null));

                    foreach (XFEvent eventItem in events)
                    {
                        if (eventItem.ObjectID != _dataObject.ObjectID)
                        {
                            // The active schedule is compared before the arm schedule. If another
                            // event shares both, only the active schedule error is shown, and it
                            // names that other event.
                            if (_dataObject.ActiveScheduleID > 0 && eventItem.ActiveScheduleID == _dataObject.ActiveScheduleID)
                            {
                                var errMsg = string.Format(ClientComponents.Properties.Resources.NotUniqueSchedule, selectionControlActSchedule.Text, eventItem.Name);
                                ShowErrorMessage(errMsg, selectionControlActSchedule);
                                args.CancelArgs.Cancel = true;
                                return;
                            }

                            if (_dataObject.ArmScheduleID > 0 && eventItem.ArmScheduleID == _dataObject.ArmScheduleID)
                            {
                                var errMsg = string.Format(ClientComponents.Properties.Resources.NotUniqueSchedule, selectionControlArmSched.Text, eventItem.Name);
                                ShowErrorMessage(errMsg, selectionControlArmSched);
                                args.CancelArgs.Cancel = true;
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                var container = _actionCtrl.DataObject.Container;

                // Looks up the Group type by its full name through TypeManager, to compare it with
                // each action's TargetType.
                var zoneGroupType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Group"];

                foreach (IDataServiceObject dso in container)
                {
                    if (dso != null && !dso.MarkForDeletion && dso is ActionItem)
                    {
                        var actionItem = dso as IActionItem;
                        // The action is rejected when it targets a Group and the text of its
                        // ActionObject contains IntrusionZone.
                        if ((actionItem.TargetType == zoneGroupType) && actionItem.ActionObject.ToString().Contains("IntrusionZone"))
                        {
                            TabControl.SelectedTab = tabAction;
                            _actionCtrl.SetErrorInGrid(actionItem, ClientComponents.Properties.Resources.IntrusionZoneActionsNotAlloweWithIZGroups);
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                    }
                }
            }

            // An empty map selector sets both map ID fields to null rather than leaving their old
            // values.
            if (string.IsNullOrEmpty(selectionControl3.Text))
            {
                _dataObject.SetNull("MapID");
                _dataObject.SetNull("UnifiedMapID");
            }

            // A controller key whose class is Group is rejected. The error is shown on the
            // controller selector on the options page.
            if ((_dataObject.ControllerObjectKey != null) && (_dataObject.ControllerObjectKey.ClassType == typeof(Group)))
            {
                TabControl.SelectedTab = PageOptions;
                var errorMessage = string.Format(ClientComponents.Properties.Resources.InvalidDownloadGroupController, controllerSelectionControl.Text);
                controllerSelectionControl.FormErrorProvider.SetError(controllerSelectionControl, errorMessage);
                controllerSelectionControl.Focus();
                args.CancelArgs.Cancel = true;
                return;
            }

            // Copies the options into _dataObject first, so the annunciation check further down
            // reads the state of the check box at save time.
            SaveOptions();

            // Commits any cell still being edited, so the row Tags read below match what the user
            // typed.
            dgvEventAssessParameters.EndEdit();

            // Counts the rows whose assess link targets an ApplicationLayout, and flags the second
            // one. For example, with layout links on rows 0 and 3, row 3 gets the error text and
            // the save stops there.
            int count = 0;
            foreach (DataGridViewRow row in dgvEventAssessParameters.Rows)
            {
                var eventAssessLink = row.Tag as EventAssessLink;
                if (eventAssessLink != null)
                { 
                    if (eventAssessLink.TargetType == typeof(ApplicationLayout))
                    {    
                        count++;
                        if (count > 1)
                        {
                            TabControl.SelectedTab = tabPage1;
                            var rowId = row.Index;
                            dgvEventAssessParameters.Rows[rowId].ErrorText = Client.ClientComponents.Properties.Resources.MoreThan1EventAssessLayout;
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                    }
                }
            }

            if (dgvEventAssessParameters.Rows.Count > 0)
            {
                // The flag turns true once any row has an EventAssessLink Tag while
                // _eventAssessApplicationLayoutLink exists with a nonzero TargetID. If no row
                // meets that, the layout selector gets the error.
                var isEventAssessLinkEmpty = false;
                foreach (DataGridViewRow ddd in dgvEventAssessParameters.Rows)
                {
                    EventAssessLink checkEventAssessLink = ddd.Tag as EventAssessLink;
                    if (checkEventAssessLink != null && _eventAssessApplicationLayoutLink != null && _eventAssessApplicationLayoutLink.TargetID != 0)
                    {
                        isEventAssessLinkEmpty = true;
                        break;
                    }
                }
                if(!isEventAssessLinkEmpty)
                {
                    TabControl.SelectedTab = tabPage1;
                    selectionControlAssessLayout.FormErrorProvider.SetError(selectionControlAssessLayout, Client.ClientComponents.Properties.Resources.NeedAnEventAssessLayout);
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }

            // Adds each assess link with a nonzero TargetID to the event's container, once. The
            // Contains check stops a repeated save from adding the same link twice.
            foreach (DataGridViewRow row in dgvEventAssessParameters.Rows)
            {

                var assessLink = row.Tag as EventAssessLink;
                if (assessLink != null && assessLink.TargetID != 0 && !_dataObject.Container.Contains(assessLink))
                {
                    _dataObject.Container.Add(assessLink);
                }
            }

            // Any assess row requires Annunciate, which SaveOptions has just set from the
            // annunciate check box.
            if (dgvEventAssessParameters.Rows.Count > 0 && !_dataObject.Annunciate)
            {
                TabControl.SelectedTab = PageOptions;
                cbAnnunciate.FormErrorProvider.SetError(cbAnnunciate, Client.ClientComponents.Properties.Resources.MustSendEventToMonitoringStationToAssess);
                cbAnnunciate.Focus();
                args.CancelArgs.Cancel = true;
                return;
            }

            // Save the event message links in the datagrid.
            if (!SaveEventMessageLinksFromGrid())
            {
                args.CancelArgs.Cancel = true;
                return;
            }

            // Checks if the messages did get modified from a Tab's save.
            if (_initializedPredefinedMessageTab && !_modifiedPredefinedMessageInSession)
            {
                List<int> indexes = new List<int>();
                
                // The first pass only records indexes, so the container is not changed while it is
                // being scanned.
                for (int index = 0; index <= _dataObject.Container.Count - 1; index++)
                {
                    var obj = _dataObject.Container[index];

                    if (obj is EventMessageLink && obj is EventMessageLink)
                    {
                        var eMessageLink = obj as EventMessageLink;

                        // If the Event Message Link has not been deleted, remember its index.
                        if (eMessageLink != null && !eMessageLink.MarkForDeletion)
                        {
                            indexes.Add(index);
                        }
                    }
                }

                var lastIndex = _dataObject.Container.Count - 1;
                // The second pass walks backwards, so each Remove cannot shift entries that are
                // still to be visited. For example, with [X, link1, deleted link2, link3] the
                // recorded indexes are {1, 3}: index 3 is removed first, then index 1, and link2
                // stays.
                for (int index = lastIndex; index >= 0; index--)
                {
                    if (indexes.Contains(index))
                    {
                        var obj = _dataObject.Container[index];

                        if (obj is EventMessageLink)
                        {
                            var eMessageLink = obj as EventMessageLink;

                            if (eMessageLink != null)
                            {
                                _dataObject.Container.Remove(eMessageLink);
                            }
                        }
                    }
                }
            }

            _dataObject.MaintenanceMode = maintenanceModeCheckBox.Checked;

            var actionContainer = _actionCtrl.DataObject.Container;

            // With no action container or no actions, the method returns here. The recursion,
            // opposite item and time zone checks are then skipped.
            if (actionContainer == null)
                return;

            if (actionContainer.Count == 0)
                return;

            var groupType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Group"];
            var eventType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.XFEvent"];

            // For each live action item, this checks whether an action that targets an event group
            // would lead back to this event.
            foreach (IDataServiceObject dso in actionContainer)
            {
                if (dso != null && !dso.MarkForDeletion && dso is ActionItem)
                {
                    var actionItem = dso as IActionItem;
                    if (actionItem.TargetType == groupType)
                    {
                        var groupObjectKey = new ObjectKey(typeof(Group), actionItem.TargetID);
                        var group = ClientServerConnection.Instance.FindObject(groupObjectKey, false) as Group;

                        if (group != null && group.GroupType == eventType)
                        {
                            // Targeting ALL_EVENT_GROUP is always treated as recursive, whatever
                            // the group holds.
                            if (actionItem.TargetID == ALL_EVENT_GROUP)
                            {
                                TabControl.SelectedTab = tabAction;
                                _actionCtrl.SetErrorInGrid(actionItem, ClientComponents.Properties.Resources.RecursiveEvent);
                                args.CancelArgs.Cancel = true;
                                return;
                            }

                            // A new event has no ObjectID that a group member could match, so the
                            // member query is skipped. The continue also skips CheckOppositeItems
                            // for this item.
                            if (_dataObject.State == ObjectState.New)
                                continue;

                            // The query is parameterized, with the group ID and the full name of
                            // the event type filling the two ? placeholders in order.
                            var criteria = "GroupID = ? AND GroupType = ?";
                            object[] parameters = { actionItem.TargetID, eventType.FullName };

                            var collection = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(GroupMember), criteria, parameters));

                            foreach (IDataServiceObject memberObject in collection)
                            {
                                var groupMember = memberObject as GroupMember;

                                // A member of the target group that points at this event would
                                // make the event trigger itself.
                                if (groupMember.TargetObjectID == _dataObject.ObjectID)
                                {
                                    TabControl.SelectedTab = tabAction;
                                    _actionCtrl.SetErrorInGrid(actionItem, ClientComponents.Properties.Resources.RecursiveEvent);
                                    args.CancelArgs.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }

                    CheckOppositeItems(actionContainer, actionItem, args);
                }
            }

            // Time zones are checked again only when the event's zone differs from _oldTimeZone or
            // the action control reports changes.
            if (_dataObject.TimeZoneID != _oldTimeZone || _actionCtrl.IsChanged)
            {
                ValidateActionTimeZones(actionContainer, args);
            }
        }

        /// <summary>
        /// Returns false, after setting the error and selecting the overdue tab, when the
        /// unacknowledged or uncleared settings do not fit together. The two change handlers are
        /// run first, for the time boxes that have text.
        /// </summary>
        private bool ValidateAndSaveOverdueConfiguration(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(tbUnAckTime.Text))
            {
                tbUnAckTime_TextChanged(sender, e);
            }

            // If the Event box has no value, ensure that the event ID is 0
            if (string.IsNullOrWhiteSpace(selectionCtrlEvent.Text))
            {
                _dataObject.EventIfNotAckedID = 0;
            }

            // The time is compared exactly with the text "0", so an empty box or text such as "00"
            // does not trigger this error.
            if (!string.IsNullOrWhiteSpace(selectionCtrlEvent.Text) && tbUnAckTime.Text.Equals("0"))
            {
                selectionCtrlEvent.FormErrorProvider.SetError(selectionCtrlEvent, ClientComponents.Properties.Resources.OverdueEventRequiresTime);
                TabControl.SelectedTab = tabPageOverdue;
                return false;
            }

            // For a controller-bound event, a MaxNoAckTime above zero also requires an overdue
            // event to be chosen.
            if (_dataObject.ControllerID > 0 && _dataObject.MaxNoAckTime > 0 && string.IsNullOrWhiteSpace(selectionCtrlEvent.Text))
            {
                selectionCtrlEvent.FormErrorProvider.SetError(selectionCtrlEvent, ClientComponents.Properties.Resources.PanelOverdueAckRequiresTimeAndEvent);
                TabControl.SelectedTab = tabPageOverdue;
                return false;
            }

            // Clearing overdue elements.
            if (!string.IsNullOrEmpty(textBoxUnClearedTime.Text))
            {
                textBoxUnClearedTime_TextChanged(sender, e);
            }

            // If the Event box has no value, ensure that the event ID is 0.
            if (string.IsNullOrWhiteSpace(selectionControlClearingEvent.Text))
            {
                _dataObject.EventIfNotClearedID = 0;
            }

            if (!string.IsNullOrWhiteSpace(selectionControlClearingEvent.Text) && textBoxUnClearedTime.Text.Equals("0"))
            {
                selectionControlClearingEvent.FormErrorProvider.SetError(selectionControlClearingEvent, ClientComponents.Properties.Resources.OverdueEventRequiresTime);
                TabControl.SelectedTab = tabPageOverdue;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the options page controls into _dataObject. If none of the three dialup radio
        /// buttons is checked, Dialup keeps its current value.
        /// </summary>
        private void SaveOptions()
        {
            _dataObject.Annunciate = cbAnnunciate.Checked;
            _dataObject.AckAlwaysClears = cbClearEvent.Checked;
            _dataObject.SendToJournal = cbSendToJournal.Checked;
            _dataObject.RequireAck = cbRequireAck.Checked;
            _dataObject.AllowAckWhileActive = cbAllowAck.Checked;
            _dataObject.MessageRequiredWhenCleared = checkBoxClearRequiresMessage.Checked;
            _dataObject.AllowClearWhileActive = checkBoxAllowClearWhileActive.Checked;
            _dataObject.RequireAckOnReactivation = checkBoxRequireAckAgain.Checked;
            _dataObject.AckOperatorCannotClear = checkBoxAckOperatorCantClear.Checked;
            _dataObject.LogAllCausesToJournal = checkBoxLogCausesToJournal.Checked;
            _dataObject.EventBreakthrough = breakthrough.Checked;

            if (radioButtonActivationAndDeactivation.Checked)
                _dataObject.Dialup = DialupValues.ActivationAndDeactivation;
            else if (radioButtonActivationOnly.Checked)
                _dataObject.Dialup = DialupValues.ActivationOnly;
            else if (radioButtonNever.Checked)
                _dataObject.Dialup = DialupValues.Never;
        }

        /// <summary>
        /// Iterates the list of IActionitems and validates their timezone.
        /// If false and choosen not to continue. Cancel is set. 
        /// </summary>
        private void ValidateActionTimeZones(AggregateCollection actions, SaveObjectEventArgs args)
        {
            // Stops at the first live action whose target is in a different time zone and asks
            // once. OK lets the save continue, Cancel cancels it, and the remaining actions are
            // not checked either way.
            foreach (IDataServiceObject dso in actions)
            {
                if (dso != null && !dso.MarkForDeletion && dso is ActionItem)
                {
                    var actionItem = dso as IActionItem;
                    if ((actionItem.TargetType != null) && _dataObject.IsTimeZoneMismatch(actionItem.TargetType, actionItem.TargetID))
                    {
                        if (MessageBox.Show(ClientComponents.Properties.Resources.TimeZoneMismatchWarning,
                            ClientComponents.Properties.Resources.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                        {
                            args.CancelArgs.Cancel = true;
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Switches to the general page before setting the error and giving focus, so the user can
        /// see the error mark.
        /// </summary>
        private void ShowErrorMessage(string errMsg, SelectionControl selectionControl)
        {
            TabControl.SelectedTab = GeneralPage;
            selectionControl.FormErrorProvider.SetError(selectionControl, errMsg);
            selectionControl.Focus();
        }

        public void Canceled(object sender, EventArgs args)
        {
            // empty
        }

        #endregion

        #region IDesignerHost

        /// <summary>
        /// Leaves out the base call, so Control.OnInvalidated does not run for this control and its
        /// Invalidated event is not raised from here.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            
        }

        #endregion     

        /// <summary>
        /// Opens EventPriorityForm as a modal dialog. Its result is not read and nothing is written
        /// to the event.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            EventPriorityForm eventPriorityForm = new EventPriorityForm();
            eventPriorityForm.ShowDialog();

        }
    }
}
