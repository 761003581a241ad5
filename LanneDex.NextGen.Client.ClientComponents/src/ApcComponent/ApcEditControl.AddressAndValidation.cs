using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.NextGen.Client.ClientComponents.ApcShared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
using TextBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;

namespace LanneDex.NextGen.Client.ClientComponents.ApcComponent
{
    public partial class ApcEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        #region Private Methods
        private void InitializeAddOnBoardPage()
        {
            // The Enter handler is shared with the other grid pages.
            tabPageAddOnBoard.Enter += DataGridViewPage_Enter;

            dataGridViewAddOnBoard.GridType = typeof(ApcAddOnBoard);
            // The DataObject must be set before InitBoardDataGridView runs, because that method
            // leaves the add-on grid's binding alone and binds every other grid to _mainBoard.
            dataGridViewAddOnBoard.DataObject = _controller;
            // This passes one row, no template column, no special input, start index 1 and
            // increment 0. With increment 0 and specialInput false, the grid gets a plain Index
            // column starting at 1.
            InitBoardDataGridView(dataGridViewAddOnBoard, 1, false, false, 1, 0);

            dataGridViewAddOnBoard.RowsAdded += dataGridViewAddOnBoard_RowsAdded;
            dataGridViewAddOnBoard.CellContentClick += dataGridViewAddOnBoard_CellContentClick;
        }
        private void InitializeTriggerPage()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ApcCController.InitializeTriggerPage");

            // Triggers on this page can be built only on these three controller properties.
            _triggerPropertyList = new List<string>();
            _triggerPropertyList.Add("OnlineStatus");
            _triggerPropertyList.Add("CommunicationStatus");
            _triggerPropertyList.Add("PanelFullStatus");
            _triggers.ValidProperties = _triggerPropertyList;

