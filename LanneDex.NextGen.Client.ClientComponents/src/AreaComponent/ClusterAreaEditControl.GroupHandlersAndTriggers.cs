/*
 * Handles the cluster-area editor's personnel-group grid, its option checkboxes and its trigger
 * rules, keeping the shared _clusterArea object and the form's controls in step. When a grid cell
 * enters edit mode, EditingControlShowing attaches column-specific handlers to the grid's
 * SelectionControl. For the group column, the accept handler writes the chosen group key into the
 * row's link. For the passthrough column, the selection handler opens a configuration dialog. The
 * checkbox and combo handlers write straight into _clusterArea and enable or disable the controls
 * that depend on them. InitializeTriggers limits which properties triggers may watch, the
 * ValidateTriggers chain checks the resulting trigger items before saving, and AddEventHandlers
 * wires most of these handlers in one pass.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.Actions ;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.LogMessageFormats;



namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    /// <summary>
    /// Adds Cluster Area specific behaviour to the generic AreaEditControl
    /// </summary>
    public partial class ClusterAreaEditControl : AreaEditControl, ISupportedCommonTabs
    {
        /// <summary>
        /// This method called when user is modifying the editing item in grid view.
        /// </summary>
        private void dataGridViewPersonnelGroups_EditingControlShowing( object sender, DataGridViewEditingControlShowingEventArgs e )
        {
            // The cast assumes only the framework's own DataGridView raises this event; any other
            // sender throws an invalid cast here.
            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView filteredDataGridView = ( LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView )sender ;

            // Any earlier row error is cleared first, so a row that is now valid does not keep
            // showing a stale message.
            filteredDataGridView.CurrentRow.ErrorText = string.Empty ;

            // Every editable row must carry its group link in Tag; without it neither column
            // handler has anything to edit, so the row is flagged and editing setup stops.
            IAreaPersonnelGroupLink link = filteredDataGridView.CurrentRow.Tag as IAreaPersonnelGroupLink ;

            if ( link == null )
            {
                filteredDataGridView.CurrentRow.ErrorText = Resources.BadGridDataArea ;
                return ;
            }

            // Only the personnel-group and passthrough columns need a SelectionControl; cells in
            // other columns skip both blocks below and keep their default editing control.
            SelectionControl selectionControl = null ;

            //should only be true for the first and second columns
            if ( filteredDataGridView.CurrentCell.ColumnIndex == columnPersonnelGroup.Index || filteredDataGridView.CurrentCell.ColumnIndex == columnGroupPassthroughType.Index )
            {
                selectionControl = e.Control as SelectionControl ;

                if ( selectionControl == null )
                {
                    filteredDataGridView.CurrentRow.ErrorText = Resources.BadGridDataArea ;
                    return ;
                }
            }

            if ( filteredDataGridView.CurrentCell.ColumnIndex == columnPersonnelGroup.Index )
            {
                // The where clause is refreshed before the selector opens, so the group list
                // reflects the area's current settings.
                SetPersonnelGroupWhereClause() ;

                selectionControl.EnableGroupButton = false ;

                // The grid can hand back the same SelectionControl for either column, so the
                // passthrough handler is detached here. The accept handler is removed before it is
                // re-added so that at most one subscription exists, however often the cell is
                // entered.
                selectionControl.SelectionPressedHandler -= new SelectionControl.SelectionControlPressed( editControlPassthrough_SelectionPressedHandler ) ;

                selectionControl.AcceptHandler -= GroupSelection_AcceptHandler;

                selectionControl.AcceptHandler += GroupSelection_AcceptHandler;
            }

            if ( filteredDataGridView.CurrentCell.ColumnIndex == columnGroupPassthroughType.Index )
            {
                // The link is put on the control's Tag so the passthrough column's editor carries
                // the row it is editing.
                selectionControl.Tag = link;

                // A new row may have no passthrough text yet, and calling ToString on a null value
                // would throw.
                if ( filteredDataGridView.CurrentCell.Value != null )
                {
                    selectionControl.Text = filteredDataGridView.CurrentCell.Value.ToString();
                }

                // This mirrors the group column: the group accept handler is detached, and the
                // passthrough handler is removed and re-added, so pressing the button opens the
                // dialog exactly once.
                selectionControl.AcceptHandler -= GroupSelection_AcceptHandler;
                selectionControl.SelectionPressedHandler -=
                    editControlPassthrough_SelectionPressedHandler;
                selectionControl.SelectionPressedHandler +=
                    editControlPassthrough_SelectionPressedHandler;
            }
        }

        /// <summary>
        /// This is the select handler for the grid view selection.
        /// </summary>
        private bool editControlPassthrough_SelectionPressedHandler()
        {
            // Runs when the passthrough cell's selection button is pressed. It returns true only
            // when the dialog closes with OK, after writing the new display text and
            // timed-passthrough flag back into the grid.
            GroupPassThroughConfiguration groupTransactionDialog = new GroupPassThroughConfiguration() ;

            //Fetch the group from the dataGridView
            AreaPersonnelGroupLink link = dataGridViewPersonnelGroups.CurrentRow.Tag as AreaPersonnelGroupLink ;

            // Rows without a concrete AreaPersonnelGroupLink leave the cell unchanged and report
            // no selection.
            if ( link == null )
            {
                return false ;
            }
            
            //pass along the group and butt timer so that the edit area settings will be there.
            groupTransactionDialog.Link = link ;

            // The area-wide passthrough time is handed over so the dialog can show it next to the
            // group's own settings.
            groupTransactionDialog.AreaWideTime = timeSpanEditorAreaWide.Value ;

            //make the area more visible for editing.
            groupTransactionDialog.StartPosition = FormStartPosition.Manual ;
            
            
            groupTransactionDialog.Location = Cursor.Position;

            // The dialog is placed so its bottom-right corner sits at the cursor. For example,
            // with the cursor at (900, 700) and a 400 by 300 dialog, the top-left corner lands at
            // (500, 400).
            groupTransactionDialog.Location = new System.Drawing.Point(
                Cursor.Position.X - groupTransactionDialog.Width,
                Cursor.Position.Y - groupTransactionDialog.Height);
            
            //make dialog visible
            groupTransactionDialog.ShowDialog();

            // Save the selected status
            if ( groupTransactionDialog.DialogResult == DialogResult.OK )
            {
                // The cell shows a summary built from the link, so the dialog's edits appear in
                // the grid as soon as it closes.
                dataGridViewPersonnelGroups.CurrentCell.Value = GetPassthroughOptionDisplay( link ) ;

                // This relies on the column right after the passthrough-type column holding the
                // timed-passthrough flag; reordering the grid's columns would write the flag into
                // the wrong cell.
                dataGridViewPersonnelGroups[dataGridViewPersonnelGroups.CurrentCell.ColumnIndex + 1, dataGridViewPersonnelGroups.CurrentCell.RowIndex].Value = groupTransactionDialog.Link.EnableTimedPassThrough;
            }

            ( ( SelectionControl )dataGridViewPersonnelGroups.EditingControl ).SelectionPressedHandler -= new SelectionControl.SelectionControlPressed( editControlPassthrough_SelectionPressedHandler ) ;

            // The handler is detached and the editor hidden, so the next edit of this cell
            // re-attaches the handler through EditingControlShowing rather than stacking a second
            // one.
            dataGridViewPersonnelGroups.EditingControl.Visible = false ;

            return groupTransactionDialog.DialogResult == DialogResult.OK;
        }

        /// <summary>
        /// Runs when a personnel group is accepted in the group column's selector. It records the
        /// chosen key both on the cell and on the row's link, which is the object that gets saved.
        /// </summary>
        private void GroupSelection_AcceptHandler( object sender, EventArgs e )
        {
            dataGridViewPersonnelGroups.CurrentRow.ErrorText = string.Empty ;

            // Without a row link there is nowhere to store the key, so the row is flagged instead.
            if ( dataGridViewPersonnelGroups.CurrentRow.Tag == null )
            {
                dataGridViewPersonnelGroups.CurrentRow.ErrorText = Resources.BadGridDataArea;
                return ;
            }

            SelectionControl selectionControl = sender as SelectionControl ;

            if ( selectionControl == null )
            {   
                dataGridViewPersonnelGroups.CurrentRow.ErrorText = Resources.BadGridDataArea;
                return ;
            }

            //grab the population value.
            var key = ( ObjectKey )selectionControl.Value;

            // The key is kept on the cell's Tag alongside the link, so the grid holds the
            // selection too.
            dataGridViewPersonnelGroups.CurrentCell.Tag = key ;

            ((AreaPersonnelGroupLink)dataGridViewPersonnelGroups.CurrentRow.Tag).PersonnelGroupObjectKey = key ;
        }

        /// <summary>
        /// The remove button is enabled only while at least one grid row is selected, so it can
        /// never act on an empty selection.
        /// </summary>
        private void dataGridViewPersonnelGroups_SelectionChanged( object sender, EventArgs e )
        {
            if ( dataGridViewPersonnelGroups.SelectedRows.Count > 0 )
            {
                toolStripButtonOccupancyGroupRemove.Enabled = true ;
            }
            else
            {
                toolStripButtonOccupancyGroupRemove.Enabled = false ;
            }
        }

        /// <summary>
        /// A mustering area cannot also be a carpool or supervised area, so both of those
        /// checkboxes are locked while this box is checked and unlocked again when it is cleared.
        /// </summary>
        private void checkBoxMusteringArea_CheckedChanged( object sender, EventArgs e )
        {
            if ( checkBoxMusteringArea.Checked )
            {
                _clusterArea.IsMusteringArea = true ;

                // make demuster area visible
                if ( !_clusterArea.Template )
                {
                    // For a non-template area the demuster-area selector opens for input along
                    // with its label.
                    selectionControlDemusterArea.Enabled = true ;

                    labelDemusterToArea.Enabled = true ;
                }
                else
                {
                    // Template area
                    selectionControlDemusterArea.Enabled = false ;
                    // For a template area the label is enabled but the selector stays disabled, so
                    // no demuster area can be picked.
                    labelDemusterToArea.Enabled = true ;
                }

                checkBoxCarpoolArea.Enabled = false ;
                checkBoxSupervised.Enabled = false ;
            }
            else
            {
                _clusterArea.IsMusteringArea = false ;

                // Clearing mustering also nulls the stored demuster area, so an area that is not
                // mustering never saves a leftover target.
                _clusterArea.SetNull( "DemusterAreaID" ) ;

                // clear for display only. Removing the control DataBinding causes bad binding referenc exceptions, but this will not be saved unless a new one is selected.
                selectionControlDemusterArea.Text = string.Empty ;

                selectionControlDemusterArea.Enabled = false ;

                checkBoxCarpoolArea.Enabled = true ;
                checkBoxSupervised.Enabled = true ;
            }
        }

        /// <summary>
        /// Turning the dynamic area manager on forces counting-only minimum occupancy with a
        /// minimum of 1, soft escort and no escort-required flag. It then locks those controls and
        /// the area-type combo, so the user cannot change them while it is on.
        /// </summary>
        private void checkBoxEnableDynamicAreaManager_CheckedChanged( object sender, EventArgs e )
        {
            if ( checkBoxEnableDynamicAreaManager.Checked )
            {
                // The limit of minimum occupancy should be 1 when Dynamic Area Manager is enabled.
                _clusterArea.MinimumOccupancyRestriction = MinimumOccupancyType.CountingOnly ;
                // Index 1 has to match MinimumOccupancyType.CountingOnly in the combo's item order, or
                // the display and the stored restriction disagree.
                comboBoxMinimumOccupancyType.SelectedIndex = 1;
                // The model and the numeric control are both set to 1, so the stored value and
                // what is shown agree without waiting for binding to push the change.
                _clusterArea.MinimumOccupancy = 1 ;
                numericUpDownMinimum.Value = 1 ;
                // The "none" text box is hidden and the numeric box shown, because a counting-only
                // restriction needs a visible limit.
                textBoxMinNone.Visible = false ;
                numericUpDownMinimum.Visible = true ;

                // Dynamic Area Manager dose not support minimum occupancy restriction and the enforcement.
                comboBoxMinimumOccupancyType.Enabled = false ;
                numericUpDownMinimum.Enabled = false ;
                comboBoxAreaType.Enabled = false;

                // As with the minimum-occupancy combo, index 1 has to line up with SoftEscort in
                // the escort combo's item order, and the model is set directly as well.
                comboBoxEscortEnforcement.SelectedIndex = 1 ;
                _clusterArea.EscortEnforcementOption = EscortEnforcementType.SoftEscort ;
                checkBoxEscortRequired.Checked = false ;
                _clusterArea.EscortPresentRequired = false ;
                comboBoxEscortEnforcement.Enabled = false ;
                checkBoxEscortRequired.Enabled = false ;
            }
            else
            {
                // Turning the manager off re-enables the occupancy and escort controls but leaves
                // their values as the manager set them.
                comboBoxMinimumOccupancyType.Enabled = true ;
                numericUpDownMinimum.Enabled = true ;
                comboBoxEscortEnforcement.Enabled = true ;
                checkBoxEscortRequired.Enabled = true ;
            }
        }

        /// <summary>
        /// Event handler for selection change on selectionControlDemusterArea
        /// </summary>
        private void selectionControlDemusterArea_AcceptHandler( object sender, EventArgs e )
        {
            // Any earlier error on the selector is cleared before the new value is applied.
            selectionControlDemusterArea.FormErrorProvider.SetError( selectionControlDemusterArea, string.Empty ) ;

            // The first value of the selected key is read as an area ID. Zero means no area was
            // picked, so the stored demuster area is set to null rather than to an ID of 0.
            if ( ( int )( ( ObjectKey )selectionControlDemusterArea.Value ).Values[0] != 0 )
            {
                _clusterArea.DemusterAreaID = ( int )( ( ObjectKey )selectionControlDemusterArea.Value ).Values[0] ;
            }
            else
            {
                _clusterArea.SetNull( "DemusterAreaID" ) ;
            }
        }

        /// <summary>
        /// Template areas cannot choose a cluster or a demuster area, and the access toolbar state
        /// is recomputed for a template.
        /// </summary>
        private void DoTemplateSetup()
        {
            selectionControlCluster.Enabled = false;

            SetAccessToolstripButtonsEnabledState() ;

            selectionControlDemusterArea.Enabled = false;
        }

        /// <summary>
        /// Avoid area level assignment when cluster is empty
        /// </summary>
        protected override void SetAccessToolstripButtonsEnabledState()
        {
            // The base class sets the buttons first; this override then adjusts them only in the
            // two cases below and otherwise leaves the base state as it is.
            base.SetAccessToolstripButtonsEnabledState() ;

            // An area that is not cross-cluster and has no cluster, meaning a null value or a key
            // whose first value is 0, gets no access-in assignments. Its add and remove buttons
            // are disabled and the access controls are dropped from tab order.
            if ( ( !_clusterArea.IsCrossClusterArea ) && ( selectionControlCluster.Value == null || ( int )( ( ObjectKey )selectionControlCluster.Value ).Values[0] == 0 ) )
            {
                toolStripButtonInAccessAdd.Enabled = false;
                toolStripButtonAccessRemove.Enabled = false;
                toolStripAccess.TabStop = false;
                groupBoxAccessIn.TabStop = false;
                dataGridViewAccessIn.TabStop = false;
            }
            else if ( _clusterArea.IsCrossClusterArea )
            {
                // A cross-cluster area may always add access-in entries, but the remove button
                // stays disabled here whatever the grid holds.
                toolStripButtonInAccessAdd.Enabled = true;
                toolStripButtonAccessRemove.Enabled = false;
                toolStripAccess.TabStop = true;
                groupBoxAccessIn.TabStop = true;
                dataGridViewAccessIn.TabStop = true;
            }
        }

        private void SetApbOptions()
        {
                // The selected combo item carries the enum value, so the APB level is read from it
                // rather than from the selected index.
                var type = ( ApEnforcementLevel )( ( EnumerationItemAttribute )comboBoxAPBType.SelectedItem ).EnumValue ;
                if ( type != ApEnforcementLevel.TimedAntipassback )
                {
                    // Outside timed antipassback the two timed-only options have no meaning, so
                    // they are disabled, unchecked, and cleared in the model so a stale true is
                    // not saved.
                    checkBoxEnforceTimedOnly.Enabled = false;
                    checkBoxEnforceTimedOnly.Checked = false;
                    _clusterArea.EnforceTimedAPBOnly = false ;

                    checkBoxExitClearsTimer.Enabled = false;
                    checkBoxExitClearsTimer.Checked = false;
                    _clusterArea.ValidExitClearsTimedAPB = false;
                }
                else
                {
                    // Under timed antipassback the checkboxes are re-enabled and reloaded from the
                    // model, restoring whatever the area already held.
                    checkBoxEnforceTimedOnly.Enabled = true;
                    checkBoxEnforceTimedOnly.Checked = _clusterArea.EnforceTimedAPBOnly;
                    checkBoxExitClearsTimer.Enabled = true;
                    checkBoxExitClearsTimer.Checked = _clusterArea.ValidExitClearsTimedAPB;
                }
        }

        private void InitializeTriggers()
        {
            // This clause is passed with the ActivateEvent constraint so that only non-template
            // objects are offered.
            string whereClause = @"Template = 0";

            _triggers.AddActionConstraint(typeof ( ActivateEvent ), true, whereClause, null, true) ;

            _triggerPropertyList = new List<string>() ;
            

            // A cross-cluster area exposes only ViolationStatus to triggers. Other areas also
            // expose the occupancy, group-occupancy and audited-user-count properties, and these
            // are the same names the ValidateTriggers chain checks.
            if (_clusterArea.IsCrossClusterArea)
            {
                _triggerPropertyList.Add("ViolationStatus");

            }
            else
            {
                _triggerPropertyList.Add("ViolationStatus");

                _triggerPropertyList.Add("MaxOccupancyViolationStatus");

                _triggerPropertyList.Add("MinOccupancyViolationStatus");

                _triggerPropertyList.Add("GroupMaxOccuViolationStatus");

                _triggerPropertyList.Add("GroupMinOccuViolationStatus");

                _triggerPropertyList.Add("AudittedUserCountStatus");

            }

            // The property list is assigned before the change handlers are attached, so the
            // trigger control already knows which properties are valid when the first event
            // arrives.
            _triggers.ValidProperties = _triggerPropertyList ;

            _triggers.SelectedPropertyValueChanging += new ActionControl.SelectedPropertyValueChangingHandler( triggers_SelectedPropertyValueChanging );

            _triggers.SelectedActionChanged += new ActionControl.SelectedActionChangedHandler( triggers_SelectedActionChanged );

            _triggers.SelectedScheduleChanging += new ActionControl.SelectedScheduleChangingHandler( triggers_SelectedScheduleChanging );

            _triggers.SelectedActionChanging += new ActionControl.SelectedActionChangingHandler( triggers_SelectedActionChanging );
            
            

        }

        private void SetClusterSelectionControlEnabledState()
        {
            if ( dataGridViewAccessIn.RowCount > 0 || dataGridViewAccessOut.RowCount > 0 )
            {
                selectionControlCluster.Enabled = false ;
                comboBoxAreaType.Enabled = false ;
            }
            else
            {
                selectionControlCluster.Enabled = true ;
                comboBoxAreaType.Enabled = true ;
                selectionControlCluster.WhereClause = "PartitionID=? AND Template = 0";
                selectionControlCluster.SetCollectionArgs( new object[]
                                                            {
                                                                ( _clusterArea ).PartitionID
                                                            } ) ;
            }
        }

        /// <summary>
        /// Each of the three occupancy and escort combos is unbound, emptied and rebound to
        /// AreaBindingSource. The true argument turns formatting on, so the enum property shows
        /// through the combo's Text.
        /// </summary>
        private void SetSaveAndNewProperties( IClusterArea newArea )
        {
            comboBoxMaximumOccupancyType.DataBindings.Clear() ;
            comboBoxMaximumOccupancyType.Items.Clear() ;
            comboBoxMaximumOccupancyType.DataBindings.Add( new Binding( "Text", AreaBindingSource, nameof ( ClusterArea.MaximumOccupancyRestriction ), true ) ) ;
            comboBoxMinimumOccupancyType.DataBindings.Clear() ;
            comboBoxMinimumOccupancyType.Items.Clear() ;
            comboBoxMinimumOccupancyType.DataBindings.Add( new Binding( "Text", AreaBindingSource, nameof ( ClusterArea.MinimumOccupancyRestriction ), true ) ) ;
            comboBoxEscortEnforcement.DataBindings.Clear() ;
            comboBoxEscortEnforcement.Items.Clear() ;
            comboBoxEscortEnforcement.DataBindings.Add( new Binding( "Text", AreaBindingSource, nameof ( ClusterArea.EscortEnforcementOption ), true ) ) ;
        }

        /// <summary>
        /// These two editors get their tooltips from resources here, because no binding supplies
        /// them.
        /// </summary>
        private void AddUnboundToolTips()
        {
            AreaToolTip.SetToolTip(timeSpanEditorAPB, Resources.ClusterAreaAPBInterval);
            AreaToolTip.SetToolTip(timeSpanEditorAreaWide, Resources.PassthroughTimeTooltip );
        }

        /// <summary>
        /// Runs each check in turn and stops at the first failure, so at most one trigger error is
        /// shown per save attempt. The pairs checked are the area violation states, the maximum and
        /// minimum occupancy states for the area and for groups, and audited-user-count values "0"
        /// and "1".
        /// </summary>
        private bool ValidateTriggers()
        {

            if ( !ValidateSinglePanelEvent( "ViolationStatus", ( Convert.ToInt32( AreaViolationStatus.EnterNotPermitted ) ).ToString() ) )
            {
                return false ;
            }

            if ( !ValidateSinglePanelEvent( "ViolationStatus", ( Convert.ToInt32( AreaViolationStatus.ExitNotPermitted ) ).ToString() ) )
            {
                return false ;
            }

            if ( !ValidateSinglePanelEvent( "ViolationStatus", ( Convert.ToInt32( AreaViolationStatus.AreaLockoutViolation ) ).ToString() ) )
            {
                return false ;
            }

            if ( !ValidateSinglePanelEvent( "ViolationStatus", ( Convert.ToInt32( AreaViolationStatus.CardholderUnlocked ) ).ToString() ) )
            {
                return false ;
            }

            if ( !ValidateSinglePanelEvent( "ViolationStatus", ( Convert.ToInt32( AreaViolationStatus.CardholderLocked ) ).ToString() ) )
            {
                return false ;
            }

            if ( !ValidateSinglePanelEvent( "MaxOccupancyViolationStatus", ( Convert.ToInt32( MaximumOccupancyViolationState.MaximumReached ) ).ToString() ) )
            {
                return false ;
            }

            if ( !ValidateSinglePanelEvent( "MinOccupancyViolationStatus", ( Convert.ToInt32( MinimumOccupancyViolationState.MinimumReached ) ).ToString() ) )
            {
                return false ;
            }

            if ( !ValidateSinglePanelEvent( "GroupMaxOccuViolationStatus", ( Convert.ToInt32( MaximumOccupancyViolationState.MaximumReached ) ).ToString() ) )
            {
                return false ;
            }

            if ( !ValidateSinglePanelEvent( "GroupMinOccuViolationStatus", ( Convert.ToInt32( MinimumOccupancyViolationState.MinimumReached ) ).ToString() ) )
            {
                return false ;
            }

            // The audited-user-count property uses the literal values "0" and "1"; any other value
            // is rejected by ValidateOccupancyTriggers.
            if ( !ValidateSinglePanelEvent( "AudittedUserCountStatus", "0" ) )
            {
                return false ;
            }

            if ( !ValidateSinglePanelEvent( "AudittedUserCountStatus", "1" ) )
            {
                return false ;
            }

            if ( !ValidateOccupancyTriggers() )
            {
                return false ;
            }

            if ( !ValidateTriggerSchedules() )
            {
                return false ;
            }

            return true;
        }

        /// <summary>
        /// Skips items that are not action items or are marked for deletion. It rejects the first
        /// live AudittedUserCountStatus trigger whose value is neither "0" nor "1" and marks it in
        /// the trigger grid.
        /// </summary>
        private bool ValidateOccupancyTriggers()
        {
            foreach ( var item in _clusterArea.Container )
            {
                var actionItem = item as IActionItem ;

                if ( actionItem == null || actionItem.MarkForDeletion )
                {
                    continue;
                }

                if ( actionItem.PropertyName == "AudittedUserCountStatus" && !actionItem.PropertyValue.Equals( "0" ) && !actionItem.PropertyValue.Equals( "1" ) )
                {
                    _triggers.SetErrorInGrid( actionItem, Resources.MustBe0or1 ) ;
                    return false ;
                }
            }

            return true;
        }

        /// <summary>
        /// Allows at most one live ActivateEvent trigger aimed at a panel event for a given
        /// property and value. For example, two such triggers on ViolationStatus with the same
        /// value pass the first match, and the second is marked with the SinglePanelEvent error.
        /// </summary>
        private bool ValidateSinglePanelEvent(string propertyName, string propertyValue)
        {
            bool found = false;

            foreach ( var item in _clusterArea.Container )
            {
                var actionItem = item as IActionItem ;

                if ( actionItem == null || actionItem.MarkForDeletion )
                {
                    continue ;
                }

                // All four conditions must hold. Property and value are compared as exact strings,
                // and the action type is compared by its full type name.
                if ( ( actionItem.PropertyName == propertyName ) 
                    && ( actionItem.PropertyValue == propertyValue ) 
                    && actionItem.ActionType.Equals( "LanneDex.CrossFire.Common.Actions.ActivateEvent" ) 
                    && TriggerUtilities.IsTargetPanelEvent(( LanneDex.CrossFire.Common.Objects.ActionItem )actionItem ))
                {
                    if ( found )
                    {
                        _triggers.SetErrorInGrid( actionItem, Resources.SinglePanelEvent ) ;
                        return false ;
                    }

                    found = true ;
                }
            }

            return true;
        }

        /// <summary>
        /// Every live trigger aimed at a panel event must use ScheduleID 2; the first one that does
        /// not is marked with the ScheduleAlways error and saving stops.
        /// </summary>
        private bool ValidateTriggerSchedules()
        {
            foreach ( var item in _clusterArea.Container )
            {

                var actionItem = item as IActionItem;

                if ( actionItem == null || actionItem.MarkForDeletion )
                {
                    continue ;
                }

                if ( TriggerUtilities.IsTargetPanelEvent(( LanneDex.CrossFire.Common.Objects.ActionItem )actionItem )
                     && ( actionItem.ScheduleID != 2 ) )
                {
                    _triggers.SetErrorInGrid( actionItem, Resources.ScheduleAlways ) ;
                    return false ;
                }
            }

            return true;
        }


        /// <summary>
        /// The lockout time must be a fully entered mask and must not exceed five days. For
        /// example, 5.00:00:00 is accepted and stored in LockoutTimeInterval, while 5.00:00:01 is
        /// rejected with the maximum warning and leaves the stored interval unchanged.
        /// </summary>
        private bool ValidateAreaLockoutTimeDuration()
        {
            if ( !timeSpanAreaLockoutTime.MaskCompleted )
            {
                timeSpanAreaLockoutTime.FormErrorProvider.SetError( timeSpanAreaLockoutTime, Resources.InvalidEntry ) ;
                return false ;
            }

            TimeSpan seventDays = new TimeSpan(5,0,0,0);
            if (timeSpanAreaLockoutTime.Value > seventDays)
            {
                timeSpanAreaLockoutTime.FormErrorProvider.SetError( timeSpanAreaLockoutTime, Resources.AREA_LOCKOUT_MAX_WARNING ) ;
                return false ;
            }
            _clusterArea.LockoutTimeInterval = timeSpanAreaLockoutTime.Value ;
            return true ;
        }

        //fix occ limits or set to none when not applicable
        private void SetMaxMinLimitsDisplay()
        {
            // With no maximum restriction the limit is stored as 0 and replaced on screen by the
            // "none" text box.
            if (_clusterArea.MaximumOccupancyRestriction == MaximumOccupancyType.NoRestriction)
            {
                _clusterArea.MaximumOccupancy = 0;
                textBoxMaxNone.Visible = true;
                numericUpDownMaximum.Visible = false;
            }
            else
            {
                // avoid range violation
                if (_clusterArea.MaximumOccupancy == 0)
                {
                    // A restriction with a stored limit of 0 would fall below the numeric
                    // control's range, so it is raised to 1 in both the model and the control. For
                    // example, switching from none to a maximum while the value is still 0 gives a
                    // limit of 1.
                    _clusterArea.MaximumOccupancy = 1; //can't be 0 if limit is on
                    numericUpDownMaximum.Value = 1;
                }
                textBoxMaxNone.Visible = false;
                numericUpDownMaximum.Visible = true;
            }

            // The minimum limit follows the same rules: 0 with the "none" box when unrestricted,
            // and at least 1 when a restriction is set.
            if (_clusterArea.MinimumOccupancyRestriction == MinimumOccupancyType.NoRestriction)
            {
                _clusterArea.MinimumOccupancy = 0;
                textBoxMinNone.Visible = true;
                numericUpDownMinimum.Visible = false;
            }
            else
            {
                // avoid range violation
                if (_clusterArea.MinimumOccupancy == 0)
                {
                    _clusterArea.MinimumOccupancy = 1; //can't be 0 if limit is on
                    numericUpDownMinimum.Value = 1;
                }

                textBoxMinNone.Visible = false;
                numericUpDownMinimum.Visible = true;
            }
        }

        /// <summary>
        /// Each line only adds a subscription and none is removed first, so this must run once per
        /// control instance. A second call would make every one of these handlers run twice.
        /// </summary>
        private void AddEventHandlers()
        {
            /* add event handlers after save to avoid event storm cascading through object model */
            toolStripButtonInAccessAdd.Click += toolStripButtonAccessAdd_Click;
            toolStripButtonAccessRemove.Click += toolStripButtonAccessRemove_Click;
            selectionControlCluster.AcceptHandler += selectionControlCluster_AcceptHandler;
            comboBoxAPBType.SelectedIndexChanged += comboBoxAPBType_SelectedIndexChanged;
            comboBoxMaximumOccupancyType.SelectionChangeCommitted += comboBoxMaximumOccupancyType_SelectionChangeCommitted;
            comboBoxMinimumOccupancyType.SelectionChangeCommitted += comboBoxMinimumOccupancyType_SelectionChangeCommitted;
            numericUpDownMaximum.ValueChanged += numericUpDownMaximum_ValueChanged;
            numericUpDownMinimum.ValueChanged += numericUpDownMinimum_ValueChanged;
            toolStripButtonOccupancyGroupAdd.Click += toolStripButtonOccupancyGroupAdd_Click;
            toolStripButtonOccupancyGroupRemove.Click += toolStripButtonOccupancyGroupRemove_Click;

            //add event handler for modify the editing item in grid view.
            dataGridViewPersonnelGroups.EditingControlShowing += this.dataGridViewPersonnelGroups_EditingControlShowing;
            dataGridViewPersonnelGroups.SelectionChanged += dataGridViewPersonnelGroups_SelectionChanged;
            checkBoxMusteringArea.CheckedChanged += checkBoxMusteringArea_CheckedChanged;
            selectionControlDemusterArea.AcceptHandler += selectionControlDemusterArea_AcceptHandler;
            selectionControlLockout.AcceptHandler += selectionControlLockout_AcceptHandler;
            checkBoxCarpoolArea.CheckedChanged += checkBoxCarpoolArea_CheckedChanged;
            timeSpanEditorAreaWide.Validated += timeSpanEditorAreaWide_Validated ;
            checkBoxEnableDynamicAreaManager.CheckedChanged += checkBoxEnableDynamicAreaManager_CheckedChanged;
            checkBoxSupervised.CheckedChanged += checkBoxSupervised_CheckedChanged;
        }



    }
}
