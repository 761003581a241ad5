/*
 * Drives a WinForms editor for a Clearance object, including its door and elevator items, review
 * settings and approval rules. Setting DataObject binds the object, hides the groups tab for new
 * clearances and reloads the editor, and InitializeClearanceItems fills the door and elevator
 * grids from the object's container. On save, Saving commits grid edits and runs a fixed chain of
 * validators that stops at the first one to set Cancel. It then copies picker values back into the
 * object and removes new container items that repeat an unchanged item with the same target and
 * schedule. Errors are shown through the shared error provider, and the tab that holds the faulty
 * input is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;

using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using static LanneDex.CrossFire.Common.Shared.DataUtilities;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using System.Linq;

namespace LanneDex.NextGen.Client.ClientComponents.ClearanceComponent
{
	/// <summary>
	/// Provides a user interface for editing a Clearance
	/// </summary>
	public partial class ClearanceEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public ClearanceEditControl()
		{
            // The overdue-member list is created before InitializeComponent so it is never null
            // once designer-generated handlers or later save code reach it.
            _reviewOverdueMembers = new List<ReviewOverdueRuleMember>();

			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ClearanceEditControl constructor");

			InitializeComponent();
			// In design mode the constructor stops here, so the runtime layout and the Load
			// handler are never attached.
			if (this.DesignMode == true)
				return;

			LayoutControl();

			Load += new EventHandler(ClearanceEditControl_Load);
		}

		/// <summary>
		/// Handles the visual positioning of all of the controls
		/// within the UserControl.
		/// </summary>
		private void LayoutControl()
		{
            // Seconds are dropped from the time part so the pickers show minutes only, e.g.
            // "HH:mm:ss" becomes "HH:mm", while a pattern such as "h:mm tt" has no ":ss" and stays
            // as it is.
            string shortTimeFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            shortTimeFormat = shortTimeFormat.Replace(":ss", "");

            string shortFormat = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + shortTimeFormat;

			// Both pickers get the same date-plus-time format for the normal and the non-null
			// display modes, with two spaces between the date and time parts.
			dateTimePickerActiveOn.CustomFormat = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + shortTimeFormat;
			dateTimePickerExpireOn.CustomFormat = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + shortTimeFormat;
			dateTimePickerActiveOn.CustomFormatNonNullDate = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + shortTimeFormat;
			dateTimePickerExpireOn.CustomFormatNonNullDate = System.Windows.Forms.Application.CurrentCulture.DateTimeFormat.ShortDatePattern + "  " + shortTimeFormat;

			// Setup the necessary SelectionControl properties
            dataGridViewDoors.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridViewDoors.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridViewElevators.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridViewElevators.EditMode = DataGridViewEditMode.EditOnEnter;

			// ObjectType and DialogType tell each selection column which kind of object its picker
			// dialog lists: doors, elevators, floors or time schedules.
			ColumnDoorName.ObjectType = typeof(Door);
			ColumnDoorSchedule.ObjectType = typeof(TimeSpec);
			ColumnElevatorName.ObjectType = typeof(Elevator);
			ColumnFloorName.ObjectType = typeof(Floor);
			ColumnElevatorSchedule.ObjectType = typeof(TimeSpec);

			ColumnDoorName.DialogType = SelectionControlType.SelectionControl;
			ColumnDoorSchedule.DialogType = SelectionControlType.SelectionControl;
			ColumnElevatorName.DialogType = SelectionControlType.SelectionControl;
			ColumnFloorName.DialogType = SelectionControlType.SelectionControl;
			ColumnElevatorSchedule.DialogType = SelectionControlType.SelectionControl;

            checkBoxAMPOnly.Enabled = canEnableCheckBoxAmp;
		}

		/// <summary>
		/// Procedure to handle how Doors and Elevators should be
		/// displayed in this editor
		/// </summary>
		private void InitializeClearanceItems()
		{
			// Both grids are cleared first, so calling this again after a new DataObject rebuilds
			// the rows rather than appending to them.
			dataGridViewDoors.Rows.Clear();
			dataGridViewElevators.Rows.Clear();

			foreach (object obj in _ourClearanceObject.Container)
			{
				// Only ClearanceItem entries in the container are shown, and other object types
				// are ignored.
				if (obj is ClearanceItem == true)
				{
					ClearanceItem Item = (ClearanceItem) obj;
					
					// Check Door
					if (Item.DoorID > 0 || Item.DoorGroupID > 0)
					{
						int index = dataGridViewDoors.Rows.Add();

						DataGridViewRow row = dataGridViewDoors.Rows[index];
						row.Tag = Item;
						FillDoorGrid(index, Item);

						// For a saved, non-template clearance, the listed cells of existing rows
						// are locked, so only new or template clearances can change those cells in
						// place.
						if (_ourClearanceObject.Template == false && _ourClearanceObject.State != ObjectState.New)
						{
							row.Cells[1].ReadOnly = true;
							row.Cells[2].ReadOnly = true;
						}
					}

					//Check Elevator
					if (Item.ElevatorID > 0 || Item.ElevatorGroupID > 0)
					{							
						// An elevator entry is shown only when it also names a floor or floor
						// group and a schedule. Otherwise continue moves to the next container
						// object, which is safe because this is the last block in the loop.
						if (Item.FloorID <= 0 && Item.FloorGroupID <= 0)
						{
							continue;
						}

						if (Item.ScheduleID <= 0)
						{
							continue;
						}

						int index = dataGridViewElevators.Rows.Add();

						DataGridViewRow row = dataGridViewElevators.Rows[index];
						row.Tag = Item;
						FillElevatorGrid(index, Item);

						if (_ourClearanceObject.Template == false && _ourClearanceObject.State != ObjectState.New)
						{
							row.Cells[1].ReadOnly = true;
							row.Cells[3].ReadOnly = true;
							row.Cells[4].ReadOnly = true;
						}
					}
				}
			}
			// The flag is set once both grids are filled.
			_clearanceItemsLoaded = true;

			// Each remove button is enabled only while its grid has at least one selected row.
			if (dataGridViewElevators.SelectedRows.Count >= 1)
			{
				toolStripButtonRemoveElevator.Enabled = true;
			}
			else
			{
				toolStripButtonRemoveElevator.Enabled = false;
			}

			if (dataGridViewDoors.SelectedRows.Count >= 1)
			{
				toolStripButtonRemoveDoor.Enabled = true;
			}
			else
			{
				toolStripButtonRemoveDoor.Enabled = false;
			}
		}

		#region IClientComponentControlBuilder Members

		/// <summary>
		/// Used to describe the context sensitive help namespace
		/// </summary>
		public string HelpNameSpace
		{
			get
			{
                // The help namespace is resolved from a relative path to the main compiled help
                // file.
                return Utility.GetHelpNameSpace(@"help\MainHelp.chm");
			}
		}

		/// <summary>
		/// Used to describe the context sensitive help keyword
		/// </summary>
		public string HelpKeyWord
		{
			get
			{
				// Uses the "file::/page" form to point at the Clearance topic inside
				// Personnel.chm.
				return @"Personnel.chm::/Clearance.htm";
			}
		}

		/// <summary>
		/// Handles setting new objects into the editor
		/// </summary>
		public IDataServiceObject DataObject
		{
			get
			{
				return _dataObject;
			}
			set
			{
				Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New Clearance DataObject Set");

				// The same object is stored, bound to the binding source and cast to IClearance.
				// The value is expected to implement IClearance, since State is read straight
				// after the cast.
				_dataObject					= value;
				this.ClearanceBindingSource.DataSource	= value;

				_ourClearanceObject = _dataObject as IClearance;

				if (_ourClearanceObject.State == ObjectState.New)
				{
					// A new clearance has its groups tab removed before the editor is reset.
					this.tabControlClearance.TabPages.Remove(this.tabPageGroups);
				}

				ResetDataObject();
			}
		}

		/// <summary>
		/// Error provider used by the editor
		/// </summary>
		public ErrorProvider ComponentErrorProvider
		{
			get
			{
				return ClearanceErrorProvider;
			}
		}

		/// <summary>
		/// Binding source used by the editor
		/// </summary>
		public BindingSource ComponentBindingSource
		{
			get
			{
				return ClearanceBindingSource;
			}
		}

		/// <summary>
		/// Help provider used by the editor
		/// </summary>
		public HelpProvider ComponentHelpProvider
		{
			get
			{
				return ClearanceHelpProvider;
			}
		}

		/// <summary>
		/// Tool tip used by the editor
		/// </summary>
		public ToolTip ComponentToolTip
		{
			get
			{
				return ClearanceToolTip;
			}
		}

		public ClientComponentFormBehavior Behavior
		{
			get
			{
				// A new behavior object is built on each read, with partition support switched on.
				var newBehaviour = new ClientComponentFormBehavior();

                newBehaviour.PartitionEnabled = true;

				return newBehaviour;
			}
		}
		#endregion

		#region IClientComponentControlEvents Members

		/// <summary>
		/// No work is done after a save completes.
		/// </summary>
		public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        public void Saving(object sender, SaveObjectEventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException(nameof(args));
            }

            // The review-date error from an earlier attempt is cleared so only errors found in
            // this pass are shown.
            this.ClearanceErrorProvider.SetError(this.dateTimePickerNextReviewDate, null);

            // EndEdit on every grid commits cell values still being typed, and moving focus to the
            // tab control takes focus away from the editing controls, so the validators below read
            // the values the user entered.
            dataGridViewDoors.EndEdit();
            dataGridViewElevators.EndEdit();
            dataGridViewSelectedReviewers.EndEdit();
            dataGridViewNotifyOverdue.EndEdit();
            tabControlClearance.Focus();

            // The validators run in a fixed order, and each one may set Cancel. The first failure
            // ends the save, and its error is the only new one shown.
            ValidateDateTime(sender, args);
            if (args.CancelArgs.Cancel == true)
                return;

            ValidateCleanDoorBlankRows(sender, args);
            if (args.CancelArgs.Cancel == true)
                return;

            ValidateCleanElevatorBlankRows(sender, args);
            if (args.CancelArgs.Cancel == true)
                return;

            ValidateDuplicatedDoorRow(sender, args);
            if (args.CancelArgs.Cancel == true)
                return;

            ValidateDuplicatedElevatorRow(sender, args);
            if (args.CancelArgs.Cancel == true)
                return;

            ValidateISCElevator(sender, args);
            if (args.CancelArgs.Cancel == true)
                return;

            ValidateReviewTab(sender, args);
            if (args.CancelArgs.Cancel == true)
                return;

            ValidateApprovalRules(sender, args);
            if (args.CancelArgs.Cancel == true)
                return;

            if (args.CancelArgs.Cancel == false)
            {
                // The Checked state of each picker records whether the activation or expiration
                // date applies at all.
                _ourClearanceObject.UseActivationDate  = dateTimePickerActiveOn.Checked;
                _ourClearanceObject.UseExpirationDate = dateTimePickerExpireOn.Checked;
                // A picker at PlatformValues.MinDate counts as empty, so the field is nulled.
                // Otherwise milliseconds are subtracted, e.g. 10:30:15.250 becomes 10:30:15.000.
                if (dateTimePickerActiveOn.Value == PlatformValues.MinDate)
                {
                    _ourClearanceObject.SetNull("ActivationDate");
                }
                else
                {
                    _ourClearanceObject.ActivationDate = dateTimePickerActiveOn.Value.AddMilliseconds(-1 * dateTimePickerActiveOn.Value.Millisecond);
                }

                if (dateTimePickerExpireOn.Value == PlatformValues.MinDate)
                {
                    _ourClearanceObject.SetNull("ExpirationDate");
                }
                else
                {
                    _ourClearanceObject.ExpirationDate = dateTimePickerExpireOn.Value.AddMilliseconds(-1 * dateTimePickerExpireOn.Value.Millisecond);
                }

                _ourClearanceObject.ExpiringClearancePerPerson = this.checkBoxExpiringPerPerson.Checked;

                // An empty review date, stored as MinDate, is saved as null.
                if (_ourClearanceObject.NextReviewDate == PlatformValues.MinDate)
                {
                    _ourClearanceObject.SetNull("NextReviewDate");
                }
                else
                {
                    _ourClearanceObject.NextReviewDate = dateTimePickerNextReviewDate.Value.AddMilliseconds(-1 * dateTimePickerNextReviewDate.Value.Millisecond);
                }
                if (_ourClearanceObject.LastReviewDate == PlatformValues.MinDate)
                {
                    _ourClearanceObject.SetNull("LastReviewDate");
                }

                // A review schedule ID of 0 means no schedule is chosen, so it is stored as null.
                if (_ourClearanceObject.ReviewScheduleID == 0)
                {
                    _ourClearanceObject.SetNull("ReviewScheduleID");
                }

                // Door and elevator rows are written back before the duplicate scan, so the scan
                // below sees the container as these methods leave it.
                SaveDoorItems();
                SaveElevatorItems();

                //remove duplicated clearance item from the clearance object container.
                if (DataObject.State != ObjectState.New)
                {
                    // Keys combine the target ID, a kind label and the schedule ID, e.g. door 12
                    // on schedule 3 gives "12 Door 3". Unchanged items fill the store, and a New
                    // item whose key is already there is queued for removal.
                    Dictionary<string, ClearanceItem> store = new Dictionary<string, ClearanceItem>();
                    List<ClearanceItem> listToRemove = new List<ClearanceItem>();

                    foreach (object obj in DataObject.Container)
                    {
                        ClearanceItem ci = null;
                        if (obj is ClearanceItem)
                        {
                            ci = (ClearanceItem)obj;
                        }

                        if (ci != null)
                        {
                            // A New item is matched only against Unchanged items that came earlier
                            // in the container scan.
                            if (ci.State == ObjectState.New)
                            {
                                string itemName = "";
                                if (IsADoor(ci))
                                {
                                    itemName += ci.DoorID;
                                    itemName += " Door ";
                                    itemName += ci.ScheduleID;

                                }
                                else if (IsAFloor(ci))
                                {
                                    itemName += ci.FloorID;
                                    itemName += " Floor ";
                                    itemName += ci.ScheduleID;
                                }
                                else if (IsAnElevator(ci))
                                {
                                    itemName += ci.ElevatorID;
                                    itemName += " Elevator ";
                                    itemName += ci.ScheduleID;
                                }
                                else if (IsADoorGroup(ci))
                                {
                                    itemName += ci.DoorGroupID;
                                    itemName += " Door Group ";
                                    itemName += ci.ScheduleID;
                                }
                                else if (IsAFloorGroup(ci))
                                {
                                    itemName += ci.FloorGroupID;
                                    itemName += " Floor Group ";
                                    itemName += ci.ScheduleID;
                                }
                                else if (IsAnElevatorGroup(ci))
                                {
                                    itemName += ci.ElevatorGroupID;
                                    itemName += " Elevator Group ";
                                    itemName += ci.ScheduleID;
                                }
                                
                                if (store.ContainsKey(itemName))
                                {
                                    ClearanceItem existingItem = store[itemName];
                                    if (existingItem != null)
                                    {
                                        // The existing saved item is kept and un-marked for
                                        // deletion instead of the new copy, so the stored row
                                        // survives.
                                        existingItem.MarkForDeletion = false;
                                    }
                                    listToRemove.Add(ci);
                                }
                            }
                            else if (ci.State == ObjectState.Unchanged)
                            {
                                string itemName = "";
                                if (IsADoor(ci))
                                {
                                    itemName += ci.DoorID;
                                    itemName += " Door ";
                                    itemName += ci.ScheduleID;

                                }
                                else if (IsAFloor(ci))
                                {
                                    itemName += ci.FloorID;
                                    itemName += " Floor ";
                                    itemName += ci.ScheduleID;
                                }
                                else if (IsAnElevator(ci))
                                {
                                    itemName += ci.ElevatorID;
                                    itemName += " Elevator ";
                                    itemName += ci.ScheduleID;
                                }
                                else if (IsADoorGroup(ci))
                                {
                                    itemName += ci.DoorGroupID;
                                    itemName += " Door Group ";
                                    itemName += ci.ScheduleID;
                                }
                                else if (IsAFloorGroup(ci))
                                {
                                    itemName += ci.FloorGroupID;
                                    itemName += " Floor Group ";
                                    itemName += ci.ScheduleID;
                                }
                                else if (IsAnElevatorGroup(ci))
                                {
                                    itemName += ci.ElevatorGroupID;
                                    itemName += " Elevator Group ";
                                    itemName += ci.ScheduleID;
                                }

                                // Only the first unchanged item per key is kept as the reference.
                                if (!store.ContainsKey(itemName))
                                {
                                    store.Add(itemName, ci);
                                }
                            }
                        }
                    }

                    store.Clear();

                    if (listToRemove.Count > 0)
                    {
                        // Removal happens after the scan because removing from the container while
                        // enumerating it would break the foreach.
                        foreach (ClearanceItem ci in listToRemove)
                        {
                            DataObject.Container.Remove(ci);
                        }
                    }
                    listToRemove.Clear();
                }
            }
		}

        private void ValidateReviewTab(object sender, SaveObjectEventArgs args)
        {
            // Review members are checked when approvers are the reviewers or when a reviewer rule
            // other than None is chosen, and the combo's selected item must be an ApprovalRuleMap.
            if (_ourClearanceObject.ApproversSameAsReviewers || ((ApprovalRuleMap)this.comboBoxReviewerRule.SelectedItem).ApprovalRuleMethod != ApprovalRuleMethod.None)
            {
                ValidateReviewRuleMembers(args);
                if (args.CancelArgs.Cancel == true)
                    return;

                // Both the reviewer grid and the overdue-notify grid must list each person once.
                // On failure, the Review tab is brought forward.
                CheckForDuplicatePersonnel(dataGridViewSelectedReviewers, args);
                if (args.CancelArgs.Cancel)
                {
                    this.tabControlClearance.SelectedTab = tabPageReview;
                    return;
                }

                CheckForDuplicatePersonnel(dataGridViewNotifyOverdue, args);
                if (args.CancelArgs.Cancel)
                {
                    this.tabControlClearance.SelectedTab = tabPageReview;
                    return;
                }

                // Overdue members are attached to the current review rule only after all member
                // checks pass.
                if (_currentReviewRule != null)
                {
                    MoveReviewOverdueMembers(_currentReviewRule);
                }

                SetReviewRuleDescription();
            }

            // This check runs in every case: a reviewer rule without a review schedule blocks the
            // save and flags the schedule selector.
            if (_ourClearanceObject.HasReviewerRule && _ourClearanceObject.ReviewScheduleID == 0)
            {
                this.tabControlClearance.SelectedTab = tabPageReview;
                this.ClearanceErrorProvider.SetError(this.selectionControlReviewSchedule, Properties.Resources.ReviewScheduleCannotBeBlankWithReviewRuleSelected);
                args.CancelArgs.Cancel = true;
                return;
            }
        }

        private void SetReviewRuleDescription()
        {
            if (this._currentReviewRule != null && this._ourClearanceObject.State == ObjectState.New)
            {
                // Only a new clearance gets a generated rule description, built from the resource
                // pattern and the clearance name.
                _currentReviewRule.Description = string.Format(Resources.ApprovalRules_Private, _ourClearanceObject.Name);
            }
        }

        private void MoveReviewOverdueMembers(ApprovalRule targetRule)
        {
            foreach (ReviewOverdueRuleMember member in _reviewOverdueMembers)
            {
                // Members already in the rule or marked for deletion are skipped, so repeated
                // calls add nothing twice.
                if (!targetRule.Container.Contains(member) && !member.MarkForDeletion)
                {
                    targetRule.Container.Add(member);
                }
            }
        }

        private void CheckForDuplicatePersonnel(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv, SaveObjectEventArgs args)
        {
            // The selection is cleared first so that the rows selected afterwards are exactly the
            // duplicates found in this scan.
            dgv.ClearSelection();
            // Store unique selected personnel guids here:
            HashSet<Guid> selectedReviewers = new HashSet<Guid>();

            // Scan all reviewers guid and add unique one of them :
            foreach (DataGridViewRow dgvRow in dgv.Rows)
            {
                // Each row Tag must hold an ObjectKey. Duplicates are found by its Guid.
                var objKey = (ObjectKey)dgvRow.Tag;
                Guid guid = objKey.Guid;

                // The scan goes on past the first duplicate, so every repeat gets error text. For
                // Guids A, B, A, only the third row is flagged, because the first A is the one
                // kept.
                if (!selectedReviewers.Contains(guid))
                {
                    selectedReviewers.Add(guid);
                }
                else
                {
                    // The duplicate row is selected and scrolled into view before the save is
                    // cancelled.
                    dgv.Focus();
                    dgvRow.Selected = true;
                    dgv.FirstDisplayedScrollingRowIndex = dgv.SelectedRows[0].Index;
                    dgvRow.ErrorText = Properties.Resources.Clearance_ApprovalRule_PersonnelItemDuplicated;
                    args.CancelArgs.Cancel = true;
                }
            }
        }

        private void ValidateReviewRuleMembers(SaveObjectEventArgs args)
        {
            // Without a current review rule there are no members to check.
            if (_currentReviewRule == null)
            {
                return;
            }

            // A Workflow review rule needs at least one selected reviewer row.
            if (_currentReviewRule.ApprovalMethod == ApprovalRuleMethod.Workflow)
            {
                if (dataGridViewSelectedReviewers.Rows.Count == 0)
                {
                    this.tabControlClearance.SelectedTab = tabPageReview;
                    this.ClearanceErrorProvider.SetError(this.groupBoxSelectedReviewers, string.Format(Resources.ApprovalRules_SelectReviewers));
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }
        }

        private void ValidateApprovalRules(object sender, SaveObjectEventArgs args)
        {
            // The approval rule comes from the approvals combo. The review rule comes from the
            // reviewer combo, and the two methods must form an allowed pair before anything else
            // is checked.
            ApprovalRuleMap approvalRule = comboBoxApprovalRules.SelectedItem as ApprovalRuleMap;

            ValidateApprovalReviewMethodCombination(approvalRule.ApprovalRuleMethod, ((ApprovalRuleMap)comboBoxReviewerRule.SelectedItem).ApprovalRuleMethod, args);
            if (args.CancelArgs.Cancel == true)
            {
                this.tabControlClearance.SelectedTab = tabPageReview;
                return;
            }

            // The bound object is cast to the concrete Clearance, which the rule data and member
            // checks need.
            Clearance clearance = (Clearance)_dataObject;
            ValidateApprovalRuleClearanceData(approvalRule, clearance, args);
            if (args.CancelArgs.Cancel == true)
                return;

            ValidateApprovalRuleMembers(approvalRule, clearance, args);
            if (args.CancelArgs.Cancel == true)
                return;

            // Duplicate approvers are checked only for the many-simple-approvals method.
            if (approvalRule.ApprovalRuleMethod == ApprovalRuleMethod.EmpAndSupManySimpleApprovals)
            {
                CheckForDuplicatePersonnel(dataGridViewSimpleApprovals, args);
                if (args.CancelArgs.Cancel)
                {
                    this.tabControlClearance.SelectedTab = tabPageApprovals;
                    return;
                }
            }

            // Once all checks pass, the chosen rule and the clearance go to ProcessApprovalRules.
            ProcessApprovalRules(approvalRule, clearance, args);
        }

        private void ValidateApprovalReviewMethodCombination(ApprovalRuleMethod approvalRuleMethod, ApprovalRuleMethod reviewRuleMethod, SaveObjectEventArgs args = null)
        {
            // Both combo errors are cleared up front so that a pair that is now valid shows no
            // stale message.
            this.ClearanceErrorProvider.SetError(this.comboBoxReviewerRule, null);
            this.ClearanceErrorProvider.SetError(this.comboBoxApprovalRules, null);

            try
            {
                // The static Clearance method decides which approval and review pairs are allowed,
                // and it throws DataServiceException to reject one.
                LanneDex.NextGen.Common.SecurityObjects.Clearance.ValidateApprovalReviewMethodCombination(approvalRuleMethod, reviewRuleMethod);
            }
            catch (DataServiceException ex)
            {
                this.ClearanceErrorProvider.SetError(this.comboBoxApprovalRules, ex.Message);
                this.ClearanceErrorProvider.SetError(this.comboBoxReviewerRule, ex.Message);

                // Without args the combos are only flagged and no save is cancelled.
                if (args != null)
                {
                    args.CancelArgs.Cancel = true;
                }
            }
        }

        private void ValidateApprovalRuleMembers(ApprovalRuleMap selectedRule, Clearance clearance, SaveObjectEventArgs args)
        {
            // Both the many-simple-approvals and the parallel workflow methods need at least one
            // approver row.
            if (selectedRule.ApprovalRuleMethod == ApprovalRuleMethod.EmpAndSupManySimpleApprovals || selectedRule.ApprovalRuleMethod == ApprovalRuleMethod.WorkflowParallel)
            {
                if (this.dataGridViewSimpleApprovals.Rows.Count == 0)
                {
                    this.tabControlClearance.SelectedTab = tabPageApprovals;
                    this.ClearanceErrorProvider.SetError(this.groupBoxSelectedApprovers, string.Format(Resources.ApprovalRules_SelectApprovers));
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }

            if (selectedRule.ApprovalRuleMethod == ApprovalRuleMethod.WorkflowParallel)
            {
                // Every row is checked and the loop does not stop at the first error, so the
                // message shown is the last one set on the approvers group box.
                foreach (DataGridViewRow row in this.dataGridViewSimpleApprovals.Rows)
                {
                    int parsedValue = 0;
                    // An order that is not a whole number skips the order check and falls through
                    // to the group check. With three approver rows, an order of 4 is rejected.
                    bool isIntParsable = Int32.TryParse(row.Cells[APPROVALS_ORDER_COLUMN].Value.ToString(), out parsedValue);

                    if (isIntParsable && parsedValue > this.dataGridViewSimpleApprovals.Rows.Count)
                    {
                        this.tabControlClearance.SelectedTab = tabPageApprovals;
                        this.ClearanceErrorProvider.SetError(this.groupBoxSelectedApprovers, Resources.ApprovalRuleMemberOrderValueExceedsApprovers);
                        args.CancelArgs.Cancel = true;
                    }
                    else if (((ObjectKey)row.Cells[APPROVALS_NAME_COLUMN].Tag).ClassType.Equals(typeof(Group)))
                    {
                        string nonAccessableReason = string.Empty;
                        int totalCount = 0;

                        // If the count fetch returns false, the required-approvals check for that
                        // row is skipped.
                        if (DataServiceLayerHelper.FetchCountOnly<GroupMember>("GroupID = ?", new object[] { (((ObjectKey)row.Cells[APPROVALS_NAME_COLUMN].Tag).Values)[0] }, ref nonAccessableReason, out totalCount))
                        {
                            if (isIntParsable = Int32.TryParse(row.Cells[APPROVALS_REQUIRED_COLUMN].Value.ToString(), out parsedValue))
                            {
                                // With five group members, 6 required is rejected as too many and
                                // 0 as too few, so the valid range is 1 to 5.
                                if (parsedValue > totalCount)
                                {
                                    this.tabControlClearance.SelectedTab = tabPageApprovals;
                                    this.ClearanceErrorProvider.SetError(this.groupBoxSelectedApprovers, Resources.ApprovalRuleMemberRequiredValueExceedsGroupApprovers);
                                    args.CancelArgs.Cancel = true;
                                }
                                else if (parsedValue < 1)
                                {
                                    this.tabControlClearance.SelectedTab = tabPageApprovals;
                                    this.ClearanceErrorProvider.SetError(this.groupBoxSelectedApprovers, Resources.ApprovalRuleMemberRequiredValueIsZeroGroupApprovers);
                                    args.CancelArgs.Cancel = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
