/*
 * Keeps the clearance editor's approval and review controls consistent with the chosen approval
 * and reviewer rules, and with any review tasks still open for this clearance. Changing the
 * reviewer rule discards the previous private review rule, builds a new one when the method needs
 * it, and adds it to the clearance's container. It also sets the clearance's review flags before
 * the controls are locked or unlocked from them. The open-task count from the data service decides
 * whether review settings may still be edited and what the next-review label says. Door and
 * elevator grids get a single chosen schedule written onto every selected row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TORLEVO.Enterprise.Common.Services;
using CCUREIDCommons;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using static LanneDex.CrossFire.Common.Shared.DataUtilities;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.Actions;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Client.Actions;
using ComboBox = System.Windows.Forms.ComboBox;


namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
    /// <summary>
    /// ClearanceEditControl class provides object editing control, provides edit capability for Clearance object types.
    /// </summary>
    public partial class ClearanceEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        #region Private Methods
        /// <summary>
        /// Writes the next-review status into labelReviewStart by comparing the moment reminders
        /// begin against now. That moment is the picker's next review date minus the advance notice
        /// in days. It also unlocks the date picker, except when a review task for this clearance
        /// is still open.
        /// </summary>
        private void UpdateReviewStart()
        {
            // Advance notice as a whole-day span, read from the AccessManagement system variable,
            // with 14 used as the default passed to the lookup.
            TimeSpan nr = new TimeSpan(CCureSystemVariables.GetSystemVariableInt("AccessManagement",
                "ReviewEmailAdvancedNotice", 14),
                0, 0, 0);
            TimeSpan tp = new TimeSpan(dateTimePickerNextReviewDate.Value.Ticks);
            // Moment the review process starts, counted in ticks. Example: a next review date 30
            // days ahead with 14 days notice puts ts 16 days ahead.
            TimeSpan ts = new TimeSpan((tp - nr).Ticks);
            TimeSpan tn = new TimeSpan(DateTime.Now.Ticks);
            String errorMessage = String.Empty;
            // Receives the number of tasks for this clearance whose status is anything other than
            // Completed.
            int rcThisClearance;

            // are there any pending or started reviews running for this clearance?
            if (DataServiceLayerHelper.FetchCountOnly<ReviewerApproverTask>("TargetID = ? AND Status != ?",
                new object[] {_ourClearanceObject.ObjectID, TaskRequestStatus.Completed}, 
                ref errorMessage, out rcThisClearance))
            {
                // A task not completed exists for this clearance. The label shows the days count
                // and the method returns early, so the date picker keeps whatever Enabled state it
                // already had.
                if (rcThisClearance > 0)
                {
                    // Whole days from the review start to now, truncated toward zero by the int
                    // cast. A review that began 3.7 days ago shows 3; if the start is still ahead
                    // the value is negative.
                    int datediff = (int) (tn - ts).TotalDays;

                    labelReviewStart.Text =
                        String.Format(Properties.Resources.NextReviewDaysToGo, datediff);
                    return;
                }
            }

            // Reached when there is no open task or when the count query returned false, so a
            // failed lookup also unlocks the picker.
            dateTimePickerNextReviewDate.Enabled = true;
            // With the start 16 days ahead the label reports 16; once the start is now or past,
            // the text says the process begins tomorrow.
            if (ts > tn)
            {
                // Truncated like datediff above, so 15.9 days remaining displays as 15.
                int nextReminderDuration = (int) (ts - tn).TotalDays;
                labelReviewStart.Text = String.Format(Properties.Resources.NextReviewDaysWillBeginIn, nextReminderDuration);
            }
            else
            {
                labelReviewStart.Text = Properties.Resources.NextReviewProcessWillBeginTomorrow;
            }
        }

        /// <summary>
        /// Unlocks the approval and review controls when this clearance has no uncompleted
        /// reviewer/approver tasks, and locks the review controls otherwise.
        /// </summary>
        private void EnableDisableApprovalRuleControls()
        {
            // Holds any error text from the count query; it is not read afterwards.
            String errorMessage = String.Empty;
            int rcReviewsForThisClearance;

            // are there any reviews pending?
            if (DataServiceLayerHelper.FetchCountOnly<ReviewerApproverTask>("TargetID = ? AND Status != ?",
                new object[] { _ourClearanceObject.ObjectID, TaskRequestStatus.Completed }, 
                ref errorMessage, out rcReviewsForThisClearance))
            {
                // no active review rules
                if (rcReviewsForThisClearance == 0)
                {
                    // Nothing is pending, so review settings and all four approval controls are
                    // editable again, whatever approval method is chosen.
                    SetReviewControlsEnabled(true);

                    // The four approval controls are set here and nowhere else on this path, so
                    // the method ends straight after.
                    toolStripButtonRemoveApprovers.Enabled = true;
                    toolStripButtonAddApprovers.Enabled = true;
                    dataGridViewSimpleApprovals.Enabled = true;
                    comboBoxApprovalRules.Enabled = true;
                    return;
                }
            }

            // has active reviews disable all of these 
            SetReviewControlsEnabled(false);

            // Review controls stay locked when the count query returns false as well as when tasks
            // are open. Approval controls change here only when approvers are the reviewers;
            // otherwise they keep their current state.
            if (_ourClearanceObject.ApproversSameAsReviewers)
            {
                // Casts the selected approval rule without a null check, so an approval rule must
                // be selected before this runs.
                ApprovalRuleMap approvalRuleMap = (ApprovalRuleMap)comboBoxApprovalRules.SelectedItem;
                // With approvers shared, a script-based approval method keeps the approver list
                // locked while a review is open. Ticket-based and other methods leave the approver
                // controls usable.
                bool scriptApproval = approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.SimpleScript ||
                    approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.SimpleScriptOrdered;

                toolStripButtonRemoveApprovers.Enabled = !scriptApproval;
                toolStripButtonAddApprovers.Enabled = !scriptApproval;
                dataGridViewSimpleApprovals.Enabled = !scriptApproval;
                comboBoxApprovalRules.Enabled = !scriptApproval;
            }
        }


        #endregion


        /// <summary>
        /// Lets the user pick one TimeSpec and assigns it to every selected door row. Column 2
        /// carries the ObjectKey in its Tag and the schedule name as its shown value.
        /// </summary>
        private void toolStripButtonChangeDoorSchedule_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selectedRows = dataGridViewDoors.SelectedRows;

            if (selectedRows.Count > 0)
            {
                ObjectSelectionControl objSelControl = new ObjectSelectionControl();

                if (objSelControl != null)
                {
                    objSelControl.AllowMultiSelect = false;
                    objSelControl.GlobalOnlyOverride = true;
                    objSelControl.SelectedType = typeof(TimeSpec);
                    objSelControl.SetValidTypes(new Type[] { typeof(TimeSpec) });
                    objSelControl.WhereClause = DEFAULT_WHERE_CLAUSE;

                    // Anything other than exactly one returned key, including a cancelled dialog
                    // that returns null, leaves the rows unchanged.
                    List<ObjectKey> objectKeyList = objSelControl.ShowObjectSelectionForm(null);

                    if (objectKeyList != null && objectKeyList.Count == 1)
                    {
                        ObjectKey selectedObjectKey = objectKeyList[0];

                        foreach (DataGridViewRow dataGridViewRow in dataGridViewDoors.SelectedRows)
                        {
                            int rowIndex = dataGridViewRow.Index;

                            // The key is stored even when it carries no Name entry, in which case
                            // the cell keeps its old text but holds the new key.
                            dataGridViewDoors.Rows[rowIndex].Cells[2].Tag = selectedObjectKey;

                            if (selectedObjectKey.Tag.ContainsKey("Name"))
                            {
                                dataGridViewDoors.Rows[rowIndex].Cells[2].Value = (string)selectedObjectKey.Tag["Name"];
                            }
                        }
                    }
                }
            }

            // Runs whether or not a schedule was chosen, so the button state is recomputed after
            // every click.
            EnableChangeDoorSchedule();
        }

        /// <summary>
        /// Same flow as the door handler, but for elevator rows, with the schedule held in column 4
        /// instead of column 2.
        /// </summary>
        private void toolStripButtonChangeElevatorSchedule_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selectedRows = dataGridViewElevators.SelectedRows;

            if (selectedRows.Count > 0)
            {
                ObjectSelectionControl objSelControl = new ObjectSelectionControl();

                if (objSelControl != null)
                {
                    objSelControl.AllowMultiSelect = false;
                    objSelControl.GlobalOnlyOverride = true;
                    objSelControl.SelectedType = typeof(TimeSpec);
                    objSelControl.SetValidTypes(new Type[] { typeof(TimeSpec) });
                    objSelControl.WhereClause = DEFAULT_WHERE_CLAUSE;

                    List<ObjectKey> objectKeyList = objSelControl.ShowObjectSelectionForm(null);

                    if (objectKeyList != null && objectKeyList.Count == 1)
                    {
                        ObjectKey selectedObjectKey = objectKeyList[0];

                        foreach (DataGridViewRow dataGridViewRow in dataGridViewElevators.SelectedRows)
                        {
                            int rowIndex = dataGridViewRow.Index;

                            // Column 4 Tag keeps the chosen schedule key; the cell's shown value
                            // is only updated when the key carries a Name.
                            dataGridViewElevators.Rows[rowIndex].Cells[4].Tag = selectedObjectKey;

                            if (selectedObjectKey.Tag.ContainsKey("Name"))
                            {
                                dataGridViewElevators.Rows[rowIndex].Cells[4].Value = (string)selectedObjectKey.Tag["Name"];
                            }
                        }
                    }
                }
            }
            
            // Called on every path, including when no rows were selected or the dialog was
            // cancelled.
            EnableChangeElevatorSchedule();
        }

        /// <summary>
        /// Gates the AMP-only checkbox on the application server's minimum schema check for the
        /// ACCESS product at version 2.60.0; the result of that check is returned unchanged.
        /// </summary>
        private bool canEnableCheckBoxAmp
        {
            get
            {
                bool currentShemaExactlyV2Point60 = false;
                const string CCURE_SIGNING_LIBRARY_PRODUCT_ACCESS = "ACCESS";
                const int MINIMUM_COMPATIBLE_VERSION_MAJOR = 2;
                const int MINIMUM_COMPATIBLE_VERSION_MINOR = 60;
                const int MINIMUM_COMPATIBLE_VERSION_PATCH = 0;

                if (ApplicationServerClient.Instance.CheckMinSchemaVersion(CCURE_SIGNING_LIBRARY_PRODUCT_ACCESS,
                    MINIMUM_COMPATIBLE_VERSION_MAJOR,
                    MINIMUM_COMPATIBLE_VERSION_MINOR,
                    MINIMUM_COMPATIBLE_VERSION_PATCH))
                {
                    currentShemaExactlyV2Point60 = true;
                }

                return currentShemaExactlyV2Point60;
            }
        }

        /// <summary>
        /// Reshapes the approval panel for the selected approval method. None disables and blanks
        /// the friendly-name fields and hides the approver controls; ticket methods enable them
        /// without the approver group. Script methods also show the approver group. Any other
        /// method changes nothing.
        /// </summary>
        private void comboBoxApprovalRules_SelectedValueChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                ComboBox cb = (ComboBox)sender;
                if (cb != null)
                {
                    // _dataObject is cast to Clearance, so this handler only runs while a
                    // clearance is being edited.
                    Clearance pac = (Clearance)_dataObject;
                    ApprovalRuleMap approvalRuleMap = (ApprovalRuleMap)cb.SelectedItem;
                    // The None branch also clears the friendly text, unchecks AMP-only and zeroes
                    // the expiration interval, so switching back to an approval method starts from
                    // empty values for existing clearances.
                    if (approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.None)
                    {
                        // hide all of the simple approval rule controls
                        dataGridViewSimpleApprovals.Columns[APPROVALS_ORDER_COLUMN].Visible = false;
                        dataGridViewSimpleApprovals.Columns[APPROVALS_REQUIRED_COLUMN].Visible = false;
                        labelClearanceFriendlyName.Enabled = false;
                        textBoxClearanceFriendlyName.Enabled = false;
                        textBoxClearanceFriendlyName.Text = string.Empty;
                        labelClearanceFriendlyDescription.Enabled = false;
                        textBoxClearanceFriendlyDescription.Enabled = false;
                        textBoxClearanceFriendlyDescription.Text = string.Empty;
                        checkBoxAMPOnly.Enabled = false;
                        checkBoxAMPOnly.Checked = false;
                        labelMaxExpirationInterval.Visible = false;
                        numericUpDownMaxExpirationInterval.Visible = false;
                        numericUpDownMaxExpirationInterval.Value = 0;
                        groupBoxSelectedApprovers.Visible = false;
                        buttonCreateAccessRequests.Visible = false;
                    }
                    else if (approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.SimpleTicket || approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.SimpleTicketOrdered)
                    {
                        labelClearanceFriendlyName.Enabled = true;
                        textBoxClearanceFriendlyName.Enabled = true;
                        labelClearanceFriendlyDescription.Enabled = true;
                        textBoxClearanceFriendlyDescription.Enabled = true;
                        // AMP-only can be switched on only when the server schema check passes;
                        // otherwise it is disabled even under an approval method.
                        checkBoxAMPOnly.Enabled = canEnableCheckBoxAmp;
                        // Expiration interval controls are only shown when per-person expiry is
                        // checked; when it is unchecked they keep whatever state they had, for
                        // example hidden by an earlier switch to None.
                        if (checkBoxExpiringPerPerson.Checked)
                        {
                            labelMaxExpirationInterval.Enabled = true;
                            labelMaxExpirationInterval.Visible = true;
                            numericUpDownMaxExpirationInterval.Enabled = true;
                            numericUpDownMaxExpirationInterval.Visible = true;
                        }
                        groupBoxSelectedApprovers.Visible = false;
                        // New clearances without a friendly name or description take the plain
                        // Name and Description as defaults; existing clearances show their stored
                        // friendly values, even if blank.
                        if (pac.State == ObjectState.New)
                        {
                            textBoxClearanceFriendlyName.Text = String.IsNullOrWhiteSpace(pac.FriendlyName) ? pac.Name : pac.FriendlyName;
                            textBoxClearanceFriendlyDescription.Text = String.IsNullOrWhiteSpace(pac.FriendlyDescription) ? pac.Description : pac.FriendlyDescription;
                        }
                        else
                        {
                            textBoxClearanceFriendlyName.Text = pac.FriendlyName;
                            textBoxClearanceFriendlyDescription.Text = pac.FriendlyDescription;
                        }

                        dataGridViewSimpleApprovals.Columns[APPROVALS_ORDER_COLUMN].Visible = false;
                        dataGridViewSimpleApprovals.Columns[APPROVALS_REQUIRED_COLUMN].Visible = false;
                    }
                    else if (approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.SimpleScript || approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.SimpleScriptOrdered)
                    {
                        labelClearanceFriendlyName.Enabled = true;
                        textBoxClearanceFriendlyName.Enabled = true;
                        labelClearanceFriendlyDescription.Enabled = true;
                        textBoxClearanceFriendlyDescription.Enabled = true;
                        checkBoxAMPOnly.Enabled = canEnableCheckBoxAmp;
                        if (checkBoxExpiringPerPerson.Checked)
                        {
                            labelMaxExpirationInterval.Enabled = true;
                            labelMaxExpirationInterval.Visible = true;
                            numericUpDownMaxExpirationInterval.Enabled = true;
                            numericUpDownMaxExpirationInterval.Visible = true;
                        }
                        // Script methods list explicit approvers, so the selected-approvers group
                        // is shown here, unlike the ticket branch.
                        groupBoxSelectedApprovers.Visible = true;
                        if (pac.State == ObjectState.New)
                        {
                            textBoxClearanceFriendlyName.Text = String.IsNullOrWhiteSpace(pac.FriendlyName) ? pac.Name : pac.FriendlyName;
                            textBoxClearanceFriendlyDescription.Text = String.IsNullOrWhiteSpace(pac.FriendlyDescription) ? pac.Description : pac.FriendlyDescription;
                        }
                        else
                        {
                            textBoxClearanceFriendlyName.Text = pac.FriendlyName;
                            textBoxClearanceFriendlyDescription.Text = pac.FriendlyDescription;
                        }
                        // Only the ordered script method uses per-approver order and required
                        // counts, so only it shows those two columns.
                        if (approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.SimpleScriptOrdered)
                        {
                            dataGridViewSimpleApprovals.Columns[APPROVALS_ORDER_COLUMN].Visible = true;
                            dataGridViewSimpleApprovals.Columns[APPROVALS_REQUIRED_COLUMN].Visible = true;

                            // If there are already ApprovalRuleMembers on this object, display them...
                            LanneDex.NextGen.Common.SecurityObjects.ApprovalRule approvalRule = (from o in pac.Container
                                                                                                      where o.GetType().Equals(typeof(LanneDex.NextGen.Common.SecurityObjects.ApprovalRule))
                                                                                                      select o).Cast<ApprovalRule>().FirstOrDefault();

                            // Order and Required are copied onto the grid rows by position. This
                            // assumes the members are in the same order as the rows; rows beyond
                            // the last member keep their defaults.
                            if (approvalRule != null)
                            {
                                // Members are again matched by exact type, keeping their order in
                                // the rule's container.
                                IList<ApprovalRuleMember> existingArms = (from o in approvalRule.Container
                                                                          where o.GetType().Equals(typeof(LanneDex.NextGen.Common.SecurityObjects.ApprovalRuleMember))
                                                                          select o).Cast<ApprovalRuleMember>().ToList();

                                if (existingArms.Count > 0)
                                {
                                    int i = 0;

                                    // With 3 members and 5 rows, rows 0 to 2 get the member values
                                    // and rows 3 and 4 are left as they were.
                                    foreach (DataGridViewRow row in dataGridViewSimpleApprovals.Rows)
                                    {
                                        if (i >= existingArms.Count)
                                        {
                                            break;
                                        }
                                        row.Cells[APPROVALS_REQUIRED_COLUMN].Value = existingArms[i].Required;
                                        // Required can only be edited for group targets; a row for
                                        // a single person or other target keeps its stored
                                        // required value read-only.
                                        row.Cells[APPROVALS_REQUIRED_COLUMN].ReadOnly = existingArms[i].TargetType != typeof(LanneDex.CrossFire.Common.Objects.Group);
                                        row.Cells[APPROVALS_ORDER_COLUMN].Value = existingArms[i].Order;
                                        i++;
                                    }
                                }
                            }
                            // otherwise, there aren't any, so leave the defaults
                        }
                        else
                        {
                            dataGridViewSimpleApprovals.Columns[APPROVALS_ORDER_COLUMN].Visible = false;
                            dataGridViewSimpleApprovals.Columns[APPROVALS_REQUIRED_COLUMN].Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Responds to a new reviewer method by checking it against the current approval method,
        /// then setting control visibility. The previous private review rule is flagged for
        /// deletion and a fresh one is attached to the clearance when the method needs one. Order
        /// and overdue settings are reset along the way.
        /// </summary>
        private void ComboBoxReviewerRule_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both combo boxes are cast without null checks, so each must have a selection when
            // the index changes.
            ApprovalRuleMap approvalRuleMap = (ApprovalRuleMap)comboBoxReviewerRule.SelectedItem;
            ValidateApprovalReviewMethodCombination(((ApprovalRuleMap)comboBoxApprovalRules.SelectedItem).ApprovalRuleMethod,
                approvalRuleMap.ApprovalRuleMethod);

            // Visibility is set before the rule is rebuilt; for NoReview this already clears the
            // schedule selection.
            SetReviewerControlsForMethod(approvalRuleMap.ApprovalRuleMethod);

            ReviewRule reviewRule = null;
            // Only the ticket and script review methods get a ReviewRule; NoReview and
            // SimpleScriptApprover leave reviewRule null.
            if (approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.SimpleTicketReview || 
                approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.SimpleScriptReview)
            {
                // Create default ReviewRule...
                reviewRule = ClientServerConnection.Instance.CreateObject(typeof(ReviewRule)) as ReviewRule;
                // The new rule is private to this clearance and named with a fresh GUID, so every
                // change of method creates a distinctly named rule.
                reviewRule.ApprovalMethod = approvalRuleMap.ApprovalRuleMethod;
                reviewRule.PartitionID = _ourClearanceObject.PartitionID;
                reviewRule.Name = Guid.NewGuid().ToString();
                reviewRule.Description = String.Format(Properties.Resources.ApprovalRules_Private, _ourClearanceObject.Name);
                reviewRule.IsPrivate = true;

                if (approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.SimpleTicketReview)
                {
                    // By default use this partition only as the reviewer for this clearance
                    ReviewRuleMember arm = BuildSimpleByPartitionMember<ReviewRuleMember>();
                    // Ticket review starts with one member that targets this clearance's
                    // partition, built with Required 1 and Order 0.
                    reviewRule.Container.Add(arm);
                }
                else if (approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.SimpleScriptReview)
                {
                    // Script review starts with an empty reviewer list; members are added later
                    // through the add-reviewer button into this rule.
                    dataGridViewSelectedReviewers.Rows.Clear();
                }
            }

            // Overdue notification members and the review schedule never carry over between
            // reviewer methods.
            ClearReviewOverdueMembers();

            ClearReviewScheduleSelection();

            // The old rule is only flagged, not removed from the container; the flag marks it for
            // deletion.
            if (_currentReviewRule != null)
            {
                _currentReviewRule.MarkForDeletion = true;
            }
            _currentReviewRule = reviewRule;

            if (_currentReviewRule != null)
            {
                // The new rule joins the clearance's container, and HasReviewerRule records
                // whether any review rule is attached.
                _ourClearanceObject.Container.Add(_currentReviewRule);
                _ourClearanceObject.HasReviewerRule = true;
            }
            else
            {
                _ourClearanceObject.HasReviewerRule = false;
                // Clearing the next review date to the platform minimum only happens for NoReview;
                // SimpleScriptApprover leaves the date as it was.
                if (approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.NoReview)
                {
                    // Only if we have changed reviewmethods from an existing non-NoReviewer to NoReviewer, and the
                    //  review rule only values live on the clearance object, then reset them here
                    _ourClearanceObject.NextReviewDate = PlatformValues.MinDate;
                }
            }
            // Must run before EnableDisableApprovalRuleControls, which reads
            // ApproversSameAsReviewers to decide how to lock the approver controls.
            SetReviewersAreApprovers(approvalRuleMap.ApprovalRuleMethod);

            EnableDisableApprovalRuleControls();
        }

        /// <summary>
        /// Empties the overdue-notification grid and flags every tracked overdue member for
        /// deletion; the members stay in _reviewOverdueMembers, only flagged.
        /// </summary>
        private void ClearReviewOverdueMembers()
        {
            dataGridViewNotifyOverdue.Rows.Clear();
            foreach (ReviewOverdueRuleMember rorm in _reviewOverdueMembers)
            {
                rorm.MarkForDeletion = true;
            }
        }

        private void SetReviewersAreApprovers(ApprovalRuleMethod approvalRuleMethod)
        {
            // Only SimpleScriptApprover makes approvers the same as reviewers; every other method
            // sets the flag to false.
            _ourClearanceObject.ApproversSameAsReviewers = approvalRuleMethod == ApprovalRuleMethod.SimpleScriptApprover;
        }

        /// <summary>
        /// Creates a member of the requested rule-member type that targets this clearance's
        /// partition by _partitionGUID. It uses list and superlist 1, level 0, order 0 and one
        /// required response.
        /// </summary>
        private T BuildSimpleByPartitionMember<T>() where T : ApprovalRuleMember
        {
            // By default use this partition only as the reviewer for this clearance
            T arm = ClientServerConnection.Instance.CreateObject(typeof(T)) as T;
            arm.TargetGUID = _partitionGUID;
            arm.TargetType = typeof(Partition);
            arm.SuperListID = 1;
            arm.Required = 1;
            arm.ListID = 1;
            arm.Level = 0;
            arm.Order = 0;
            return arm;
        }

        /// <summary>
        /// Shows or hides the review schedule, next-date, reviewer and overdue controls for each
        /// reviewer method; a method not listed leaves every control as it was.
        /// </summary>
        private void SetReviewerControlsForMethod(ApprovalRuleMethod approvalRuleMethod)
        {
            if (approvalRuleMethod == ApprovalRuleMethod.NoReview)
            {
                // NoReview hides every review control and clears the schedule; the next-review
                // group is hidden both here and inside ClearReviewScheduleSelection.
                selectionControlReviewSchedule.Visible = false;
                ClearReviewScheduleSelection();

                // Resets the schedule control's changed flag straight after the programmatic clear
                // above.
                selectionControlReviewSchedule.ControlChanged = false;
                labelReviewSchedule.Visible = false;
                dateTimePickerNextReviewDate.Visible = false;
                labelNextReviewDate.Visible = false;
                groupBoxSelectedReviewers.Visible = false;
                groupBoxNotifyOverdue.Visible = false;
                groupBoxNextReview.Visible = false;
            }
            else if (approvalRuleMethod == ApprovalRuleMethod.SimpleTicketReview)
            {
                selectionControlReviewSchedule.Visible = true;
                labelReviewSchedule.Visible = true;
                dateTimePickerNextReviewDate.Visible = true;
                labelNextReviewDate.Visible = true;
                // Ticket review uses the partition member built automatically, so no reviewer list
                // is shown.
                groupBoxSelectedReviewers.Visible = false;
                groupBoxNotifyOverdue.Visible = true;
            }
            else if (approvalRuleMethod == ApprovalRuleMethod.SimpleScriptReview)
            {
                selectionControlReviewSchedule.Visible = true;
                labelReviewSchedule.Visible = true;
                dateTimePickerNextReviewDate.Visible = true;
                labelNextReviewDate.Visible = true;
                // Script review is the only method that shows the selected-reviewers list.
                groupBoxSelectedReviewers.Visible = true;
                groupBoxNotifyOverdue.Visible = true;
            }
            else if (approvalRuleMethod == ApprovalRuleMethod.SimpleScriptApprover)
            {
                selectionControlReviewSchedule.Visible = true;
                labelReviewSchedule.Visible = true;
                labelNextReviewDate.Visible = true;
                dateTimePickerNextReviewDate.Visible = true;
                // With SimpleScriptApprover, the reviewers are the approvers, so no separate
                // reviewer list is shown.
                groupBoxSelectedReviewers.Visible = false;
                groupBoxNotifyOverdue.Visible = true;
            }
        }

        private void ClearReviewScheduleSelection()
        {
            // An ObjectKey with ID 0 means no schedule is chosen, matching the zero
            // ReviewScheduleID written to the clearance.
            selectionControlReviewSchedule.Value = new ObjectKey(typeof(RecurringSchedule), 0);
            selectionControlReviewSchedule.Text = string.Empty;
            _ourClearanceObject.ReviewScheduleID = 0;
            groupBoxNextReview.Visible = false;
        }


        /// <summary>
        /// Adds people or groups to the approver grid; for SimpleScriptOrdered the order and
        /// required columns are filled as well. Other approval methods ignore the click.
        /// </summary>
        private void toolStripButtonAddApprovers_Click(object sender, EventArgs e)
        {
            ApprovalRuleMap approvalRuleMap = (ApprovalRuleMap)comboBoxApprovalRules.SelectedItem;
            if (approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.SimpleScript)
            {
                List<ObjectKey> addedObjects = AddMembersToGrid(dataGridViewSimpleApprovals, new[] { APPROVALS_PERSONNEL_GROUP_COLUMN, APPROVALS_NAME_COLUMN });
                // Set to true only when this add put at least one object into the grid, and false
                // when nothing was added.
                _approvalRuleMembersChanged = addedObjects.Count > 0;
            }
            else if (approvalRuleMap.ApprovalRuleMethod == ApprovalRuleMethod.SimpleScriptOrdered)
            {
                List<ObjectKey> addedObjects = AddMembersToGrid(dataGridViewSimpleApprovals, new[] { APPROVALS_PERSONNEL_GROUP_COLUMN, APPROVALS_NAME_COLUMN, APPROVALS_ORDER_COLUMN, APPROVALS_REQUIRED_COLUMN });
                _approvalRuleMembersChanged = addedObjects.Count > 0;
            }
        }

        /// <summary>
        /// Adds chosen people or groups to the reviewer grid and creates one ReviewRuleMember per
        /// added object inside the current review rule.
        /// </summary>
        private void ToolStripButtonAddSelectedReviewer_Click(object sender, EventArgs e)
        {
            List<ObjectKey> addedObjects = AddMembersToGrid(dataGridViewSelectedReviewers, new[] { REVIEWER_PERSONNEL_GROUP_COLUMN, REVIEWER_NAME_COLUMN });

            foreach (ObjectKey key in addedObjects)
            {
                // Each member is filled from its object key by CreateDefaultReviewMember before
                // joining the rule.
                ReviewRuleMember member = ClientServerConnection.Instance.CreateObject(typeof(ReviewRuleMember)) as ReviewRuleMember;

                CreateDefaultReviewMember(key, member);

                // Depends on _currentReviewRule being set, which the reviewer-rule handler does
                // for the script review method that shows this grid.
                _currentReviewRule.Container.Add(member);
            }
        }
    }
}
