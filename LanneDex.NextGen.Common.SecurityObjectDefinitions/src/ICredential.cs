namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    #region Using Directives
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Collections;
    using System.Linq;
    using System.Runtime.InteropServices;

    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Core;    
    using LanneDex.CrossFire.Common.DataServiceLayer;
    #endregion
    /// <summary>
    /// Interface for Credential
    /// </summary>
    [Guid("3F00888E-ED66-4159-AFC3-7CBDB2FE7ACC")]
    [ComVisible(true)]
    public interface ICredential : IObject, IDataServiceObject, IImportableEntity
    {
        #region IObject properties
        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets the GUID
        /// </summary>
        Guid GUID { get; set; }
        /// <summary>
        /// Gets or sets the LastModifiedByID
        /// </summary>
        int LastModifiedByID { get; set; }
        /// <summary>
        /// Gets or sets the LastModifiedTime
        /// </summary>
        System.DateTime LastModifiedTime { get; set; }
        /// <summary>
        /// Gets or sets a value indicating if the Credential is protected
        /// </summary>
        bool Protected { get; set; }
        /// <summary>
        /// Gets or sets a value indicating if the Credential is a template
        /// </summary>
        bool Template { get; set; }
        #endregion

        /// <summary>
        /// Gets or sets the AccessType
        /// </summary>
        PersonnelAccessTypes AccessType { get; set; }
        /// <summary>
        /// Gets or sets the ActivationDateTime
        /// </summary>
        System.DateTime ActivationDateTime { get; set; }
        /// <summary>
        /// Gets or sets the ExpirationDateTime
        /// </summary>
        System.DateTime ExpirationDateTime { get; set; }
        /// <summary>
        /// Gets or sets a value indicating if the card is Active or not
        /// </summary>
        bool Active { get; set; }
        /// <summary>
        /// Gets or sets the value indicating if the card is disabled
        /// </summary>
        bool Disabled { get; set; }
        /// <summary>
        /// Gets or sets a value indicating if the card is Lost
        /// </summary>
        bool Lost { get; set; }
        /// <summary>
        /// Gets or sets a value indicating if the card is Stolen
        /// </summary>
        bool Stolen { get; set; }
        /// <summary>
        /// Gets or sets the CardNumber
        /// </summary>
        decimal CardNumber { get; set; }
        /// <summary>
        /// Gets or sets the value of the Facility code
        /// </summary>
        long FacilityCode { get; set; }
        /// <summary>
        /// Gets or sets the value for IssueCode
        /// </summary>
        int IssueCode { get; set; }
        /// <summary>
        /// Gets or sets the value for PersonnelID
        /// </summary>
        int PersonnelID { get; set; }
        /// <summary>
        /// Gets the Personnel
        /// </summary>
        IPersonnel Personnel { get; }
        /// <summary>
        /// Gets or sets the AgencyCode
        /// </summary>
        long AgencyCode { get; set; }
        /// <summary>
        /// Gets or sets the SystemCode
        /// </summary>        
        long SystemCode { get; set; }
        /// <summary>
        /// Gets or sets the value of Credentail Series
        /// </summary>
        long CredentialSeries { get; set; }
        /// <summary>
        /// Gets or sets the value of Credentail Issue
        /// </summary>
        long CredentialIssue { get; set; }
        /// <summary>
        /// Gets or sets the value of HMAC
        /// </summary>
        long HMAC { get; set; }
        /// <summary>
        /// Gets or sets the value of CardInt1
        /// </summary>
        long CardInt1 { get; set; }
        /// <summary>
        /// Gets or sets the value of CardInt2
        /// </summary>
        long CardInt2 { get; set; }
        /// <summary>
        /// Gets or sets the value of CardInt3
        /// </summary>
        long CardInt3 { get; set; }
        /// <summary>
        /// Gets or sets the value of CardInt4
        /// </summary>
        long CardInt4 { get; set; }
        /// <summary>
        /// Gets or sets value of CHUID
        /// </summary>
        string CHUID { get; set; }
        /// <summary>
        /// Gets displayable CHUID value
        /// </summary>
        string DisplayableCHUID { get; }
        /// <summary>
        /// Gets dto check if the card is expired or not
        /// </summary>
        bool IsExp { get; }           
        /// <summary>
        /// Gets the parent for Credential
        /// </summary>
        IPersonnel Parent { get;}
        /// <summary>
        /// Gets or sets the CHUIDFormatID
        /// </summary>
        int CHUIDFormatID { get; set; }
        /// <summary>
        /// Gets or sets the CHUIDFormatKey, the object-key form of the CHUID format reference
        /// alongside CHUIDFormatID. This interface is exposed to COM under a fixed Guid, so COM
        /// clients bind to its members by position. Add new members only at the end and never
        /// reorder or remove existing ones, or compiled COM callers will call the wrong member.
        /// </summary>
        ObjectKey CHUIDFormatKey { get; set; }
        /// <summary>
        /// Gets or sets the BadgeLayoutKey
        /// </summary>
        ObjectKey BadgeLayoutKey { get; set; }
        /// <summary>
        /// Gets or sets the PartitionID
        /// </summary>
        int PartitionID { get; set; }
        /// <summary>
        /// Updates the CHUID from CHUID formatter
        /// </summary>
        /// <returns>Flag indicating CHUID updated or not</returns>
        bool UpdateCHUID();
        /// <summary>
        /// Updates the CHUID
        /// </summary>
        /// <param name="minChuidLength">MinChuidLength</param>
        /// <param name="formatSpecifier">The Format specifier</param>
        /// <returns>Flag indicating CHUID updated or not</returns>
        bool UpdateCHUID(int minChuidLength, string formatSpecifier);
        /// <summary>
        /// Gets or sets the Personnel Identifier, a 10 digit id for the card holder
        /// </summary>
        long PersonnelIdentifier { get; set; }
        /// <summary>
        /// Gets or sets the Association Category of the card holder
        /// </summary>
        long AssociationCategory { get; set; }
        /// <summary>
        /// Gets or sets the Organizational Category of the card holder
        /// </summary>
        long OrganizationalCategory { get; set; }
        /// <summary>
        /// Gets or sets the Organizational Identifier of the card holder
        /// </summary>
        long OrganizationalIdentifier { get; set; }
        /// <summary>
        /// Gets or sets the PIN For the card holder
        /// </summary>
        int PIN { get; set; }
        /// <summary>
        /// Gets or sets the DecodedPIN For the card holder
        /// </summary>
        int DecodedPIN { get; set; }
        /// <summary>
        /// Gets or sets the ImportedDecodedPIN For the card holder
        /// </summary>
        int ImportedDecodedPIN { get; set; }
        /// <summary>
        /// Gets or sets the BadgeLayoutId
        /// </summary>
        int BadgeLayoutId { get; set; }
        /// <summary>
        /// Gets or sets the BadgePrintDate
        /// </summary>
        DateTime BadgePrintDate { get; set; }
        /// <summary>
        /// Gets or sets the IsValidated
        /// </summary>
        bool IsValidated { get; set; }
        /// <summary>
        /// Gets a list of field names and values of a credential
        /// </summary>
        /// <param name="bDoValue">a flag indicating whether the parameter bDoValue</param>
        /// <param name="person">Personnel Object</param>
        /// <returns>a list of field names and values of a credential</returns>
        ArrayList listOfFieldNamesAndValues(bool bDoValue, IPersonnel person);
        /// <summary>
        /// Gets or sets the NoAuditing
        /// </summary>
        bool NoAuditing { get; set; }
        /// <summary>
        /// Gets the badgename
        /// </summary>
        string BadgeName { get; }
        /// <summary>
        /// Gets or sets the FingerprintDateTime
        /// </summary>
        System.DateTime FingerprintDateTime { get; set; }
        /// <summary>
        /// Gets or sets the SourceKey
        /// </summary>
        ObjectKey SourceKey { get; set; }         
        /// <summary>
        /// Gets or sets the PartitionKey
        /// </summary>        
        ObjectKey PartitionKey { get; set; }
        /// <summary>
        /// Gets value indicating description
        /// </summary>
        string Description { get; }
        /// <summary>
        /// Gets or sets the SmartCardDateTime
        /// </summary>
        System.DateTime SmartCardDateTime { get; set; }
        /// <summary>
        /// Gets or sets the DisableByInactivityDateTime
        /// </summary>
        System.DateTime DisabledByInactivityDateTime { get; set; }
        /// <summary>
        /// Gets or sets value indicating this presonnel is disabled by inactivity or not
        /// </summary>
        bool DisabledByInactivity { get; set; }
        /// <summary>
        /// Gets value indicating if this Personnel is InactivityExempt or not
        /// </summary>
        bool InactivityExempt { get; }
        /// <summary>
        /// Gets or sets value indicating if temporary credential
        /// </summary>
        bool Temporary { get; set; }
        /// <summary>
        /// Gets or sets the DisabledByID
        /// </summary>
        int DisabledByID { get; set; }       
        /// <summary>
        /// Gets or sets the Status of Temporary Credential
        /// </summary>
        TemporaryCredentialStatus Status { get; set; }
        /// <summary>
        /// Gets or sets value indicating date when the credential was activated
        /// </summary>
        DateTime IssueDate { get; set; }
        /// <summary>
        /// Gets value indicating wheather this credential is set to CheckIn or not
        /// </summary>
        bool IsCheckInReady { get; }
        #region LFCV Issues
        /// <summary>
        /// Gets or sets the SmartID
        /// </summary>
        string SmartID { get; set; }
        /// <summary>
        /// Gets or sets value indicating whether the Credential is enable for BLE or not
        /// </summary>
        bool BLEEnabled { get; set; }
        /// <summary>
        /// Gets or sets value indictaing to assign randon CardNumber
        /// </summary>
        bool AssignRandomCardNumber { get; set; }
        #endregion
        /// <summary>
        /// Gets or sets value of CardType
        /// </summary>
        CardTypeEnum CardType { get; set; }
        /// <summary>
        /// Gets or sets the value for HighAssuranceGUID
        /// </summary>
        byte[] HighAssuranceGUID { get; set; }
        /// <summary>
        /// Gets or sets the value of FASCN
        /// </summary>
        byte[] FASCN { get; set; }
        /// <summary>
        /// Gets or sets value of TPK
        /// </summary>
        byte[] TPK { get; set; }
        /// <summary>
        /// Gets or sets the hash of the CHUID
        /// </summary>
        byte[] ChuidHash { get; set; }
        /// <summary>
        /// Gets or sets the value for CakIssuer
        /// </summary>
        string CakIssuer { get; set; }
        /// <summary>
        /// Gets or sets the value for CakKey
        /// </summary>
        string CakKey { get; set; }
        /// <summary>
        /// Gets or sets the value for CakKeyType
        /// </summary>
        KeyTypeEnum CakKeyType { get; set; }
        /// <summary>
        /// Gets or sets the value for PakIssuer
        /// </summary>
        string PakIssuer { get; set; }
        /// <summary>
        /// Gets or sets the value for PakKey
        /// </summary>
        string PakKey { get; set; }
        /// <summary>
        /// Gets or sets the value for PakKeyYpe
        /// </summary>
        KeyTypeEnum PakKeyType { get; set; }
        /// <summary>
        /// Gets or sets the value for FingerprintImage
        /// </summary>
        byte[] FingerprintImage { get; set; }

        /// <summary>
        /// Gets or sets the Revoked flag
        /// </summary>
        bool Revoked { get; set; }

        /// <summary>
        /// Gets or sets the reason for Revokation
        /// </summary>
        RevokedReasonType RevokedReason { get; set; }

        /// <summary>
        /// Gets or sets the ID of the original card for this replacement card.
        /// </summary>
        int OriginalCardID { get; set; }

        /// <summary>
        /// Gets or sets the Pacs Id
        /// </summary>
        int PacsId { get; set; }
    }
}
