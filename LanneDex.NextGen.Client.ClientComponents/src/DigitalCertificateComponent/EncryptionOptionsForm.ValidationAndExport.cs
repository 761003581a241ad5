/*
 * Helpers for the encryption options form: naming and looking up certificates, saving the chosen
 * certificate setup, checking the user's entries, and exporting certificate files for each
 * controller to a chosen drive. ValidateForm checks the export drive, the third-party file fields
 * and the encryption method, selecting the failing tab and setting error markers along the way.
 * DoCertificateExport goes through each row of the export grid and finds that controller's enabled
 * certificate. It then writes CA.pem, the controller's .pem and .key files and a .cfg file, and
 * after the loop it writes a single time.txt. DumpCertificateFiles sets the shared ExportDirectory
 * field, which MakeFileName and WriteTimeText read afterwards, so it must run first for each
 * controller. Helpers report failures in a message box and return false, and the export loop turns
 * that into a DataServiceException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.DigitalCertificateComponent
{
    /// <summary>
    /// This class represents the Encryption Options component
    /// </summary>
    public partial class EncryptionOptionsForm : ContextForm
    {
        #region Construction / Destruction

        /// <summary>
        /// Dispose resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose ( bool disposing )
        {
            // Managed components are released only when Dispose is called explicitly, not from a
            // finalizer; base disposal runs in both cases.
            if ( disposing && components != null )
            {
                components.Dispose ();
            }
            base.Dispose ( disposing );
        }
        #endregion

        /// <summary>
        /// Builds a name for a new host certificate from the resource prefix plus a number taken
        /// from the count of stored host certificates.
        /// </summary>
        private string CreateHostCertificateName ()
        {
            IDataServiceCollection hostCertCol =
                    DataUtilities.Downcast<IDataServiceCollection> (
                            ClientServerConnection.Instance.FindCollection (
                                    typeof ( DigitalCertificate ),
                                    "CertificateType = ?",
                                    new object[]
                                    {
                                            CertificateTypes.Host
                                    } ) );

            hostCertCol.Sort = "ObjectID ASC";

            // The number is one more than the current count; e.g. with three host certificates
            // stored the name ends in 4.
            int certCount = hostCertCol.Count + 1;
            return string.Format ( "{0}{1}", Resources.HostCertificateName, certCount.ToString () );
        }

        /// <summary>
        /// Retrieves a default certificate
        /// </summary>
        /// <param name="certificateType">Type of Certificate</param>
        /// <returns></returns>
        private IDigitalCertificate DefaultCertificate (
                CertificateTypes certificateType )
        {
            // Results are cached per form in _defaultCACertificate and _defaultHostCertificate, so
            // the server is queried once per type while the cache holds a value. A null result is
            // not cached, so the next call queries again. Any exception, and any other certificate
            // type, yields null.
            try
            {
                switch ( certificateType )
                {
                    case CertificateTypes.CertificateAuthority:
                        {
                            if ( _defaultCACertificate == null )
                            {
                                // Loaded by the fixed object key 1.
                                _defaultCACertificate =
                                        DataUtilities.Downcast<IDigitalCertificate> (
                                                ClientServerConnection.Instance.FindObject (
                                                        typeof ( DigitalCertificate ),
                                                        1,
                                                        true ) );
                            }

                            return _defaultCACertificate;
                        }

                    case CertificateTypes.Host:
                        {
                            if ( _defaultHostCertificate == null )
                            {
                                // Loaded by the fixed object key 2.
                                _defaultHostCertificate =
                                        DataUtilities.Downcast<IDigitalCertificate> (
                                                ClientServerConnection.Instance.FindObject (
                                                        typeof ( DigitalCertificate ),
                                                        2,
                                                        true ) );
                            }

                            return _defaultHostCertificate;
                        }
                    default:
                        return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Turns the three create check boxes into one generated-certificate value and stores it as
        /// a system variable. CA create takes precedence over everything. Next comes host create,
        /// refined by controller create and the all-controllers box, and then controller create
        /// alone. E.g. host and controller checked with all-controllers unchecked gives
        /// HostForEachController. With no box checked, NoCertificates is stored.
        /// </summary>
        private void SetCertificateGeneratedSystemVariable ()
        {
            CertificateTypeGenerated newCertificateType = CertificateTypeGenerated.NoCertificates;

            if ( checkBoxCACreate.Checked )
            {
                newCertificateType = CertificateTypeGenerated.CertificateAuthority;
            }
            else if ( checkBoxHostCreate.Checked )
            {
                if ( checkBoxControllerCreate.Checked )
                {
                    // This means create one certificate and use it for all controllers
                    if ( checkBoxAllControllers.Checked )
                    {
                        newCertificateType =
                                CertificateTypeGenerated.HostForAllControllers;
                    }
                    else
                    {
                        newCertificateType =
                                CertificateTypeGenerated.HostForEachController;
                    }
                }
                else
                {
                    newCertificateType = CertificateTypeGenerated.Host;
                }
            }
            else if ( checkBoxControllerCreate.Checked )
            {
                // This means create one certificate and use it for all controllers
                if ( checkBoxAllControllers.Checked )
                {
                    newCertificateType =
                            CertificateTypeGenerated.ControllerForAllControllers;
                }
                else
                {
                    newCertificateType =
                            CertificateTypeGenerated.ControllerForEachController;
                }
            }
            // The enum is saved as its integer value, so reordering the members of
            // CertificateTypeGenerated would change the meaning of values that are already stored.
            CCureSystemVariables.SetSystemVariable ( CERTIFICATE_CATEGORY, CERTIFICATE_GENERATED_NAME, CERTIFICATE_APPLICATION_NAME, (int) newCertificateType,
                                                     ENCRYPTION_VARIABLE_TYPE );
        }

        /// <summary>
        /// Reads a whole file into a byte array. Returns null when the file does not exist, and
        /// also null after showing a message when opening or reading throws, so callers see the
        /// same null in both cases.
        /// </summary>
        private byte[] FileToBlob ( string inFileName )
        {
            try
            {
                FileInfo FInfo = new FileInfo ( inFileName );

                if ( !FInfo.Exists )
                {
                    return null;
                }

                using ( FileStream fStream = new FileStream ( inFileName, FileMode.Open, FileAccess.Read ) )
                {
                    // The buffer is sized to the file length; a file larger than int.MaxValue
                    // bytes makes Convert.ToInt32 throw OverflowException, which the catch below
                    // reports.
                    byte[] blob = new byte[fStream.Length];
                    fStream.Read ( blob, 0, Convert.ToInt32 ( fStream.Length ) );
                    return blob;
                }
            }
            catch ( Exception )
            {
                MessageBox.Show ( string.Format ( Resources.CertificateFileReadFail, inFileName ) );
                return null;
            }

        }
        #region Validation

        /// <summary>
        /// Validates the form
        /// </summary>
        /// <returns></returns>
        private bool ValidateForm ()
        {
            // Each check runs regardless of the others and can only clear retVal, so several tabs
            // and error markers may be set in one pass, and the last failing check decides which
            // tab ends up selected.
            bool retVal = true;

            // A drive is required only when the export tab is shown and at least one controller
            // row is listed; an empty drive entry brings the export tab forward and fails
            // validation.
            if ( tabControl1.Contains ( tabPageExport ) && dataGridViewExport.Rows.Count > 0 )
            {
                string exportString = comboBoxExportDrive.Items[comboBoxExportDrive.SelectedIndex].ToString ();
                if ( string.IsNullOrEmpty ( exportString ) )
                {
                    tabControl1.SelectedTab = tabPageExport;
                    retVal = false;
                }
            }

            // The certificate file fields matter only when third-party certificates are in use.
            if ( _useThirdParty )
            {
                bool validState = ValidateThirdPartyEntries ();
                if ( !validState )
                {
                    retVal = false;
                }
            }

            // The &= keeps an earlier failure from being undone; the call also runs for its side
            // effect of clearing the encryption method.
            retVal &= ValidateEncryptionMethod ();

            return retVal;
        }


        /// <summary>
        /// Requires the file fields for each certificate the user chose to create: the CA file for
        /// CA, and both the certificate file and the key for host. Each empty field gets an error
        /// marker and selects its tab, so the host tab wins when both CA and host fail.
        /// </summary>
        private bool ValidateThirdPartyEntries ()
        {
            bool retVal = true;

            if ( checkBoxCACreate.Checked )
            {
                if ( string.IsNullOrEmpty ( selectionControlCAFile.Text ) )
                {
                    tabControl1.SelectedTab = tabPageCA;
                    selectionControlCAFile.FormErrorProvider.SetError
                            ( selectionControlCAFile,
                              Resources.CertificateFileRequired );
                    retVal = false;
                }
            }

            if ( checkBoxHostCreate.Checked )
            {
                if ( string.IsNullOrEmpty ( selectionControlHostFile.Text ) )
                {
                    tabControl1.SelectedTab = tabPageHost;
                    selectionControlHostFile.FormErrorProvider.SetError
                            ( selectionControlHostFile,
                              Resources.CertificateFileRequired );

                    retVal = false;
                }

                if ( string.IsNullOrEmpty ( selectionControlHostKey.Text ) )
                {
                    tabControl1.SelectedTab = tabPageHost;
                    selectionControlHostKey.FormErrorProvider.SetError
                            ( selectionControlHostKey,
                              Resources.CertificateFileRequired );
                    retVal = false;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Always returns true. Its only effect is resetting _selectedEncryptionMethod to 0 under
        /// the Preinstalled policy, which WriteExportConfigurationFile then writes as
        /// EncryptionAlgorithm=1.
        /// </summary>
        private bool ValidateEncryptionMethod ()
        {
            if ( _selectedPolicy == KeyManagementPolicies.Preinstalled )
            {
                // When using preinstalled (i.e. no encryption), clear the encryption method
                _selectedEncryptionMethod = 0;
            }

            return true;
        }
        #endregion

        #region Export Certificates
        /// <summary>
        /// Perform the export requested by user, export certificates to CA, Host, Key and Info files 
        /// and also write the time files for Panda/Aldebaran compatibility.
        /// </summary>
        private void DoCertificateExport ()
        {
            // With no rows, nothing is exported: ExportDirectory is not set and time.txt is not
            // written either.
            if ( dataGridViewExport.Rows.Count == 0 )
            {
                return;
            }
            // Passed by reference to FindEnabledCertificate; for controller certificates only the
            // returned object is checked, not this code.
            int getResult = -1;

            // Each row's Tag holds the controller's ObjectKey, and its first key value is used as
            // the controller ID for the certificate lookup. The first failure throws and stops the
            // loop, so files already written for earlier rows stay on disk.
            foreach ( DataGridViewRow tagRow in dataGridViewExport.Rows )
            {
                //
                // Get the ACU, etc.
                //
                IiStarController controller = DataUtilities.Downcast<IiStarController> (
                        ClientServerConnection.Instance.FindObject (
                                ( ObjectKey ) tagRow.Tag, false ) );

                //
                // Retrieve the certificate for the controller
                //
                IDigitalCertificate hostCertificate = FindEnabledCertificate ( CertificateTypes.Controller,
                                                                               (int) controller
                                                                               .ObjectKey.Values
                                                                               [0],
                                                                               ref getResult );
                if ( hostCertificate == null )
                {
                    MessageBox.Show ( string.Format ( Resources.CertificateNoCertificate,
                                                      controller.Name ) );
                    throw new DataServiceException ();
                }
                // A certificate without certificate bytes or key bytes is rejected before any file
                // is created for this controller.
                if ( hostCertificate.Certificate.Length == 0 ||
                     hostCertificate.PrivateKey.Length == 0 )
                {
                    MessageBox.Show (
                                     string.Format ( Resources.CertificateMissingData,
                                                     controller.Name ) );
                    throw new DataServiceException ();
                }
                //
                // Create the files
                //
                if ( !DumpCertificateFiles ( controller, hostCertificate ) )
                {
                    throw new DataServiceException ();
                }
                //
                // Create the cfg file
                //
                if ( !WriteExportConfigurationFile ( controller ) )
                {
                    throw new DataServiceException ();
                }
            }
            // Written once after all controllers, into the ExportDirectory that the last
            // DumpCertificateFiles call set.
            if ( !WriteTimeText () )
            {
                throw new DataServiceException ();
            }
        }

        /// <summary>
        /// Create a file name with a given extension
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="fileExt"></param>
        /// <returns></returns>
        private string MakeFileName ( IiStarController controller, string fileExt )
        {
            // Put the mac address in lowercase + the extension
            if ( string.IsNullOrEmpty ( controller.MACAddress ) ||
                 controller.MACAddress.Length < 12 )
            {
                // A null, empty or shorter-than-12-character MAC address raises this exception,
                // which each calling catch block reports as an export error for that file type.
                throw new Exception ( Resources.WrongMACAddress );
            }
            // Uses characters 6 to 11 of the MAC address plus the extension, both lowercased; e.g.
            // MAC "AABBCC112233" with "PEM" gives "112233.pem" inside ExportDirectory.
            string retVal = string.Format ( @"{0}\{1}.{2}", ExportDirectory,
                                            controller.MACAddress.Substring ( 6, 6 ).ToLower (), fileExt.ToLower () );
            return retVal;
        }
        /// <summary>
        /// Takes the certificate from the controller and its private key and puts them in files
        /// Creates 3 files: xxxxxx.pem - the certificate of the controller; CA.pem - CA certificate;
        /// xxxxxx.key - the private key of the controller's certificate
        /// </summary>
        /// <param name="controller">ACU we export certificates to</param>
        /// <param name="certificate">ACU's certificate</param>
        /// <returns>True if successful</returns>
        private bool DumpCertificateFiles ( IiStarController controller, IDigitalCertificate certificate )
        {
            // One stream variable serves all three file blocks so that a catch can close whichever
            // stream was open.
            FileInfo FInfo;
            FileStream FStream = null;

            // Add the ExportedCertificates folder to the drive letter
            string exportDrive = comboBoxExportDrive.Items[comboBoxExportDrive.SelectedIndex].ToString ();
            // ExportDirectory is a shared field set on every call; MakeFileName and WriteTimeText
            // read it, so they rely on this method having run first. The folder
            // "ExportedCertificates" is combined with the selected drive entry.
            ExportDirectory = Path.Combine ( exportDrive, "ExportedCertificates" );

            //
            // Create the export directory.
            //
            try
            {
                // Creates the folder if it is missing; a failure is reported and returns false
                // before any file is written.
                DirectoryInfo FInfoDir = new DirectoryInfo ( ExportDirectory );
                if ( !FInfoDir.Exists )
                {
                    FInfoDir.Create ();
                }
            }
            catch ( Exception e )
            {
                // Directory for the certificates could not be created
                string sMessage = string.Format ( Resources.CertificateExportingError, ExportDirectory,
                                                  controller.Name, e.Message );
                MessageBox.Show ( sMessage, Resources.CertificateExporting, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }

            //
            // Create the CA file
            //
            try
            {
                // CA.pem is written again for every controller with the same content;
                // FileInfo.Create truncates an existing file, so the old one is replaced rather
                // than appended to.
                string fileName = string.Format ( @"{0}\CA.pem", ExportDirectory );
                FInfo = new FileInfo ( fileName );

                FStream = FInfo.Create ();
                // A previous CA certificate held by the form takes priority when it is enabled.
                // Otherwise the enabled CA certificate is looked up, and any getResult other than
                // 1 is treated as a load failure and reported with that code.
                if ( _previousCACertificate != null && _previousCACertificate.Enabled )
                {
                    FStream.Write (
                                   _previousCACertificate.Certificate,
                                   0,
                                   _previousCACertificate.Certificate.Length );
                }
                else
                {
                    int getResult = -1;
                    IDigitalCertificate caCertificate = null;

                    caCertificate = FindEnabledCertificate ( CertificateTypes.CertificateAuthority, 0,
                                                             ref getResult );

                    if ( getResult != 1 )
                    {
                        throw new DataServiceException ( string.Format ( Resources.CACertificateErrorOnLoad, getResult ) );
                    }

                    FStream.Write ( caCertificate.Certificate, 0,
                                    caCertificate.Certificate.Length );
                }

                FStream.Close ();
            }
            catch ( Exception e )
            {
                // CA.pem file could not be written to
                string sMessage = string.Format ( Resources.CertificateExportingError, "CA", controller.Name,
                                                  e.Message );
                MessageBox.Show ( sMessage, Resources.CertificateExporting, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }

            //
            // Create the cert file
            //
            try
            {
                // The controller's certificate bytes go to the MAC-based .pem file; a bad MAC
                // address throws in MakeFileName and is reported as a pem error.
                string fileName = MakeFileName ( controller, "pem" );
                FInfo = new FileInfo ( fileName );

                FStream = FInfo.Create ();
                FStream.Write ( certificate.Certificate, 0, certificate.Certificate.Length );
                FStream.Close ();
            }
            catch ( Exception e )
            {
                if ( FStream != null )
                {
                    FStream.Close ();
                }

                // .pem file could not be written to
                string sMessage = string.Format ( Resources.CertificateExportingError, "pem", controller.Name,
                                                  e.Message );
                MessageBox.Show ( sMessage, Resources.CertificateExporting, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }

            //
            // Create the .key file
            //
            try
            {
                // The private key bytes are written as they are to the MAC-based .key file.
                string fileName = MakeFileName ( controller, "key" );
                FInfo = new FileInfo ( fileName );

                FStream = FInfo.Create ();
                FStream.Write ( certificate.PrivateKey, 0, certificate.PrivateKey.Length );
                FStream.Close ();
            }
            catch ( Exception e )
            {
                if ( FStream != null )
                {
                    FStream.Close ();
                }

                // .key file could not be written to
                string sMessage = string.Format ( Resources.CertificateExportingError, "key", controller.Name,
                                                  e.Message );
                MessageBox.Show ( sMessage, Resources.CertificateExporting, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }
            return true;
        }

        /// <summary>
        /// Write a .cfg file which contains info about the controller which will allow to set it up
        /// for good in the field site
        /// </summary>
        /// <param name="controller">The controller we export the info for</param>
        /// <returns></returns>
        private bool WriteExportConfigurationFile ( IiStarController controller )
        {
            //
            // Retrieve server network info
            //
            ArrayList serverNetworkInfo =
                    ClientServerConnection.Instance.ServiceRequest
                            ( typeof ( ICertGen ).FullName, "ServerInfo",
                              null ).OperationResult as ArrayList;
            // The service result is read by position: entry 0 is cast to a count, and entries 1 to
            // 5 are cast to four string arrays and a string. Entries 7 and 9 are read only when
            // the count exceeds one.
            int Count = (int) serverNetworkInfo[0];
            string[] HostIPs = (string[]) serverNetworkInfo[1];				// list
            string[] Gateways = (string[]) serverNetworkInfo[2];		// list
            string[] DNSs = (string[]) serverNetworkInfo[3];			// list
            string[] Subnets = (string[]) serverNetworkInfo[4];			// list
            string nameServer = (string) serverNetworkInfo[5];

            // Stays empty for master controllers, so their file gets MasterIPAddress with no
            // value.
            string masterIpAddress = String.Empty;

            FileInfo FInfo;
            StreamWriter SW = null;

            try
            {
                string fileName = MakeFileName ( controller, "cfg" );
                FInfo = new FileInfo ( fileName );

                SW = FInfo.CreateText ();

                // Write Heading
                if ( controller.ControllerType == ControllerTypes.Edge )
                {
                    SW.WriteLine ( @"[iSTAR Edge Config]" );
                }
                else
                {
                    SW.WriteLine ( @"[iSTAR eX Config]" );
                }
                // currently we are using exact the same numbers in DB and in Property File
                SW.WriteLine ( string.Format ( @"EncryptionMode={0}",
                                               ( controller.FipsMode == EncryptionLevel.FipsMode
                                                       ? 2
                                                       : 1 ).ToString () ) );

                // The zero-based selected method is written one-based; e.g. index 0 gives
                // EncryptionAlgorithm=1.
                SW.WriteLine ( string.Format ( @"EncryptionAlgorithm={0}",
                                               _selectedEncryptionMethod + 1 ) );

                SW.WriteLine ( string.Format ( @"ThirdParty={0}", _useThirdParty ? 1 : 0 ) );

                // Master and MasterCSICSC roles write ControllerRole=2, and every other role
                // writes 1 and also takes the controller's master IP address. The cast to the
                // concrete class throws for any other implementation, and the catch below reports
                // it.
                if ( ( ( iStarController ) controller ).CommunicationRole == iStarController.CommunicationRoles.Master ||
                     ( ( iStarController ) controller ).CommunicationRole ==
                     iStarController.CommunicationRoles.MasterCSICSC )
                {
                    SW.WriteLine ( string.Format ( @"ControllerRole={0}",
                                                   2.ToString () ) );
                }
                else
                {
                    SW.WriteLine ( string.Format ( @"ControllerRole={0}",
                                                   1.ToString () ) );
                    masterIpAddress = ( ( iStarController ) controller ).MasterIPAddress;
                }
                SW.WriteLine ( string.Format ( @"MasterIPAddress={0}", masterIpAddress ) );
                // Only the first entry of each server list is written; an empty array throws
                // IndexOutOfRangeException, which the catch reports.
                SW.WriteLine ( string.Format ( @"HostIPAddress={0}", HostIPs[0] ) );
                SW.WriteLine ( string.Format ( @"PrimaryDNSIP={0}", DNSs[0] ) );
                // A null controller address is written as an empty value, so the key is always
                // present.
                SW.WriteLine ( string.Format ( @"PrimaryNetworkIP={0}",
                                               controller.IPAddress == null ? String.Empty : controller.IPAddress ) );
                SW.WriteLine ( string.Format ( @"PrimaryNetworkSubnetMask={0}", Subnets[0] ) );
                SW.WriteLine ( string.Format ( @"PrimaryDefaultGateway={0}", Gateways[0] ) );
                SW.WriteLine ( string.Format ( @"SecondaryNetworkIP={0}",
                                               controller.IPAddress2 == null ? String.Empty : controller.IPAddress2 ) );
                // The secondary mask and gateway values come from the extra result entries only
                // when the count exceeds one; a null or empty array still writes the key with an
                // empty value.
                if ( Count > 1 )
                {
                    string[] HostIp2s = (string[]) serverNetworkInfo[7];	// list
                    string[] Subnet2s = (string[]) serverNetworkInfo[9];	// list
                    SW.WriteLine ( string.Format ( @"SecondaryNetworkSubnetMask={0}",
                                                   Subnet2s != null && Subnet2s.Length > 0 ? Subnet2s[0] : string.Empty ) );
                    SW.WriteLine ( string.Format ( @"SecondaryDefaultGateway={0}",
                                                   HostIp2s != null && HostIp2s.Length > 0 ? HostIp2s[0] : string.Empty ) );
                }
                else
                {
                    // Use empty strings for the secondary nic if it not defined in the host system
                    SW.WriteLine ( string.Format ( @"SecondaryNetworkSubnetMask={0}", string.Empty ) );
                    SW.WriteLine ( string.Format ( @"SecondaryDefaultGateway={0}", string.Empty ) );
                }
                // PrimaryEthernet set to true writes 1; otherwise 0.
                if ( controller.PrimaryEthernet )
                {
                    SW.WriteLine ( string.Format ( @"SecondaryPortIsPrimary=1" ) );
                }
                else
                {
                    SW.WriteLine ( string.Format ( @"SecondaryPortIsPrimary=0" ) );
                }
                SW.Close ();
            }
            catch ( Exception e )
            {
                // Closing here releases the file handle, but the partly written .cfg file stays on
                // disk.
                if ( SW != null )
                {
                    SW.Close ();
                }
                // file could not be written to
                string sMessage = string.Format ( Resources.CertificateExportingError, "cfg", controller.Name,
                                                  e.Message );
                MessageBox.Show ( sMessage, Resources.CertificateExporting, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }
            return true;
        }


        /// <summary>
        ///  Write the time.txt, that is used in Panda/Aldebaran firmware to correctly handle Day switches
        /// </summary>
        /// <returns></returns>
        private bool WriteTimeText ()
        {
            // Placed in the ExportDirectory set during the last controller's export.
            FileInfo FInfo = new FileInfo ( string.Format ( @"{0}\time.txt", ExportDirectory ) );

            try
            {

                // The file holds whole seconds since 1 January 1990 UTC, with the fraction dropped
                // by the int cast; e.g. exactly one day after that moment it writes 86400.
                TimeSpan t = DateTime.UtcNow - new DateTime ( 1990, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc );

                StreamWriter SW = FInfo.CreateText ();
                SW.WriteLine ( ( int ) t.TotalSeconds );
                SW.Close ();
            }
            catch ( Exception e )
            {
                string sMessage = string.Format ( Resources.CertificateExportingError, "time.txt",
                                                  ExportDirectory, e.Message );
                MessageBox.Show ( sMessage, Resources.CertificateExporting, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }

            return true;
        }

        #endregion Export Certificates

        /// <summary>
        /// Builds a dynamic view of the controllers matching _controllerWhereClause, showing MAC
        /// address, name, firmware status and ECC support, and places it in the compatibility group
        /// box. If the view object cannot be created, it returns without adding anything.
        /// </summary>
        private void LoadControllerCompatibilityView()
        {
            //Create a DynamicView to display on the form
            DynamicView controllerCompatibilityView =
             ClientServerConnection.Instance.CreateObject( typeof(DynamicView) ) as DynamicView;
            DynamicViewControl dynamicViewControl = new DynamicViewControl();

            if (controllerCompatibilityView == null || dynamicViewControl == null)
                return;

            controllerCompatibilityView.ViewObjectType = typeof ( iStarController ).FullName;
            controllerCompatibilityView.WhereClause = _controllerWhereClause;
            // An empty argument array is set, so the where clause is used without bound
            // parameters.
            controllerCompatibilityView.WhereArgs = new object[0];

            // Setup the selection columns
            List<SelectionColumn> selectionColumns = new List<SelectionColumn>();
            SelectionColumn selectionColumn = new SelectionColumn ( typeof ( iStarController ), "MACAddress" );
            selectionColumns.Add ( selectionColumn );

            selectionColumn = new SelectionColumn ( typeof ( iStarController ), "Name" );
            selectionColumns.Add ( selectionColumn );

            selectionColumn = new SelectionColumn ( typeof(iStarController), "FirmwareVersionStatus" );
            selectionColumns.Add ( selectionColumn );

            selectionColumn = new SelectionColumn ( typeof(iStarController), "SupportsEcc" );
            selectionColumns.Add ( selectionColumn );

            controllerCompatibilityView.SelectionColumns = selectionColumns.ToArray ();

            // Setup the dynamic view control properties
            dynamicViewControl.SubstituteDefaultView = false;
            dynamicViewControl.Dock = DockStyle.Fill;
            dynamicViewControl.AutoSize = true;
            // The card view, recall query and view buttons are turned off, which leaves a fixed
            // list layout.
            dynamicViewControl.EnableCardViewButton = false;
            dynamicViewControl.EnableRecallQueryButton = false;
            dynamicViewControl.EnableViewButton = false;
            dynamicViewControl.DataObject = controllerCompatibilityView;

            // Should add at the end of the control
            groupBoxCompatibility.Controls.Add ( dynamicViewControl );
        }

        /// <summary>
        /// Form help provider
        /// </summary>
        [Description ( "This is the help provider used to display help" )]
        [Category ( "Misc" )]
        public HelpProvider FormHelpProvider
        {
            // Exposes the designer's help provider; the setter only replaces the field reference
            // and does not rebind any controls.
            get
            {
                return helpProviderEncryption;
            }
            set
            {
                helpProviderEncryption = value;
            }
        }

    }
}
