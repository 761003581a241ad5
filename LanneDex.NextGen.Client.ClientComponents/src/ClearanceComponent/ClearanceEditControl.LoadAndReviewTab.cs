/*
 * Keeps the clearance editor's review and approval settings in step with the clearance being
 * edited. On load it sets up tooltips, grid handlers and the expiration-interval range. For
 * non-template clearances it also prepares the review tab, then clears the controls' changed flags
 * so that setup values do not count as edits. When saving, ProcessExistingApprovalRule brings an
 * existing approval rule's members in line with the approval grid and the maximum-expiration box,
 * and ValidateDateTime can cancel the save when the dates conflict. Picking a review schedule
 * fills the review dates, and entering the Review or Approvals tab rechecks the approval and
 * review methods together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using ResourceStrings = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;
using LanneDex.CrossFire.Common.Misc;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientResources;

namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    #region partial class ClearanceEditControl

    public partial class ClearanceEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        #region Private Instances Methods

        /// <summary>
        /// Returns existingRule after its members are synced, or null when the map's method is
        /// None; in that case the clearance is marked as having no approval rule and nothing is
        /// copied from the form. For any other map method existingRule must be non-null, since its
        /// method and container are read directly. Each wanted member is looked up in the rule's
        /// Container: a match gets its values refreshed, and a miss gets a new member created
        /// through the server connection.
        /// </summary>
        private ApprovalRule ProcessExistingApprovalRule(ApprovalRuleMap arm, Clearance clearance, ApprovalRule existingRule)
        {
            ApprovalRule approvalRule = null;
            if (arm.ApprovalRuleMethod != ApprovalRuleMethod.None)
            {
                // The form's friendly name, description and portal-only choice reach the clearance
                // only on this path, not when the map's method is None.
                clearance.FriendlyName = textBoxClearanceFriendlyName.Text;
                clearance.FriendlyDescription = textBoxClearanceFriendlyDescription.Text;
                clearance.AssignViaAccessMgmtPortalOnly = checkBoxAMPOnly.Checked;

                // There's an existing approval rule, update it as needed

                approvalRule = existingRule;
                clearance.HasApprovalRule = true;

                IList<ApprovalRuleMember> newMembers = new List<ApprovalRuleMember>();

                // The branch is chosen by the existing rule's own ApprovalMethod, not by the map
                // passed in, so a rule whose method is none of these four gets no member changes
                // here.
                if (approvalRule.ApprovalMethod == ApprovalRuleMethod.AnyEnterprise)
                {
                    // Looks for the partition-targeted member this method uses: target
                    // _partitionGUID of type Partition, Required 1, Order 0, and not in the
                    // MarkedForDeletion state.
                    ApprovalRuleMember approvalRuleMember = approvalRule.Container.OfType<ApprovalRuleMember>()
                        .FirstOrDefault(o => o.TargetGUID == _partitionGUID &&
                                             o.TargetType == typeof(Partition) &&
                                             o.Required == 1 &&
                                             o.Order == 0 &&
                                             (o.State != ObjectState.MarkedForDeletion ||
                                              o.State == ObjectState.NewMarkedForDeletion));

                    // Create it if it doesn't exist, it could have been deleted/removed

                    if (approvalRuleMember == null)
                    {
                        approvalRuleMember = ClientServerConnection.Instance.CreateObject(typeof (ApprovalRuleMember)) as ApprovalRuleMember;

                        // New members are collected rather than added at once; they join the
                        // container in a single AddRange after the branch finishes.
                        newMembers.Add(approvalRuleMember);
                        approvalRuleMember.MaximumExpirationInterval = (int) numericUpDownMaxExpirationInterval.Value;
                        approvalRuleMember.TargetGUID = _partitionGUID;
                        approvalRuleMember.TargetType = typeof(Partition);
                        approvalRuleMember.SuperListID = 1;           // Always 1 for assignless approval
                        approvalRuleMember.Required = 1;              // Always 1 for assignless approval
                        approvalRuleMember.ListID = 1;                // Always 1 for assignless approval
                        approvalRuleMember.Level = 0;                 // Always 0 for assignless approval
                        approvalRuleMember.Order = 0;
                    }
                    else
                    {
                        // The interval is written only when it differs from the box, so a member
                        // that already matches is left unassigned.
                        if (approvalRuleMember.MaximumExpirationInterval != (int) numericUpDownMaxExpirationInterval.Value)
                        {
                            approvalRuleMember.MaximumExpirationInterval = (int) numericUpDownMaxExpirationInterval.Value;
                        }
                    }
                }
                else if (approvalRule.ApprovalMethod == ApprovalRuleMethod.ClearanceOwner)
                {
                    // Follows the same pattern as the AnyEnterprise case, but the approver target
                    // is the clearance itself, identified by its GUID and the Clearance type.
                    ApprovalRuleMember approvalRuleMember = approvalRule.Container.OfType<ApprovalRuleMember>()
                        .FirstOrDefault(o => o.TargetGUID == (clearance.GUID) &&
                                             o.TargetType == typeof (Clearance) &&
                                             o.Required == 1 &&
                                             o.Order == 0 &&
                                             (o.State != ObjectState.MarkedForDeletion ||
                                              o.State == ObjectState.NewMarkedForDeletion));

                    // Create it if it doesn't exist, it could have been deleted/removed

                    if (approvalRuleMember == null)
                    {
                        approvalRuleMember = ClientServerConnection.Instance.CreateObject(typeof(ApprovalRuleMember)) as ApprovalRuleMember;

                        newMembers.Add(approvalRuleMember);
                        approvalRuleMember.MaximumExpirationInterval = (int)numericUpDownMaxExpirationInterval.Value;
                        approvalRuleMember.TargetGUID = clearance.GUID;
                        approvalRuleMember.TargetType = typeof(Clearance);
                        approvalRuleMember.SuperListID = 1;           // Always 1 for assignless approval
                        approvalRuleMember.Required = 1;              // Always 1 for assignless approval
                        approvalRuleMember.ListID = 1;                // Always 1 for assignless approval
                        approvalRuleMember.Level = 0;                 // Always 0 for assignless approval
                        approvalRuleMember.Order = 0;
                    }
                    else
                    {
                        if (approvalRuleMember.MaximumExpirationInterval != (int)numericUpDownMaxExpirationInterval.Value)
                        {
                            approvalRuleMember.MaximumExpirationInterval = (int)numericUpDownMaxExpirationInterval.Value;
                        }
                    }
                }
                else if (approvalRule.ApprovalMethod == ApprovalRuleMethod.ClimbHierarchy)
                {
                    // Each grid row carries an ObjectKey in its Tag. Its ClassType decides whether
                    // the member targets a Group or a Personnel, and its Guid is the target; a row
                    // whose Tag is not an ObjectKey makes the cast throw.
                    foreach (DataGridViewRow row in dataGridViewSimpleApprovals.Rows)
                    {
                        bool isGroup = ((ObjectKey) row.Tag).ClassType == typeof (Group);
                        Guid existingGuid = (((ObjectKey) row.Tag)).Guid;

                        // Matching requires Required 1 and Order 0, the fixed values this method
                        // gives every member it creates. A member stored with other values is
                        // therefore not reused, and a new one is created alongside it.
                        ApprovalRuleMember approvalRuleMember = approvalRule.Container.OfType<ApprovalRuleMember>()
                            .FirstOrDefault(o => o.TargetGUID == existingGuid &&
                                                 o.TargetType == (isGroup ? typeof (Group) : typeof (Personnel)) &&
                                                 o.Required == 1 &&
                                                 o.Order == 0 &&
                                                 (o.State != ObjectState.MarkedForDeletion ||
                                                  o.State == ObjectState.NewMarkedForDeletion));
                        if (approvalRuleMember == null)
                        {
                            approvalRuleMember = ClientServerConnection.Instance.CreateObject(typeof (ApprovalRuleMember)) as ApprovalRuleMember;

                            newMembers.Add(approvalRuleMember);
                            // TargetType comes from the row's key type, so a Group row and a
                            // Personnel row with the same GUID map to separate members.
                            approvalRuleMember.TargetType = isGroup ? typeof (Group) : typeof (Personnel);
                            approvalRuleMember.MaximumExpirationInterval = (int) numericUpDownMaxExpirationInterval.Value;
                            approvalRuleMember.TargetGUID = existingGuid;
                            approvalRuleMember.SuperListID = 1;    // Always 1 for simple approval
                            approvalRuleMember.Required = 1;       // Always 1 for simple approval
                            approvalRuleMember.ListID = 1;         // Always 1 for simple approval
                            approvalRuleMember.Level = 0;          // Always 0 for simple approval
                            approvalRuleMember.Order = 0;          // Always 0 for simple approval
                        }
                        else
                        {
                            if (approvalRuleMember.MaximumExpirationInterval != (int) numericUpDownMaxExpirationInterval.Value)
                            {
                                approvalRuleMember.MaximumExpirationInterval = (int) numericUpDownMaxExpirationInterval.Value;
                            }
                        }
                    }
                }
                else if (approvalRule.ApprovalMethod == ApprovalRuleMethod.MatrixRequireAll)
                {
                    // In the matrix case each row also supplies its own required count and order,
                    // read from the grid cells.
                    foreach (DataGridViewRow row in dataGridViewSimpleApprovals.Rows)
                    {
                        bool isGroup = ((ObjectKey) row.Tag).ClassType == typeof (Group);
                        Guid existingGuid = (((ObjectKey) row.Tag)).Guid;

                        // TryParse leaves 0 when the text is not a number, so a cell reading "2"
                        // yields 2 while a cell reading "x" yields 0, for both the required and
                        // the order value.
                        int requireMembers = 0;
                        int.TryParse(row.Cells[APPROVALS_REQUIRED_COLUMN].Value.ToString(), out requireMembers);

                        int orderMember = 0;
                        int.TryParse(row.Cells[APPROVALS_ORDER_COLUMN].Value.ToString(), out orderMember);

                        // Unlike the other branches, this search ignores Required and Order, so an
                        // existing member for the same target is reused and its values are
                        // rewritten from the grid. For example, a member stored with Order 0 whose
                        // row now shows 1 ends with Order 1.
                        ApprovalRuleMember approvalRuleMember = approvalRule.Container.OfType<ApprovalRuleMember>()
                            .FirstOrDefault(o => o.TargetGUID == existingGuid &&
                                                 o.TargetType == (isGroup ? typeof (Group) : typeof (Personnel)) &&
                                                 (o.State != ObjectState.MarkedForDeletion ||
                                                  o.State == ObjectState.NewMarkedForDeletion));

                        if (approvalRuleMember == null)
                        {
                            approvalRuleMember = ClientServerConnection.Instance.CreateObject(typeof (ApprovalRuleMember)) as ApprovalRuleMember;

                            newMembers.Add(approvalRuleMember);

                            approvalRuleMember.TargetType = isGroup ? typeof (Group) : typeof (Personnel);
                            approvalRuleMember.MaximumExpirationInterval = (int) numericUpDownMaxExpirationInterval.Value;
                            approvalRuleMember.TargetGUID = existingGuid;
                            approvalRuleMember.SuperListID = 1;    // Always 1 for simple approval
                            // Required and Order take the parsed cell values here, instead of the
                            // fixed 1 and 0 used by the other methods.
                            approvalRuleMember.Required = requireMembers;       
                            approvalRuleMember.ListID = 1;         // Always 1 for simple approval
                            approvalRuleMember.Level = 0;          // Always 0 for simple approval
                            approvalRuleMember.Order = orderMember;          
                        }
                        else
                        {
                            if (approvalRuleMember.Order != orderMember)
                            {
                                approvalRuleMember.Order = orderMember;
                            }

                            if (approvalRuleMember.Required != requireMembers)
                            {
                                approvalRuleMember.Required = requireMembers;
                            }

                            if (approvalRuleMember.MaximumExpirationInterval != (int)numericUpDownMaxExpirationInterval.Value)
                            {
                                approvalRuleMember.MaximumExpirationInterval = (int)numericUpDownMaxExpirationInterval.Value;
                            }
                        }
                    }
                }

                // Update the container with any newly created members

                approvalRule.Container.AddRange(newMembers.ToArray());

                // Runs after the new members are in the container, so MoveReviewOverdueMembers
                // receives the rule with its full member set.
                if (_ourClearanceObject.ApproversSameAsReviewers)
                {
                    MoveReviewOverdueMembers(approvalRule);
                }
            }
            else
            {
                // Reached only when the map's method is None, and the method then returns null.
                clearance.HasApprovalRule = false;
            }
            return approvalRule;
        }

        /// <summary>
        /// Save-time check. When both pickers are checked and activation falls after expiration,
        /// for example active on the 10th and expiring on the 5th, it switches to the General tab,
        /// flags the expiration picker and cancels the save. If either picker is unchecked, the
        /// comparison is skipped.
        /// </summary>
        private void ValidateDateTime(object sender, SaveObjectEventArgs args)
        {

            if (dateTimePickerActiveOn.Checked && dateTimePickerExpireOn.Checked && dateTimePickerActiveOn.Value > dateTimePickerExpireOn.Value)
            {
                tabControlClearance.SelectedTab = tabPageGeneral;
                dateTimePickerExpireOn.FormErrorProvider.SetError(dateTimePickerExpireOn,ResourceStrings.ClearanceExpirationEarlyThanActivation);
                args.CancelArgs.Cancel = true;
            }
        }
        
        #endregion

        #region IClientComponentControlEvents

        /// <summary>
        /// Nothing is reset or undone when the edit is cancelled.
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {
        }

        #endregion

        private void ClearanceEditControl_Load(object sender, EventArgs e)
        {
            this.InitializeDateTime();

            // These resets run after InitializeDateTime, so values it sets leave the controls
            // unflagged, and they run before the DesignMode exit, so they also apply in the
            // designer.
            this.dateTimePickerActiveOn.ControlChanged = false;
            this.dateTimePickerExpireOn.ControlChanged = false;
            this.checkBoxExpiringPerPerson.ControlChanged = false;

            // In the designer nothing below runs: no tooltips, no grid handlers, and none of the
            // setup that reads _ourClearanceObject.
            if (this.DesignMode)
            {
                return;
            }

            ClearanceToolTip.SetToolTip(dateTimePickerActiveOn, ResourceStrings.ActiveOnTooltip);
            ClearanceToolTip.SetToolTip(dateTimePickerExpireOn, ResourceStrings.ExpireOnTooltip);
            ClearanceToolTip.SetToolTip(dataGridViewDoors, ResourceStrings.DoorPair);
            ClearanceToolTip.SetToolTip(dataGridViewElevators, ResourceStrings.ElevatorTriplet);
            this.dataGridViewDoors.EditingControlShowing += this.dataGridViewDoors_EditingControlShowing;
            this.dataGridViewElevators.EditingControlShowing += this.dataGridViewElevators_EditingControlShowing;
            this.dataGridViewDoors.DataError += this.dataGridViewDoors_DataError;
            this.dataGridViewElevators.DataError += this.dataGridViewElevators_DataError;

            // Each remove button starts enabled only when its grid already has rows.
            if (this.dataGridViewElevators.Rows.Count > 0)
            {
                this.toolStripButtonRemoveElevator.Enabled = true;
            }
            else
            {
                this.toolStripButtonRemoveElevator.Enabled = false;
            }

            if (this.dataGridViewDoors.Rows.Count > 0)
            {
                this.toolStripButtonRemoveDoor.Enabled = true;
            }
            else
            {
                this.toolStripButtonRemoveDoor.Enabled = false;
            }            

            this.EnableChangeDoorSchedule();
            this.EnableChangeElevatorSchedule();

            // The expiration interval ranges from zero to MaxLenInDaysReqRemainActive, and its
            // changed flag is cleared after the range is set.
            this.numericUpDownMaxExpirationInterval.Minimum = decimal.Zero;
            this.numericUpDownMaxExpirationInterval.Maximum = new decimal(MaxLenInDaysReqRemainActive);
            this.numericUpDownMaxExpirationInterval.ControlChanged = false;
            this.InitializeUdfField();

            // Templates have no review or approval pages; once the pages are removed, the review
            // tab is never initialized for them.
            if (_ourClearanceObject.Template)
            {
                tabControlClearance.TabPages.Remove(this.tabPageReview);
                tabControlClearance.TabPages.Remove(this.tabPageApprovals);
            }
            else
            {
                // The flags are cleared after InitializeReviewTab has bound and wired these
                // controls, so that setup does not leave them marked as changed.
                this.InitializeReviewTab();

                // Stop control changed event

                this.selectionControlReviewSchedule.ControlChanged = false;
                this.dataGridViewSelectedReviewers.ControlChanged = false;
                this.dataGridViewNotifyOverdue.ControlChanged = false;
                this.comboBoxReviewerRule.ControlChanged = false;
                this.dateTimePickerNextReviewDate.ControlChanged = false;
                this.dateTimePickerScheduleDueByDate.ControlChanged = false;
            }
        }

        /// <summary>
        /// Prepares the review tab. It hides the next-review group for a new clearance, zeroes the
        /// seconds of both review dates, and sets the schedule selector's filter and binding. It
        /// also hooks the tab's handlers, and can lock the tab depending on the server role. It is
        /// called only from the load path for non-template clearances.
        /// </summary>
        private void InitializeReviewTab()
        {
            if (_ourClearanceObject.State == ObjectState.New)
            {
                groupBoxNextReview.Visible = false;
            }

            // Both review dates pass through SetDateTimeSecondsToZero before the schedule binding
            // is added.
            _ourClearanceObject.NextReviewDate = _ourClearanceObject.SetDateTimeSecondsToZero(_ourClearanceObject.NextReviewDate);
            _ourClearanceObject.LastReviewDate = _ourClearanceObject.SetDateTimeSecondsToZero(_ourClearanceObject.LastReviewDate);

            // The fixed date and the current time are formatted as yyyy-MM-dd HH:mm:ss text so
            // they can be placed as literals in the query filter below.
            DateTime dt = new DateTime(9998, 12, 30, 0, 0, 0);
            var endDateTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
            DateTime now = DateTime.Now;

            now.AddMilliseconds(-now.Millisecond);
            var nowDateTime = now.ToString("yyyy-MM-dd HH:mm:ss");

        
            selectionControlReviewSchedule.GlobalOnlyOverride = true;
            selectionControlReviewSchedule.LocalOnly = true;
            // The selector offers only enabled, non-template recurring schedules whose end lies
            // after the current time or equals the fixed date above; for example, a schedule that
            // ended yesterday is left out.
            this.selectionControlReviewSchedule.WhereClause = string.Format("ENABLED = 1 AND TEMPLATE = 0 AND (ENDDATETIME > '{0}' or ENDDATETIME = '{1}')", nowDateTime, endDateTime);
            this.selectionControlReviewSchedule.ObjectType = typeof(RecurringSchedule);
            // The selector's Value is bound to the clearance's ReviewScheduleKey, and accepting a
            // choice runs the handler that derives the review dates.
            this.selectionControlReviewSchedule.DataBindings.Add(new Binding("Value", this.ClearanceBindingSource, "ReviewScheduleKey", true));           
            this.selectionControlReviewSchedule.AcceptHandler += SelectionControlReviewSchedule_AcceptHandler;

            ClearanceToolTip.SetToolTip(dataGridViewSelectedReviewers, ResourceStrings.SelectedReviewersToolTip);
            ClearanceToolTip.SetToolTip(dateTimePickerNextReviewDate, ResourceStrings.NextReviewDateToolTip);
            ClearanceToolTip.SetToolTip(comboBoxReviewerRule, ResourceStrings.ReviewerRuleToolTip);
            ClearanceToolTip.SetToolTip(dateTimePickerScheduleDueByDate, ResourceStrings.NextScheduledDateToolTip);

            comboBoxReviewerRule.SelectedIndexChanged += this.ComboBoxReviewerRule_SelectedIndexChanged;
            toolStripButtonAddSelectedReviewer.Click += this.ToolStripButtonAddSelectedReviewer_Click;
            toolStripButtonAddNotify.Click += this.ToolStripButtonAddNotify_Click;
            toolStripButtonRemoveSelectedReviewer.Click += this.ToolStripButtonRemoveSelectedReviewer_Click;
            toolStripButtonRemoveNotify.Click += this.ToolStripButtonRemoveNotify_Click;

            tabPageReview.Enter += this.TabPageReview_Enter;
            tabPageApprovals.Enter += this.TabPageApprovals_Enter;

            dataGridViewSelectedReviewers.SelectionChanged += this.DataGridViewSelectedReviewers_SelectionChanged;
            dataGridViewNotifyOverdue.SelectionChanged += this.DataGridViewNotifyOverdue_SelectionChanged;

            // On a non-master server in a multi-server environment, review settings of a clearance
            // in a global partition are locked by disabling the review controls. A single-server
            // setup or a master server leaves them enabled.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironment && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer == false
                && CoreAppServerPartitions.GlobalPartitions.Contains(_ourClearanceObject.PartitionID))
            {
                SetReviewControlsEnabled(false);
            }
        }

        /// <summary>
        /// Switches the reviewer and notify add/remove buttons, the schedule selector, the
        /// next-review picker, the reviewer grid and the reviewer-rule combo together.
        /// </summary>
        private void SetReviewControlsEnabled(bool enabledState)
        {
            toolStripButtonRemoveSelectedReviewer.Enabled = enabledState;
            toolStripButtonAddSelectedReviewer.Enabled = enabledState;
            toolStripButtonAddNotify.Enabled = enabledState;
            toolStripButtonRemoveNotify.Enabled = enabledState;
            this.selectionControlReviewSchedule.Enabled = enabledState;
            this.dateTimePickerNextReviewDate.Enabled = enabledState;
            dataGridViewSelectedReviewers.Enabled = enabledState;
            this.comboBoxReviewerRule.Enabled = enabledState;
        }

        /// <summary>
        /// Fires when a review schedule is accepted and first clears any earlier schedule error.
        /// The sender may be the selection control or the text box inside it, so the control is
        /// taken either directly or from the text box's parent.
        /// </summary>
        private void SelectionControlReviewSchedule_AcceptHandler(object sender, EventArgs e)
        {
            ClearanceErrorProvider.SetError(selectionControlReviewSchedule, null);
            SelectionControl selection;
            if (sender is SelectionControl)
            {
                selection = sender as SelectionControl;
            }
            else
            {
                selection = ((sender as System.Windows.Forms.TextBox).Parent as SelectionControl);
            }

            // A null key means no schedule was chosen and nothing further happens; the same holds
            // when the schedule object cannot be found.
            var scheduleKey = selection.Value as ObjectKey;

            if (scheduleKey != null)
            {
                // The schedule object is disposed when the block ends, and only its EndDateTime is
                // read from it.
                using (RecurringSchedule recSchedule = ClientServerConnection.Instance.FindObject(scheduleKey, false) as RecurringSchedule)
                {
                    if (recSchedule != null)
                    {
                        // The first key value, cast to int, identifies the schedule for the date
                        // lookup. A default DateTime result means there is no next occurrence,
                        // which shows the no-next-date error.
                        DateTime nextDate = Utility.GetNextRecurringScheduleDate((int)scheduleKey.Values[0]);
                        if (nextDate != default(DateTime))
                        {
                            // The next date must fall before the schedule's end; otherwise the
                            // past-end error is shown and the pickers keep their values.
                            if (nextDate < recSchedule.EndDateTime)
                            {
                                dateTimePickerNextReviewDate.Value = nextDate;
                                // Asking for the occurrence after nextDate gives the due-by date,
                                // which is written only when it is later than nextDate; the group
                                // box is shown either way.
                                DateTime scheduleDueBy = Utility.GetNextRecurringScheduleDate((int)scheduleKey.Values[0], nextDate);
                                if (scheduleDueBy > nextDate)
                                {
                                    // The schedule due by date is in the future, set it to this value and
                                    // show the GroupBox, if they then change the next review date, it'll be
                                    // reset when this control triggers Enter_Control

                                    dateTimePickerScheduleDueByDate.Value = Utility.GetNextRecurringScheduleDate((int)scheduleKey.Values[0], nextDate);
                                }
                                groupBoxNextReview.Visible = true;
                            }
                            else
                            {
                                ClearanceErrorProvider.SetError(selectionControlReviewSchedule, ResourceStrings.NextReviewDatePastEndOfSchedule);
                            }
                        }
                        else
                        {
                            ClearanceErrorProvider.SetError(selectionControlReviewSchedule, ResourceStrings.NoNextReviewDateForSchedule);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both SelectionChanged handlers act only while their grid is visible, and then set the
        /// matching remove button from the current selection.
        /// </summary>
        private void DataGridViewNotifyOverdue_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewNotifyOverdue.Visible)
            {
                EnableDisableGridButtons(this.dataGridViewNotifyOverdue, this.toolStripButtonRemoveNotify);
            }
        }

        private void DataGridViewSelectedReviewers_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewSelectedReviewers.Visible)
            {
                EnableDisableGridButtons(this.dataGridViewSelectedReviewers, this.toolStripButtonRemoveSelectedReviewer);
            }
        }

        /// <summary>
        /// The remove button is enabled only when at least one row is selected; with zero selected
        /// rows it is disabled.
        /// </summary>
        private void EnableDisableGridButtons(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv, ToolStripButton toolStripButtonRemove)
        {
            // Disable/Enable remove buttons

            if (dgv.SelectedRows.Count == 0)
            {
                toolStripButtonRemove.Enabled = false;
            }
            else
            {
                toolStripButtonRemove.Enabled = true;
            }
        }

        /// <summary>
        /// Entering either tab runs the same cross-check of the approval method against the review
        /// method. Both combo boxes need a selected ApprovalRuleMap here, because the method is
        /// read straight off the cast item.
        /// </summary>
        private void TabPageApprovals_Enter(object sender, EventArgs e)
        {
            ValidateApprovalReviewMethodCombination(
                ((ApprovalRuleMap) this.comboBoxApprovalRules.SelectedItem).ApprovalRuleMethod,
                ((ApprovalRuleMap) this.comboBoxReviewerRule.SelectedItem).ApprovalRuleMethod,
                null);
        }

        /// <summary>
        /// Runs the same check as TabPageApprovals_Enter, so the combination is rechecked whichever
        /// of the two tabs is opened.
        /// </summary>
        private void TabPageReview_Enter(object sender, EventArgs e)
        {
            ValidateApprovalReviewMethodCombination(
                ((ApprovalRuleMap) this.comboBoxApprovalRules.SelectedItem).ApprovalRuleMethod,
                ((ApprovalRuleMap) this.comboBoxReviewerRule.SelectedItem).ApprovalRuleMethod,
                null);
        }
     
        /// <summary>
        /// Takes the first ApprovalRule and the first ReviewRule from the clearance's Container,
        /// matching the exact type, and passes null to the initializer when one is absent. The
        /// partition is worked out from the approval rule alone and shared with both initializers,
        /// so InitializeRulePartitionInfo has to run before either of them.
        /// </summary>
        private void InitializeApprovalRules()
        {
            // Handle initialization of existing ApprovalRule (typically one and only one)

            var _approvalRuleObject =
                _ourClearanceObject.Container.FirstOrDefault(o => o.GetType() == typeof (ApprovalRule)) as ApprovalRule;
            Partition rulePartition = this.InitializeRulePartitionInfo(_approvalRuleObject);
            this.InitializeAccessRequestApprovalRule(_approvalRuleObject, rulePartition);

            // Handle initialization of review rule
            var _reviewRuleObject =
                _ourClearanceObject.Container.FirstOrDefault(o => o.GetType() == typeof (ReviewRule)) as ReviewRule;
            this.InitializeReviewRule(_reviewRuleObject, rulePartition);
        }
    }                                  

    #endregion
}