            string strWhereClause;
            object[] whereArgs;
            // A new controller needs no argument, so its actions are limited to those bound to
            // ControllerID 0 or NULL. An existing controller also sees actions bound to its own
            // ObjectID, passed through the single ? placeholder.
            if (_controller.State == ObjectState.New)
            {
                strWhereClause = "Template = 0 AND (ControllerID = 0 OR ControllerID IS NULL)";
                whereArgs = new object[0];
            }
            else
            {
                strWhereClause = "Template = 0 AND (ControllerID = ? OR ControllerID IS NULL OR ControllerID = 0)";
                whereArgs = new object[] { _controller.ObjectID };
            }
            _triggers.AddActionConstraint(typeof(ActivateEvent), true, strWhereClause, whereArgs, false);
        }

        /// <summary>
        /// Adds the display columns Edit, index or type, Configured, Name and, optionally,
        /// Template, in that order. Name therefore sits at cell index 3, which ResetNameColumn
        /// relies on for grids built here.
        /// </summary>
        private void InitBoardDataGridView(DataGridView dataGridView, int numRows, bool bShowTemplate, bool specialInput = false, int startIndex = 0, int increment = 0)
        {
            int[] iWidth;

            // The five entries are the widths of the five columns. Without a template, the last
            // width is 0 and unused, because the Template column is not added.
            if (bShowTemplate)
            {
                iWidth = new int[] { 2, 3, 3, 8, 4 };
            }
            else
            {
                iWidth = new int[] { 2, 4, 3, 11, 0 };
            }

            dataGridView.GridRows = numRows;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView.RowHeadersVisible = false;

            // Allow Editing
            SelectionColumn selectionColumn = new SelectionColumn(SelectionColumnGridColType.EditButton, Resources.Edit, string.Empty, iWidth[0], 20);
            dataGridView.DisplayColumns.Add(selectionColumn);

            // With a positive increment, the index column becomes a combo of four two-digit
            // values. For example, startIndex 0 and increment 4 give "00", "04", "08", "12".
            if (increment > 0)
            {
                // Index
                selectionColumn = new SelectionColumn(SelectionColumnGridColType.Combo, Resources.ApcStarCouplerStar, "SlotIndex", iWidth[1], 20);
                int value = startIndex;
                selectionColumn.GridValues.Add(new GridValue(value.ToString("00"), 0));
                value = value + increment;
                selectionColumn.GridValues.Add(new GridValue(value.ToString("00"), 0));
                value = value + increment;
                selectionColumn.GridValues.Add(new GridValue(value.ToString("00"), 0));
                value = value + increment;
                selectionColumn.GridValues.Add(new GridValue(value.ToString("00"), 0));
                selectionColumn.IndexStartingValue = startIndex;
            }
            else
            {
                if (specialInput == true)
                {
                    // Start indexes 2, 3 and 4 each give a one-entry combo with slot value 3, 4 or
                    // 5. Any other start index gives an input-type combo whose two entries carry
                    // the negative values -1 and -2.
                    switch (startIndex)
                    {
                        case 2:
                            selectionColumn = new SelectionColumn(SelectionColumnGridColType.Combo, Resources.ApcStarCouplerStar, "SlotIndex", iWidth[1], 20);
                            selectionColumn.GridValues.Add(new GridValue(Resources.ApcStarCouplerStar, 3));
                            break;
                        case 3:
                            selectionColumn = new SelectionColumn(SelectionColumnGridColType.Combo, Resources.ApcStarCouplerStar, "SlotIndex", iWidth[1], 20);
                            selectionColumn.GridValues.Add(new GridValue(Resources.ApcStarCouplerMiniStar, 4));
                            break;
                        case 4:
                            selectionColumn = new SelectionColumn(SelectionColumnGridColType.Combo, Resources.ApcStarCouplerStar, "SlotIndex", iWidth[1], 20);
                            selectionColumn.GridValues.Add(new GridValue(Resources.ApcStarCouplerWPSC, 5));
                            break;
                        default:
                            selectionColumn = new SelectionColumn(SelectionColumnGridColType.Combo, Resources.InputType, "SlotIndex", iWidth[1], 20);
                            selectionColumn.GridValues.Add(new GridValue(Resources.Tamper, -1));
                            selectionColumn.GridValues.Add(new GridValue(Resources.PowerFail, -2));
                            break;
                    }
                }
                else
                {
                    // Plain numbered index column; it counts from startIndex.
                    selectionColumn = new SelectionColumn(SelectionColumnGridColType.Index, Resources.Index, "SlotIndex", iWidth[1], 20);
                    selectionColumn.IndexStartingValue = startIndex;
                }
            }
            dataGridView.DisplayColumns.Add(selectionColumn);

            // Configured
            selectionColumn = new SelectionColumn(SelectionColumnGridColType.Configured, Resources.Configured, string.Empty, iWidth[2], 20);
            dataGridView.DisplayColumns.Add(selectionColumn);

            // Name
            selectionColumn = new SelectionColumn(SelectionColumnGridColType.Text, Resources.Name, "Name", iWidth[3], 20);
            dataGridView.DisplayColumns.Add(selectionColumn);

            if (bShowTemplate)
            {
                //Template
                selectionColumn = new SelectionColumn(SelectionColumnGridColType.Text_Lookup, Resources.Template, string.Empty, iWidth[4], 20);
                // The template lookup lists only templates whose ControllerClassType is the
                // ApcController type name.
                selectionColumn.WhereClause = "ControllerClassType = ?";
                object[] objWhereArgs = { typeof(ApcController).ToString() };
                selectionColumn.WhereArgs = objWhereArgs;
                dataGridView.DisplayColumns.Add(selectionColumn);
            }

            // Every grid set up here ends up bound to the main board, except the add-on grid,
            // which keeps the controller binding it was given before this call.
            if (dataGridView != dataGridViewAddOnBoard && dataGridView.DataObject != _mainBoard)
            {
                dataGridView.DataObject = _mainBoard;
            }
        }

        private void InitAddress()
        {
            // Only update the address fields if the hideen numeric input field result was used.
            if (numAddressHidden.Value != 0)
            {
                // The hidden value is split into a low hex digit (value mod 16) and a high digit.
                // For example, 43 gives 43 % 16 = 11, shown "B", and (43 - 11) / 16 = 2, shown
                // "2".
                if (_controller.APCType == APCTypes.Concept3008E)
                {
                    _intAddress5or1 = Convert.ToInt16(numAddressHidden.Value % 16);
                    _intAddress3_8 = (Convert.ToInt16(numAddressHidden.Value) - _intAddress5or1) / 16;
                    txtAddrSwitch5or1.Text = _intAddress5or1.ToString("X");
                    txtAddrSwitch3_8.Text = _intAddress3_8.ToString("X");
                    // For the Concept3008E type, the 3_8 box takes the place and position of the
                    // switch 4 box, so only one high-digit field shows.
                    txtAddrSwitch3_8.Location = txtAddrSwitch4.Location;
                    txtAddrSwitch3_8.Visible = true;
                    txtAddrSwitch4.Visible = false;
                    // On an existing object, CheckSwitch validates both shown digits and writes
                    // the rebuilt address back. Both cached digits are already set above, so each
                    // call rebuilds the same value.
                    if (_controller.State != ObjectState.New)
                    {
                        CheckSwitch(txtAddrSwitch3_8);
                        CheckSwitch(txtAddrSwitch5or1);
                    }
                }
                else
                {
                    _intAddress5or1 = Convert.ToInt32(numAddressHidden.Value) % 16;
                    _intAddress4 = (Convert.ToInt32(numAddressHidden.Value) - _intAddress5or1) / 16;
                    txtAddrSwitch4.Text = _intAddress4.ToString("X");
                    txtAddrSwitch5or1.Text = _intAddress5or1.ToString("X");
                    txtAddrSwitch3_8.Visible = false;
                    txtAddrSwitch4.Visible = true;
                    if (_controller.State != ObjectState.New)
                    {
                        CheckSwitch(txtAddrSwitch4);
                        CheckSwitch(txtAddrSwitch5or1);
                    }
                }
            }
            // The ControlChanged flags on all four address controls are reset even when the hidden
            // value is 0 and nothing was written.
            txtAddrSwitch5or1.ControlChanged = false;
            txtAddrSwitch3_8.ControlChanged = false;
            txtAddrSwitch4.ControlChanged = false;
            numAddressHidden.ControlChanged = false;
        }

        /// <summary>
        /// Validates one address text box and, if it passes, parses its hex digit into the cache
        /// and stores the combined address in numAddressHidden. It returns false at the first
        /// failing check, after setting an error on the box and switching to the General tab.
        /// </summary>
        private bool CheckSwitch(TextBox textBox)
        {
            // 0 Is the combined address is valid?
            if ((cmbApcType.SelectedIndex == 1) || (cmbApcType.SelectedIndex == 3))
            {
                // Combo indexes 1 and 3 use the switch 4 and 5or1 boxes, and both must be
                // non-empty. Index 2 uses the 3_8 and 5or1 boxes instead.
                if ((txtAddrSwitch4.Text == string.Empty) || (txtAddrSwitch5or1.Text == string.Empty))
                {
                    tabControlApc.SelectedTab = tabPageGeneral;
                    textBox.FormErrorProvider.SetError(textBox, Resources.InvalidApcAddressNormal);
                    return false;
                }
            }
            if (cmbApcType.SelectedIndex == 2)
            {
                if ((txtAddrSwitch3_8.Text == string.Empty) || (txtAddrSwitch5or1.Text == string.Empty))
                {
                    tabControlApc.SelectedTab = tabPageGeneral;
                    textBox.FormErrorProvider.SetError(textBox, Resources.InvalidApcAddressNormal);
                    return false;
                }
            }

            // An index of 0 or -1 means no usable type is selected. This check runs only when the
            // combo has an error provider.
            if (cmbApcType.SelectedIndex <= 0 && cmbApcType.FormErrorProvider != null)
            {
                tabControlApc.SelectedTab = tabPageGeneral;
                cmbApcType.FormErrorProvider.SetError(cmbApcType, Resources.InvalidApcType);
                return false;
            }

            switch (cmbApcType.SelectedIndex) // 38EAddress
            {
                case 2:
                    // In the index 2 layout, the high digit may only be 0 or 1, and the low digit
                    // is a single hex digit. This caps the combined address at 1 * 16 + 15 = 31.
                    if (textBox.Name == "txtAddrSwitch3_8")
                    {
                        if (!Regex.IsMatch(textBox.Text, "^[0-1]$", RegexOptions.IgnoreCase))
                        {
                            tabControlApc.SelectedTab = tabPageGeneral;
                            textBox.FormErrorProvider.SetError(textBox, Resources.InvalidApcAddress3_8);
                            return false;
                        }
                    }
                    if (textBox.Name == "txtAddrSwitch5or1")
                    {
                        if (!Regex.IsMatch(textBox.Text, "^[A-F0-9]$", RegexOptions.IgnoreCase))
                        {
                            tabControlApc.SelectedTab = tabPageGeneral;
                            textBox.FormErrorProvider.SetError(textBox, Resources.InvalidApcAddressNormal);
                            return false;
                        }
                    }
                    break;
                case 1:
                case 3:
                    // Exactly one hex character passes this check. IgnoreCase lets lowercase a–f
                    // through, and the hex parse below accepts those as well.
                    if (!Regex.IsMatch(textBox.Text, "^[A-F0-9]$", RegexOptions.IgnoreCase))
                    {
                        tabControlApc.SelectedTab = tabPageGeneral;
                        textBox.FormErrorProvider.SetError(textBox, Resources.InvalidApcAddressNormal);
                        return false;
                    }
                    break;
            }


            // The parsed digit is combined with the cached other digit. For example, switch 4 "2"
            // with a cached low digit of 11 gives 2 * 16 + 11 = 43.
            switch (textBox.Name)
            {
                case "txtAddrSwitch4":
                    _strAddress4 = textBox.Text;
                    _intAddress4 = int.Parse(_strAddress4, NumberStyles.HexNumber);
                    _intAddress = (_intAddress4 * 16) + _intAddress5or1;
                    break;
                case "txtAddrSwitch3_8":
                    _strAddress3_8 = textBox.Text;
                    _intAddress3_8 = int.Parse(_strAddress3_8, NumberStyles.HexNumber);
                    _intAddress = (_intAddress3_8 * 16) + _intAddress5or1;
                    break;
                case "txtAddrSwitch5or1":
                    // For the low digit, the controller's APCType, not the combo index, decides
                    // which cached high digit is paired with it.
                    if (_controller.APCType == APCTypes.Concept3008E)
                    {
                        _strAddress5or1 = textBox.Text;
                        _intAddress5or1 = int.Parse(_strAddress5or1, NumberStyles.HexNumber);
                        _intAddress = (_intAddress3_8 * 16) + _intAddress5or1;
                    }
                    else
                    {
                        _strAddress5or1 = textBox.Text;
                        _intAddress5or1 = int.Parse(_strAddress5or1, NumberStyles.HexNumber);
                        _intAddress = (_intAddress4 * 16) + _intAddress5or1;
                    }
                    break;
            }
            // Writing the result back keeps numAddressHidden as the single combined address that
            // InitAddress and ValidateTypeAndAddress read.
            numAddressHidden.Value = _intAddress;
            return true;
        }

        private void LoadTemplateEditor()
        {
        }


        /// <summary>
        /// Apart from the maintenance-mode tooltip, this wires each create-all and delete-all
        /// toolbar button to the shared select and deselect handlers. Handlers are added with +=,
        /// so every call attaches them once more.
        /// </summary>
        private void AddUnboundToolTips()
        {
            ApcToolTip.SetToolTip(maintenanceModeCheckBox, Resources.ApcMaintenanceModeToolTipText);

            toolStripBtnPanelStatusInputsCreateAll.Click += ApcUtilities.toolStripButtonSelectAll_Click;
            toolStripBtnPanelStatusInputsLCreateAll.Click += ApcUtilities.toolStripButtonSelectAll_Click;
            toolStripBtnInputsCreateAll.Click += ApcUtilities.toolStripButtonSelectAll_Click;
            toolStripBtnOutputsCreateAll.Click += ApcUtilities.toolStripButtonSelectAll_Click;
            toolStripBtnOutputsLCreateAll.Click += ApcUtilities.toolStripButtonSelectAll_Click;
            toolStripBtnReadersCreateAll.Click += ApcUtilities.toolStripButtonSelectAll_Click;
            toolStripBtnReadersLCreateAll.Click += ApcUtilities.toolStripButtonSelectAll_Click;

            toolStripBtnPanelStatusInputsDeleteAll.Click += ApcUtilities.toolStripButtonDeselect_Click;
            toolStripBtnPanelStatusInputsLDeleteAll.Click += ApcUtilities.toolStripButtonDeselect_Click;
            toolStripBtnInputsDeleteAll.Click += ApcUtilities.toolStripButtonDeselect_Click;
            toolStripBtnOutputsDeleteAll.Click += ApcUtilities.toolStripButtonDeselect_Click;
            toolStripBtnOutputsLDeleteAll.Click += ApcUtilities.toolStripButtonDeselect_Click;
            toolStripBtnReadersDeleteAll.Click += ApcUtilities.toolStripButtonDeselect_Click;
            toolStripBtnReadersLDeleteAll.Click += ApcUtilities.toolStripButtonDeselect_Click;
        }

        private void ApcControllerNameChanged(object sender, System.EventArgs e)
        {
            string strNewName = nameTextBox.Text;

            // Nothing is done when the text is unchanged, so repeated events for the same name
            // cost no grid rewrites.
            if (_oldName != strNewName)
            {
                //If this is an existing panel update the board name
                if (!String.IsNullOrEmpty(_oldName) && _mainBoard != null)
                {
                    // The board name is rewritten by replacing the old controller name within it.
                    // The empty-name guard matters because String.Replace throws on an empty
                    // search string.
                    _mainBoard.Name = _mainBoard.Name.Replace(_oldName, strNewName);
                }
                _controller.Name = strNewName;
                _oldName = strNewName;

                // Only a controller whose state is not Unchanged passes its new name on through
                // ParentNameChanged.
                if (_controller.State != ObjectState.Unchanged)
                {
                    ApcUtilities.ParentNameChanged(strNewName);
                }

                // Every child grid, including the add-on grid, has its row names rebuilt with the
                // new controller name.
                DataGridView[] dataGridView = new DataGridView[] { dataGridViewPanelStatusInputs, dataGridViewPanelStatusInputsL, dataGridViewInputs, dataGridViewOutputs, dataGridViewOutputsL, dataGridViewReaders, dataGridViewReadersL, dataGridViewAddOnBoard };
                ResetNameColumn(dataGridView, strNewName);
            }
        }

        private static void ResetNameColumn(DataGridView[] dataGridViewCollection, string strName)
        {
            foreach (DataGridView dgv in dataGridViewCollection)
            {
                ResetNameColumn(dgv, strName);
            }
        }

        /// <summary>
        /// Only rows with a null Tag and a value in the Name cell are renamed. Text from the first
        /// dash on is cut off, then the remainder is formatted with the new name. For example,
        /// "Input 3-OldName" keeps "Input 3" before formatting.
        /// </summary>
        private static void ResetNameColumn(DataGridView dataGridView, string strName)
        {
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                DataGridViewRow currentRow = dataGridView.Rows[i];
                if (currentRow.Tag == null && currentRow.Cells[3].Value != null)
                {
                    string strDisplayedValue = currentRow.Cells[3].Value.ToString();
                    int dashIndex = strDisplayedValue.IndexOf('-');
                    if (dashIndex >= 0)
                    {
                        strDisplayedValue = strDisplayedValue.Substring(0, dashIndex);
                    }
                    string strNewName = String.Format(CultureInfo.InvariantCulture, Resources.IStarNamedChildNameFormat, strDisplayedValue, strName);
                    // A name longer than DefaultLengthNameColumn is cut to its first 99
                    // characters.
                    if (strNewName.Length <= DefaultLengthNameColumn)
                    {
                        currentRow.Cells[3].Value = strNewName;
                    }
                    else
                    {
                        currentRow.Cells[3].Value = strNewName.Substring(0, 99);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the three switch boxes, the hidden value and every cached digit to zero, leaving
        /// the text and number caches matching.
        /// </summary>
        private void CleanAddress()
        {
            txtAddrSwitch3_8.Text = "0";
            txtAddrSwitch4.Text = "0";
            txtAddrSwitch5or1.Text = "0";

            numAddressHidden.Value = 0;
            _intAddress4 = 0;
            _intAddress5or1 = 0;
            _intAddress3_8 = 0;
            _strAddress4 = "0";
            _strAddress5or1 = "0";
            _strAddress3_8 = "0";
        }

        private void ResetWhereClauses()
        {
            //Add What ever Where Clause needed for the Liners.
            _portWhereClause = String.Format(CultureInfo.CurrentCulture, "Template=0", new object[] { });
        }

        /// <summary>
        /// The connection type is checked before the APC type, and the handler stops at the first
        /// Unknown. When both are known, only the APC type error is cleared and Cancel is set to
        /// false.
        /// </summary>
        private void ValidateUnknown(object sender, SaveObjectEventArgs args)
        {
            if (_controller.ConnectType == ConnectTypes.Unknown)
            {
                tabControlApc.SelectedTab = tabPageGeneral;
                cmbConnectionType.FormErrorProvider.SetError(cmbConnectionType, Resources.Unknown);
                args.CancelArgs.Cancel = true;
                return;
            }

            if (_controller.APCType == APCTypes.Unknown)
            {
                tabControlApc.SelectedTab = tabPageGeneral;
                cmbApcType.FormErrorProvider.SetError(cmbApcType, Resources.Unknown);
                args.CancelArgs.Cancel = true;
                return;
            }

            cmbApcType.FormErrorProvider.SetError(cmbApcType, string.Empty);
            args.CancelArgs.Cancel = false;
        }

        private void ValidatePercentFull(object sender, SaveObjectEventArgs args)
        {
            // PercentFull must lie between 0 and DefaultLengthNameColumn inclusive. A value
            // outside that range cancels the save without setting error text on numPercentFull.
            if ((_controller.PercentFull < 0) ||
                (_controller.PercentFull > DefaultLengthNameColumn))
            {
                tabControlApc.SelectedTab = tabPageGeneral;
                args.CancelArgs.Cancel = true;
                return;
            }

            numPercentFull.FormErrorProvider.SetError(numPercentFull, string.Empty);
            args.CancelArgs.Cancel = false;
        }

        private void ValidateTypeAndAddress(object sender, SaveObjectEventArgs args)
        {
            // Both digits are checked even when the first fails, so each box shows its own error.
            // Any APC type other than the two Standard types and Concept3008E is rejected
            // outright.
            if ((_controller.APCType == APCTypes.Standard) || (_controller.APCType == APCTypes.Standard_24x8Mapping))
            {
                if (!CheckSwitch(txtAddrSwitch4))
                {
                    args.CancelArgs.Cancel = true;
                }

                if (!CheckSwitch(txtAddrSwitch5or1))
                {
                    args.CancelArgs.Cancel = true;
                }
            }
            else if (_controller.APCType == APCTypes.Concept3008E)
            {
                if (!CheckSwitch(txtAddrSwitch3_8))
                {
                    args.CancelArgs.Cancel = true;
                }

                if (!CheckSwitch(txtAddrSwitch5or1))
                {
                    args.CancelArgs.Cancel = true;
                }

                // This runs after CheckSwitch has written the combined address, so it checks the
                // fresh value. For example, 1F (31) passes, while anything higher cancels the
                // save.
                if (numAddressHidden.Value > 31)
                {
                    args.CancelArgs.Cancel = true;
                }
            }
            else
            {
                cmbApcType.FormErrorProvider.SetError(cmbApcType, Resources.InvalidApcType);
                args.CancelArgs.Cancel = true;
            }

            // Any failure above returns to the General tab; the type error is cleared only on
            // success.
            if (args.CancelArgs.Cancel)
            {
                tabControlApc.SelectedTab = tabPageGeneral;
                return;
            }

            cmbApcType.FormErrorProvider.SetError(cmbApcType, string.Empty);
        }

        private void ValidateActionItemTimeZones(object sender, SaveObjectEventArgs args)
        {
            // If the Time Zone has not changed for the APC or if there are
            // no mismatched action items, do not bother to show the message
            // box.
            if ((_oldTimeZone != _controller.TimeZone) && getMismatchedTimeZoneActions())
            {
                // The user is asked only when the time zone changed and at least one action
                // differs. Cancel aborts the save, while OK leaves the Cancel flag as it was.
                if (MessageBox.Show(Resources.TimeZoneMismatchWarning, Resources.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    args.CancelArgs.Cancel = true;
            }
        }

        /// <summary>
        /// Loads this controller's action views by class type name and object ID. It returns true
        /// at the first action whose time zone, passed through ConvertNulltoHostTimeZone, differs
        /// from the controller's zone converted the same way.
        /// </summary>
        private bool getMismatchedTimeZoneActions()
        {
            bool bResult = false;
            // First check applicable action items to see if the PanelTimeZone 
            // differs from the action item timezone. 
            // SHR00005674765 : Default time zone not set for action for a time picker
            string strWhereClause = "ControllerClassType = ? and ControllerObjectID = ?";
            object[] strArgs = { _controller.ClassType.FullName, _controller.ObjectID };

            using (IDataServiceCollection colControllerAction = ClientServerConnection.Instance.FindCollection(typeof(ControllerActionView), strWhereClause, strArgs) as IDataServiceCollection)
            {
                // The as cast yields null for a result that is not an IDataServiceCollection, and
                // a null or empty collection leaves the result false.
                if ((colControllerAction != null) && (colControllerAction.Count > 0))
                {
                    foreach (ControllerActionView action in colControllerAction)
                    {
                        if (LanneDex.CrossFire.Common.Misc.Utility.ConvertNulltoHostTimeZone(action.AITimeZoneID) != LanneDex.CrossFire.Common.Misc.Utility.ConvertNulltoHostTimeZone(_controller.TimeZone))
                        {
                            bResult = true;
                            break;
                        }
                    }
                }
            }

            return bResult;
        }
        private void ValidateHostTime(object sender, SaveObjectEventArgs args)
        {
            //SHR00005219xxx, can't set 'HostCommFailDelayTime' greater than 4:00
            if (dTimePickHostComm.Value.Minute > 4 || (dTimePickHostComm.Value.Minute == 4 && dTimePickHostComm.Value.Second > 0))
            {
                // Only the minute and second parts of the picker are examined. For example, 4:00
                // passes, while 4:01 and 5:00 are rejected.
                tabControlApc.SelectedTab = tabCommunications;
                dTimePickHostComm.FormErrorProvider.SetError(dTimePickHostComm, Resources.OutOfRangeHostCommFailDelay);
                args.CancelArgs.Cancel = true;
            }
            else
            {
                dTimePickHostComm.FormErrorProvider.SetError(dTimePickHostComm, string.Empty);
                args.CancelArgs.Cancel = false;
            }
        }

        //SHR00006058314, total delay time(Poll Period and Panel Comm Fail) should not exceed 850 Sec.
        private void ValidateCombinedPollPeroidAndCommFailDelay(object sender, SaveObjectEventArgs args)
        {
            // The two values are summed before comparing. For example, 600 + 250 = 850 passes,
            // while 600 + 251 fails and puts the error on both fields.
            if ((numPollPeriod.Value + numCommFailDelay.Value) > 850)
            {
                tabControlApc.SelectedTab = tabCommunications;
                numPollPeriod.FormErrorProvider.SetError(numPollPeriod, Resources.OutOfRangeCombinedPollAndPanelCommFailDelayl);
                numCommFailDelay.FormErrorProvider.SetError(numCommFailDelay, Resources.OutOfRangeCombinedPollAndPanelCommFailDelayl);
                args.CancelArgs.Cancel = true;
            }
            else
            {
                numPollPeriod.FormErrorProvider.SetError(numPollPeriod, string.Empty);
                numCommFailDelay.FormErrorProvider.SetError(numCommFailDelay, string.Empty);
                args.CancelArgs.Cancel = false;
            }
        }
        #endregion
    }
}
