/*
 * Configures the CC8x reader edit control's tabs, fields and handlers according to the reader's
 * type, slot, controller type and the operator's permissions. Most methods read _thisCC8xReader,
 * and the after-hours and language code reads _thisiStarReader; they show, hide, move or remove
 * controls, or bind them to iStarReaderBindingSource and iStarPIM485ReaderBindingSource.
 * SetUpStatusInfo and InitializeUltraSpecifics branch by reader type, and InitializeUltraSpecifics
 * ends by calling InitializeUltraReaderOptions. The setup methods subscribe handlers with += and
 * add bindings and dictionary entries, so each should run only once per control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using DataServiceObject = LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject;
using DataServiceCollection = LanneDex.CrossFire.Common.DataServiceLayer.DataServiceCollection;

namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    public partial class CC8xReaderEditControl : ReaderEditControl, ISupportedCommonTabs
    {
        /// <summary>
        /// Both grids share the same value-changed and click handlers, so those handlers must tell
        /// the grids apart by sender. Likewise, the two select-all buttons share one handler and
        /// the two delete buttons share another.
        /// </summary>
        private void InitializeEventHandlers()
        {
            dataGridViewInputs.CellValueChanged += dataGridView_CellValueChanged;
            dataGridViewInputs.CellContentClick += dataGridView_CellContentClick;
            dataGridViewOutputs.CellValueChanged += dataGridView_CellValueChanged;
            dataGridViewOutputs.CellContentClick += dataGridView_CellContentClick;

            toolStripButtonAllInputs.Click += toolStripButtonSelectAll_Click;
            toolStripButtonAllOutputs.Click += toolStripButtonSelectAll_Click;
            toolStripButtonDeleteInputs.Click += toolStripButtonDeselect_Click;
            toolStripButtonDeleteOutputs.Click += toolStripButtonDeselect_Click;
        }

        private void InitializeAfterHoursUI()
        {
            // Without an iStar reader there is nothing to bind the after-hours fields to, so the
            // whole tab is dropped and no handlers are wired.
            if (_thisiStarReader == null)
            {
                tabControlReader.TabPages.Remove(tabPageAfterHours);
                return;
            }
            selectionControlAfterHoursGroup.ObjectType = typeof(AfterHoursReaderGroup);
            // Binds the selector's Value to the reader's group key with formatting enabled, so a
            // choice in the control is written back through the binding source.
            selectionControlAfterHoursGroup.DataBindings.Add("Value", iStarReaderBindingSource, "AfterHoursGroupObjectKey", true);
            selectionControlAfterHoursGroup.EnableNewButton = true;
            selectionControlAfterHoursGroup.SelectionPressedHandler += selectionControlAfterHoursGroup_SelectionPressedHandler;
            selectionControlAfterHoursGroup.AcceptHandler += selectionControlAfterHoursGroup_AcceptHandler;

            selectionControlAfterHoursSchedule.ObjectType = typeof(ITimeSpec);
            selectionControlAfterHoursSchedule.DataBindings.Add("Value", iStarReaderBindingSource, "AfterHoursScheduleObjectKey", true);
            selectionControlAfterHoursSchedule.SelectionPressedHandler += selectionControlAfterHoursSchedule_SelectionPressedHandler;

            checkBoxEnablingReader.CheckedChanged += checkBoxEnablingReader_CheckedChanged;
        }

        /// <summary>
        /// Opening the schedule list clears any error shown on the enabling-reader checkbox. It
        /// returns true in every case.
        /// </summary>
        private bool selectionControlAfterHoursSchedule_SelectionPressedHandler()
        {
            checkBoxEnablingReader.FormErrorProvider.Clear();
            return true;
        }

        /// <summary>
        /// Clears any pending error on the checkbox, then makes the after-hours controls' enabled
        /// state follow Checked.
        /// </summary>
        private void checkBoxEnablingReader_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEnablingReader.FormErrorProvider != null)
            {
                checkBoxEnablingReader.FormErrorProvider.Clear();
            }
            if (checkBoxEnablingReader.Checked)
            {
                SetEnabledAfterHoursControls(true);
            }
            else
            {
                SetEnabledAfterHoursControls(false);
            }
        }

        /// <summary>
        /// The key is copied only when a value was chosen. Emptying the selector's text sets
        /// AfterHoursGroupID to 0 but leaves AfterHoursGroupObjectKey unchanged.
        /// </summary>
        private void selectionControlAfterHoursGroup_AcceptHandler(object sender, EventArgs e)
        {
            if (selectionControlAfterHoursGroup.Value != null)
            {
                _thisiStarReader.AfterHoursGroupObjectKey = selectionControlAfterHoursGroup.Value as ObjectKey;
            }

            if (string.IsNullOrEmpty(selectionControlAfterHoursGroup.Text))
            {
                _thisiStarReader.AfterHoursGroupID = 0;
            }
        }

        private bool selectionControlAfterHoursGroup_SelectionPressedHandler()
        {
            checkBoxEnablingReader.FormErrorProvider.Clear();

            // Gives the selector a placeholder key with ID 0 before it opens, so it is never null
            // while the list is shown.
            if (selectionControlAfterHoursGroup.Value == null)
            {
                selectionControlAfterHoursGroup.Value = new ObjectKey(typeof(AfterHoursReaderGroup), 0);
            }

            var exceptedGroups = new List<DataServiceObject>();

            // Queries every after-hours group whose ObjectID differs from the reader's current
            // AfterHoursGroupID. The collection is cast with as, and its
            // LoadContainerOnEnumeration setting is changed before the loop enumerates it.
            DataServiceCollection notSelfingroup =
                ClientServerConnection.Instance.FindCollection(typeof(AfterHoursReaderGroup), "ObjectID <> ?",
                    _thisiStarReader.AfterHoursGroupID) as DataServiceCollection;
            notSelfingroup.LoadContainerOnEnumeration = false;
            foreach (AfterHoursReaderGroup afterHoursGroup in notSelfingroup)
            {
                // Only groups with no enabling reader are offered. For example, with groups 3, 5
                // and 7, a current group of 5, and group 7 tied to reader 12, the list holds only
                // group 3.
                if (afterHoursGroup.AfterHoursEnablingReaderID == 0)
                {
                    exceptedGroups.Add(afterHoursGroup);
                }
            }

            // The filtered list replaces whatever the selector would otherwise show, and returning
            // true lets the selection go ahead.
            selectionControlAfterHoursGroup.StaticDisplayList = exceptedGroups;
            return true;
        }

        private void SetUpStatusInfo()
        {
            // IPB readers get the PIM status rows bound and rearranged by InitPIMReader.
            if (_thisCC8xReader.ReaderType == ReaderTypes.IPB)
            {
                InitPIMReader();
            }
            else if (_thisCC8xReader.ReaderType >= ReaderTypes.ASureProxIntellicheck &&
                     _thisCC8xReader.ReaderType <= ReaderTypes.Ultra)
            {
                labelMotorStall.Visible = false;
                textBoxMotorStallStatus.Visible = false;
                labelPIMTamper.Visible = false;
                textBoxPIMTamperStatus.Visible = false;
                labelPushButton.Visible = false;
                textBoxPushButtonStatus.Visible = false;
                labelManualLockOverride.Visible = false;
                textBoxManualLockOverrideStatus.Visible = false;
            }
            else
            {
                // Any other type outside that range also loses the low-battery row, leaving only
                // the generic status fields.
                labelLowBattery.Visible = false;
                textBoxLowBatteryStatus.Visible = false;
                labelMotorStall.Visible = false;
                textBoxMotorStallStatus.Visible = false;
                labelPIMTamper.Visible = false;
                textBoxPIMTamperStatus.Visible = false;
                labelPushButton.Visible = false;
                textBoxPushButtonStatus.Visible = false;
                labelManualLockOverride.Visible = false;
                textBoxManualLockOverrideStatus.Visible = false;
            }

            // This check runs after the branches above, so SmartDoor and UniversalDoor readers
            // lose the tamper row whichever branch handled them.
            if (_thisCC8xReader.ReaderType == ReaderTypes.SmartDoor || _thisCC8xReader.ReaderType == ReaderTypes.UniversalDoor)
            {
                labelTamper.Visible = false;
                textBoxTamperStatus.Visible = false;
            }

        }

        private void InitializeConnectionInfo()
        {
            // OSDP readers are addressed rather than slotted, so they get the address field and
            // skip the slot text and its tooltip.
            if (_thisCC8xReader.ReaderType == ReaderTypes.Osdp)
            {
                InitializeOsdpAddress();
                return;
            }
            // A negative slot means no connection to show, so the row is hidden and no tooltip is
            // set.
            if (_thisCC8xReader.SlotIndex < 0)
            {
                textBoxConnection.Visible = false;
                labelConnection.Visible = false;
                return;
            }
            // Slots 1 to 8 map to their own resource strings. Slot 0 or anything above 8 shows the
            // Unknown text.
            switch (_thisCC8xReader.SlotIndex)
            {
                case 1:
                    textBoxConnection.Text = Properties.Resources.Reader1;
                    break;
                case 2:
                    textBoxConnection.Text = Properties.Resources.Reader2;
                    // The triggers tab is removed only for slot 2, only for an Ultra integrated
                    // reader expander board, and only when iStarUltraIPACMBoard is supported in
                    // this version.
                    if (DataUtilities.IsSupportedInVersion(typeof(iStarUltraIPACMBoard)) && _thisCC8xReader.ReaderType == ReaderTypes.UltraIntegratedReaderExpanderBoard)
                    {
                        tabControlReader.TabPages.Remove(tabPageTriggers);           
                    }
                    break;
                case 3:
                    textBoxConnection.Text = Properties.Resources.Reader3;
                    break;
                case 4:
                    textBoxConnection.Text = Properties.Resources.Reader4;
                    break;
                case 5:
                    textBoxConnection.Text = Properties.Resources.Reader5;
                    break;
                case 6:
                    textBoxConnection.Text = Properties.Resources.Reader6;
                    break;
                case 7:
                    textBoxConnection.Text = Properties.Resources.Reader7;
                    break;
                case 8:
                    textBoxConnection.Text = Properties.Resources.Reader8;
                    break;
                default:
                    textBoxConnection.Text = Properties.Resources.Unknown;
                    break;
            }

            // The tooltip repeats the connection text so a truncated value can still be read in
            // full.
            ReaderToolTip.SetToolTip(textBoxConnection, textBoxConnection.Text);
        }

        private void InitializeOsdpAddress()
        {
            labelConnection.Hide();
            textBoxConnection.Hide();
            labelAddress.Visible = true;
            textBoxAddress.Visible = true;
            // The OSDP address stays editable only while the reader has not yet been saved; after
            // that the field is locked.
            if (_thisCC8xReader.State != ObjectState.New)
            {
                textBoxAddress.Enabled = false;
            }
        }

        private void InitializeInfoFields()
        {
            textBoxController.Text = _thisCC8xReader.ControllerName;
            // Copies the partition from an APC or iStar controller onto the reader object itself,
            // not just onto the UI. With any other controller type, or no controller, PartitionID
            // is left as it was.
            if (_thisCC8xReader.Controller != null)
            {
                if (_thisCC8xReader.Controller is ApcController)
                {
                    _thisCC8xReader.PartitionID =  (_thisCC8xReader.Controller as ApcController).PartitionID;
                }
                else if (_thisCC8xReader.Controller is iStarController)
                {
                    _thisCC8xReader.PartitionID = (_thisCC8xReader.Controller as iStarController).PartitionID;
                }
            }
            ReaderToolTip.SetToolTip(textBoxController, _thisCC8xReader.ControllerName);

            textBoxBoard.Text = _thisCC8xReader.BoardName;
            ReaderToolTip.SetToolTip(textBoxBoard, _thisCC8xReader.BoardName);

            textBoxLocation.Text = _thisCC8xReader.Location;
            ReaderToolTip.SetToolTip(textBoxLocation, _thisCC8xReader.Location);
        }

        private void SetReaderToolTips()
        {
            // Each reader option gets a fixed tooltip from the resources; none depend on the
            // reader's state.
            ReaderToolTip.SetToolTip(dateTimePickerDisableTimeOut, Properties.Resources.iStarDisableTimeoutTooltip);
            ReaderToolTip.SetToolTip(radioButtonPinNotRequired, Properties.Resources.iStarPinNotRequiredTooltip);
            ReaderToolTip.SetToolTip(radioButtonCardandPinRequired, Properties.Resources.iStarCardandPinRequiredTooltip);
            ReaderToolTip.SetToolTip(radioButtonPINOnly, Properties.Resources.iStarPinOnlyTooltip);
            ReaderToolTip.SetToolTip(selectionControlSchedule, Properties.Resources.iStarScheduleTooltip);
            ReaderToolTip.SetToolTip(checkBoxEnterCardNumber, Properties.Resources.iStarEnterCardNumberTooltip);
            ReaderToolTip.SetToolTip(checkBoxiStarUseDuress, Properties.Resources.iStarUseDuressTooltip);
            ReaderToolTip.SetToolTip(checkBoxAllowPINExemptADA, Properties.Resources.ReaderAllowPINExemptADAToolTipText);
        }

        private void SetUpMaintenanceMode()
        {
            // The checkbox is enabled only if the operator may both turn maintenance mode on and
            // turn it off for this reader. Either permission alone is not enough.
            IClientComponent component = ClientComponentsManager.GetComponent(_thisCC8xReader.ClassType);
            if(ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, _thisCC8xReader.ObjectKey) 
                && ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, _thisCC8xReader.ObjectKey))
            {
                // Looks up the parent form's checkbox by name. ParentForm must therefore be set,
                // so this runs only after the control is placed on its form. The string indexer
                // searches only the form's direct child controls.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                if (maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    ReaderToolTip.SetToolTip(maintenanceModeCheckBox, Properties.Resources.ReaderMaintenanceModeToolTipText);
                    // In both branches the checkbox shows the reader's current maintenance state;
                    // only its enabled state depends on permissions.
                    maintenanceModeCheckBox.Checked = _thisCC8xReader.MaintenanceMode;
                }
            }
            else
            {

                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
                if (maintenanceModeCheckBox != null)
                {
                    maintenanceModeCheckBox.Checked = _thisCC8xReader.MaintenanceMode;
                }

            }
        }

        private void InitializeUltraSpecifics()
        {
            // The authentication-required option applies only to Ultra integrated reader expander
            // boards.
            if (_thisCC8xReader != null && _thisCC8xReader.ReaderType == ReaderTypes.UltraIntegratedReaderExpanderBoard)
            {
                checkBoxAuthenticationRequired.Visible = true;        
            }
            // For OSDP readers, the install-mode checkbox takes over the authentication checkbox's
            // position. This check reads _thisiStarReader, while the others in this method read
            // _thisCC8xReader.
            if (_thisiStarReader != null && _thisiStarReader.ReaderType == ReaderTypes.Osdp)
            {
                checkBoxEnableInstallMode.Location = checkBoxAuthenticationRequired.Location;
                checkBoxEnableInstallMode.Visible = true;
            }
            InitializeUltraReaderOptions();

            if (_thisCC8xReader != null && _thisCC8xReader.ReaderType == ReaderTypes.SmartDoor)
            {
                // SmartDoor readers have no I/O tab, so it is removed after the reader options are
                // set up.
                this.tabControlReader.TabPages.Remove(tabPageIO);
            }
        }

        private void InitializeReaderOptions()
        {
            // Hides the reader options group box.
            groupBoxReaderOptions.Hide();
        }

        private void InitializeUltraReaderOptions()
        {
            // EB controllers get no HA settings tab. Its checkbox handlers are then never
            // subscribed, so they cannot fire on controls that are not shown.
            if (IStarControllerType == ControllerTypes.iStarProEB || IStarControllerType == ControllerTypes.iStarUltraEB)
            {
                this.tabControlReader.TabPages.Remove(tabHASettings);
            }
            else
            {
                // All twelve handlers are added with +=, so running this method twice would make
                // each one fire twice.
                checkBoxHAReader.CheckedChanged += checkBoxHAReader_CheckedChanged;
                checkBoxOSDPSecureChannelEnabled.CheckedChanged += checkBoxOSDPSecureChannelEnabled_CheckedChanged;
                _checkBoxHASecureBiometrics.CheckedChanged += _checkBoxHASecureBiometrics_CheckedChanged;
                _checkBoxHASecureCardPIN.CheckedChanged += _checkBoxHASecureCardPIN_CheckedChanged;
                _checkBoxHASecurePAK.CheckedChanged += _checkBoxHASecurePAK_CheckedChanged;
                _checkBoxHASecureCAK.CheckedChanged += _checkBoxHASecureCAK_CheckedChanged;
                _checkBoxHASecureCHUID.CheckedChanged += _checkBoxHASecureCHUID_CheckedChanged;
                _checkBoxNormalBiometrics.CheckedChanged += _checkBoxNormalBiometrics_CheckedChanged;
                _checkBoxNormalCardPIN.CheckedChanged += _checkBoxNormalCardPIN_CheckedChanged;
                _checkBoxHANormalPAK.CheckedChanged += _checkBoxHANormalPAK_CheckedChanged;
                _checkBoxHANormalCAK.CheckedChanged += _checkBoxHANormalCAK_CheckedChanged;
                _checkBoxHANormalCHUID.CheckedChanged += _checkBoxHANormalCHUID_CheckedChanged;
            }

            // Every option inside the group box is hidden first, so each case below shows only the
            // controls that apply to that reader type.
            foreach (Control c in groupBoxReaderOptions.Controls)
            {
                c.Visible = false;
            }

            switch (_thisCC8xReader.ReaderType)
            {
                case ReaderTypes.SmartDoor:
                    groupBoxReaderOptions.Visible = true;
                    // Places the group box 6 pixels below the clearance filter group. For example,
                    // if that group's bottom edge is at 200, the box's top is at 206.
                    groupBoxReaderOptions.Location = new Point(groupBoxClearanceFilter.Location.X, groupBoxClearanceFilter.Bottom + 6);
                    checkBoxBeepOnCardRead.Visible = true;
                    labelLEDControl.Visible = true;
                    comboBoxLEDControl.Visible = true;
                    break;
                case ReaderTypes.Unisys:
                    groupBoxReaderOptions.Visible = true;
                    groupBoxReaderOptions.Location = new Point(groupBoxClearanceFilter.Location.X, groupBoxClearanceFilter.Bottom + 6);
                    checkBoxBeepOnCardRead.Visible = true;
                    checkBoxBeepOnKeypress.Visible = true;
                    labelLanguage.Visible = false;
                    comboBoxLanguage.Visible = false;
                    // Unisys readers show the date, time and hour-clock options; the language pair
                    // stays hidden.
                    labelDateFormat.Visible = true;
                    comboBoxDateFormat.Visible = true;
                    labelTime.Visible = true;
                    comboBoxTime.Visible = true;
                    labelHourClock.Visible = true;
                    break;
                case ReaderTypes.Osdp:
                    // This case does not change the group box's own visibility. It shows the
                    // install-mode and secure-channel checkboxes, again placing install mode where
                    // the authentication checkbox sits.
                    checkBoxEnableInstallMode.Visible = true;
                    checkBoxEnableInstallMode.Location = checkBoxAuthenticationRequired.Location;
                    checkBoxOSDPSecureChannelEnabled.Visible = true;
                    break;
                default:
                    // Reader types not listed above show no reader options at all.
                    groupBoxReaderOptions.Hide();
                    break;
            }
        }

        private void InitializeComboBoxLanguage()
        {
            // Each supported culture name is mapped to its display name. Entries are added to
            // LanguageDictionary rather than replaced, so this assumes the dictionary has no
            // entries yet.
            foreach (string key in iStarReader.SupportedLanguages)
            {
                LanguageDictionary.Add(key, System.Globalization.CultureInfo.GetCultureInfo(key).DisplayName);
            }

            // Binding a BindingSource over the dictionary lets the combo box show each pair's
            // Value while ValueMember returns its Key.
            comboBoxLanguage.DataSource = new BindingSource(LanguageDictionary, null);
            comboBoxLanguage.DisplayMember = "Value";
            comboBoxLanguage.ValueMember = "Key";

            // A reader language that is not in the supported list falls back to "en".
            string tempKey = LanguageDictionary.ContainsKey(_thisiStarReader.Language) ? _thisiStarReader.Language : "en";

            // A new KeyValuePair selects the matching item because KeyValuePair is a struct, so
            // Equals compares its key and value fields. A reader set to an unsupported language
            // therefore shows the "en" entry.
            comboBoxLanguage.SelectedItem = new KeyValuePair<string, string>(tempKey, LanguageDictionary[tempKey]);
        }

        private void InitPIMReader()
        {
            // Binds the five PIM status text boxes to the PIM binding source with formatting
            // enabled, so they show that board's live values.
            textBoxLowBatteryStatus.DataBindings.Add(new Binding("Text", iStarPIM485ReaderBindingSource, "PIMLowBattery", true));
            textBoxMotorStallStatus.DataBindings.Add(new Binding("Text", iStarPIM485ReaderBindingSource, "PIMMotorStall", true));
            textBoxPIMTamperStatus.DataBindings.Add(new Binding("Text", iStarPIM485ReaderBindingSource, "PIMTamper", true));
            textBoxManualLockOverrideStatus.DataBindings.Add(new Binding("Text", iStarPIM485ReaderBindingSource, "PIMManualLockOverride", true));
            textBoxPushButtonStatus.DataBindings.Add(new Binding("Text", iStarPIM485ReaderBindingSource, "PIMPushButton", true));

            labelPinRequired.Visible = false;
            textBoxPinRequiredStatus.Visible = false;
            labelKeypadAllowStatus.Visible = false;
            textBoxKeypadallowStatus.Visible = false;

            // The motor-stall and low-battery rows move into the spots of the now-hidden
            // keypad-allow and PIN-required rows, so the layout has no gaps.
            labelMotorStall.Location = labelKeypadAllowStatus.Location;
            textBoxMotorStallStatus.Location = textBoxKeypadallowStatus.Location;
            labelLowBattery.Location = labelPinRequired.Location;
            textBoxLowBatteryStatus.Location = textBoxPinRequiredStatus.Location;

            // The reader's Parent is cast directly to iStarPIM485Board, so this method expects IPB
            // readers to sit on such a board and throws otherwise.
            if (((iStarPIM485Board)_thisCC8xReader.Parent).BoardType == iSTARBoardTypes.iStarIntelliPimBoard)
            {
                labelPIMTamper.Visible = false;
                textBoxPIMTamperStatus.Visible = false;
            }
            else
            {
                labelPIMTamper.Visible = true;
                textBoxPIMTamperStatus.Visible = true;
                // Prefixes the tamper label with the board name. For example, a board named PIM-1
                // and a label reading PIM Tamper give "[ PIM-1 ] - PIM Tamper". The prefix is
                // added to the current text, so a second call would add it again.
                labelPIMTamper.Text = string.Format("[ {0} ] - {1}", ((iStarPIM485Board)_thisCC8xReader.Parent).Name, labelPIMTamper.Text);
            }
        }
    }
}
