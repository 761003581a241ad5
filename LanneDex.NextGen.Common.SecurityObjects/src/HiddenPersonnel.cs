/*
 * Models a personnel record, mapped to the Personnel table, whose only child data handled here is
 * its credentials. Credentials reach Container in two ways: LoadContainer queries them by this
 * record's ObjectID, usually through Initialize, and NewTemporaryCredential builds one in memory.
 * Before a save, Validate runs ValidateCredentials, which copies Name onto the credentials being
 * kept and numbers deletions ahead of additions through ProcessingOrder. AppServerID caches the
 * application server found for PartitionID. Many other IPersonnel members throw
 * InvalidOperationException or return fixed or derived keys instead of stored relations, while the
 * column properties read and write the store through the object's indexer.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
	using System;
	using System.Data;
	using System.Runtime.InteropServices;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.NextGen.Common.SecurityObjectDefinitions;
	using LanneDex.CrossFire.Server.DataServiceLayer;
	using LanneDex.CrossFire.Common.Shared;
	using System.Runtime.Serialization;
	using System.Diagnostics;
	using System.Linq;
	using LanneDex.CrossFire.Common.Core;
	using System.Security;
	using LanneDex.CrossFire.Common.Objects;
	using LanneDex.CrossFire.Common.Actions;
	using LanneDex.CrossFire.Common.ClientInterfaceLayer;
	using TORLEVO.Enterprise.Common.Services;
	using LanneDex.CrossFire.Common.ObjectDefinitions;
	using CCUREIDBadgeData;
	using System.ComponentModel;

    /// <summary>
    /// The ChildCollection attribute names Credential as the child type, joined from this record's
    /// ObjectID to the credential's PersonnelID, which is the same pairing LoadContainer uses in
    /// its query. PersistentClass sets CheckLastModifyOnSave on the mapping. ClassDescription reads
    /// its text from a resource on this type.
    /// </summary>
    [CLSCompliant(false), Guid("8409BB92-A1EC-4D44-B0AB-71FBBE26879D")]
    [PersistentClass("Personnel", false, CheckLastModifyOnSave = true)]
    [ClassDescription (typeof(HiddenPersonnel), "PersonnelDescription")]
    [UserSelectable(UserSelectableParams.Group)]
    [DataContract( Namespace="LanneDex.NextGen.Common.SecurityObjects")]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Credential", "ObjectID", "PersonnelID", 22, ChildOrder = 2)]
    public class HiddenPersonnel : DataServiceObject, IPersonnel
	{
		/// <summary>
		/// Fixed object ID reserved for the hidden personnel record.
		/// </summary>
		public static readonly int HIDDEN_PERSONNEL_ID = 1000;
		/// <summary>
		/// Set only by LoadContainer, and only after every queried credential has been added.
		/// Nothing in this class sets it back to false, so once it is true a later LoadContainer
		/// call does nothing for the life of the instance.
		/// </summary>
		bool _containerLoaded;
		/// <summary>
		/// Backing field for IsValidated. It has no persistent column, so its value exists only on
		/// this instance and is not saved with the record.
		/// </summary>
		bool _isValidated;
		/// <summary>
		/// Cache for AppServerID. It starts at 0, and any value of zero or less sends the getter
		/// back to the application server lookup.
		/// </summary>
		int _appServerID;

		/// <summary>
		/// Construction does not fill Container. Credentials arrive later, either when Initialize
		/// is called with true or when LoadContainer is called directly.
		/// </summary>
		public HiddenPersonnel()
		{
			_containerLoaded = false;
		}

		/// <summary>
		/// Fills Container with this record's credentials from the store, at most once per
		/// instance. An unsaved record (ObjectID 0) has no stored credentials, so it returns
		/// without setting the loaded flag and a later call after saving still loads.
		/// </summary>
		public void LoadContainer()
		{
			if (ObjectID == 0)
				return;

			// The flag prevents a second load from adding the same credentials to Container twice.
			if (!_containerLoaded)
			{
				// The "?" placeholder is filled by position from the parameters array, so the
				// one-element array matches the one placeholder in the condition.
				string sqlConditional = "PersonnelID = ?";
				object[] parameters = new object[1];
				// The ObjectID is passed as a parameter value and is not written into the
				// condition text.
				parameters[0] = this.ObjectID;

				// The query is parameterised on this record's ObjectID. The collection is disposed
				// once its items have been copied into Container.
				using (IDataServiceCollection Credentials = (ClientServerConnection.Instance.FindCollection(typeof(Credential), sqlConditional, parameters)) as IDataServiceCollection)
				{
					// The foreach casts each item to Credential. The query asks for the Credential
					// type, so the items it returns are expected to be credentials.
					foreach (Credential element in Credentials)
					{
						// Items are appended and nothing is cleared first. Anything already in
						// Container stays there, such as a temporary credential made before the
						// load.
						Container.Add(element);
					}
				}
				// The flag is set only after the whole load has finished. If an exception is
				// thrown partway through, the flag stays false and a later call loads again.
				_containerLoaded = true;
			}
		}

		/// <summary>
		/// This record only supports temporary credentials made by NewTemporaryCredential; any
		/// other kind of credential is refused.
		/// </summary>
		public ICredential NewCredential(PersonnelAccessTypes pat)
		{
			throw new InvalidOperationException("This method is not supported for Hidden Personnel");
		}

		/// <summary>
		/// Builds a temporary credential owned by this record and adds it to Container. It is not
		/// saved here, so it is persisted only when this record is saved.
		/// </summary>
		public ICredential NewTemporaryCredential()
		{
			// The credential is created through the shared client-server connection and cast to
			// the concrete Credential type, so the fields set below are available.
			Credential newCredential = (Credential)ClientServerConnection.Instance.CreateObject(typeof(Credential));

			// The activation time is taken with milliseconds dropped, and the default expiration
			// is then worked out from it and this record. That order matters, because the
			// expiration is calculated from the activation time set on the line before.
			DateTime activationDateTime = Personnel.NowNoMilliseconds(false);

			newCredential.ActivationDateTime = activationDateTime;
			newCredential.CalculateDefaultExpirationDateTime(this);

            // Card access is the only access type that this record creates, because NewCredential,
            // which takes an access type, throws.
            newCredential.AccessType = PersonnelAccessTypes.CardAccess;
			// Every card and CHUID field is set to an explicit 0 (format ID 1) instead of being
			// left unset, so the new credential carries no identifying card data.
			newCredential.CHUIDFormatID = 1;
			newCredential.FacilityCode = 0;
			newCredential.AgencyCode = 0;
			newCredential.SystemCode = 0;
			newCredential.CardInt1 = 0;
			newCredential.CardInt2 = 0;
			newCredential.CardInt3 = 0;
			newCredential.CardInt4 = 0;
			newCredential.OrganizationalIdentifier = 0;
			newCredential.OrganizationalCategory = 0;
			newCredential.PersonnelIdentifier = 0;
			newCredential.AssociationCategory = 0;

			// The credential takes this record's partition, so it stays in the same partition as
			// its owner.
			newCredential.PartitionID = this.PartitionID;
			// The card number and PIN are also zeroed, like the card fields above, so no stored
			// number links the credential to a physical card.
			newCredential.CardNumber = 0;
			newCredential.PIN = 0;
			// The temporary credential is created already in the Used status.
			newCredential.Status = TemporaryCredentialStatus.Used;
			
			// Adding the credential to Container is what lets ValidateCredentials see it. If its
			// state is New at validation, it is counted and numbered after every credential marked
			// for deletion.
			Container.Add(newCredential);
			// The returned object is the same instance that sits in Container, so any change the
			// caller makes to it is carried into validation and the save.
			return newCredential;
		}

		/// <summary>
		/// IsValidated carries no PersistentProperty attribute, so it is an in-memory flag.
		/// NoAuditDetail leaves it out of audit detail.
		/// </summary>
		[NoAuditDetail]
		public virtual bool IsValidated
		{
			get { 
				return _isValidated; 
			}
			set { 
				_isValidated = value; 
			}
		}

		/// <summary>
		/// The aggregate collection is loaded only when the caller asks for it; otherwise Container
		/// stays empty until LoadContainer is called.
		/// </summary>
		protected override void Initialize(bool loadAggregateCollection)
		{
			// When loadAggregateCollection is false, Container stays as it is. The caller must
			// then call LoadContainer before it reads credentials from it.
			if (loadAggregateCollection)
				LoadContainer();
		}

		/// <summary>
		/// Validating this record means validating its credentials, which fixes their names and
		/// processing order before the save.
		/// </summary>
		protected override void Validate(IDataServiceObject currentOperator)
		{
			// The trace switch is the one defined on the Personnel class, so a single switch
			// setting turns on verbose tracing for both classes.
			if (SecurityObjects.Personnel._traceSwitch.TraceVerbose)
				System.Diagnostics.Trace.WriteLine("Validate HiddenPersonnel");

            // The only work done by this override is the credential pass, so any rule about the
            // personnel fields themselves is not checked here.
            ValidateCredentials();
        }

        /// <summary>
        /// Validate credential data
        /// </summary>
        public void ValidateCredentials()
        {
            // Two passes over the credentials. The first numbers the deletions and counts every
            // change (new or deleted). The second stamps that total on each changed credential and
            // numbers the new ones after the deletions. Example: two deletions and one new
            // credential give ProcessingOrder 1 and 2 to the deletions and 3 to the new one, and
            // all three carry NumberOfChangesThisTransaction = 3.
            int nextProcessingOrder = 0;
            // The total is only known once the first pass is over, which is why the stamping is
            // left to the second loop rather than done inline.
            int NumberOfChangesThisTransaction = 0;

            // Items in Container that are not Credential objects become null through the as cast
            // and are skipped in both passes.
            foreach (object element in Container)
            {
                Credential credential = element as Credential;

                if (credential != null)
                {
                    // A credential that is both new and marked for deletion is counted once here.
                    // In the second pass it is handled as a deletion.
                    if (credential.State == ObjectState.New || credential.MarkForDeletion)
                    {
                        NumberOfChangesThisTransaction++;
                    }
                    // Deletions always get the lowest ProcessingOrder values, because they are all
                    // numbered in the first pass before any new credential is numbered.
                    if (credential.MarkForDeletion)
                    {
                        nextProcessingOrder++;
                        // Numbering starts at 1 because the counter is raised before it is
                        // assigned. With three deletions the orders are 1, 2 and 3, in Container
                        // order.
                        credential.ProcessingOrder = nextProcessingOrder;
                        // The order is also written into the key's Tag, but only when the Tag
                        // already carries that entry. Copies of the credential that are identified
                        // by the key then agree with the object.
                        if (credential.ObjectKey != null && credential.ObjectKey.Tag != null && credential.ObjectKey.Tag.ContainsKey("ProcessingOrder"))
                            credential.ObjectKey.Tag["ProcessingOrder"] = nextProcessingOrder;
                    }
                    else
                    {
                        // Every credential that is not being deleted takes this record's Name, so
                        // a rename here reaches all of its kept credentials on the next
                        // validation.
                        credential.Name = this.Name;
                    }
                }
            }

            // If nothing is new or deleted, the second pass is skipped and existing credentials
            // keep their stored counts and orders.
            if (NumberOfChangesThisTransaction != 0)
            {
                // The second pass walks Container in the same order as the first, so new
                // credentials are numbered in the order they sit in Container.
                foreach (object element in Container)
                {
                    Credential credential = element as Credential;

                    if (credential != null)
                    {
                        // Deleted credentials get only the total here, because their
                        // ProcessingOrder was already fixed in the first pass.
                        if (credential.MarkForDeletion)
                        {
                            credential.NumberOfChangesThisTransaction = NumberOfChangesThisTransaction;
                            // As with ProcessingOrder, the key Tag is updated only when it already
                            // holds an entry of this name.
                            if (credential.ObjectKey != null && credential.ObjectKey.Tag != null && credential.ObjectKey.Tag.ContainsKey("NumberOfChangesThisTransaction"))
                                credential.ObjectKey.Tag["NumberOfChangesThisTransaction"] = NumberOfChangesThisTransaction;
                        }
                        else if (credential.State == ObjectState.New )
                        {
                            // New credentials get both the total and an order. Unlike deletions,
                            // no key Tag entry is written for them.
                            credential.NumberOfChangesThisTransaction = NumberOfChangesThisTransaction;
                            nextProcessingOrder++;
                            // Credentials that are neither new nor marked for deletion are left
                            // untouched by this pass and keep whatever counts and orders they
                            // already hold.
                            credential.ProcessingOrder = nextProcessingOrder;
                        }
                    }
                }
            }
        }

		
		/// <summary>
		/// The responsible application server is looked up once and cached. A value of zero or less
		/// means no lookup has succeeded yet, so the lookup is retried on each read until a server
		/// is found.
		/// </summary>
		public int AppServerID
		{
			get
			{
				if (_appServerID <= 0)
				{
					// The lookup is keyed on PartitionID. Once a positive ID is cached it is not
					// looked up again, even if PartitionID changes later on this instance.
					CoreApplicationServer appSvr = ApplicationServerClient.Instance.FindResponsibleApplicationServer(this.PartitionID);

					// If no server is responsible for the partition, the cache is left alone and
					// the getter returns its current value, 0 before any lookup has succeeded.
					if (appSvr != null)
					{
						// The server's ObjectID is cached, not the server object, so later reads
						// return the ID without calling the application server client again.
						this._appServerID = appSvr.ObjectID;
					}
				}
				return _appServerID;
    		}
    	}

        /// <summary>
        /// ToString gives Name, which is an empty string when the Name column is null, so this
        /// never returns null.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        #region Unsupported Methods and Properties
        /// <summary>
        /// Reads return a neutral value so generic personnel code can read it, while writes throw
        /// because the field does not apply here.
        /// </summary>
        public int DecodedPIN
        {
            get
            {
                return 0;
            }
            set
            {
                throw new InvalidOperationException("DecodedPIN is not supported for Hidden Personnel");
            }
        }

        /// <summary>
        /// Follows the same rule as DecodedPIN: reads return 0 and writes throw.
        /// </summary>
        public int ImportedDecodedPIN
        {
            get
            {
                return 0;
            }
            set
            {
                throw new InvalidOperationException("ImportedDecodedPIN is not supported for Hidden Personnel");
            }
        }

        /// <summary>
        /// Clearance pairs cannot be created for this record. Every overload of the clearance
        /// methods below throws the same exception type.
        /// </summary>
        public IPersonnelClearancePair NewPersonnelClearance(int clearId)
        {
            throw new InvalidOperationException("NewPersonnelClearance is not supported for Hidden Personnel");
        }

        /// <summary>
        /// The timed form throws before it looks at the dates, so an invalid range is never
        /// reported here.
        /// </summary>
        public IPersonnelClearancePairTimed NewPersonnelClearanceTimed(int clearId, DateTime startDateTime, DateTime endDateTime)
        {
            throw new InvalidOperationException("NewPersonnelClearanceTimed is not supported for Hidden Personnel");
        }

        /// <summary>
        /// This overload throws the same message as the one without a request GUID.
        /// </summary>
        public IPersonnelClearancePairTimed NewPersonnelClearanceTimed(int clearId, DateTime startDateTime, DateTime endDateTime, Guid requestGuid)
        {
            throw new InvalidOperationException("NewPersonnelClearanceTimed is not supported for Hidden Personnel");
        }

        /// <summary>
        /// Document pairs cannot be added, and the ID is not checked before the throw.
        /// </summary>
        public IPersonnelDocumentPair NewPersonnelDocumentPair(int documentID)
        {
            throw new InvalidOperationException("NewPersonnelDocumentPair is not supported for Hidden Personnel");
        }

        /// <summary>
        /// Images cannot be created, so this record never holds image children in Container.
        /// </summary>
        public IImages NewImage()
        {
            throw new InvalidOperationException("NewImage is not supported for Hidden Personnel");
        }

        /// <summary>
        /// The portrait bytes cannot be set through this method. The PrimaryPortrait property below
        /// still reads and writes the column directly.
        /// </summary>
        public void SetPrimaryPortraitImage(byte[] primaryPortrait)
        {
            throw new InvalidOperationException("SetPrimaryPortraitImage is not supported for Hidden Personnel");
        }

        /// <summary>
        /// The getter builds a key from the stored field so callers can still navigate to the type.
        /// The setter refuses changes.
        /// </summary>
        public ObjectKey PersonnelType
        {
            // The key is rebuilt on each read from PersonnelTypeID. If that column is null, the
            // getter gives int.MinValue and the key carries that value.
            get { return new ObjectKey(typeof(PersonnelType), this.PersonnelTypeID); }
            set
            {
                throw new InvalidOperationException("PersonnelType is not supported for Hidden Personnel");
            }
        }

        /// <summary>
        /// The OperatorID column below can still be written, but this key does not read it, so the
        /// two can disagree.
        /// </summary>
        public ObjectKey Operator
        {
            // The getter always returns a key for operator 0 rather than a stored operator.
            get { return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Operator), new object[] { 0 }); }
            set
            {
                throw new InvalidOperationException("Operator is not supported for Hidden Personnel");
            }
        }

        public ObjectKey PartitionKey
        {
            // The key follows PartitionID, so changing the partition goes through the PartitionID
            // property, because this setter throws.
            get { return new ObjectKey(typeof(Partition), this.PartitionID); }
            set
            {
                throw new InvalidOperationException("PartitionKey is not supported for Hidden Personnel");
            }
        }

        /// <summary>
        /// Operator validation is refused outright, and no operator lookup takes place.
        /// </summary>
        public bool ValidateOperator(int operatorId, int objectID)
        {
            throw new InvalidOperationException("ValidateOperator is not supported for Hidden Personnel");
        }

        /// <summary>
        /// Image validation throws, which fits with NewImage and the image loaders throwing as
        /// well.
        /// </summary>
        public bool ValidateImages()
        {
            throw new InvalidOperationException("ValidateImages is not supported for Hidden Personnel");
        }

        /// <summary>
        /// The Int6 uniqueness check is refused, so this class does not enforce uniqueness for the
        /// Int6 column.
        /// </summary>
        public bool ValidateInt6UniqueValue(string valueToCheck, int objectId, int partitionID)
        {
            throw new InvalidOperationException("ValidateInt6UniqueValue is not supported for Hidden Personnel");
        }

        /// <summary>
        /// The Text12 uniqueness check is refused, so this class does not enforce uniqueness for
        /// the Text12 column.
        /// </summary>
        public bool ValidateText12UniqueValue(string valueToCheck, int objectId, int partitionID)
        {
            throw new InvalidOperationException("ValidateText12UniqueValue is not supported for Hidden Personnel");
        }

        /// <summary>
        /// The Text13 uniqueness check is refused, so this class does not enforce uniqueness for
        /// the Text13 column.
        /// </summary>
        public bool ValidateText13UniqueValue(string valueToCheck, int objectId, int partitionID)
        {
            throw new InvalidOperationException("ValidateText13UniqueValue is not supported for Hidden Personnel");
        }

        /// <summary>
        /// Name concatenation throws. ProperName below gives a first-and-last name string without
        /// throwing.
        /// </summary>
        public string ConcatenateName()
        {
            throw new InvalidOperationException("ConcatenateName is not supported for Hidden Personnel");
        }

        /// <summary>
        /// Reading the full portrait throws even though the raw PrimaryPortrait bytes can still be
        /// read.
        /// </summary>
        public byte[] PrimaryPortraitFullImage
        {
            get { throw new InvalidOperationException("PrimaryPortraitFullImage is not supported for Hidden Personnel"); }
        }

        /// <summary>
        /// The thumbnail read throws in the same way as the full portrait.
        /// </summary>
        public byte[] PrimaryPortraitThumbnailImage
        {
            get { throw new InvalidOperationException("PrimaryPortraitThumbnailImage is not supported for Hidden Personnel"); }
        }

        /// <summary>
        /// Image names cannot be requested for any image type, because the argument is not looked
        /// at before the throw.
        /// </summary>
        public string GetPrimaryImageName(ImageType imType)
        {
            throw new InvalidOperationException("GetPrimaryImageName is not supported for Hidden Personnel");
        }

        /// <summary>
        /// This name generator throws, so code that builds names through it has to handle this
        /// record separately.
        /// </summary>
        public string GenerateENQName()
        {
            throw new InvalidOperationException("GenerateENQName is not supported for Hidden Personnel");
        }

        /// <summary>
        /// The operator name cannot be fetched here, although LastModifiedByID still holds the
        /// stored ID.
        /// </summary>
        public string GetLastModifiedByOperatorName()
        {
            throw new InvalidOperationException("GetLastModifiedByOperatorName is not supported for Hidden Personnel");
        }

        /// <summary>
        /// This throws even though the Date1 getter returns PlatformValues.MicrosoftMinDate for a
        /// null column, so callers can compare against that value instead.
        /// </summary>
        public bool IsDate1Null
        {
            get { throw new InvalidOperationException("IsDate1Null is not supported for Hidden Personnel"); }
        }

        /// <summary>
        /// Follows the same rule as IsDate1Null, applied to Date2.
        /// </summary>
        public bool IsDate2Null
        {
            get { throw new InvalidOperationException("IsDate2Null is not supported for Hidden Personnel"); }
        }

        /// <summary>
        /// The area, carpool area and checked-in visit keys always point to ID 0, whatever the
        /// stored area and visit fields hold.
        /// </summary>
        public ObjectKey AreaKey
        {
            // The key ignores AreaID, so setting AreaID does not change what this key points to.
            get { return new ObjectKey(typeof(Area), 0); }
            set
            {
                throw new InvalidOperationException("AreaKey is not supported for Hidden Personnel");
            }
        }

        public ObjectKey CarpoolAreaKey
        {
            // The key ignores CarpoolAreaID in the same way, and it uses the Area type just as
            // AreaKey does.
            get { return new ObjectKey(typeof(Area), 0); }
            set
            {
                throw new InvalidOperationException("CarpoolAreaKey is not supported for Hidden Personnel");
            }
        }

        public ObjectKey CheckedInVisitKey
        {
            // The key ignores CheckedInVisitID, so writing a visit ID through that property is not
            // reflected here.
            get { return new ObjectKey(typeof(Visit), 0); }
            set
            {
                throw new InvalidOperationException("CheckedInVisitKey is not supported for Hidden Personnel");
            }
        }

        /// <summary>
        /// Image loading throws. LoadContainer loads only credentials, so Container never receives
        /// images from this class.
        /// </summary>
        public void LoadContainerImages()
        {
            throw new InvalidOperationException("LoadContainerImages is not supported for Hidden Personnel");
        }

        /// <summary>
        /// Loading images from an owner throws in the same way as LoadContainerImages.
        /// </summary>
        public void LoadContainerImagesFromOwner()
        {
            throw new InvalidOperationException("LoadContainerImagesFromOwner is not supported for Hidden Personnel");
        }

        /// <summary>
        /// Triggers cannot be created, and none of the door, elevator, schedule or event IDs are
        /// checked.
        /// </summary>
        public IPersonnelActionItem NewPersonnelTrigger(int eventId, int doorId, int elevatorId, int scheduleId, string messageType)
        {
            throw new InvalidOperationException("NewPersonnelTrigger is not supported for Hidden Personnel");
        }
        #endregion

        /// <summary>
        /// This record never has a valid signature, whatever is stored in Signature.
        /// </summary>
        public bool IsSignatureValid()
        {
            return false;
        }

        #region Persistent Properties
        /// <summary>
        /// The ID is generated by the store and has no setter, so a new record reads 0 until it has
        /// been saved and reloaded.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual int ObjectID
        {
            get
            {
                // A null column reads as 0, the same value that makes LoadContainer treat the
                // record as unsaved.
                object data = this["ObjectID"];
                return data == null ? 0 : (int)data;
            }
        }

        /// <summary>
        /// Description has no setter on this class, so it can only be read here, up to the 500
        /// characters its column allows.
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Description
        {
            get
            {
                object data = this["Description"];
                return data == null ? string.Empty : (string)data;
            }
        }

        /// <summary>
        /// The GUID is generated by the store. A null value reads as Guid.Empty, which is also what
        /// an unsaved record shows.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual Guid GUID
        {
            get
            {
                object data = this["GUID"];
                return data == null ? Guid.Empty : (Guid)data;
            }
            set { this["GUID"] = value; }
        }

        /// <summary>
        /// The declared default is 1, but a null value read back through the getter is
        /// int.MinValue, not that default.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual int LastModifiedByID
        {
            get
            {
                object data = this["LastModifiedByID"];
                // A null column reads as int.MinValue, which cannot be a real ID, so callers can
                // tell unset from any stored value. The same rule applies to the other Int32 and
                // Int64 getters that return MinValue.
                return data == null ? int.MinValue : (int)data;
            }
            set { this["LastModifiedByID"] = value; }
        }

        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = false, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object data = this["LastModifiedTime"];
                return data == null ? PlatformValues.MinDate : (DateTime)data;
            }
            // The time is always converted to UTC before it is stored, to match the Utc kind
            // declared for the column. AreaAccessTime is stored exactly as given.
            set { this["LastModifiedTime"] = value.ToUniversalTime(); }
        }

        /// <summary>
        /// Name cannot be null in the store and is capped at 200 characters. ValidateCredentials
        /// copies it onto every credential that is kept.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 200, IsIndex = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Name
        {
            get
            {
                object data = this["Name"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Name"] = value; }
        }

        /// <summary>
        /// ProperName has no column of its own. It reads the raw FirstName and LastName values
        /// through the indexer instead of their getters, and string.Concat treats a null value as
        /// empty.
        /// </summary>
        [PropertyCacheEnabled("FirstName,LastName")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        [UserSelectable(UserSelectableParams.Group)]
        [Configurable(ConfigurableParams.Default)]
        public string ProperName
        {
            get
            {
                // A missing first or last name leaves a stray space, which Trim removes. Example:
                // FirstName null and LastName "Lee" give "Lee".
                return string.Concat(this["FirstName"], " ", this["LastName"]).Trim();
            }
        }

        /// <summary>
        /// Protected is stored as non-null with a default of false. A null read still returns false
        /// through the null check.
        /// </summary>
        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool Protected
        {
            get
            {
                object data = this["Protected"];
                return data != null && (bool)data;
            }
            set { this["Protected"] = value; }
        }

        /// <summary>
        /// Template is indexed. A null value reads as false, the same as its declared default.
        /// </summary>
        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = true, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool Template
        {
            get
            {
                object data = this["Template"];
                return data != null && (bool)data;
            }
            set { this["Template"] = value; }
        }

        /// <summary>
        /// LastName is indexed and capped at 63 characters. It is one of the two inputs to
        /// ProperName.
        /// </summary>
        [PersistentProperty("LastName", DbType.String, Size = 63, Nullable = true, IsIndex = true)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string LastName
        {
            get
            {
                object data = this["LastName"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["LastName"] = value; }
        }

        /// <summary>
        /// FirstName has an empty-string default and is the other input to ProperName.
        /// </summary>
        [PersistentProperty("FirstName", DbType.String, Size = 63, Nullable = true, IsIndex = true, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string FirstName
        {
            get
            {
                object data = this["FirstName"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["FirstName"] = value; }
        }

        /// <summary>
        /// MiddleName is stored, but ProperName does not include it.
        /// </summary>
        [PersistentProperty("MiddleName", DbType.String, Size = 63, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string MiddleName
        {
            get
            {
                object data = this["MiddleName"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["MiddleName"] = value; }
        }

        /// <summary>
        /// PersonnelTypeID is the source of the PersonnelType key, whose setter throws, so the type
        /// is changed only through this property.
        /// </summary>
        [PersistentProperty("PersonnelTypeID", DbType.Int32, IsIndex = false, DefaultValue = 1)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual int PersonnelTypeID
        {
            get
            {
                object data = this["PersonnelTypeID"];
                return data == null ? int.MinValue : (int)data;
            }
            set { this["PersonnelTypeID"] = value; }
        }

        /// <summary>
        /// Like the other Boolean columns, a null value reads as false.
        /// </summary>
        [PersistentProperty("AlternateShunt", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool AlternateShunt
        {
            get
            {
                object data = this["AlternateShunt"];
                return data != null && (bool)data;
            }
            set { this["AlternateShunt"] = value; }
        }

        /// <summary>
        /// A null value reads as false, the same as the declared default.
        /// </summary>
        [PersistentProperty("Noticed", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool Noticed
        {
            get
            {
                object data = this["Noticed"];
                return data != null && (bool)data;
            }
            set { this["Noticed"] = value; }
        }

        /// <summary>
        /// OperatorID can be read and written, but the Operator key ignores it and always points to
        /// 0. A null value reads as int.MinValue.
        /// </summary>
        [PersistentProperty("OperatorID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual int OperatorID
        {
            get
            {
                object data = this["OperatorID"];
                return data == null ? int.MinValue : (int)data;
            }
            set { this["OperatorID"] = value; }
        }

        /// <summary>
        /// PIN reads int.MinValue for null, while DecodedPIN always reads 0, so the two do not
        /// track each other.
        /// </summary>
        [PersistentProperty("PIN", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual int PIN
        {
            get
            {
                object data = this["PIN"];
                return data == null ? int.MinValue : (int)data;
            }
            set { this["PIN"] = value; }
        }

        /// <summary>
        /// Temporary is marked Configurable instead of Default and carries no UserSelectable
        /// attribute, so it is exposed differently from the columns around it.
        /// </summary>
        [PersistentProperty("Temporary", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelTemporaryToolTipText")]
        [Configurable(ConfigurableParams.Configurable)]
        public virtual bool Temporary
        {
            get
            {
                object data = this["Temporary"];
                return data != null && (bool)data;
            }
            set { this["Temporary"] = value; }
        }

        /// <summary>
        /// Disabled reads false when null, so a record with no stored value counts as enabled
        /// through this getter.
        /// </summary>
        [PersistentProperty("Disabled", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool Disabled
        {
            get
            {
                object data = this["Disabled"];
                return data != null && (bool)data;
            }
            set { this["Disabled"] = value; }
        }

        /// <summary>
        /// PartitionID is copied to new temporary credentials, used for the AppServerID lookup and
        /// wrapped by PartitionKey. A null value reads as int.MinValue, and that value then goes
        /// into all three.
        /// </summary>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual int PartitionID
        {
            get
            {
                object data = this["PartitionID"];
                return data == null ? int.MinValue : (int)data;
            }
            set { this["PartitionID"] = value; }
        }

        /// <summary>
        /// Generic Boolean column, and a null value reads as false.
        /// </summary>
        [PersistentProperty("Logical1", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool Logical1
        {
            get
            {
                object data = this["Logical1"];
                return data != null && (bool)data;
            }
            set { this["Logical1"] = value; }
        }

        /// <summary>
        /// Generic Boolean column, and a null value reads as false.
        /// </summary>
        [PersistentProperty("Logical2", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool Logical2
        {
            get
            {
                object data = this["Logical2"];
                return data != null && (bool)data;
            }
            set { this["Logical2"] = value; }
        }

        /// <summary>
        /// Date1 is stored without a DateTimeKind conversion. A null value reads as
        /// PlatformValues.MicrosoftMinDate, which is the value to compare against because
        /// IsDate1Null throws.
        /// </summary>
        [PersistentProperty("Date1", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual DateTime Date1
        {
            get
            {
                object data = this["Date1"];
                return data == null ? PlatformValues.MicrosoftMinDate : (DateTime)data;
            }
            set { this["Date1"] = value; }
        }

        /// <summary>
        /// Date2 follows the same rules as Date1, including the null read value and the throwing
        /// IsDate2Null.
        /// </summary>
        [PersistentProperty("Date2", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual DateTime Date2
        {
            get
            {
                object data = this["Date2"];
                return data == null ? PlatformValues.MicrosoftMinDate : (DateTime)data;
            }
            set { this["Date2"] = value; }
        }

        /// <summary>
        /// Int1 is an indexed Int64 column. A null value reads as long.MinValue, not the declared
        /// default of 0.
        /// </summary>
        [PersistentProperty("Int1", DbType.Int64, Nullable = true, IsIndex = true, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual long Int1
        {
            get
            {
                object data = this["Int1"];
                return data == null ? long.MinValue : (long)data;
            }
            set { this["Int1"] = value; }
        }

        /// <summary>
        /// Int2 is also indexed, and a null value reads as long.MinValue.
        /// </summary>
        [PersistentProperty("Int2", DbType.Int64, Nullable = true, IsIndex = true, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual long Int2
        {
            get
            {
                object data = this["Int2"];
                return data == null ? long.MinValue : (long)data;
            }
            set { this["Int2"] = value; }
        }

        /// <summary>
        /// Int3 is not indexed, and a null value reads as long.MinValue.
        /// </summary>
        [PersistentProperty("Int3", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual long Int3
        {
            get
            {
                object data = this["Int3"];
                return data == null ? long.MinValue : (long)data;
            }
            set { this["Int3"] = value; }
        }

        /// <summary>
        /// Int4 reads long.MinValue when null, like the other Int columns.
        /// </summary>
        [PersistentProperty("Int4", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual long Int4
        {
            get
            {
                object data = this["Int4"];
                return data == null ? long.MinValue : (long)data;
            }
            set { this["Int4"] = value; }
        }

        /// <summary>
        /// Int5 reads long.MinValue when null, like the other Int columns.
        /// </summary>
        [PersistentProperty("Int5", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual long Int5
        {
            get
            {
                object data = this["Int5"];
                return data == null ? long.MinValue : (long)data;
            }
            set { this["Int5"] = value; }
        }

        /// <summary>
        /// Text1 is indexed and capped at 150 characters. A null value reads as an empty string.
        /// </summary>
        [PersistentProperty("Text1", DbType.String, Size = 150, Nullable = true, IsIndex = true, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text1
        {
            get
            {
                object data = this["Text1"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text1"] = value; }
        }

        /// <summary>
        /// Text10 is declared out of numeric order, but the column is picked by its name, so the
        /// order of declaration does not matter.
        /// </summary>
        [PersistentProperty("Text10", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text10
        {
            get
            {
                object data = this["Text10"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text10"] = value; }
        }

        /// <summary>
        /// Text2 is indexed, like Text1, and a null value reads as an empty string.
        /// </summary>
        [PersistentProperty("Text2", DbType.String, Size = 150, Nullable = true, IsIndex = true, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text2
        {
            get
            {
                object data = this["Text2"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text2"] = value; }
        }

        /// <summary>
        /// Text3 has no index. The Text columns from here share the 150-character cap and the
        /// empty-string null value.
        /// </summary>
        [PersistentProperty("Text3", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text3
        {
            get
            {
                object data = this["Text3"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text3"] = value; }
        }

        /// <summary>
        /// Text4 follows the same cap and null rules as the other Text columns.
        /// </summary>
        [PersistentProperty("Text4", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text4
        {
            get
            {
                object data = this["Text4"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text4"] = value; }
        }

        /// <summary>
        /// Text5 follows the same cap and null rules as the other Text columns.
        /// </summary>
        [PersistentProperty("Text5", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text5
        {
            get
            {
                object data = this["Text5"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text5"] = value; }
        }

        /// <summary>
        /// Text6 follows the same cap and null rules as the other Text columns.
        /// </summary>
        [PersistentProperty("Text6", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text6
        {
            get
            {
                object data = this["Text6"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text6"] = value; }
        }

        /// <summary>
        /// Text7 follows the same cap and null rules as the other Text columns.
        /// </summary>
        [PersistentProperty("Text7", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text7
        {
            get
            {
                object data = this["Text7"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text7"] = value; }
        }

        /// <summary>
        /// Text8 follows the same cap and null rules as the other Text columns.
        /// </summary>
        [PersistentProperty("Text8", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text8
        {
            get
            {
                object data = this["Text8"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text8"] = value; }
        }

        /// <summary>
        /// Text9 follows the same cap and null rules as the other Text columns.
        /// </summary>
        [PersistentProperty("Text9", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text9
        {
            get
            {
                object data = this["Text9"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text9"] = value; }
        }

        /// <summary>
        /// Int6 is indexed, and ValidateInt6UniqueValue throws on this class, so any uniqueness of
        /// this value is not checked here.
        /// </summary>
        [PersistentProperty("Int6", DbType.Int64, Nullable = true, IsIndex = true, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual long Int6
        {
            get
            {
                object data = this["Int6"];
                return data == null ? long.MinValue : (long)data;
            }
            set { this["Int6"] = value; }
        }

        /// <summary>
        /// Text11 follows the same cap and null rules as the other Text columns.
        /// </summary>
        [PersistentProperty("Text11", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text11
        {
            get
            {
                object data = this["Text11"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text11"] = value; }
        }

        /// <summary>
        /// Text12 is indexed, and its uniqueness check throws on this class.
        /// </summary>
        [PersistentProperty("Text12", DbType.String, Size = 150, Nullable = true, IsIndex = true, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text12
        {
            get
            {
                object data = this["Text12"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text12"] = value; }
        }

        [PersistentProperty("PrimaryPortrait", DbType.Binary, Nullable = true, IsIndex = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual byte[] PrimaryPortrait
        {
            // A null column comes back as null; there is no empty-array default.
            get { return (byte[])this["PrimaryPortrait"]; }
            set { this["PrimaryPortrait"] = value; }
        }

        /// <summary>
        /// A change to AreaID is tied to AreaAccessTime through StatusLastModifiedColumn. A null
        /// value reads as int.MinValue.
        /// </summary>
        [PersistentProperty("AreaID", DbType.Int32, Nullable = true, IsIndex = false, StatusLastModifiedColumn = "AreaAccessTime")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual int AreaID
        {
            get
            {
                object data = this["AreaID"];
                return data == null ? int.MinValue : (int)data;
            }
            set { this["AreaID"] = value; }
        }

        /// <summary>
        /// CarpoolAreaID shares AreaAccessTime as its status time with AreaID, and a null value
        /// reads as int.MinValue.
        /// </summary>
        [PersistentProperty("CarpoolAreaID", DbType.Int32, Nullable = true, IsIndex = false, StatusLastModifiedColumn = "AreaAccessTime")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual int CarpoolAreaID
        {
            get
            {
                object data = this["CarpoolAreaID"];
                return data == null ? int.MinValue : (int)data;
            }
            set { this["CarpoolAreaID"] = value; }
        }

        /// <summary>
        /// AreaAccessTime is the status time named by AreaID and CarpoolAreaID. A null value reads
        /// as PlatformValues.MinDate.
        /// </summary>
        [PersistentProperty("AreaAccessTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual DateTime AreaAccessTime
        {
            get
            {
                object data = this["AreaAccessTime"];
                return data == null ? PlatformValues.MinDate : (DateTime)data;
            }
            set { this["AreaAccessTime"] = value; }
        }

        /// <summary>
        /// APBExempt cannot be null in the store. A null read from the indexer still gives false.
        /// </summary>
        [PersistentProperty("APBExempt", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool APBExempt
        {
            get
            {
                object data = this["APBExempt"];
                return data != null && (bool)data;
            }
            set { this["APBExempt"] = value; }
        }

        [PersistentProperty("APBEvent", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = true)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool APBEvent
        {
            get
            {
                object data = this["APBEvent"];
                // A null column reads as false, even though the declared default for this column
                // is true.
                return data != null && (bool)data;
            }
            set { this["APBEvent"] = value; }
        }

        /// <summary>
        /// TemplateID cannot be null in the store and defaults to 0. A null read still gives
        /// int.MinValue.
        /// </summary>
        [PersistentProperty("TemplateID", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual int TemplateID
        {
            get
            {
                object data = this["TemplateID"];
                return data == null ? int.MinValue : (int)data;
            }
            set { this["TemplateID"] = value; }
        }

        /// <summary>
        /// Generic Boolean column, and a null value reads as false.
        /// </summary>
        [PersistentProperty("Logical3", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool Logical3
        {
            get
            {
                object data = this["Logical3"];
                return data != null && (bool)data;
            }
            set { this["Logical3"] = value; }
        }

        /// <summary>
        /// Generic Boolean column, and a null value reads as false.
        /// </summary>
        [PersistentProperty("Logical4", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool Logical4
        {
            get
            {
                object data = this["Logical4"];
                return data != null && (bool)data;
            }
            set { this["Logical4"] = value; }
        }

        /// <summary>
        /// Date3 follows the Date1 rules, and null reads as PlatformValues.MicrosoftMinDate.
        /// </summary>
        [PersistentProperty("Date3", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual DateTime Date3
        {
            get
            {
                object data = this["Date3"];
                return data == null ? PlatformValues.MicrosoftMinDate : (DateTime)data;
            }
            set { this["Date3"] = value; }
        }

        /// <summary>
        /// Date4 follows the Date1 rules, and null reads as PlatformValues.MicrosoftMinDate.
        /// </summary>
        [PersistentProperty("Date4", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual DateTime Date4
        {
            get
            {
                object data = this["Date4"];
                return data == null ? PlatformValues.MicrosoftMinDate : (DateTime)data;
            }
            set { this["Date4"] = value; }
        }

        /// <summary>
        /// Int7 reads long.MinValue when null, like the other Int columns.
        /// </summary>
        [PersistentProperty("Int7", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual long Int7
        {
            get
            {
                object data = this["Int7"];
                return data == null ? long.MinValue : (long)data;
            }
            set { this["Int7"] = value; }
        }

        /// <summary>
        /// Int8 reads long.MinValue when null, like the other Int columns.
        /// </summary>
        [PersistentProperty("Int8", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual long Int8
        {
            get
            {
                object data = this["Int8"];
                return data == null ? long.MinValue : (long)data;
            }
            set { this["Int8"] = value; }
        }

        /// <summary>
        /// Int9 reads long.MinValue when null, like the other Int columns.
        /// </summary>
        [PersistentProperty("Int9", DbType.Int64, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual long Int9
        {
            get
            {
                object data = this["Int9"];
                return data == null ? long.MinValue : (long)data;
            }
            set { this["Int9"] = value; }
        }

        /// <summary>
        /// Text13 is indexed, and its uniqueness check throws on this class.
        /// </summary>
        [PersistentProperty("Text13", DbType.String, Size = 150, Nullable = true, IsIndex = true, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text13
        {
            get
            {
                object data = this["Text13"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text13"] = value; }
        }

        /// <summary>
        /// Text14 through Text25 follow the same pattern: 150-character cap, no index and an
        /// empty-string null value.
        /// </summary>
        [PersistentProperty("Text14", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text14
        {
            get
            {
                object data = this["Text14"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text14"] = value; }
        }

        [PersistentProperty("Text15", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text15
        {
            get
            {
                object data = this["Text15"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text15"] = value; }
        }

        [PersistentProperty("Text16", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text16
        {
            get
            {
                object data = this["Text16"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text16"] = value; }
        }

        [PersistentProperty("Text17", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text17
        {
            get
            {
                object data = this["Text17"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text17"] = value; }
        }

        [PersistentProperty("Text18", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text18
        {
            get
            {
                object data = this["Text18"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text18"] = value; }
        }

        [PersistentProperty("Text19", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text19
        {
            get
            {
                object data = this["Text19"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text19"] = value; }
        }

        [PersistentProperty("Text20", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text20
        {
            get
            {
                object data = this["Text20"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text20"] = value; }
        }

        [PersistentProperty("Text21", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text21
        {
            get
            {
                object data = this["Text21"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text21"] = value; }
        }

        [PersistentProperty("Text22", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text22
        {
            get
            {
                object data = this["Text22"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text22"] = value; }
        }

        [PersistentProperty("Text23", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text23
        {
            get
            {
                object data = this["Text23"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text23"] = value; }
        }

        [PersistentProperty("Text24", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text24
        {
            get
            {
                object data = this["Text24"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text24"] = value; }
        }

        [PersistentProperty("Text25", DbType.String, Size = 150, Nullable = true, IsIndex = false, DefaultValue = "")]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string Text25
        {
            get
            {
                object data = this["Text25"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["Text25"] = value; }
        }

        /// <summary>
        /// IntrusionZoneAdmin carries no Configurable attribute, is not user selectable, and is
        /// shown as a check box. A null value reads as false.
        /// </summary>
        [PersistentProperty("IntrusionZoneAdmin", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelIntrusionZoneAdminToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool IntrusionZoneAdmin
        {
            get
            {
                object data = this["IntrusionZoneAdmin"];
                return data != null && (bool)data;
            }
            set { this["IntrusionZoneAdmin"] = value; }
        }

        [PersistentProperty("KeyPadCommandAdmin", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool KeypadCommandAdmin
        {
            get
            {
                // This getter and setter use the key "KeypadCommandAdmin", while the attribute
                // declares the column as "KeyPadCommandAdmin".
                object data = this["KeypadCommandAdmin"];
                return data != null && (bool)data;
            }
            set { this["KeypadCommandAdmin"] = value; }
        }

        /// <summary>
        /// The enum is stored as given, without the int cast that SupervisorOption uses. A null
        /// value reads as the enum's default.
        /// </summary>
        [PersistentProperty("EscortOption", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual EscortOptionType EscortOption
        {
            get
            {
                object data = this["EscortOption"];
                return data == null ? default(EscortOptionType) : (EscortOptionType)data;
            }
            set { this["EscortOption"] = value; }
        }

        [PersistentProperty("SupervisorOption", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Personnel), "SupervisorOptionToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual PersonnelSupervisionType SupervisorOption
        {
            get
            {
                object data = this["SupervisorOption"];
                return data == null ? default(PersonnelSupervisionType) : (PersonnelSupervisionType)data;
            }
            // The enum is stored as its int value to match the Int32 column.
            set { this["SupervisorOption"] = (int)value; }
        }

        [PersistentProperty("ClearanceFilter", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual ClearanceFilterTypes ClearanceFilter
        {
            get
            {
                object data = this["ClearanceFilter"];
                // A null filter reads as Level1 instead of the enum's default value.
                return data == null ? ClearanceFilterTypes.Level1 : (ClearanceFilterTypes)data;
            }
            set { this["ClearanceFilter"] = value; }
        }

        /// <summary>
        /// TransactionCount reads 0 for null, not int.MinValue like most other Int32 columns.
        /// </summary>
        [PersistentProperty("TransactionCount", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public int TransactionCount
        {
            get
            {
                object data = this["TransactionCount"];
                return data == null ? 0 : (int)data;
            }
            set { this["TransactionCount"] = value; }
        }

        /// <summary>
        /// LastModAppServerID is a stored column separate from the cached AppServerID, and setting
        /// one does not change the other.
        /// </summary>
        [PersistentProperty("LastModAppServerID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public int LastModAppServerID
        {
            get
            {
                object data = this["LastModAppServerID"];
                return data == null ? 0 : (int)data;
            }
            set { this["LastModAppServerID"] = value; }
        }

        /// <summary>
        /// InactivityExempt cannot be null in the store, and a null read gives false.
        /// </summary>
        [PersistentProperty("InactivityExempt", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool InactivityExempt
        {
            get
            {
                object data = this["InactivityExempt"];
                return data != null && (bool)data;
            }
            set { this["InactivityExempt"] = value; }
        }

        /// <summary>
        /// CanHost cannot be null in the store, and a null read gives false.
        /// </summary>
        [PersistentProperty("CanHost", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool CanHost
        {
            get
            {
                object data = this["CanHost"];
                return data != null && (bool)data;
            }
            set { this["CanHost"] = value; }
        }

        /// <summary>
        /// CanSubmitRequests follows the same non-null Boolean rules.
        /// </summary>
        [PersistentProperty("CanSubmitRequests", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool CanSubmitRequests
        {
            get
            {
                object data = this["CanSubmitRequests"];
                return data != null && (bool)data;
            }
            set { this["CanSubmitRequests"] = value; }
        }

        /// <summary>
        /// CanPerformGuardTour follows the same non-null Boolean rules.
        /// </summary>
        [PersistentProperty("CanPerformGuardTour", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual bool CanPerformGuardTour
        {
            get
            {
                object data = this["CanPerformGuardTour"];
                return data != null && (bool)data;
            }
            set { this["CanPerformGuardTour"] = value; }
        }

        /// <summary>
        /// EmailAddress is capped at 100 characters. A null value reads as an empty string, and no
        /// format check is made here.
        /// </summary>
        [PersistentProperty("EmailAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual string EmailAddress
        {
            get
            {
                object data = this["EmailAddress"];
                return data == null ? string.Empty : (string)data;
            }
            set { this["EmailAddress"] = value; }
        }

        /// <summary>
        /// LostCredentials is a count that reads 0 for null, not int.MinValue.
        /// </summary>
        [PersistentProperty("LostCredentials", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual int LostCredentials
        {
            get
            {
                object data = this["LostCredentials"];
                return data == null ? 0 : (int)data;
            }
            set { this["LostCredentials"] = value; }
        }

        /// <summary>
        /// StolenCredentials reads 0 for null, the same as LostCredentials.
        /// </summary>
        [PersistentProperty("StolenCredentials", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual int StolenCredentials
        {
            get
            {
                object data = this["StolenCredentials"];
                return data == null ? 0 : (int)data;
            }
            set { this["StolenCredentials"] = value; }
        }

        [PersistentProperty("CheckedInVisitID", DbType.Int32, Nullable = true, IsIndex = false)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual int CheckedInVisitID
        {
            get
            {
                object data = this["CheckedInVisitID"];
                return data == null ? 0 : (int)data;
            }
            set
            {
                // A negative ID stores NULL instead, and a NULL column reads back as 0. So -1 goes
                // in as NULL and comes out as 0.
                if (value >= 0)
                    this["CheckedInVisitID"] = value;
                else
                    SetNull("CheckedInVisitID");
            }
        }

        /// <summary>
        /// LastVisitTime reads PlatformValues.MicrosoftMinDate for null and is stored without a
        /// kind conversion.
        /// </summary>
        [PersistentProperty("LastVisitTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [Configurable(ConfigurableParams.Default)]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual DateTime LastVisitTime
        {
            get
            {
                object data = this["LastVisitTime"];
                return data == null ? PlatformValues.MicrosoftMinDate : (DateTime)data;
            }
            set { this["LastVisitTime"] = value; }
        }

        /// <summary>
        /// WindowsPrincipal has only the persistence attribute and no Configurable or
        /// UserSelectable setting. A null value reads as an empty string.
        /// </summary>
        [PersistentProperty("WindowsPrincipal", DbType.String, Size = 100, IsIndex = true)]
        public virtual string WindowsPrincipal
        {
            get
            {
                object data = this["WindowsPrincipal"];
                return data == null ? "" : (string)data;
            }
            set { this["WindowsPrincipal"] = value; }
        }

        /// <summary>
        /// The bytes are returned as stored, or null. IsSignatureValid does not read them, and
        /// NoAuditDetail with SuppressNotify keeps them out of audit detail and change notices.
        /// </summary>
        [PersistentProperty("Signature", DbType.Binary, Size = 1024, Nullable = true, IsIndex = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        [SuppressNotify]
        public virtual byte[] Signature
        {
            get { return (byte[])this["Signature"]; }
            set { this["Signature"] = value; }
        }

        /// <summary>
        /// ADAPINExempt is not user selectable and is shown as a check box. A null value reads as
        /// false.
        /// </summary>
        [PersistentProperty("ADAPINExempt", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelADAPINExemptToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool ADAPINExempt
        {
            get
            {
                object data = this["ADAPINExempt"];
                return data != null && (bool)data;
            }
            set { this["ADAPINExempt"] = value; }
        }

        /// <summary>
        /// CanApproveRequests follows the same check-box pattern, and a null value reads as false.
        /// </summary>
        [PersistentProperty("CanApproveRequests", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelAccessManagementPortalAsApproverToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool CanApproveRequests
        {
            get
            {
                object data = this["CanApproveRequests"];
                return data != null && (bool)data;
            }
            set { this["CanApproveRequests"] = value; }
        }

        /// <summary>
        /// EnableForBLE follows the same check-box pattern, and a null value reads as false.
        /// </summary>
        [PersistentProperty("EnableForBLE", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelEnableForBLEToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool EnableForBLE
        {
            get
            {
                object data = this["EnableForBLE"];
                return data != null && (bool)data;
            }
            set { this["EnableForBLE"] = value; }
        }

        /// <summary>
        /// EnableMobileAlert follows the same check-box pattern, and a null value reads as false.
        /// </summary>
        [PersistentProperty("EnableMobileAlert", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelEnableMobileAlertToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool EnableMobileAlert
        {
            get
            {
                object data = this["EnableMobileAlert"];
                return data != null && (bool)data;
            }
            set { this["EnableMobileAlert"] = value; }
        }

        /// <summary>
        /// EnableMobileKey follows the same check-box pattern, and a null value reads as false.
        /// </summary>
        [PersistentProperty("EnableMobileKey", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelEnableMobileKeyToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool EnableMobileKey
        {
            get
            {
                object data = this["EnableMobileKey"];
                return data != null && (bool)data;
            }
            set { this["EnableMobileKey"] = value; }
        }

        [PersistentProperty("CloudRegistrationInitiated", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [ToolTipText(typeof(Personnel), "PersonnelCloudRegistrationInitiatedToolTipText")]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual DateTime CloudRegistrationInitiated
        {
            get
            {
                object data = this["CloudRegistrationInitiated"];
                return data == null ? DateTime.MinValue : (DateTime)data;
            }
            set
            {
                // DateTime.MinValue is the "not set" value: it is stored as NULL, and NULL reads
                // back as MinValue, so the value survives a round trip.
                if (value == DateTime.MinValue)
                    SetNull("CloudRegistrationInitiated");
                else
                    this["CloudRegistrationInitiated"] = value;
            }
        }

        /// <summary>
        /// Follows the same rule as CloudRegistrationInitiated: DateTime.MinValue is written as
        /// NULL and read back as DateTime.MinValue.
        /// </summary>
        [PersistentProperty("CloudRegistrationCompleted", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Unspecified)]
        [ToolTipText(typeof(Personnel), "PersonnelCloudRegistrationCompletedToolTipText")]
        [UserSelectable(UserSelectableParams.Group)]
        public virtual DateTime CloudRegistrationCompleted
        {
            get
            {
                object data = this["CloudRegistrationCompleted"];
                return data == null ? DateTime.MinValue : (DateTime)data;
            }
            set
            {
                // Only an exact DateTime.MinValue is treated as unset.
                // PlatformValues.MicrosoftMinDate, for example, is stored as an ordinary date.
                if (value == DateTime.MinValue)
                    SetNull("CloudRegistrationCompleted");
                else
                    this["CloudRegistrationCompleted"] = value;
            }
        }

        [PersistentProperty("RegisterWithCloud", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelRegisterWithCloudToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool RegisterWithCloud
        {
            // A null column reads as false.
            get { return (bool)(this["RegisterWithCloud"] ?? false); }
            set { this["RegisterWithCloud"] = value; }
        }

        /// <summary>
        /// OnWatchList follows the same check-box pattern, and a null value reads as false.
        /// </summary>
        [PersistentProperty("OnWatchList", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(Personnel), "PersonnelOnWatchListToolTipText")]
        [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool OnWatchList
        {
            get
            {
                object data = this["OnWatchList"];
                return data != null && (bool)data;
            }
            set { this["OnWatchList"] = value; }
        }
        #endregion
    }
}
