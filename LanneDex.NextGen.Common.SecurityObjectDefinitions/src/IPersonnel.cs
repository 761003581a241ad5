using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Personnel record exposed to COM; the Guid is also used by IPersonnelBadgeData, so the two
    /// interfaces share one COM identity.
    /// </summary>
    [Guid("C082AD11-3FA6-4305-AE79-0DE35BF650FA")]
	[ComVisible(true)]
    public interface IPersonnel : IObject, IDataServiceObject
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
        /// Implements <c>IObject.ID</c>,
        /// </summary>
        int TemplateID { get; set; }

        /// <summary>
        /// Gets or sets the last modified by ID.
        /// </summary>
        /// <value>The last modified by ID.</value>
        int LastModifiedByID { get; set; }

        /// <summary>
        /// The DateTime when this object was last modified.
        /// </summary>
        DateTime LastModifiedTime { get; set; }

        /// <summary>
        /// Gets or sets the name of the personnel.
        /// Implements <c>IObject.Name</c>.
        /// </summary>
        /// <value>The name.</value>
        string Name { get; set; }

        /// <summary>
        /// Implements <c>IObject.Protected</c>.
        /// </summary>
        bool Protected { get; set; }

        /// <summary>
        /// Gets or sets whether the container is a template.
        /// Implements <c>IObject.SetAsTemplate()</c>, and
        /// <c>IObject.Template</c> in CF.
        /// </summary>
        bool Template { get; set; }

        /// <summary>
        /// Gets or Sets the last name.  Implements IPersonnel.Name in CF.
        /// </summary>
        /// <value>The last name.</value>
        string LastName { get; set; }

        /// <summary>
        /// Gets or Sets the first name.  Implements IPersonnel.Text1 in CF.
        /// </summary>
        /// <value>The first name.</value>
        string FirstName { get; set; }

        /// <summary>
        /// Gets or Sets the middle name or end part of name.  Implements IPersonnel.Text2 in CF.
        /// </summary>
        /// <value>The middle name or end part of  name.</value>
        string MiddleName { get; set; }

        /// <summary>
        /// NOT IMPLEMENTED.
        /// </summary>
        string ProperName { get; }

        /// <summary>
        /// Gets or sets the personnel type ID.  Implements: IPersonnel.PersonnelType in CF.
        /// </summary>
        /// <value>The personnel type ID.</value>
        int PersonnelTypeID { get; set; }

        /// <summary>
        /// Gets or sets whether the personnel record is disabled.  Implements: IPersonnel.Disable in CF.
        /// </summary>
        /// <value><c>true</c> if disabled; otherwise, <c>false</c>.</value>
        bool Disabled { get; set; }

        /// <summary>
        /// Gets or sets the PIN.
        /// </summary>
        /// <value>The PIN.</value>
        int PIN { get; set; }

        /// <summary>
        /// Gets or sets the decoded PIN.
        /// </summary>
        /// <value>The decoded PIN.</value>
        int DecodedPIN { get; set; }

        /// <summary>
        ///  Imported value for decoded PIN, used when decoded PIN length is not equal to manual PIN length.
        /// </summary>
        int ImportedDecodedPIN { get; set; }

        /// <summary>
        /// Gets or sets whether alternate shunt should be applied.  Implements: IPersonnel.EditorAlternateShunt in CF.
        /// </summary>
        /// <value><c>true</c> if set for alternate shunt; otherwise, <c>false</c>.</value>
        bool AlternateShunt { get; set; }

        /// <summary>
        /// Gets or sets whether the a noiticed operator must acknowledge.  Implements: Clearance.Noticed in CF.
        /// </summary>
        /// <value><c>true</c> if the a noiticed operator must acknowledge; otherwise, <c>false</c>.</value>
        bool Noticed { get; set; }

        /// <summary>
        /// Gets or sets whether the personnel record is temporary.  Implements: IPersonnel.EditorTemporary in CF.
        /// </summary>
        /// <value><c>true</c> if the personnel record is temporary; otherwise, <c>false</c>.</value>
        bool Temporary { get; set; }

        /// <summary>
        /// Gets or sets the operator ID.
        /// </summary>
        /// <value>The operator.</value>
        int OperatorID { get; set; }

        /// <summary>
        /// Calling this method will preload the core personnels properties and cached clearances.  A person object
        /// can be returned from the cache by ObjectService.GetSecurityObjectById, but the core object properties will not be initialized unless the caller
        /// requests a property to be loaded from the database.  The purpose of this function is to load everthing that would be needed by a call to 
        /// method ValidateObject.
        /// </summary>
        void LoadContainer();

        /// <summary>
        /// Creates a new credential object
        /// </summary>
        /// <param name="accessType">The type of data the credential object will contain.</param>
        /// <returns>ICredential</returns>
        ICredential NewCredential(PersonnelAccessTypes accessType);

        /// <summary>
        /// Creates a new <c>IPersonnelClearancePair</c>.
        /// </summary>
        /// <param name="clearId">The associated clearance ID</param>
        /// <returns>The newly created <c>IPersonnelClearancePair</c>.</returns>
        IPersonnelClearancePair NewPersonnelClearance(int clearId);

        /// <summary>
        /// Creates a new timed personnel clearance.
        /// </summary>
        /// <param name="clearId">The ID of the clearance.</param>
        /// <param name="startDateTime">The clearance start date.</param>
        /// <param name="endDateTime">The clearance end date.</param>
        /// <returns>An <c>IPersonnelClearancePairTimed</c>.</returns>
        IPersonnelClearancePairTimed NewPersonnelClearanceTimed(int clearId, DateTime startDateTime, DateTime endDateTime);

        /// <summary>
        /// Creates a new timed personnel clearance for a specific access request.
        /// </summary>
        /// <param name="clearId">The ID of the clearance.</param>
        /// <param name="startDateTime">The clearance start date.</param>
        /// <param name="endDateTime">The clearance end date.</param>
        /// <param name="requestGuid">The access request GUID.</param>
        /// <returns>An <c>IPersonnelClearancePairTimed</c>.</returns>
        IPersonnelClearancePairTimed NewPersonnelClearanceTimed(int clearId, DateTime startDateTime, DateTime endDateTime, Guid requestGuid);

        /// <summary>
        /// Creates a new <c>IPersonnelDocumentPair</c>.
        /// </summary>
        /// <param name="documentID">The associated document ID</param>
        /// <returns>The newly created <c>IPersonnelDocumentPair</c>.</returns>
        IPersonnelDocumentPair NewPersonnelDocumentPair(int documentID);

        /// <summary>
        /// Builds a new IImages object and assigns it to Persosnnel Object
        /// </summary>
        /// <returns>A Reference to the new images</returns>
        IImages NewImage();

        /// <summary>
        /// Sets the primary portrait image.
        /// </summary>
        /// <param name="primaryPortrait">The primary portrait image.</param>
        void SetPrimaryPortraitImage(byte[] primaryPortrait);

        /// <summary>
        /// Gets or sets the type of the personnel.
        /// </summary>
        /// <value>The type of the personnel.</value>
        ObjectKey PersonnelType { get; set; }

        /// <summary>
        /// Gets or sets the entity that last modified this container.
        /// </summary>
        /// <value>The operator.</value>
        ObjectKey Operator { get; set; }

        /// <summary>
        /// Gets or sets the partition of this container.
        /// </summary>
        /// <value>The partition.</value>
        ObjectKey PartitionKey { get; set; }

        /// <summary>
        /// Gets/sets the Partition ID.
        /// </summary>
        int PartitionID { get; set;  }

        /// <summary>
        /// This is meant to indicates whether the values of this container are valid such that they could
        /// be saved to the database.  It would not indicate whether the values were valid to be presented
        /// to the UI.  For the latter, the UI itself should do the object validation.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is validated; otherwise, <c>false</c>.
        /// </value>
        bool IsValidated { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText1
        /// </summary>
        string Text1 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText2
        /// </summary>
        string Text2 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText3
        /// </summary>
        string Text3 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText4
        /// </summary>
        string Text4 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText5
        /// </summary>
        string Text5 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText6
        /// </summary>
        string Text6 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText7
        /// </summary>
        string Text7 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText8
        /// </summary>
        string Text8 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText9
        /// </summary>
        string Text9 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText10
        /// </summary>
        string Text10 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText11
        /// </summary>
        string Text11 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText12
        /// </summary>
        string Text12 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText13
        /// </summary>
        string Text13 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText14
        /// </summary>
        string Text14 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText15
        /// </summary>
        string Text15 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText16
        /// </summary>
        string Text16 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText17
        /// </summary>
        string Text17 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText18
        /// </summary>
        string Text18 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText19
        /// </summary>
        string Text19 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText20
        /// </summary>
        string Text20 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText21
        /// </summary>
        string Text21 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText22
        /// </summary>
        string Text22 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText23
        /// </summary>
        string Text23 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText24
        /// </summary>
        string Text24 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalText25
        /// </summary>
        string Text25 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalInt1
        /// </summary>
        Int64 Int1 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalInt2
        /// </summary>
        Int64 Int2 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalInt3
        /// </summary>
        Int64 Int3 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalInt4
        /// </summary>
        Int64 Int4 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalInt5
        /// </summary>
        Int64 Int5 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalInt6
        /// </summary>
        Int64 Int6 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalInt7
        /// </summary>
        Int64 Int7 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalInt8
        /// </summary>
        Int64 Int8 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalInt9
        /// </summary>
        Int64 Int9 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalLogical1
        /// </summary>
        bool Logical1 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalLogical2
        /// </summary>
        bool Logical2 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalLogical3
        /// </summary>
        bool Logical3 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalLogical4
        /// </summary>
        bool Logical4 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalDate1
        /// </summary>
        DateTime Date1 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalDate2
        /// </summary>
        DateTime Date2 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalDate3
        /// </summary>
        DateTime Date3 { get; set; }

        /// <summary>
        /// Implements IPersonnel.PersonalDate4
        /// </summary>
        DateTime Date4 { get; set; }

        /// <summary>
        /// Checks to see if the operatorId / object is valid.
        /// Implements IPersonnel::ValidateOperator in CF.
        /// </summary>
        bool ValidateOperator(int operatorId, int objectID);

        /// <summary>
        /// Validates the images.
        /// </summary>
        bool ValidateImages();

        /// <summary>
        /// Validates the that value to check is not already exist in database.
        /// </summary>
        /// <param name="valueToCheck">Value which need to cross check in database.</param>
        /// <param name="objectId">ID of containter which we need for comparison of Value</param>
        /// <param name="partitionID">Partition ID</param>
        bool ValidateInt6UniqueValue(string valueToCheck, int objectId, int partitionID);

        /// <summary>
        /// Validates the that value to check is not already exist in database.
        /// </summary>
        /// <param name="valueToCheck">Value which need to cross check in database.</param>
        /// <param name="objectId">ID of containter which we need for comparison of Value</param>
        /// <param name="partitionID">Partition ID</param>
        bool ValidateText12UniqueValue(string valueToCheck, int objectId, int partitionID);

        /// <summary>
        /// Validates the that value to check is not already exist in database.
        /// </summary>
        /// <param name="valueToCheck">Value which need to cross check in database.</param>
        /// <param name="objectId">ID of containter which we need for comparison of Value</param>
        /// <param name="partitionID">Partition ID</param>
        bool ValidateText13UniqueValue(string valueToCheck, int objectId, int partitionID);

        /// <summary>
        /// This method concatenates last name and ful name to create big string with space as delimater.
        /// </summary>
        string ConcatenateName();

        /// <summary>
        /// If not image bytearray then returns image object(bytearray) by image type else returns null.
        /// </summary>
        byte[] PrimaryPortrait { get; set; }

        /// <summary>
        /// Read-only full-size and thumbnail forms of the primary portrait; set images through
        /// PrimaryPortrait or SetPrimaryPortraitImage.
        /// </summary>
        byte[] PrimaryPortraitFullImage { get; }

        byte[] PrimaryPortraitThumbnailImage { get; }

        /// <summary>
        /// If not image than returns image bytes by image type else returns null.
        /// </summary>
        string GetPrimaryImageName(ImageType imType);

        /// <summary>
        /// This method is used to generate ENQ file name in a predefined format
        /// </summary>
        string GenerateENQName();

        /// <summary>
        /// Gets the name of the last modified by operator.
        /// </summary>
        string GetLastModifiedByOperatorName();

        /// <summary>
        /// Gets or sets the is date_1 null.
        /// </summary>
        /// <value>
        /// The is date_1 null.
        /// </value>
        bool IsDate1Null { get; }

        /// <summary>
        /// Gets or sets the is date_2 null.
        /// </summary>
        /// <value>
        /// The is date_2 null.
        /// </value>
        bool IsDate2Null { get; }

        /// <summary>
        /// Area is referenced both by ID and by ObjectKey, with AreaAccessTime recording the time
        /// it was entered.
        /// </summary>
        int AreaID { get; set; }
        ObjectKey AreaKey { get; set; }

        DateTime AreaAccessTime { get; set; }

        /// <summary>
        /// indicates if a cardholder is exempt from anti-passback rules.
        /// </summary>
        bool APBExempt { get; set; }

        /// <summary>
        /// Gets or sets whether this cardholder record is Anti-passback event (i.e., trigger
        /// need to execute if event name is not empty).
        /// </summary>
        /// <value>Is the personnel record used as an APB event></value>
        bool APBEvent { get; set; }

        /// <summary>
        /// Loads the container with the images.
        /// </summary>
        void LoadContainerImages();

        /// <summary>
        /// Loads the container images from owner.
        /// </summary>
        void LoadContainerImagesFromOwner();

        /// <summary>
        /// Gets or sets whether the personnel is authorized to modify keypad commands and execute them the kdb "action" command.
        /// </summary>
        /// <value><c>true</c> if the perosnnel can modify keypad commands and perform them; otherwise, <c>false</c>.</value>
        bool KeypadCommandAdmin { get; set; }

        /// <summary>
        /// Gets or sets whether the personnel is authorized to change the secustiy mode and status of an intrusion zone.
        /// </summary>
        /// <value><c>true</c> if the personnel can change the security mode and status of an intrusion zone; otherwise, <c>false</c>.</value>
        bool IntrusionZoneAdmin { get; set; }

        /// <summary>
        /// Escort, supervision and clearance-filter behaviour chosen per person through enums.
        /// </summary>
        EscortOptionType EscortOption { get; set; }
        PersonnelSupervisionType SupervisorOption { get; set; }
        ClearanceFilterTypes ClearanceFilter { get; set; }

        /// <summary>
        /// The PRIMARY KEY ID of the App Server configuration that generated
        /// this set of Enterprise Data Objects.  This value will be -1 when
        /// the cache is configured for "Standalone", and and Enterprise Data
        /// is unavailable.
        /// </summary>
        int AppServerID { get; }

        /// <summary>
        /// Per-record counter kept with LastModAppServerID, which records which app server made the
        /// last change.
        /// </summary>
        int TransactionCount { get; set; }

        int LastModAppServerID { get; set; }

        /// <summary>
        /// Builds an action item from event, door, elevator and schedule IDs; see
        /// IPersonnelActionItem for the matching fields.
        /// </summary>
        IPersonnelActionItem NewPersonnelTrigger(int eventId, int doorId, int elevatorId, int scheduleId, string messageType);

        bool InactivityExempt { get; set; }
        bool CanPerformGuardTour { get; set; }

        string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets if the personnel may host a visitor (i.e. a host).
        /// </summary>
        /// <value><c>true</c> if the personnel may host a visitor; otherwise, <c>false</c>.</value>
        bool CanHost { get; set; }

        /// <summary>
        /// Counts of credentials reported lost or stolen, held as integers on the person.
        /// </summary>
        int LostCredentials { get; set; }
        int StolenCredentials { get; set; }

        /// <summary>
        /// The checked-in visit is held both as an ID and as CheckedInVisitKey.
        /// </summary>
        int CheckedInVisitID { get; set; }
        
        DateTime LastVisitTime { get; set; }

        /// <summary>
        /// The carpool area is referenced both by ID and by CarpoolAreaKey.
        /// </summary>
        int CarpoolAreaID { get; set; }

        ObjectKey CarpoolAreaKey { get; set; }
        ObjectKey CheckedInVisitKey { get; set; }

        /// <summary>
        /// String link from this person to a Windows account.
        /// </summary>
        string WindowsPrincipal { get; set; }

        /// <summary>
        /// This method validates a specified valid from, valid to and grant access against personnels signatures
        /// </summary>
        /// <returns><c>true</c> if signature is valid; otherwise, <c>false</c></returns>
        bool IsSignatureValid();

        /// <summary>
        /// Indicates if a cardholder is exempt from ADA/PIN rules.
        /// </summary>
        bool ADAPINExempt { get; set; }

        /// <summary>
        /// Indicates if the personnel can approve requests.
        /// </summary>
        bool CanApproveRequests { get; set; }

        /// <summary>
        /// indicates if the personnel can submit requests.
        /// </summary>
        bool CanSubmitRequests { get; set; }

        /// <summary>
        /// Indicates a Personnel's eligibility to receive Bluetooth credentials.
        /// </summary>
        bool EnableForBLE { get; set; }

        /// <summary>
        /// Instructs AnyWhereData App Server to generate an mobile alert data package.
        /// </summary>
        bool EnableMobileAlert { get; set; }

        /// <summary>
        /// Instructs AnyWhereData App Server to generate an mobile credential data package.
        /// </summary>
        bool EnableMobileKey { get; set; }

        /// <summary>
        ///  Represents Personnels's Anywhere Cloud Registration initiation Time.
        /// </summary>
        DateTime CloudRegistrationInitiated { get; set; }

        /// <summary>
        ///  Represents Personnels's Anywhere Cloud Registration Completion Time.
        /// </summary>
        DateTime CloudRegistrationCompleted { get; set; }

        /// <summary>
        /// Instructs AnyWhere Cloud Server to generate Personnel credential priom to sync.
        /// </summary>
        bool RegisterWithCloud { get; set; }

        /// <summary>
        /// Existed on the XA Watch List
        /// </summary>
        bool OnWatchList { get; set; }
    }
}
