/*
 * Drives the encryption options form from the user's choices through to a saved result. The policy
 * radio buttons, third-party checkbox and method combo box each ask for confirmation in a warning
 * dialog, put the control back when the user refuses, and otherwise update the shared fields
 * _selectedPolicy, _useThirdParty and _selectedEncryptionMethod and the visible tabs. On save,
 * toolStripButtonSave_Click empties _certificatesToSave and the CA certificate's container,
 * validates, and runs the branch for the selected policy. It then puts every collected certificate
 * into that container, and CommitChanges persists _previousCACertificate before writing the system
 * variables. ProcessCACertificateSave and ProcessHostCertificateSave are the steps that fill
 * _certificatesToSave, disabling the old certificate and enabling the new one.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.DigitalCertificateComponent
{
    public partial class EncryptionOptionsForm : ContextForm
    {
        /// <summary>
        /// Makes the visible tabs match the policy. DefaultPolicy shows no certificate tabs. ControllerBased
        /// shows CA, Host and Strength. HostBased shows all five. Each Add and Remove is guarded, so
        /// calling this repeatedly with the same policy leaves the tabs unchanged.
        /// </summary>
        private void SetDisplayedTabPages(KeyManagementPolicies keyManagementPolicies)
        {
            switch (keyManagementPolicies)
            {
                case KeyManagementPolicies.DefaultPolicy:
                    if (tabControl1.Contains(tabPageCA)) tabControl1.Controls.Remove(tabPageCA);
                    if (tabControl1.Contains(tabPageHost)) tabControl1.Controls.Remove(tabPageHost);
                    if (tabControl1.Contains(tabPageController)) tabControl1.Controls.Remove(tabPageController);
                    if (tabControl1.Contains(tabPageExport)) tabControl1.Controls.Remove(tabPageExport);
                    if (tabControl1.Contains(tabPageCertificateStrength)) tabControl1.Controls.Remove(tabPageCertificateStrength);
                    break;
                case KeyManagementPolicies.HostBased:
                    // The strength tab is removed and added back last, so in HostBased mode it always
                    // sits after the CA, Host, Controller and Export tabs, whatever its earlier
                    // position.
                    if (tabControl1.Contains(tabPageCertificateStrength)) tabControl1.Controls.Remove(tabPageCertificateStrength);
                    if (!tabControl1.Contains(tabPageCA)) tabControl1.Controls.Add(tabPageCA);
                    if (!tabControl1.Contains(tabPageHost)) tabControl1.Controls.Add(tabPageHost);
                    if (!tabControl1.Contains(tabPageController)) tabControl1.Controls.Add(tabPageController);
                    if (!tabControl1.Contains(tabPageExport)) tabControl1.Controls.Add(tabPageExport);
                    if (!tabControl1.Contains(tabPageCertificateStrength)) tabControl1.Controls.Add(tabPageCertificateStrength);
                    break;
                case KeyManagementPolicies.ControllerBased:
                    if (!tabControl1.Contains(tabPageCA)) tabControl1.Controls.Add(tabPageCA);
                    if (!tabControl1.Contains(tabPageHost)) tabControl1.Controls.Add(tabPageHost);
                    if (tabControl1.Contains(tabPageController)) tabControl1.Controls.Remove(tabPageController);
                    if (tabControl1.Contains(tabPageExport)) tabControl1.Controls.Remove(tabPageExport);
                    if (!tabControl1.Contains(tabPageCertificateStrength)) tabControl1.Controls.Add(tabPageCertificateStrength);
                    break;
                // Any other policy value leaves the tab set exactly as it is.
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns true only when FipsModeInUse reports false without throwing. In both other cases
        /// it forces the selection off Default through PreventDefaultMode and returns false. Only
        /// DataServiceException is caught; any other exception from the FIPS check reaches the
        /// caller.
        /// </summary>
        private bool CheckForFipsWithDefaultOption()
        {
            try
            {
                if (FipsModeInUse())
                {
                    PreventDefaultMode();
                    return false;
                }
            }
            catch (DataServiceException DSE)
            {
                PreventDefaultMode();

                // Clearing first removes the "not allowed" text that PreventDefaultMode has just
                // set, so the error shown on the Default button is the exception's source and
                // message instead.
                radioButtonDefault.FormErrorProvider.Clear();
                string ErrorString = string.Format(CultureInfo.CurrentCulture, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ExceptionFormatString, DSE.Source, DSE.Message);
                radioButtonDefault.FormErrorProvider.SetError(radioButtonDefault, ErrorString);

                return false;
            }
            return true;
        }

        private bool CheckMethodForDefaultOption()
        {
            return true;
        }

        /// <summary>
        /// Marks Default as not allowed, unchecks it and checks another radio button in its place,
        /// which raises that button's CheckedChanged handler. For example, a previous policy of
        /// ControllerBased checks Controller, and the Controller handler shows no dialog because
        /// the policy is unchanged. A previous policy of DefaultPolicy or HostBased checks Host.
        /// </summary>
        private void PreventDefaultMode()
        {
            if (radioButtonDefault.FormErrorProvider != null)
                radioButtonDefault.FormErrorProvider.SetError(radioButtonDefault, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.DefaultEncryptionModeNotAllowed);

            radioButtonDefault.Checked = false;

            if (_previousPolicy == KeyManagementPolicies.ControllerBased)
                radioButtonController.Checked = true;
            else
                radioButtonHost.Checked = true;
        }

        /// <summary>
        /// Runs on both check and uncheck but acts only when Controller becomes checked. A switch
        /// from another policy is confirmed first, with No as the default button. A refusal puts
        /// the radio button for _previousPolicy back. When the previous policy is HostBased or any
        /// other non-default value, that is Host.
        /// </summary>
        private void radioButtonController_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonController.Checked)
            {
                if (_previousPolicy != KeyManagementPolicies.ControllerBased)
                {
                    DialogResult r = MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificateChangePolicyWarningController + "\r\n\r\n" +
                        LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EncryptionIP_ACMNote + "\r\n" +
                        LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EncryptionConfirmContinue, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificatePolicyWarningCaption,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, _messageBoxOptions);
                    if (r != DialogResult.Yes)
                    {
                        // Unchecking raises this handler again with Checked false, which does
                        // nothing, so the revert cannot loop back into the dialog.
                        radioButtonController.Checked = false;
                        if (_previousPolicy == KeyManagementPolicies.DefaultPolicy)
                            radioButtonDefault.Checked = true;
                        else
                            radioButtonHost.Checked = true;
                        return;
                    }
                }
                // Only _selectedPolicy changes here. _previousPolicy stays as it was, and
                // CommitChanges compares the two to decide whether to write the usage variable.
                _selectedPolicy = KeyManagementPolicies.ControllerBased;
                SetDisplayedTabPages(_selectedPolicy);

                // Coming from DefaultPolicy, new CA and Host certificates are forced: the create
                // boxes are checked and disabled so they cannot be cleared. From any other policy
                // the tabs are filled from the existing certificates instead.
                if (_previousPolicy == KeyManagementPolicies.DefaultPolicy)
                {
                    SetUpNewCA();
                    checkBoxCACreate.Checked = true;
                    checkBoxCACreate.Enabled = false;
                    SetUpNewHost();
                    checkBoxHostCreate.Checked = true;
                    checkBoxHostCreate.Enabled = false;
                }
                else
                {
                    FillTabFromCertificate(_previousCACertificate);
                    FillTabFromCertificate(_previousHostCertificate);
                }

                // Hides the CA file, host file and host key selectors. ProcessCACertificateSave
                // and ProcessHostCertificateSave read these selectors only when _useThirdParty is
                // set.
                selectionControlCAFile.Visible = false;
                labelCAFile.Visible = false;
                selectionControlHostFile.Visible = false;
                labelHostFile.Visible = false;
                selectionControlHostKey.Visible = false;
                labelHostKey.Visible = false;
            }
        }

        /// <summary>
        /// Shows the wait cursor for the whole save. Every early return restores the default cursor
        /// and leaves the form open. The form closes only after CommitChanges succeeds.
        /// </summary>
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Both the list and the container are emptied on each attempt, so a certificate
            // collected by an earlier failed save is never added a second time.
            _certificatesToSave.Clear();
            _previousCACertificate.Container.Clear(); //The only way to instruct the DataServiceCollection to persist the whole graph now is to clear the container.
            // A form that fails validation is left open with nothing collected or persisted.
            if (!ValidateForm())
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            // Each policy branch returns false to stop the save. A policy outside these three
            // falls through with an empty list, and the save goes on to persist and write the
            // variables.
            switch (_selectedPolicy)
            {
                case KeyManagementPolicies.DefaultPolicy:
                    if (!ReturnToDefaultCertificates())
                    {
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    break;
                case KeyManagementPolicies.ControllerBased:
                    if (!ChangeToControllerBased())
                    {
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    break;
                case KeyManagementPolicies.HostBased:
                    if (!ChangeToHostBased())
                    {
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    break;
                default:
                    break;
            }

            // The collected certificates join the CA certificate's container. CommitChanges
            // persists _previousCACertificate, so they are saved together with it as one graph.
            foreach (IDataServiceObject Cert in _certificatesToSave)
            {
                _previousCACertificate.Container.Add(Cert);
            }

            // Only DataServiceException is caught here. Any other exception thrown from
            // CommitChanges, such as one from the system-variable writes or the export, leaves
            // this handler.
            try
            {
                this.CommitChanges();
            }
            catch (DataServiceException DSE)
            {
                object retVal = DSE.GetExtendedErrorInfo(DataServiceExceptionExtensionCodes.PersistViolatesSystemLimits);
                if (retVal != null)
                {
                    int Count = (int)retVal;
                }

                // The dialog shows the fault's message whether or not the system-limit information
                // was present on the exception.
                MessageBox.Show(string.Format(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificateCountErrorOnSave, DSE.Fault.Message),
                        LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);

                Cursor.Current = Cursors.Default;
                return;
            }

            Close();
        }

        /// <summary>
        /// First persists the CA certificate graph as the current operator and turns a fault in the
        /// result into a DataServiceException. If that step fails, no system variable is written
        /// and no export runs. Afterwards it writes the encryption method and the third-party flag
        /// every time. It writes either the new policy or the generated-certificate variable,
        /// depending on whether the policy changed.
        /// </summary>
        private void CommitChanges()
        {
            try
            {
                ServerResult Persisted = ClientServerConnection.Instance.PersistObject(_previousCACertificate, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                if (Persisted.Fault != null)
                    throw new DataServiceException(Persisted.Fault);
            }
            catch (DataServiceException DSE)
            {
                throw DSE;
            }

            try
            {
                LanneDex.NextGen.Common.SecurityObjects.CCureSystemVariables.SetSystemVariable(CERTIFICATE_CATEGORY,
                    CERTIFICATE_STRENGTH_NAME, CERTIFICATE_APPLICATION_NAME, _selectedEncryptionMethod, ENCRYPTION_VARIABLE_TYPE);

                // Example: a previous policy of ControllerBased with HostBased selected writes
                // (int)HostBased as the usage variable. When both policies are equal,
                // SetCertificateGeneratedSystemVariable runs instead.
                if (_previousPolicy != _selectedPolicy)
                    LanneDex.NextGen.Common.SecurityObjects.CCureSystemVariables.SetSystemVariable(CERTIFICATE_CATEGORY,
                        CERTIFICATE_USAGE_NAME, CERTIFICATE_APPLICATION_NAME, (int)_selectedPolicy, ENCRYPTION_VARIABLE_TYPE);
                else
                    SetCertificateGeneratedSystemVariable();
                LanneDex.NextGen.Common.SecurityObjects.CCureSystemVariables.SetSystemVariable(CERTIFICATE_CATEGORY,
                    USE_THIRD_PARTY_NAME, CERTIFICATE_APPLICATION_NAME, _useThirdParty, ENCRYPTION_VARIABLE_TYPE);
                // Export runs only when the Export tab is shown, which happens only in HostBased
                // mode. It runs after the certificates and variables are saved.
                if (tabControl1.Contains(tabPageExport))
                    DoCertificateExport();
            }
            catch (Exception E)
            {
                throw E;
            }
        }

        /// <summary>
        /// Applying to all controllers disables the single-controller selector and clears it and
        /// the certificate name. Unchecking only enables them again and does not restore the
        /// cleared text.
        /// </summary>
        private void checkBoxAllControllers_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAllControllers.Checked)
            {
                selectionControlControllers.Enabled = false;
                labelApplyToSingle.Enabled = false;
                selectionControlControllers.Text = string.Empty;
                textBoxControllerCertificateName.Text = string.Empty;
            }
            else
            {
                selectionControlControllers.Enabled = true;
                labelApplyToSingle.Enabled = true;
            }
        }

        /// <summary>
        /// Turning third-party use on needs confirmation. On refusal, setting Checked to false
        /// raises this handler again, and the else branch restores the create labels and sets
        /// _useThirdParty back to false.
        /// </summary>
        private void checkBoxThirdParty_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxThirdParty.Checked)
            {
                DialogResult r = MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificateChangeThirdPartyWarning,
                    LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificatePolicyWarningCaption, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, _messageBoxOptions);

                if (r != DialogResult.Yes)
                {
                    checkBoxThirdParty.Checked = false;
                    return;
                }

                checkBoxCACreate.Text = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificateLoadRoot;
                checkBoxHostCreate.Text = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificateLoadHost;
                checkBoxCACreate.Text = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificateLoadRoot;
                checkBoxHostCreate.Text = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificateLoadHost;

                _useThirdParty = true;
                InitializeThirdPartyUse();
            }
            else
            {
                checkBoxHostCreate.Text = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificateCreateHost;
                checkBoxCACreate.Text = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificateCreateRoot;
                checkBoxHostCreate.Text = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificateCreateHost;
                checkBoxCACreate.Text = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificateCreateRoot;
                _useThirdParty = false;

                // Without third-party use, the controller generate, details and lifetime groups
                // are shown and the third-party group is hidden, along with the file and key
                // selectors.
                groupBoxControllerGenerate.Visible = true;
                groupBoxControllerDetails.Visible = true;
                groupBoxControllerLifetime.Visible = true;
                groupBoxControllerThirdParty.Visible = false;
                
                selectionControlCAFile.Visible = false;
                labelCAFile.Visible = false;
                selectionControlHostFile.Visible = false;
                labelHostFile.Visible = false;
                selectionControlHostKey.Visible = false;
                labelHostKey.Visible = false;
            }
        }

        /// <summary>
        /// Accepting a CA file clears, through the selector's error provider, the import-failure
        /// error that ProcessCACertificateSave sets on this control.
        /// </summary>
        private void selectionControlCAFile_AcceptHandler(object sender, EventArgs e)
        {
            selectionControlCAFile.FormErrorProvider.Clear();
        }

        /// <summary>
        /// Accepting a host file clears, through the selector's error provider, the import-failure
        /// error that ProcessHostCertificateSave sets on this control.
        /// </summary>
        private void selectionControlHostFile_AcceptHandler(object sender, EventArgs e)
        {
            selectionControlHostFile.FormErrorProvider.Clear();
        }


        /// <summary>
        /// Opens a multi-select chooser for iStarController records, limited by
        /// _controllerWhereClause and reporting through the form's error and help providers. On OK,
        /// each chosen controller becomes a grid row whose Tag holds its ObjectKey and whose first
        /// cell holds its display text.
        /// </summary>
        private void toolStripButtonAddExport_Click(object sender, EventArgs e)
        {
            SelectionControl selectExportItem = new SelectionControl();
            selectExportItem.FormErrorProvider = errorProviderEncryption;
            selectExportItem.FormHelpProvider = helpProviderEncryption;
            selectExportItem.WhereClause = _controllerWhereClause;
            selectExportItem.MultiSelect = true;

            DialogResult r = selectExportItem.DoSelectionControl(typeof(iStarController));
            if (r == DialogResult.OK)
            {
                for (int i = 0; i < selectExportItem.SelectedCount; i++)
                {
                    ListViewItem item = selectExportItem[i];
                    ObjectKey objectKey = item.Tag as ObjectKey;
                    // A controller is skipped when some row's Tag already equals its key by ==, so
                    // choosing the same controller twice adds one row.
                    bool found = false;
                    foreach (DataGridViewRow row in dataGridViewExport.Rows)
                    {
                        if ((ObjectKey)row.Tag == objectKey)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        int RowIndex = dataGridViewExport.Rows.Add();
                        DataGridViewRow dataRow = dataGridViewExport.Rows[RowIndex];
                        dataRow.Tag = objectKey;
                        dataRow.Cells[0].Value = item.Text;
                    }
                }
            }
        }

        private void toolStripButtonRemoveExport_Click(object sender, EventArgs e)
        {
            // Walking from the last row down keeps the indexes still to be visited valid. For
            // example, with rows 1 and 2 of 0 to 3 selected, row 2 is removed and then row 1.
            // Going upward, removing row 1 would shift row 2 to index 1, and the loop would skip
            // it.
            for (int i = dataGridViewExport.RowCount - 1; i >= 0; i--)
            {
                if (dataGridViewExport.Rows[i].Selected)
                {
                    dataGridViewExport.Rows.Remove(dataGridViewExport.Rows[i]);
                }
            }
        }

        private void comboBoxMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when the user changes the combo box itself. The resets to
            // _selectedEncryptionMethod further down raise this event again with an index equal to
            // that field, so they pass through without a second dialog.
            if (comboBoxMethod.Focused && _selectedEncryptionMethod != comboBoxMethod.SelectedIndex)
            {
                string _displayMessage = String.Empty;
                if (comboBoxMethod.SelectedIndex == 1) //Changing to ECC
                {
                    // Looks for non-template iStarController records whose ControllerType is 512.
                    // If any exist, the switch to ECC is refused and the combo box is put back.
                    IDataServiceCollection istarControllers = ClientServerConnection.Instance.FindCollection(typeof(iStarController),
                            "ControllerType = ? AND Template = 0",
                            new object[] { 512 }, null, CollectionOptions.NoThrow) as IDataServiceCollection;

                    if (istarControllers.Count > 0)
                    {
                        MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.NoIstarVideoWithEcc,
                                LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EncryptionOptionVideoInvalid, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        comboBoxMethod.SelectedIndex = _selectedEncryptionMethod; //Change so we don't display the message twice.
                        return;
                    }
                    _displayMessage = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EccWarning;
                }
                else if (comboBoxMethod.SelectedIndex == 0) //Changing to RSA
                {
                    _displayMessage = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EncryptionIP_ACMNote;
                }

                // Example for a switch to RSA in HostBased mode: the ACM note, a blank line, the
                // method-change warning, a line break, the signing-request warning, then the
                // confirm text appended directly.
                _displayMessage += "\r\n\r\n" + LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EncryptionMethodChangeWarning;
                if (_selectedPolicy == KeyManagementPolicies.HostBased)
                {
                    _displayMessage += "\r\n" + LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificateSignatureRequestWarning;
                }

                _displayMessage += LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EncryptionConfirmContinue;

                DialogResult r = MessageBox.Show(_displayMessage, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EncryptionChangeWarningCaption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, _messageBoxOptions);

                if (r == DialogResult.No)
                    comboBoxMethod.SelectedIndex = _selectedEncryptionMethod; //Change back to the original.
                else
                {
                    // The new index is compared with _previousEncryptionMethod, not with the
                    // method picked a moment ago. Going RSA (0) to ECC (1) forces new CA and Host
                    // certificates, and in HostBased mode new controller certificates too. Going
                    // back to 0 later skips this block, but the create boxes stay checked and
                    // disabled.
                    if (_previousEncryptionMethod != comboBoxMethod.SelectedIndex)
                    {
                        //We're changing methods this session, so new certificates are needed
                        checkBoxCACreate.Checked = true;
                        checkBoxCACreate.Enabled = false;
                        checkBoxHostCreate.Checked = true;
                        checkBoxHostCreate.Enabled = false;
                        SetUpNewCA();
                        SetUpNewHost();
                        // Only HostBased mode issues controller certificates, so only HostBased
                        // regenerates them after a method change.
                        if (_selectedPolicy == KeyManagementPolicies.HostBased)
                            SetUpNewControllers(true);
                    }
                    // Recorded only after the user confirms. CommitChanges writes this value as
                    // the strength variable.
                    _selectedEncryptionMethod = comboBoxMethod.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// The compatibility view is built the first time the tab is entered. An empty group box is
        /// the sign that it has not been built yet.
        /// </summary>
        private void tabPageCertificateStrength_Enter(object sender, EventArgs e)
        {
            if (groupBoxCompatibility.Controls.Count == 0)
            {
                LoadControllerCompatibilityView();
            }
        }

        /// <summary>
        /// With create unchecked, this returns true and adds nothing. With create checked, a new CA
        /// certificate named from the CA tab is either imported from the chosen file (third-party)
        /// or generated. Any failure shows an error or marks the file selector and returns false
        /// before anything is added. On success the old CA is disabled, and only the new one joins
        /// _certificatesToSave, because the old CA is itself the object CommitChanges persists.
        /// </summary>
        private bool ProcessCACertificateSave()
        {
            //Are we going to make a new CA?
            if (checkBoxCACreate.Checked)
            {
                IDigitalCertificate newCACertificate = CreateCertificate(CertificateTypes.CertificateAuthority, 0);
                if (newCACertificate == null)
                {
                    MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CACertificateCreationFailed,
                        LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);

                    return false;
                }
                newCACertificate.Name = textBoxCAName.Text;
                if (_useThirdParty)
                {
                    if (!ImportCertificate(newCACertificate, selectionControlCAFile.Text, null))
                    {
                        // Switches to the CA tab so the error placed on the file selector is
                        // visible to the user.
                        tabControl1.SelectedTab = tabPageCA;
                        selectionControlCAFile.FormErrorProvider.SetError(selectionControlCAFile, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificateImportFailed);
                        return false;
                    }
                }
                else
                {
                    if (!GenerateCertificate(newCACertificate))
                    {
                        MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CACertificateGenerationFailed,
                            LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);

                        return false;
                    }
                }
                _previousCACertificate.Enabled = false;
                newCACertificate.Enabled = true;
                _certificatesToSave.Add(newCACertificate);
            }
            return true;
        }

        /// <summary>
        /// Works like the CA step, except that the host import also passes the key file, and on
        /// success both certificates are added: the disabled old host and the enabled new one.
        /// Adding the old host means its disabled state is saved along with the new certificate.
        /// </summary>
        private bool ProcessHostCertificateSave()
        {
            //Are we going to make a new Host?
            if (checkBoxHostCreate.Checked)
            {
                IDigitalCertificate newHostCertificate = CreateCertificate(CertificateTypes.Host, 0);
                if (newHostCertificate == null)
                {
                    MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.HostCertificateCreationFailed,
                        LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);

                    return false;
                }
                newHostCertificate.Name = textBoxHostName.Text;
                if (_useThirdParty)
                {
                    if (!ImportCertificate(newHostCertificate, selectionControlHostFile.Text, selectionControlHostKey.Text))
                    {
                        // Switches to the Host tab so the error placed on the host file selector
                        // is visible to the user.
                        tabControl1.SelectedTab = tabPageHost;
                        selectionControlHostFile.FormErrorProvider.SetError(selectionControlHostFile, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CertificateImportFailed);
                        return false;
                    }
                }
                else
                {
                    if (!GenerateCertificate(newHostCertificate))
                    {
                        MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.HostCertificateGenerationFailed,
                            LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);

                        return false;
                    }
                }
                _previousHostCertificate.Enabled = false;
                _certificatesToSave.Add(_previousHostCertificate);
                newHostCertificate.Enabled = true;
                _certificatesToSave.Add(newHostCertificate);
            }
            return true;
        }
    }
}
