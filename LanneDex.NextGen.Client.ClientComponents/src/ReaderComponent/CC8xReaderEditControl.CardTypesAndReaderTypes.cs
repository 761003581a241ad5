/*
 * Sets up the CC8x reader editor's card-type grid and reader-type combo box, and binds its status
 * text boxes. The grid shows one row per ReaderCardTypePair in the reader's container: a read-only
 * name and a 0/1 check box. Each pair's ProcessPriority holds that row's position plus one,
 * negated when the box is cleared. The grid is filled either from existing pairs or with four new
 * default pairs, then CellValueChanged keeps the priorities in step with the check boxes. The
 * reader types offered depend on the controller type and the board class. The list builders may
 * force a single type, offer a short list that always includes the current type, or offer a fixed
 * gateway list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    /// <summary>
    /// CC8x reader edit user-control
    /// </summary>
    public partial class CC8xReaderEditControl : ReaderEditControl, ISupportedCommonTabs
    {
        #region Methods

        /// <summary>
        /// Rebuilds the card-type grid and fills the auto-dim combo box. It fills the grid from the
        /// reader's existing card-type pairs or, if there are none, creates the default pairs. It
        /// renumbers every pair's ProcessPriority from its grid position and only then attaches the
        /// cell-change handler.
        /// </summary>
        private void InitializeTouchscreenGrid()
        {
            //Clean grid
            dataGridViewCardTypes.Rows.Clear();
            dataGridViewCardTypes.Columns.Clear();
            // The grid is cleared and rebuilt column by column, so nothing from an earlier layout
            // remains.
            dataGridViewCardTypes.GridType = typeof(ReaderCardTypePair);
            dataGridViewCardTypes.RowHeadersVisible = false;
            dataGridViewCardTypes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCardTypes.RowHeadersVisible = true;

            //creating 2 columns for the way list is represented
            dataGridViewCardTypes.ColumnCount = 2;

            // Column 0 holds the translated card-type name, which the user reads but cannot edit,
            // and takes 80 of the 100 fill-weight units.
            dataGridViewCardTypes.Columns[0].Name = Resources.CardTypes;
            dataGridViewCardTypes.Columns[0].ReadOnly = true;
            dataGridViewCardTypes.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCardTypes.Columns[0].FillWeight = 80;

            // The check box stores the ints 0 and 1 rather than booleans. The change handler and
            // the row-filling code read and write these cells as int.
            DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn() { Name = Resources.Configured, FalseValue = 0, TrueValue = 1, Visible = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, FillWeight = 20 };
            // Inserting at index 1 moves the second of the two generated columns to index 2, which
            // is then removed. The grid ends with just the name column and this check box column.
            dataGridViewCardTypes.Columns.Insert(1, checkBoxColumn);

            //E-X1331 requirement: Delete default column (Complete row)
            dataGridViewCardTypes.Columns.RemoveAt(2);

            // Each translated AutoDimTimeout value is keyed by its enum value. The combo box shows
            // the translated text and uses the key as its value.
            foreach(Utilities.EnumValues value in Utilities.GetEnumValues(typeof(AutoDimTimeout), typeof(iStarReader)))
            {
                dimValuesDictionary.Add(value.enumValue, value.translatedEnumName);
            }

            this.comboBoxAutoDimTimeout.DataSource = new BindingSource(dimValuesDictionary, null);
            comboBoxAutoDimTimeout.DisplayMember = "Value";
            comboBoxAutoDimTimeout.ValueMember = "Key";

            // KeyValuePair compares by key and value, so a newly built pair selects the matching
            // entry in the bound list. The reader's ShutdownTimeout has to be one of the keys
            // added above for the indexer lookup to succeed.
            this.comboBoxAutoDimTimeout.SelectedItem = new KeyValuePair<int, string>(_thisiStarReader.ShutdownTimeout, dimValuesDictionary[_thisiStarReader.ShutdownTimeout]);

            // The auto-dim brightness is limited to 0 through 100.
            numericUpDownBrightnessAutoDim.Minimum = 0;
            numericUpDownBrightnessAutoDim.Maximum = 100;

            // If the container holds no card-type pairs, the reader has none configured yet and
            // the four default pairs are created.
            if (_thisiStarReader.Container.OfType<ReaderCardTypePair>().Count() == 0)
            {
                this.FillCardTypesGridOnNewObject();
            }
            else
            {
                try
                {
                    // This query is deferred and is run once per loop below. Each loop sees the
                    // container's pairs in their container order, not sorted by their old
                    // priority.
                    IEnumerable<ReaderCardTypePair> existingList = this._thisCC8xReader.Container.Where(c => c is ReaderCardTypePair)
                        .Cast<ReaderCardTypePair>();

                    // Add valid row data to grid, where 
                    // first add enabled ones
                    foreach (var io in existingList.Where(x => x.ProcessPriority >= 0))
                    {
                        // Checked pairs come first and are renumbered 1, 2, ... by row. For
                        // example, stored priorities 5, -2, 3 give rows 5→1 and 3→2, and the
                        // negative pair then becomes -3 in row 2. A stored priority of 0 counts as
                        // checked.
                        int rowIndex = dataGridViewCardTypes.Rows.Add();
                        if (rowIndex >= 0)
                        {
                            // Positive numbers indicate that the card type should be configured.
                            io.ProcessPriority = rowIndex + 1;

                            dataGridViewCardTypes.Rows[rowIndex].Tag = io;
                            string cardType = GetCardTypeString(io.CardType);
                            dataGridViewCardTypes.Rows[rowIndex].Cells[0].Value = cardType;
                            dataGridViewCardTypes.Rows[rowIndex].Cells[1].Value = 1;
                        }
                    }

                    // Then add disabled ones
                    foreach (var io in existingList.Where(x => x.ProcessPriority < 0))
                    {
                        // Unchecked pairs follow, and each gets the negated position of its row.
                        int rowIndex = dataGridViewCardTypes.Rows.Add();
                        if (rowIndex >= 0)
                        {
                            // Negative numbers indicate that the card type should not be configured.
                            io.ProcessPriority = ((rowIndex + 1) * -1);

                            dataGridViewCardTypes.Rows[rowIndex].Tag = io;
                            string cardType = GetCardTypeString(io.CardType);
                            dataGridViewCardTypes.Rows[rowIndex].Cells[0].Value = cardType;
                            dataGridViewCardTypes.Rows[rowIndex].Cells[1].Value = 0;
                        }
                    }

                    // Runs only after both loops have filled the grid, so the button state
                    // reflects every row.
                    UpdateTouchscreenButtonState();
                }
                catch
                {
                }
            }

            // The handler is attached only after the cells have been filled, so filling the grid
            // does not rewrite priorities through it.
            dataGridViewCardTypes.CellValueChanged += DataGridViewCardTypes_CellValueChanged;
        }

        /// <summary>
        /// Keeps a pair's ProcessPriority in step with its check box. For example, clearing the box
        /// in row 2 stores -3 and checking it again stores 3. Changes to the name column are
        /// ignored.
        /// </summary>
        private void DataGridViewCardTypes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                // The cell value is the int 0 or 1 set by the column's FalseValue and TrueValue,
                // or by the fill code. The Tag holds the pair the row was built from.
                int value = (int)dataGridViewCardTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                ReaderCardTypePair thisReaderCard = dataGridViewCardTypes.Rows[e.RowIndex].Tag as ReaderCardTypePair;
                if (thisReaderCard != null)
                {
                    if (value == 0)
                    {
                        thisReaderCard.ProcessPriority = ((e.RowIndex + 1) * -1);
                    }
                    else if (value == 1)
                    {
                        thisReaderCard.ProcessPriority = (e.RowIndex + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the default pairs in the order Prox, iClass, Mifare, Seos with priorities 1 to
        /// 4. Each pair is added to the reader's container and shown as a checked row.
        /// </summary>
        private void FillCardTypesGridOnNewObject()
        {
            int rowIndex = 0;
            string cardType = string.Empty;
            for (int i = 1; i < 5; i++)
            {
                // Creation goes through the shared server connection. A null result skips that
                // card type, and the remaining rows then no longer have priority equal to row
                // index plus one.
                ReaderCardTypePair newReaderCard = (ReaderCardTypePair)ClientServerConnection.Instance.CreateObject(typeof(ReaderCardTypePair));
                if (newReaderCard != null)
                {
                    newReaderCard.ProcessPriority = i;
                    switch (i)
                    {
                        case 1:
                            newReaderCard.CardType = CardTypeVenderEnum.Prox;
                            cardType = GetCardTypeString(newReaderCard.CardType);
                            break;

                        case 2:
                            newReaderCard.CardType = CardTypeVenderEnum.iClass;
                            cardType = GetCardTypeString(newReaderCard.CardType);
                            break;

                        case 3:
                            newReaderCard.CardType = CardTypeVenderEnum.Mifare;
                            cardType = GetCardTypeString(newReaderCard.CardType);
                            break;
                        case 4:
                            newReaderCard.CardType = CardTypeVenderEnum.Seos;
                            cardType = GetCardTypeString(newReaderCard.CardType);
                            break;
                        default:
                            break;

                    }

                    // The new pair is added to the reader's container before its row is created,
                    // so the container and the grid get the same pairs in the same order.
                    this._thisCC8xReader.Container.Add(newReaderCard);
                    rowIndex = dataGridViewCardTypes.Rows.Add();
                    if (rowIndex >= 0)
                    {
                        dataGridViewCardTypes.Rows[rowIndex].Tag = newReaderCard;
                        dataGridViewCardTypes.Rows[rowIndex].Cells[0].Value = cardType;
                        dataGridViewCardTypes.Rows[rowIndex].Cells[1].Value = 1;
                    }
                }
            }

            // Ensure drop down list sub options aren't selected by default
            dataGridViewCardTypes.Rows[0].Selected = false;

            UpdateTouchscreenButtonState();
        }

        /// <summary>
        /// Maps the four supported card types to their localized names. Any other value gives an
        /// empty string, which then appears as a blank name in the grid.
        /// </summary>
        private string GetCardTypeString(CardTypeVenderEnum cardType)
        {
            string cardTypeString = "";
            switch (cardType)
            {
                case CardTypeVenderEnum.Mifare:
                    cardTypeString = Resources.CardTypeVenderEnum_Mifare;
                    break;
                case CardTypeVenderEnum.Prox:
                    cardTypeString = Resources.CardTypeVenderEnum_Prox;
                    break;
                case CardTypeVenderEnum.iClass:
                    cardTypeString = Resources.CardTypeVenderEnum_iClass;
                    break;
                case CardTypeVenderEnum.Seos:
                    cardTypeString = Resources.CardTypeVenderEnum_Seos;
                    break;
                default:
                    break;
            }
            return cardTypeString;
        }

        /// <summary>
        /// Binds each status text box's Text to a property of the reader binding source with
        /// formatting enabled. The tamper box uses the member name held in _tamperStatus, while the
        /// others use literal property names.
        /// </summary>
        private void BindStatusTabControls()
        {
            textBoxPinRequiredStatus.DataBindings.Add("Text", ReaderBindingSource, "PinRequiredStatus", true);
            textBoxTamperStatus.DataBindings.Add("Text", ReaderBindingSource, _tamperStatus, true);
            textBoxCommunicationsOKStatus.DataBindings.Add("Text", ReaderBindingSource, "CommunicationOkStatus", true);
            textBoxKeypadallowStatus.DataBindings.Add("Text", ReaderBindingSource, "KeypadCommandAllowStatus", true);
            textBoxFWVersion.DataBindings.Add("Text", ReaderBindingSource, "FirmwareVersionStatus", true);			
        }

        /// <summary>
        /// Writes the chosen reader type into the reader and rebuilds the IO page for it.
        /// </summary>
        private void comboBoxReaderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler does nothing when no item is selected, for example when the item list is
            // empty.
            if (comboBoxReaderType.SelectedItem == null)
            {
                return;
            }
            // The ultra reader options and scramble keypad are set up again only while the reader
            // is still a template, so a saved reader keeps its existing options.
            _thisCC8xReader.ReaderType = ((ReaderTypeComboBoxItem)comboBoxReaderType.SelectedItem).ReaderType;
            InitIOPage();
            // if this is a new unsaved object...
            if (_thisCC8xReader.Template)
            {
                InitializeUltraReaderOptions();
                InitScrambleKeypad();
            }
        }

        /// <summary>
        /// Initializes list of available reader types. Reader type combo box is
        /// initialized with only those types of readers that can be attached to
        /// iStar board to which reader currently belongs. For example Micro2k
        /// reader types are excluded for readers belonging to main board.
        /// </summary>
        private void InitReaderTypesList()
        {
            // With no controller the combo box is left as it is, because the controller type
            // decides which list is built.
            if (_thisCC8xReader.Controller == null)
            {
                return;
            }
            // For the six listed iStar controller types, readers on an Aperio hub board get the
            // fixed gateway list and all other readers get the ultra list. Every other controller
            // type chooses by board class instead.
            switch (IStarControllerType)
            {
                case ControllerTypes.iStarU1:
                case ControllerTypes.iStarGP:
                case ControllerTypes.iStarGP2:
                case ControllerTypes.iStarU16:
                case ControllerTypes.iStarU8R8:
                case ControllerTypes.iStarAP2:
                    {

                        if (_thisCC8xReader.BoardClassType == typeof(iStarAperioHubBoard))
                            SetupGatewayReaderTypesList();
                        else
                            SetupUltraReaderTypesList();
                        break;
                    }
                // The board checks run in order and the first matching class wins. A board that
                // matches none of them gets the default reader type setup.
                default:

                    if (_thisCC8xReader.Board is iStarGCBoard)
                    {
                        ForceReaderToType(ReaderTypes.ReaderTypeiStarGCRdr);
                    }
                    else if (_thisCC8xReader.Board is iStarComBoard)
                    {
                        SetIstarComBoardReaderTypes();
                    }
                    else if (_thisCC8xReader.Board is ApcMainBoard
                        || _thisCC8xReader.Board is ApcStarCouplerStar
                        || _thisCC8xReader.Board is ApcStarCouplerMiniStar)
                    {
                        // Main and star coupler boards offer Wiegand and Optor, plus the reader's
                        // current type if it is a different known type.
                        SetReaderTypeSelections(new List<ReaderTypes>() { ReaderTypes.ReaderTypeWeigand, ReaderTypes.ReaderTypeOptor });
                    }
                    else if (_thisCC8xReader.Board is ApcStarCouplerWPSC)
                    {
                        // A WPSC coupler allows only Wiegand. The single item is selected and
                        // locked, and the IO tab is removed from the tab control.
                        comboBoxReaderType.Items.Clear();
                        comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderTypeWeigand), ReaderTypes.ReaderTypeWeigand));
                        comboBoxReaderType.SelectedIndex = 0;
                        comboBoxReaderType.Enabled = false;
                        tabControlReader.TabPages.Remove(tabPageIO);
                    }
                    else if (_thisCC8xReader.Board is iStarPIM485Board)
                    {
                        // A PIM485 board always uses the Modbus reader type.
                        ForceReaderToType(ReaderTypes.Modbus);
                    }
                    else
                    {
                        SetupDefaultReaderType();
                    }

                    break;
            }
        }

        /// <summary>
        /// This method makes selection of reader types for Com Board
        /// </summary>
        private void SetIstarComBoardReaderTypes()
        {
            // The caller only gets here after checking that Board is an iStarComBoard, so this
            // cast has a board to work with.
            iStarComBoard comBoard = _thisCC8xReader.Board as iStarComBoard;
            // Each of the three listed protocols fixes the reader type. Any other protocol leaves
            // a choice.
            if (comBoard.Protocol == iStarComBoardProtocol.iStar3Byte)
            {
                ForceReaderToType(ReaderTypes.ReaderTypeUltraThree);
            }
            else if (comBoard.Protocol == iStarComBoardProtocol.SnowbirdUSWG)
            {
                ForceReaderToType(ReaderTypes.ReaderTypeSnowbirdUSWG);
            }
            else if (comBoard.Protocol == iStarComBoardProtocol.GallowsUSWG)
            {
                ForceReaderToType(ReaderTypes.ReaderTypeGallowsUSWG);
            }
            else
            {
                // Under an ultra ACM board only Optor is offered. Elsewhere both Wiegand and Optor
                // are offered, each list extended by the current type where needed.
                if (comBoard.Parent is iStarUltraACMBoard)
                {
                    SetReaderTypeSelections(new List<ReaderTypes>() { ReaderTypes.ReaderTypeOptor });
                }
                else
                {
                    SetReaderTypeSelections(new List<ReaderTypes>() { ReaderTypes.ReaderTypeWeigand, ReaderTypes.ReaderTypeOptor });
                }
            }
        }

        /// <summary>
        /// This emthod adds permissible reader types to combo box list
        /// and selects 1st reader type
        /// </summary>
        /// <param name="includedTypes">Permissible reader types</param>
        private void SetReaderTypeSelections(List<ReaderTypes> includedTypes)
        {
            // This appends to the caller's list, which is then shown as is. Combo position
            // therefore equals list index, so IndexOf gives the item to select.
            comboBoxReaderType.Items.Clear();
            // A known current type outside the permitted set is appended so it can still be shown
            // and selected. For example, with {Weigand, Optor} and a current type of Modbus, the
            // items become Weigand, Optor, Modbus and index 2 is selected.
            if (!includedTypes.Contains(this._thisCC8xReader.ReaderType) && this._thisCC8xReader.ReaderType != ReaderTypes.ReaderTypeUnknown)
            {
                includedTypes.Add(this._thisCC8xReader.ReaderType);
            }
            foreach (ReaderTypes item in includedTypes)
            {
                comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(item), item));
            }

            // Set the currently selected reader type
            if (this._thisCC8xReader.ReaderType == ReaderTypes.ReaderTypeUnknown)
            {
                // An unknown reader type has no entry of its own, so the first permitted type is
                // selected.
                comboBoxReaderType.SelectedIndex = 0;
            }
            else
            {
                comboBoxReaderType.SelectedIndex = includedTypes.IndexOf(this._thisCC8xReader.ReaderType);
            }
        }


        /// <summary>
        /// This method makes a selection of reader types for Gateway Board
        /// </summary>
        private void SetupGatewayReaderTypesList()
        {
            // The gateway list has fourteen items in a fixed order. ConvertToGatewayIndex's result
            // is used as a position in this list, so this order and that mapping have to match.
            comboBoxReaderType.Items.Clear();
            comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderTypeAperioOptor), ReaderTypes.ReaderTypeAperioOptor));
            comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderTypeAperioWeigand), ReaderTypes.ReaderTypeAperioWeigand));
            comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderType48BitDataGap), ReaderTypes.ReaderType48BitDataGap));
            comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderType34Bit), ReaderTypes.ReaderType34Bit));
            comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderTypePdc8Bit), ReaderTypes.ReaderTypePdc8Bit));
            comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderTypePdc16Bit), ReaderTypes.ReaderTypePdc16Bit));
            comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderTypePdcAperio), ReaderTypes.ReaderTypePdcAperio));
            comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderTypePdc37Bit), ReaderTypes.ReaderTypePdc37Bit));
            comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderTypePdc40Bit), ReaderTypes.ReaderTypePdc40Bit));
            comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderTypeiStarWiegand), ReaderTypes.ReaderTypeiStarWiegand));
            comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderTypeiStarWiegandKeypad), ReaderTypes.ReaderTypeiStarWiegandKeypad));
            comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderTypeWiegand66Bit), ReaderTypes.ReaderTypeWiegand66Bit));
            comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderTypeWiegand80Bit), ReaderTypes.ReaderTypeWiegand80Bit));
            comboBoxReaderType.Items.Add(new ReaderTypeComboBoxItem(Utilities.GetEnumTranslatedValue(ReaderTypes.ReaderTypeWiegand42Bit), ReaderTypes.ReaderTypeWiegand42Bit));

            // For a modified reader, Aperio Optor selects the first item and the combo stays
            // editable. Any other type selects its gateway position and locks the combo.
            switch (this._thisCC8xReader.State)
            {
                case ObjectState.Modified:
                    if (_thisCC8xReader.ReaderType == ReaderTypes.ReaderTypeAperioOptor)
                    {
                        // Item 0 is Aperio Optor, the first item added above.
                        comboBoxReaderType.SelectedIndex = 0;
                        this._thisCC8xReader.ReaderType = ReaderTypes.ReaderTypeAperioOptor;
                    }
                    else
                    {
                        comboBoxReaderType.SelectedIndex = ConvertToGatewayIndex(_thisCC8xReader.ReaderType);
                        comboBoxReaderType.Enabled = false;
                    }
                    break;
                default:
                    // In any state other than Modified, the current type's gateway position is
                    // selected. The combo is locked while the reader is enabled and unlocked while
                    // it is disabled.
                    comboBoxReaderType.SelectedIndex = ConvertToGatewayIndex(_thisCC8xReader.ReaderType);
                    if (_thisCC8xReader.Enabled)
                    {
                        comboBoxReaderType.Enabled = false; // [3617]
                    }
                    else
                    {
                        comboBoxReaderType.Enabled = true;
                    }
                    break;
            }
        }

        #endregion Methods
    }
}
