namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    /// Control for a cluster area
    /// </summary>
    public partial class ClusterAreaEditControl : AreaEditControl, ISupportedCommonTabs
    {
        /// <summary>
        /// Enables or disables the muster, dynamic area manager and carpool settings based on the supervised checkbox.
        /// </summary>
        private void checkBoxSupervised_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxSupervised.FormErrorProvider.Clear();
            if (checkBoxSupervised.Checked == true)
            {
                // A supervised area locks the muster, dynamic area manager and carpool settings
                // without changing their values.
                groupBoxMuster.Enabled = false;
                checkBoxEnableDynamicAreaManager.Enabled = false;
                checkBoxCarpoolArea.Enabled = false;
            }
            else
            {
                groupBoxMuster.Enabled = true;
                checkBoxEnableDynamicAreaManager.Enabled = true;
                checkBoxCarpoolArea.Enabled = true;

            }
        }

        /// <summary>
        /// Disables the Area Type when an AreaWide Timeout is entered
        /// </summary>
        private void timeSpanEditorAreaWide_Validated(object sender, EventArgs e)
        {
            // A non-zero timeout locks the area type. Setting the timeout back to zero does not
            // re-enable it here.
            if (timeSpanEditorAreaWide.Value != TimeSpan.Zero)
            {
                this.comboBoxAreaType.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the tool tips for the specialty fields on the form.
        /// </summary>
        private void SetToolTips()
        {
            AreaToolTip.SetToolTip(comboBoxMaximumOccupancyType, Properties.Resources.MaximumOccupancyRestrictionToolTipText);
            AreaToolTip.SetToolTip(comboBoxMinimumOccupancyType, Properties.Resources.MinimumOccupancyRestrictionToolTipText);
            AreaToolTip.SetToolTip(comboBoxEscortEnforcement, Properties.Resources.EscortEnforcementToolTipText);
        }

        /// <summary>
        /// Adds the group link to grid.
        /// </summary>
        /// <param name="link">The link to add to the grid.</param>
        private void AddGroupLinkToGrid(AreaPersonnelGroupLink link)
        {
            this.toolStripOccupancyGroups.Focus();
            int newRowIndex = this.dataGridViewPersonnelGroups.Rows.Add();
            DataGridViewRow newRow = this.dataGridViewPersonnelGroups.Rows[newRowIndex];
            SetGroupRowEntries(link, newRow);
            SetPersonnelGroupCheckBoxesEnabled();
        }

        /// <summary>
        /// Method to set a grid row entries for a given area personnel group link and row.
        /// </summary>
        /// <param name="link">The area personnel group link to add to the grid.</param>
        /// <param name="newRow">The new grid row to add the data.</param>
        private void SetGroupRowEntries(IAreaPersonnelGroupLink link, DataGridViewRow newRow)
        {
            // Add error text
            newRow.ErrorText = string.Empty;

            // Column1
            DataGridViewSelectionCell selectionCell = null;
            newRow.Tag = link;
            // The first identifier value is read as an int, so the key's Values must be an
            // object[] holding a boxed int. Only positive IDs fill the picker cell. Otherwise the
            // cell's Tag stays null, and ValidateOccupancyGrid later reports that row as having no
            // personnel group.
            if (link.PersonnelGroupObjectKey != null && (int)link.PersonnelGroupObjectKey.Values[0] > 0)
            {
                selectionCell = newRow.Cells["columnPersonnelGroup"] as DataGridViewSelectionCell;
                selectionCell.Value = link.PersonnelGroupObjectKey;
                selectionCell.Tag = link.PersonnelGroupObjectKey;
            }
            // Column 2
            DataGridViewTextBoxCell textCell = newRow.Cells["columnGroupMaximumOccupancy"] as DataGridViewTextBoxCell;
            // A value of 0 or less is shown as empty. The value 0 cannot be typed back in, because
            // ValidateGridRowMaxMin rejects it.
            if (link.MaximumOccupancy <= 0)
            {
                textCell.Value = string.Empty;
            }
            else
            {
                textCell.Value = link.MaximumOccupancy.ToString();
            }

            // Column 3
            textCell = newRow.Cells["columnGroupMinimumOccupancy"] as DataGridViewTextBoxCell;
            if (link.MinimumOccupancy <= 0)
            {
                textCell.Value = string.Empty;
            }
            else
            {
                textCell.Value = link.MinimumOccupancy.ToString();
            }

            // Column 4
            newRow.Cells["columnGroupPassthroughType"].Value = GetPassthroughOptionDisplay(link);

            //column5
            newRow.Cells["Timed"].Value = link.EnableTimedPassThrough;            
        }

        /// <summary>
        /// Gets the passthrough option display.
        /// </summary>
        /// <param name="link">The link.</param>
        /// <returns>The passthrough option to display.</returns>
        private string GetPassthroughOptionDisplay(IAreaPersonnelGroupLink link)
        {
            //manage Timed value for grid
            if (link.PassthroughOption == PassthroughType.Interval)
            {
                // An interval passthrough shows the link's own interval text instead of a
                // translated option name.
                return link.PassthroughIntervalDisplay;
            }
            // The resource id is "PassthroughType_" plus the enum member name, looked up among the
            // resources of ClusterArea.
            string stringToTranslate = typeof(PassthroughType).Name + "_" + link.PassthroughOption.ToString();
            return CoreUtilities.GetTranslatedStringFromResourceId(typeof(ClusterArea), stringToTranslate);            
        }

        /// <summary>
        /// Sets the personnel group where clause.
        /// </summary>
        private void SetPersonnelGroupWhereClause()
        {
            // The filter excludes groups already chosen in other rows, so one group cannot be
            // linked twice. The current row is skipped so its own selection stays pickable.
            // Example: other rows hold groups 5 and 9, giving "GroupType = '<Personnel full name>'
            // AND ObjectID <> 5 AND ObjectID <> 9".
            StringBuilder sb = new StringBuilder("GroupType = '" + typeof(Personnel).FullName + "'");

            foreach (DataGridViewRow row in this.dataGridViewPersonnelGroups.Rows)
            {
                if (row != this.dataGridViewPersonnelGroups.CurrentRow)
                {
                    ObjectKey key = row.Cells[columnPersonnelGroup.Index].Tag as ObjectKey;
                    if (key != null)
                    {
                        sb.AppendFormat(CultureInfo.CurrentCulture, " AND ObjectID <> {0}", (int)key.Values[0]);
                    }
                }
            }

            this.columnPersonnelGroup.WhereClause = sb.ToString();
            // The IDs are written into the clause text itself, so no positional arguments are
            // needed.
            this.columnPersonnelGroup.WhereArgs = new object[] { };
        }

        /// <summary>
        /// Validates the occupancy controls
        /// </summary>
        /// <returns>True if validation passes</returns>
        private bool ValidateOccupancy()
        {
            bool retVal = true;
            // An area maximum of 0 means no maximum, so the min/max comparison applies only when a
            // maximum is set.
            if (_clusterArea.MaximumOccupancy != 0)
            {
                // Check the min/max values
                if (_clusterArea.MaximumOccupancy < _clusterArea.MinimumOccupancy)
                {
                    numericUpDownMaximum.FormErrorProvider.SetError(numericUpDownMaximum, Properties.Resources.OccupancyMaxMinLimits);
                    retVal = false;
                }
            }

            // Check the occupancy grid values
            bool gridOk = ValidateOccupancyGrid();

            // The grid check has already run into gridOk, so its row errors are shown even when
            // the area-level check failed.
            return retVal && gridOk;
        }

        /// <summary>
        /// Validates the occupancy grid.
        /// </summary>
        /// <returns>True if validation of all grid rows passes.</returns>
        private bool ValidateOccupancyGrid()
        {
            bool retVal = true;

            foreach (DataGridViewRow row in this.dataGridViewPersonnelGroups.Rows)
            {
                IAreaPersonnelGroupLink link = row.Tag as IAreaPersonnelGroupLink;
                if (link == null)
                {
                    row.ErrorText = Properties.Resources.BadGridDataArea;
                    retVal = false;
                }
                else
                {
                    ObjectKey personnelGroupKey = (ObjectKey)row.Cells[columnPersonnelGroup.Index].Tag;
                    if (personnelGroupKey == null)
                    {
                        row.ErrorText = Properties.Resources.OccupancyNoPersonnelGroup;
                        retVal = false;
                    }
                    else
                    {
                        // The chosen group is written to the link before the max/min check, so the
                        // link is updated even when the row then fails.
                        link.PersonnelGroupObjectKey = personnelGroupKey;
                        // Every row is still visited after a failure, so each bad row gets its own
                        // ErrorText. Once any row fails, the result stays false.
                        retVal &= ValidateGridRowMaxMin(row, link);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Validates the values of the specified row's max/min properties and displays any usefull errors
        /// </summary>
        /// <param name="row">The row to check</param>
        /// <param name="link">The link associated with the row.</param>
        /// <returns>True if validation passes.</returns>
        private bool ValidateGridRowMaxMin(DataGridViewRow row, IAreaPersonnelGroupLink link)
        {
            // Controls could be null, set replacements values.
            if (row.Cells[columnGroupMaximumOccupancy.Index].Value == null)
            {
                // A null cell becomes an empty string, so it reads as "no limit" and the later
                // ToString calls have a value to work on.
                row.Cells[columnGroupMaximumOccupancy.Index].Value = string.Empty;
            }

            if (row.Cells[columnGroupMinimumOccupancy.Index].Value == null)
            {
                row.Cells[columnGroupMinimumOccupancy.Index].Value = string.Empty;
            }

            // A cell holding a non-string value is rejected before any parsing.
            if (row.Cells[columnGroupMaximumOccupancy.Index].Value.GetType() != typeof(string) ||
                row.Cells[columnGroupMinimumOccupancy.Index].Value.GetType() != typeof(string))
            {
                row.ErrorText = Properties.Resources.OccupancyRange;
                return false;
            }

            string maxOccupancy = row.Cells[columnGroupMaximumOccupancy.Index].Value.ToString().Trim();
            string minOccupancy = row.Cells[columnGroupMinimumOccupancy.Index].Value.ToString().Trim();

            // Default max min occupancies zero; zero is reserved in UI as a marker for unchanged values.
            if (maxOccupancy.Equals("0") || minOccupancy.Equals("0"))
            {
                row.ErrorText = Properties.Resources.OccupancyRange;
                return false;
            }

            try
            {
                // An empty cell maps back to 0, the link's "no limit" value, which
                // SetGroupRowEntries shows as empty again. Text that is not a number, or is beyond
                // the int range, throws here and is reported below. If only the minimum fails to
                // parse, the maximum has already been written to the link.
                link.MaximumOccupancy = string.IsNullOrEmpty(maxOccupancy) ? 0 : int.Parse(maxOccupancy);
                link.MinimumOccupancy = string.IsNullOrEmpty(minOccupancy) ? 0 : int.Parse(minOccupancy);
            }
            catch (Exception)
            {
                row.ErrorText = Properties.Resources.OccupancyRange;
                return false;
            }

            // Text such as "-3" parses without error and is only rejected here.
            if (link.MaximumOccupancy < 0 || link.MinimumOccupancy < 0)
            {
                row.ErrorText = Properties.Resources.OccupancyRange;
                return false;
            }

            // A maximum of 0 means no maximum, so any minimum passes. Max 5 with min 8 fails,
            // while an empty max with min 8 passes.
            if (link.MaximumOccupancy != 0 && link.MaximumOccupancy < link.MinimumOccupancy)
            {
                row.ErrorText = Properties.Resources.OccupancyMaxMinLimits;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the group links into the grid.
        /// </summary>
        private void LoadPersonnelGroups()
        {
            // The grid is cleared first so that reloading does not duplicate rows.
            this.dataGridViewPersonnelGroups.Rows.Clear();
            foreach (IDataServiceObject entry in _clusterArea.Container)
            {
                AreaPersonnelGroupLink link = entry as AreaPersonnelGroupLink;
                // Only links with a nonzero group ID are loaded. Other entries in the container
                // are skipped.
                if (link != null &&
                    link.PersonnelGroupObjectKey != null && (int)link.PersonnelGroupObjectKey.Values[0] != 0)
                {
                    AddGroupLinkToGrid(link);
                }
            }

            // This is called again so the checkboxes are correct when no row was added at all.
            SetPersonnelGroupCheckBoxesEnabled();
            if (this.dataGridViewPersonnelGroups.Rows.Count == 0)
            {
                // With no rows there is nothing to remove.
                this.toolStripButtonOccupancyGroupRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Sets checkbox enabled properties
        /// </summary>
        private void SetPersonnelGroupCheckBoxesEnabled()
        {
            // With no groups on a non-template area, the limit and count options are unchecked on
            // the area object itself, not only on screen. Enabling them later does not restore the
            // earlier checked values.
            if (this.dataGridViewPersonnelGroups.Rows.Count == 0 && !_clusterArea.Template)
            {
                this.checkBoxLimitAccess.Checked = false;
                this.checkBoxLimitAccess.Enabled = false;
                _clusterArea.PersonnelGroupAccessLimited = false;
                this.checkBoxCountAccess.Checked = false;
                this.checkBoxCountAccess.Enabled = false;
                _clusterArea.PersonnelGroupCountAccess = false;
            }
            else
            {
                this.checkBoxCountAccess.Enabled = true;
                this.checkBoxLimitAccess.Enabled = true;
            }
        }

        /// <summary>
        /// Removes all of the occupancy errors.
        /// </summary>
        private void ClearMaxMinErrors()
        {
            if (numericUpDownMaximum.FormErrorProvider != null)
            {
                numericUpDownMaximum.FormErrorProvider.SetError(numericUpDownMaximum, string.Empty);
            }
        }

        /// <summary>
        /// Loads the personnel group status.
        /// </summary>
        private void LoadPersonnelGroupStatus()
        {
            DynamicViewControl groupStatusView = null;
            string whereClause = "AreaID = " + _clusterArea.ObjectID.ToString(CultureInfo.CurrentCulture);

            // The view is fetched while a selected-object context for the area's partition is
            // active. The using block ends that context once the control is obtained.
            using (ContextActivator<ISelectedObjectContext> partitionActivator =
                new ContextActivator<ISelectedObjectContext>(new SelectedObjectContext(_clusterArea.PartitionID, ObjectSelectionOperation.ViewOperation)))
            {
                groupStatusView = ClusterAreaClientComponent.GetPersonnelGroupsDynamicViewControl(whereClause, true);
                if (groupStatusView != null && groupStatusView.DataObject != null)
                {
                    // The view is added only when it and its data exist. Otherwise the group box
                    // stays empty.
                    this.groupBoxGroupStatus.Controls.Add(groupStatusView);
                }
            }
        }
        
        /// <summary>
        /// Checks the personnel count trigger
        /// </summary>
        /// <param name="actionItem">The action item.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The new property value.</param>
        private void CheckPersonnelCountTrigger(IActionItem actionItem, string propertyName, object propertyValue)
        {
            // Only this property is checked; the name is matched exactly as spelled.
            if (propertyName.Equals("AudittedUserCountStatus") == true)
            {
                try
                {
                    // A null value throws inside ToString and lands in the catch, so null,
                    // non-numeric and out-of-range values such as 2 or -1 all get the same error.
                    int newValue = int.Parse(propertyValue.ToString());
                    if (newValue != 0 && newValue != 1)
                    {
                        _triggers.SetErrorInGrid(actionItem, Properties.Resources.MustBe0or1);
                    }
                }
                catch (Exception)
                {
                    _triggers.SetErrorInGrid(actionItem, Properties.Resources.MustBe0or1);
                }
            }
        }
        
        /// <summary>
        /// Sets the demuster selection control where clause to remove template areas and areas that are not mustering areas.
        /// </summary>
        private void SetDemusterWhereClause()
        {
            // An ObjectID of int.MinValue marks an area that has not been saved yet.
            if (_clusterArea.ObjectID == int.MinValue)
            {
                // New area
                if (_clusterArea.UnitID > 0)
                {
                    this.selectionControlDemusterArea.WhereClause = "Template = ? and IsMusteringArea = ? and UnitID = ? AND CarpoolArea = 0";
                    // The arguments bind to the ? marks by position, so their order must match the
                    // clause.
                    object[] whereArgs = new object[] { 0, 0, _clusterArea.UnitID };
                    this.selectionControlDemusterArea.SetCollectionArgs(whereArgs);
                }
                else
                {
                    // With no unit set, the picker is not limited to one unit.
                    this.selectionControlDemusterArea.WhereClause = "Template = ? and IsMusteringArea = ? AND CarpoolArea = 0"; 
                    object[] whereArgs = new object[] { 0, 0 };
                    this.selectionControlDemusterArea.SetCollectionArgs(whereArgs);
                }
            }
            else
            {
                // Editing current
                this.selectionControlDemusterArea.WhereClause = "Template = ? and IsMusteringArea = ? and UnitID = ? and ObjectID != ? AND CarpoolArea = 0";
                // The area's own ID is excluded so that it cannot pick itself.
                object[] whereArgs = new object[] { 0, 0, _clusterArea.UnitID, _clusterArea.ObjectID };
                this.selectionControlDemusterArea.SetCollectionArgs(whereArgs);
            }
        }
        
        /// <summary>
        /// Sets the area lockout values.
        /// </summary>
        private void SetAreaLockoutValues()
        {
            // Set out controls enabled state
            if (_clusterArea.LockoutTargetAreaID > 0)
            {
                // Lockout time and reject can be edited only when a lockout target area is set.
                // The time value is loaded either way.
                this.timeSpanAreaLockoutTime.Enabled = true;
                this.checkBoxLockoutReject.Enabled = true;
            }
            else
            {
                this.timeSpanAreaLockoutTime.Enabled = false;
                this.checkBoxLockoutReject.Enabled = false;
            }

            // Set the time span value
            this.timeSpanAreaLockoutTime.Value = _clusterArea.LockoutTimeInterval;
        }
       
        /// <summary>
        /// Hides the triggers group selection and resizes the triggers group box.
        /// </summary>
        private void HideUnusedFeatures()
        {
            this.groupBoxTriggersGroupSelect.Visible = false;
            // The triggers box is shortened to end where the hidden box ended. Example: triggers
            // at Y 10 and the hidden box at Y 200 with height 50 give a height of 240.
            this.groupBoxTriggers.Height = this.groupBoxTriggersGroupSelect.Location.Y + this.groupBoxTriggersGroupSelect.Height - this.groupBoxTriggers.Location.Y;
        }

        /// <summary>
        /// Initializes the location of the groupBoxGroupStatus.
        /// </summary>
        private void InitializeGroupStatus()
        {
            this.groupBoxGroupStatus.Location = new Point(this.groupBoxGroupStatus.Location.X, this.textBoxSuperviseeCountStatus.Location.Y + 30);
            // The box fills groupBoxStatus down to a 5-pixel margin. Example: a status height of
            // 400 with Y at 250 gives a height of 145.
            this.groupBoxGroupStatus.Height = this.groupBoxStatus.Height - this.groupBoxGroupStatus.Location.Y - 5;
        }

        /// <summary>
        /// Is fired after the new state of the setPassThroughBeforeTimerExpires has been set.
        /// </summary>
        private void setPassThroughBeforeTimerExpires_CheckedChanged(object sender, EventArgs e)
        {
            ApEnforcementLevel apBType = (ApEnforcementLevel)((EnumerationItemAttribute)comboBoxAPBType.SelectedItem).EnumValue;
            // Timed passthrough before timer expiry is allowed only with the kiosk-manned
            // anti-passback level.
            if (apBType != ApEnforcementLevel.Kioskmanned && setPassThroughBeforeTimerExpires.Checked)
            {
                // prevent checking the box and display reason
                this.setPassThroughBeforeTimerExpires.FormErrorProvider.SetError(this.setPassThroughBeforeTimerExpires, Properties.Resources.AntiPassbackAndTimedPassthroughLockIn);
                // Unchecking raises this handler again. Checked is then false, so the second call
                // does nothing and the handler does not loop.
                this.setPassThroughBeforeTimerExpires.Checked = false; // reset to original value
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="ClusterAreaEditControl"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
