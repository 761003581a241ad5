/*
 * Holds the event editor's logic for the alarm-behavior checkboxes, tab switches, priority choices
 * and seconds-based time fields, and decides which action types the action control may offer. Tab
 * changes drive lazy loading: each tab's controls are filled from _dataObject or the server when
 * the tab is entered, and the flags _initializedPredefinedMessageTab and _firstTimeSettingOverdue
 * keep one-time work from repeating. The checkbox handlers keep option dependencies consistent,
 * and they are also called directly after values are loaded by code so enabled states match the
 * data. SetPriorityComboBox fills _arrayPriority in combo-item order, and
 * comboPriority_SelectedIndexChanged reads it by combo index. DefineValidActions configures
 * _actionCtrl, and CheckOppositeItems checks its items during a save.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using System.Globalization;
using System.Diagnostics;
using System.ComponentModel;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using System.Reflection;
using LanneDex.CrossFire.Common.Actions;
using System.Collections.Generic;
using System.Linq;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    // the object classes, not the client components' namespaces of the same name
    using ApplicationLayout = LanneDex.CrossFire.Common.Objects.ApplicationLayout;
	public partial class EventEditControl : UserControl, IClientComponentControlBuilder, 
        IClientComponentControlEvents, ISupportedCommonTabs
    {
        private void cbAllowAck_CheckedChanged(object sender, EventArgs e)
        {
            // The clear-on-acknowledge box is offered only when acknowledging while active is
            // allowed and clearing is not separately required. In every other case it is disabled
            // and also unchecked, so a checked value cannot stay set behind a disabled box.
            if (cbAllowAck.Checked && checkBoxRequireClear.Checked == false)
                cbClearEvent.Enabled = true;
            else
            {
                cbClearEvent.Enabled = false;
                cbClearEvent.Checked = false;
            }
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TabControl.SelectedIndex == 1)//Alarm Behavior
            {
                // The checkboxes are reloaded from _dataObject on every entry to this tab, so
                // changes made elsewhere show up. The (bool) unboxing of indexer values requires
                // each named property to hold a non-null bool.
                cbAllowAck.Checked = (bool)_dataObject.Property["AllowAckWhileActive"];
                cbClearEvent.Checked = (bool)_dataObject.Property["AckAlwaysClears"];
                cbReqLogMsg.Checked = (bool)_dataObject.Property["NeedMsgLog"];
                cbRequireAck.Checked = (bool)_dataObject.Property["RequireAck"];
                cbAnnunciate.Checked = (bool)_dataObject.Property["Annunciate"];
                cbSendToJournal.Checked = (bool)_dataObject.Property["SendToJournal"];
                checkBoxLogCausesToJournal.Checked = (bool)_dataObject.Property["LogAllCausesToJournal"];
                checkBoxRequireClear.Checked = _dataObject.RequireClear;
                checkBoxClearRequiresMessage.Checked = _dataObject.MessageRequiredWhenCleared;
                checkBoxRequireAckAgain.Checked = _dataObject.RequireAckOnReactivation;
                checkBoxAckOperatorCantClear.Checked = _dataObject.AckOperatorCannotClear;
                checkBoxRemainSilent.Checked = _dataObject.RemainSilent;
                breakthrough.Checked = _dataObject.EventBreakthrough;
                // The dependent handlers are called explicitly after loading so enabled states are
                // recomputed from the fresh values: first require-ack, then require-clear.
                // Journal-cause logging is then enabled only while send-to-journal is checked.
                cbRequireAck_CheckedChanged(sender, e);
                this.checkBoxRequireClear_CheckedChanged(sender, e);
                this.checkBoxLogCausesToJournal.Enabled = this.cbSendToJournal.Checked;
            }
            else if (TabControl.SelectedIndex == 2) //Time Selection
            {
                // The time fields are split and the selection filters are set before the unack and
                // uncleared timing controls are enabled from RequireAck and RequireClear.
                SetupEventSelectionControls();
                // Update the enabled state of unack timing controls
                EnableIfNotAcked(_dataObject.RequireAck);
                EnableIfNotCleared(_dataObject.RequireClear);
            }
            else if (TabControl.SelectedIndex == 4) //Action
            {
                //This check is used for tab changed through code.
                //This check load the tab everytime for any target type
                //in the case when panel does not have inputs and relays.
                if (!_actionCtrl.HasActions())
                    _actionCtrl.Populate();
            }
            else if (TabControl.SelectedIndex == 5) // Assessment
            {
                // The grid loads only while it has no rows, so it reloads after ResetDataObject
                // clears it but not on ordinary revisits.
                if (dgvEventAssessParameters.Rows.Count == 0)
                    LoadAssessGrid();
            }
            else if (TabControl.SelectedIndex == 6) // Message Tab, Conditional Behavior
            {
                // Message links are fetched only when the grid is empty and the flag is still
                // unset. The flag is set even when the query returns null, so a lookup that found
                // nothing is not retried on later visits.
                if (dataGridMessages.RowCount == 0 && !_initializedPredefinedMessageTab)
                {
                    // The single ? placeholder is bound to values[0], the event's ObjectID.
                    string whereClause = "EventID = ?";
                    object[] values = new object[] { _dataObject.ObjectID };
                    IDataServiceCollection eventMessageLinks = ClientServerConnection.Instance.FindCollection(typeof(EventMessageLink), whereClause, values) as IDataServiceCollection;
                    if(eventMessageLinks != null)
                    {      
                       foreach(IDataServiceObject eventMessageLink in eventMessageLinks)
                       {
                           // Each link is added to the event's Container before the collection is
                           // disposed, and LoadEventMessageLinks runs only after all links are in
                           // the Container.
                           _dataObject.Container.Add(eventMessageLink);
                       }
                       eventMessageLinks.Dispose();
                    }
                    LoadEventMessageLinks();                    
                    _initializedPredefinedMessageTab = true;
                }
            }
            // This runs after every tab change, whatever the index, so the annunciate rules are
            // reapplied each time. When annunciate is checked it also writes SendToJournal = true
            // on _dataObject.
            cbAnnunciate_CheckedChanged(sender, e);
        }

        /// <summary>
        /// this function is called whenever the Time Seletion tab is selected
        /// in other words when the user clicks on Time Selection in the Tab Control
        /// it mainly sets up the where clause so the user does not choose the selection 
        /// that he/she is editing as an unack selection
        /// </summary>
        private void SetupEventSelectionControls()
        {
            NumberFormatInfo nFormatDecimal = CultureInfo.CurrentCulture.NumberFormat;
            if (!String.IsNullOrEmpty(this.tbUnAckTime.Text))
            {
                // Splits the stored total seconds into parts. For example, 3725 gives 1 hour (3725
                // / 3600), 2 minutes (125 / 60) and 5 seconds (3725 % 60). The box must hold an
                // integer for Int64.Parse, and only a parsed Int64.MinValue is skipped.
                long totalSeconds = Int64.Parse(this.tbUnAckTime.Text);
                if (totalSeconds != Int64.MinValue)
                {
                    long nHours = totalSeconds / 3600L;
                    long nMinutes = (totalSeconds % 3600L) / 60L;
                    long nSeconds = (totalSeconds % 60L);
                    this.tbUnAckHours.Text = nHours.ToString(nFormatDecimal);
                    this.tbUnAckMins.Text = nMinutes.ToString(nFormatDecimal);
                    this.tbUnAckSecs.Text = nSeconds.ToString(nFormatDecimal);
                    // Writes the total back in current-culture format, normalizing the box's text.
                    this.tbUnAckTime.Text = totalSeconds.ToString(nFormatDecimal);
                }
            }

            if (!String.IsNullOrEmpty(this.textBoxUnClearedTime.Text))
            {
                // Same split for the uncleared time. Unlike the unack field, the total text is not
                // rewritten here.
                long totalSeconds = Int64.Parse(this.textBoxUnClearedTime.Text);
                if (totalSeconds != Int64.MinValue)
                {
                    long nHours = totalSeconds / 3600L;
                    long nMinutes = (totalSeconds % 3600L) / 60L;
                    long nSeconds = (totalSeconds % 60L);
                    this.numericUpDownUnClearedHrs.Text = nHours.ToString(nFormatDecimal);
                    this.numericUpDownUnClearedMins.Text = nMinutes.ToString(nFormatDecimal);
                    this.numericUpDownUnClearedSecs.Text = nSeconds.ToString(nFormatDecimal);
                }
            }
            // A new event has no ObjectKey, so only templates are excluded. A saved event also
            // excludes itself: key 42 gives "Template = 0 AND ObjectID != 42", so an event cannot
            // pick itself. The cast requires ObjectKey.Values[0] to be an Int32.
            if (_dataObject.ObjectKey == null)
                this.selectionCtrlEvent.WhereClause = "Template = 0 ";
            else
                this.selectionCtrlEvent.WhereClause = String.Format("Template = 0 AND ObjectID != {0}", (Int32)(_dataObject.ObjectKey.Values)[0]);

            // Clearing-event choices reuse that filter and add ControllerID = 0, for example
            // "Template = 0 AND ObjectID != 42 AND ControllerID = 0". This limits them to events
            // that DefineValidActions would treat as non-local.
            selectionControlClearingEvent.WhereClause = this.selectionCtrlEvent.WhereClause + " AND ControllerID = 0";
            // Initialized() is called on the eight time controls only on the first visit, after
            // their text has been set above. Clearing the flag keeps later visits from repeating
            // it.
            if (_firstTimeSettingOverdue)
            {
                this.tbUnAckHours.Initialized();
                this.tbUnAckMins.Initialized();
                this.tbUnAckSecs.Initialized();
                this.tbUnAckTime.Initialized();
                this.textBoxUnClearedTime.Initialized();
                this.numericUpDownUnClearedHrs.Initialized();
                this.numericUpDownUnClearedMins.Initialized();
                this.numericUpDownUnClearedSecs.Initialized();
                this._firstTimeSettingOverdue = false;
            }
        }

        private void DefineValidActions()
        {
            // Every constructable type derived from IDoor becomes a GroupType clause: types A and
            // B give "(Template = 0 AND (GroupType = 'A' or GroupType = 'B'))". This string is the
            // group filter for the door lock constraint below.
            Type[] types = TypeManager.Instance.FindConstructableDerivations(
                TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjectDefinitions.IDoor"]);
            string restriction = string.Format(
                "(Template = 0 AND ({0}))",
                    string.Join(" or ", (from t in types select string.Format("GroupType = '{0}'", t.FullName)).ToArray()));

            // Every type implementing IActionConfiguration is classified below. Types whose
            // FullName is in activateEventOutsideOfTimeSpecAction are dropped before the loop for
            // local and global events alike, so no constraint is added or removed for them here.
            IList<Type> actionTypes = TypeManager.Instance.FindTypesByInterface(typeof(IActionConfiguration));
            // A non-zero ControllerID marks the event as local. The cast requires _dataObject to
            // be an XFEvent.
            bool isLocalEvent = ((_dataObject as XFEvent).ControllerID != 0);
            //Filter the list without Activate Event Outside Of Time Range Specification for on-board events
            var filteredActionTypes = (from actionType in actionTypes where IsActionActivateEventOutsideOfTimeSpec(actionType) == false select actionType);
            // The else-if chain is checked in order, so a type matching two categories gets only
            // the first branch. PIN-required actions are skipped with no constraint change.
            // Branches that continue skip the rest of the loop. All other branches fall through to
            // the ActionFilterAttribute check and then to AddActionConstraint(actionType, true),
            // even after a specific constraint was added.
            foreach (Type actionType in filteredActionTypes)
            {
                // For a global event in an authorized multi-server setup, SyncLogAction is skipped
                // without any constraint change when the partition's responsible server is the
                // master; otherwise it falls through to be added. For local events, or without
                // multi-server authorization, its constraint is removed.
                if (actionType == TypeManager.Instance["LanneDex.CrossFire.Client.Actions.SyncLogAction"])
                {
                    if (!isLocalEvent && TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                    {
                        TORLEVO.Enterprise.Common.Services.CoreApplicationServer responsibleApplicationServer =
                        TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.FindResponsibleApplicationServer(_dataObject.PartitionID);
                        if (responsibleApplicationServer.IsMasterApplicationServer)
                            continue;
                    }
                    else
                    {
                        _actionCtrl.RemoveActionConstraint(actionType);
                        continue;
                    }
                }
                else if (actionType == TypeManager.Instance["LanneDex.NextGen.Client.Actions.RemoveExpiredCustomClearance"])
                {
                    // RemoveExpiredCustomClearance is withdrawn only for local events. For global
                    // events it falls through to the generic handling.
                    if (isLocalEvent)
                    {
                        _actionCtrl.RemoveActionConstraint(actionType);
                        continue;
                    }
                }
                else if (IsActionPinRequiredAction(actionType))
                    continue;
                else if (IsActionDoorLockAction(actionType))
                {
                    // The existing constraint is replaced by one whose target filter is
                    // non-template doors and whose group filter is the IDoor restriction built
                    // above.
                    _actionCtrl.RemoveActionConstraint(actionType);
                    //We need to add that constraint becase the lockdown can be issued for virtual and
                    //regular doors (combined doors are only regular doors) on one controller and combination
                    //of doors on other controller
                    _actionCtrl.AddActionConstraint(actionType, true, "Template = 0", new object[0], true,
                        restriction, new object[0], true, "LanneDex.NextGen.Common.SecurityObjects.Door");
                }
                else if (IsActionAdvancedDoorMonitoringAction(actionType))
                {
                    // DisableDoorForcedAlarms may target two door class types, while the other
                    // actions in this set target only one. Both cases use the same group filter.
                    _actionCtrl.RemoveActionConstraint(actionType);
                    string addCondition = "";
                    if (actionType.FullName.Equals("LanneDex.NextGen.Client.Actions.DisableDoorForcedAlarms"))
                    {
                        addCondition = "Template = 0 AND (ClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarDoor' OR ClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarAperioDoor')";
                    }else
                    {
                        addCondition = "Template = 0 AND ClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarDoor'";
                    }
                    _actionCtrl.AddActionConstraint(actionType, true, addCondition, new object[0], "GroupType = 'LanneDex.NextGen.Common.SecurityObjects.iStarDoor'",
                       new object[0], true, "LanneDex.NextGen.Common.SecurityObjects.iStarDoor");
                }
                else if (IsActionKeypadAction(actionType))
                {
                    // Keypad actions are limited to two reader class types as targets and to the
                    // matching reader group types.
                    _actionCtrl.RemoveActionConstraint(actionType);
                    _actionCtrl.AddActionConstraint(actionType, true, "ClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarReader'  OR ClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Reader'", new object[0],
                        "GroupType = 'LanneDex.NextGen.Common.SecurityObjects.iStarReader' OR GroupType = 'LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Reader'", new object[0], true,
                        "LanneDex.NextGen.Common.SecurityObjects.iStarReader");
                }
                else if (IsActionClearanceFilterAction(actionType))
                {
                    // Clearance-filter actions accept five reader class types as targets. The
                    // group filter lists the same types plus one fixed ObjectID.
                    _actionCtrl.RemoveActionConstraint(actionType);
                    _actionCtrl.AddActionConstraint(
                        actionType,
                        true,
                        "ClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarReader' OR ClassType = 'LanneDex.NextGen.Common.SecurityObjects.iSTARAperioReader' OR ClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Reader' OR ClassType = 'JALBERIO.CCURE9000.P2000.CK721A.Objects.CK721AReader' OR ClassType = 'JALBERIO.CCURE9000.P2000.S321IP.Objects.S321IPReader'",
                        new object[0],
                        true,
                        "GroupType = 'LanneDex.NextGen.Common.SecurityObjects.iStarReader' OR GroupType = 'LanneDex.NextGen.Common.SecurityObjects.iSTARAperioReader' OR GroupType = 'LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Reader' or ObjectID = 1673 or GroupType = 'JALBERIO.CCURE9000.P2000.CK721A.Objects.CK721AReader' OR GroupType = 'JALBERIO.CCURE9000.P2000.S321IP.Objects.S321IPReader'",
                        new object[0],
                        true,
                        "LanneDex.NextGen.Common.SecurityObjects.Reader");
                }
                else if (ACTIVATE_OUTPUT.Equals(actionType.Name ,StringComparison.OrdinalIgnoreCase ))
                {
                    // Unlike the other categories, which compare FullName, this action is matched
                    // on its short Name, ignoring case. Targets are limited to non-template
                    // outputs with OutputType 5, and groups to output groups or one fixed
                    // ObjectID.
                    _actionCtrl.RemoveActionConstraint(actionType);
                    _actionCtrl.AddActionConstraint(actionType, true, "OutputType = 5 AND Template = 0", new object[0],true,
                        "GroupType = 'LanneDex.NextGen.Common.SecurityObjects.Output' or ObjectID = 1665", new object[0], false,
                        "LanneDex.NextGen.Common.SecurityObjects.Output");
                }
                else if (IsArmDisarmAction(actionType))
                {
                    // Boards of the two PIM485 class types are excluded for every arm/disarm
                    // action. DisarmInput also restricts the input type to three values.
                    _actionCtrl.RemoveActionConstraint(actionType);

                    if(actionType.FullName == "LanneDex.NextGen.Client.Actions.DisarmInput")
                    {
                        _actionCtrl.AddActionConstraint(actionType, true, "BoardClassType <> 'LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Reader' AND BoardClassType <> 'LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Board' AND (InputType = 6 or inputType = 16 or inputType = 17)", new object[0], true,
                         "GroupType = 'LanneDex.NextGen.Common.SecurityObjects.Input'", new object[0], false,
                         "LanneDex.NextGen.Common.SecurityObjects.Input");
                    }
                    else
                    {
                        _actionCtrl.AddActionConstraint(actionType, true, "BoardClassType <> 'LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Reader' AND BoardClassType <> 'LanneDex.NextGen.Common.SecurityObjects.iStarPIM485Board'", new object[0], true,
                            "GroupType = 'LanneDex.NextGen.Common.SecurityObjects.Input'", new object[0], false,
                            "LanneDex.NextGen.Common.SecurityObjects.Input");
                    }
                }
                else if (IsConditionalAccessAction(actionType))
                {
                    // This constraint restricts conditional-access actions to the iStarDoor class,
                    // using the overload without a group filter.
                    _actionCtrl.RemoveActionConstraint(actionType);
                    _actionCtrl.AddActionConstraint(actionType, false, 
                        "ClassType = 'LanneDex.NextGen.Common.SecurityObjects.iStarDoor'", 
                        new object[0], false,
                        "LanneDex.NextGen.Common.SecurityObjects.iStarDoor");
                }

                // If the attribute is present it can withdraw the action. LocalEventsOnly removes
                // it for global events, while GlobalEventsOnly and AlwaysNeverAvailable remove it
                // for local and global events alike. Without the attribute, or when no case
                // applies, the generic add follows.
                var filter = (ActionFilterAttribute)Attribute.GetCustomAttribute(actionType, typeof(ActionFilterAttribute));
                if (filter != null)
                {

                    if (!isLocalEvent && filter.Filter == ActionFilterTypes.LocalEventsOnly)
                    {
                        _actionCtrl.RemoveActionConstraint(actionType);
                        continue;
                    }

                    if (filter.Filter == ActionFilterTypes.GlobalEventsOnly)
                    {
                        _actionCtrl.RemoveActionConstraint(actionType);
                        continue;
                    }

                    if (filter.Filter == ActionFilterTypes.AlwaysNeverAvailable)
                    {
                        _actionCtrl.RemoveActionConstraint(actionType);
                        continue;
                    }
                }
                // Reached by every action not skipped above, including those already given a
                // specific constraint.
                _actionCtrl.AddActionConstraint(actionType, true);
            }
        }

        /// <summary>
        /// Filter the  action activate event outside of specified time range for onboard events.
        /// Logic has been placed in seperate function to keep the readability of DefineValidActions function.
        /// </summary>
        /// <param name="actionType">name of action</param>
        /// <returns>True/False</returns>
        private static bool IsActionActivateEventOutsideOfTimeSpec(Type actionType)
        {
            string actionName = actionType.FullName;
            // Compares the namespace-qualified FullName, so a type with the same short name in
            // another namespace does not match.
            return activateEventOutsideOfTimeSpecAction.Contains(actionName);
        }

        /// <summary>
        /// Filter the  action  which requires Pin.
        /// Logic has been placed in seperate function to keep the readability of DefineValidActions function.
        /// </summary>
        /// <param name="actionType">name of action</param>
        /// <returns>True/False</returns>
        private static bool IsActionPinRequiredAction(Type actionType)
        {
            string actionName = actionType.FullName;
            // Checked before the door, keypad and other category tests, so a type in this set and
            // another is treated only as PIN-required and left unchanged.
            return pinRequiredAction.Contains(actionName);
        }

        /// <summary>
        /// Filter the  action related to clearance.
        /// Logic has been placed in seperate function to keep the readability of DefineValidActions function.
        /// </summary>
        /// <param name="actionType">name of action</param>
        /// <returns>True/False</returns>
        private static bool IsActionClearanceFilterAction(Type actionType)
        {
            string actionName = actionType.FullName;
            // A match gives the type the five-reader target filter in DefineValidActions.
            return clearanceFilterActions.Contains(actionName);
        }

        /// <summary>
        /// Filter the  keypad action  which requires Pin.
        /// Logic has been placed in seperate function to keep the readability of DefineValidActions function.
        /// </summary>
        /// <param name="actionType">name of action</param>
        /// <returns>True/False</returns>
        private static bool IsActionKeypadAction(Type actionType)
        {
            string actionName = actionType.FullName;
            // A match limits the type to the two keypad reader classes in DefineValidActions.
            return keypadActions.Contains(actionName);
        }

        /// <summary>
        /// Filter the  action related to AdvanceDoorMonitoring.
        /// Logic has been placed in seperate function to keep the readability of DefineValidActions function.
        /// </summary>
        /// <param name="actionType">name of action</param>
        /// <returns>True/False</returns>
        private static bool IsActionAdvancedDoorMonitoringAction(Type actionType)
        {
            string actionName = actionType.FullName;
            // A match gives the type the iStarDoor group filter in DefineValidActions.
            return advancedDoorAction.Contains(actionName);
        }

        /// <summary>
        /// Filter the  action DoorLock.
        /// Logic has been placed in seperate function to keep the readability of DefineValidActions function.
        /// </summary>
        /// <param name="actionType">name of action</param>
        /// <returns>True/False</returns>
        private static bool IsActionDoorLockAction(Type actionType)
        {
            string actionName = actionType.FullName;
            // A match gives the type the IDoor-derived group restriction in DefineValidActions.
            return doorLockActions.Contains(actionName);
        }

        /// <summary>
        /// Filter the  action  related to arm/disarm.
        /// Logic has been placed in seperate function to keep the readability of DefineValidActions function.
        /// </summary>
        /// <param name="actionType">name of action</param>
        /// <returns>True/False</returns>
        private static bool IsArmDisarmAction(Type actionType)
        {
            string actionName = actionType.FullName;
            // A match excludes PIM485 boards for the type in DefineValidActions.
            return armDisarmActions.Contains(actionName);
        }

        /// <summary>
        /// Filter the  action  related to ConditionalAccess.
        /// Logic has been placed in seperate function to keep the readability of DefineValidActions function.
        /// </summary>
        /// <param name="actionType">name of action</param>
        /// <returns>True/False</returns>
        private static bool IsConditionalAccessAction(Type actionType)
        {
            string actionName = actionType.FullName;
            // A match restricts the type's targets to iStarDoor in DefineValidActions.
            return conditionalAccessAction.Contains(actionName);
        }

        private void comboPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The copy happens only while _bFromComboBoxChange is set; otherwise textBoxPriority
            // is left alone. Choosing a level writes that level's nMax, the top of its range, and
            // index -1 (no selection) writes nothing.
            if (_bFromComboBoxChange)
            {
                if (comboPriority.SelectedIndex != -1)
                    this.textBoxPriority.Text = _arrayPriority[comboPriority.SelectedIndex].nMax.ToString();
            }
        }
        /// <summary>
        /// Populate PriorityComboBox and do the initialization on textBoxPriority
        /// </summary>
        private void SetPriorityComboBox()
        {
            // All EventPriority rows are read. Consecutive rows sharing a CustomLabel form one
            // combo entry: the first row sets nValue and nMax, and later rows only overwrite nMin.
            // For example, Low (max 100, min 90) followed by Low (max 89, min 80) gives one entry
            // with nMax 100 and nMin 80. A label that reappears after a different one becomes a
            // separate entry.
            IDataServiceCollection priorities = ClientServerConnection.Instance.FindCollection(typeof(EventPriority), null, null) as IDataServiceCollection;
            if (priorities != null && priorities.Count > 0)
            {
                string strTag = string.Empty;
                int nIndex = 0;
                int nMaximum = 0;
                this.comboPriority.Items.Clear();
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager("LanneDex.CrossFire.Client.ClientComponents.Properties.Resources", typeof(Properties.Resources).Assembly);
                foreach (EventPriority eventPriority in priorities)
                {
                    if (eventPriority.CustomLabel.Equals(string.Empty))
                    {
                        // An empty custom label is replaced on the EventPriority object itself by
                        // the resource string named by DefaultLabel.
                        eventPriority.CustomLabel = rm.GetString(eventPriority.DefaultLabel);
                    }

                    if (!eventPriority.CustomLabel.Equals(strTag))
                    {
                        // refresh maximum
                        nMaximum = eventPriority.MaximumValue;

                        strTag = eventPriority.CustomLabel;
                        this.comboPriority.Items.Add(eventPriority.CustomLabel);
                        // nIndex advances only on a new label, so _arrayPriority positions line up
                        // with comboPriority item indices.
                        _arrayPriority[nIndex].nValue = eventPriority.CustomDefaultValue;
                        _arrayPriority[nIndex].nMax = nMaximum;
                        _arrayPriority[nIndex++].nMin = eventPriority.MinimumValue;
                        //set textBoxPriority's default value to the maximum in priority level B
                        if (eventPriority.PriorityLevel == 3 && this.textBoxPriority.Text.Equals(string.Empty))
                            this.textBoxPriority.Text = eventPriority.MaximumValue.ToString();
                    }
                    else if (nIndex > 0)
                    {
                        // Extends the previous entry's lower bound down to this row's minimum.
                        this._arrayPriority[nIndex - 1].nMin = eventPriority.MinimumValue;
                    }
                }
            }
        }

        private void tbMinActivationTime_TextChanged(object sender, EventArgs e)
        {
            // Text that fails to parse and Int64.MinValue both become 0, so the fields show 0, 0,
            // 0. For example, "90" gives 0 hours, 1 minute and 30 seconds. A negative total gives
            // negative parts, because C# division truncates toward zero: -90 gives 0, -1, -30.
            NumberFormatInfo nFormatDecimal = CultureInfo.CurrentCulture.NumberFormat;
            long totalSeconds = 0L;
            try
            {
                totalSeconds = Int64.Parse(this.tbMinActivationTime.Text);
            }
            catch { }

            if (totalSeconds == Int64.MinValue)
                totalSeconds = 0L;

            long nHours = totalSeconds / 3600L;
            long nMinutes = (totalSeconds % 3600L) / 60L;
            long nSeconds = (totalSeconds % 60L);
            this.tbMinActHour.Text = nHours.ToString(nFormatDecimal);
            this.tbMinActMin.Text = nMinutes.ToString(nFormatDecimal);
            this.tbMinActSec.Text = nSeconds.ToString(nFormatDecimal);
        }

        private void tbActivationDelay_TextChanged(object sender, EventArgs e)
        {
            // Same split as the minimum activation time: 7200 gives 2 hours, 0 minutes, 0 seconds.
            NumberFormatInfo nFormatDecimal = CultureInfo.CurrentCulture.NumberFormat;

            long totalSeconds = 0L;
            try
            {
                totalSeconds = Int64.Parse(this.tbActivationDelay.Text);
            }
            catch { }
            if (totalSeconds == Int64.MinValue)
                totalSeconds = 0L;

            long nHours = totalSeconds / 3600L;
            long nMinutes = (totalSeconds % 3600L) / 60L;
            long nSeconds = (totalSeconds % 60L);
            this.tbDelayHour.Text = nHours.ToString(nFormatDecimal);
            this.tbDelayMin.Text = nMinutes.ToString(nFormatDecimal);
            this.tbDelaySec.Text = nSeconds.ToString(nFormatDecimal);
        }

        private void tbUnAckTime_TextChanged(object sender, EventArgs e)
        {
            NumberFormatInfo nFormatDecimal = CultureInfo.CurrentCulture.NumberFormat;
            long totalSeconds = 0L;
            try
            {
                // This handler also rewrites tbUnAckTime with the parsed total from inside the
                // box's own TextChanged handler. Non-numeric text is therefore replaced by "0".
                totalSeconds = Int64.Parse(this.tbUnAckTime.Text);
            }
            catch { }
            if (totalSeconds == Int64.MinValue)
                totalSeconds = 0L;
            long nHours = totalSeconds / 3600L;
            long nMinutes = (totalSeconds % 3600L) / 60L;
            long nSeconds = (totalSeconds % 60L);
            this.tbUnAckHours.Text = nHours.ToString(nFormatDecimal);
            this.tbUnAckMins.Text = nMinutes.ToString(nFormatDecimal);
            this.tbUnAckSecs.Text = nSeconds.ToString(nFormatDecimal);
            this.tbUnAckTime.Text = totalSeconds.ToString(nFormatDecimal);
        }

        private void textBoxUnClearedTime_TextChanged(object sender, EventArgs e)
        {
            NumberFormatInfo nFormatDecimal = CultureInfo.CurrentCulture.NumberFormat;
            long totalSeconds = 0L;
            try
            {
                // Same as the unack handler; the three parts go to the numeric up-down controls
                // through their Text property.
                totalSeconds = Int64.Parse(this.textBoxUnClearedTime.Text);
            }
            catch { }
            if (totalSeconds == Int64.MinValue)
                totalSeconds = 0L;
            long nHours = totalSeconds / 3600L;
            long nMinutes = (totalSeconds % 3600L) / 60L;
            long nSeconds = (totalSeconds % 60L);
            this.numericUpDownUnClearedHrs.Text = nHours.ToString(nFormatDecimal);
            this.numericUpDownUnClearedMins.Text = nMinutes.ToString(nFormatDecimal);
            this.numericUpDownUnClearedSecs.Text = nSeconds.ToString(nFormatDecimal);
            this.textBoxUnClearedTime.Text = totalSeconds.ToString(nFormatDecimal);
        }

        private void ResetDataObject()
        {
            // The action control may not exist yet. When it does, it is reset and, if the parent
            // is a FormTemplate with a template data object, rebound to that object. It is
            // repopulated only if its window handle has already been created.
            if (_actionCtrl != null)
            {
                _actionCtrl.Reset();
                var template = this.Parent as FormTemplate;
                if ((template != null) && (template.TemplateDataObject != null))
                {
                    _actionCtrl.DataObject = template.TemplateDataObject;
                    if (_actionCtrl.IsHandleCreated)
                        _actionCtrl.Populate();
                }
                // Clears the displayed text of the selection controls.
                this.selectionControlActSchedule.ResetText();
                this.selectionControlArmSched.ResetText();
                this.selectionControlTZ.ResetText();
                this.selectionCtrlEvent.ResetText();
                this.controllerSelectionControl.ResetText();
                this.selectionControlTZ.ResetText();
            }

            this.LoadUnboundControlToolTips();
            // Emptying the grids lets the Assessment tab reload on its next visit. The message tab
            // also needs _initializedPredefinedMessageTab to be false, and this method does not
            // reset that flag.
            this.dgvEventAssessParameters.Rows.Clear();
            dataGridMessages.Rows.Clear();
            // Runs after the grid is cleared, so the remove button ends up disabled.
            UpdateEnableOfRemoveMessageButton();
            selectionControlAssessLayout.Value = new ObjectKey(typeof(ApplicationLayout), 0); // defaults to no application layout
            // The radio buttons follow the Dialup setting; any other value leaves them as they
            // were.
            switch (_dataObject.Dialup)
            {
                case DialupValues.Never:
                    this.radioButtonNever.Checked = true;
                    break;
                case DialupValues.ActivationOnly:
                    this.radioButtonActivationOnly.Checked = true;
                    break;
                case DialupValues.ActivationAndDeactivation:
                    this.radioButtonActivationAndDeactivation.Checked = true;
                    break;
            }
        }

        private void LoadUnboundControlToolTips()
        {
            // The tooltips are reapplied on every reset, from resource strings.
            this.EventToolTip.SetToolTip(this.radioButtonActivationOnly, Properties.Resources.radioButtonActivationOnlyToolTip);
            this.EventToolTip.SetToolTip(this.radioButtonActivationAndDeactivation, Properties.Resources.radioButtonActivationAndDeactivationToolTip);
            this.EventToolTip.SetToolTip(this.radioButtonNever, Properties.Resources.radioButtonNeverToolTip);
        }

        private void UpdateEnableOfRemoveMessageButton()
        {
            // Enabled only while the message grid has at least one row.
            toolStripButtonRemoveMessage.Enabled = dataGridMessages.RowCount > 0 ? true : false;
        }
        /// <summary>
        /// Check to see if the opposite actions are configured.
        /// Since the function CheckOppositeItemes() references variable "acts", we need to keep it as an argument.
        /// If the opposite actions exist, place the error sign and cancel the operation
        /// </summary>
        /// <param name="actions">the tempActions to be saved</param>
        /// <param name="actionItem">the actionItem to be saved, we want to call the actionItem to be GetInformationToCheck</param>
        /// <param name="args">e to cancel the saving if opposite exist</param>
        private void CheckOppositeItems(AggregateCollection actions, IActionItem actionItem, SaveObjectEventArgs args)
        {
            // Each of the itemspairs rows of oppositeItems is a pair of ActionObject strings,
            // checked only in stored order: actionItem must match column 0 and a conflicting item
            // column 1. For pair (X, Y), saving X on target T is blocked if a live Y has the same
            // TargetType and TargetID.
            for (int i = 0; i < itemspairs; i++)
            {
                string actionType = actionItem.ActionObject.ToString();
                
                // Items marked for deletion are never checked, and neither are deleted items in
                // the collection, so removing either side of a conflict lets the save go ahead.
                if (!actionItem.MarkForDeletion && actionType.Equals(oppositeItems[i, 0]))
                {
                    _acts = actions;//need to get a global variable for delegate function
                    foreach (IDataServiceObject dataObj in _acts)
                    {
                        if (dataObj.MarkForDeletion == false && dataObj is ActionItem)
                        {
                            ActionItem tmpAction = dataObj as ActionItem;
                            if (tmpAction.ActionObject.ToString().Equals(oppositeItems[i, 1])
                                && tmpAction.TargetType == actionItem.TargetType
                                && tmpAction.TargetID == actionItem.TargetID)
                            {
                                // On the first conflict the Action tab is shown, the row is
                                // flagged, the save is cancelled and the method returns, so later
                                // pairs are not examined.
                                TabControl.SelectedTab = tabAction;
                                this._actionCtrl.SetErrorInGrid(actionItem, Properties.Resources.OppositeEvent);
                                args.CancelArgs.Cancel = true;
                                return;
                            }
                        }
                    }
                }
            }
        }

        private void cbAnnunciate_CheckedChanged(object sender, EventArgs e)
        {
            // Annunciation implies journaling, so the journal box is checked and locked to match
            // the value forced onto the data object. Cause logging, remain-silent and breakthrough
            // become available.
            if (cbAnnunciate.Checked == true)
            {
                // when annunciate is true, force sendToJournal to be true
                this._dataObject.SendToJournal = true;
                this.cbSendToJournal.Checked = true;
                this.cbSendToJournal.Enabled = false;
                this.checkBoxLogCausesToJournal.Enabled = true;
                this.checkBoxRemainSilent.Enabled = true;
                this.breakthrough.Enabled = true;
            }
            else
            {
                // Unchecking unlocks send-to-journal but leaves its checked state. Remain-silent
                // and breakthrough are cleared as well as disabled, so no hidden value stays set.
                this.cbSendToJournal.Enabled = true;
                checkBoxRemainSilent.Checked = false;
                checkBoxRemainSilent.Enabled = false;
                this.checkBoxLogCausesToJournal.Enabled = this.cbSendToJournal.Checked;
                this.breakthrough.Checked = false;
                this.breakthrough.Enabled = false;
            }
        }
        
        private void cbSendToJournal_CheckedChanged(object sender, EventArgs e)
        {
            // Cause logging is available only while send-to-journal is checked. Unchecking clears
            // the box before disabling it, so it cannot stay checked while disabled.
            if (cbSendToJournal.Checked == true)
            {
                this.checkBoxLogCausesToJournal.Enabled = true;
            }
            else
            {
                this.checkBoxLogCausesToJournal.Checked = false;
                this.checkBoxLogCausesToJournal.Enabled = false;
            }

        }
        
    }
}
