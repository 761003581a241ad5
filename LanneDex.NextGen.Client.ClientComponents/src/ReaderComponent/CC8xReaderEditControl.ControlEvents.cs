/*
 * Event handlers for a reader edit form, working on one reader object held in the fields
 * _thisCC8xReader, _thisiStarReader and _thisReader. Tab changes lazily set up pages and prepare
 * the after-hours page. The after-hours page depends on whether the reader belongs to an
 * after-hours group or is linked to an elevator. The PIN-mode radio buttons and the schedule
 * selector keep PINTimeSpecID and the schedule control in agreement, with ID 1 treated as
 * "always". Most checkbox handlers copy their state straight onto reader flags, and some also
 * enforce dependencies between checkboxes. CreateScheduleTZPairActionItem queues
 * schedule/time-zone pairs and PinEnabled action items in object containers, and Dispose detaches
 * the wired handlers.
 */
#region using
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Client.Actions;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.NextGen.Common.SecurityObjects;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.Actions;
    using LanneDex.CrossFire.Common.Actions;
    using System.Linq;
    using LanneDex.NextGen.Common;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.NextGen.Client.ClientComponents;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
#endregion
namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    /// <summary>
    /// Summary description for CC8xReaderEditControl.
    /// </summary>
    public partial class CC8xReaderEditControl : ReaderEditControl, LanneDex.CrossFire.Client.Core.ISupportedCommonTabs
    {
        #region Control Events
        /// <summary>
        /// Method to handle before or after selected tab page has changed
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        protected override void tabControlReader_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Template readers skip all tab handling, including the ADA checkbox rule and the
            // after-hours setup further down.
            if (this._thisCC8xReader.Template)
                return;

            int tabIndex = this.tabControlReader.SelectedIndex;

            //Check whether a WPSC board has been assigned to this reader
            //If so, bias the tab index by 1, since only WPSC readers have 
            //square bypass tab
            if (this._thisCC8xReader.Board is ApcStarCouplerWPSC)
            {
                // Example: with a WPSC board, a selected index of 1 is read as 2, so every later
                // tab maps to the enum member one past its visual position.
                tabIndex++;
            }


            // The cast is not range-checked; an index with no matching case simply falls through
            // the switch and only the checks after it run.
            READER_CONTROL_TABS currentTab = (READER_CONTROL_TABS)tabIndex;

            switch (currentTab)
            {
                case READER_CONTROL_TABS.IO_READER_CONTROL_TAB:
                    // Only records that the IO tab was visited; no page setup happens here.
                    if (false == this._visitedTab[1])
                    {
                        this._visitedTab[1] = true;
                    }

                    break;

                case READER_CONTROL_TABS.KEYPAD_TAB:

                    // The keypad page is initialised while slot 2 is false; this handler does not
                    // set that flag itself.
                    if (false == this._visitedTab[2])
                    {
                        InitiStarKeyPadPage();
                    }

                    break;
            }

            // Exact Type equality, so a ClassType that merely derives from ApcReader does not
            // match. This check runs on every tab change, whichever tab is chosen.
            if (this._thisCC8xReader.ClassType == typeof(ApcReader))
            {
                checkBoxAllowPINExemptADA.Visible = false;
                checkBoxAllowPINExemptADA.Enabled = false;
            }

            //Check for specific tab pages
            if (((TabControl) sender).SelectedTab == tabPageAfterHours)
            {
                AfterHoursPageSelected();
            }
        }

        /// <summary>
        /// Prepares the after-hours page. Group members get the read-only "enabled by" layout and
        /// return early. Otherwise, a saved reader linked to an elevator has its enabling checkbox
        /// disabled, and the group/schedule controls follow IsEnablingReader.
        /// </summary>
        private void AfterHoursPageSelected()
        {
            if (SetupForAHGroupMember())
            {
                return;
            }

            if (_thisReader.State != ObjectState.New)
            {
                // Looks up an Elevator whose ReaderID is this reader's ObjectID. New readers skip
                // the lookup. The checkbox is only ever disabled here, never re-enabled when no
                // elevator is found.
                Elevator elevator =
                    LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof (Elevator), "ReaderID = ?", new object[] {_thisReader.ObjectID}, false) as Elevator;

                if (elevator != null)
                {
                    checkBoxEnablingReader.Enabled = false;
                }
            }
            // Reached only on the non-member path; on the member path the checkbox error has
            // already been moved to textBoxEnabledBy.
            checkBoxEnablingReader.FormErrorProvider.Clear();

            // When the reader is not an enabling reader, disabling also zeroes AfterHoursGroupID
            // and AfterHoursScheduleID, so simply opening this tab overwrites those IDs on the
            // reader.
            if (!_thisiStarReader.IsEnablingReader)
            {
                SetEnabledAfterHoursControls(false);
            }
            else
            {
                SetEnabledAfterHoursControls(true);
            }
        }

        /// <summary>
        /// Enables or disables the after-hours group and schedule selectors with their labels. On
        /// disable it also resets both selectors to key 0 with empty text and zeroes the matching
        /// reader IDs, so the screen and the object stay consistent.
        /// </summary>
        private void SetEnabledAfterHoursControls(bool enable)
        {
            this.selectionControlAfterHoursGroup.Enabled = enable;
            this.labelAfterHoursGroup.Enabled = enable;
            this.selectionControlAfterHoursSchedule.Enabled = enable;
            this.labelAfterHoursSchedule.Enabled = enable;

            if (!enable)
            {
                this.selectionControlAfterHoursGroup.Value = new ObjectKey(typeof(AfterHoursReaderGroup), 0);
                this.selectionControlAfterHoursGroup.Text = string.Empty;
                _thisiStarReader.AfterHoursGroupID = 0;
                this.selectionControlAfterHoursSchedule.Value = new ObjectKey(typeof (TimeSpec), 0);
                this.selectionControlAfterHoursSchedule.Text = string.Empty;
                _thisiStarReader.AfterHoursScheduleID = 0;
            }

            this.selectionControlAfterHoursGroup.Refresh();
            this.selectionControlAfterHoursSchedule.Refresh();
        }

        /// <summary>
        /// Returns true when the reader belongs to an after-hours group. In that case the enabling
        /// checkbox and both selectors are hidden, the checkbox is unchecked, and the "enabled by"
        /// label and textbox are shown. When there is no group, the visibility is swapped back and
        /// false is returned.
        /// </summary>
        private bool SetupForAHGroupMember()
        {
            AfterHoursReaderGroup _group = null;
            if (((iStarReader)_thisiStarReader).BelongsToAfterHoursGroup(out _group))
            {
                // The error is read before the checkbox is hidden so it can be re-attached to the
                // visible textbox further down.
                string errorMessage = checkBoxEnablingReader.FormErrorProvider.GetError(checkBoxEnablingReader);
                this.labelEnabledBy.Visible = true;
                this.textBoxEnabledBy.Visible = true;
                // With an enabling reader ID of 0 or less, the textbox keeps whatever text it
                // already had.
                if (_group.AfterHoursEnablingReaderID > 0)
                {
                    this.textBoxEnabledBy.Text = _group.AfterHoursEnablingReader().Name;
                }

                this.checkBoxEnablingReader.Visible = false;
                this.checkBoxEnablingReader.Checked = false;
                this.selectionControlAfterHoursGroup.Visible = false;
                this.labelAfterHoursGroup.Visible = false;
                this.selectionControlAfterHoursSchedule.Visible = false;
                this.labelAfterHoursSchedule.Visible = false;
                this.textBoxEnabledBy.FormErrorProvider.SetError(this.textBoxEnabledBy, errorMessage);

                return true;
            }
            else
            {
                this.labelEnabledBy.Visible = false;
                this.textBoxEnabledBy.Visible = false;
                this.checkBoxEnablingReader.Visible = true;
                this.selectionControlAfterHoursGroup.Visible = true;
                this.labelAfterHoursGroup.Visible = true;
                this.selectionControlAfterHoursSchedule.Visible = true;
                this.labelAfterHoursSchedule.Visible = true;
            }

            return false;
        }

        /// <summary>
        /// Handles selection added
        /// </summary>
        /// <returns>event result</returns>
        protected bool selectionControlSchedule_SelectionPressedHandler()
        {
            // Pre-positions the selector on the reader's current schedule before the selection
            // opens; the handler always returns true.
            if (_thisCC8xReader.PINTimeSpecID != int.MinValue)
            {
                this.selectionControlSchedule.Value = new ObjectKey(typeof(TimeSpec), _thisCC8xReader.PINTimeSpecID);
            }
            else
            {
                //this can happen if we are using my trick with the int.MinValue to
                //mark readers that cannot select between the schedules
                this.selectionControlSchedule.Value = new ObjectKey(typeof(TimeSpec), 0);
            }

            return true;
        }

        /// <summary>
        /// Runs on both check and uncheck. Checking forces schedule 1, locks the schedule controls,
        /// allows card-number entry, and clears and disables the ADA exemption. Unchecking only
        /// unlocks the schedule controls; the earlier schedule ID is not restored.
        /// </summary>
        protected void radioButtonPinNotRequired_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonPinNotRequired.Checked)
            {
                // 1 is the ID this file treats as the "always" schedule, the same value tested
                // before deleting the PIN action item.
                _thisCC8xReader.PINTimeSpecID = 1;
                this.selectionControlSchedule.Value = new ObjectKey(typeof(TimeSpec), this._thisCC8xReader.PINTimeSpecID);
                this.selectionControlSchedule.Refresh();
                this.labelSchedule.Enabled = false;
                this.selectionControlSchedule.Enabled = false;
                this.checkBoxEnterCardNumber.Enabled = true;
                if (checkBoxAllowPINExemptADA.Checked)
                {
                    checkBoxAllowPINExemptADA.Checked = false;
                }
                checkBoxAllowPINExemptADA.Enabled = false;
                return;
            }
            this.labelSchedule.Enabled = true;
            this.selectionControlSchedule.Enabled = true;
           
        }

        /// <summary>
        /// A Click handler, so it runs only when the user clicks this radio. The ADA exemption is
        /// offered only with Card+PIN checked and no elevator association. Any other state clears
        /// and disables it.
        /// </summary>
        protected void radioButtonCardandPinRequired_Click(object sender, System.EventArgs e)
        {
            if (radioButtonCardandPinRequired.Checked)
            {
                if (!this._readerAssociatedWithElevator)
                {
                    checkBoxAllowPINExemptADA.Enabled = true;
                }
                else
                {
                    this.checkBoxAllowPINExemptADA.Enabled = false;
                }
            }
            else
            {
                if (checkBoxAllowPINExemptADA.Checked)
                {
                    checkBoxAllowPINExemptADA.Checked = false;                    
                }
                checkBoxAllowPINExemptADA.Enabled = false;                
            }

            // Runs whatever the radio state is. The selector's value is taken to be an ObjectKey
            // whose first value is the TimeSpec ID. Example: a current ID of 1 is replaced by 2.
            if ((this.selectionControlSchedule != null) && (this.selectionControlSchedule.Value != null) &&
                ((int)((this.selectionControlSchedule.Value as ObjectKey)).Values[0] == 1))
            {
                //Schedule_Always type of timespec is not allowed to be selected when PIN+Card 
                //operational mode is selected
                //So, reset the radio selection state
                _thisCC8xReader.PINTimeSpecID = 2;
                // Property and selector are both set to 2 so they agree without another selection
                // round.
                this.selectionControlSchedule.Value = new ObjectKey(typeof(TimeSpec), 2);
                this.selectionControlSchedule.Refresh();
            }            
        }

        /// <summary>
        /// Handles selection added
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        protected void selectionControlSchedule_AcceptHandler(object sender, EventArgs e)
        {
            // Copies the accepted schedule into PINTimeSpecID. With nothing selected the reader is
            // untouched, and a non-ObjectKey value falls back to 1.
            if (this.selectionControlSchedule.SelectedCount > 0)
            {
                ObjectKey scheduleKey = this.selectionControlSchedule.Value as ObjectKey;

                if (scheduleKey == null)
                {
                    _thisCC8xReader.PINTimeSpecID = 1;
                    return;
                }

                // Example: a key whose first value is 7 sets PINTimeSpecID to 7, unless it already
                // holds 7.
                int pinTimeSpecId = (int)(scheduleKey.Values[0]);

                if (_thisCC8xReader.PINTimeSpecID != pinTimeSpecId)
                {
                    _thisCC8xReader.PINTimeSpecID = pinTimeSpecId;
                }
            }
        }

        /// <summary>
        /// Create schedule-timezonepair objects for this reader 
        /// and optionally create an ActionItem to enable PIN at this reader
        /// on the pair created (it will be conditional on the selected
        /// schedule & timezone pair).
        /// </summary>
        private void CreateScheduleTZPairActionItem()
        {
            // Acts only when ClassType is exactly ApcReader. It pairs the current PIN schedule
            // with the reader's time zone. It also marks an existing PinEnabled item for deletion
            // if one is tied to the previous schedule's pair. It then queues a new PinEnabled item
            // from the new pair to this reader. Nothing is saved here; every object is only added
            // to a container.
            try
            {
                if (this._thisCC8xReader.ClassType == typeof(ApcReader))
                {
                    // timezone for reader
                    ScheduleTimeZonePair timespecPair = ScheduleTimeZonePair.GetOrCreateLink(
                        this._thisCC8xReader.PINTimeSpecID,
                        (this._thisCC8xReader as ITimeZoneAware).TimeZoneID);
                    this._thisCC8xReader.Container.Add(timespecPair);

                    // look for existing action item
                    if (this._oldPINTimeSpecID > 1)
                    {
                        // Runs only when the previous schedule ID is above 1; IDs of 1 or less
                        // have no old pair to clean up here.
                        ScheduleTimeZonePair oldTimespecPair = ScheduleTimeZonePair.GetOrCreateLink(
                            this._oldPINTimeSpecID,
                            (this._thisCC8xReader as ITimeZoneAware).TimeZoneID);
                        this._thisCC8xReader.Container.Add(oldTimespecPair);

                        // Order matches the five placeholders: TargetType, TargetID, SourceType,
                        // SourceID, ActionType.
                        object[] actionItemQueryParameters = new object[] {
                            typeof(ApcReader).FullName, this._thisCC8xReader.ObjectID,
                            typeof(ScheduleTimeZonePair).FullName, oldTimespecPair.ObjectID,
                            typeof(PinEnabled).FullName};

                        IDataServiceObject oldActionItem =
                            LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(
                                typeof(ActionItem), "TargetType = ? and TargetID = ? and SourceType = ? and SourceID = ? and ActionType = ?",
                                actionItemQueryParameters) as IDataServiceObject;

                        // The Contains test keeps the same old item from being added again when
                        // this runs more than once for one old pair.
                        if ((oldActionItem != null) &&
                            (oldActionItem != null) &&
                            !oldTimespecPair.Container.Contains(oldActionItem))
                        {
                            oldActionItem.MarkForDeletion = true;
                            oldTimespecPair.Container.Add(oldActionItem);
                        }
                    }

                    // create action item - enable pin designated by this timespec pair at this reader
                    ActionItem enableDeviceAction = (ActionItem)LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.CreateObject(typeof(ActionItem));

                    enableDeviceAction.ActionType = typeof(PinEnabled).FullName;

                    enableDeviceAction.SourceType = typeof(ScheduleTimeZonePair);
                    enableDeviceAction.SourceID = timespecPair.ObjectID;

                    enableDeviceAction.TargetType = typeof(ApcReader); // to schedule time zone pair
                    enableDeviceAction.TargetID = this._thisCC8xReader.ObjectID;

                    enableDeviceAction.Resettable = false;
                    // Zero schedule and time zone leave the item unconditional; its condition
                    // comes from the source pair.
                    enableDeviceAction.ScheduleID = 0; // schedule always
                    enableDeviceAction.TimeZoneID = 0; // timezone always

                    enableDeviceAction.PropertyName = "Active";
                    int stateCode = Convert.ToInt32(Enum.Parse(typeof(EventStateCode), EventStateCode.Inactive.ToString()),
                        System.Globalization.CultureInfo.InvariantCulture);
                    // Stored as the string form of true, applied to the "Active" property named
                    // above.
                    enableDeviceAction.PropertyValue = true.ToString();
                    //If 'Resource always' is selected, then delete the action item
                    if (_thisCC8xReader.PINTimeSpecID == 1)
                    {
                        // The item is still built and added, but flagged for deletion, so the
                        // "always" schedule ends up with no PinEnabled item.
                        enableDeviceAction.MarkForDeletion = true;
                    }
                    timespecPair.Container.Add(enableDeviceAction);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown and swallowed; the caller carries on as if the method
                // succeeded.
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// PIN-only forces schedule 1 and locks it. It clears CardNumsViaKP and DuressCodeUsed on
        /// both the reader and their checkboxes, then disables them, and the ADA exemption is
        /// cleared too. Unchecking re-enables the schedule, card-number and duress controls but not
        /// ADA, and restores no earlier values.
        /// </summary>
        protected override void radioButtonPINOnly_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioButtonPINOnly.Checked)
            {
                _thisCC8xReader.PINTimeSpecID = 1;
                selectionControlSchedule.Value = new ObjectKey(typeof(TimeSpec), _thisCC8xReader.PINTimeSpecID);
                selectionControlSchedule.Refresh();
                this.labelSchedule.Enabled = false;
                this.selectionControlSchedule.Enabled = false;

                // Reader flag and checkbox are both cleared, so they agree even when the checkbox
                // was already unchecked and raises no change event.
                _thisCC8xReader.CardNumsViaKP = false;
                this.checkBoxEnterCardNumber.Checked = false;
                this.checkBoxEnterCardNumber.Enabled = false;

                _thisCC8xReader.DuressCodeUsed = false;
                this.checkBoxiStarUseDuress.Checked = false;
                this.checkBoxiStarUseDuress.Enabled = false;
                if (checkBoxAllowPINExemptADA.Checked)
                {
                    checkBoxAllowPINExemptADA.Checked = false;
                }
                checkBoxAllowPINExemptADA.Enabled = false;
            }
            else
            {
                this.labelSchedule.Enabled = true;
                this.selectionControlSchedule.Enabled = true;
                this.checkBoxEnterCardNumber.Enabled = true;
                this.checkBoxiStarUseDuress.Enabled = true;
            }
        }

        private void _checkBoxOSDPSecureChannelEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the secure-channel flag straight from the checkbox state.
            _thisiStarReader.OSDPSecureChannel = this.checkBoxOSDPSecureChannelEnabled.Checked;
        }

        private void _checkBoxHANormalCHUID_CheckedChanged(object sender, EventArgs e)
        {
            _thisiStarReader.NormalModeCHUID = this._checkBoxHANormalCHUID.Checked;
        }

        private void _checkBoxHANormalCAK_CheckedChanged(object sender, EventArgs e)
        {
            _thisiStarReader.NormalModeCAK = this._checkBoxHANormalCAK.Checked;
        }

        /// <summary>
        /// Normal-mode PAK requires card+PIN: checking PAK turns card+PIN on, and unchecking PAK
        /// turns it off. Setting _checkBoxNormalCardPIN.Checked raises its own handler, which
        /// writes the same value again.
        /// </summary>
        private void _checkBoxHANormalPAK_CheckedChanged(object sender, EventArgs e)
        {
            if (this._checkBoxHANormalPAK.Checked)
            {
                _thisiStarReader.NormalModePAK = true;
                _thisiStarReader.NormalModeCardPIN = true;
                this._checkBoxNormalCardPIN.Checked = true;
            }
            else
            {
                _thisiStarReader.NormalModePAK = false;
                if (this._checkBoxNormalCardPIN.Checked)
                {
                    _thisiStarReader.NormalModeCardPIN = false;
                    this._checkBoxNormalCardPIN.Checked = false;
                }
            }
        }

        private void _checkBoxNormalCardPIN_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the checkbox state with no check against PAK, so card+PIN can be unchecked
            // while PAK stays on.
            _thisiStarReader.NormalModeCardPIN = this._checkBoxNormalCardPIN.Checked;
        }

        private void _checkBoxNormalBiometrics_CheckedChanged(object sender, EventArgs e)
        {
            _thisiStarReader.NormalModeBiometrics = this._checkBoxNormalBiometrics.Checked;
        }

        private void _checkBoxHASecureCHUID_CheckedChanged(object sender, EventArgs e)
        {
            _thisiStarReader.SecureModeCHUID = this._checkBoxHASecureCHUID.Checked;
        }

        private void _checkBoxHASecureCAK_CheckedChanged(object sender, EventArgs e)
        {
            _thisiStarReader.SecureModeCAK = this._checkBoxHASecureCAK.Checked;
        }

        private void _checkBoxHASecurePAK_CheckedChanged(object sender, EventArgs e)
        {
            // Same coupling for secure mode: PAK on forces card+PIN on, and PAK off clears
            // card+PIN.
            if (this._checkBoxHASecurePAK.Checked)
            {
                _thisiStarReader.SecureModePAK = true;
                _thisiStarReader.SecureModeCardPIN = true;
                this._checkBoxHASecureCardPIN.Checked = true;
            }
            else
            {
                _thisiStarReader.SecureModePAK = false;
                if (this._checkBoxHASecureCardPIN.Checked)
                {
                    _thisiStarReader.SecureModeCardPIN = false;
                    this._checkBoxHASecureCardPIN.Checked = false;
                }
            }
        }

        /// <summary>
        /// Secure-mode card+PIN cannot be turned off while secure PAK is checked. Unchecking
        /// re-checks the box, which raises this handler again on the true branch.
        /// </summary>
        private void _checkBoxHASecureCardPIN_CheckedChanged(object sender, EventArgs e)
        {
            if (this._checkBoxHASecureCardPIN.Checked)
            {
                _thisiStarReader.SecureModeCardPIN = true;
            }
            else
            {
                if (this._checkBoxHASecurePAK.Checked)
                {
                    _thisiStarReader.SecureModeCardPIN = true;
                    this._checkBoxHASecureCardPIN.Checked = true;
                }
                else
                {
                    _thisiStarReader.SecureModeCardPIN = false;
                }
            }
        }

        private void _checkBoxHASecureBiometrics_CheckedChanged(object sender, EventArgs e)
        {
            _thisiStarReader.SecureModeBiometrics = this._checkBoxHASecureBiometrics.Checked;
        }

        private void checkBoxEnableInstallMode_CheckedChanged(object sender, EventArgs e)
        {
            _thisiStarReader.InstallerModeControl = this.checkBoxEnableInstallMode.Checked;
        }

        /// <summary>
        /// Toggles SupportHA together with both HA group boxes. The mode flags inside them keep
        /// their values when the boxes are disabled.
        /// </summary>
        private void checkBoxHAReader_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxHAReader.Checked)
            {
                _thisiStarReader.SupportHA = true;
                this._groupBoxHASecureMode.Enabled = true;
                this._groupBoxNormalMode.Enabled = true;
            }
            else
            {
                _thisiStarReader.SupportHA = false;
                this._groupBoxHASecureMode.Enabled = false;
                this._groupBoxNormalMode.Enabled = false;
            }
        }

        /// <summary>
        /// Existing readers get the warning on every toggle, in either direction. Installer mode is
        /// only offered with the secure channel on. Turning the channel off also unchecks installer
        /// mode, and that change raises its handler, which clears InstallerModeControl.
        /// </summary>
        private void checkBoxOSDPSecureChannelEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Notify user that they can have downloading issues
            if (this._thisCC8xReader.State != ObjectState.New)
            {
                MessageBox.Show(Resources.OSDPSecureChannelValueChangeWarning,
                                Resources.OSDPSecureChannelCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }

            if (this.checkBoxOSDPSecureChannelEnabled.Checked)
            {
                this.checkBoxEnableInstallMode.Enabled = true;
            }
            else
            {
                this.checkBoxEnableInstallMode.Enabled = false;
                this.checkBoxEnableInstallMode.Checked = false;
            }
        }

        /// <summary>
        /// Moves the current card-type row up one place. Example: row 3 is removed, the index drops
        /// to 2, the row is reinserted at 2, and focus goes to its first cell. Row 0 stays put.
        /// </summary>
        private void toolStripButtonCardTypeUp_Click(object sender, System.EventArgs e)
        {
            if (this.dataGridViewCardTypes.CurrentRow != null)
            {
                int index = this.dataGridViewCardTypes.CurrentRow.Index;

                if (index > 0)
                {
                    DataGridViewRow currentRow = this.dataGridViewCardTypes.CurrentRow;
                    this.dataGridViewCardTypes.Rows.RemoveAt(index--);
                    this.dataGridViewCardTypes.Rows.Insert(index, currentRow);
                    this.dataGridViewCardTypes.CurrentCell = this.dataGridViewCardTypes.Rows[index].Cells[0];
                }
            }
            // Button state is refreshed even when nothing moved.
            UpdateTouchscreenButtonState();
        }

        /// <summary>
        /// Moves the current row down one place. Example with 4 rows: row 1 is removed, the index
        /// becomes 2, and reinserting at 2 in the shortened list puts it after its former
        /// neighbour. The last row stays put.
        /// </summary>
        private void toolStripButtonCardTypeDown_Click(object sender, System.EventArgs e)
        {
            if (this.dataGridViewCardTypes.CurrentRow != null)
            {
                int index = this.dataGridViewCardTypes.CurrentRow.Index;

                if (index < (this.dataGridViewCardTypes.Rows.Count - 1))
                {
                    DataGridViewRow currentRow = this.dataGridViewCardTypes.CurrentRow;
                    this.dataGridViewCardTypes.Rows.RemoveAt(index++);
                    this.dataGridViewCardTypes.Rows.Insert(index, currentRow);
                    this.dataGridViewCardTypes.CurrentCell = this.dataGridViewCardTypes.Rows[index].Cells[0];
                }
            }
            UpdateTouchscreenButtonState();
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on the explicit-dispose path. The handler
            // detachments below run on both paths, and the base class is disposed last.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (toolStripButtonCardTypeUp != null)
            {
                // Removing a freshly built delegate works because delegates compare equal by
                // target and method.
                toolStripButtonCardTypeUp.Click -= new System.EventHandler(this.toolStripButtonCardTypeUp_Click);
            }
            if (toolStripButtonCardTypeMoveDown != null)
            {
                toolStripButtonCardTypeMoveDown.Click -= new System.EventHandler(this.toolStripButtonCardTypeDown_Click);
            }
            if (this.dataGridViewCardTypes != null)
            {
                // Both grid handlers are detached together, guarded by one null check on the grid.
                this.dataGridViewCardTypes.SelectionChanged -= new EventHandler(this.DataGridViewCardTypes_SelectionChanged);
                this.dataGridViewCardTypes.CellValueChanged -= new DataGridViewCellEventHandler(this.DataGridViewCardTypes_CellValueChanged);
            }
            if (this.checkBoxHAReader != null)
            {
                this.checkBoxHAReader.CheckedChanged -= new EventHandler(this.checkBoxHAReader_CheckedChanged);
            }
            if (this.checkBoxOSDPSecureChannelEnabled != null)
            {
                this.checkBoxOSDPSecureChannelEnabled.CheckedChanged -=
                    new EventHandler(this.checkBoxOSDPSecureChannelEnabled_CheckedChanged);
            }
            if (this._checkBoxHASecureBiometrics != null)
            {
                this._checkBoxHASecureBiometrics.CheckedChanged -= new EventHandler(this._checkBoxHASecureBiometrics_CheckedChanged);
            }
            if (this._checkBoxHASecureCardPIN != null)
            {
                this._checkBoxHASecureCardPIN.CheckedChanged -= new EventHandler(this._checkBoxHASecureCardPIN_CheckedChanged);
            }
            if (this._checkBoxHASecurePAK != null)
            {
                this._checkBoxHASecurePAK.CheckedChanged -= new EventHandler(this._checkBoxHASecurePAK_CheckedChanged);
            }
            if (this._checkBoxHASecureCAK != null)
            {
                this._checkBoxHASecureCAK.CheckedChanged -= new EventHandler(this._checkBoxHASecureCAK_CheckedChanged);
            }
            if (this._checkBoxHASecureCHUID != null)
            {
                this._checkBoxHASecureCHUID.CheckedChanged -= new EventHandler(this._checkBoxHASecureCHUID_CheckedChanged);
            }
            if (this._checkBoxNormalBiometrics != null)
            {
                this._checkBoxNormalBiometrics.CheckedChanged -= new EventHandler(this._checkBoxNormalBiometrics_CheckedChanged);
            }
            if (this._checkBoxNormalCardPIN != null)
            {
                this._checkBoxNormalCardPIN.CheckedChanged -= new EventHandler(this._checkBoxNormalCardPIN_CheckedChanged);
            }
            if (this._checkBoxHANormalPAK != null)
            {
                this._checkBoxHANormalPAK.CheckedChanged -= new EventHandler(this._checkBoxHANormalPAK_CheckedChanged);
            }
            if (this._checkBoxHANormalCAK != null)
            {
                this._checkBoxHANormalCAK.CheckedChanged -= new EventHandler(this._checkBoxHANormalCAK_CheckedChanged);
            }
            if (this._checkBoxHANormalCHUID != null)
            {
                this._checkBoxHANormalCHUID.CheckedChanged -= new EventHandler(this._checkBoxHANormalCHUID_CheckedChanged);
            }

            // Called after all detachments so the controls are still reachable while their
            // handlers are removed.
            base.Dispose(disposing);
        }
        #endregion Component Designer generated code
    }
}
