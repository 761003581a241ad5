/*
 * Builds and maintains the credentials part of the personnel editor: it fills the cards grid from
 * the personnel object's child credentials, counts them, and uses those counts to switch the
 * toolbar buttons and detail fields on or off. InitializeChuids loads the enabled CHUID formats
 * into memory and sets the PIN-only flag, and FillGridFromCard reads that flag, so the formats
 * should be loaded before credentials are. InitializeCredentials resets the counters, fills the
 * grid, works out how many cards exist on the server but were not loaded, and then calls
 * updateCredentialToolbarButtons and EnableCredentialWidgets. EnableControl and SetControlReadOnly
 * record each control's first-seen Enabled or ReadOnly state by control name, so a control the
 * form already disabled or made read-only is never turned back on. ClearControlDictionary forgets
 * those recorded states.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Linq;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.LogMessageFormats;

using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.LogMessageFormats;

using TORLEVO.Enterprise.Common.Journal;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.NextGen.Client.Actions;


using TextBox = System.Windows.Forms.TextBox;
namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    using CHUIDFormat = LanneDex.NextGen.Common.SecurityObjects.CHUIDFormat;
    /// <summary>
    /// Implementing IClientComponentControlBuilder so that this control can be built after a FormTemplate dialog layout is displayed for the user.  
    /// This is to support Field Objects associated with the Personnel application data object and allow a designer (using the Dialog Layout Designer) 
    /// to position the object field control on the form and let this class to create and link the object field control to the form by resizing the object field to cover 
    /// its placeholder control (a Label control).
    /// </summary>
    public partial class PersonnelEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl
    {
        //---------------------------------------------------------
        // helper functions to break out logic formerly located in 
        // the job or activation manager.  bottom line is that this
        // routine should not be so large.  break logic out for 
        // easier readability
        //---------------------------------------------------------
        private void InitializeCredentials()
        {
            // All counters and flags are reset before each load, so calling this again for another
            // personnel record starts from zero.
            _countCredentials = 0;
            _countHiddenCredentials = 0;
            _countTotalCredentials = 0;
            _countPINOnlyCredentials = 0;
            _hasPINOnlyCredential = false;
            _CardSelected = false;

            // clear the grid - this also clear the selectcommand on the personnel object, so if we are going to switch cards in the grid then someone must
            // put the selectcommand back on the personnel object
            dgvCards.Rows.Clear();
            // Purge previous credential binding
            selectionControlBadgeLayout.DataBindings.Clear();

            // With no personnel object or container, the grid stays empty and every counter stays
            // zero, so the widgets below fall into their "no card" state.
            if (null != _ourPersonnelObject && null != _ourPersonnelObject.Container)
            {
                // Only Credential children are counted. Other child object types in the container
                // are passed over.
                foreach (var item in (_ourPersonnelObject).Container)
                {
                    if (item is Credential)
                    {
                        //If the Credential is Marked for Deletion then ignore it.
                        if ((item as DataServiceObject).MarkForDeletion)
                            continue;
                        
                            // Items marked for deletion were skipped just above, so they add no
                            // grid row and raise none of the counters.
                            Credential card = (Credential)item;

                        // The PIN-only count later keeps the Add PIN button off once one PIN-only
                        // credential has been loaded.
                        if (card.AccessType == PersonnelAccessTypes.PINOnly)
                        {
                            _countPINOnlyCredentials++;
                            _hasPINOnlyCredential = true;
                        }
                        // Each row keeps its Credential in Tag, so selection handlers and the
                        // first-row check below can get the object back from the row.
                        int _iCardsRow = dgvCards.Rows.Add();
                        dgvCards.Rows[_iCardsRow].Tag = card;
                        FillGridFromCard(_iCardsRow, card);

                        // With the extended limit, only cards that are not disabled, stolen or
                        // lost count toward the maximum. Example: four cards, one of them lost,
                        // gives _countCredentials 3 and _countTotalCredentials 4.
                        if (_extendMaxCardsPerPerson)
                        {
                            // if flag set only allow user to add cards, if count for
                            // non disabled cards is less than the configured limit
                            if (!card.Disabled && !card.Stolen && !card.Lost)
                                _countCredentials++;
                        }
                        else
                        {
                            // Without the extended limit every loaded card counts toward the
                            // maximum.
                            _countCredentials++;
                        }
                        // The total counts every loaded credential that is not marked for
                        // deletion, whatever its state.
                        _countTotalCredentials++;
                    }
                }

                // See if there are any more hidden cards (not of the same type as the current user)
                // changed from finding badge collection to personnel collection
                // this way (by finding the personnel) full circle is made by hiding credentials
                // on both points
                string freeSql = "PersonnelID = ?";
                // The server query has no partition filter of its own, so it can return cards that
                // the personnel container does not hold.
                object[] freeParams = new object[] { _ourPersonnelObject.ObjectID };
                // ConfigureHasRelation and DontComplete are passed with the query, and the result
                // is only used for its count.
                IDataServiceCollection cards = (ClientServerConnection.Instance.FindCollection(typeof(Credential), 
                                                                                               freeSql, 
                                                                                               freeParams,
                                                                                               null, 
                                                                                               CollectionOptions.ConfigureHasRelation | CollectionOptions.DontComplete) as IDataServiceCollection);
                // Only a surplus counts as hidden. Example: the server returns 6 and 4 were
                // loaded, giving _countHiddenCredentials 2. If the server returns the same number
                // or fewer, the hidden count stays 0.
                if (null != cards && cards.Count() > _countTotalCredentials)
                {
                    // it happens only when partitioned so the hidden count is of interest to the user
                    _countHiddenCredentials = cards.Count() - _countTotalCredentials;
                }
            }
            // This must come after the counting above, because the add, PIN, validate and remove
            // buttons are all decided from these counters.
            updateCredentialToolbarButtons();

            // Only the first row decides PIN-only mode here, since that row is the one selected
            // just below.
            bool bPinOnly = false;
            if (dgvCards.Rows.Count > 0)
            {
                // Selecting row 0 gives EnableCredentialWidgets a selected row, so the detail
                // fields open in their editable state instead of the cleared one.
                dgvCards.Rows[0].Selected = true;
                dgvCards.Focus();
                var card = dgvCards.Rows[0].Tag as Credential;
                if (card.AccessType == PersonnelAccessTypes.PINOnly)
                {
                    bPinOnly = true;
                }
            }

            // An empty grid takes EnableCredentialWidgets into its branch that clears and locks
            // all detail fields.
            EnableCredentialWidgets(dgvCards.Rows.Count, bPinOnly);

            // Both change flags are cleared after loading, so the card number and smart ID boxes
            // start out marked as unchanged.
            textBoxCardnum.ControlChanged = false;
            textBoxSmartID.ControlChanged = false;

            // On partitioned systems only, the validate button gets a different tooltip text from
            // the resources.
            if (Utility.IsPartitionedSystem())
            {
                btnValidateCHUID.ToolTipText = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ValidateCHUIDUniquenessToolTip;
            }

            //set lost and stolen counter label
            if (null != _ourPersonnelObject)
                lblLostStolen.Text = string.Format(CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.LostStolenCards, _ourPersonnelObject.LostCredentials, _ourPersonnelObject.StolenCredentials);

            // Set last, so the loaded flag is true only after the grid, counters and widgets have
            // all been refreshed.
            _CredentialsLoaded = true;
        }

        // services
        private bool IsGlobalObject()
        {
            // Returns true when the personnel object's PartitionID is in the global partition
            // list. It reads _ourPersonnelObject without a null check, so it needs a loaded
            // personnel object.
            bool bIsGlobal = false;
            int[] globalPartitions = CoreAppServerPartitions.GlobalPartitions;

            // A linear scan that stops at the first match. An empty list gives false.
            foreach (int partId in globalPartitions)
            {
                if (partId == _ourPersonnelObject.PartitionID)
                {
                    bIsGlobal = true;
                    break;
                }
            }
            return bIsGlobal;
        }

        /// <summary>
        /// The button states depend on the counters that InitializeCredentials sets, so this is
        /// meant to run after those counters are current.
        /// </summary>
        private void updateCredentialToolbarButtons()
        {

            // Runs first so that _PINOnlyAccessEnabled reflects the server's PIN-only formats
            // before the PIN button test below.
            EnablePINOnlyFlag();

            // Activate add button?
            if ((_countCredentials + _countHiddenCredentials) < _maxCardsPerPerson && _hasPrivAddCredential)
            {
                // Hidden cards also count toward the limit. Example: with a maximum of 5, three
                // counted cards and two hidden ones give 5, which is not below 5, so Add stays
                // off.
                BtnAddCard.Enabled = true;
                // Inside a FormTemplate parent, template selection is allowed only while the
                // template has no template data object. A parent that is some other control leaves
                // btnSelectTemporary as it was.
                if (this.Parent != null)
                {
                    FormTemplate myFormTemplate = this.Parent as FormTemplate;

                    //if parent is not null and there is no template data object, allow template selection.
                    if (null != myFormTemplate && null == myFormTemplate.TemplateDataObject)
                    {
                        btnSelectTemporary.Enabled = true;
                    }
                }
                else
                {
                    // With no parent at all, template selection is allowed.
                    btnSelectTemporary.Enabled = true;
                }
            }
            else
            {
                // At the limit or without the add privilege, both adding a card and selecting a
                // template are turned off.
                BtnAddCard.Enabled = false;
                btnSelectTemporary.Enabled = false;
            }

            // Activate PIN Only button?
            if (_PINOnlyAccessEnabled &&
                _countPINOnlyCredentials < 1 &&
                _hasPrivAddCredential &&
                _countCredentials + _countHiddenCredentials < _maxCardsPerPerson)
            {
                // Only one PIN-only credential is allowed per person. The same privilege and limit
                // rules as for Add also apply.
                btnAddPIN.Enabled = true;
            }
            else
            {
                btnAddPIN.Enabled = false;
            }

            // Activate validate button?
            if (((_countCredentials + _countHiddenCredentials) > 0 ||
                 (_countTotalCredentials + _countHiddenCredentials) > 0)
                 && _hasPrivAddCredential)
            {
                // This holds whenever any credential exists, counted or hidden, and the user has
                // the add privilege.
                btnValidateCHUID.Enabled = true;
            }
            else
            {
                btnValidateCHUID.Enabled = false;
            }

            // Activate remove button?
            if (((_countCredentials + _countHiddenCredentials) > 0 ||
                 (_countTotalCredentials + _countHiddenCredentials) > 0)
                 && _hasPrivRemoveCredential)
            {
                // The remove privilege is enough here to turn on both Remove and Validate.
                BtnRemoveCard.Enabled = true;
                btnValidateCHUID.Enabled = true;
            }
            else
            {
                BtnRemoveCard.Enabled = false;
            }

            // Runs last so that template rules can override every button state set above.
            DisableFieldsForTemplate();
        }

        private void ClearControlDictionary()
        {
            // Clears both recorded-state maps, so the next EnableControl or SetControlReadOnly
            // call records each control's current state again.
            _dictionaryControlsEnabled.Clear();
            _dictionaryControlsReadOnly.Clear();
        }

        private void InitializeWidgetsEnabled()
        {
            // If any selected row holds a PIN-only credential, the detail fields switch to their
            // PIN-only layout.
            bool bPinOnly = false;
            foreach (DataGridViewRow CurrentRow in dgvCards.SelectedRows)
            {
                // Rows whose Tag is not a Credential are passed over.
                var card = CurrentRow.Tag as Credential;
                if (card != null)
                {
                    PersonnelAccessTypes access = card.AccessType;
                    if (access == PersonnelAccessTypes.PINOnly)
                    {
                        bPinOnly = true;
                    }
                }
            }
            // Uses the total row count, not the selection count. EnableCredentialWidgets still
            // falls into its empty branch when no row is selected.
            EnableCredentialWidgets(dgvCards.Rows.Count, bPinOnly);
            UpdateImageTabButtons();
        }

        /// <summary>
        /// When views are defined but none is current, the call returns at once and neither records
        /// nor changes the control.
        /// </summary>
        private void EnableControl(Control theControl, bool requestedEnabledValue)
        {
            //Only perform for multi-view layout
            if (_personnelViews.Items.Count > 0 && null == _currentView)
                return;

            // The first call for a control name records its Enabled value at that moment. Later
            // calls keep that recorded value.
            bool controlEnabled;
            if(!(_dictionaryControlsEnabled.TryGetValue(theControl.Name, out controlEnabled)))
            {
                _dictionaryControlsEnabled[theControl.Name] = theControl.Enabled;
            }

            // Disabling always takes effect, whatever was recorded.
            if (false == requestedEnabledValue)
            {
                theControl.Enabled = false;
                return;
            }

            // Only enable those controls which have not been disalbed by the form.
            if (_dictionaryControlsEnabled.TryGetValue(theControl.Name, out controlEnabled))
            {
                // Enabling restores the recorded value. Example: a control first seen disabled
                // stays disabled on later enable requests, while one first seen enabled comes back
                // on.
                theControl.Enabled = controlEnabled;
            }
            else
            {
                theControl.Enabled = true;
            }
        }

        /// <summary>
        /// Works like EnableControl but for ReadOnly, keyed by control name. It has no view check.
        /// </summary>
        private void SetControlReadOnly(TextBox theControl, bool requestedROValue)
        {
            bool controlReadOnly;

            // The ReadOnly value from the first call is kept for later calls.
            if (!(_dictionaryControlsReadOnly.TryGetValue(theControl.Name, out controlReadOnly)))
            {
                _dictionaryControlsReadOnly[theControl.Name] = theControl.ReadOnly;
            }

            if (true == requestedROValue)
            {
                // Making a box read-only always takes effect.
                theControl.ReadOnly = true;
            }
            else
            {
                // Only change readonlys if the control is not desabled by the form.
                if (_dictionaryControlsReadOnly.TryGetValue(theControl.Name, out controlReadOnly))
                {
                    // Clearing read-only restores the recorded value, so a box the form made
                    // read-only stays read-only.
                    theControl.ReadOnly = controlReadOnly;
                }
                else
                {
                    
                    theControl.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// count is the number of grid rows and bPinOnly tells whether the selected credential is
        /// PIN-only. The empty state is also used when rows exist but none is selected.
        /// </summary>
        private void EnableCredentialWidgets(int count, bool bPinOnly)
        {
            // Starts as true and is set from the personnel object's Template flag when one is
            // loaded.
            bool bAllowEdit = true;
            if (null != _ourPersonnelObject)
                bAllowEdit = !_ourPersonnelObject.Template;

            // No card to show: each detail field is made read-only and disabled, and its value is
            // cleared.
            if (count == 0 || dgvCards.SelectedRows.Count == 0)
            {
                // Read-only states are requested before the disable calls below, so the first call
                // on each text box records its own ReadOnly state.
                SetControlReadOnly(textBoxFacilityCode, true);
                SetControlReadOnly(textBoxIssueCode, true);
                SetControlReadOnly(textBoxSmartID, true);
                EnableControl(checkBoxBLEEnabled, false);
                SetControlReadOnly(textBoxAgencyCode, true);
                SetControlReadOnly(textBoxSystemCode, true);
                SetControlReadOnly(textBoxCredentialIssue, true);
                SetControlReadOnly(textBoxCredentialSeries, true);
                SetControlReadOnly(textBoxHMAC, true);
                SetControlReadOnly(textBoxPINCredentialTab, true);

                SetControlReadOnly(textBoxCardInt1, true);
                SetControlReadOnly(textBoxCardInt2, true);
                SetControlReadOnly(textBoxCardInt3, true);
                SetControlReadOnly(textBoxCardInt4, true);

                EnableControl(checkBoxLost, false);
                EnableControl(checkBoxStolen, false);
                EnableControl(checkboxDisabledCredential, false);
                EnableControl(checkBoxDisabledByInactivity, false);
                EnableControl(checkBoxExpired, false);
                EnableControl(dateTimePickerActivationDateTime, false);
                EnableControl(dateTimePickerExpirationDateTime, false);
                EnableControl(btnAutoGenPINOnly, false);
				EnableControl(checkBoxTemporary, false);

                EnableControl(btnPreviewBadge, false);
                EnableControl(btnPrintBadge, false);
                EnableControl(btnEnrollFingerPrint, false);

                // The date pickers are hidden as well as disabled while there is no card.
                dateTimePickerActivationDateTime.Visible = false;
                dateTimePickerExpirationDateTime.Visible = false;

                EnableControl(textBoxFacilityCode, false);
                EnableControl(textBoxIssueCode, false);
                EnableControl(textBoxSmartID, false);
                EnableControl(checkBoxBLEEnabled, false);
                EnableControl(textBoxAgencyCode, false);
                EnableControl(textBoxSystemCode, false);
                EnableControl(textBoxCredentialIssue, false);
                EnableControl(textBoxCredentialSeries, false);
                EnableControl(textBoxHMAC, false);
                EnableControl(textBoxPINCredentialTab, false);

                EnableControl(textBoxPersonnelIdentifier, false);
                EnableControl(textBoxAssociationCategory, false);
                EnableControl(textBoxOrganizationalCategory, false);
                EnableControl(textBoxOrganizationalIdentifier, false);

                EnableControl(textBoxCardInt1, false);
                EnableControl(textBoxCardInt2, false);
                EnableControl(textBoxCardInt3, false);
                EnableControl(textBoxCardInt4, false);

                // The badge layout selector and random card number button are off while no card is
                // selected.
                EnableControl(selectionControlBadgeLayout, false);
                EnableControl(btnGenRndCardNum, false);
                // Set directly and not through EnableControl, so these two buttons are always
                // turned off here, whatever the form set.
                btnValidateCHUID.Enabled = false;
                BtnRemoveCard.Enabled = false;

                // keep CardNumber filled for clone setting
                if (this._applyFirstView)
                {
                    // The card number and inactivity box are cleared only when _applyFirstView is
                    // set. Otherwise the card number is left as it was, as the comment above
                    // notes.
                    textBoxCardnum.Text = strEmpty;
                    checkBoxDisabledByInactivity.Checked = false;
                }
                // The remaining text fields and checkboxes are cleared every time, so no values
                // from a previous card stay on screen.
                textBoxCHUID.Text = strEmpty;
                textBoxFacilityCode.Text = strEmpty;
                textBoxIssueCode.Text = strEmpty;
                textBoxSmartID.Text = strEmpty;
                textBoxAgencyCode.Text = strEmpty;
                textBoxSystemCode.Text = strEmpty;
                textBoxCredentialIssue.Text = strEmpty;
                textBoxCredentialSeries.Text = strEmpty;
                textBoxCardInt1.Text = strEmpty;
                textBoxCardInt2.Text = strEmpty;
                textBoxCardInt3.Text = strEmpty;
                textBoxCardInt4.Text = strEmpty;
                textBoxHMAC.Text = strEmpty;
                textBoxPINCredentialTab.Text = strEmpty;

                textBoxPersonnelIdentifier.Text = strEmpty;
                textBoxAssociationCategory.Text = strEmpty;
                textBoxOrganizationalCategory.Text = strEmpty;
                textBoxOrganizationalIdentifier.Text = strEmpty;

                checkBoxLost.Checked = false;
                checkBoxStolen.Checked = false;
                checkboxDisabledCredential.Checked = false;
                checkBoxTemporary.Checked = false;
                checkBoxBLEEnabled.Checked = false;
                dateTimePickerActivationDateTime.Visible = false;
                dateTimePickerExpirationDateTime.Visible = false;

                // The credential user-defined fields are switched off along with the fixed fields.
                enableCredentialUDFs(false);
            }
            else
            {
                // A card is selected: the date pickers are shown, and all credential text boxes
                // are enabled before the PIN-only choice below.
                dateTimePickerActivationDateTime.Visible = true;
                dateTimePickerExpirationDateTime.Visible = true;

                EnableControl(textBoxFacilityCode, true);
                EnableControl(textBoxIssueCode, true);
                EnableControl(textBoxSmartID, true);
                EnableControl(checkBoxBLEEnabled, true);
                EnableControl(textBoxAgencyCode, true);
                EnableControl(textBoxSystemCode, true);
                EnableControl(textBoxCredentialIssue, true);
                EnableControl(textBoxCredentialSeries, true);
                EnableControl(textBoxHMAC, true);
                EnableControl(textBoxPINCredentialTab, true);

                EnableControl(textBoxPersonnelIdentifier, true);
                EnableControl(textBoxAssociationCategory, true);
                EnableControl(textBoxOrganizationalCategory, true);
                EnableControl(textBoxOrganizationalIdentifier, true);

                EnableControl(textBoxCardInt1, true);
                EnableControl(textBoxCardInt2, true);
                EnableControl(textBoxCardInt3, true);
                EnableControl(textBoxCardInt4, true);

                // A PIN-only credential has no card-number data, so the facility, issue and smart
                // ID boxes are read-only and the badge layout, random number and lost controls are
                // turned off.
                if (true == bPinOnly)
                {
                    SetControlReadOnly(textBoxFacilityCode, true);
                    SetControlReadOnly(textBoxIssueCode, true);
                    SetControlReadOnly(textBoxSmartID, true);
                    EnableControl(checkBoxLost, false);
                    EnableControl(selectionControlBadgeLayout, false);
                    EnableControl(btnGenRndCardNum, false);
                    // The PIN box is shown but kept read-only, and only the auto-generate button
                    // can change the PIN.
                    textBoxPINCredentialTab.Visible = true;
                    // prevent change on inactive PIN only cards
                    SetControlReadOnly(textBoxPINCredentialTab, true);
                    EnableControl(btnAutoGenPINOnly, true);
                }
                else
                {
                    // A card credential gets the card fields editable and the PIN box hidden and
                    // read-only, with auto-generate turned off.
                    SetControlReadOnly(textBoxFacilityCode, false);
                    SetControlReadOnly(textBoxIssueCode, false);
                    SetControlReadOnly(textBoxSmartID, false);
                    EnableControl(checkBoxBLEEnabled, true);
                    EnableControl(selectionControlBadgeLayout, true);
                    EnableControl(btnGenRndCardNum, true);
                    EnableControl(checkBoxLost, true);
                    SetControlReadOnly(textBoxPINCredentialTab, true);
                    EnableControl(btnAutoGenPINOnly, false);
                    textBoxPINCredentialTab.Visible = false;
                }
                // These fields become editable for both access types, unless the form had already
                // made them read-only.
                SetControlReadOnly(textBoxAgencyCode, false);
                SetControlReadOnly(textBoxSystemCode, false);
                SetControlReadOnly(textBoxCredentialIssue, false);
                SetControlReadOnly(textBoxCredentialSeries, false);
                SetControlReadOnly(textBoxHMAC, false);
                SetControlReadOnly(textBoxCardInt1, false);
                SetControlReadOnly(textBoxCardInt2, false);
                SetControlReadOnly(textBoxCardInt3, false);
                SetControlReadOnly(textBoxCardInt4, false);

                EnableControl(checkBoxStolen, true);
                EnableControl(checkboxDisabledCredential, true);
                //Disabled by Inactivity need to be read-only.
                EnableControl(checkBoxDisabledByInactivity, false);

                //Disabled by expirataion should be read-only.
                EnableControl(checkBoxExpired, false);

                // The date pickers and the temporary checkbox can be edited for both access types.
                EnableControl(dateTimePickerActivationDateTime, true);
                EnableControl(dateTimePickerExpirationDateTime, true);
                EnableControl(checkBoxTemporary, true);

                enableCredentialUDFs(true);
                // SelectedRows has at least one row here because the empty case was handled above.
                // The unbound controls are filled only when the row's Tag is a DataServiceObject.
                if (dgvCards.SelectedRows[0].Tag is DataServiceObject credential) ProcessUnboundControls(credential);
            }

            // Runs last in both branches, so template rules override the states set above.
            DisableFieldsForTemplate();
        }

        /// <summary>
        /// Can only set _PINOnlyAccessEnabled to true. If no enabled, non-template PIN-only format
        /// exists, the flag keeps its previous value.
        /// </summary>
        private void EnablePINOnlyFlag()// check chuids if any are pinonly
        {
                string pinOnlySQL = "Enabled = 1 and CHUIDFormatType = ? and Template = 0";
                // The format type goes to the query as its integer value, to fill the single
                // parameter in the filter.
                object[] parms = new object[] { (int)ChuidFormatType.PINOnly };
                IDataServiceCollection colPINOnlyFormats = ClientServerConnection.Instance.FindCollection(typeof(CHUIDFormat), pinOnlySQL, parms) as IDataServiceCollection;

                if (null != colPINOnlyFormats && colPINOnlyFormats.Count > 0)
                {
                    _PINOnlyAccessEnabled = true;
                    // When several formats match, the first one returned becomes the PIN-only
                    // format ID.
                    _PINOnlyCHUIDFormatID = (colPINOnlyFormats[0] as ICHUIDFormat).ObjectID;
                }
        }

        /// <summary>
        /// The format collection is fetched from the server once and then cached in
        /// _collectionCHUIDFormats. Later calls rebuild the in-memory list from that cache.
        /// </summary>
        private void InitializeChuids()
        {
            if (null == _collectionCHUIDFormats)
            {
                string chuidSortSql = "Enabled!=0 and Template = 0";
                _collectionCHUIDFormats = ClientServerConnection.Instance.FindCollection(typeof(CHUIDFormat), chuidSortSql, null) as IDataServiceCollection;
            }

            if (null != _collectionCHUIDFormats)
            {
                foreach (CHUIDFormat chuidFormat in _collectionCHUIDFormats)
                {
                    int chuidLength = chuidFormat.CHUIDLength;
                    // Despite the name, _MinChuidLength is raised to the longest CHUIDLength
                    // found. Example: lengths 26 and 37 with a starting value of 0 end at 37.
                    if (chuidLength > _MinChuidLength)
                    {
                        _MinChuidLength = chuidLength;
                    }

                    // The default is the first non-PIN-only format in collection order, and it is
                    // chosen only while no default is set yet.
                    if (_defaultCHUIDFormat == 0)
                    {
                        if (chuidFormat.CHUIDFormatType != ChuidFormatType.PINOnly)
                        {
                            _defaultCHUIDFormat = chuidFormat.ObjectID;
                        }
                    }
                }

                // The list is cleared first, so repeated calls do not add duplicate formats.
                _ourChuidFormats.Clear();
                foreach (DataServiceObject dso in _collectionCHUIDFormats)
                {
                    ICHUIDFormat chuidFormat = (ICHUIDFormat)dso;
                    if (chuidFormat.CHUIDFormatType == ChuidFormatType.PINOnly)
                    {
                        // Any PIN-only format turns PIN-only access on. If there are several, the
                        // last one seen in this loop sets the format ID.
                        _PINOnlyAccessEnabled = true;
                        _PINOnlyCHUIDFormatID = chuidFormat.ObjectID;
                    }

                    ChuidFormatsInMem MyChuidFormat = new ChuidFormatsInMem(chuidFormat.ObjectID, chuidFormat.FormatSpecifier);

                    // Each child CHUIDField of the format adds its field number and length to the
                    // in-memory format.
                    foreach (CHUIDField chuidField in ((DataServiceObject)chuidFormat).Container)
                    {
                        CredentialFieldId myCredentialFieldId = chuidField.FieldNumber;
                        MyChuidFormat.AddField(myCredentialFieldId, chuidField.FieldLength);
                    }
                    // Each enabled, non-template format ends up once in _ourChuidFormats.
                    _ourChuidFormats.Add(MyChuidFormat);
                }
            }
            _CHUIDsLoaded = true;
        }

        private void FillGridFromCard(int iRow, ICredential card)
        {
            // The format ID is read before any change below, and the format cell is set only when
            // this ID is positive.
            int lCHUIDFormatID = card.CHUIDFormatID;
            // Column 0 holds the credential's ObjectID as text.
            dgvCards.Rows[iRow].Cells[0].Value = card.ObjectID.ToString(CultureInfo.CurrentCulture);
            // PIN-only credentials show the PIN resource text in the card number column, not a
            // card number.
            if (card.AccessType == PersonnelAccessTypes.PINOnly)
            {
                string strPIN = string.Format(CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.PIN);
                dgvCards.Rows[iRow].Cells[_colCardsCardNumber].Value = strPIN.ToString();

                string strPinOnly = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.PINOnly;
                dgvCards.Rows[iRow].Cells[_colCardsAccessType].Value = strPinOnly;
            }
            else
            {
                string strCarkAccess = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CardAccess;
                dgvCards.Rows[iRow].Cells[_colCardsAccessType].Value = strCarkAccess;
                // Card credentials show their numeric card number, formatted with the current
                // culture.
                dgvCards.Rows[iRow].Cells[_colCardsCardNumber].Value = card.CardNumber.ToString(CultureInfo.CurrentCulture);

            }

            // In case pin only is disabled then change every pin only card to regular cards when loaded
            if (false == _PINOnlyAccessEnabled && card.AccessType == PersonnelAccessTypes.PINOnly)
            {
                // This depends on _PINOnlyAccessEnabled having been set before, for example by
                // InitializeChuids. The card's access type is changed to CardAccess and an error
                // box is shown for each such card loaded.
                card.AccessType = PersonnelAccessTypes.CardAccess;
                string strError = string.Format(CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.InvalidAccessType);
                System.Windows.Forms.MessageBox.Show(strError, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            // Set format ID
            if (lCHUIDFormatID > 0)
            {
                // The selection cell takes an ObjectKey for the CHUIDFormat, not the bare ID. An
                // ID of zero or less leaves the cell untouched.
                ObjectKey formatIDKey = new ObjectKey(typeof(CHUIDFormat), lCHUIDFormatID);
                ((dgvCards.Rows[iRow].Cells[_colCardsChuidFormat]) as DataGridViewSelectionCell).Value = formatIDKey;
            }

            // The status text comes from GetCardStatus. The check box for generating a random
            // number on save follows the card's AssignRandomCardNumber.
            dgvCards.Rows[iRow].Cells[_colCardsStatus].Value = GetCardStatus(card);

            // Check "Generate Random Card Number Upon Save" for Badge item
            dgvCards.Rows[iRow].Cells[_colCardsGenerateCardNumber].Value = card.AssignRandomCardNumber;

            // set backcolor of Credential Status Cell if credential is active
            DataGridViewCell memCell = dgvCards.Rows[iRow].Cells[_colCardsStatus];
            // Coloring is skipped completely when the active color is white in its ARGB values.
            if (!(null == memCell) && !(IsMatchingColor(_credentialActiveStatusColor, Color.White)))
            {
                // Active means active and not disabled, stolen or expired. Expired cards get their
                // own color, and every other state keeps the default style.
                if ((card.Active) && (!card.Disabled) && (!card.Stolen) && (!card.IsExp))
                {
                    memCell.Style.BackColor = _credentialActiveStatusColor;
                    memCell.Style.SelectionBackColor = _credentialActiveStatusColor;
                }
                else if (card.IsExp)
                {
                    memCell.Style.BackColor = _credentialExpiredStatusColor;
                    memCell.Style.SelectionBackColor = _credentialExpiredStatusColor;
                }
            }
        }

        /// <summary>
        /// Checks the if color match.  Color equality uses the reference so it may not work in general cases
        /// </summary>
        /// <param name="c1">The c1.</param>
        /// <param name="c2">The c2.</param>
        /// <returns>True if the RGBA is the same</returns>
        private Boolean IsMatchingColor(Color c1, Color c2)
        {
            // Compares the four ARGB components only. A named color and an unnamed color with the
            // same values therefore match, although Color's == operator, which also compares name
            // state, would treat them as different.
            return (c1.A == c2.A && c1.B == c2.B && c1.G == c2.G && c1.R == c2.R);
        }

        /// <summary>
        /// Looks up a control by name in _removedControls. It returns false when the list is empty
        /// or has no control with that name.
        /// </summary>
        private bool IsHiddenControl(string controlName)
        {
            bool removedControl = false;
            if (_removedControls.Count > 0)
            {
                // A linear scan that stops at the first matching name.
                foreach (Control control in _removedControls)
                {
                    if (control.Name == controlName)
                    {
                        removedControl = true;
                        break;
                    }
                }
            }
            return removedControl;
        }
    }
}
