using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Same Guid as IPersonnel, so COM resolves both interfaces to one identity.
    /// </summary>
    [Guid("536E4521-FB29-49DB-8E84-11BEA17031B9")]
	[ComVisible(true)]
    public interface IPersonnelBadgeData : IObject, IDataServiceObject
    {
        /// <summary>
        /// NOT IMPLEMENTED.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Globally unique Identifer.
        /// Implements <c>IObject.GUID</c>.
        /// </summary>
        Guid GUID { get; set; }

        /// <summary>
        /// Badge Crossfire is unique ID of Crossfier DB and badge machine name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets badge machine name.
        /// </summary>
        /// <value>The name.</value>
        string ComputerName { get; set; }

        /// <summary>
        /// Gets or sets the last name.  
        /// </summary>
        /// <value>The last name.</value>
        string LastName { get; set; }

        /// <summary>
        /// Gets or Sets the first name.  
        /// </summary>
        /// <value>The first name.</value>
        string FirstName { get; set; }

        /// <summary>
        /// Gets or Sets the middle name or end part of name.  
        /// </summary>
        /// <value>The middle name or end part of  name.</value>
        string MiddleName { get; set; }

        /// <summary>
        /// Associated Personnel Type.  
        /// </summary>
        /// <value>The personnel type ID.</value>
        string PersonnelType { get; set; }

        /// <summary>
        /// Gets or sets the association category.
        /// </summary>
        /// <value>The association category.</value>
        long AssociationCategory { get; set; }

        /// <summary>
        /// Gets or sets the organizational category.
        /// </summary>
        /// <value>The organizational category.</value>
        long OrganizationalCategory { get; set; }

        /// <summary>
        /// Gets or sets the organizational identifier.
        /// </summary>
        /// <value>The organizational identifier.</value>
        long OrganizationalIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the personnel identifier.
        /// </summary>
        /// <value>The personnel identifier.</value>
        long PersonnelIdentifier { get; set; }

        /// <summary>
        /// Implements PersonalText1
        /// </summary>
        string Text1 { get; set; }

        /// <summary>
        /// Implements PersonalText2
        /// </summary>
        string Text2 { get; set; }

        /// <summary>
        /// Implements PersonalText3
        /// </summary>
        string Text3 { get; set; }

        /// <summary>
        /// Implements PersonalText4
        /// </summary>
        string Text4 { get; set; }

        /// <summary>
        /// Implements PersonalText5
        /// </summary>
        string Text5 { get; set; }

        /// <summary>
        /// Implements PersonalText6
        /// </summary>
        string Text6 { get; set; }

        /// <summary>
        /// Implements PersonalText7
        /// </summary>
        string Text7 { get; set; }

        /// <summary>
        /// Implements PersonalText8
        /// </summary>
        string Text8 { get; set; }

        /// <summary>
        /// Implements PersonalText9
        /// </summary>
        string Text9 { get; set; }

        /// <summary>
        /// Implements PersonalText10
        /// </summary>
        string Text10 { get; set; }

        /// <summary>
        /// Implements PersonalText11
        /// </summary>
        string Text11 { get; set; }

        /// <summary>
        /// Implements PersonalText12
        /// </summary>(GUID)
        string Text12 { get; set; }

        /// <summary>
        /// Implements PersonalInt1 
        /// </summary>
        long Int1 { get; set; }

        /// <summary>
        /// Implements PersonalText13
        /// </summary>
        string Text13 { get; set; }

        /// <summary>
        /// Implements PersonalText14
        /// </summary>
        string Text14 { get; set; }

        /// <summary>
        /// Implements PersonalText15
        /// </summary>
        string Text15 { get; set; }

        /// <summary>
        /// Implements PersonalText16
        /// </summary>
        string Text16 { get; set; }

        /// <summary>
        /// Implements PersonalText17
        /// </summary>
        string Text17 { get; set; }

        /// <summary>
        /// Implements PersonalText18
        /// </summary>
        string Text18 { get; set; }

        /// <summary>
        /// Implements PersonalText19
        /// </summary>
        string Text19 { get; set; }

        /// <summary>
        /// Implements PersonalText20
        /// </summary>
        string Text20 { get; set; }

        /// <summary>
        /// Implements PersonalText21
        /// </summary>
        string Text21 { get; set; }

        /// <summary>
        /// Implements PersonalText22
        /// </summary>
        string Text22 { get; set; }

        /// <summary>
        /// Implements PersonalText23
        /// </summary>
        string Text23 { get; set; }

        /// <summary>
        /// Implements PersonalText24
        /// </summary>
        string Text24 { get; set; }

        /// <summary>
        /// Implements PersonalText25
        /// </summary>
        string Text25 { get; set; }

        /// <summary>
        /// Implements PersonalInt2
        /// </summary>
        long Int2 { get; set; }

        /// <summary>
        /// Implements PersonalInt3
        /// </summary>
        long Int3 { get; set; }

        /// <summary>
        /// Implements PersonalInt4
        /// </summary>
        long Int4 { get; set; }

        /// <summary>
        /// Implements PersonalInt5
        /// </summary>
        long Int5 { get; set; }

        /// <summary>
        /// Implements PersonalInt6
        /// </summary>
        long Int6 { get; set; }

        /// <summary>
        /// Implements PersonalInt7
        /// </summary>
        long Int7 { get; set; }

        /// <summary>
        /// Implements PersonalInt8
        /// </summary>
        long Int8 { get; set; }

        /// <summary>
        /// Implements PersonalInt9
        /// </summary>
        long Int9 { get; set; }

        /// <summary>
        /// Implements PersonalLogical1
        /// </summary>
        bool Logical1 { get; set; }

        /// <summary>
        /// Implements PersonalLogical2
        /// </summary>
        bool Logical2 { get; set; }

        /// <summary>
        /// Implements PersonalLogical3
        /// </summary>
        bool Logical3 { get; set; }

        /// <summary>
        /// Implements PersonalLogical4
        /// </summary>
        bool Logical4 { get; set; }

        /// <summary>
        /// Implements PersonalDate1
        /// </summary>
        DateTime Date1 { get; set; }

        /// <summary>
        /// Implements PersonalDate2
        /// </summary>
        DateTime Date2 { get; set; }

        /// <summary>
        /// Implements PersonalDate3
        /// </summary>
        DateTime Date3 { get; set; }

        /// <summary>
        /// Implements PersonalDate4
        /// </summary>
        DateTime Date4 { get; set; }

        /// <summary>
        /// Gets or sets the card number.
        /// Implements Credential.CardNumber
        /// </summary>
        /// <value>The card number.</value>
        decimal CardNumber { get; set; }

        /// <summary>
        /// Gets or sets the facility code.
        /// Implements Credential.F_CODE
        /// </summary>
        /// <value>The facility code.</value>
        long FacilityCode { get; set; }

        /// <summary>
        /// Gets or sets the issue code.
        /// Implements Credential.IssuCode
        /// </summary>
        /// <value>The issue code.</value>
        int IssueCode { get; set; }

        /// <summary>
        /// Gets or sets the activation date time.
        /// Implements Credential.ActDateTime
        /// </summary>
        /// <value>The activation date time.</value>
        DateTime ActivationDateTime { get; set; }

        /// <summary>
        /// Gets or sets the expiration date time.
        /// Implements Credential.ExpDateTime
        /// </summary>
        /// <value>The expiration date time.</value>
        DateTime ExpirationDateTime { get; set; }
        
        /// <summary>
        /// Gets or sets the agency code.
        /// </summary>
        /// <value>The agency code.</value>
        long AgencyCode { get; set; }

        /// <summary>
        /// Gets or sets the system code.
        /// </summary>
        /// <value>The system code.</value>
        long SystemCode { get; set; }

        /// <summary>
        /// Gets or sets the credential series.
        /// </summary>
        /// <value>The credential series.</value>
        long CredentialSeries { get; set; }

        /// <summary>
        /// Gets or sets the credential issue.
        /// </summary>
        /// <value>The credential issue.</value>
        long CredentialIssue { get; set; }

        /// <summary>
        /// Gets or sets the HMAC.
        /// </summary>
        /// <value>The HMAC.</value>
        long HMAC { get; set; }

        /// <summary>
        /// Gets or sets the card int1.
        /// </summary>
        /// <value>The card int1.</value>
        long CardInt1 { get; set; }

        /// <summary>
        /// Gets or sets the card int2.
        /// </summary>
        /// <value>The card int2.</value>
        long CardInt2 { get; set; }

        /// <summary>
        /// Gets or sets the card int3.
        /// </summary>
        /// <value>The card int3.</value>
        long CardInt3 { get; set; }

        /// <summary>
        /// Gets or sets the card int4.
        /// </summary>
        /// <value>The card int4.</value>
        long CardInt4 { get; set; }

        /// <summary>
        /// Gets or sets the mag track1.
        /// </summary>
        /// <value>The mag track1.</value>
        string MagTrack1 { get; set; }

        /// <summary>
        /// Gets or sets the mag track2.
        /// </summary>
        /// <value>The mag track2.</value>
        string MagTrack2 { get; set; }

        /// <summary>
        /// Gets or sets the mag track3.
        /// </summary>
        /// <value>The mag track3.</value>
        string MagTrack3 { get; set; }

        /// <summary>
        /// Gets or sets the HID design.
        /// </summary>
        /// <value>The HID design.</value>
        string BadgeDesignName { get; set; }

        /// <summary>
        /// Gets or sets the signature.
        /// </summary>
        /// <value>The signature.</value>
        string Signature { get; set; }

        /// <summary>
        /// Primary portrait saved on bade data.
        /// </summary>
        string Portrait { get; set; }

        /// <summary>
        /// Gets or sets the misc field.
        /// </summary>
        /// <value>The misc field.</value>
        string MiscField { get; set; }

        /// <summary>
        /// Gets or sets the fixed data.
        /// </summary>
        /// <value>The fixed data.</value>
        string FixedData { get; set; }

        /// <summary>
        /// Gets or sets the UDF data.
        /// </summary>
        /// <value>The UDF data.</value>
        string UDFData { get; set; }
    }
}
