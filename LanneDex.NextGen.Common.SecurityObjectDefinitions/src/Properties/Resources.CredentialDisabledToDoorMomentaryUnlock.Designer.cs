namespace LanneDex.NextGen.Common.SecurityObjectDefinitions.Properties
{
    using System;
    
    
    internal partial class Resources
    {
        
        /// <summary>
        ///   Looks up a localized string similar to The credential is disabled..
        /// </summary>
        internal static string CredentialDisabledToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialDisabledToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialExpirationDateTimeHelp.
        /// </summary>
        internal static string CredentialExpirationDateTimeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialExpirationDateTimeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and time of expiration for the credential. If the date and time is not specified for a personnel record, the associated card will never expire. An extended help page is not available..
        /// </summary>
        internal static string CredentialExpirationDateTimeHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialExpirationDateTimeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates the date and time that the credential is scheduled to expire. If it is set to VOID, the credential is immediately invalidated in the cache controller; otherwise, the credential is invalidated at the indicated date and time..
        /// </summary>
        internal static string CredentialExpirationDateTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialExpirationDateTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialFacilityCodeHelp.
        /// </summary>
        internal static string CredentialFacilityCodeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialFacilityCodeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facility code that is used by the cache controller for the personnel record. If ImageTrust Plus is present, the facility code is provided from an enterprise library maintained by PIVMart. An Extended Help page is not available..
        /// </summary>
        internal static string CredentialFacilityCodeHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialFacilityCodeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facility code that is used by the cache controller for the personnel record. If ImageTrust Plus is present, the facility code is provided from an enterprise library maintained by PIVMart..
        /// </summary>
        internal static string CredentialFacilityCodeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialFacilityCodeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Agency Code.
        /// </summary>
        internal static string CredentialFieldId_AgencyCode
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_AgencyCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Association Category.
        /// </summary>
        internal static string CredentialFieldId_AssociationCategory
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_AssociationCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card Non-Secure Integer 1.
        /// </summary>
        internal static string CredentialFieldId_CardInt1
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_CardInt1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card Non-Secure Integer 2.
        /// </summary>
        internal static string CredentialFieldId_CardInt2
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_CardInt2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card Non-Secure Integer 3.
        /// </summary>
        internal static string CredentialFieldId_CardInt3
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_CardInt3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card Non-Secure Integer 4.
        /// </summary>
        internal static string CredentialFieldId_CardInt4
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_CardInt4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Card Number.
        /// </summary>
        internal static string CredentialFieldId_CardNumber
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_CardNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credential Issue.
        /// </summary>
        internal static string CredentialFieldId_CredentialIssue
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_CredentialIssue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credential Series.
        /// </summary>
        internal static string CredentialFieldId_CredentialSeries
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_CredentialSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facility Code.
        /// </summary>
        internal static string CredentialFieldId_FacilityCode
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_FacilityCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HMAC.
        /// </summary>
        internal static string CredentialFieldId_HMAC
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_HMAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issue Code.
        /// </summary>
        internal static string CredentialFieldId_IssueCode
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_IssueCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organizational Category.
        /// </summary>
        internal static string CredentialFieldId_OrganizationalCategory
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_OrganizationalCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organizational Identifier.
        /// </summary>
        internal static string CredentialFieldId_OrganizationalIdentifier
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_OrganizationalIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personnel Identifier.
        /// </summary>
        internal static string CredentialFieldId_PersonnelIdentifier
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_PersonnelIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Code.
        /// </summary>
        internal static string CredentialFieldId_SystemCode
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_SystemCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown elementary datum.
        /// </summary>
        internal static string CredentialFieldId_Unknown
        {
            get
            {
                return ResourceManager.GetString("CredentialFieldId_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialHMACHelp.
        /// </summary>
        internal static string CredentialHMACHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialHMACHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hashed Message Authentication Code (H.M.A.C.) for the personnel record. The H.M.A.C. is provided from an enterprise library maintained by PIVMart. An implementation guideline (Ref: SP 800-73-4 Interfaces for Personal Identity Verification Revision 4) is not available..
        /// </summary>
        internal static string CredentialHMACHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialHMACHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hashed Message Authentication Code (H.M.A.C.) for the personnel record. The H.M.A.C. is provided from an enterprise library maintained by PIVMart..
        /// </summary>
        internal static string CredentialHMACToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialHMACToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialIsExpHelp.
        /// </summary>
        internal static string CredentialIsExpHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialIsExpHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether the CHUID security object is expired. An extended help page is not available..
        /// </summary>
        internal static string CredentialIsExpHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialIsExpHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The CHUID is expired..
        /// </summary>
        internal static string CredentialIsExpToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialIsExpToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issue.
        /// </summary>
        internal static string CredentialIssue
        {
            get
            {
                return ResourceManager.GetString("CredentialIssue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialIssueCodeHelp.
        /// </summary>
        internal static string CredentialIssueCodeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialIssueCodeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Issue Code determines whether or not the FASC-N is linked to a card number before being passed to the controller; valid values are 1, 2, and 3. If the issue code is 1, the FASC-N is used to text search the DataServer for a matching card number; if one is found, the first card number returned is used to create the credential record; otherwise, the FASC-N is used to create a strongly linked credential. If the issue code is 2, the FASC-N is used to create a strongly linked credential. If the issue code is 3, the FASC-N and card number are combined to create a personal identity verification (PIV) card.. An extended help page is not available..
        /// </summary>
        internal static string CredentialIssueCodeHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialIssueCodeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines whether or not the FASC-N is linked to a card number before being passed to the controller..
        /// </summary>
        internal static string CredentialIssueCodeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialIssueCodeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialsLastEgressDateHelp.
        /// </summary>
        internal static string CredentialLastEgressDateHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialLastEgressDateHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and time of the last egress from the area or security object detail window. An extended help page is not available..
        /// </summary>
        internal static string CredentialLastEgressDateHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialLastEgressDateHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last time that the credential was used to get out of the area..
        /// </summary>
        internal static string CredentialLastEgressDateToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialLastEgressDateToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialLastModifiedByHelp.
        /// </summary>
        internal static string CredentialLastModifiedByIDHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialLastModifiedByIDHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of the workstation or the user ID used to log in before the record was modified. An extended help page is not available..
        /// </summary>
        internal static string CredentialLastModifiedByIDHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialLastModifiedByIDHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of the workstation or user ID associated with the most recent record edit.  For example, the login user ID of the operator who saved the last record edit..
        /// </summary>
        internal static string CredentialLastModifiedByIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialLastModifiedByIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialLastUsedHelp.
        /// </summary>
        internal static string CredentialLastValidUseDateHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialLastValidUseDateHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last time that the credential was successfully used to get in the area or get out of the area. An extended help page is not available..
        /// </summary>
        internal static string CredentialLastValidUseDateHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialLastValidUseDateHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last time that the credential was used to get in or out of the area..
        /// </summary>
        internal static string CredentialLastValidUseDateToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialLastValidUseDateToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialLostHelp.
        /// </summary>
        internal static string CredentialLostHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialLostHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether the credential record has been marked as lost. An extended help page is not available..
        /// </summary>
        internal static string CredentialLostHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialLostHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The credential has been marked as lost..
        /// </summary>
        internal static string CredentialLostToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialLostToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialNameHelp.
        /// </summary>
        internal static string CredentialNameHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialNameHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text string that identifies the credential.  Enter a unique letter and number for the credential name..
        /// </summary>
        internal static string CredentialNameHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialNameHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter a unique letter and number for the credential name..
        /// </summary>
        internal static string CredentialNameToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialNameToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialObjectIDHelp.
        /// </summary>
        internal static string CredentialObjectIDHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialObjectIDHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An automatically generated value the system uses to identify the credential..
        /// </summary>
        internal static string CredentialObjectIDHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialObjectIDHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An automatically generated value the system uses to identify the credential..
        /// </summary>
        internal static string CredentialObjectIDToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialObjectIDToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialOrganizationalCategoryHelp.
        /// </summary>
        internal static string CredentialOrganizationalCategoryHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialOrganizationalCategoryHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organizational Category that is used by the cache controller for the personnel record. If ImageTrust Plus is present, the organizational category is provided from an enterprise library maintained by PIVMart. An extended help page is not available..
        /// </summary>
        internal static string CredentialOrganizationalCategoryHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialOrganizationalCategoryHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organizational Category that is used by the cache controller for the personnel record. If ImageTrust Plus is present, the organizational category is provided from an enterprise library maintained by PIVMart..
        /// </summary>
        internal static string CredentialOrganizationalCategoryToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialOrganizationalCategoryToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialOrgnizationalIdentifierHelp.
        /// </summary>
        internal static string CredentialOrganizationalIdentifierHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialOrganizationalIdentifierHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organizational Identifier. that is set in HID EdgeReader for the personnel record. An extended help page is not available..
        /// </summary>
        internal static string CredentialOrganizationalIdentifierHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialOrganizationalIdentifierHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organizational Identifier that is set in HID EdgeReader for the personnel record..
        /// </summary>
        internal static string CredentialOrganizationalIdentifierToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialOrganizationalIdentifierToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialPersonnelIdHelp.
        /// </summary>
        internal static string CredentialPersonnelIdentifierHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialPersonnelIdentifierHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personnel Identifier that the cache controller uses for badge validation. An extended help page is not available..
        /// </summary>
        internal static string CredentialPersonnelIdentifierHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialPersonnelIdentifierHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personnel Identifier that the cache controller uses for badge validation..
        /// </summary>
        internal static string CredentialPersonnelIdentifierToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialPersonnelIdentifierToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Series.
        /// </summary>
        internal static string CredentialSeries
        {
            get
            {
                return ResourceManager.GetString("CredentialSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialStolenHelp.
        /// </summary>
        internal static string CredentialStolenHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialStolenHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether the credential record has been marked as stolen. An Extended Help page is not available..
        /// </summary>
        internal static string CredentialStolenHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialStolenHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The credential has been marked as stolen..
        /// </summary>
        internal static string CredentialStolenToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialStolenToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CredentialSystemCodeHelp.
        /// </summary>
        internal static string CredentialSystemCodeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("CredentialSystemCodeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Code that is used by the cache controller for the personnel record. If ImageTrust Plus is present, the system code is provided from an enterprise library maintained by PIVMart. An extended help page is not available..
        /// </summary>
        internal static string CredentialSystemCodeHelpText
        {
            get
            {
                return ResourceManager.GetString("CredentialSystemCodeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Code that is used by the cache controller for the personnel record. If ImageTrust Plus is present, the system code is provided from an enterprise library maintained by PIVMart..
        /// </summary>
        internal static string CredentialSystemCodeToolTipText
        {
            get
            {
                return ResourceManager.GetString("CredentialSystemCodeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Command.
        /// </summary>
        internal static string CurrentCommand
        {
            get
            {
                return ResourceManager.GetString("CurrentCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Download Task.
        /// </summary>
        internal static string CurrentDownloadTask
        {
            get
            {
                return ResourceManager.GetString("CurrentDownloadTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Personnel Records Status.
        /// </summary>
        internal static string CurrentPersonalRecordsStatus
        {
            get
            {
                return ResourceManager.GetString("CurrentPersonalRecordsStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Personnel Record.
        /// </summary>
        internal static string CurrentPersonnelRecord
        {
            get
            {
                return ResourceManager.GetString("CurrentPersonnelRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The custom login has been tampered with and will not load..
        /// </summary>
        internal static string CUSTOM_LOGIN_TAMPERED
        {
            get
            {
                return ResourceManager.GetString("CUSTOM_LOGIN_TAMPERED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door.
        /// </summary>
        internal static string CustomClearanceAccessType_Door
        {
            get
            {
                return ResourceManager.GetString("CustomClearanceAccessType_Door", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door Group.
        /// </summary>
        internal static string CustomClearanceAccessType_DoorGroup
        {
            get
            {
                return ResourceManager.GetString("CustomClearanceAccessType_DoorGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Elevator.
        /// </summary>
        internal static string CustomClearanceAccessType_Elevator
        {
            get
            {
                return ResourceManager.GetString("CustomClearanceAccessType_Elevator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Elevator Group.
        /// </summary>
        internal static string CustomClearanceAccessType_ElevatorGroup
        {
            get
            {
                return ResourceManager.GetString("CustomClearanceAccessType_ElevatorGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string CustomClearanceAccessType_Unknown
        {
            get
            {
                return ResourceManager.GetString("CustomClearanceAccessType_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cut.
        /// </summary>
        internal static string Cut
        {
            get
            {
                return ResourceManager.GetString("Cut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Backup in Progress.
        /// </summary>
        internal static string DatabaseBackup
        {
            get
            {
                return ResourceManager.GetString("DatabaseBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database RAM Size Status.
        /// </summary>
        internal static string DatabaseRAMSizeStatus
        {
            get
            {
                return ResourceManager.GetString("DatabaseRAMSizeStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Bits.
        /// </summary>
        internal static string DataBits
        {
            get
            {
                return ResourceManager.GetString("DataBits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Not Available.
        /// </summary>
        internal static string DataNotAvailableStatus
        {
            get
            {
                return ResourceManager.GetString("DataNotAvailableStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and Time.
        /// </summary>
        internal static string DateTime
        {
            get
            {
                return ResourceManager.GetString("DateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DC Failure Trouble.
        /// </summary>
        internal static string DcfailTroubleStatus
        {
            get
            {
                return ResourceManager.GetString("DcfailTroubleStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to De-Activate.
        /// </summary>
        internal static string DeactivateOutput
        {
            get
            {
                return ResourceManager.GetString("DeactivateOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Debounce.
        /// </summary>
        internal static string Debounce
        {
            get
            {
                return ResourceManager.GetString("Debounce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Policy.
        /// </summary>
        internal static string DefaultPolicy
        {
            get
            {
                return ResourceManager.GetString("DefaultPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delay Relock Time.
        /// </summary>
        internal static string DelayRelockTime
        {
            get
            {
                return ResourceManager.GetString("DelayRelockTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Credential .
        /// </summary>
        internal static string DeleteCredential
        {
            get
            {
                return ResourceManager.GetString("DeleteCredential", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Denied.
        /// </summary>
        internal static string Denied
        {
            get
            {
                return ResourceManager.GetString("Denied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string Description
        {
            get
            {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Type.
        /// </summary>
        internal static string DeviceType
        {
            get
            {
                return ResourceManager.GetString("DeviceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dial-up.
        /// </summary>
        internal static string Dialup
        {
            get
            {
                return ResourceManager.GetString("Dialup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dial-up Direction In.
        /// </summary>
        internal static string DialupDirectionValue_In
        {
            get
            {
                return ResourceManager.GetString("DialupDirectionValue_In", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dial-up Direction Out.
        /// </summary>
        internal static string DialupDirectionValue_Out
        {
            get
            {
                return ResourceManager.GetString("DialupDirectionValue_Out", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dial-up Direction Unknown.
        /// </summary>
        internal static string DialupDirectionValue_Unknown
        {
            get
            {
                return ResourceManager.GetString("DialupDirectionValue_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct Connect.
        /// </summary>
        internal static string DirectConnect
        {
            get
            {
                return ResourceManager.GetString("DirectConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct Connect Wiegand.
        /// </summary>
        internal static string DirectConnectWiegand
        {
            get
            {
                return ResourceManager.GetString("DirectConnectWiegand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        internal static string Disabled
        {
            get
            {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DISABLE ISC.
        /// </summary>
        internal static string DisableISC
        {
            get
            {
                return ResourceManager.GetString("DisableISC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Timeout.
        /// </summary>
        internal static string DisableTimeOut
        {
            get
            {
                return ResourceManager.GetString("DisableTimeOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disarmed.
        /// </summary>
        internal static string Disarmed
        {
            get
            {
                return ResourceManager.GetString("Disarmed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disarmed Enabled.
        /// </summary>
        internal static string DisarmedEnabled
        {
            get
            {
                return ResourceManager.GetString("DisarmedEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disarm Input.
        /// </summary>
        internal static string DisarmInput
        {
            get
            {
                return ResourceManager.GetString("DisarmInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disk Temperature.
        /// </summary>
        internal static string DiskTemperature
        {
            get
            {
                return ResourceManager.GetString("DiskTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Size.
        /// </summary>
        internal static string DisplaySize
        {
            get
            {
                return ResourceManager.GetString("DisplaySize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain.
        /// </summary>
        internal static string Domain
        {
            get
            {
                return ResourceManager.GetString("Domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dome PTZ.
        /// </summary>
        internal static string DomePTZ
        {
            get
            {
                return ResourceManager.GetString("DomePTZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door.
        /// </summary>
        internal static string Door
        {
            get
            {
                return ResourceManager.GetString("Door", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alternate Request to Exit (RTE) REX.
        /// </summary>
        internal static string DoorAccessMethod_AlternateRTE
        {
            get
            {
                return ResourceManager.GetString("DoorAccessMethod_AlternateRTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door Unlocked.
        /// </summary>
        internal static string DoorAccessMethod_DoorUnlocked
        {
            get
            {
                return ResourceManager.GetString("DoorAccessMethod_DoorUnlocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad.
        /// </summary>
        internal static string DoorAccessMethod_Keypad
        {
            get
            {
                return ResourceManager.GetString("DoorAccessMethod_Keypad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keypad then Reader.
        /// </summary>
        internal static string DoorAccessMethod_KeypadThenReader
        {
            get
            {
                return ResourceManager.GetString("DoorAccessMethod_KeypadThenReader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader.
        /// </summary>
        internal static string DoorAccessMethod_Reader
        {
            get
            {
                return ResourceManager.GetString("DoorAccessMethod_Reader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader or Keypad.
        /// </summary>
        internal static string DoorAccessMethod_ReaderOrKeypad
        {
            get
            {
                return ResourceManager.GetString("DoorAccessMethod_ReaderOrKeypad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reader then Keypad.
        /// </summary>
        internal static string DoorAccessMethod_ReaderThenKeypad
        {
            get
            {
                return ResourceManager.GetString("DoorAccessMethod_ReaderThenKeypad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request to Exit (RTE) REX.
        /// </summary>
        internal static string DoorAccessMethod_RequestToExit
        {
            get
            {
                return ResourceManager.GetString("DoorAccessMethod_RequestToExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string DoorAccessMethod_Unknown
        {
            get
            {
                return ResourceManager.GetString("DoorAccessMethod_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Admit.
        /// </summary>
        internal static string DoorAdmitStatus_Admit
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatus_Admit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Admit Duress.
        /// </summary>
        internal static string DoorAdmitStatus_AdmitDuress
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatus_AdmitDuress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Admit Visitor.
        /// </summary>
        internal static string DoorAdmitStatus_AdmitVisitor
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatus_AdmitVisitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duress.
        /// </summary>
        internal static string DoorAdmitStatus_Duress
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatus_Duress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject.
        /// </summary>
        internal static string DoorAdmitStatus_Reject
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatus_Reject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject Duress.
        /// </summary>
        internal static string DoorAdmitStatus_RejectDuress
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatus_RejectDuress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject No Escort.
        /// </summary>
        internal static string DoorAdmitStatus_RejectNoEscort
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatus_RejectNoEscort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject No PIN.
        /// </summary>
        internal static string DoorAdmitStatus_RejectNoPIN
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatus_RejectNoPIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject Not Time.
        /// </summary>
        internal static string DoorAdmitStatus_RejectNotTime
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatus_RejectNotTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject Unknown.
        /// </summary>
        internal static string DoorAdmitStatus_RejectUnknown
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatus_RejectUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject Unknown PIN.
        /// </summary>
        internal static string DoorAdmitStatus_RejectUnknownPIN
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatus_RejectUnknownPIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reject Visitor.
        /// </summary>
        internal static string DoorAdmitStatus_RejectVisitor
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatus_RejectVisitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request To Exit.
        /// </summary>
        internal static string DoorAdmitStatus_RequestToExit
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatus_RequestToExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string DoorAdmitStatus_Unknown
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatus_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoorAdmitStatusHelp.
        /// </summary>
        internal static string DoorAdmitStatusHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result of the most recent credential presentation at the reader. An extended help page is not available..
        /// </summary>
        internal static string DoorAdmitStatusHelpText
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The result of the last credential presentation at the reader..
        /// </summary>
        internal static string DoorAdmitStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("DoorAdmitStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forced.
        /// </summary>
        internal static string DoorAlarmStateStatus_Forced
        {
            get
            {
                return ResourceManager.GetString("DoorAlarmStateStatus_Forced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Held Open.
        /// </summary>
        internal static string DoorAlarmStateStatus_HeldOpen
        {
            get
            {
                return ResourceManager.GetString("DoorAlarmStateStatus_HeldOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        internal static string DoorAlarmStateStatus_Normal
        {
            get
            {
                return ResourceManager.GetString("DoorAlarmStateStatus_Normal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string DoorAlarmStateStatus_Unknown
        {
            get
            {
                return ResourceManager.GetString("DoorAlarmStateStatus_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoorAlarmStateStatusHelp.
        /// </summary>
        internal static string DoorAlarmStateStatusHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("DoorAlarmStateStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current alarm state of the door: Normal, Held Open, Forced, or Unknown. An extended help page is not available..
        /// </summary>
        internal static string DoorAlarmStateStatusHelpText
        {
            get
            {
                return ResourceManager.GetString("DoorAlarmStateStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current door alarm state..
        /// </summary>
        internal static string DoorAlarmStateStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("DoorAlarmStateStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoorAlternateShuntTimeHelp.
        /// </summary>
        internal static string DoorAlternateShuntTimeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("DoorAlternateShuntTimeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount of time, in seconds, that a door relay will be overridden by the monitor relay when access is granted at the reader. An extended help page is not available..
        /// </summary>
        internal static string DoorAlternateShuntTimeHelpText
        {
            get
            {
                return ResourceManager.GetString("DoorAlternateShuntTimeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount of time, in seconds, that a door relay will be overridden by the monitor relay when access is granted at the reader..
        /// </summary>
        internal static string DoorAlternateShuntTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("DoorAlternateShuntTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AreaControllerLocation.
        /// </summary>
        internal static string DoorBoardNameMaskTextBoxFormat
        {
            get
            {
                return ResourceManager.GetString("DoorBoardNameMaskTextBoxFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoorCloseDebounceTimeHelp.
        /// </summary>
        internal static string DoorCloseDebounceTimeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("DoorCloseDebounceTimeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount of time, in tenths of a second, that a door must remain open after it is locked. An extended help page is not available..
        /// </summary>
        internal static string DoorCloseDebounceTimeHelpText
        {
            get
            {
                return ResourceManager.GetString("DoorCloseDebounceTimeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount of time, in tenths of a second, that a door must remain open after it is locked: Value 0 to 255..
        /// </summary>
        internal static string DoorCloseDebounceTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("DoorCloseDebounceTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In Limit Reached.
        /// </summary>
        internal static string DoorConsecutiveRejectsStatus_InLimitReached
        {
            get
            {
                return ResourceManager.GetString("DoorConsecutiveRejectsStatus_InLimitReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Out Limit Reached.
        /// </summary>
        internal static string DoorConsecutiveRejectsStatus_OutLimitReached
        {
            get
            {
                return ResourceManager.GetString("DoorConsecutiveRejectsStatus_OutLimitReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Under Limit.
        /// </summary>
        internal static string DoorConsecutiveRejectsStatus_UnderLimit
        {
            get
            {
                return ResourceManager.GetString("DoorConsecutiveRejectsStatus_UnderLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string DoorConsecutiveRejectsStatus_Unknown
        {
            get
            {
                return ResourceManager.GetString("DoorConsecutiveRejectsStatus_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoorContinuouslyActiveHelp.
        /// </summary>
        internal static string DoorContinuouslyActiveHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("DoorContinuouslyActiveHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the door monitor relay to active when normal operations resume. An extended help page is not available..
        /// </summary>
        internal static string DoorContinuouslyActiveHelpText
        {
            get
            {
                return ResourceManager.GetString("DoorContinuouslyActiveHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the door monitor relay to active when normal operations resume: Selected => Monitor relay will be set to active..
        /// </summary>
        internal static string DoorContinuouslyActiveToolTipText
        {
            get
            {
                return ResourceManager.GetString("DoorContinuouslyActiveToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AreaControllerGroupLocation.
        /// </summary>
        internal static string DoorControllerNameMaskTextBoxFormat
        {
            get
            {
                return ResourceManager.GetString("DoorControllerNameMaskTextBoxFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoorDelayRelockTimeHelp.
        /// </summary>
        internal static string DoorDelayRelockTimeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("DoorDelayRelockTimeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount of time, in tenths of a second, that a door is forced open without generating any events. An extended help page is not available..
        /// </summary>
        internal static string DoorDelayRelockTimeHelpText
        {
            get
            {
                return ResourceManager.GetString("DoorDelayRelockTimeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount of time, in tenths of a second, that a door is forced open without generating any events: Value 0 to 255..
        /// </summary>
        internal static string DoorDelayRelockTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("DoorDelayRelockTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoorDescriptionHelp.
        /// </summary>
        internal static string DoorDescriptionHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("DoorDescriptionHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Additional information or purpose for the system object. An extended help page is not available..
        /// </summary>
        internal static string DoorDescriptionHelpText
        {
            get
            {
                return ResourceManager.GetString("DoorDescriptionHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Descriptive text that further identifies the object or item..
        /// </summary>
        internal static string DoorDescriptionToolTipText
        {
            get
            {
                return ResourceManager.GetString("DoorDescriptionToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door Group .
        /// </summary>
        internal static string DoorGroupID
        {
            get
            {
                return ResourceManager.GetString("DoorGroupID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door ID.
        /// </summary>
        internal static string DoorID
        {
            get
            {
                return ResourceManager.GetString("DoorID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoorPassThroughTimeHelp.
        /// </summary>
        internal static string DoorInDirectionalLinkTimeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("DoorInDirectionalLinkTimeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount of time, in tenths of a second, allowed for an inbound credential to request entry through a directional reader. An extended help page is not available..
        /// </summary>
        internal static string DoorInDirectionalLinkTimeHelpText
        {
            get
            {
                return ResourceManager.GetString("DoorInDirectionalLinkTimeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount of time, in tenths of a second, allowed for an inbound credential to request entry through a directional reader: Value 0 to 255.
        ///Default value: 0..
        /// </summary>
        internal static string DoorInDirectionalLinkTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("DoorInDirectionalLinkTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoorIsAlarmedHelp.
        /// </summary>
        internal static string DoorIsAlarmedHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("DoorIsAlarmedHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controls whether or not the door can be monitored for alarms. An extended help page is not available..
        /// </summary>
        internal static string DoorIsAlarmedHelpText
        {
            get
            {
                return ResourceManager.GetString("DoorIsAlarmedHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates that the door can be monitored for alarms: true = yes, false = no..
        /// </summary>
        internal static string DoorIsAlarmedToolTipText
        {
            get
            {
                return ResourceManager.GetString("DoorIsAlarmedToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoorLastModifiedHelp.
        /// </summary>
        internal static string DoorLastModifiedTimeHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("DoorLastModifiedTimeHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last time that the access controller was changed by a user. An extended help page is not available..
        /// </summary>
        internal static string DoorLastModifiedTimeHelpText
        {
            get
            {
                return ResourceManager.GetString("DoorLastModifiedTimeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last modification date and time of the security object..
        /// </summary>
        internal static string DoorLastModifiedTimeToolTipText
        {
            get
            {
                return ResourceManager.GetString("DoorLastModifiedTimeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door Lock.
        /// </summary>
        internal static string DoorLock
        {
            get
            {
                return ResourceManager.GetString("DoorLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door Lock 1.
        /// </summary>
        internal static string DoorLock1
        {
            get
            {
                return ResourceManager.GetString("DoorLock1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door Lock 2.
        /// </summary>
        internal static string DoorLock2
        {
            get
            {
                return ResourceManager.GetString("DoorLock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked.
        /// </summary>
        internal static string DoorLocked
        {
            get
            {
                return ResourceManager.GetString("DoorLocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door Lock ID.
        /// </summary>
        internal static string DoorLockID
        {
            get
            {
                return ResourceManager.GetString("DoorLockID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Door Lock Object Key.
        /// </summary>
        internal static string DoorLockObjectKey
        {
            get
            {
                return ResourceManager.GetString("DoorLockObjectKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open or Close this door.  If the door is open, select this command to close it; while it is closed, the shunt time expires..
        /// </summary>
        internal static string DoorMaintenanceModeToolTipText
        {
            get
            {
                return ResourceManager.GetString("DoorMaintenanceModeToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked.
        /// </summary>
        internal static string DoorModeStatus_Locked
        {
            get
            {
                return ResourceManager.GetString("DoorModeStatus_Locked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Access.
        /// </summary>
        internal static string DoorModeStatus_NoAccess
        {
            get
            {
                return ResourceManager.GetString("DoorModeStatus_NoAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string DoorModeStatus_Unknown
        {
            get
            {
                return ResourceManager.GetString("DoorModeStatus_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlocked.
        /// </summary>
        internal static string DoorModeStatus_Unlocked
        {
            get
            {
                return ResourceManager.GetString("DoorModeStatus_Unlocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoorModeStatusHelp.
        /// </summary>
        internal static string DoorModeStatusHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("DoorModeStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current operational state of the door: Locked, Unlocked, No Access, or Unknown. An extended help page is not available..
        /// </summary>
        internal static string DoorModeStatusHelpText
        {
            get
            {
                return ResourceManager.GetString("DoorModeStatusHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current operational state of the door..
        /// </summary>
        internal static string DoorModeStatusToolTipText
        {
            get
            {
                return ResourceManager.GetString("DoorModeStatusToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked.
        /// </summary>
        internal static string DoorMomentaryUnlockStatus_Locked
        {
            get
            {
                return ResourceManager.GetString("DoorMomentaryUnlockStatus_Locked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string DoorMomentaryUnlockStatus_Unknown
        {
            get
            {
                return ResourceManager.GetString("DoorMomentaryUnlockStatus_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlocked.
        /// </summary>
        internal static string DoorMomentaryUnlockStatus_Unlocked
        {
            get
            {
                return ResourceManager.GetString("DoorMomentaryUnlockStatus_Unlocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoorMomentaryUnlockStatusHelp.
        /// </summary>
        internal static string DoorMomentaryUnlockStatusHelpKeyword
        {
            get
            {
                return ResourceManager.GetString("DoorMomentaryUnlockStatusHelpKeyword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current state of the door: locked or unlocked. An extended help page is not available..
        /// </summary>
        internal static string DoorMomentaryUnlockStatusHelpText
        {
            get
            {
                return ResourceManager.GetString("DoorMomentaryUnlockStatusHelpText", resourceCulture);
            }
        }
    }
}
