/*
 * Keeps each credential in the personnel editor's card grid in step with what the user types, and
 * keeps the per-person card counters current. Grid cell edits and the detail text boxes write into
 * the Credential object held in each grid row's Tag, and call updateCHUID after a change that
 * affects the CHUID. Field checks report problems through PersonnelErrorProvider rather than
 * cancelling the edit. The remove-card, select-temporary and lost/stolen/disabled handlers adjust
 * _countCredentials, _countTotalCredentials and _countPINOnlyCredentials, then refresh the toolbar
 * through updateCredentialToolbarButtons. Several handlers return early while _bSaved or
 * _changedFromBadgePrint is set.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Personnel {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using ClientComponents.Credentials;
    using ClientComponents.Properties;
    using CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using CrossFire.Client.Core;
    using CrossFire.Common.Core;
    using CrossFire.Common.DataServiceLayer;
    using CrossFire.Common.Interfaces;
    using CrossFire.Common.ObjectDefinitions;
    using NextGen.Common.SecurityObjectDefinitions;
    using NextGen.Common.SecurityObjects;
    using LanneDex.CrossFire.Client.VideoClientComponents;
    using NextGen.Common.Shared;

    using ListViewItem = System.Windows.Forms.ListViewItem;
    using TextBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;
    using CheckBox = System.Windows.Forms.CheckBox;

    public partial class PersonnelEditControl : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl {
        /// <summary>
        /// Enforce cell value here as data grid or view model does not have distinction between null and 0
        /// </summary>
        /// <param name="sender">The data grid view</param>
        /// <param name="e">Cell edit arguments</param>
        private void dgvCards_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Each block below compares the edited column against a stored column index, and the
            // row's Tag is read as the Credential to update. A RowIndex of -1 is the header row,
            // so header edits are ignored.
            int columnIndex = e.ColumnIndex;
            if (e.RowIndex >= 0) {
                Credential returnedCredential = this.dgvCards.Rows[e.RowIndex].Tag as Credential;
                DataGridViewRow selRow = this.dgvCards.Rows[e.RowIndex];

                if (columnIndex == this._colCardsCardNumber) {
                    object value = selRow.Cells[this._colCardsCardNumber].Value;
                    // An emptied card-number cell is written back as "0", so the rest of the
                    // branch always has text to parse and the grid shows 0 instead of a blank.
                    if (value == null) {
                        selRow.Cells[this._colCardsCardNumber].Value = "0";
                        value = "0";
                    }

                    // The localized PIN resource text in this cell marks a PIN entry instead of a
                    // card number; that text skips numeric parsing and goes to the else branch
                    // below.
                    string strMarkAsPinText = string.Format(CultureInfo.CurrentCulture, Resources.PIN);
                    if (!value.Equals(strMarkAsPinText)) {
                        ulong newValueInt;
                        try {
                            // Convert.ToUInt64 throws on non-numeric text, on a negative value or
                            // on a value beyond the ulong range; the catch below turns any of
                            // these into the InvalidCardNumber error and leaves the credential
                            // unchanged. For example, "12345" parses to 12345, while "12a" goes to
                            // the catch.
                            newValueInt = Convert.ToUInt64(value, CultureInfo.CurrentCulture);

                            if (newValueInt > ulong.MaxValue) {
                                string strError = string.Format(CultureInfo.CurrentCulture, Resources.InvalidCardNumber);
                                PersonnelErrorProvider.SetError(this.dgvCards, strError);
                                return;
                            }

                            // The parsed text is also checked against the credential's current
                            // CHUID format. A rejected value shows the error and returns before
                            // CardNumber is written.
                            bool validated = this.validateField(CredentialFieldId.CardNumber, value, returnedCredential.CHUIDFormatID);
                            if (!validated) {
                                string invalidErrorText = string.Format(CultureInfo.CurrentCulture, Resources.InvalidCardNumber);
                                PersonnelErrorProvider.SetError(this.dgvCards, invalidErrorText);
                                return;
                            }

                            // Passing null clears any earlier card-number error on the grid once
                            // the value passes both checks.
                            PersonnelErrorProvider.SetError(this.dgvCards, null);
                        } catch {
                            string strError = string.Format(CultureInfo.CurrentCulture, Resources.InvalidCardNumber);
                            PersonnelErrorProvider.SetError(this.dgvCards, strError);
                            return;
                        }

                        // The credential and textBoxCardnum are written only when the number
                        // actually changes, so re-committing the same value does not rebuild the
                        // CHUID.
                        if (returnedCredential.CardNumber != newValueInt) {
                            returnedCredential.CardNumber = newValueInt;
                            this.textBoxCardnum.Text = value.ToString();

                            this.updateCHUID(returnedCredential);
                        }
                    } else {
                        // Choosing the PIN marker mirrors the marker text into the detail box and
                        // rebuilds the CHUID, but leaves CardNumber as it was.
                        this.textBoxCardnum.Text = strMarkAsPinText;
                        this.updateCHUID(returnedCredential);
                    }
                }

                if (columnIndex == this._colCardsGenerateCardNumber) {
                    // Random card numbers are only flagged for template credentials; a checked
                    // cell on a non-template credential still sets AssignRandomCardNumber to
                    // false.
                    if ((bool)selRow.Cells[this._colCardsGenerateCardNumber].Value && returnedCredential.Template) {
                        returnedCredential.AssignRandomCardNumber = true;
                    }
                    else {
                        returnedCredential.AssignRandomCardNumber = false;
                    }
                }

                if (columnIndex == this._colCardsAccessType) {
                    string strAccessType = (string)selRow.Cells[this._colCardsAccessType].Value;
                    // Any access-type text other than the localized PINOnly string is treated as
                    // card access.
                    PersonnelAccessTypes selAccessType = PersonnelAccessTypes.CardAccess;
                    if (strAccessType == Resources.PINOnly) {
                        selAccessType = PersonnelAccessTypes.PINOnly;
                    }

                    // The previous access type is kept so the code can tell when a credential is
                    // switched away from PIN only.
                    PersonnelAccessTypes oldAccessType = returnedCredential.AccessType;
                    returnedCredential.AccessType = selAccessType;

                    // Show grace/expiration period widgets when credential is PIN Only
                    if (selAccessType == PersonnelAccessTypes.PINOnly) {
                        this._hasPINOnlyCredential = true;
                        // Both outcomes call EnableCredentialWidgets with the same first argument
                        // and only the flag differs: true shows the widgets for a PIN-only
                        // credential, false hides them.
                        this.EnableCredentialWidgets(1, true);
                    } else {// Hide grace/expiration period widgets when credential is Card or Card+Pin
                        this.EnableCredentialWidgets(1, false);
                        // Once the credential is no longer PIN only, its CHUID format and card
                        // number cells become editable again.
                        selRow.Cells[this._colCardsChuidFormat].ReadOnly = false;
                        selRow.Cells[this._colCardsCardNumber].ReadOnly = false;

                        if (oldAccessType == PersonnelAccessTypes.PINOnly) { // If a previous access type set to PIN, two dialogs should appear: keep the PIN/delete Pin
                            this._hasPINOnlyCredential = true;
                        }

                        // With the general-PIN option on and a PIN-only credential present, the
                        // PIN box on the general tab is made read-only. Nothing in this handler
                        // makes it editable again.
                        if (this._useGeneralPinSysop && this._hasPINOnlyCredential) {
                            this.textBoxPINGeneralTab.ReadOnly = true;
                        }
                    }
                } else if (columnIndex == this._colCardsChuidFormat) { // If changing Chuid format
                    // The access-type test and the CHUID-format test are an if/else-if pair, so
                    // one edit runs at most one of them. The card-number and generate-number
                    // blocks above are separate ifs.
                    ListViewItem chuidFormatItem = ((DataGridViewSelectionCell)selRow.Cells[this._colCardsChuidFormat]).Value as ListViewItem;
                    if (chuidFormatItem != null) {
                        // The first value of the ObjectIdentifier in the item's Tag is used as the
                        // format id. An id of 0 is treated as no format and falls through to the
                        // InvalidCHUIDFormat error below.
                        int newCHUIDFormatId = (int)((ObjectIdentifier)chuidFormatItem.Tag).Values[0];
                        if (newCHUIDFormatId != 0) {
                            CHUIDFormat newCHUIDFormat = this.GetCHUIDFormat(newCHUIDFormatId);
                            // The SmartID prompts and widget changes run only once
                            // _CredentialsLoaded is true; before that, the new format is simply
                            // stored.
                            if (this._CredentialsLoaded) {
                                if (this._smartIDMode == 1 || this._smartIDMode == 2) { // SmartID is either active or inactive
                                    // Choosing a SmartID-enabled format clears the SmartID text
                                    // and resets CardInt2 to CardInt4 to "0". It then enables the
                                    // SmartID and BLE controls and disables those integer boxes.
                                    if (newCHUIDFormat != null && newCHUIDFormat.EnableSmartID) {
                                        string msg = string.Format(Resources.CHUIDFormatUsedBySmartID, newCHUIDFormat.Name);
                                        string caption = Resources.ValidateCaption;
                                        MessageBox.Show(msg, caption, MessageBoxButtons.OK);
                                        this.textBoxSmartID.Text = "";
                                        this.textBoxCardInt2.Text = "0";
                                        this.textBoxCardInt3.Text = "0";
                                        this.textBoxCardInt4.Text = "0";

                                        this.EnableControl(this.textBoxSmartID, true);
                                        this.EnableControl(this.checkBoxBLEEnabled, true);
                                        this.EnableControl(this.textBoxCardInt2, false);
                                        this.EnableControl(this.textBoxCardInt3, false);
                                        this.EnableControl(this.textBoxCardInt4, false);
                                    } else {
                                        // The prompt, the clearing of SmartID and BLE, and the
                                        // zeroing of CardInt2 to CardInt4 happen only when the
                                        // format id actually differs from the credential's current
                                        // one.
                                        if (returnedCredential.CHUIDFormatID != newCHUIDFormatId) {
                                            selRow.Cells[this._colCardsCardNumber].ReadOnly = false;
                                            string msg = string.Format(Resources.CHUIDFormatNotUsedBySmartID, newCHUIDFormat.Name);
                                            string caption = Resources.ValidateCaption;
                                            MessageBox.Show(msg, caption, MessageBoxButtons.OK);
                                            this.textBoxSmartID.Text = "";
                                            this.checkBoxBLEEnabled.Checked = false;
                                            this.textBoxCardInt2.Text = "0";
                                            this.textBoxCardInt3.Text = "0";
                                            this.textBoxCardInt4.Text = "0";

                                            this.EnableControl(this.textBoxSmartID, false);
                                            this.EnableControl(this.checkBoxBLEEnabled, false);
                                            this.EnableControl(this.textBoxCardInt2, true);
                                            this.EnableControl(this.textBoxCardInt3, true);
                                            this.EnableControl(this.textBoxCardInt4, true);
                                        }

                                        // On every non-SmartID format, whether or not the id
                                        // changed, SmartID and BLE end up disabled and the integer
                                        // boxes enabled.
                                        this.EnableControl(this.textBoxSmartID, false);
                                        this.EnableControl(this.checkBoxBLEEnabled, false);
                                        this.EnableControl(this.textBoxCardInt2, true);
                                        this.EnableControl(this.textBoxCardInt3, true);
                                        this.EnableControl(this.textBoxCardInt4, true);
                                    }
                                }
                            }

                            // The new format id is stored before updateCHUID, so the rebuilt CHUID
                            // uses the new format. The grid error is then cleared.
                            returnedCredential.CHUIDFormatID = newCHUIDFormatId;
                            this.updateCHUID(returnedCredential);
                            PersonnelErrorProvider.SetError(this.dgvCards, null);
                            return;
                        }

                        string strError = string.Format(CultureInfo.CurrentCulture, Resources.InvalidCHUIDFormat);
                        PersonnelErrorProvider.SetError(this.dgvCards, strError);
                        return;
                    }

                    // The cell holds no ListViewItem, so no format was chosen and the grid shows
                    // the InvalidCHUIDFormat error.
                    string strCHUIDError = string.Format(CultureInfo.CurrentCulture, Resources.InvalidCHUIDFormat);
                    PersonnelErrorProvider.SetError(this.dgvCards, strCHUIDError);
                }
            }
        }

        /// <summary>
        /// Removes every selected credential row. It does nothing when no rows are selected.
        /// </summary>
        private void BtnRemoveCard_Click(object sender, EventArgs e) {
            if (this.dgvCards.SelectedRows.Count == 0) {
                return;
            }

            foreach (DataGridViewRow selRow in this.dgvCards.SelectedRows) {
                Credential selectedCredential = selRow.Tag as Credential;
                bool updateStatus = false;

                // A temporary credential is handed back through the personnel object and triggers
                // a status refresh of the remaining rows. Any other credential is only flagged
                // MarkForDeletion.
                if (selectedCredential.Temporary) {
                    this._ourPersonnelObject.ReturnTemporaryCredential(selectedCredential);
                    updateStatus = true;
                } else {
                    selectedCredential.MarkForDeletion = true;
                }

                // Remove the row
                this.dgvCards.Rows.Remove(selRow);

                // Update the statuses
                if (updateStatus) {
                    // After a temporary card is returned, the status cell of every remaining row
                    // that is not Disabled is recomputed from its credential with GetCardStatus.
                    foreach (DataGridViewRow statusRow in this.dgvCards.Rows) {
                        Credential returnedCredential = statusRow.Tag as Credential;
                        if (!returnedCredential.Disabled) {
                            this.dgvCards.Rows[statusRow.Index].Cells[this._colCardsStatus].Value = this.GetCardStatus(returnedCredential);
                        }
                    }
                }

                // Remove it from the object itself too if its a new one
                if (selectedCredential.ObjectID == 0) {
                    // An ObjectID of 0 means the credential has no stored id, so it is also taken
                    // out of the personnel object's container.
                    this._ourPersonnelObject.Container.Remove(selectedCredential);
                }

                // We should decrease card count
                if ( this._extendMaxCardsPerPerson ) {
                    // When _extendMaxCardsPerPerson is on, _countCredentials counts only cards
                    // that are not disabled, stolen or lost, matching the status checkbox handlers
                    // below. A card already excluded from that count is therefore not subtracted
                    // again. The total count always drops by one.
                    if ( !selectedCredential.Disabled && !selectedCredential.Stolen && !selectedCredential.Lost )
                        this._countCredentials--;
                } else {
                    this._countCredentials--;
                }
                this._countTotalCredentials--;

                // We should decrease PIN only credential count
                if (selectedCredential.AccessType == PersonnelAccessTypes.PINOnly) {
                    // _countPINOnlyCredentials drops only for credentials whose access type is PIN
                    // only.
                    this._countPINOnlyCredentials--;
                }
            }

            // Update UI widget states
            this.updateCredentialToolbarButtons();

            // Clear the details
            if (this.dgvCards.Rows.Count == 0) {
                // With no rows left, the detail widgets are disabled, the manual fields are
                // cleared and the credential-tab PIN box is hidden. Otherwise focus goes back to
                // the grid.
                this.EnableCredentialWidgets(0, false);

                this.ClearCredentialManualFields();

                this.textBoxPINCredentialTab.Visible = false;

            } else {
                this.dgvCards.Select();
            }
        }

        private void btnSelectTemporary_Click(object sender, EventArgs e) {
            // maximum number of credentials exceeded?
            if (this._countCredentials + this._countHiddenCredentials >= this._maxCardsPerPerson) {
                string strMsg = string.Format(CultureInfo.CurrentCulture, Resources.MaxNumberCardsExceeded);
                MessageBox.Show(strMsg, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Make sure form data is current
            this.SaveControls(this.personnelTabControl);

            // Present dialog to select available temporary cards and return if none selected
            ICredential returnedCred = SelectTemporaryCredential.SelectCredential(this._ourPersonnelObject);
            if (returnedCred == null) {
                return;
            }

            // One last check on activation time
            if (returnedCred.ActivationDateTime == DateTime.MinValue || returnedCred.ActivationDateTime == PlatformValues.MinDate) {
                returnedCred.ActivationDateTime = DateTime.Now;
            }

            // Add it to the grid
            this.AddCredentialToGrid(returnedCred);

            // Adjust our overall card count
            this._countCredentials++;
            this._countTotalCredentials++;

            // Update statuses
            this.updateCredentialToolbarButtons();
        }

        /// <summary>
        /// Resets the badge layout selection and empties the card number and SmartID boxes.
        /// </summary>
        private void ClearCredentialManualFields() {

            if ( selectionControlBadgeLayout.Value != null ) {
                // The badge layout is reset to an ObjectKey with id 0 and its data bindings are
                // removed, so later changes to the control no longer reach a bound source.
                selectionControlBadgeLayout.Value = new ObjectKey(typeof ( CCUREIDBadgeData.BadgeLayout ), 0);
                selectionControlBadgeLayout.DataBindings.Clear();
            }

            // The text is assigned only when the box is not already empty.
            if (!string.IsNullOrEmpty(this.textBoxCardnum.Text)) { this.textBoxCardnum.Text = string.Empty; }

            if (!string.IsNullOrEmpty(this.textBoxSmartID.Text)) { this.textBoxSmartID.Text = string.Empty; }

        }

        /// <summary>
        /// Copies the chosen badge layout id to every selected credential, writing only those whose
        /// BadgeLayoutId differs.
        /// </summary>
        private void selectionControlBadgeLayout_Validating(object sender, CancelEventArgs e) {

            // A DBNull value means no layout is chosen, and the credentials keep their current
            // layout ids.
            if (!DBNull.Value.Equals(selectionControlBadgeLayout.Value)) {
                ObjectKey objectkey = (ObjectKey)selectionControlBadgeLayout.Value;
            
                foreach (DataGridViewRow selRow in this.dgvCards.SelectedRows) {
                    Credential thisCredential = selRow.Tag as Credential;
                    if (objectkey != null && thisCredential.BadgeLayoutId != (int)objectkey.Values[0]) {
                        // The layout id is taken from the first value of the ObjectKey, the same
                        // way format ids are read from ObjectIdentifier tags elsewhere in this
                        // file.
                        thisCredential.BadgeLayoutId = (int)objectkey.Values[0];
                    }
                }
            }
        }

        private void EncodedCardnum_OnLocalValidation(object sender, CancelEventArgs e) {           
        }
 
        private void EncodedCardnum_TextChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Shared validation handler for the credential integer text boxes. It maps the sender to a
        /// CredentialFieldId and hands off to OnLocalValidation.
        /// </summary>
        private void textBoxCredenitalInteger_OnLocalValidation(object sender, CancelEventArgs e) {
            if (this._bSaved) {
                // After save event is called, the Control.Validation is still getting called through the call
                // to fetchAndShowData. this cause to reset. So we ignore this event here.
                return;
            }
            // Only senders of the control library's TextBox type are handled. Any other sender
            // does nothing.
            TextBox ctl = sender as TextBox;
            CredentialFieldId fieldId = CredentialFieldId.CardInt1;
            if (ctl != null) {
                // The match is on the control's Name string, so renaming one of these text boxes
                // silently sends it to the default case. That default keeps the field id at
                // CardInt1.
                switch (ctl.Name) {
                    case "textBoxCardInt1":
                        fieldId = CredentialFieldId.CardInt1;
                        break;
                    case "textBoxCardInt2":
                        fieldId = CredentialFieldId.CardInt2;
                        break;
                    case "textBoxCardInt3":
                        fieldId = CredentialFieldId.CardInt3;
                        break;
                    case "textBoxCardInt4":
                        fieldId = CredentialFieldId.CardInt4;
                        break;
                    case "textBoxPersonnelIdentifier":
                        fieldId = CredentialFieldId.PersonnelIdentifier;
                        break;
                    case "textBoxAssociationCategory":
                        fieldId = CredentialFieldId.AssociationCategory;
                        break;
                    case "textBoxOrganizationalCategory":
                        fieldId = CredentialFieldId.OrganizationalCategory;
                        break;
                    case "textBoxOrganizationalIdentifier":
                        fieldId = CredentialFieldId.OrganizationalIdentifier;
                        break;
                    case "textBoxAgencyCode":
                        fieldId = CredentialFieldId.AgencyCode;
                        break;
                    case "textBoxFacilityCode":
                        fieldId = CredentialFieldId.FacilityCode;
                        break;
                    case "textBoxCredentialIssue":
                        fieldId = CredentialFieldId.CredentialIssue;
                        break;
                    case "textBoxCredentialSeries":
                        fieldId = CredentialFieldId.CredentialSeries;
                        break;
                    case "textBoxHMAC":
                        fieldId = CredentialFieldId.HMAC;
                        break;
                    case "textBoxSystemCode":
                        fieldId = CredentialFieldId.System;
                        break;
                    default:
                        break;
                }
                this.OnLocalValidation(ctl, fieldId);
            }
        }

        /// <summary>
        /// Checks one integer field against every selected credential and rebuilds the CHUID of
        /// each credential whose format uses that field.
        /// </summary>
        private void OnLocalValidation(TextBox control, CredentialFieldId fieldId) {
            // Only trailing spaces are trimmed; leading spaces stay in the value.
            string value = control.Text.TrimEnd(new char[] { ' ' });
            foreach (DataGridViewRow selRow in this.dgvCards.SelectedRows) {
                Credential returnedCredential = selRow.Tag as Credential;

                // checkInt64 sets the control's own error when the value is not a valid 64-bit
                // integer and clears nothing itself. The error is cleared here only when the value
                // passes. A failed integer check does not stop the loop; the CHUID steps below
                // still run.
                string strCredentialError = checkInt64(value, control);
                if (strCredentialError == null) {
                    PersonnelErrorProvider.SetError(control, null);
                }

                ListViewItem chuidFormatItem = ((DataGridViewSelectionCell)selRow.Cells[this._colCardsChuidFormat]).Value as ListViewItem;

                // A selected row with no CHUID format sets the grid error and stops processing for
                // all remaining selected rows.
                if (chuidFormatItem == null) {
                    string strCHUIDError = string.Format(CultureInfo.CurrentCulture, Resources.InvalidCHUIDFormat);
                    PersonnelErrorProvider.SetError(this.dgvCards, strCHUIDError);
                    return;
                }

                int newCHUIDFormatId = (int)((ObjectIdentifier)chuidFormatItem.Tag).Values[0];
                // Fields that the row's CHUID format does not use are only integer-checked; they
                // are not length-checked and do not trigger updateCHUID.
                bool isFmtField = this.IsFieldInCHUID(newCHUIDFormatId, fieldId);

                if (isFmtField) {
                    bool validated = this.validateCHUIDFieldLength(control, fieldId, value, returnedCredential);
                    // A length failure returns at once, so later selected rows are neither checked
                    // nor updated.
                    if (!validated) {
                        return;
                    }

                    this.updateCHUID(returnedCredential);
                }
            }
        }

        /// <summary>
        /// Same flow as OnLocalValidation for the issue code, but with a 32-bit integer check and
        /// the IssueCode field id.
        /// </summary>
        private void IssueCode_OnLocalValidation(object sender, CancelEventArgs e) {
            if (this._bSaved) {
                return;
            }

            string value = this.textBoxIssueCode.Text.TrimEnd(new char[] { ' ' });
            foreach (DataGridViewRow selRow in this.dgvCards.SelectedRows) {
                string strIssueCodeError = checkInt32(this.textBoxIssueCode.Text, this.textBoxIssueCode);
                if (strIssueCodeError == null) {
                    PersonnelErrorProvider.SetError(this.textBoxIssueCode, null);
                }
                Credential returnedCredential = selRow.Tag as Credential;
                ListViewItem chuidFormatItem = ((DataGridViewSelectionCell)selRow.Cells[this._colCardsChuidFormat]).Value as ListViewItem;
                if (chuidFormatItem == null) {
                    string strCHUIDError = string.Format(CultureInfo.CurrentCulture, Resources.InvalidCHUIDFormat);
                    PersonnelErrorProvider.SetError(this.dgvCards, strCHUIDError);
                    return;
                }

                int newCHUIDFormatId = (int)((ObjectIdentifier)chuidFormatItem.Tag).Values[0];
                bool isIssueCodeField = this.IsFieldInCHUID(newCHUIDFormatId, CredentialFieldId.IssueCode);

                if (isIssueCodeField) {
                    bool validated = this.validateCHUIDFieldLength(this.textBoxIssueCode, CredentialFieldId.IssueCode, value, returnedCredential);
                    if (!validated) {
                        return;
                    }

                    this.updateCHUID(returnedCredential);
                }
            }
        }

        /// <summary>
        /// Returns null when ValidateInt32Value reports the text as Valid. Otherwise it switches to
        /// the tab holding the control, sets the InvalidInt32Value error on it and returns that
        /// message. A null or empty value always fails, for example "" gives the error while "42"
        /// returns null.
        /// </summary>
        private string checkInt32(string value, TextBox control) {
            string func_ret = null;
            if ((value == null) || (value == string.Empty)) {
                this.SetSelectedTabPage(control);
                func_ret = Resources.InvalidInt32Value;
                PersonnelErrorProvider.SetError(control, func_ret);
                return func_ret;
            }
            NextGenUtilities.IntegerValidation validation = NextGenUtilities.ValidateInt32Value(value);
            if (validation.ValidationResult == NextGenUtilities.IntegerValidationResult.Valid) {
                return null;
            }
            this.SetSelectedTabPage(control);
            func_ret = Resources.InvalidInt32Value;
            PersonnelErrorProvider.SetError(control, func_ret);
            return func_ret;
        }

        /// <summary>
        /// Works like checkInt32 with the 64-bit check. It also sets _credentialIntegerError to
        /// true first and resets it to false only on the valid path, so the flag reflects the last
        /// value checked.
        /// </summary>
        private string checkInt64(string value, TextBox control) {
            string func_ret = null;
            this._credentialIntegerError = true;
            if ((value == null) || (value == string.Empty)) {
                this.SetSelectedTabPage(control);
                func_ret = Resources.InvalidInt64Value;
                PersonnelErrorProvider.SetError(control, func_ret);
                return func_ret;
            }
            NextGenUtilities.IntegerValidation validation = NextGenUtilities.ValidateInt64Value(value);
            if (validation.ValidationResult == NextGenUtilities.IntegerValidationResult.Valid) {
                this._credentialIntegerError = false;
                return null;
            }
            this.SetSelectedTabPage(control);
            func_ret = Resources.InvalidInt64Value;
            PersonnelErrorProvider.SetError(control, func_ret);
            return func_ret;
        }

        /// <summary>
        /// The range is inclusive: a value equal to minActivationExpirationTimeValue or
        /// maxActivationExpirationTimeValue passes, and anything earlier or later fails.
        /// </summary>
        private bool ValidateActivationExpirationDate(DateTime fieldTimeValue) {
            if (DateTime.Compare(fieldTimeValue, minActivationExpirationTimeValue) < 0 ||
                DateTime.Compare(fieldTimeValue, maxActivationExpirationTimeValue) > 0)
                return false;
            return true;
        }

        private void checkBoxLostStatus_CheckedChanged(object sender, EventArgs e) {

            // Toggles made while _changedFromBadgePrint is set leave the counts and status cell
            // alone. Counts and status change only when exactly one row is selected.
            if (this._changedFromBadgePrint) { return; }
                
            if (this.dgvCards.SelectedRows.Count == 1) {
                CheckBox cbLostStatus = sender as CheckBox;
                Credential returnedCredential = this.dgvCards.SelectedRows[0].Tag as Credential;

                // Extra Card Count should be increased/decreased when toggling disable/lost/stolen setting
                // But, total card should be kept
                if (this._extendMaxCardsPerPerson && returnedCredential.Lost != cbLostStatus.Checked) {
                    if (cbLostStatus.Checked && !returnedCredential.Disabled && !returnedCredential.Stolen) {
                        this._countCredentials--;
                    } else if (!returnedCredential.Disabled && !returnedCredential.Stolen) {
                        this._countCredentials++;
                    }
                    this.updateCredentialToolbarButtons();
                }
                // The status cell is always recomputed from the credential, even when the count is
                // unchanged.
                this.dgvCards.SelectedRows[0].Cells[this._colCardsStatus].Value = this.GetCardStatus(returnedCredential);
            }
        }

        /// <summary>
        /// Mirrors the lost handler for the Stolen flag; the local named cbLostStatus holds the
        /// stolen checkbox here.
        /// </summary>
        private void checkBoxStolenStatus_CheckedChanged(object sender, EventArgs e) {

            if (this._changedFromBadgePrint) { return; }
            
            if (this.dgvCards.SelectedRows.Count == 1) {
                CheckBox cbLostStatus = sender as CheckBox;
                Credential returnedCredential = this.dgvCards.SelectedRows[0].Tag as Credential;

                // Extra Card Count should be increased/decreased when toggling disable/lost/stolen setting
                // But, total card should be kept
                if (this._extendMaxCardsPerPerson && returnedCredential.Stolen != cbLostStatus.Checked) {
                    // Checking Stolen subtracts only a card that is neither disabled nor lost.
                    // Unchecking adds it back under the same condition.
                    if (cbLostStatus.Checked && !returnedCredential.Disabled && !returnedCredential.Lost) {
                        this._countCredentials--;
                    } else if (!returnedCredential.Disabled && !returnedCredential.Lost) {
                        this._countCredentials++;
                    }
                    this.updateCredentialToolbarButtons();
                }
                this.dgvCards.SelectedRows[0].Cells[this._colCardsStatus].Value = this.GetCardStatus(returnedCredential);
            }
        }

        /// <summary>
        /// Mirrors the lost and stolen handlers for the Disabled flag, with Lost and Stolen as the
        /// excluding conditions.
        /// </summary>
        private void checkBoxDisabledStatus_CheckedChanged(object sender, EventArgs e) {
            if (this._changedFromBadgePrint) { return; }

            if (this.dgvCards.SelectedRows.Count == 1) {
                CheckBox cbDisabledStatus = sender as CheckBox;
                Credential returnedCredential = this.dgvCards.SelectedRows[0].Tag as Credential;

                // Extra Card Count should be increased/decreased when toggling disable/lost/stolen setting
                // But, total card should be kept
                if ( this._extendMaxCardsPerPerson && returnedCredential.Disabled != cbDisabledStatus.Checked ) {
                    if ( cbDisabledStatus.Checked && !returnedCredential.Lost && !returnedCredential.Stolen ) {
                        this._countCredentials--;
                    } else if ( !returnedCredential.Lost && !returnedCredential.Stolen ) {
                        this._countCredentials++;
                    }
                    this.updateCredentialToolbarButtons();
                }

                // If we are enabling it, the disable due to inactivity is cleared too
                if (!cbDisabledStatus.Checked) {
                    this.checkBoxDisabledByInactivity.Checked = false;
                }
                // The status cell is refreshed after the inactivity checkbox is cleared.
                this.dgvCards.SelectedRows[0].Cells[this._colCardsStatus].Value = this.GetCardStatus(returnedCredential);
            }
        }

        /// <summary>
        /// Sets the data object's "Status" property from the temporary checkbox. It returns false
        /// without writing while _changedFromBadgePrint is set, and true otherwise.
        /// </summary>
        private bool SaveCheckBoxTemporary(DataServiceObject dataObject, System.Windows.Forms.Control checkBox) {
            if (_changedFromBadgePrint) { return false; }

            if (this.checkBoxTemporary.Checked) {
                // If Status already changed in this edit, its old value is restored. Otherwise the
                // "IsExp" property chooses between ReturnOverdue (true) and ReturnPending (false).
                CrossFire.Common.Core.PropertyChangedEventArgs statusProperty = dataObject.ChangedProperties.Where(cp => cp.Property == "Status").FirstOrDefault();
                if (statusProperty != null) {
                    dataObject.Property["Status"] = (TemporaryCredentialStatus)statusProperty.OldValue;
                }
                else {
                    dataObject.Property["Status"] = (bool)dataObject.Property["IsExp"] ? TemporaryCredentialStatus.ReturnOverdue : TemporaryCredentialStatus.ReturnPending;
                }
            }
            else {
                // A credential that is not temporary always gets NotApplicable.
                dataObject.Property["Status"] = TemporaryCredentialStatus.NotApplicable;
            }
            return true;
        }

        private void ActivationDateTime_OnLocalValidation(object sender, CancelEventArgs e) {
            // The previous error is cleared first, so a valid date leaves no stale message. An
            // invalid date shows the allowed range, formatted with the current culture's date
            // format.
            PersonnelErrorProvider.SetError(this.dateTimePickerActivationDateTime, null);
            DateTime fieldTimeValue = this.dateTimePickerActivationDateTime.Value;
            if (!ValidateActivationExpirationDate(fieldTimeValue)) {
                string strError = string.Format(CultureInfo.CurrentCulture, Resources.InvalidActivationDate, minActivationExpirationTimeValue.ToString(CultureInfo.CurrentCulture.DateTimeFormat), maxActivationExpirationTimeValue.ToString(CultureInfo.CurrentCulture.DateTimeFormat));
                PersonnelErrorProvider.SetError(this.dateTimePickerActivationDateTime, strError);
                return;
            }
        }   
    }
}
