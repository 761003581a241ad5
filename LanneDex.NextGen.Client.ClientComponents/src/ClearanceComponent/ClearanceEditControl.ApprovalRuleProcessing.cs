/*
 * Checks and applies the approval rule chosen for a clearance while it is being saved from this
 * edit control. ValidateApprovalRuleClearanceData cancels the save through args.CancelArgs.Cancel,
 * switching to the approvals tab and marking the offending control, when friendly-name fields are
 * invalid or pending requests block a rule change. ProcessApprovalRules decides whether to keep,
 * replace or create the clearance's ApprovalRule, and sets HasApprovalRule to match.
 * ProcessNewApprovalRule builds a private rule and its members from the form's controls and adds
 * it to _ourClearanceObject's container.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Group = LanneDex.CrossFire.Common.Objects.Group;

namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    public partial class ClearanceEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// The friendly-name checks run only when a method other than None is chosen, and only the
        /// first failure is flagged: with an empty name nothing else is checked, and a
        /// 120-character name with a 600-character description reports just the name limit of 100.
        /// </summary>
        private void ValidateApprovalRuleClearanceData(ApprovalRuleMap selectedRule, Clearance clearance, SaveObjectEventArgs args)
        {
            if (selectedRule.ApprovalRuleMethod != LanneDex.CrossFire.Common.ObjectDefinitions.ApprovalRuleMethod.None)
            {
                if (string.IsNullOrWhiteSpace(textBoxClearanceFriendlyName.Text))
                {
                    tabControlClearance.SelectedTab = tabPageApprovals;
                    ClearanceErrorProvider.SetError(textBoxClearanceFriendlyName, string.Format(Resources.ApprovalRules_ValidFriendlyName, new object[0]));
                    args.CancelArgs.Cancel = true;
                }
                else
                {
                    if (textBoxClearanceFriendlyName.Text.Length > 100)
                    {
                        tabControlClearance.SelectedTab = tabPageApprovals;
                        ClearanceErrorProvider.SetError(textBoxClearanceFriendlyName, string.Format(Resources.ApprovalRules_LengthFriendlyName, 100));
                        args.CancelArgs.Cancel = true;
                    }
                    else if (textBoxClearanceFriendlyDescription.Text.Length > 500)
                    {
                        tabControlClearance.SelectedTab = tabPageApprovals;
                        ClearanceErrorProvider.SetError(textBoxClearanceFriendlyDescription, string.Format(Resources.ApprovalRules_LengthFriendlyDescription, 500));
                        args.CancelArgs.Cancel = true;
                    }
                }
            }

            // If the save is already cancelled, whether by the checks above or before this call,
            // the rule-change checks and their dialogs are skipped.
            if (!args.CancelArgs.Cancel)
            {
                // The current rule is the first container item whose type is exactly ApprovalRule;
                // when there is none, both blocks below are skipped, so a clearance without a rule
                // never triggers these warnings.
                ApprovalRule existingApprovalRule = clearance.Container.Where(o => o.GetType().Equals(typeof(ApprovalRule))).Cast<ApprovalRule>().FirstOrDefault();
                if (existingApprovalRule != null && existingApprovalRule.ApprovalMethod != selectedRule.ApprovalRuleMethod)
                {
                    // Switching to no approval rule - there might be pending requests on this clearance
                    if (selectedRule.ApprovalRuleMethod == ApprovalRuleMethod.None)
                    {
                        // Pending access request actions block removing the rule entirely, and the
                        // error is placed on the rule combo box rather than the text fields.
                        if (clearance.IsAccessRequestActionsFound())
                        {
                            tabControlClearance.SelectedTab = tabPageApprovals;
                            ClearanceErrorProvider.SetError(comboBoxApprovalRules, Resources.CannotChangeApprovalRuleForPendingReq);
                            args.CancelArgs.Cancel = true;
                        }
                        else
                        {
                            // With no pending actions the user must confirm; Cancel aborts the
                            // save and returns them to the approvals tab, while OK lets it
                            // continue.
                            var result = System.Windows.Forms.MessageBox.Show(Resources.ChangingApprovalRuleWarning, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                            if (result == System.Windows.Forms.DialogResult.Cancel)
                            {
                                tabControlClearance.SelectedTab = tabPageApprovals;
                                args.CancelArgs.Cancel = true;
                            }
                        }
                    }
                    else // Switching to a different approval rule - there might be pending requests.
                    {
                        // Switching between two methods other than None only informs the user; the
                        // OK-only dialog result is not checked and the save continues.
                        var result = System.Windows.Forms.MessageBox.Show(Resources.ChangingApprovalRuleForPendingRequests, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }

                // Clearance - type stays the same
                if (existingApprovalRule != null && existingApprovalRule.ApprovalMethod == selectedRule.ApprovalRuleMethod)
                {
                    // For an unchanged MemberCumulative rule the warning appears only when
                    // _approvalRuleMembersChanged shows the member list was edited.
                    if (existingApprovalRule.ApprovalMethod == ApprovalRuleMethod.MemberCumulative)
                    {
                        if (_approvalRuleMembersChanged)
                        {
                            var result = System.Windows.Forms.MessageBox.Show(Resources.ChangingApprovalRuleForPendingRequests, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A new DataObject always gets a fresh rule. For an existing object, no current rule means
        /// one is created, the same method means the current rule is updated in place, and a
        /// different method means the old rule is taken off before a new one is built.
        /// </summary>
        private void ProcessApprovalRules(ApprovalRuleMap selectedRule, Clearance clearance, SaveObjectEventArgs args)
        {
            ApprovalRule newApprovalRule = null;
            ApprovalRule existingApprovalRule = null;
            if (this.DataObject.State == ObjectState.New)
            {
                newApprovalRule = ProcessNewApprovalRule(selectedRule, clearance);
            }
            else
            {
                existingApprovalRule = clearance.Container.Where(o => o.GetType().Equals(typeof(ApprovalRule))).Cast<ApprovalRule>().FirstOrDefault();
                if (existingApprovalRule == null)
                {
                    // With None, ProcessNewApprovalRule creates nothing and returns null; a method
                    // outside the listed ones leaves newApprovalRule null as well.
                    if (selectedRule.ApprovalRuleMethod == ApprovalRuleMethod.None)
                    {
                        newApprovalRule = ProcessNewApprovalRule(selectedRule, clearance);
                    }
                    else if (selectedRule.ApprovalRuleMethod == ApprovalRuleMethod.Simple || selectedRule.ApprovalRuleMethod == ApprovalRuleMethod.MemberCumulative
                        || selectedRule.ApprovalRuleMethod == ApprovalRuleMethod.Self || selectedRule.ApprovalRuleMethod == ApprovalRuleMethod.MemberPool)
                    {
                        newApprovalRule = ProcessNewApprovalRule(selectedRule, clearance);
                    }
                }
                else
                {
                    if (existingApprovalRule.ApprovalMethod == selectedRule.ApprovalRuleMethod)
                    {
                        ProcessExistingApprovalRule(selectedRule, clearance, existingApprovalRule);
                    }
                    else // need to delete current approval rule first and create a new one
                    {
                        // A private rule is marked for deletion together with its
                        // ApprovalRuleMember children, while a non-private rule is only removed
                        // from this clearance's container and not marked.
                        if (existingApprovalRule.IsPrivate)
                        {
                            existingApprovalRule.MarkForDeletion = true;
                            foreach (ApprovalRuleMember arm in existingApprovalRule.Container.Where(o => o.GetType().Equals(typeof(ApprovalRuleMember))))
                            {
                                arm.MarkForDeletion = true;
                            }
                            // The flag is cleared here and set back to true inside
                            // ProcessNewApprovalRule when the new method is not None.
                            clearance.HasApprovalRule = false;
                        }
                        else
                        {
                            int index = clearance.Container.IndexOf(existingApprovalRule);
                            if (index >= 0)
                            {
                                clearance.Container.RemoveAt(index);
                            }
                            clearance.HasApprovalRule = false;
                        }

                        newApprovalRule = ProcessNewApprovalRule(selectedRule, clearance);
                    }
                }

            }

            // Example: an existing Simple rule with None selected leaves newApprovalRule null and
            // the methods differing, so HasApprovalRule ends false; an unchanged method keeps it
            // true.
            if (newApprovalRule != null || (existingApprovalRule != null && existingApprovalRule.ApprovalMethod == selectedRule.ApprovalRuleMethod))
            {
                clearance.HasApprovalRule = true;
            }
            else
            {
                clearance.HasApprovalRule = false;
            }
        }

        /// <summary>
        /// Returns null for None. Otherwise it copies the friendly fields and the portal-only flag
        /// onto the clearance and marks any live rule for deletion, so only the new private rule
        /// stays active. It adds the rule to _ourClearanceObject's container, not to the clearance
        /// argument's.
        /// </summary>
        private ApprovalRule ProcessNewApprovalRule(ApprovalRuleMap arm, Clearance clearance)
        {
            ApprovalRule approvalRule = null;            
            if (arm.ApprovalRuleMethod != ApprovalRuleMethod.None)
            {
                clearance.FriendlyName = textBoxClearanceFriendlyName.Text;
                clearance.FriendlyDescription = textBoxClearanceFriendlyDescription.Text;
                clearance.AssignViaAccessMgmtPortalOnly = checkBoxAMPOnly.Checked;
                // Rules already marked for deletion are skipped, so a rule retired in
                // ProcessApprovalRules is not picked up a second time.
                ApprovalRule existingApprovalRule = _ourClearanceObject.Container.Where(o => o.GetType().Equals(typeof(ApprovalRule)) && !o.MarkForDeletion).FirstOrDefault() as ApprovalRule;
                if (existingApprovalRule != null)
                {
                    existingApprovalRule.MarkForDeletion = true;
                }

                approvalRule = ClientServerConnection.Instance.CreateObject(typeof(ApprovalRule)) as ApprovalRule;
                approvalRule.ApprovalMethod = arm.ApprovalRuleMethod;
                approvalRule.PartitionID = clearance.PartitionID;
                // A new GUID gives each private rule a unique name, and the description is built
                // from the clearance's Name.
                approvalRule.Name = Guid.NewGuid().ToString();
                approvalRule.Description = string.Format(Resources.ApprovalRules_Private, clearance.Name);
                approvalRule.IsPrivate = true;
                clearance.HasApprovalRule = true;
                _ourClearanceObject.Container.Add(approvalRule);

                IList<ApprovalRuleMember> approvalRuleMembers = new List<ApprovalRuleMember>();
                // Simple uses a single by-partition member; casting the numeric control's decimal
                // value to int drops any fraction.
                if (approvalRule.ApprovalMethod == ApprovalRuleMethod.Simple)
                {
                    ApprovalRuleMember byPartitionMember = BuildSimpleByPartitionMember<ApprovalRuleMember>();
                    byPartitionMember.MaximumExpirationInterval = (int)numericUpDownMaxExpirationInterval.Value;
                    approvalRuleMembers.Add(byPartitionMember);
                }
                else if (approvalRule.ApprovalMethod == ApprovalRuleMethod.MemberCumulative || approvalRule.ApprovalMethod == ApprovalRuleMethod.MemberPool)
                {
                    // MemberCumulative and MemberPool get one member per grid row, whose Tag is
                    // cast to ObjectKey; a Group class type targets Group and every other type
                    // targets Personnel.
                    foreach (DataGridViewRow row in dataGridViewSimpleApprovals.Rows)
                    {
                        bool selectedIsGroup = ((ObjectKey)row.Tag).ClassType == typeof(Group);
                        Guid selectedObjectGuid = (((ObjectKey)row.Tag)).Guid;
                        ApprovalRuleMember memberObject = ClientServerConnection.Instance.CreateObject(typeof(ApprovalRuleMember)) as ApprovalRuleMember;

                        memberObject.TargetType = selectedIsGroup ? typeof(Group) : typeof(Personnel);
                        memberObject.MaximumExpirationInterval = (int)numericUpDownMaxExpirationInterval.Value;
                        memberObject.TargetGUID = selectedObjectGuid;
                        // These defaults put every member in one list at level 0, with one
                        // approval required and order 0.
                        memberObject.SuperListID = 1;
                        memberObject.Required = 1;
                        memberObject.ListID = 1;
                        memberObject.Level = 0;
                        memberObject.Order = 0;
                        if (approvalRule.ApprovalMethod == ApprovalRuleMethod.MemberPool)
                        {
                            // Store pool members approvals required and order
                            int parsedValue = 0;
                            // Only MemberPool reads the grid's required and order cells; a value
                            // that does not parse keeps the default, so cells "2" and "x" give
                            // Required 2 and Order 0.
                            if (int.TryParse(row.Cells[APPROVALS_REQUIRED_COLUMN].Value.ToString(), out parsedValue))
                            {
                                memberObject.Required = parsedValue;
                            }

                            if (int.TryParse(row.Cells[APPROVALS_ORDER_COLUMN].Value.ToString(), out parsedValue))
                            {
                                memberObject.Order = parsedValue;
                            }
                        }

                        approvalRuleMembers.Add(memberObject);
                    }
                }
                else if (approvalRule.ApprovalMethod == ApprovalRuleMethod.Self)
                {
                    // Self uses a single member that targets the clearance itself, by its GUID and
                    // the Clearance type.
                    ApprovalRuleMember memberObject = ClientServerConnection.Instance.CreateObject(typeof(ApprovalRuleMember)) as ApprovalRuleMember;
                    memberObject.MaximumExpirationInterval = (int)numericUpDownMaxExpirationInterval.Value;
                    memberObject.TargetGUID = clearance.GUID;
                    memberObject.TargetType = typeof(Clearance);
                    memberObject.SuperListID = 1;
                    memberObject.Required = 1;
                    memberObject.ListID = 1;
                    memberObject.Level = 0;
                    memberObject.Order = 0;
                    approvalRuleMembers.Add(memberObject);
                }

                // All members are added in one call; for a method with no branch above, the list
                // stays empty.
                approvalRule.Container.AddRange(approvalRuleMembers.ToArray());
                // The finished rule goes to MoveReviewOverdueMembers only when
                // ApproversSameAsReviewers is set on _ourClearanceObject.
                if (_ourClearanceObject.ApproversSameAsReviewers)
                {
                    MoveReviewOverdueMembers(approvalRule);
                }
            }
            else
            {
                // No rule is created for None, so the method returns null and the clearance is
                // flagged as having no rule.
                clearance.HasApprovalRule = false;
            }

            return approvalRule;
        }
    }
}
