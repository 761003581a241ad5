/*
 * Lets the user add and remove rule members in three grids and start access-request creation.
 * Adding opens an object picker limited to Personnel and groups, adds one grid row per picked key
 * with the key stored in the row's Tag, and for the overdue-notify grid builds a matching
 * ReviewOverdueRuleMember with fixed defaults. Removing deletes the selected rows and reads back
 * the ObjectKey kept in each row's name-cell Tag. It then flags the first live rule member whose
 * TargetKey equals that key with MarkForDeletion, leaving it in its collection.
 * ClearanceErrorProvider is cleared when a pick returns keys or when the name or description text
 * changes.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    public partial class ClearanceEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        #region Control Event Handlers
        private void ToolStripButtonAddNotify_Click(object sender, EventArgs e)
        {
            // Only two column names are passed, so each new row gets the group flag and the name
            // with its key, and the third and fourth column steps in AddMembersToGrid are skipped.
            var addedRows = AddMembersToGrid((dataGridViewNotifyOverdue), new[] { REVIEWER_OVERDUE_PERSONNEL_GROUP_COLUMN, REVIEWER_OVERDUE_NAME_COLUMN }, DEFAULT_WHERE_CLAUSE);
            foreach (var item in addedRows)
            {
                // One rule member is built per picked key and kept in _reviewOverdueMembers, which
                // is the list ToolStripButtonRemoveNotify_Click searches later.
                var memberToAdd = ClientServerConnection.Instance.CreateObject(typeof(ReviewOverdueRuleMember)) as ReviewOverdueRuleMember;
                CreateDefaultReviewMember(item, memberToAdd);
                this._reviewOverdueMembers.Add(memberToAdd);
            }
        }

        /// <summary>
        /// Copies the picked key's identity onto the rule member and fixes the other fields at list
        /// 1, super list 1, order 0, required 1 and a maximum expiration interval of 20. TargetID
        /// is an unboxing cast of Values[0], so the key's first value must be a boxed int or the
        /// cast throws InvalidCastException.
        /// </summary>
        private static void CreateDefaultReviewMember(ObjectKey member, ApprovalRuleMember approvalRuleMember)
        {
            approvalRuleMember.TargetGUID = member.Guid;
            approvalRuleMember.TargetType = member.ClassType;
            approvalRuleMember.TargetID = (int)member.Values[0];
            approvalRuleMember.ListID = 1;
            approvalRuleMember.SuperListID = 1;
            approvalRuleMember.Order = 0;
            approvalRuleMember.Required = 1;
            approvalRuleMember.MaximumExpirationInterval = 20;
            approvalRuleMember.TargetKey = member;
        }

        /// <summary>
        /// Returns the keys chosen in the picker, in the order the picker gives them. It appends
        /// one row per key to dgv and fills only the columns named in columns that the grid
        /// actually contains.
        /// </summary>
        private List<ObjectKey> AddMembersToGrid(DataGridView dgv, string[] columns, string overrideWhereClause = null)
        {
            ObjectSelectionControl objectSelectionControl = new ObjectSelectionControl();
            List<ObjectKey> objectKeyList = null;
            if (objectSelectionControl != null)
            {
                objectSelectionControl.SelectedType = typeof(Personnel);
                objectSelectionControl.SetValidTypes(new Type[] { objectSelectionControl.SelectedType });
                // A null, empty or whitespace override falls back to the built-in filter on
                // non-template personnel who can approve requests.
                objectSelectionControl.WhereClause = !string.IsNullOrWhiteSpace(overrideWhereClause) ?
                                                                                                    overrideWhereClause : "Template = 0 and CanApproveRequests = 1";
                objectSelectionControl.GroupsButtonEnabled = true;
                objectSelectionControl.LoadOnInitilization = LoadOptionsForInitialization.ObjectsAndGroups;
                objectSelectionControl.GlobalOnlyOverride = true;
                objectSelectionControl.AllowMultiSelect = true;
                // In a multi-server setup, if the server responsible for this object's partition
                // is the master, the filter is switched off and replaced by an IN statement over
                // every partition ID. This lets members be picked from any partition. PartitionID
                // must hold a boxed int for the cast to succeed.
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                {
                    int currentPartitionId = (int)DataObject.Property["PartitionID"];
                    var appServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(currentPartitionId);
                    if (appServer.IsMasterApplicationServer)
                    {
                        var idx = 0;
                        object[] partitionArray = new object[CoreAppServerPartitions.AllPartitions.Count()];
                        // Copies the partition IDs into an object array because InStatementInfo
                        // takes its values in that form.
                        CoreAppServerPartitions.AllPartitions.ToList().ForEach(id => { partitionArray[idx] = id; idx++; }); 
                        InStatementInfo inStatement = new InStatementInfo(typeof(Partition).FullName,
                            "ObjectID", partitionArray);
                        objectSelectionControl.NoFilter = true;
                        objectSelectionControl.Info = inStatement;
                    }
                }
                objectKeyList = objectSelectionControl.ShowObjectSelectionForm(null);
                if (objectKeyList.Count > 0)
                {
                    for (int i = 0; i < objectKeyList.Count; i++)
                    {
                        ObjectKey key = objectKeyList[i];
                        int newRowIndex = dgv.Rows.Add();
                        // The row Tag keeps the whole key so the row stays tied to the picked
                        // object even if no name column is present.
                        dgv.Rows[newRowIndex].Tag = key;

                        // A missing or unknown column name is skipped without error, so callers
                        // may pass fewer names than the grid has columns.
                        if (columns.Count() > 0 && dgv.Columns.Contains(columns[0]))
                        {
                            // The first column is a group flag: true when the picked key's class
                            // type is Group, otherwise false.
                            if (key.ClassType.Equals(typeof(Group)))
                            {
                                dgv.Rows[newRowIndex].Cells[columns[0]].Value = true;
                            }
                            else
                            {
                                dgv.Rows[newRowIndex].Cells[columns[0]].Value = false;
                            }
                        }

                        if (columns.Count() > 1 && dgv.Columns.Contains(columns[1]))
                        {
                            // RemoveMembersFromGrid reads the key back from this cell's Tag, so
                            // the remove handlers must pass the same column name used here.
                            dgv.Rows[newRowIndex].Cells[columns[1]].Tag = key;

                            // If the key carries no "Name" entry, the cell is left empty but still
                            // holds the key.
                            if (key.Tag.ContainsKey("Name"))
                            {
                                dgv.Rows[newRowIndex].Cells[columns[1]].Value = (string)key.Tag["Name"];
                            }
                        }

                        if (columns.Count() > 2 && dgv.Columns.Contains(columns[2]))
                        {
                            // A third column starts at 0, and a fourth starts at 1 and stays
                            // editable only for group rows.
                            dgv.Rows[newRowIndex].Cells[columns[2]].Value = 0;
                        }

                        if (columns.Count() > 3 && dgv.Columns.Contains(columns[3]))
                        {
                            dgv.Rows[newRowIndex].Cells[columns[3]].Value = 1;
                            dgv.Rows[newRowIndex].Cells[columns[3]].ReadOnly = !key.ClassType.Equals(typeof(Group));
                        }
                    }

                    ClearanceErrorProvider.Clear();
                }
            }
            return objectKeyList;
        }

        private void toolStripButtonRemoveApprovers_Click(object sender, EventArgs e)
        {
            var removedMembers = this.RemoveMembersFromGrid(this.dataGridViewSimpleApprovals, APPROVALS_NAME_COLUMN);
            // The |= keeps the flag set once any earlier change raised it; here it only turns true
            // when at least one row was removed.
            this._approvalRuleMembersChanged |= removedMembers.Count > 0;
            
            // Uses the first ApprovalRule in the clearance object's container. If none exists, the
            // grid rows are still removed but no member is flagged.
            var approvalRule = ((DataServiceObject)_ourClearanceObject).Container
                .Where<IDataServiceObject>(o => o.GetType() == typeof(ApprovalRule))
                .Cast<ApprovalRule>()
                .FirstOrDefault();
            if (approvalRule != null)
            {
                var approvalRuleMembers = approvalRule.Container
                    .Where(o => o.GetType() == typeof(ApprovalRuleMember) && !o.MarkForDeletion)
                    .Cast<ApprovalRuleMember>()
                    .ToList();
                foreach (var member in removedMembers)
                {
                    // Only the first live member with an equal TargetKey is flagged. If two
                    // members share a key, removing one row flags one of them.
                    var approvalMember = approvalRuleMembers.FirstOrDefault(o => o.TargetKey.Equals(member) && !o.MarkForDeletion);
                    if (approvalMember != null)
                    {
                        // The member is flagged rather than taken out of the container, so it
                        // stays in the collection.
                        approvalMember.MarkForDeletion = true;
                    }
                }
            }
        }

        private void ToolStripButtonRemoveSelectedReviewer_Click(object sender, EventArgs e)
        {
            var removedMembers = this.RemoveMembersFromGrid(this.dataGridViewSelectedReviewers, REVIEWER_NAME_COLUMN);
            // The exact-type comparison excludes subclasses of ReviewRuleMember, and members
            // already flagged are left out before matching.
            var reviewerRuleMembers = _currentReviewRule.Container
                .Where(o => o.GetType().Equals(typeof(ReviewRuleMember)) && !o.MarkForDeletion)
                .Cast<ReviewRuleMember>()
                .ToList();
            foreach (var member in removedMembers)
            {
                var reviewChange = reviewerRuleMembers
                    .Where(o => o.TargetKey.Equals(member) && !o.MarkForDeletion)
                    .FirstOrDefault();
                if (reviewChange != null)
                {
                    reviewChange.MarkForDeletion = true;
                }
            }
        }

        private void ToolStripButtonRemoveNotify_Click(object sender, EventArgs e)
        {
            List<ObjectKey> removedMembers = this.RemoveMembersFromGrid(this.dataGridViewNotifyOverdue, REVIEWER_OVERDUE_NAME_COLUMN);
            // Searches the control's own overdue list rather than a rule container, so members
            // just added by ToolStripButtonAddNotify_Click can be flagged too.
            var reviewerRuleMembers = _reviewOverdueMembers
                .Where(o => !o.MarkForDeletion)
                .Cast<ReviewOverdueRuleMember>()
                .ToList();                

            foreach (var memberKey in removedMembers)
            {
                var ruleMember = reviewerRuleMembers
                  .Where(o => o.TargetKey.Equals(memberKey) && !o.MarkForDeletion)
                  .FirstOrDefault();
                if (ruleMember != null)
                {
                    ruleMember.MarkForDeletion = true;
                }
            }
        }

        /// <summary>
        /// Returns one entry per selected row, in SelectedRows order. A row whose cell Tag is not
        /// an ObjectKey adds a null entry. A blank column name removes nothing and returns an empty
        /// list.
        /// </summary>
        private List<ObjectKey> RemoveMembersFromGrid(DataGridView dgv, string columnName)
        {
            List<ObjectKey> keys = new List<ObjectKey>();
            if (!string.IsNullOrWhiteSpace(columnName))
            {
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    keys.Add(row.Cells[columnName].Tag as ObjectKey);
                    dgv.Rows.Remove(row);
                }
            }
            return keys;
        }

        private void textBoxClearanceFriendlyName_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the name or description clears the validation errors shown, so stale
            // messages do not stay next to changed text.
            ClearanceErrorProvider.Clear();
        }

        private void textBoxClearanceFriendlyDescription_TextChanged(object sender, EventArgs e)
        {
            ClearanceErrorProvider.Clear();
        }

        private void buttonCreateAccessRequests_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is reset in the finally block, so it is restored even when
                // CreateAccessRequests throws.
                Cursor.Current = Cursors.WaitCursor;
                int result = this.CreateAccessRequests();
                // A result of 0 reports success, a positive result points the user to the Event
                // Log, and a negative result shows no message at all.
                if (result == 0)
                {
                    MessageBox.Show("The requests were created successfully!", "Create Access Requests");
                }
                else if (result > 0)
                {
                    MessageBox.Show(string.Format("Things didn't go well. Please consult the Event Log.", new object[] { }), "Create Access Requests");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Things didn't go well. Error={0}", ex.Message), "Create Access Requests");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
    }
}
