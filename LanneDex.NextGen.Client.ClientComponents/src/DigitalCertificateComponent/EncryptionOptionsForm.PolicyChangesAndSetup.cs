/*
 * Holds the save and setup steps of the encryption options form. On save, one of three policy
 * routines runs. ChangeToHostBased chains the CA, host and controller certificate steps.
 * ChangeToControllerBased does the CA and host steps, then disables every host-controller
 * certificate, and ReturnToDefaultCertificates disables all certificates except ObjectIDs 1 and 2
 * and re-enables the factory CA and host ones. Each routine queues changed certificate objects in
 * the shared _certificatesToSave list and reports success as a bool. The Initialize methods fill
 * tooltips, help and error providers, selection controls, event handlers and the policy and
 * strength tabs from the previously stored policy.
 */
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using Microsoft.Win32;
using System.Security;
using System.Security.Permissions;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceModel.Channels;
using System.ServiceModel;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.ClientComponents.DigitalCertificateComponent
{
    /// <summary>
    /// Represents the form for editing the Encryption Method system variable and the Digital Certificates.
    /// </summary>
    public partial class EncryptionOptionsForm : ContextForm
    {
        #region Private Functions

        /// <summary>
        /// Process any iStarController certificates and save if new.
        /// Controller certificates in this case are Host-Controller based 
        /// and have a type of 3.
        /// </summary>
        /// <returns>If successful in saving or doing nothing, return true.
        /// If failed to save return false.</returns>
        private bool ProcessControllerCertificateSave()
        {
            //If third party has been selected, process certificate import
            if (_useThirdParty)
            {
                // With third-party use selected, controller certificates come only from the files
                // in the grid, so the create checkbox and controller selection are not consulted,
                // and an import failure fails the whole step.
                if (!DoControllerCertificateImports())
                {
                    return false;
                }
            }
            //If there is no certificate to create return indicating no error
            else if (!checkBoxControllerCreate.Checked)
            {
                // Neither importing nor creating means there is nothing to queue, which counts as
                // success.
                return true;
            }
            else
            {
                // Only DataServiceException is caught here and turned into false; other exceptions
                // from certificate creation, lookup or naming propagate to the caller.
                try
                {
                    string whereClause;
                    object[] whereParameters;
                    //Use the selected controllers to create the new controller certificates

                    if (checkBoxAllControllers.Checked)
                    {
                        // The all-controllers option reuses the where clause that filters the
                        // controller selection control (set in InitializeSelectionControls), with
                        // no parameters.
                        whereClause = _controllerWhereClause;
                        whereParameters = new object[0];
                    }
                    else
                    {
                        // Otherwise one controller is found by the first key value of the
                        // selection control's ObjectKey; if the user never picked one, this is the
                        // key value 0 set in InitializeSelectionControls.
                        whereClause = "ObjectID = ?";
                        whereParameters = new object[] { ((ObjectKey)selectionControlControllers.Value).Values[0] };
                    }


                    // A result that is not an IDataServiceCollection fails the step, while an
                    // empty collection skips the loop and returns true with nothing queued.
                    IDataServiceCollection controllers = ClientServerConnection.Instance.FindCollection(typeof(iStarController), whereClause, whereParameters) as IDataServiceCollection;
                    if (controllers == null)
                    {
                        return false;
                    }

                    foreach (DataServiceObject controller in controllers)
                    {
                        // The controller ID for the new HostController certificate is the first
                        // value of the controller's ObjectKey, cast to int.
                        IDigitalCertificate cert = CreateCertificate(CertificateTypes.HostController, (int)(controller.ObjectKey).Values[0]);
                        if (cert == null)
                        {
                            // Returning here leaves any certificates already queued for earlier
                            // controllers in _certificatesToSave.
                            MessageBox.Show(Properties.Resources.ControllerCertificateCreateFailed, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);
                            return false;
                        }
                        else
                        {
                            // The typed name is used only when exactly one controller matched and
                            // the box is not blank; with All Controllers checked and three
                            // matching controllers, each gets a generated name even if the box is
                            // filled.
                            if (controllers.Count == 1 && !string.IsNullOrEmpty(textBoxControllerCertificateName.Text))
                            {
                                cert.Name = textBoxControllerCertificateName.Text;
                            }
                            else
                            {
                                // The generated name can be empty, because
                                // DefaultControllerCertificateName returns string.Empty after
                                // showing its error when the count lookup fails.
                                cert.Name = DefaultControllerCertificateName(controller as IiStarController);
                            }
                        }
                        if (checkBoxControllerCreate.Checked)
                        {
                            // On failure the named but ungenerated certificate is not queued, and
                            // the error box is followed by an immediate false.
                            if (!GenerateCertificate(cert))
                            {
                                MessageBox.Show(Properties.Resources.ControllerCertificateGenerationFailed, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);
                                return false;
                            }
                        }

                        // Each processed controller adds its new enabled certificate to the shared
                        // save list before any earlier certificate is looked at.
                        cert.Enabled = true;
                        _certificatesToSave.Add(cert);

                        //Look at the cache to see if the controller already had an enabled certificate
                        int changeID = -1;
                        // changeID starts at -1 and is passed by reference; the earlier
                        // certificate is disabled and queued only when the lookup sets it to 1 and
                        // also returns a certificate, so any other outcome leaves it as it was.
                        IDigitalCertificate previousControllerCert = FindEnabledCertificate(cert.CertificateType, cert.ControllerID, ref changeID);
                        if (changeID == 1 && previousControllerCert != null)
                        {
                            previousControllerCert.Enabled = false;
                            _certificatesToSave.Add(previousControllerCert);
                        }
                    }
                }
                catch (DataServiceException)
                {
                    // This failure is returned without a message box, unlike the creation and
                    // generation failures above.
                    return false;
                }
            }

            // Reached on the import path after a successful import and on the create path after
            // every matching controller was processed.
            return true;
        }

        /// <summary>
        /// Process third party import of Controller certificates
        /// </summary>
        /// <returns>If successful in import or doing nothing, return true.
        /// If failed to save return false.</returns>
        private bool DoControllerCertificateImports()
        {
            // successful turns false at the first row with only one of its two paths filled; from
            // then on no further rows are imported, though each remaining row is still checked and
            // marked.
            bool successful = true;
            foreach (DataGridViewRow row in dataGridViewThirdParty.Rows)
            {
                // Clearing the row error first means only problems found in this pass remain
                // shown.
                row.ErrorText = string.Empty;

                // Both cells are cast directly to string, so an empty cell gives null, which
                // string.IsNullOrEmpty treats the same as an empty path.
                string fileLocation = (string)row.Cells[columnFile.Index].Value;
                string privateKeyLocation = (string)row.Cells[columnPrivateKey.Index].Value;

                // Exactly one of the certificate file and private key path is filled; rows with
                // both empty are skipped silently and rows with both filled go on to import.
                if (string.IsNullOrEmpty(fileLocation) && !string.IsNullOrEmpty(privateKeyLocation) ||
                    !string.IsNullOrEmpty(fileLocation) && string.IsNullOrEmpty(privateKeyLocation))
                {
                    row.ErrorText = Properties.Resources.CertificateLoadBoth;
                    successful = false;
                }

                // Rows before the first bad row are imported: with rows A (both paths), B (file
                // only) and C (both paths), A is imported, B is marked and C is left unimported.
                if (successful && !string.IsNullOrEmpty(fileLocation)) //Both are non-empty since have been vetted above
                {
                    // The row's Tag must hold the controller's ObjectKey; its first value is the
                    // controller ID, and the same key loads the controller for naming below.
                    IDigitalCertificate cert = CreateCertificate(CertificateTypes.HostController, (int)((ObjectKey)row.Tag).Values[0]);
                    if (cert == null)
                    {
                        MessageBox.Show(Properties.Resources.ControllerCertificateCreateFailed, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);
                        // Unlike a pairing error, this failure and the import failure return at
                        // once and skip all remaining rows.
                        return false;
                    }
                    // The found object is downcast to IiStarController so
                    // DefaultControllerCertificateName can read its MAC address and ObjectID.
                    IiStarController controller = LanneDex.CrossFire.Common.Shared.DataUtilities.Downcast<IiStarController>(ClientServerConnection.Instance.FindObject((ObjectKey)(row.Tag), false));
                    cert.Name = DefaultControllerCertificateName(controller);

                    // A failed import marks only this row; certificates queued for earlier rows
                    // stay in _certificatesToSave.
                    if (!ImportCertificate(cert, fileLocation, privateKeyLocation))
                    {
                        row.ErrorText = Properties.Resources.CertificateImportFailed;
                        return false;
                    }

                    cert.Enabled = true;
                    _certificatesToSave.Add(cert);

                    //Look at the cache to see if the controller already had an enabled certificate
                    int changeID = -1;
                    // Same replacement rule as the create path: the controller's earlier enabled
                    // certificate is disabled and queued only when changeID comes back as 1.
                    IDigitalCertificate previousControllerCert = FindEnabledCertificate(cert.CertificateType, cert.ControllerID, ref changeID);
                    if (changeID == 1 && previousControllerCert != null)
                    {
                        previousControllerCert.Enabled = false;
                        _certificatesToSave.Add(previousControllerCert);
                    }
                }
            }

            // True only when every row passed the pairing check and each filled row imported.
            return successful;
        }

        /// <summary>
        /// Processing for changing to the HostBased Encryption Policy.
        /// </summary>
        /// <returns>If successful, return true. 
        /// If failed to save return false.</returns>
        private bool ChangeToHostBased()
        {
            // Steps run in the order CA, host, controllers and stop at the first failure; whatever
            // earlier steps queued is left in _certificatesToSave.
            if (!ProcessCACertificateSave())
            {
                return false;
            }
            if (!ProcessHostCertificateSave())
            {
                return false;
            }
            if (!ProcessControllerCertificateSave())
            {
                return false;
            }
            return true;
        }
       

        /// <summary>
        /// Processing for changing to the Default Encryption Policy.
        /// </summary>
        /// <returns>If successful, return true. 
        /// If failed to save return false.</returns>
        private bool ReturnToDefaultCertificates()
        {
            try
            {
                // Every certificate except ObjectIDs 1 and 2 is fetched for disabling; ObjectID 1
                // is the default CA, which the check further down relies on.
                string whereClause = "ObjectID <> 1 AND ObjectID <> 2";

                // If the downcast yields null, the foreach throws, and that exception is caught
                // below along with any lookup failure.
                IDataServiceCollection certificateCollection = LanneDex.CrossFire.Common.Shared.DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(DigitalCertificate), whereClause, null));
                foreach (DataServiceObject controllerCertificate in certificateCollection)
                {
                    ((IDigitalCertificate)controllerCertificate).Enabled = false;
                    // Each disabled certificate is queued one by one, so those queued before a
                    // failure stay in the list when false is returned.
                    _certificatesToSave.Add(controllerCertificate);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.ErrorGetControllerCertificateCollection, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);
                return false;
            }

            //  If default CA is in use already, leave it
            if (_previousCACertificate.ObjectID == 1)
            {
                // When the previous CA is already the default one, it is simply re-enabled and not
                // added to the save list here.
                _previousCACertificate.Enabled = true;
            }
            else
            {
                //If a CA certificate other than the default one was in use, 
                //turn off the old one and enable the factory one
                _previousCACertificate.Enabled = false;
                // The old CA is disabled in memory only and not queued here; the factory CA is
                // enabled through DefaultCertificate and _defaultCACertificate is what gets
                // queued.
                DefaultCertificate(CertificateTypes.CertificateAuthority).Enabled = true;
                _certificatesToSave.Add(_defaultCACertificate);
            }

            //Whatever Host certificate was enabled, just reset to default
            DefaultCertificate(CertificateTypes.Host).Enabled = true;
            // The host certificate is reset unconditionally, unlike the CA branch, and the default
            // host certificate is queued every time.
            _certificatesToSave.Add(_defaultHostCertificate);

            // Returning to defaults also resets the selected encryption method to the enum value
            // 0, which sits at combo index 0.
            _selectedEncryptionMethod = 0;
            return true;
        }

        /// <summary>
        /// Processing for changing to the Controller Based Encryption Policy.
        /// </summary>
        /// <returns>If successful, return true. 
        /// If failed to save return false.</returns>
        private bool ChangeToControllerBased()
        {
            // Same CA-then-host order and early exit as ChangeToHostBased, without the controller
            // step.
            if (!ProcessCACertificateSave())
            {
                return false;
            }
            if (!ProcessHostCertificateSave())
            {
                return false;
            }

            //Turn off all PreConfig controller certificates
            try
            {
                // Every HostController certificate is disabled regardless of which controller it
                // belongs to; the type is passed as its int value.
                IDataServiceCollection controllerCertificateCollection = LanneDex.CrossFire.Common.Shared.DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(DigitalCertificate), "CertificateType = ?", new object[] { (int)CertificateTypes.HostController }));
                foreach (DataServiceObject controllerCertificate in controllerCertificateCollection)
                {
                    ((IDigitalCertificate)controllerCertificate).Enabled = false;
                    _certificatesToSave.Add(controllerCertificate);
                }
            }
            catch (Exception)
            {
                // Any exception is reported as a collection lookup error, and the CA and host work
                // already queued stays in the list.
                MessageBox.Show(Properties.Resources.ErrorGetControllerCertificateCollection, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a default name for a iStarController certificate having regard
        /// to the controller's MAC address and the count of existing certificates.
        /// </summary>
        /// <param name="controller">The controller the certificate is for.</param>
        /// <returns>returns the default Name</returns>
        private string DefaultControllerCertificateName(IiStarController controller)
        {
            try
            {
                // Counts the stored HostController certificates for this controller; a null
                // controller throws NullReferenceException, which the DataServiceException catch
                // does not handle.
                IDataServiceCollection controllerCertificateCollection = LanneDex.CrossFire.Common.Shared.DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(DigitalCertificate), "CertificateType = ? AND ControllerID = ?", new object[] { (int)CertificateTypes.HostController, controller.ObjectID }));
                // The count plus one numbers the new certificate, so a controller with two stored
                // certificates gets 3.
                int controllerCertificateCount = controllerCertificateCollection.Count + 1;
                // Parts are joined with no separators: prefix, MAC address, suffix, controller
                // ObjectID, then the number; for ObjectID 12 and number 3 the name ends in "123",
                // with ID and number run together.
                return string.Format("{0}{1}{2}{3}{4}", Properties.Resources.CertificateNamePrefix, controller.MACAddress, Properties.Resources.CertificateNameSuffix, controller.ObjectID, controllerCertificateCount.ToString());
            }
            catch (DataServiceException)
            {
                MessageBox.Show(Properties.Resources.ErrorGetControllerCertificates, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _messageBoxOptions);
                // An empty name is returned after the error box, and both callers assign it as the
                // certificate name without checking.
                return string.Empty;
            }
        }

        /// <summary>
        /// Initialize the tooltips of the form.
        /// </summary>
        private void InitializeTooltips()
        {

            // Tooltips are grouped by area: CA fields, then controller fields, then host fields,
            // and finally the encryption method combo.
            _formToolTip.SetToolTip(textBoxCACity, Properties.Resources.CACityTooltip);
            _formToolTip.SetToolTip(textBoxCACompany, Properties.Resources.CACompanyTooltip);
            _formToolTip.SetToolTip(textBoxCACountry, Properties.Resources.CACountryCodeTooltip);
            _formToolTip.SetToolTip(textBoxCACreated, Properties.Resources.CACertificateCreationDateTooltip);
            _formToolTip.SetToolTip(textBoxCAEmail, Properties.Resources.CAEmailAddressTooltip);
            _formToolTip.SetToolTip(textBoxCAExpires, Properties.Resources.CACertificateExpiresTooltip);
            _formToolTip.SetToolTip(textBoxCAName, Properties.Resources.CACertificateNameTooltip);
            _formToolTip.SetToolTip(textBoxCAState, Properties.Resources.CAStateProvinceTooltip);
            _formToolTip.SetToolTip(textBoxCAUnit, Properties.Resources.CAOrganizationUnitTooltip);
            _formToolTip.SetToolTip(dateTimePickerCAExpire, Properties.Resources.CAExpirationDateTooltip);
            _formToolTip.SetToolTip(checkBoxCACreate, Properties.Resources.CheckCACreateTooltip);

            _formToolTip.SetToolTip(textBoxControllerCity, Properties.Resources.ControllerCityTooltip);
            _formToolTip.SetToolTip(textBoxControllerCompany, Properties.Resources.ControllerCompanyTooltip);
            _formToolTip.SetToolTip(textBoxControllerCountry, Properties.Resources.ControllerCountryCodeTooltip);
            _formToolTip.SetToolTip(textBoxControllerCreated, Properties.Resources.ControllerCertificateCreationDateTooltip);
            _formToolTip.SetToolTip(textBoxControllerEmail, Properties.Resources.ControllerEmailAddressTooltip);
            _formToolTip.SetToolTip(textBoxControllerExpires, Properties.Resources.ControllerCertificateExpiresTooltip);
            _formToolTip.SetToolTip(textBoxControllerCertificateName, Properties.Resources.ControllerCertificateNameTooltip);
            _formToolTip.SetToolTip(textBoxControllerState, Properties.Resources.ControllerStateProvinceTooltip);
            _formToolTip.SetToolTip(textBoxControllerUnit, Properties.Resources.ControllerOrganizationUnitTooltip);
            _formToolTip.SetToolTip(dateTimePickerControllerExpire, Properties.Resources.ControllerExpirationDateTooltip);
            _formToolTip.SetToolTip(checkBoxControllerCreate, Properties.Resources.CheckControllerCreateTooltip);
            _formToolTip.SetToolTip(checkBoxAllControllers, Properties.Resources.CheckAllControllersTooltip);
            _formToolTip.SetToolTip(selectionControlControllers, Properties.Resources.SelectIStarEXControllerTooltip);

            _formToolTip.SetToolTip(textBoxHostCity, Properties.Resources.HostCityTooltip);
            _formToolTip.SetToolTip(textBoxHostCompany, Properties.Resources.HostCompanyTooltip);
            _formToolTip.SetToolTip(textBoxHostCountry, Properties.Resources.HostCountryCodeTooltip);
            _formToolTip.SetToolTip(textBoxHostCreated, Properties.Resources.HostCertificateCreationDateTooltip);
            _formToolTip.SetToolTip(textBoxHostEmail, Properties.Resources.HostEmailAddressTooltip);
            _formToolTip.SetToolTip(textBoxHostExpires, Properties.Resources.HostCertificateExpiresTooltip);
            _formToolTip.SetToolTip(textBoxHostName, Properties.Resources.HostCertificateNameTooltip);
            _formToolTip.SetToolTip(textBoxHostState, Properties.Resources.HostStateProvinceTooltip);
            _formToolTip.SetToolTip(textBoxHostUnit, Properties.Resources.HostOrganizationUnitTooltip);
            _formToolTip.SetToolTip(dateTimePickerHostExpire, Properties.Resources.HostExpirationDateTooltip);
            _formToolTip.SetToolTip(checkBoxHostCreate, Properties.Resources.CheckHostCreateTooltip);


            _formToolTip.SetToolTip(comboBoxMethod, Properties.Resources.EncryptionMethodToolTip);
        }

        /// <summary>
        /// Initialize the controls with the providers for this form.
        /// </summary>
        private void InitializeProviders()
        {
            // The custom controls get the shared help provider through FormHelpProvider, while
            // SetShowHelp below turns help display on for them and for the export drive combo.
            dataGridViewThirdParty.FormHelpProvider = helpProviderEncryption;
            selectionControlCAFile.FormHelpProvider = helpProviderEncryption;
            selectionControlHostFile.FormHelpProvider = helpProviderEncryption;
            selectionControlHostKey.FormHelpProvider = helpProviderEncryption;
            selectionControlControllers.FormHelpProvider = helpProviderEncryption;

            helpProviderEncryption.SetShowHelp(selectionControlControllers, true);
            helpProviderEncryption.SetShowHelp(dataGridViewThirdParty, true);
            helpProviderEncryption.SetShowHelp(selectionControlHostFile, true);
            helpProviderEncryption.SetShowHelp(selectionControlHostKey, true);
            helpProviderEncryption.SetShowHelp(selectionControlCAFile, true);
            helpProviderEncryption.SetShowHelp(comboBoxExportDrive, true);

            // The file, key and controller selection controls and the three policy radio buttons
            // all report validation errors through the same error provider.
            selectionControlCAFile.FormErrorProvider = errorProviderEncryption;
            selectionControlControllers.FormErrorProvider = errorProviderEncryption;
            selectionControlHostFile.FormErrorProvider = errorProviderEncryption;
            selectionControlHostKey.FormErrorProvider = errorProviderEncryption;
            radioButtonDefault.FormErrorProvider = errorProviderEncryption;
            radioButtonController.FormErrorProvider = errorProviderEncryption;
            radioButtonHost.FormErrorProvider = errorProviderEncryption;
        }

        /// <summary>
        /// Initialize the selection controls with a value.
        /// </summary>
        private void InitializeSelectionControls()
        {
            // Starts with key value 0, which is what ProcessControllerCertificateSave reads if the
            // user never picks a controller.
            selectionControlControllers.Value = new ObjectKey(typeof(iStarController), 0);
            // Sharing _controllerWhereClause keeps the pickable controllers the same set that the
            // All Controllers option applies to.
            selectionControlControllers.WhereClause = _controllerWhereClause;

            //  Populate a list of Drives and select the first one.
            string[] drives = Environment.GetLogicalDrives();

            // Environment.GetLogicalDrives returns root names such as "C:\", which are added
            // unchanged.
            foreach (string drive in drives)
            {
                comboBoxExportDrive.Items.Add(drive.ToString());
            }

            // Setting index 0 assumes at least one drive was added; with an empty list this
            // assignment throws ArgumentOutOfRangeException.
            comboBoxExportDrive.SelectedIndex = 0;
        }

        /// <summary>
        /// Connect the delegates to their appropriate controls.
        /// </summary>
        private void InitializeDelegates()
        {
            // Each line adds a handler, so this must run only once per form instance or every
            // handler fires twice.
            toolStripButtonSave.Click += new EventHandler(toolStripButtonSave_Click);
            radioButtonDefault.CheckedChanged += new EventHandler(radioButtonDefault_CheckedChanged);
            radioButtonController.CheckedChanged += new EventHandler(radioButtonController_CheckedChanged);
            radioButtonHost.CheckedChanged += new EventHandler(radioButtonHost_CheckedChanged);
            checkBoxAllControllers.CheckedChanged += new EventHandler(checkBoxAllControllers_CheckedChanged);
            checkBoxCACreate.CheckedChanged += new EventHandler(checkBoxCACreate_CheckedChanged);
            checkBoxHostCreate.CheckedChanged += new EventHandler(checkBoxHostCreate_CheckedChanged);
            checkBoxControllerCreate.CheckedChanged += new EventHandler(checkBoxControllerCreate_CheckedChanged);
            selectionControlControllers.AcceptHandler += new EventHandler(selectionControlControllers_AcceptHandler);
            checkBoxThirdParty.CheckedChanged += new EventHandler(checkBoxThirdParty_CheckedChanged);
            selectionControlCAFile.AcceptHandler += new EventHandler(selectionControlCAFile_AcceptHandler);
            selectionControlHostFile.AcceptHandler += new EventHandler(selectionControlHostFile_AcceptHandler);
            toolStripButtonAddExport.Click += new EventHandler(toolStripButtonAddExport_Click);
            toolStripButtonRemoveExport.Click += new EventHandler(toolStripButtonRemoveExport_Click);
            // Once this is attached, setting comboBoxMethod.SelectedIndex in code also runs
            // comboBoxMethod_SelectedIndexChanged.
            comboBoxMethod.SelectedIndexChanged += new EventHandler(comboBoxMethod_SelectedIndexChanged);
            // Enter fires each time the strength tab becomes active, not only the first time.
            tabPageCertificateStrength.Enter += new EventHandler(tabPageCertificateStrength_Enter);
        }

        /// <summary>
        /// Initializes the form to reflect the policy that is in use.
        /// </summary>
        private void InitializeDisplayFromPolicy()
        {
            // The CA and host tabs show the previously stored certificates, while the controller
            // tab is cleared instead of filled.
            FillTabFromCertificate(_previousCACertificate);
            FillTabFromCertificate(_previousHostCertificate);
            ClearControllerTab();

            // The controller certificate cache is built before any of the policy-specific setup
            // below.
            CacheControllerList(); //Caches list of iStarController Certificates in use

            // Tab pages follow the stored policy before a radio button is checked; checking one
            // here raises its CheckedChanged handler if InitializeDelegates has already run.
            SetDisplayedTabPages(_previousPolicy);

            //Display corect tabs for current Encryption Policy
            if (_previousPolicy == KeyManagementPolicies.DefaultPolicy)
            {
                // The default policy locks the CA and host create boxes off and hides the
                // controller third-party import group.
                radioButtonDefault.Checked = true;
                checkBoxThirdParty.Enabled = false;
                checkBoxCACreate.Checked = false;
                checkBoxCACreate.Enabled = false;
                checkBoxHostCreate.Checked = false;
                checkBoxHostCreate.Enabled = false;
                groupBoxControllerThirdParty.Visible = false;
            }
            else if (_previousPolicy == KeyManagementPolicies.ControllerBased)
            {
                // The controller-based policy hides the CA and host file pickers, unchecks
                // controller creation and All Controllers, and enables the single-controller
                // picker and expiry date.
                radioButtonController.Checked = true;
                checkBoxThirdParty.Enabled = false;
                checkBoxCACreate.Checked = false;
                selectionControlCAFile.Visible = false;
                labelCAFile.Visible = false;
                checkBoxHostCreate.Checked = false;
                selectionControlHostFile.Visible = false;
                labelHostFile.Visible = false;
                selectionControlHostKey.Visible = false;
                labelHostKey.Visible = false;
                groupBoxControllerThirdParty.Visible = false;
                checkBoxControllerCreate.Checked = false;
                checkBoxAllControllers.Checked = false;
                selectionControlControllers.Enabled = true;
                labelApplyToSingle.Enabled = true;
                dateTimePickerControllerExpire.Enabled = true;
            }
            else if (_previousPolicy == KeyManagementPolicies.HostBased)
            {
                // Host-based is the only policy that enables the third-party checkbox;
                // _useThirdParty chooses between the import layout and the create layout.
                radioButtonHost.Checked = true;
                checkBoxCACreate.Checked = false;
                checkBoxHostCreate.Checked = false;
                checkBoxThirdParty.Enabled = true;
                if (_useThirdParty)
                {
                    checkBoxThirdParty.Checked = true;
                    InitializeThirdPartyUse();
                }
                else
                {
                    checkBoxControllerCreate.Checked = false;
                    checkBoxAllControllers.Checked = false;
                    selectionControlControllers.Enabled = true;
                    labelApplyToSingle.Enabled = true;
                    groupBoxControllerThirdParty.Visible = false;
                    selectionControlCAFile.Visible = false;
                    labelCAFile.Visible = false;
                    selectionControlHostFile.Visible = false;
                    labelHostFile.Visible = false;
                    selectionControlHostKey.Visible = false;
                    labelHostKey.Visible = false;
                }

            }
            else
            {
                //Should never get here. Can't have an invalid current Encryption Policy.
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, new object[] { "Invalid policy in InitializeDisplayFromPolicy" });
            }

            // _selectedPolicy is copied from _previousPolicy on every path, including the
            // unrecognised-policy trace, so both match until the user picks another policy.
            _selectedPolicy = _previousPolicy;
        }

        /// <summary>
        /// Initializes the controls on the Certificate Strength tab.
        /// </summary>
        private void InitializeCertificateStrengthTab()
        {
            //  Get the stored encryption method.
            _previousEncryptionMethod = CCureSystemVariables.GetSystemVariableInt(CERTIFICATE_CATEGORY, CERTIFICATE_STRENGTH_NAME, CERTIFICATE_APPLICATION_NAME, 0, ENCRYPTION_VARIABLE_TYPE);

            //  Fill the list with every available encryption method.
            foreach (EncryptionOptionsMethod method in System.Enum.GetValues(typeof(EncryptionOptionsMethod)))
            {
                // Each item is inserted at its enum value as index, so the values must run 0, 1, 2
                // and so on in ascending order, because a gap makes Insert throw; the text comes
                // from the resource id EncryptionOptionsMethod_<name> looked up against
                // DigitalCertificate.
                comboBoxMethod.Items.Insert((int)method, CoreUtilities.GetTranslatedStringFromResourceId(typeof(DigitalCertificate), string.Format("{0}_{1}", typeof(EncryptionOptionsMethod).Name, method.ToString())));
            }

            // The stored variable is used directly as the index, so it must be a valid method
            // value; the combo's SelectedIndexChanged handler runs here if already attached.
            comboBoxMethod.SelectedIndex = _previousEncryptionMethod;
            _selectedEncryptionMethod = _previousEncryptionMethod; //  Set so proper text is displayed.
        }

        /// <summary>
        /// Checks to see if FIPS mode is being used
        /// </summary>
        /// <returns>True if any cluster uses FIPS mode.</returns>
        private bool FipsModeInUse()
        {
            // Matches clusters whose FipsMode equals 2 and whose Template is 0; the 2 is formatted
            // straight into the clause, not passed as a parameter.
            string clusterWhereClause = string.Format("FipsMode = {0} AND Template = 0", 2);

            try
            {
                // NoReversePath and NoCollectionSecurity are passed as collection options, and
                // only the count of matches decides the result.
                IDataServiceCollection clusterCollection = LanneDex.CrossFire.Common.Shared.DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.Cluster), clusterWhereClause, null, null, CollectionOptions.NoReversePath | CollectionOptions.NoCollectionSecurity));
                if (clusterCollection.Count > 0)
                {
                    return true;
                }
            }
            catch (DataServiceException dex)
            {
                // A DataServiceException is not handled here; it reaches the caller, which must
                // deal with it.
                throw dex;
            }

            // No matching cluster means FIPS mode is not in use.
            return false;
        }
      
        #endregion Private Functions
    }
}
