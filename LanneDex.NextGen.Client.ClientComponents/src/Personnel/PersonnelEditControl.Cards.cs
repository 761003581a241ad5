/*
 * Binds the personnel editor's credential panel to the credential chosen in the cards grid, adds
 * card and PIN-only credentials, and checks edited grid cells. Adding a credential runs
 * addCredential, then AddCredentialToGrid, which fills the row and calls
 * UpdateScreenWithSelectedCard; entering a row runs dgvCards_RowEnter, which calls updateCHUID and
 * then the same rebinding method. UpdateScreenWithSelectedCard points CredentialBindingSource at
 * the card, rebinds the UDF and non-UDF mapped controls, and gives the card to the controls in the
 * credential group boxes. Once _bSaved is set, rebinding, row entry and cell validation all return
 * at once. The credential counters rise only after a successful add, and they cap how many cards
 * and PIN-only entries can be added.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CCUREIDBadgeData;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    using CHUIDFormat = LanneDex.NextGen.Common.SecurityObjects.CHUIDFormat;
    public partial class PersonnelEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl
    {
        void UpdateScreenWithSelectedCard(LanneDex.NextGen.Common.SecurityObjects.Credential cardInList, bool addingCredential = false)
        {
            // After _bSaved is set nothing is rebound, so the panel keeps showing whatever it last
            // held.
            if (_bSaved)
            {
                return;
            }
            // _CardSelected records that a credential is now bound to the panel.
            _CardSelected = true;
            DataServiceObject dso = cardInList;
            // Every ResetBinding call below binds against this source, so it must hold the card
            // before the loops run.
            CredentialBindingSource.DataSource = cardInList;

            // The badge layout selector is rebound only when its value differs from this card's
            // layout key; see InitializeBadgeLayoutField.
            InitializeBadgeLayoutField (cardInList);
            
            // For each UDF control, a pending edit raises _changed before the rebinding replaces
            // the control's value. Saving runs only for a card that is not New and only when no
            // credential is being added, so a freshly created card skips it.
            foreach (UdfMap map in _udfMapCreden)
            {
                ICrossfireUserControl control = map.UdfControl as ICrossfireUserControl;
                if (control != null)
                {
                    if (control.IsChanged)
                    {
                        _changed = true;
                    }

                    if (dso != null && dso.State != ObjectState.New && !addingCredential)
                    {
                        control.Saving ();
                    }
                    ResetBinding (dso, map.UdfControl, (map.Fd).FieldName, CredentialBindingSource);
                    // After rebinding, a masked box has its errors cleared. A blank Mask is
                    // restored from MaskCopy, and a non-empty TextCopy is written back into Text,
                    // before Initialized runs.
                    if (control is UDFMaskedTextBox)
                    {
                        ((UDFMaskedTextBox)control).ComponentErrorProvider.Clear ();
                        ((UDFMaskedTextBox)control).ErrorCount = 0;
                        if (((UDFMaskedTextBox)control).Mask == "")
                        {
                            ((UDFMaskedTextBox)control).Mask = ((UDFMaskedTextBox)control).MaskCopy;
                        }
                        if (((UDFMaskedTextBox)control).TextCopy != "")
                        {
                            ((UDFMaskedTextBox)control).Text = ((UDFMaskedTextBox)control).TextCopy;
                        }
                    }
                    control.Initialized ();
                }
            }
            // UnboundControl entries are left out here and handled by ProcessUnboundControls.
            // Hidden controls also skip Saving, on top of the New and adding checks used above.
            foreach (NonUdfMap map in _nonUdfMapCreden.Where (cs => !(cs is UnboundControl)))
            {
                ICrossfireUserControl control = map.TheControl as ICrossfireUserControl;
                if (control != null)
                {
                    if (control.IsChanged)
                    {
                        _changed = true;
                    }

                    if (dso != null && dso.State != ObjectState.New && !IsHiddenControl (map.TheControl.Name) && !addingCredential)
                    {
                        control.Saving ();
                    }
                    ResetBinding (dso, map.TheControl, map.Fn, CredentialBindingSource);
                    control.Initialized ();
                }
            }

            // Passing _bSaving means that during a save the unbound values are written into the
            // card instead of being loaded from it.
            ProcessUnboundControls (dso, _bSaving);

            // These four loops give the card to every ICrossfireUserControl in the credential
            // group boxes. A control whose DataObject is the personnel object keeps it, so
            // person-level fields placed in these boxes are not moved onto the credential.
            foreach (Control cardControl in groupBoxExtendedCard.Controls)
            {
                var iCrossfireControl = cardControl as ICrossfireUserControl;
                if (iCrossfireControl == null 
                    || iCrossfireControl.DataObject == _ourPersonnelObject) continue;
                iCrossfireControl.DataObject = cardInList;
            }
            foreach (Control cardControl in groupBoxStandardCard.Controls)
            {
                var iCrossfireControl = cardControl as ICrossfireUserControl;
                if (iCrossfireControl == null
                    || iCrossfireControl.DataObject == _ourPersonnelObject) continue;
                iCrossfireControl.DataObject = cardInList;
            }
            foreach (Control cardControl in groupBoxCredentialStatus.Controls)
            {
                var iCrossfireControl = cardControl as ICrossfireUserControl;
                if (iCrossfireControl == null
                    || iCrossfireControl.DataObject == _ourPersonnelObject) continue;
                iCrossfireControl.DataObject = cardInList;
            }
            foreach (Control cardControl in groupBoxPINOnly.Controls)
            {
                var iCrossfireControl = cardControl as ICrossfireUserControl;
                if (iCrossfireControl == null
                    || iCrossfireControl.DataObject == _ourPersonnelObject) continue;
                iCrossfireControl.DataObject = cardInList;
            }

            // For PIN-only credentials the CHUID box is emptied and the card number box shows the
            // PIN resource text. Other cards show DisplayableCHUID and CardNumber formatted in the
            // current culture.
            if (cardInList.AccessType == PersonnelAccessTypes.PINOnly)
            {
                textBoxCHUID.Text = strEmpty;
                textBoxCardnum.Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.PIN);
            }
            else
            {
                textBoxCHUID.Text = cardInList.DisplayableCHUID;
                textBoxCardnum.Text = cardInList.CardNumber.ToString(CultureInfo.CurrentCulture);
            }

            // The PIN is zero-padded to _pinLength digits using a format string built at run time.
            // For example, with _pinLength 4 the format is "{0:D4}", and a DecodedPIN of 42 is
            // shown as "0042".
            if (cardInList.AccessType == PersonnelAccessTypes.PINOnly)
            {
                EnableControl (btnAutoGenPINOnly, true);
                textBoxPINCredentialTab.Visible = true;
                var intpin = cardInList.DecodedPIN;
                string pinLengthConst = "{0:D" + _pinLength + "}";
                textBoxPINCredentialTab.Text = string.Format (pinLengthConst, intpin);
            }
            checkBoxDisabledByInactivity.Checked = cardInList.DisabledByInactivity;
            // ControlChanged is cleared after these programmatic fills, so the values just loaded
            // do not count as user edits.
            textBoxCardnum.ControlChanged = false;
            checkBoxDisabledByInactivity.ControlChanged = false;
        }

        private void ProcessUnboundControls(DataServiceObject dso, bool saving = false)
        {
            // Moves values between each UnboundControl and dso in the direction set by saving:
            // into dso when saving, into the control otherwise. A map is skipped when its control
            // is not an ICrossfireUserControl or when dso has no property named by Fn. dso must
            // not be null, because its Property collection is read for every map.
            foreach (UnboundControl map in _nonUdfMapCreden.Where(ct => ct is UnboundControl))
            {
                var control = map.TheControl as ICrossfireUserControl;
                if (control == null || !dso.Property.Contains(map.Fn)) continue;
                if (saving) map.Save(dso);
                else map.Load(dso);
            }
        }

        #region CARDS
        void InitializeBadgeLayoutField(LanneDex.NextGen.Common.SecurityObjects.Credential cardInList)
        {
            // The DBNull test comes first, because casting DBNull to ObjectKey would throw. When
            // the selector already holds the card's BadgeLayoutKey, the method returns without
            // rebinding.
            if (!(selectionControlBadgeLayout.Value is DBNull) && (ObjectKey)selectionControlBadgeLayout.Value == cardInList.BadgeLayoutKey)
                return;

            // Old bindings are cleared first, because WinForms rejects a second binding to the
            // same Value property.
            selectionControlBadgeLayout.DataBindings.Clear();
            selectionControlBadgeLayout.DataObject = cardInList;
            selectionControlBadgeLayout.ObjectType = typeof(CCUREIDBadgeData.BadgeLayout);
            selectionControlBadgeLayout.DataBindings.Add(new Binding("Value", CredentialBindingSource, "BadgeLayoutKey", true));
            selectionControlBadgeLayout.Initialized();            
        }

        string GetCardStatus(ICredential card)
        {
            // firstCook stays true until the first status is written, and it decides whether a
            // later status replaces result or is appended after ", ".
            bool firstCook = true;
            string result = strEmpty;
            string appendText;


            // Statuses always appear in the order Lost, Stolen, Disabled, Expired. For example, a
            // card that is stolen and expired gives the Stolen text, then ", ", then the Expired
            // text.
            if (card.Lost)
            {
                firstCook = false;
                result = string.Format(CultureInfo.CurrentCulture, Properties.Resources.Lost);
            }
            if (card.Stolen)
            {
                if (firstCook)
                {
                    result = string.Format(CultureInfo.CurrentCulture, Properties.Resources.Stolen);
                    firstCook = false;
                }
                else
                {
                    appendText = string.Format(CultureInfo.CurrentCulture, Properties.Resources.Stolen);
                    result = result + ", " + appendText;
                }
            }
            if (card.Disabled)
            {
                if (firstCook)
                {
                    result = string.Format(CultureInfo.CurrentCulture, Properties.Resources.CardDisabled);
                    firstCook = false;
                }
                else
                {
                    appendText = string.Format(CultureInfo.CurrentCulture, Properties.Resources.CardDisabled);
                    result = result + ", " + appendText;
                }
            }
            if (card.IsExp)
            {
                if (firstCook)
                {
                    result = string.Format(CultureInfo.CurrentCulture, Properties.Resources.Expired);
                    firstCook = false;
                }
                else
                {
                    appendText = string.Format(CultureInfo.CurrentCulture, Properties.Resources.Expired);
                    result = result + ", " + appendText;
                }
            }
            // When none of the four flags is set, the Active resource text is returned.
            if (firstCook)
            {
                result = string.Format(CultureInfo.CurrentCulture, Properties.Resources.Active);
            }

            return result;
        }

        private void dgvCards_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (_bSaved)
            {
                return;
            }
            var rowIndex = e.RowIndex;
            // Indices outside the grid's rows, such as -1, are ignored.
            if (rowIndex < 0 || rowIndex >= dgvCards.Rows.Count)
            {
                return;
            }

            // Only rows whose Tag holds a Credential, as set by AddCredentialToGrid, are handled.
            var theCard = dgvCards.Rows[rowIndex].Tag as LanneDex.NextGen.Common.SecurityObjects.Credential;
            if (theCard == null)
            {
                return;
            }
            // If no row is selected yet, the entered row becomes the selection.
            if (dgvCards.SelectedRows.Count == 0)
            {
                dgvCards.Rows[rowIndex].Selected = true;
            }
            var accessType = theCard.AccessType;

            // On PIN-only rows both the card number cell and the CHUID format cell are read-only.
            // On other rows the format cell is editable, and the card number cell is locked only
            // when the format has EnableSmartID, which also turns on the Smart ID box.
            if (accessType == PersonnelAccessTypes.PINOnly)
            {
                EnableCredentialWidgets (1, true);
                dgvCards.Rows[rowIndex].Cells[_colCardsCardNumber].ReadOnly = true;
                dgvCards.Rows[rowIndex].Cells[_colCardsChuidFormat].ReadOnly = true;
            }
            else
            {
                EnableCredentialWidgets (1, false);
                var theCHUIDFormat = GetCHUIDFormat (theCard.CHUIDFormatID);
                if (theCHUIDFormat != null && theCHUIDFormat.EnableSmartID)
                {
                    dgvCards.Rows[rowIndex].Cells[_colCardsCardNumber].ReadOnly = true;
                    textBoxSmartID.Enabled = true;
                }
                else
                {
                    dgvCards.Rows[rowIndex].Cells[_colCardsCardNumber].ReadOnly = false;
                    textBoxSmartID.Enabled = false;
                }
                dgvCards.Rows[rowIndex].Cells[_colCardsChuidFormat].ReadOnly = false;
            }

            updateCHUID(theCard);
            // _changed is saved and then restored, so switching rows leaves the dirty flag as it
            // was, even if UpdateScreenWithSelectedCard set it from pending control edits.
            var prevChanged = _changed;
            UpdateScreenWithSelectedCard (theCard);
            // The expiration picker is set from the card after the rebinding.
            dateTimePickerExpirationDateTime.Value = theCard.ExpirationDateTime;
            _changed = prevChanged;
        }

        LanneDex.NextGen.Common.SecurityObjectDefinitions.ICredential addCredential(LanneDex.NextGen.Common.SecurityObjectDefinitions.PersonnelAccessTypes accessType)
        {
            // When the person has no credentials yet, a fresh Credential from the server
            // connection is bound first. This puts a card object behind the panel controls before
            // the real credential is created.
            if (_countTotalCredentials == 0) 
                UpdateScreenWithSelectedCard((LanneDex.NextGen.Common.SecurityObjects.Credential)ClientServerConnection.Instance.CreateObject(typeof(LanneDex.NextGen.Common.SecurityObjects.Credential)), false);

            // The personnel object creates the credential for the given access type. For template
            // personnel the card number is forced to 0 and the credential is flagged as a
            // template.
            LanneDex.NextGen.Common.SecurityObjectDefinitions.ICredential card = _ourPersonnelObject.NewCredential(accessType);
            if (_ourPersonnelObject.Template == true)
            {
                card.CardNumber = 0;
                card.Template = true;
            }
 
            AddCredentialToGrid(card);
            return card;
        }

        private void AddCredentialToGrid(ICredential card)
        {
            // The CHUID formats are loaded on first use, before the format IDs below are read.
            if (!_CHUIDsLoaded)
                InitializeChuids();

            // New cards get _defaultCHUIDFormat. A PIN-only card then overrides it with
            // _PINOnlyCHUIDFormatID and a PIN of 0, whatever its state.
            if (card.State == ObjectState.New)
               card.CHUIDFormatID = _defaultCHUIDFormat;

            if (card.AccessType == PersonnelAccessTypes.PINOnly)
            {
                card.CHUIDFormatID = _PINOnlyCHUIDFormatID;
                card.PIN = 0;
            }

            // A blank row is appended, and each row selected before the add is deselected.
            var rowIndex = dgvCards.Rows.Add();
            foreach (DataGridViewRow row in dgvCards.SelectedRows)
            {
                row.Selected = true;
                row.Selected = false;
            }


            // The widgets are set the same way dgvCards_RowEnter sets them, depending on whether
            // the card is PIN-only.
            EnableCredentialWidgets (1, (card.AccessType == PersonnelAccessTypes.PINOnly));

            dateTimePickerExpirationDateTime.Value = card.ExpirationDateTime;
            // The Tag carries the credential, and dgvCards_RowEnter reads it back from there.
            dgvCards.Rows[rowIndex].Tag = card;

            var originalSelected = dgvCards.Rows[rowIndex].Selected;
            if (!originalSelected)
            {
                dgvCards.Rows[rowIndex].Selected = true;
            }
            // The grid cells are filled first, and then the panel is bound with addingCredential
            // true, so the controls' Saving step is skipped for the new card.
            FillGridFromCard(rowIndex, card as LanneDex.NextGen.Common.SecurityObjects.Credential);
            UpdateScreenWithSelectedCard (card as LanneDex.NextGen.Common.SecurityObjects.Credential, true);

            try
            {
                
                // The current cell moves to the card number column when it is visible, and to the
                // generate-number column otherwise. Any exception while moving the current cell or
                // focus is ignored, so the add still returns.
                if (dgvCards.Columns[_colCardsCardNumber].Visible)
                {
                    dgvCards.CurrentCell = dgvCards.Rows[rowIndex].Cells[_colCardsCardNumber];
                }
                else
                {
                    dgvCards.CurrentCell = dgvCards.Rows[rowIndex].Cells[_colCardsGenerateCardNumber];
                }
                dgvCards.Rows[rowIndex].Selected = true;
                dgvCards.CurrentCell.Selected = true;
                dgvCards.Focus();
            }
            catch
            {
                
            }
        }

        #region Events

        private void BtnAddCard_Click(object sender, EventArgs e)
        {
            // Visible and hidden credentials both count against _maxCardsPerPerson. For example,
            // with a maximum of 5, four visible and one hidden credential make any further add
            // refused.
            if (_countCredentials + _countHiddenCredentials >= _maxCardsPerPerson)
            {
                var exceedMsg = string.Format (CultureInfo.CurrentCulture, Properties.Resources.MaxNumberCardsExceeded);
                MessageBox.Show (exceedMsg, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The values on screen are saved into their objects before the new card is bound in
            // their place. The counters are raised only after addCredential returns.
            SaveControls(personnelTabControl);
            addCredential (PersonnelAccessTypes.CardAccess);
            _countCredentials++;
            _countTotalCredentials++;
            updateCredentialToolbarButtons();
        }

        private void btnAddPIN_Click(object sender, EventArgs e)
        {
            // At most one PIN-only credential is allowed per person. A PIN also counts toward
            // _countCredentials and _countTotalCredentials.
            if (_countPINOnlyCredentials >= 1)
            {
                var exceedMsg = string.Format (CultureInfo.CurrentCulture, Properties.Resources.MaxNumberCardsExceeded);
                MessageBox.Show (exceedMsg, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The values now on screen are saved into their objects before the new PIN is added
            // and bound in their place.
            SaveControls(personnelTabControl);
            var card = addCredential (PersonnelAccessTypes.PINOnly);

            _countCredentials++;
            _countTotalCredentials++;
            _countPINOnlyCredentials++;
            updateCredentialToolbarButtons();
        }

        private void dgvCards_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            #region Variable Declaration

            if (_bSaved)
            {
                return;
            }
            var columnIndex = e.ColumnIndex;
            
            #endregion
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = dgvCards.Rows[e.RowIndex];
                // The card number cell's edited text is read whichever column is being validated,
                // and an empty value is treated as "0".
                object card = row.Cells[_colCardsCardNumber].EditedFormattedValue;

                if(card.Equals("") || card == null)
                {
                    card = "0";
                }

                // The CHUID cell holds a ListViewItem whose Tag is an ObjectKey, and the first
                // value of that key is taken as the format ID. When the item is missing, an error
                // is shown but the edit is not cancelled.
                ListViewItem item = (row.Cells[_colCardsChuidFormat] as DataGridViewSelectionCell).Value as ListViewItem;
                if (item == null)
                {
                    var errorMessage = string.Format (CultureInfo.CurrentCulture, Properties.Resources.InvalidCHUIDFormat);
                    PersonnelErrorProvider.SetError (dgvCards, errorMessage);
                    return;
                }
                int chuidFormatID = (int)(((item.Tag as ObjectKey)).Values)[0];
                LanneDex.NextGen.Common.SecurityObjects.CHUIDFormat cardFormat = GetCHUIDFormat (chuidFormatID);
                // The cached lookup is tried first, then a server search on ObjectID. If both
                // return nothing, an error is set without cancelling the edit.
                if (cardFormat == null)
                {
                    cardFormat = ClientServerConnection.Instance.FindObject(typeof(CHUIDFormat), "ObjectID = ?",
                        new object[] {chuidFormatID}, false) as CHUIDFormat;
                }
                if (cardFormat == null)
                {
                    var errorMessage = string.Format (CultureInfo.CurrentCulture, Properties.Resources.InvalidCHUIDFormat);
                    PersonnelErrorProvider.SetError (dgvCards, errorMessage);
                    return;
                }

                if (columnIndex == _colCardsCardNumber)
                {
                    e.Cancel = false;
                    try
                    {
                        // The PIN placeholder text passes at once, and returning here also skips
                        // validateField.
                        if (card.Equals(string.Format(CultureInfo.CurrentCulture, Properties.Resources.PIN)))
                        {
                            return;
                        }
                        // Convert.ToUInt64 throws on text that is not numeric, negative or too
                        // large, and the catch then cancels the edit with the invalid-number
                        // message. For example, "-1" raises an overflow and is rejected.
                        var cardNum = Convert.ToUInt64 (card, CultureInfo.CurrentCulture);

                        // CardOnly formats accept card numbers only up to uint.MaxValue - 1, which
                        // is 4294967294, so 4294967295 is rejected.
                        if (cardNum > uint.MaxValue - 1
                            && cardFormat.CHUIDFormatType == ChuidFormatType.CardOnly)
                        {
                            var errorMessage = string.Format (CultureInfo.CurrentCulture, Properties.Resources.InvalidCardOnlyCardNumber);
                            PersonnelErrorProvider.SetError (dgvCards, errorMessage);
                            e.Cancel = true;
                            return;
                        }
                        if (cardNum > ulong.MaxValue)
                        {
                            var errorMessage = string.Format (CultureInfo.CurrentCulture, Properties.Resources.InvalidCardNumber);
                            PersonnelErrorProvider.SetError (dgvCards, errorMessage);
                            e.Cancel = true;
                            return;
                        }
                        // A valid number clears any earlier error on the grid.
                        PersonnelErrorProvider.SetError(dgvCards, null);
                    }
                    catch
                    {
                        e.Cancel = true;
                        var errorMessage = string.Format (CultureInfo.CurrentCulture, Properties.Resources.InvalidCardNumber);
                        PersonnelErrorProvider.SetError (dgvCards, errorMessage);
                    }
                }
                else if (columnIndex == _colCardsChuidFormat)
                {
                    try
                    {
                        // A format ID of 0 cancels the edit of the CHUID format cell.
                        if (chuidFormatID == 0)
                        {
                            e.Cancel = true;
                            var errorMessage = string.Format (CultureInfo.CurrentCulture, Properties.Resources.InvalidCHUIDFormat);
                            PersonnelErrorProvider.SetError (dgvCards, errorMessage);
                        }
                        else
                        {
                            PersonnelErrorProvider.SetError(dgvCards, null);
                        }
                    }
                    catch (Exception)
                    {
                        e.Cancel = true;
                        var errorMessage = string.Format (CultureInfo.CurrentCulture, Properties.Resources.InvalidCHUIDFormat);
                        PersonnelErrorProvider.SetError (dgvCards, errorMessage);
                    }
                }
                // This check runs after either column's checks unless they returned early, using
                // the card number text and the format ID. It still runs after a cancelled CHUID
                // edit, and a failure replaces the message with the invalid-card-number text.
                var isValid = validateField(CredentialFieldId.CardNumber, card, chuidFormatID);
                if (!isValid)
                {
                    var errorMessage = string.Format (CultureInfo.CurrentCulture, Properties.Resources.InvalidCardNumber);
                    PersonnelErrorProvider.SetError (dgvCards, errorMessage);
                    e.Cancel = true;
                    return;
                }
            }
        }

        #endregion
        #endregion
    }
}
