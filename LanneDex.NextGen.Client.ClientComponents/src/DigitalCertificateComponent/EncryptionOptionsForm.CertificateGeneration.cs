/*
 * Drives the certificate part of the encryption options form: it prepares the CA, host and
 * controller tabs with default values, checks their fields, builds certificate objects from them,
 * and asks the server's ICertGen service to generate or import certificates. To generate,
 * CreateCertificate has the server create a DigitalCertificate and FillInCertificate copies the
 * tab fields into it. GenerateCertificate then gets the type string from
 * GetTypeParameterForCertificate, which also runs the matching validator, and sends "MakeCert".
 * ImportCertificate reads files through FileToBlob and sends "ImportCert" once for the certificate
 * and once more for an optional key. The controller list cached in _controllers by
 * CacheControllerList is what tabPageController_Enter later puts into the third party grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.DigitalCertificateComponent
{
    public partial class EncryptionOptionsForm : ContextForm
    {
        /// <summary>
        /// Initializes the third party tab
        /// </summary>
        private void InitializeThirdPartyUse()
        {
            // Switches the controller tab to third party mode: the generate, details and lifetime
            // groups are hidden and the third party group, with its file pickers set to open
            // dialogs, is shown.
            this.checkBoxAllControllers.Checked = false;
            this.groupBoxControllerGenerate.Visible = false;
            this.groupBoxControllerDetails.Visible = false;
            this.groupBoxControllerLifetime.Visible = false;
            this.groupBoxControllerThirdParty.Visible = true;
            this.selectionControlCAFile.DialogType = SelectionControlType.Open;
            this.selectionControlCAFile.Visible = true;
            this.labelCAFile.Visible = true;
            this.selectionControlHostFile.DialogType = SelectionControlType.Open;
            this.selectionControlHostFile.Visible = true;
            this.labelHostFile.Visible = true;
            this.selectionControlHostKey.DialogType = SelectionControlType.Open;
            this.selectionControlHostKey.Visible = true;
            this.labelHostKey.Visible = true;
            // The rows must be cleared here because tabPageController_Enter only fills an empty
            // grid, so this reset lets the next entry of the tab rebuild the rows from
            // _controllers.
            this.dataGridViewThirdParty.Rows.Clear();
            // The controller column is filled by code from the cached list, not typed in, and each
            // row's Tag holds the key that matches the name shown.
            this.columnController.ReadOnly = true;
            this.columnFile.DialogType = SelectionControlType.Open;
            this.columnPrivateKey.DialogType = SelectionControlType.Open;

            // Removing the handler before adding it keeps a single subscription when this method
            // runs more than once; without it, every call would add another handler to the Enter
            // event.
            this.tabPageController.Enter -= new System.EventHandler(this.tabPageController_Enter);
            this.tabPageController.Enter += new System.EventHandler(this.tabPageController_Enter);
        }

        /// <summary>
        /// Fills the third party grid with the cached controllers the first time the tab is entered.
        /// </summary>
        /// <param name="sender">object that fired the event</param>
        /// <param name="e">the event's arguments</param>
        private void tabPageController_Enter(object sender, System.EventArgs e)
        {
            // A non-empty grid means it was already filled, so returning here stops repeat entries
            // to the tab from adding duplicate rows.
            if (this.dataGridViewThirdParty.RowCount > 0)
            {
                return;
            }

            // _controllers stays null until CacheControllerList has run; in that case the grid
            // stays empty and the next entry to the tab tries again.
            if (this._controllers != null)
            {
                foreach (IiStarController controllerData in this._controllers)
                {
                    // Rows.Add() returns the index of the new row. Column 0 gets the controller's
                    // name and the row's Tag gets its ObjectKey, so each row carries the key along
                    // with the name it shows.
                    int gridRow = this.dataGridViewThirdParty.Rows.Add();
                    ((DataGridViewTextBoxCell)this.dataGridViewThirdParty[0, gridRow]).Value = controllerData.Name;
                    this.dataGridViewThirdParty.Rows[gridRow].Tag = controllerData.ObjectKey;
                }
            }
        }

        /// <summary>
        /// Caches controller list
        /// </summary>
        private void CacheControllerList()
        {
            // No parameter values are passed with the stored controller where clause.
            object[] whereArgs = new object[0];

            // The result is kept in _controllers, and tabPageController_Enter enumerates it to
            // fill the third party grid.
            this._controllers = ClientServerConnection.Instance.FindCollection(typeof(iStarController), this._controllerWhereClause, whereArgs) as IDataServiceCollection;
            // This is set right after the query, before tabPageController_Enter enumerates the
            // collection.
            this._controllers.LoadContainerOnEnumeration = false;
        }

        /// <summary>
        /// Sets up the controls on the tab to represent a new CA cert
        /// </summary>
        private void SetUpNewCA()
        {
            // The default name comes from CreateCACertificateName, which counts the existing CA
            // records, and it stays editable. The country comes from the resources and the expiry
            // is set to DEFAULT_LIFETIME_DAYS from now.
            this.textBoxCAName.Text = this.CreateCACertificateName();
            this.textBoxCAName.ReadOnly = false;
            this.textBoxCACountry.Text = ClientComponents.Properties.Resources.CertficateCountry;
            // ValidateCACertificateForOpenssl later requires this date to be strictly after the
            // current time.
            this.dateTimePickerCAExpire.Value = DateTime.Now.AddDays(DEFAULT_LIFETIME_DAYS);
            this.dateTimePickerCAExpire.Enabled = true;
            // The created and expires boxes show the stored times of an existing certificate (see
            // FillTabFromCertificate), so they are blank for one that has not been made yet.
            this.textBoxCAExpires.Text = string.Empty;
            this.textBoxCACreated.Text = string.Empty;
        }

        /// <summary>
        /// Sets up the controls on the tab to represent a new Host cert
        /// </summary>
        private void SetUpNewHost()
        {
            // Host version of SetUpNewCA: an editable default name from CreateHostCertificateName,
            // the resource country, the default lifetime, and blank created and expires display
            // boxes.
            this.textBoxHostName.Text = this.CreateHostCertificateName();
            this.textBoxHostName.ReadOnly = false;
            this.textBoxHostCountry.Text = ClientComponents.Properties.Resources.CertficateCountry;
            this.dateTimePickerHostExpire.Value = DateTime.Now.AddDays(DEFAULT_LIFETIME_DAYS);
            this.dateTimePickerHostExpire.Enabled = true;
            this.textBoxHostCreated.Text = string.Empty;
            this.textBoxHostExpires.Text = string.Empty;
        }

        /// <summary>
        /// Sets up the controls on the tab to represent a new Controller cert
        /// </summary>
        /// <param name="doAllControllers">Apply to all controllers</param>
        private void SetUpNewControllers(bool doAllControllers)
        {
            // All-controllers mode checks and locks both checkboxes, then clears and disables the
            // single-controller selector and the name box. This works because
            // ValidateControllerCertificateForOpenssl skips the name check while
            // checkBoxAllControllers is checked, so an empty name is accepted.
            if (doAllControllers)
            {
                this.checkBoxControllerCreate.Checked = true;
                this.checkBoxControllerCreate.Enabled = false;
                this.checkBoxAllControllers.Checked = true;
                this.checkBoxAllControllers.Enabled = false;
                this.selectionControlControllers.Text = string.Empty;
                this.selectionControlControllers.Enabled = false;
                this.labelApplyToSingle.Enabled = false;
                this.textBoxControllerCertificateName.Text = string.Empty;
                this.textBoxControllerCertificateName.Enabled = false;
            }
            else
            {
                // Single-controller mode enables the selector and the all-controllers checkbox
                // again. checkBoxControllerCreate is not changed on this path.
                this.checkBoxAllControllers.Enabled = true;
                this.selectionControlControllers.Enabled = true;
                this.labelApplyToSingle.Enabled = true;

                // The default name is looked up only when the selector holds an ObjectKey whose
                // first key value is not zero; a zero first value is treated as no controller
                // chosen.
                if (this.selectionControlControllers.Value != null && this.selectionControlControllers.Value is ObjectKey && (int)(((ObjectKey)this.selectionControlControllers.Value).Values)[0] != 0)
                {
                    try
                    {
                        // The selected controller is loaded from the server so that
                        // DefaultControllerCertificateName can build the default certificate name
                        // from it.
                        IiStarController controller = DataUtilities.Downcast<IiStarController>(ClientServerConnection.Instance.FindObject((ObjectKey)this.selectionControlControllers.Value));
                        this.textBoxControllerCertificateName.Text = this.DefaultControllerCertificateName(controller);
                    }
                    catch (DataServiceException)
                    {
                        // On a data service failure the method returns at once, so the copying of
                        // CA fields and the expiry reset below are skipped and the tab keeps its
                        // earlier values.
                        return;
                    }
                }
            }

            // only copy fields that have not been set
            if (string.IsNullOrEmpty(this.textBoxControllerCity.Text))
            {
                // The CA tab is the source for every blank address field, so text the user has
                // already typed on the controller tab stays when this method runs again.
                this.textBoxControllerCity.Text = this.textBoxCACity.Text;
            }

            if (string.IsNullOrEmpty(this.textBoxControllerCompany.Text))
            {
                this.textBoxControllerCompany.Text = this.textBoxCACompany.Text;
            }

            if (string.IsNullOrEmpty(this.textBoxControllerCountry.Text))
            {
                // A blank controller country takes the CA country, and
                // ValidateControllerCertificateForOpenssl then requires it to be exactly two
                // characters long.
                this.textBoxControllerCountry.Text = this.textBoxCACountry.Text;
            }

            if (string.IsNullOrEmpty(this.textBoxControllerEmail.Text))
            {
                this.textBoxControllerEmail.Text = this.textBoxCAEmail.Text;
            }

            if (string.IsNullOrEmpty(this.textBoxControllerState.Text))
            {
                this.textBoxControllerState.Text = this.textBoxCAState.Text;
            }

            if (string.IsNullOrEmpty(this.textBoxControllerUnit.Text))
            {
                this.textBoxControllerUnit.Text = this.textBoxCAUnit.Text;
            }

            // Unlike the address fields, the expiry is always reset, so any date picked before is
            // replaced by the default lifetime.
            this.dateTimePickerControllerExpire.Value = DateTime.Now.AddDays(DEFAULT_LIFETIME_DAYS);
        }

        /// <summary>
        /// Creates a new certificate.
        /// </summary>
        /// <param name="certificateType">Specifies the type for which certificate is created.</param>
        /// <param name="controllerId">Specifies the controller for which certificate is created. Should be 0 for CA and master host certificates</param>
        /// <returns>New instance of certificate</returns>
        private IDigitalCertificate CreateCertificate(CertificateTypes certificateType, int controllerId)
        {
            // The server creates the object, and the type and controller id are set on it before
            // the tab fields are copied in. A DataServiceException yields null, so callers must
            // check the result.
            try
            {
                DigitalCertificate newCertificate = ClientServerConnection.Instance.CreateObject(typeof(DigitalCertificate)) as DigitalCertificate;
                newCertificate.CertificateType = certificateType;
                // Per the parameter's rule this is 0 for CA and host certificates, and
                // FindEnabledCertificate also searches ControllerID 0 for types other than
                // controller.
                newCertificate.ControllerID = controllerId;
                // This must come after CertificateType is set, because FillInCertificate chooses
                // the source tab by that type; with no matching type, none of the fields would be
                // filled.
                this.FillInCertificate(newCertificate);
                return newCertificate;
            }
            catch (DataServiceException)
            {
                return null;
            }
        }

        /// <summary>
        /// Generates a certificate by passing request to the server.
        /// </summary>
        /// <param name="newCertificate">Certificate to generate.</param>
        /// <returns>Truth on success.</returns>
        private bool GenerateCertificate(IDigitalCertificate newCertificate)
        {
            try
            {
                // The lifetime is the time until ExpirationTime in whole days. Math.Round with no
                // mode rounds halves to even: 10 days 13 hours gives 10.54 and then 11, while 10.5
                // gives 10 and 11.5 gives 12.
                int lifetimeInDays = (int)Math.Round((newCertificate.ExpirationTime - DateTime.Now).TotalDays, 0);
                // Validation happens inside this call. An empty result means a field failed its
                // check, which the error provider has already marked, or the type is unknown, so
                // no request is sent.
                string rootCert = this.GetTypeParameterForCertificate(newCertificate);

                if (string.IsNullOrEmpty(rootCert))
                {
                    return false;
                }

                // This list is replaced by the service result. If that result is not a
                // List<byte[]>, response becomes null and the failure branch below handles it.
                List<byte[]> response = new List<byte[]>();
                // MakeCert takes its arguments by position: type string, name, country, locality,
                // state, unit, company, email, lifetime in days, then the selected encryption
                // method. Keep this order if fields are added.
                response = ClientServerConnection.Instance.ServiceRequest(typeof(ICertGen).FullName, "MakeCert", rootCert, newCertificate.Name, newCertificate.CountryCode, newCertificate.Locality, newCertificate.StateProvince, newCertificate.OrganizationalUnit, newCertificate.Company, newCertificate.EmailAddress, lifetimeInDays, this._selectedEncryptionMethod).OperationResult as List<byte[]>;

                // Success needs at least two non-empty byte arrays: index 0 is the certificate and
                // index 1 the private key. Any missing, null or empty part counts as failure.
                if (response == null || response.Count < 2 || response[0] == null || response[1] == null || response[0].Length == 0 || response[1].Length == 0)
                {
                    string errorDetail = string.Empty;
                    ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

                    // A third element, when present, holds error text from the server, decoded as
                    // ASCII. Without it the message shows only the resource text followed by a
                    // blank line.
                    if (response != null && response.Count >= 3 && response[2] != null)
                    {
                        errorDetail = encoding.GetString(response[2]);
                    }

                    string alertMessage = string.Format(CultureInfo.CurrentCulture, "{0}\n\n{1}", ClientComponents.Properties.Resources.ServiceRequestGenerateCertificateFailed, errorDetail);
                    MessageBox.Show(alertMessage, ClientComponents.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, this._messageBoxOptions);
                    return false;
                }

                // The bytes are copied into new arrays, so the certificate does not hold the same
                // array objects as the response list.
                newCertificate.Certificate = new byte[response[0].Length];
                response[0].CopyTo(newCertificate.Certificate, 0);
                newCertificate.PrivateKey = new byte[response[1].Length];
                response[1].CopyTo(newCertificate.PrivateKey, 0);
                return true;
            }
            catch (DataServiceException e)
            {
                // On this path the user sees a general message, and the exception text goes only
                // to the trace at Verbose level.
                MessageBox.Show(ClientComponents.Properties.Resources.GenerateCertificateFailed);

                string trace = string.Format(CultureInfo.InvariantCulture, "Data Service Exception while trying to generate certificate - {0}", e.Message);
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, trace);

                return false;
            }
        }

        /// <summary>
        /// Gets the certificate type for GenerateCertificate. Also handles the validation of the openssl certificates. 
        /// </summary>
        /// <param name="newCertificate">The new certificate.</param>
        /// <returns>A string of the type</returns>
        private string GetTypeParameterForCertificate(IDigitalCertificate newCertificate)
        {
            // Each known type maps to its service string only after its tab validates. A failed
            // validation breaks out to the empty return at the end, and an unknown type is traced
            // and also returns empty.
            switch (newCertificate.CertificateType)
            {
                ////OpenSSL switch statement.
                case CertificateTypes.CertificateAuthority:

                    if (this.ValidateCACertificateForOpenssl())
                    {
                        return "CA";
                    }

                    break;
                case CertificateTypes.Controller:

                    if (this.ValidateControllerCertificateForOpenssl())
                    {
                        return "CONTROLLER";
                    }

                    break;
                case CertificateTypes.Host:

                    if (this.ValidateHostCertificateForOpenssl())
                    {
                        return "HOST";
                    }

                    break;
                default:

                    string trace = "Invalid Certificate type in GenerateCertificate";
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, trace);
                    return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Verifies that the Host Certificate parameters are valid for openssl
        /// </summary>
        /// <returns>true or false</returns>
        private bool ValidateHostCertificateForOpenssl()
        {
            // The checks run in a fixed order: name, then country, then expiry. The first failure
            // marks that control and returns, and the error marks on the other controls are
            // cleared only when every check passes, so an old mark on a now-valid field stays
            // until then.
            if (string.IsNullOrEmpty(this.textBoxHostName.Text))
            {
                this.errorProviderEncryption.SetError(this.textBoxHostName, ClientComponents.Properties.Resources.CertificateNameEmpty);
                return false;
            }

            // Only the length is checked: "US" passes, while "USA" or an empty box fails. The
            // characters themselves are not checked.
            if (this.textBoxHostCountry.Text.Length != 2)
            {
                this.errorProviderEncryption.SetError(this.textBoxHostCountry, ClientComponents.Properties.Resources.CountryCodeInvalid);
                return false;
            }

            // The expiry must be strictly later than now, so a value equal to the current time
            // fails.
            if (this.dateTimePickerHostExpire.Value <= DateTime.Now)
            {
                this.errorProviderEncryption.SetError(this.dateTimePickerHostExpire, ClientComponents.Properties.Resources.ExpirationTimeInvalid);
                return false;
            }

            this.errorProviderEncryption.SetError(this.textBoxHostCountry, string.Empty);
            this.errorProviderEncryption.SetError(this.dateTimePickerHostExpire, string.Empty);
            this.errorProviderEncryption.SetError(this.textBoxHostName, string.Empty);
            return true;
        }

        /// <summary>
        /// Verifies that the Controller Certificate parameters are valid for openssl
        /// </summary>
        /// <returns>true or false</returns>
        private bool ValidateControllerCertificateForOpenssl()
        {
            // A certificate name is required only in single-controller mode, since in
            // all-controllers mode the name box is cleared and disabled.
            if (!this.checkBoxAllControllers.Checked && string.IsNullOrEmpty(this.textBoxControllerCertificateName.Text))
            {
                this.errorProviderEncryption.SetError(this.textBoxControllerCertificateName, ClientComponents.Properties.Resources.CertificateNameEmpty);
                return false;
            }

            // Same two-character rule as the host country.
            if (this.textBoxControllerCountry.Text.Length != 2)
            {
                this.errorProviderEncryption.SetError(this.textBoxControllerCountry, ClientComponents.Properties.Resources.CountryCodeInvalid);
                return false;
            }

            if (this.dateTimePickerControllerExpire.Value <= DateTime.Now)
            {
                this.errorProviderEncryption.SetError(this.dateTimePickerControllerExpire, ClientComponents.Properties.Resources.ExpirationTimeInvalid);
                return false;
            }

            this.errorProviderEncryption.SetError(this.textBoxControllerCountry, string.Empty);
            this.errorProviderEncryption.SetError(this.dateTimePickerControllerExpire, string.Empty);
            this.errorProviderEncryption.SetError(this.textBoxControllerCertificateName, string.Empty);
            return true;
        }

        /// <summary>
        /// Verifies that the CA Certificate parameters are valid for openssl
        /// </summary>
        /// <returns>true or false</returns>
        private bool ValidateCACertificateForOpenssl()
        {
            // Same order and rules as the host validator: the name must not be empty, the country
            // must be two characters, and the expiry must be in the future.
            if (string.IsNullOrEmpty(this.textBoxCAName.Text))
            {
                this.errorProviderEncryption.SetError(this.textBoxCAName, ClientComponents.Properties.Resources.CertificateNameEmpty);
                return false;
            }

            if (this.textBoxCACountry.Text.Length != 2)
            {
                this.errorProviderEncryption.SetError(this.textBoxCACountry, ClientComponents.Properties.Resources.CountryCodeInvalid);
                return false;
            }

            if (this.dateTimePickerCAExpire.Value <= DateTime.Now)
            {
                this.errorProviderEncryption.SetError(this.dateTimePickerCAExpire, ClientComponents.Properties.Resources.ExpirationTimeInvalid);
                return false;
            }

            this.errorProviderEncryption.SetError(this.textBoxCACountry, string.Empty);
            this.errorProviderEncryption.SetError(this.dateTimePickerCAExpire, string.Empty);
            this.errorProviderEncryption.SetError(this.textBoxCAName, string.Empty);
            return true;
        }

        /// <summary>
        /// Imports a certificate. 
        /// </summary>
        /// <param name="newCertificate">The new certificate.</param>
        /// <param name="certificatePath">The certificate path.</param>
        /// <param name="keyPath">The key path.</param>
        /// <returns>true or false</returns>
        private bool ImportCertificate(IDigitalCertificate newCertificate, string certificatePath, string keyPath)
        {
            // Importing takes up to two requests. The first sends the certificate file with an
            // empty key array as "DERpublic". The second runs only if a key path is given and
            // sends an empty certificate array with the key bytes as "DERprivate".
            string importFormat = "DERpublic";
            List<byte[]> response = new List<byte[]>();

            // If FileToBlob returns null, the method returns false without calling the service.
            byte[] fileBytes = this.FileToBlob(certificatePath);

            if (fileBytes == null)
            {
                return false;
            }

            // ImportCert takes its arguments by position: format, certificate bytes, key bytes.
            response = ClientServerConnection.Instance.ServiceRequest(typeof(ICertGen).FullName, "ImportCert", importFormat, fileBytes, new byte[0]).OperationResult as List<byte[]>;

            // An empty first array in the response counts as a failed import.
            if (response == null || response[0].Length == 0)
            {
                MessageBox.Show(ClientComponents.Properties.Resources.CertificateImportFailed);
                return false;
            }

            // The certificate bytes are stored before the key is imported, so if the key import
            // fails the object still holds the new certificate even though the method returns
            // false.
            newCertificate.Certificate = new byte[response[0].Length];
            response[0].CopyTo(newCertificate.Certificate, 0);

            if (string.IsNullOrEmpty(keyPath))
            {
                return true; // a private key was not chosen to be uploaded, this is fine for CA or Master Host.
            }

            // The format changes so the same service call reads the second byte array as a private
            // key.
            importFormat = "DERprivate";
            byte[] keyFileBytes = this.FileToBlob(keyPath);

            if (keyFileBytes == null)
            {
                return false;
            }

            // This time the certificate array is empty and the key bytes go in the third position.
            response = ClientServerConnection.Instance.ServiceRequest(typeof(ICertGen).FullName, "ImportCert", importFormat, new byte[0], keyFileBytes).OperationResult as List<byte[]>;

            if (response == null || response[0].Length == 0)
            {
                MessageBox.Show(ClientComponents.Properties.Resources.CertificateImportKeyFailed);
                return false;
            }

            newCertificate.PrivateKey = new byte[response[0].Length];
            response[0].CopyTo(newCertificate.PrivateKey, 0);

            return true;
        }

        /// <summary>
        /// Fills the tab from certificate.
        /// </summary>
        /// <param name="certificate">The certificate.</param>
        private void FillTabFromCertificate(IDigitalCertificate certificate)
        {
            // A null certificate leaves the tab as it is.
            if (certificate == null)
            {
                return;
            }

            // Only the tab that matches the certificate's type is filled; any other type changes
            // nothing.
            switch (certificate.CertificateType)
            {
                case CertificateTypes.CertificateAuthority:
                    this.textBoxCAName.Text = certificate.Name;
                    this.textBoxCACity.Text = certificate.Locality;
                    this.textBoxCACompany.Text = certificate.Company;
                    this.textBoxCACountry.Text = certificate.CountryCode;
                    this.textBoxCACreated.Text = certificate.CreationTimeDisplay;
                    this.textBoxCAEmail.Text = certificate.EmailAddress;
                    this.textBoxCAExpires.Text = certificate.ExpirationTimeDisplay;
                    this.textBoxCAState.Text = certificate.StateProvince;
                    this.textBoxCAUnit.Text = certificate.OrganizationalUnit;
                    this.dateTimePickerCAExpire.Value = certificate.ExpirationTime;
                    // The picker is set to the long date format while it shows the stored expiry.
                    this.dateTimePickerCAExpire.Format = DateTimePickerFormat.Long;
                    break;

                case CertificateTypes.Controller:
                    this.textBoxControllerCertificateName.Text = certificate.Name;
                    this.textBoxControllerCity.Text = certificate.Locality;
                    this.textBoxControllerCompany.Text = certificate.Company;
                    this.textBoxControllerCountry.Text = certificate.CountryCode;
                    this.textBoxControllerCreated.Text = certificate.CreationTimeDisplay;
                    this.textBoxControllerEmail.Text = certificate.EmailAddress;
                    this.textBoxControllerExpires.Text = certificate.ExpirationTimeDisplay;
                    this.textBoxControllerState.Text = certificate.StateProvince;
                    this.textBoxControllerUnit.Text = certificate.OrganizationalUnit;
                    this.dateTimePickerControllerExpire.Value = certificate.ExpirationTime;
                    this.dateTimePickerControllerExpire.Format = DateTimePickerFormat.Long;
                    break;

                case CertificateTypes.Host:
                    this.textBoxHostName.Text = certificate.Name;
                    this.textBoxHostCity.Text = certificate.Locality;
                    this.textBoxHostCompany.Text = certificate.Company;
                    this.textBoxHostCountry.Text = certificate.CountryCode;
                    this.textBoxHostCreated.Text = certificate.CreationTimeDisplay;
                    this.textBoxHostEmail.Text = certificate.EmailAddress;
                    this.textBoxHostExpires.Text = certificate.ExpirationTimeDisplay;
                    this.textBoxHostState.Text = certificate.StateProvince;
                    this.textBoxHostUnit.Text = certificate.OrganizationalUnit;
                    this.dateTimePickerHostExpire.Value = certificate.ExpirationTime;
                    this.dateTimePickerHostExpire.Format = DateTimePickerFormat.Long;
                    break;
            }
        }

        /// <summary>
        /// Clears the controller tab.
        /// </summary>
        private void ClearControllerTab()
        {
            // Every field is blanked except the country, which takes the previous CA certificate's
            // code when one exists and otherwise keeps its current text.
            this.selectionControlControllers.Text = string.Empty;
            this.textBoxControllerCertificateName.Text = string.Empty;
            this.textBoxControllerCity.Text = string.Empty;
            this.textBoxControllerCompany.Text = string.Empty;
            if (this._previousCACertificate != null)
            {
                this.textBoxControllerCountry.Text = this._previousCACertificate.CountryCode;
            }

            this.textBoxControllerEmail.Text = string.Empty;
            this.textBoxControllerState.Text = string.Empty;
            this.textBoxControllerUnit.Text = string.Empty;
            // The expiry goes back to the default lifetime from now, matching SetUpNewControllers.
            this.dateTimePickerControllerExpire.Value = DateTime.Now.AddDays(DEFAULT_LIFETIME_DAYS);
        }

        /// <summary>
        /// Fills the in certificate.
        /// </summary>
        /// <param name="newCertificate">The new certificate.</param>
        private void FillInCertificate(DigitalCertificate newCertificate)
        {
            // This is the reverse of FillTabFromCertificate and reads only the editable fields.
            // The created and expires display boxes are ignored, the expiry comes from the picker,
            // and a type that matches no case leaves the object unchanged.
            switch (newCertificate.CertificateType)
            {
                case CertificateTypes.CertificateAuthority:
                    newCertificate.Name = this.textBoxCAName.Text;
                    newCertificate.Company = this.textBoxCACompany.Text;
                    newCertificate.CountryCode = this.textBoxCACountry.Text;
                    newCertificate.EmailAddress = this.textBoxCAEmail.Text;
                    newCertificate.ExpirationTime = this.dateTimePickerCAExpire.Value;
                    newCertificate.Locality = this.textBoxCACity.Text;
                    newCertificate.OrganizationalUnit = this.textBoxCAUnit.Text;
                    newCertificate.StateProvince = this.textBoxCAState.Text;
                    break;
                case CertificateTypes.Controller:
                    newCertificate.Name = this.textBoxControllerCertificateName.Text;
                    newCertificate.Company = this.textBoxControllerCompany.Text;
                    newCertificate.CountryCode = this.textBoxControllerCountry.Text;
                    newCertificate.EmailAddress = this.textBoxControllerEmail.Text;
                    newCertificate.ExpirationTime = this.dateTimePickerControllerExpire.Value;
                    newCertificate.Locality = this.textBoxControllerCity.Text;
                    newCertificate.OrganizationalUnit = this.textBoxControllerUnit.Text;
                    newCertificate.StateProvince = this.textBoxControllerState.Text;
                    break;
                case CertificateTypes.Host:
                    newCertificate.Name = this.textBoxHostName.Text;
                    newCertificate.Company = this.textBoxHostCompany.Text;
                    newCertificate.CountryCode = this.textBoxHostCountry.Text;
                    newCertificate.EmailAddress = this.textBoxHostEmail.Text;
                    newCertificate.ExpirationTime = this.dateTimePickerHostExpire.Value;
                    newCertificate.Locality = this.textBoxHostCity.Text;
                    newCertificate.OrganizationalUnit = this.textBoxHostUnit.Text;
                    newCertificate.StateProvince = this.textBoxHostState.Text;
                    break;
            }
        }

        /// <summary>
        /// Finds the enabled certificate.
        /// </summary>
        /// <param name="certificateType">Type of the certificate.</param>
        /// <param name="controllerId">The controller id.</param>
        /// <param name="returnCount">The return count.</param>
        /// <returns>A certificate</returns>
        private IDigitalCertificate FindEnabledCertificate(CertificateTypes certificateType, int controllerId, ref int returnCount)
        {
            try
            {
                // Both placeholders are always bound. For types other than controller,
                // ControllerID is forced to 0 whatever controllerId was passed.
                string whereClause = "CertificateType = ? AND Enabled = 1 AND ControllerID = ?";
                object[] whereArgs;
                if (certificateType == CertificateTypes.Controller)
                {
                    whereArgs = new object[2] { (int)certificateType, controllerId };
                }
                else
                {
                    whereArgs = new object[2] { (int)certificateType, 0 };
                }

                // No sort is set, so the record taken below is the first in whatever order the
                // server returns.
                IDataServiceCollection certificates = ClientServerConnection.Instance.FindCollection(typeof(DigitalCertificate), whereClause, whereArgs) as IDataServiceCollection;
                // returnCount tells the caller how many enabled certificates matched, so more than
                // one can be detected even though only the first is returned.
                returnCount = certificates.Count;

                if (returnCount >= 1)
                {
                    IDigitalCertificate certificate = (DigitalCertificate)certificates[0];

                    if (certificate != null)
                    {
                        return certificate;
                    }
                }
            }
            catch (DataServiceException)
            {
                // A data service failure reports a count of zero and falls through to return null.
                returnCount = 0;
            }

            return null;
        }

        /// <summary>
        /// Creates the name for a new CA certificate.
        /// </summary>
        /// <returns> name string</returns>
        private string CreateCACertificateName()
        {
            // "{CA Certificate "}{1}"
            IDataServiceCollection certificates = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(DigitalCertificate), "CertificateType = ?", new object[] { (int)CertificateTypes.CertificateAuthority }));
            certificates.Sort = "ObjectID ASC"; // must sort by ID because we want to check for the largest, not the most recently created 
            // The number is the count of existing CA records plus one: with 3 CA certificates on
            // the server the new name ends in 4. It comes from the count, not from any ID value.
            int count = certificates.Count + 1;
            // The resource prefix is followed directly by the number, with nothing added between
            // them.
            return string.Format("{0}{1}", ClientComponents.Properties.Resources.CACertificateName, count.ToString());
        }
    }
}
