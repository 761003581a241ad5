/*
 * Sets up the event edit control when its form loads and wires the handlers that keep its linked
 * inputs consistent. LoadData runs once per load. It sets the maintenance-mode checkbox from
 * operator permissions, syncs the priority combo with the priority text, bounds the
 * hour/minute/second spinners and builds the action tab. It also configures the controller-only
 * options, removes the predefined message tab when a permission check fails, and finally attaches
 * the remaining handlers through SetupEventHandlers. After that, each spinner group writes its
 * total in seconds to a companion text box, the require-ack checkbox decides which acknowledgement
 * controls are enabled, and the schedule selectors narrow their lookup queries by the event's
 * controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using static LanneDex.CrossFire.Common.Objects.Maps;
using System.Linq.Expressions;
using System.Globalization;
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using CheckBox = System.Windows.Forms.CheckBox;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    // the object classes, not the client components' namespaces of the same name
    using PredefinedMessage = LanneDex.CrossFire.Common.Objects.PredefinedMessage;
    /// <summary>
    /// Event edit form
    /// </summary>
    public partial class EventEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        #region Initialization & Events

        /// <summary>
        /// Form load event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadData(object sender, EventArgs e)
        {
            // Records whether InitActionPage has already run, so the ArgumentException handler
            // below builds the action tab only when the exception came before that point.
            bool performedInit = false;
            try
            {
                // MAINTENANCE MODE
                // Enable checkbox
                IClientComponent temp = ClientComponentsManager.GetComponent(typeof(XFEvent));
                // The component's runtime type name is kept for the assess permission check
                // further down.
                string className = temp.GetType().ToString();
                // The maintenance-mode checkbox is enabled only when the operator may run both the
                // on and the off command for this object; permission for just one of them leaves
                // it disabled.
                if (ClientComponentsManager.TheCurrentOperator.CanDo(temp.GetType().ToString(),
                            MaintenanceModeOnExecutor.MenuID, _dataObject.ObjectKey)
                    && ClientComponentsManager.TheCurrentOperator.CanDo(temp.GetType().ToString(),
                        MaintenanceModeOffExecutor.MenuID, _dataObject.ObjectKey))
                {
                    // The checkbox belongs to the parent form and is looked up by control name;
                    // when it is not found, enabling it and restoring its checked state are
                    // skipped.
                    maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                    if (maintenanceModeCheckBox != null)
                    {
                        MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                        maintenanceModeCheckBox.Checked = _dataObject.MaintenanceMode;
                    }
                }
                else
                {
                    maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                    MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
                }

                // fill the input controls ( a few controls are accessed from the main control panel as well
                // so they cannot be modified here )

                SetPriorityComboBox();
                // Called directly with the load event's arguments so the priority combo selects
                // the band containing the bound priority before the TextChanged handler is
                // attached in SetupEventHandlers.
                textBoxPriority_TextChanged(sender, e);
                textBoxPriority.Leave += new System.EventHandler(this.textBoxPriority_Leave);
                // Ends any pending edit on the binding manager behind the priority box, after the
                // call above may have rewritten its text.
                textBoxPriority.DataBindings["Text"].BindingManagerBase.EndCurrentEdit();

                // new decimal(int[]) takes the low, middle and high 32 bits plus a flags word, so
                // { 99, 0, 0, 0 } is simply 99. Hours are capped at 99 for the unacknowledged and
                // uncleared times; minutes and seconds are capped at 59, so the largest
                // unacknowledged total is 99*3600+59*60+59 = 356399 seconds.
                tbUnAckHours.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
                tbUnAckMins.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
                tbUnAckSecs.Maximum = new decimal(new int[] { 59, 0, 0, 0 });

                // Delay and minimum activation allow up to 999 hours, giving a largest total of
                // 999*3600+59*60+59 = 3599999 seconds in the companion text box.
                tbDelayHour.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
                tbDelayMin.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
                tbDelaySec.Maximum = new decimal(new int[] { 59, 0, 0, 0 });

                tbMinActHour.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
                tbMinActMin.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
                tbMinActSec.Maximum = new decimal(new int[] { 59, 0, 0, 0 });

                numericUpDownUnClearedHrs.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
                numericUpDownUnClearedMins.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
                numericUpDownUnClearedSecs.Maximum = new decimal(new int[] { 59, 0, 0, 0 });

                // Every spinner is floored at zero, so the totals computed in the ValueChanged
                // handlers are never negative.
                tbUnAckHours.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
                tbUnAckMins.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
                tbUnAckSecs.Minimum = new decimal(new int[] { 0, 0, 0, 0 });

                tbDelayHour.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
                tbDelayMin.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
                tbDelaySec.Minimum = new decimal(new int[] { 0, 0, 0, 0 });

                tbMinActSec.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
                tbMinActMin.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
                tbMinActHour.Minimum = new decimal(new int[] { 0, 0, 0, 0 });

                numericUpDownUnClearedHrs.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
                numericUpDownUnClearedMins.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
                numericUpDownUnClearedSecs.Minimum = new decimal(new int[] { 0, 0, 0, 0 });

                // Builds the action tab before the controller-specific steps; if a later step
                // throws ArgumentException, the flag set here keeps the catch block from adding a
                // second ActionControl.
                performedInit = InitActionPage();

                // disable the time zone if the source is a controller 
                if (_dataObject.ControllerID > 0)
                {
                    // Events owned by a controller (ControllerID above zero) have their time zone
                    // selector disabled. The controller's CommMethod records with connection type
                    // 3 are looked up, deleted ones included, to decide whether the dial-up
                    // options are shown.
                    selectionControlTZ.Enabled = false;
                    Type commMethodType = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.CommMethod"];
                    IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(commMethodType, "ControllerID = ? and ConnectionType = ?", new object[] { _dataObject.ControllerID, 3 }, null,
                        CollectionOptions.IncludeDeleted | CollectionOptions.Filter) as IDataServiceCollection;

                    if (null != collection && collection.Count > 0)
                    {
                        // The dial-up group is shown only when at least one such record exists;
                        // otherwise this code leaves its visibility unchanged.
                        groupBoxDialup.Visible = true;

                        // The radio button matching the stored Dialup value is checked before its
                        // CheckedChanged handler is attached below, so restoring the saved choice
                        // does not run those handlers. A value outside the three listed cases
                        // leaves every radio button as it was.
                        switch (_dataObject.Dialup)
                        {
                            case DialupValues.ActivationOnly:
                                radioButtonActivationOnly.Checked = true;
                                break;
                            case DialupValues.ActivationAndDeactivation:
                                radioButtonActivationAndDeactivation.Checked = true;
                                break;
                            case DialupValues.Never:
                                radioButtonNever.Checked = true;
                                break;
                        }

                        radioButtonNever.CheckedChanged += new EventHandler(radioButtonNever_CheckedChanged);
                        radioButtonActivationOnly.CheckedChanged += new EventHandler(radioButtonActivationOnly_CheckedChanged);
                        radioButtonActivationAndDeactivation.CheckedChanged += new EventHandler(radioButtonActivationAndDeactivation_CheckedChanged);
                    }
                }
                
                // Hide the timezone  
                ((FormTemplate)ParentForm).timeZoneTextBox.Size = new Size(0, 0);
                ((FormTemplate)ParentForm).TimeZoneLabel.Size = new Size(0,0);
                //here we restore the default event controls which was processed on selection event changed, if not so
                //the controls on end point are null and this lead to exception being thrown
                controllerSelectionControl.EnableToolbar = true;
                controllerSelectionControl.EnableGroupButton = false;

                //Arrange and Activate time schedule selection control
                    selectionControlActSchedule.SelectionPressedHandler += new SelectionControl.SelectionControlPressed(selControlActSchedule_SelectionPressedHandler);
                    // The activate and arm schedule selectors rebuild their query filter on each
                    // press, and the time zone selector limits its list to enabled entries.
                    selectionControlArmSched.SelectionPressedHandler += new SelectionControl.SelectionControlPressed(selControlArmSchedule_SelectionPressedHandler);
                    selectionControlTZ.SelectionPressedHandler += new SelectionControl.SelectionControlPressed(selectionControlTZ_SelectionPressedHandler);
                // The delay and minimum-activation spinners are wired here rather than in
                // SetupEventHandlers. Each change recomputes the total seconds from all three
                // spinners of the group, not just the one that changed.
                tbDelayHour.ValueChanged += new EventHandler(this.tbDelay_ValueChanged);
                tbDelayMin.ValueChanged += new EventHandler(this.tbDelay_ValueChanged);
                tbDelaySec.ValueChanged += new EventHandler(this.tbDelay_ValueChanged);
                tbMinActHour.ValueChanged += new EventHandler(this.tbMinAct_ValueChanged);
                tbMinActMin.ValueChanged += new EventHandler(this.tbMinAct_ValueChanged);
                tbMinActSec.ValueChanged += new EventHandler(this.tbMinAct_ValueChanged);
                // Both seconds totals are written before SetupEventHandlers attaches the
                // TextChanged handlers of these boxes, so these initial values do not run them.
                tbUnAckTime.Text = ((XFEvent)_dataObject).MaxNoAckTime.ToString();
                textBoxUnClearedTime.Text = ((XFEvent)_dataObject).MaxNoClearTime.ToString();
                bool canClearAck = ClientComponentsManager.TheCurrentOperator.CanDo(className,
                    EventAssessExecutor.MENU_ID, new ObjectKey(typeof(XFEvent), int.MinValue));

                LoadAssessGrid();

                // Hide the predefined message tabpage
                string theClassName;
                // Reuses temp for the predefined message component; when no component is returned
                // for that type, the tab is left in place.
                temp = ClientComponentsManager.GetComponent(typeof(PredefinedMessage));
                if (temp != null)
                {
                    theClassName = temp.GetType().ToString();
                    if ((false == ClientComponentsManager.TheCurrentOperator.CanDo(theClassName, "LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess",
                        new ObjectKey(typeof(PredefinedMessage), int.MinValue))))
                    {
                        // The tab is removed when the operator check against the no-access menu id
                        // returns false for the predefined message class.
                        this.TabControl.TabPages.Remove(this.tabPagePredefinedMessages);
                    }
                }

                //load linked predefined messages
                if (_dataObject.State == ObjectState.New && NumberOfEventMessageLinks() > 0)
                {
                    // Links are loaded here only for a new event whose container already holds
                    // message links. Both flags are set so the predefined message tab treats these
                    // links as loaded and as changes made in this session.
                    LoadEventMessageLinks();
                    _modifiedPredefinedMessageInSession = true;
                    _initializedPredefinedMessageTab = true;
                }
                // Stores the time zone as loaded, before any user change can alter it.
                _oldTimeZone = _dataObject.TimeZoneID;
                //setup event handlers
                SetupEventHandlers();
                InitializeUdfField();
            }
            catch (System.ArgumentException)
            {
                // Only ArgumentException is handled, and the steps after the throw point are
                // skipped. The action tab is still built when the throw came before InitActionPage
                // ran.
                if (!performedInit)
                {
                    InitActionPage();
                }
            }
        }

        /// <summary>
        /// Setups event handlers
        /// </summary>
        private void SetupEventHandlers() {
            // Attached at the end of LoadData, after the initial values are in place; attaching a
            // second time would make each handler run twice per change, so this belongs to a
            // single call per load.
            comboPriority.SelectedIndexChanged += new System.EventHandler(this.comboPriority_SelectedIndexChanged);
            textBoxPriority.TextChanged += new System.EventHandler(this.textBoxPriority_TextChanged);
            cbAnnunciate.CheckedChanged += new System.EventHandler(this.cbAnnunciate_CheckedChanged);
            cbSendToJournal.CheckedChanged += new System.EventHandler(this.cbSendToJournal_CheckedChanged);
            toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
            //Acknownledgement evetn selection contrl accept handler
            selectionControlAssessLayout.AcceptHandler += new System.EventHandler(this.selectionControlAssessLayout_AcceptHandler);
            toolStripButtonAddMessage.Click += new System.EventHandler(this.toolStripButtonAddMessage_Click);
            toolStripButtonRemoveMessage.Click += new System.EventHandler(this.toolStripButtonRemoveMessage_Click);
            GroupsPage.Enter += new System.EventHandler(this.GroupsPage_Enter);
            controllerSelectionControl.AcceptHandler += new System.EventHandler(this.controllerSelectionControl_AcceptHandler);
            controllerSelectionControl.Validating += new System.ComponentModel.CancelEventHandler(this.controllerSelectionControl_Validating);
            controllerSelectionControl.Validated += new System.EventHandler(this.controllerSelectionControl_Validated);
            cbAllowAck.CheckedChanged += new System.EventHandler(this.cbAllowAck_CheckedChanged);
            cbRequireAck.CheckedChanged += new EventHandler(cbRequireAck_CheckedChanged);
            // All three uncleared spinners share one handler that recomputes the full total, and
            // the three unacknowledged spinners below do the same.
            numericUpDownUnClearedSecs.ValueChanged += new System.EventHandler(this.numericUpDownUnCleared_ValueChanged);
            numericUpDownUnClearedMins.ValueChanged += new System.EventHandler(this.numericUpDownUnCleared_ValueChanged);
            numericUpDownUnClearedHrs.ValueChanged += new System.EventHandler(this.numericUpDownUnCleared_ValueChanged);
            textBoxUnClearedTime.TextChanged += new System.EventHandler(this.textBoxUnClearedTime_TextChanged);

            tbUnAckSecs.ValueChanged += new System.EventHandler(this.tbUnAck_ValueChanged);
            tbUnAckMins.ValueChanged += new System.EventHandler(this.tbUnAck_ValueChanged);
            tbUnAckHours.ValueChanged += new System.EventHandler(this.tbUnAck_ValueChanged);
            tbUnAckTime.TextChanged += new System.EventHandler(this.tbUnAckTime_TextChanged);
            checkBoxRequireClear.CheckedChanged += new System.EventHandler(this.checkBoxRequireClear_CheckedChanged);
            checkBoxAllowClearWhileActive.CheckedChanged += new EventHandler(this.checkBoxAllowClearWhileActive_CheckedChanged);
            selectionControlClearingEvent.SelectionPressedHandler += new SelectionControl.SelectionControlPressed(selectionControlClearingEvent_SelectionPressedHandler);
            selectionCtrlEvent.SelectionPressedHandler += new SelectionControl.SelectionControlPressed(this.selectionCtrlEvent_SelectionPressedHandler);
        }

        /// <summary>
        /// Clear error for event selectionControl
        /// </summary>
        /// <returns>True</returns>
        private Boolean selectionCtrlEvent_SelectionPressedHandler()
        {
            // Clears the error shown on the event selector of the unacknowledged group when it is
            // pressed, and returns true in every case.
            selectionCtrlEvent.FormErrorProvider.SetError(selectionCtrlEvent, string.Empty);
            return true;
        }

        /// <summary>
        /// Clear error for clearing event selectionControl
        /// </summary>
        /// <returns>True</returns>
        private Boolean selectionControlClearingEvent_SelectionPressedHandler()
        {
            // Clears the error shown on the clearing-event selector when it is pressed, and
            // returns true in every case.
            selectionControlClearingEvent.FormErrorProvider.SetError(selectionControlClearingEvent, string.Empty);
            return true;
        }

        /// <summary>
        /// Activate time schedule selection control events
        /// </summary>
        /// <returns></returns>
        private Boolean selControlActSchedule_SelectionPressedHandler()
        {
            // Starts from the common schedule filter built for activate schedules; for controller
            // events it then appends a ClassType condition so only TimeSpec schedules are offered.
            // SelectionPressedHandler replaces WhereClause on every press, so the appended
            // condition does not accumulate across presses.
            Boolean bres = SelectionPressedHandler(true, selectionControlActSchedule);
            if (_dataObject.ControllerID > 0)
            {
                selectionControlActSchedule.WhereClause = selectionControlActSchedule.WhereClause 
                    + string.Format(" and ClassType = '{0}'", typeof(TimeSpec).FullName);
            }
            return bres;
        }

        /// <summary>
        /// Arm schedule selection control events
        /// </summary>
        /// <returns></returns>
        private Boolean selControlArmSchedule_SelectionPressedHandler()
        {
            // Works like the activate handler, but excludes the arm schedules of the controller's
            // other events.
            Boolean bres = SelectionPressedHandler(false, selectionControlArmSched);
            if (_dataObject.ControllerID > 0)
            {
                selectionControlArmSched.WhereClause = selectionControlArmSched.WhereClause 
                    + string.Format(" and ClassType = '{0}'", typeof(TimeSpec).FullName);
            }
            return bres;
        }

        /// <summary>
        /// Display the enabled timestamps only
        /// </summary>
        /// <returns></returns>
        private Boolean selectionControlTZ_SelectionPressedHandler()
        {
            // Replaces any earlier filter with one that lists only enabled time zones, and returns
            // true in every case.
            selectionControlTZ.WhereClause = "Enabled = 1";
            return true;
        }

        /// <summary>
        /// Selection control events
        /// </summary>
        /// <param name="isActivate">indicator whther its activate or arm schedule</param>
        /// <param name="selectionControl">selection control</param>
        /// <returns>True</returns>
        private Boolean SelectionPressedHandler(Boolean isActivate, SelectionControl selectionControl) 
        {
            // Each press clears the error and resets WhereClause from scratch, so conditions added
            // by an earlier press are discarded before new ones are appended.
            selectionControl.FormErrorProvider.SetError(selectionControl, null);
            selectionControl.WhereClause = "Template = 0 AND ObjectID != 1 AND ClassType != 'LanneDex.CrossFire.Common.Objects.VictorRecurringSchedule' AND ParentScheduleID is null";

            if (_dataObject.ControllerID > 0)
            {
                // filter active schedules already being used in this controller
                string clause = "ControllerID = " + _dataObject.ControllerID.ToString();
                // Loads every event on the same controller and, for each one other than this
                // event, excludes the schedule it uses, activate or arm as chosen by isActivate.
                // Example: if two other events use schedules 5 and 7, the clause becomes " AND
                // ObjectID != 5 AND ObjectID != 7". IDs of zero or less are skipped, and a
                // schedule shared by two events is simply excluded twice.
                IDataServiceCollection coll = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(XFEvent),
                    clause, null));
                clause = "";
                string clauseFormat = "ObjectID != ";
                foreach (XFEvent ae in coll)
                {
                    Int32 nScheduleID = isActivate == true ? ae.ActiveScheduleID : ae.ArmScheduleID;
                    if (ae.ObjectID != ((XFEvent)_dataObject).ObjectID && nScheduleID > 0)
                    {
                        clause += " AND " + clauseFormat + nScheduleID;
                    }
                }
                // When no other event uses a schedule, the clause stays empty and the base filter
                // is used unchanged.
                if (!String.IsNullOrEmpty(clause) ) 
                {
                    selectionControl.WhereClause += clause;
                }
            }
            return true;
        }

        /// <summary>
        /// Handles entering group tabstrip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GroupsPage_Enter(object sender, EventArgs e)
        {
            // Groups are loaded again each time the page is entered, but only for events that are
            // not new.
            if (groupBoxGroups != null && _dataObject.State != ObjectState.New)
            {
                GroupsUtilities.GroupsPage.InitializeGroups(_dataObject.ObjectID, groupBoxGroups, typeof(XFEvent).FullName);
            }
        }

        /// <summary>
        /// Event tab textbox focus handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxPriority_Leave(object sender, EventArgs e)
        {
            // An empty priority box becomes 0 when focus leaves it. Setting Text raises
            // TextChanged, so the combo moves to the band containing 0 if there is one.
            if (string.IsNullOrEmpty(textBoxPriority.Text))
            {
                textBoxPriority.Text = 0.ToString();
            }
        }

        /// <summary>
        /// Gets number of eyvent message links
        /// </summary>
        /// <returns>Count of event's message</returns>
        public int NumberOfEventMessageLinks()
        {
            // Counts the EventMessageLink items in the object's container and skips items of any
            // other type; an empty container gives 0. LoadData uses the count to decide whether a
            // new event has links to load.
            Int32 nNumberOfLists = 0;

            foreach (object item in _dataObject.Container)
            {
                EventMessageLink eml = item as EventMessageLink;
                if (null != eml)
                {
                    ++nNumberOfLists;
                }
            }

            return nNumberOfLists;
        }

        /// <summary>
        /// Initial action control in Action tab
        /// </summary>
        /// <returns></returns>
        private Boolean InitActionPage()
        {
            // A new ActionControl is created on every call and added to the action tab, so two
            // calls would place two controls there; LoadData's performedInit flag prevents that.
            // The method returns true whenever it completes.
            _actionCtrl = new ActionControl();
            _actionCtrl.LocalOnly = true;

            // Set valid actions
            DefineValidActions();

            this._actionCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAction.Controls.Add(this._actionCtrl);
            return true;
        }

        #endregion

        #region Event Handler Functions

        /// <summary>
        /// Helper to enable the acknowledgement controls
        /// </summary>
        /// <param name="bEnable">status of the require ack control</param>
        private void EnableIfNotAcked(bool bEnable)
        {
            // Passing true enables the overdue-acknowledgement time and event controls and locks
            // the annunciate and journal checkboxes, which cbRequireAck_CheckedChanged has just
            // checked. Passing false unlocks those two checkboxes and empties the acknowledgement
            // settings.
            this.tbUnAckHours.Enabled = bEnable;
            this.tbUnAckMins.Enabled = bEnable;
            this.tbUnAckSecs.Enabled = bEnable;
            this.selectionCtrlEvent.Enabled = bEnable;
            this.selectionCtrlEvent.EnableGroupButton = false;

            cbAnnunciate.Enabled = !bEnable; // no meaning to set this to true if require ack is false
            cbSendToJournal.Enabled = !bEnable; // no meaning to set this to true if require ack is false

            //cleanup
            if (!bEnable)
            {
                // The cleanup resets every acknowledgement input. Zeroing the spinners raises
                // ValueChanged only when a value actually changes, so the total box is also set to
                // "0" directly for the case where all three were already zero.
                cbAllowAck.Checked = false;
                cbClearEvent.Checked = false;
                cbReqLogMsg.Checked = false;
                tbUnAckHours.Value = 0;
                tbUnAckMins.Value = 0;
                tbUnAckSecs.Value = 0;
                tbUnAckTime.Text = "0";
                selectionCtrlEvent.ResetText();
                selectionCtrlEvent.Value = new ObjectKey(typeof(XFEvent), 0);
            }
        }

        /// <summary>
        /// Helper to enable the unclear acknowledgement controls
        /// </summary>
        /// <param name="bEnable">status of the unclear ack control</param>
        private void EnableIfNotCleared(bool bEnable)
        {
            // For controller events, groupBox10 is hidden and bEnable only picks groupBox2's
            // caption, label and tooltip. bEnable is then forced to false, so the uncleared
            // controls below are disabled and reset.
            if (((XFEvent)_dataObject).ControllerID > 0)
            {
                groupBox10.Visible = false;
                if (bEnable)
                {
                    groupBox2.Text = Properties.Resources.OverdueAckOrClearEvent;
                    labelUnackedTime.Text = Properties.Resources.OverdueAckOrClearLabel;
                    EventToolTip.SetToolTip(
                        groupBox2,
                        string.Format(CultureInfo.CurrentCulture, Properties.Resources.PanelEventOverdueTooltip, Environment.NewLine)
                    );
                    // The combined tooltip stays up for 15000 ms instead of the 5000 ms used in
                    // the other branches. Its resource string gets Environment.NewLine as format
                    // argument {0} so the text can break across lines.
                    EventToolTip.AutoPopDelay = 15000;
                }
                else
                {
                    groupBox2.Text = Properties.Resources.OverdueAcknowledgementEvent;
                    labelUnackedTime.Text = Properties.Resources.OverdueAckLabel;
                    EventToolTip.SetToolTip(
                        groupBox2,
                        string.Empty
                    );
                    EventToolTip.AutoPopDelay = 5000;
                }
                bEnable = false;
            }
            else
            {
                // Events without a controller keep groupBox10 visible and use the plain
                // overdue-acknowledgement caption, label and an empty tooltip. bEnable is passed
                // through unchanged.
                groupBox10.Visible = true;
                groupBox2.Text = Properties.Resources.OverdueAcknowledgementEvent;
                labelUnackedTime.Text = Properties.Resources.OverdueAckLabel;
                EventToolTip.SetToolTip(
                    groupBox2,
                    string.Empty
                );
                EventToolTip.AutoPopDelay = 5000;
            }
            this.numericUpDownUnClearedHrs.Enabled = bEnable;
            this.numericUpDownUnClearedMins.Enabled = bEnable;
            this.numericUpDownUnClearedSecs.Enabled = bEnable;
            this.selectionControlClearingEvent.Enabled = bEnable;
            this.selectionControlClearingEvent.EnableGroupButton = false;

            //cleanup
            if (!bEnable)
            {
                // This is the same cleanup as for acknowledgement: the text box is set to "0"
                // directly because zeroing spinners that are already zero raises no ValueChanged.
                numericUpDownUnClearedHrs.Value = 0;
                numericUpDownUnClearedMins.Value = 0;
                numericUpDownUnClearedSecs.Value = 0;
                textBoxUnClearedTime.Text = "0";
                selectionControlClearingEvent.ResetText();
                selectionControlClearingEvent.Value = new ObjectKey(typeof(XFEvent), 0);
            }
        }

        /// <summary>
        /// Sets minimal acknowledgement time and updates text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbMinAct_ValueChanged(object sender, EventArgs e)
        {
            // Total minimum activation time in seconds is hours*3600 + minutes*60 + seconds; for
            // example, 1 h 2 min 3 s gives 3723.
            long iTime = (long)tbMinActHour.Value * 3600 + (long)tbMinActMin.Value * 60 + (long)tbMinActSec.Value;
            tbMinActivationTime.Text = iTime.ToString(CultureInfo.CurrentCulture.NumberFormat);
        }

        /// <summary>
        /// Sets delay activation time and updates text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDelay_ValueChanged(object sender, EventArgs e)
        {
            // Computes the same kind of total for the activation delay; with the 999-hour cap, the
            // largest value written is 3599999.
            long iTime = (long)tbDelayHour.Value * 3600 + (long)tbDelayMin.Value * 60 + (long)tbDelaySec.Value;
            tbActivationDelay.Text = iTime.ToString(CultureInfo.CurrentCulture.NumberFormat);
        }

        /// <summary>
        /// Sets acknowledgement time and updates text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbUnAck_ValueChanged(object sender, EventArgs e)
        {
            // Also clears any error on the event selector of the same group before writing the new
            // total.
            selectionCtrlEvent.FormErrorProvider.SetError(selectionCtrlEvent, string.Empty);
            long iTime = (long)tbUnAckHours.Value * 3600 + (long)tbUnAckMins.Value * 60 + (long)tbUnAckSecs.Value;
            tbUnAckTime.Text = iTime.ToString(CultureInfo.CurrentCulture.NumberFormat);
        }

        /// <summary>
        /// Sets unclean time and updates text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownUnCleared_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the unacknowledged handler for the uncleared time, clearing the
            // clearing-event selector's error first.
            selectionControlClearingEvent.FormErrorProvider.SetError(selectionControlClearingEvent, string.Empty);
            long iTime = (long)numericUpDownUnClearedHrs.Value * 3600 + (long)numericUpDownUnClearedMins.Value * 60 + (long)numericUpDownUnClearedSecs.Value;
            textBoxUnClearedTime.Text = iTime.ToString(CultureInfo.CurrentCulture.NumberFormat);
        }

        /// <summary>
        /// Sets priority
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxPriority_TextChanged(object sender, EventArgs e)
        {
            // Parses the priority text, clamps it into 0..MAX_PRIORITY_VALUE and selects the
            // matching combo band. Non-numeric text is replaced by "0" and treated as 0; "-5" also
            // becomes 0, with the text rewritten to "0". Once this handler is attached, each
            // rewrite of Text raises TextChanged again, and the second pass finds a value already
            // in range.
            int nPriority = 0;
            if (!string.IsNullOrEmpty(textBoxPriority.Text))
            {
                try
                {
                    nPriority = int.Parse(textBoxPriority.Text);
                }
                catch (FormatException)
                {
                    textBoxPriority.Text = 0.ToString();
                }
                if (nPriority > MAX_PRIORITY_VALUE)
                {
                    nPriority = MAX_PRIORITY_VALUE;
                    textBoxPriority.Text = MAX_PRIORITY_VALUE.ToString();
                }
                else if (nPriority != int.MinValue)
                {
                    // A text of -2147483648 parses to int.MinValue, which skips this clamp and the
                    // band lookup below, so the combo is left unchanged.
                    if (nPriority < 0)
                    {
                        nPriority = 0;
                        textBoxPriority.Text = 0.ToString();
                    }
                }
            }

            // The band lookup is skipped while the first entry's nMax is 0. Otherwise the first
            // band whose nMin..nMax range contains the value is selected, and a value in no band
            // leaves the combo unchanged.
            if (nPriority != int.MinValue && _arrayPriority[0].nMax != 0)
            {
                for (int i = 0; i < _arrayPriority.Length; i++)
                {
                    if (nPriority >= _arrayPriority[i].nMin && nPriority <= _arrayPriority[i].nMax)
                    {
                        // Set selected item to corresponding priority level
                        _bFromComboBoxChange = false;
                        // _bFromComboBoxChange is false only during this assignment, so code
                        // reading it while the resulting SelectedIndexChanged runs sees false; it
                        // is true again before this method returns.
                        comboPriority.SelectedIndex = i;
                        _bFromComboBoxChange = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Handles acknowledgement checkbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbRequireAck_CheckedChanged(object sender, EventArgs e)
        {
            // Checking require-ack forces annunciate and journal on, and EnableIfNotAcked then
            // locks them. It also enables the log options and enables allow-ack only while
            // allow-clear-while-active is unchecked.
            if (cbRequireAck.Checked)
            {
                cbAnnunciate.Checked = true;
                cbSendToJournal.Checked = true;
                checkBoxLogCausesToJournal.Enabled = true;
                cbReqLogMsg.Enabled = true;

                cbAllowAck.Enabled = !checkBoxAllowClearWhileActive.Checked;

                // Clear-event is offered only when acknowledging is allowed and clearing is not
                // already required; for example, with allow-ack checked and require-clear checked,
                // it stays disabled.
                if (cbAllowAck.Checked && !checkBoxRequireClear.Checked)
                {
                    cbClearEvent.Enabled = true;
                }
                else
                {
                    cbClearEvent.Enabled = false;
                }
            }
            else
            {
                // Unchecking disables the dependent options and unchecks require-clear, which runs
                // that checkbox's own handler. EnableIfNotAcked(false) below then unchecks
                // allow-ack, clear-event and the log message option.
                cbReqLogMsg.Enabled = false;
                cbAllowAck.Enabled = false;
                cbClearEvent.Enabled = false;
                checkBoxRequireClear.Checked = false;
            }

            // dataObject is not assigned default value == true, need to line up
            _dataObject.RequireAck = cbRequireAck.Checked;

            // Runs last so its locking or cleanup acts on the states set above; for a checked box,
            // it leaves annunciate and journal checked and disabled.
            EnableIfNotAcked(cbRequireAck.Checked);
        }

        #endregion
    }
}
