#pragma warning disable 0108

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using ComboBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
    partial class ClearanceEditControl
    {
        private void InitializeAccessRequestApprovalRule(ApprovalRule rule, Partition partition)
        {
            IList<ApprovalRuleMap> approvalRulesMap = new List<ApprovalRuleMap>() 
            {
                new ApprovalRuleMap(Properties.Resources.ApprovalRules_NoApprovalNeeded, ApprovalRuleMethod.None),
                new ApprovalRuleMap(Properties.Resources.ApprovalRules_AutoApprove, ApprovalRuleMethod.SimpleAutoApprove),
                new ApprovalRuleMap(string.Format("{0}: {1}", Properties.Resources.ApprovalRules_AnyApproversFromPartition, ((CorePartition)partition).Name), ApprovalRuleMethod.SimpleByPartition),
                new ApprovalRuleMap(Properties.Resources.ApprovalRules_AnySelectedApprovers, ApprovalRuleMethod.SimpleByPersonAndGroup),
                new ApprovalRuleMap(Properties.Resources.ApprovalRules_MultipleApprovalsOrderedRequired, ApprovalRuleMethod.Sequential)
            };


            InitializeRulesComboBox(rule, approvalRulesMap, comboBoxApprovalRules);


            // clear rows
            dataGridViewSimpleApprovals.Rows.Clear();
            IList<ApprovalRuleMember> members = null;
            if (rule != null)
            {
                members = rule.Container.Where(o => o.GetType().Equals(typeof(ApprovalRuleMember))).Cast<ApprovalRuleMember>().ToList();
                if (rule.ApprovalMethod == ApprovalRuleMethod.None)
                {
                    // Disable MaxExpirationInterval for Approval Rule None
                    numericUpDownMaxExpirationInterval.Visible = false;
                    numericUpDownMaxExpirationInterval.Value = 0;
                }
                else if (rule.ApprovalMethod == ApprovalRuleMethod.SimpleByPartition || rule.ApprovalMethod == ApprovalRuleMethod.SimpleByPersonAndGroup || rule.ApprovalMethod == ApprovalRuleMethod.SimpleAutoApprove || rule.ApprovalMethod == ApprovalRuleMethod.Sequential)
                {
                    textBoxClearanceFriendlyName.Text = _ourClearanceObject.FriendlyName;
                    textBoxClearanceFriendlyDescription.Text = _ourClearanceObject.FriendlyDescription;
                    checkBoxAMPOnly.Checked = _ourClearanceObject.AssignViaAccessMgmtPortalOnly;

                    numericUpDownMaxExpirationInterval.Value = members.Count > 0 ? members[0].MaximumExpirationInterval : 0; 

                    if (rule.ApprovalMethod == ApprovalRuleMethod.SimpleByPersonAndGroup)
                    {
                        InitializeRuleMembersGrid(members, dataGridViewSimpleApprovals, new string[] { APPROVALS_PERSONNEL_GROUP_COLUMN, APPROVALS_NAME_COLUMN });
                        dataGridViewSimpleApprovals.ControlChanged = false;
                    }
                    else if (rule.ApprovalMethod == ApprovalRuleMethod.Sequential)
                    {
                        InitializeRuleMembersGrid(members, dataGridViewSimpleApprovals, new string[] { APPROVALS_PERSONNEL_GROUP_COLUMN, APPROVALS_NAME_COLUMN, APPROVALS_ORDER_COLUMN, APPROVALS_REQUIRED_COLUMN });
                        dataGridViewSimpleApprovals.ControlChanged = false;
                    }

                    LoadReviewOverdueMembers(rule);
                    dataGridViewNotifyOverdue.ControlChanged = false;
                }
            }
        }

        private void InitializeReviewRule(ReviewRule rule, Partition partition)
        {
            _currentReviewRule = rule;
            IList<ApprovalRuleMap> approvalRulesMap = new List<ApprovalRuleMap>() 
            {
                new ApprovalRuleMap(Properties.Resources.ApprovalRules_NoReviewNeeded, ApprovalRuleMethod.NoReview),
                new ApprovalRuleMap(Properties.Resources.ApprovalRules_ReviewersAreApprovers, ApprovalRuleMethod.ReviewersAreApprovers),
                new ApprovalRuleMap(string.Format("{0}: {1}", Properties.Resources.ApprovalRules_AnyReviewerFromPartition, ((CorePartition)partition).Name), ApprovalRuleMethod.SimpleByPartitionReview),
                new ApprovalRuleMap(Properties.Resources.ApprovalRules_AnySelectedReviewer, ApprovalRuleMethod.SimpleByPersonAndGroupReview),
            };

            InitializeRulesComboBox(rule, approvalRulesMap, comboBoxReviewerRule);
            comboBoxReviewerRule.ControlChanged = false;

            dataGridViewSelectedReviewers.Rows.Clear();
            dataGridViewSelectedReviewers.ControlChanged = false;

            IList<ApprovalRuleMember> members = null;
            if (rule != null)
            {
                members = rule.Container.Where(o => o.GetType().Equals(typeof(ReviewRuleMember))).Cast<ApprovalRuleMember>().ToList();

                SetReviewerControlsForMethod(rule.ApprovalMethod);
                switch (rule.ApprovalMethod)
                {
                    case ApprovalRuleMethod.NoReview:
                    case ApprovalRuleMethod.ReviewersAreApprovers:
                    case ApprovalRuleMethod.SimpleByPartitionReview:
                        break;

                    case ApprovalRuleMethod.SimpleByPersonAndGroupReview:
                        InitializeRuleMembersGrid(members, dataGridViewSelectedReviewers, new string[] { REVIEWER_PERSONNEL_GROUP_COLUMN, REVIEWER_NAME_COLUMN });
                        dataGridViewSelectedReviewers.ControlChanged = false;
                        break;
                }
                LoadReviewOverdueMembers(rule);
                dataGridViewNotifyOverdue.ControlChanged = false;
            }
            else
            {
                if (_ourClearanceObject.ApproversSameAsReviewers)
                {
                    comboBoxReviewerRule.SelectedValue = Properties.Resources.ApprovalRules_ReviewersAreApprovers;
                    comboBoxReviewerRule.ControlChanged = false;

                    SetReviewerControlsForMethod(ApprovalRuleMethod.ReviewersAreApprovers);
                }
                else
                {
                    SetReviewerControlsForMethod(ApprovalRuleMethod.NoReview);
                }
            }
        }

        private void LoadReviewOverdueMembers(IApprovalRule rule)
        {
            IList<ApprovalRuleMember> members = ((IDataServiceObject)rule).Container.Where(o => o.GetType().Equals(typeof(ReviewOverdueRuleMember))).Cast<ApprovalRuleMember>().ToList();
            InitializeRuleMembersGrid(members, dataGridViewNotifyOverdue, new string[] { REVIEWER_OVERDUE_PERSONNEL_GROUP_COLUMN, REVIEWER_OVERDUE_NAME_COLUMN });

            _reviewOverdueMembers.AddRange(members.Cast<ReviewOverdueRuleMember>());
        }

        private void InitializeRuleMembersGrid(IList<ApprovalRuleMember> memberList, DataGridView dgv, string[] columns)
        {
            foreach (string s in columns)
            {
                if (dgv.Columns.Contains(s))
                {
                    dgv.Columns[s].Visible = true;
                }
            }

            foreach (ApprovalRuleMember member in memberList)
            {
                ObjectKey key = new ObjectKey(member.TargetType, member.TargetGUID);
                int row = dgv.Rows.Add();

                dgv.Rows[row].Tag = key;
                if (columns.Count() > 0 && dgv.Columns.Contains(columns[0]))
                {
                    if (key.ClassType.Equals(typeof(Group)))
                    {
                        dgv.Rows[row].Cells[columns[0]].Value = true;
                    }
                    else
                    {
                        dgv.Rows[row].Cells[columns[0]].Value = false;
                    }
                }
                if (columns.Count() > 1 && dgv.Columns.Contains(columns[1]))
                {
                    dgv.Rows[row].Cells[columns[1]].Tag = member.TargetKey;

                    if (!string.IsNullOrWhiteSpace(member.TargetName))
                    {
                        dgv.Rows[row].Cells[columns[1]].Value = member.TargetName;
                    }
                }
                if (columns.Count() > 2 && dgv.Columns.Contains(columns[2]))
                {
                    dgv.Rows[row].Cells[columns[2]].Value = member.Order;
                }
                if (columns.Count() > 3 && dgv.Columns.Contains(columns[3]))
                {
                    dgv.Rows[row].Cells[columns[3]].Value = member.Required;
                    dgv.Rows[row].Cells[columns[3]].ReadOnly = member.TargetType != typeof(Group) ? true : false;
                }
            }
        }

        private void InitializeRulesComboBox(ApprovalRule rule, IList<ApprovalRuleMap> approvalRulesMap, ComboBox comboBoxRules)
        {
            comboBoxRules.DataSource = approvalRulesMap;
            comboBoxRules.DisplayMember = ApprovalRuleName;
            comboBoxRules.ValueMember = ApprovalRuleName;



            int selectedIndex = 0;
            if (rule != null)
            {
                ApprovalRuleMap selectedMap = approvalRulesMap.Where(arm => arm.ApprovalRuleMethod == rule.ApprovalMethod).FirstOrDefault();
                if (selectedMap != null)
                {
                    selectedIndex = approvalRulesMap.IndexOf(selectedMap);
                }
            }

            comboBoxRules.SelectedIndex = selectedIndex;
        }

        private Partition InitializeRulePartitionInfo(ApprovalRule rule)
        {
            Partition partition = null;


            if (rule == null)
            {
                partition = ClientServerConnection.Instance.FindObject(_ourClearanceObject.PartitionKey) as Partition;
            }
            else
            {
                ObjectKey key = new ObjectKey(typeof(Partition), rule.PartitionID);

                partition = ClientServerConnection.Instance.FindObject(key, false) as Partition;
            }

            _partitionGUID = partition.GUID;
            return partition;
        }

        private void EnableChangeDoorSchedule()
        {
            if (_dataObject.State == ObjectState.Unchanged)
            {
                if (dataGridViewDoors.SelectedRows.Count > 0)
                {
                    toolStripButtonChangeDoorSchedule.Enabled = true;
                }
                else
                {
                    toolStripButtonChangeDoorSchedule.Enabled = false;
                }
            }
            else
            {
                toolStripButtonChangeDoorSchedule.Enabled = false;
                if (_dataObject.State != ObjectState.Unchanged)
                {
                    toolStripButtonChangeDoorSchedule.Visible = false;
                }
            }
        }

        private void EnableChangeElevatorSchedule()
        {
            if (_dataObject.State == ObjectState.Unchanged)
            {
                if (dataGridViewElevators.SelectedRows.Count > 0)
                {
                    toolStripButtonChangeElevatorSchedule.Enabled = true;
                }
                else
                {
                    toolStripButtonChangeElevatorSchedule.Enabled = false;
                }
            }
            else
            {
                toolStripButtonChangeElevatorSchedule.Enabled = false;
                if (_dataObject.State != ObjectState.Unchanged)
                {
                    toolStripButtonChangeElevatorSchedule.Visible = false;
                }
            }
        }

        private void dataGridViewElevators_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Type errorType = e.Exception.GetType();
            int columnIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;
        }

        private void dataGridViewDoors_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Type errorType = e.Exception.GetType();
            int columnIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;
        }

        private void dateTimePickerActiveOn_ValueChanged(object sender, EventArgs e)
        {
            DateTime dateTime = dateTimePickerActiveOn.Value;
            DateTime updatedDateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0, dateTime.Kind);

            (_dataObject as Clearance).ActivationDate = updatedDateTime;
            _ourClearanceObject.ActivationDate = updatedDateTime;
        }

        private void dateTimePickerExpireOn_ValueChanged(object sender, EventArgs e)
        {
            DateTime dateTime = dateTimePickerExpireOn.Value;
            DateTime updatedDateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0, dateTime.Kind);

            (_dataObject as Clearance).ExpirationDate = updatedDateTime;
            _ourClearanceObject.ExpirationDate = updatedDateTime;

        }
        
        #region Doors Menu Options

        private void toolStripButtonAddDoor_Click(object sender, EventArgs e)
        {
            ObjectSelectionControl objectSelectionControl = new ObjectSelectionControl();
            if (objectSelectionControl != null)
            {
                objectSelectionControl.AllowMultiSelect = true;
                objectSelectionControl.GlobalOnlyOverride = true;
                objectSelectionControl.SelectedType = typeof(Door);
                objectSelectionControl.SetValidTypes(new Type[] { typeof(Door) });
                objectSelectionControl.WhereClause = DEFAULT_WHERE_CLAUSE;
                objectSelectionControl.GroupsButtonEnabled = true;
                objectSelectionControl.LoadOnInitilization = LoadOptionsForInitialization.ObjectsOnly;

                Type[] subTypes = TypeManager.Instance.FindTypesByBase(typeof(Door).FullName);
                string groupTypeClause = "GroupType = '";
                string groupWhereClause = groupTypeClause + typeof(Door).FullName + "'";
                if (subTypes != null)
                {
                    for (int i = 0; i < subTypes.Length; i++)
                    {
                        groupWhereClause += " OR " + groupTypeClause + subTypes[i].ToString() + "'";
                    }
                }

                groupWhereClause = "Template = 0 AND (" + groupWhereClause + ")";

                if (_ourClearanceObject.ExpiringClearancePerPerson)
                {
                    groupWhereClause += " AND GroupRule = 'LanneDex.NextGen.Common.SecurityObjects.GroupRuleSupportExpiringClearance'";
                }

                objectSelectionControl.GroupWhereClause = groupWhereClause;

                List<ObjectKey> results = objectSelectionControl.ShowObjectSelectionForm(null);
                if (results != null && results.Count > 0)
                {
                    ObjectSelectionControl objectSelectionSchedulControl = new ObjectSelectionControl();
                    if (objectSelectionSchedulControl != null)
                    {
                        objectSelectionSchedulControl.AllowMultiSelect = false;
                        objectSelectionSchedulControl.GlobalOnlyOverride = true;
                        objectSelectionSchedulControl.SelectedType = typeof(TimeSpec);
                        objectSelectionSchedulControl.SetValidTypes(new Type[] { typeof(TimeSpec) });
                        objectSelectionSchedulControl.WhereClause = DEFAULT_WHERE_CLAUSE;
                        List<ObjectKey> scheduleKeys = objectSelectionSchedulControl.ShowObjectSelectionForm(null);
                        if (scheduleKeys != null)
                        {
                            if (scheduleKeys.Count == 1)
                            {
                                ObjectKey defaultSchedule = scheduleKeys[0];
                                // all doors use the same schedule
                                for (int i = 0; i < results.Count; i++)
                                {
                                    ObjectKey key = results[i];
                                    IClearanceItem clearanceItem = _ourClearanceObject.NewClearanceItem(false);
                                    int row = dataGridViewDoors.Rows.Add();
                                    dataGridViewDoors.Rows[row].Tag = clearanceItem;
                                    if (key.ClassType.Equals(typeof(Group)))
                                    {
                                        dataGridViewDoors.Rows[row].Cells[0].Value = true;
                                    }
                                    else
                                    {
                                        dataGridViewDoors.Rows[row].Cells[0].Value = false;
                                    }
                                    dataGridViewDoors.Rows[row].Cells[1].Tag = key;
                                    if (key.Tag.ContainsKey("Name"))
                                    {
                                        dataGridViewDoors.Rows[row].Cells[1].Value = key.Tag["Name"] as string;
                                    }
                                    dataGridViewDoors.Rows[row].Cells[2].Tag = defaultSchedule;
                                    if (defaultSchedule.Tag.ContainsKey("Name"))
                                    {
                                        dataGridViewDoors.Rows[row].Cells[2].Value = defaultSchedule.Tag["Name"] as string;
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < results.Count; i++)
                                {
                                    ObjectKey key = results[i];
                                    IClearanceItem clearanceItem = _ourClearanceObject.NewClearanceItem(false);
                                    int row = dataGridViewDoors.Rows.Add();
                                    dataGridViewDoors.Rows[row].Tag = clearanceItem;
                                    if (key.ClassType.Equals(typeof(Group)))
                                    {
                                        dataGridViewDoors.Rows[row].Cells[0].Value = true;
                                    }
                                    else
                                    {
                                        dataGridViewDoors.Rows[row].Cells[0].Value = false;
                                    }
                                    dataGridViewDoors.Rows[row].Cells[1].Tag = key;
                                    if (key.Tag.ContainsKey("Name"))
                                    {
                                        dataGridViewDoors.Rows[row].Cells[1].Value = key.Tag["Name"] as string;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < results.Count; i++)
                        {
                            ObjectKey key = results[i];
                            IClearanceItem clearanceItem = _ourClearanceObject.NewClearanceItem(false);
                            int row = dataGridViewDoors.Rows.Add();
                            dataGridViewDoors.Rows[row].Tag = clearanceItem;
                            if (key.ClassType.Equals(typeof(Group)))
                            {
                                dataGridViewDoors.Rows[row].Cells[0].Value = true;
                            }
                            else
                            {
                                dataGridViewDoors.Rows[row].Cells[0].Value = false;
                            }
                            dataGridViewDoors.Rows[row].Cells[1].Tag = key;
                            if (key.Tag.ContainsKey("Name"))
                            {
                                dataGridViewDoors.Rows[row].Cells[1].Value = key.Tag["Name"] as string;
                            }
                        }
                    }
                }
            }
            if (dataGridViewDoors.SelectedRows.Count > 0)
            {
                toolStripButtonRemoveDoor.Enabled = true;
            }
            else
            {
                toolStripButtonRemoveDoor.Enabled = false;
            }
            EnableChangeDoorSchedule();
        }
        #endregion
    }
}

#pragma warning restore 0108
