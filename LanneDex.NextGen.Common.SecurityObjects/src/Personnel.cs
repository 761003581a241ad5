/*
 * Extends the persisted Personnel object with three jobs. It builds a display name and caches a
 * system-variable setting that names the two-factor identity field. It turns SQL errors raised
 * during sync into readable conflict messages. It manages temporary credentials inside the
 * object's Container. The credential methods all work on the same Container: they resolve or add
 * the tracked Credential instance, then flip Disabled, Status and DisabledByID. DisabledByID is
 * the link that lets a returned temporary card re-enable the permanent cards it displaced. The
 * loader methods pull stored clearance pairs and credentials into the Container without
 * duplicating entries already there. Two static helpers return the current local or UTC time
 * truncated to whole seconds or minutes.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.NextGen.Common.LogMessageFormats;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Wrapper Class for a Personnel Object
    /// </summary>
    [PersonObjectMatching]
    [PersonnelFetcherOptions]
    [ObjectKeyTagProperties(new String[] { "Name", "Disabled", "PartitionID", "Template", "EmailAddress", "CanApproveRequests", "CanSubmitRequests", "EnableMobileAlert", "EnableMobileKey" })]
    [Guid("447d5311-2ef3-468b-8200-7dbd4b8c95c7")]
    [PersistentClass("Personnel", false, CheckLastModifyOnSave = true)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.PersonnelClearancePairTimed", "ObjectID", "PersonnelID", 416, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Credential", "ObjectID", "PersonnelID", 417, ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Images", "ObjectID,ClassType", "ParentID,ParentClassType", 418, ChildOrder = 3)]
    [LanneDex.CrossFire.Common.Shared.ShowAssociationAttribute(typeof (LanneDex.NextGen.Common.SecurityObjects.VisitSite), "ObjectID", "ObjectID", typeof (LanneDex.NextGen.Common.SecurityObjects.VisitSiteVisitorView), "SiteObjectID", "PersonnelObjectID", null)]
    [LanneDex.CrossFire.Common.Shared.ShowAssociationAttribute(typeof (LanneDex.NextGen.Common.SecurityObjects.CheckInSite), "ObjectID", "ObjectID", typeof (LanneDex.NextGen.Common.SecurityObjects.CheckInSiteVisitorVisitSiteView), "CheckInSiteObjectID", "PersonnelObjectID", null)]
    [LookUpID(typeof(PersonnelType), "PersonnelType", "PersonnelTypeID", "ObjectID", "Name")]
    [LookUpID(typeof(CrossFire.Common.Objects.Operator), "Operator", "OperatorID", "ObjectID", "Name")]
    [LookUpID("LastModifiedByOperator", "PositiveLastModifiedByID", "LastModifiedByTypeName", "ObjectID", "Name", false, new string[] { "LanneDex.CrossFire.Common.Objects.Operator", "LanneDex.NextGen.Common.SecurityObjects.Personnel" })]
    [LookUpID("LastModifiedByType", "LastModifiedByTypeName", false)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.PersonnelDoorView", "ObjectID", "PersonnelID", ChildCollectionAccess.Read, 419, ChildOrder = 4)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.PersonnelDocumentPair", "ObjectID", "PersonnelID", 420, ChildOrder = 5)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.PersonnelDocument", "ObjectID", "EventID", 421, ChildOrder = 6)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.PersonnelActionItem", "ObjectID", "PersonnelID", 422, ChildOrder = 7)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.PersonnelCustomClearance", "ObjectID", "PersonnelID", 423, ChildOrder = 8)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.VisitSiteHostView", "ObjectID", "HostID", ChildCollectionAccess.Read, 424, ChildOrder = 9)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.PersonnelType", "PersonnelTypeID", "ObjectID", ChildCollectionAccess.All, 425, ChildOrder = 10)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.PersonnelDoorMobileKeyPair", "ObjectID", "PersonnelID", 426, ChildOrder = 11)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.VisitVisitorPair", "ObjectID", "PersonnelID", ChildCollectionAccess.Read, 427, ChildOrder = 12)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.VisitHostPair", "ObjectID", "PersonnelID", ChildCollectionAccess.Read, 428, ChildOrder = 13)]
    [ClassDescription(typeof(Personnel), "PersonnelDescription")]
    [UserSelectableAttribute(UserSelectableParams.False)]
    [CLSCompliant(false)]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.PartitionOnly)]
    [DefaultSelectionColumns("Name, PersonnelType, Int1, Text1")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name"), LookUpID(typeof(Area), "AreaKey", "AreaID", "ObjectID", "Name")]
    [LookUpID(typeof(Area), "CarpoolAreaKey", "CarpoolAreaID", "ObjectID", "Name")]
    [LookUpID(typeof(Visit), "CheckedInVisitKey", "CheckedInVisitID", "ObjectID", "Name")]
    [Personnel.PrimaryPortraitImageDataHelper]
    [Personnel.PrimaryPortraitImageFileHelper]
    [PCPCollectionImportHelper("ClearancesAll", typeof(LanneDex.NextGen.Common.SecurityObjects.PersonnelClearancePairTimed), "ClearanceKey", true)]
    [PCPCollectionImportHelper("ClearancesChanged", typeof(LanneDex.NextGen.Common.SecurityObjects.PersonnelClearancePairTimed), "ClearanceKey", false)]
    public partial class Personnel : DataServiceObject, IProcessActionable, IImportableEntity, IPersonnel
    {
        #region Private Info

        private bool _containerLoaded;

        private bool _isValidated;

        private int _appServerID;

        private bool _displayPIN;

        private bool _imagesLoaded;

        /// <summary>
        /// holds the personnel object state.
        /// </summary>
        [DataMember]
        private ObjectState _personnelObjectState;

        // Used only as the starting value of _maxClearPerPerson below, so both begin at 10.
        private const Int32 MAX_IMAGES_PER_PERSON = 10;

        // Static cache shared by every Personnel instance. TwoFactorIdentityField fills it lazily,
        // and change notifications routed to OnSysVarChanged rewrite it.
        private static string _twoFactorIdentityField;

        private int _maxClearPerPerson = MAX_IMAGES_PER_PERSON;

        private int _pinLength = 4;

        private static bool? _AllowCustomDelete ;
        #endregion

        #region Public Properties
        /// <summary>
        /// Legacy ProperName Property
        /// </summary>
        /// <value>The Combined Last Name, First Name of the person (not a Column in the Personnel Class)</value>
        [PropertyCacheEnabled("FirstName,LastName"), NoAuditDetail(NoAuditDetailAttributeOptions.AlwaysIgnore)]
        [UserSelectable(UserSelectableParams.AllowSelection), Configurable(ConfigurableParams.Autocalculated)]    
        public string ProperName
        {
            // Reads FirstName and LastName through the indexer and formats them with a resource
            // format string. Trim removes whitespace at either end of the result, for example when
            // one name part is empty.
            get 
            {
                string GeneratedProperName = String.Format(Properties.Resources.PersonnelProperNameFormat, this["FirstName"], this["LastName"]);
                return GeneratedProperName.Trim();
            }
        }

        #endregion

        // Serves two roles. Called with a null sender, it looks up the system variable, registers
        // itself for change callbacks on that variable's key, then reads the value. Called back
        // with a CoreDSO sender, it reads StringValue straight from the changed object without
        // another lookup. In both paths a missing or non-string value falls back to
        // "EmailAddress". Any exception is swallowed, which leaves the cache unchanged.
        private static void OnSysVarChanged(object sender, EventArgs e)
        {
            try
            {
                CoreDSO Dso = sender as CoreDSO;
                if (Dso is not null)
                {
                    // A null or non-string StringValue becomes "EmailAddress".
                    _twoFactorIdentityField = Dso["StringValue"] as string ?? "EmailAddress";
                    return;
                }
                SystemVariables MobileBridgeCategory = SystemVariables.GetSystemVariable("SVarMobileBridgeCat", "TwoFactorIdentityField");
                // Registration only happens on this lookup path, so later changes to the variable
                // arrive through the CoreDSO branch above.
                if (MobileBridgeCategory  is not null)
                    ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(CrossFire.Common.Core.ObjectChangedEventArgs), MobileBridgeCategory.ObjectKey, OnSysVarChanged, NotificationReturn.DataServiceObject);
                // If the variable was not found, the null-conditional read yields null and the
                // value falls back to "EmailAddress".
                _twoFactorIdentityField = (MobileBridgeCategory?["StringValue"]) as string ?? "EmailAddress";
                return;
            }
            catch
            {
                //Server assumed and unit tests. No op on server. Unit tests don't have access to certain things
                return;
            }
        }

        // Lazy getter. If initialization throws, the field stays null, this returns null, and the
        // next read tries again.
        private static string TwoFactorIdentityField
        {
            get
            {
                if(_twoFactorIdentityField is null)
                    OnSysVarChanged(null, null);
                return _twoFactorIdentityField;
            }

        }
        /// <summary>
        /// Consructor for a new Personnel object
        /// </summary>
        public Personnel()  //Constructor
        {  
            _containerLoaded = false;
        }
        #region PersonnelExtensions
        // Sets CustomSyncError on the conflict args to a readable message for a failed sync apply.
        // The empty string assigned first acts as a "no message chosen yet" marker, checked again
        // at the end. ex is null whenever the sync error is not a SqlException.
        internal static void SyncApplyChangeFailed(object sender, EventArgs args)
        {
            ApplyChangeFailedEnhancedEventArgs conflictArgs = args as ApplyChangeFailedEnhancedEventArgs;
            conflictArgs.CustomSyncError = "";
            System.Data.SqlClient.SqlException ex = conflictArgs.SyncEvent.Error as System.Data.SqlClient.SqlException;
            DataServiceObject Dso = SyncConflictUtilities.returnConflictDso(conflictArgs);
            // With no conflicting object there is no name to report. For non-SQL errors
            // ex?.Message is null, so the message is formatted with a null argument.
            if (Dso == null)
            {
                conflictArgs.CustomSyncError = String.Format(Common.SecurityObjects.Properties.Resources.SqlErrorWithNoDSO, ex?.Message);
                return;
            }
            if (ex != null)
            {
                // SQL Server error 2601 is a duplicate key on a unique index. Only the
                // WindowsPrincipal index gets a specific message; duplicates on other indexes
                // reach the generic fallback below.
                if (ex.Number == 2601 && ex.Message.IndexOf("IX_Personnel_WindowsPrincipal", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    conflictArgs.CustomSyncError = String.Format(Common.SecurityObjects.Properties.Resources.PersonnelNotReplicateWindowsPrincipal, Dso["Name"]);
                }
                // SQL Server error 547 is a constraint conflict. The constraint name found in the
                // message text picks the resource, and the first match in this else-if order wins.
                if (ex.Number == 547)
                {
                    if (ex.Message.IndexOf("FK_Personnel_PersonnelTypeID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        conflictArgs.CustomSyncError = Common.SecurityObjects.Properties.Resources.PersonnelNotReplicatePesonnelType;
                    }
                    else if (ex.Message.IndexOf("FK_Personnel_OperatorID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        conflictArgs.CustomSyncError = Common.SecurityObjects.Properties.Resources.PersonnelNotReplicateOperator;
                    }
                    else if (ex.Message.IndexOf("Personnel_Images_FK", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        conflictArgs.CustomSyncError = Common.SecurityObjects.Properties.Resources.PersonnelNotReplicateImages;
                    }
                    else if (ex.Message.IndexOf("FK_PersonnelClearancePair_PersonnelID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        conflictArgs.CustomSyncError = String.Format(Common.SecurityObjects.Properties.Resources.PersonnelNotReplicateDelete, Dso["Name"]);
                    }
                    else if (ex.Message.IndexOf("FK_PersonnelUDF_ObjectID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        conflictArgs.CustomSyncError = Common.SecurityObjects.Properties.Resources.PersonnelUdfNotReplicate;
                    }
                    else if (ex.Message.IndexOf("FK_PersonnelDocumentPair_PersonnelID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        conflictArgs.CustomSyncError = String.Format(Common.SecurityObjects.Properties.Resources.PersonnelNotReplicateDeleteDocument, Dso["Name"]);
                    }
                    else if (ex.Message.IndexOf("FK_GuardTourScheduling_PersonnelID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        conflictArgs.CustomSyncError = String.Format(Common.SecurityObjects.Properties.Resources.PersonnelNotReplicateDeleteGuardTourScheduling, Dso["Name"]);
                    }
                    else if (ex.Message.IndexOf("FK_GuardTourGuards_PersonnelID", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        conflictArgs.CustomSyncError = String.Format(Common.SecurityObjects.Properties.Resources.PersonnelNotReplicateDeleteGuardTourGuards, Dso["Name"]);
                    }

                }
                // Any SQL error not matched above, for example 547 on an unlisted constraint, gets
                // the generic message with the raw SQL text. When ex is null but the object
                // exists, CustomSyncError stays empty.
                if (conflictArgs.CustomSyncError == "")
                {
                    conflictArgs.CustomSyncError = String.Format(Common.SecurityObjects.Properties.Resources.UnknownSqlError, ex.Message);
                }
            }
            
        }
        public static bool IsGlobal(Int32 partitionID)
        {
            if (CoreAppServerPartitions.GlobalPartitions.Contains(partitionID))
            {
                return true;
            }
            return false;
        }

        // "Enabled" means not Disabled, not Lost and not Stolen. The query is deferred, so each
        // Count or First call re-evaluates it. autoDisable is true for zero or one enabled cards.
        // With checkAutoDisable the method only reports that value and changes nothing. Example:
        // with two enabled cards it returns false and disables nothing. With one, it returns true
        // and, unless skipAutoDisable is set, disables that card. With zero, it returns true and
        // disables nothing. The new temporary card is added after counting, so it never counts
        // itself.
        public bool AssignAndActivateTemporaryCredential(ICredential newTempCred, bool checkAutoDisable = false, bool skipAutoDisable = false)
        {
            bool autoDisable = false;
            var enabledCredentials = this.Container.OfType<Credential>()
                                                   .Where(c => !c.Disabled && !c.Lost && !c.Stolen);
            autoDisable = enabledCredentials.Count() <= 1;
            if (checkAutoDisable)
            {
                return autoDisable;
            }

            // An employee (person) must always have at least 1 enabled card. If
            // all the cards are disabled, the person can't do anything. So if we 
            // reach this point, we have at least 1 enabled card that must be disabled.
            if (!skipAutoDisable && enabledCredentials.Count() == 1)
            {
                // Grab the last card enabled
                var card = enabledCredentials.First();
                card.Disabled = true;

                // any cards in the container disabled by the card we're disabling
                // need to be re-disabled with the new card that will be activated
                var disabledByCard = this.Container.OfType<Credential>().Where(c => c.DisabledByID == card.ObjectID);
                // Relinking these to the new temporary card lets ReturnTemporaryCredential, which
                // re-enables by DisabledByID equal to the temporary card's ObjectID, restore them
                // together with the card disabled here.
                foreach (var c in disabledByCard)
                {
                    c.DisabledByID = newTempCred.ObjectID;
                }
                card.DisabledByID = newTempCred.ObjectID;

            }
            // The temporary card is linked to this person and added before activation, so
            // GetContainedCredential inside ActivateTemporaryCredential finds it already in the
            // Container.
            newTempCred.PersonnelID = this.ObjectID;
            this.Container.Add(newTempCred);
            ActivateTemporaryCredential(newTempCred);
            return autoDisable;
        }

        // Matches on ObjectKey, and only among credentials already in the Container. Keys with no
        // match there are silently ignored.
        public void DisableCredentialsByTempCard(ObjectKey[] melvaNors, ICredential tempCard)
        {
            var cardsToDisable = this.Container.OfType<Credential>().Where(c => melvaNors.Contains(c.ObjectKey));
            foreach (var c in cardsToDisable)
            {
                c.DisabledByID = tempCard.ObjectID;
                c.Disabled = true;
            }
        }

        // Edits the Container's instance, not necessarily the object passed in. Issue date
        // defaults to local now. Expiration defaults to the issue date plus the configured number
        // of days. Example: with no arguments at 10:00 on day D and a setting of 7, the card
        // expires at 10:00 on day D+7. Passing only an issue date moves the default expiration
        // along with it.
        public void ActivateTemporaryCredential(ICredential credential, DateTime? issueDate = null, DateTime? expirationDate = null)
        {
            credential = GetContainedCredential(credential);
            issueDate = issueDate ?? DateTime.Now;
            expirationDate = expirationDate ?? issueDate.Value.AddDays(CCureSystemVariables.GetSystemVariableInt("Personnel", "TemporaryCredentialActivationDefault"));
            credential.Disabled = false;
            credential.IssueDate = issueDate.Value;
            credential.ExpirationDateTime = expirationDate.Value;
            credential.Status = TemporaryCredentialStatus.Active;
        }

        // A null result here happens when the argument is not a Credential, because the Container
        // lookup filters with OfType<Credential>.
        public void ReturnTemporaryCredential(ICredential credential)
        {
            credential = GetContainedCredential(credential);
            if (credential == null)
                return;

            // The card is disabled first, so it cannot count as an enabled permanent card in the
            // check further down.
            credential.Disabled = true;

            if (credential.Lost) // This can only be set by the API
            {
                credential.Lost = false;
            }
            if (credential.Stolen) // This can only be set by the API
            {
                credential.Stolen = false;
            }

            // NOTE: People who had to enter their name manually when
            // creating a temp card added commas to the end of that input.
            // Remove the commas, and if there's a name match, don't bother
            // returning the card.
            var personnelName = this.Name.Trim();
            // Only one trailing comma is removed, after trimming. For example "Doe, Jane," becomes
            // "Doe, Jane", and "Doe,," becomes "Doe,". A space left before the removed comma is
            // not trimmed again.
            if (personnelName.EndsWith(","))
            {
                personnelName = personnelName.Substring(0, personnelName.Length - 1);
            }
            var cardName = credential.Name.Trim();
            if (cardName.EndsWith(","))
            {
                cardName = cardName.Substring(0, cardName.Length - 1);
            }

            // On a name match the card stays with this person, and no displaced cards are
            // re-enabled.
            if (cardName == personnelName)
            {
                credential.Status = TemporaryCredentialStatus.Returned;
                return;
            }

            // Otherwise the card is moved to the hidden personnel record and marked Scrapped, and
            // the roll-back below may run.
            credential.PersonnelID = HiddenPersonnel.HIDDEN_PERSONNEL_ID;
            credential.Status = TemporaryCredentialStatus.Scrapped;

            // Make sure the credentials collection containing this card is loaded since
            // we need to "roll back" any non-permanent card disables to their temporary card.
            if (this.Container.Count <= 1)
            {
                AssureCredentialsLoaded();
            }
            
            // Any credential not disabled counts as a permanent card here. The returned card was
            // disabled above, so it is excluded even though it is still in the Container.
            bool hasMorePermanentCards = this.Container.OfType<Credential>().Any(c => !c.Disabled);
            // If the person has no other cards... re-enable the ones disabled by the temp card
            if (!hasMorePermanentCards)
            {
                var reEnableCards = this.Container.OfType<Credential>().Where(c => c.DisabledByID == credential.ObjectID);
                foreach (var c in reEnableCards)
                {
                    // Setting DisabledByID to 0 clears the link to the returned card as the
                    // displaced card is re-enabled.
                    c.DisabledByID = 0;
                    c.Disabled = false;
                }
            }
        }
        // Loads this person's stored clearance pairs and adds only those whose ClearanceID is not
        // already present. An in-memory pair for the same clearance therefore takes precedence
        // over the stored one, and duplicates by clearance are avoided. The query collection is
        // disposed when the loop ends.
        public void AssureClearancesPairsLoaded()
        {
            using(IDataServiceCollection dsc = ClientServerConnection.Instance.FindCollection(typeof(PersonnelClearancePairTimed), "PersonnelID=?", new Object[] { this.ObjectID })
                as IDataServiceCollection)
            {
                dsc.LoadContainerOnEnumeration = false;
                foreach(var pair in dsc.OfType<IPersonnelClearancePairTimed>())
                {
                    if (!this.Container.OfType<IPersonnelClearancePairTimed>().Any(c => c.ClearanceID == pair.ClearanceID))
                    {
                        this.Container.Add(pair);
                    };
                }
            }     
        }
        // Same pattern as the clearance loader, but duplicates are detected by credential
        // ObjectID. Existing Container instances are kept and their unsaved edits are not
        // overwritten.
        public void AssureCredentialsLoaded()
        {
            using (IDataServiceCollection dsc = ClientServerConnection.Instance.FindCollection(typeof(Credential), "PersonnelID=?", new Object[] { this.ObjectID })
                as IDataServiceCollection)
            {
                dsc.LoadContainerOnEnumeration = false;
                foreach (var card in dsc.OfType<ICredential>())
                {
                    if (!this.Container.OfType<ICredential>().Any(c => c.ObjectID == card.ObjectID))
                    {
                        this.Container.Add(card);
                    };
                }
            }
        }

        // Makes sure the Container holds a credential with this ObjectID, then returns the
        // Container's instance. That instance may be a different object than the argument, so
        // callers must use the return value for their edits to land on the tracked copy.
        private ICredential GetContainedCredential(ICredential credential)
        {
            if (!this.Container.OfType<Credential>().Any(c => c.ObjectID == credential.ObjectID))
            {
                this.Container.Add(credential);
            }

            credential = this.Container.OfType<Credential>().Where(c => c.ObjectID == credential.ObjectID).FirstOrDefault();
            return credential;
        }
        #endregion
        // Rebuilds the value from its parts, dropping milliseconds and sub-millisecond ticks.
        // Passing false also zeroes the seconds. Example: 14:05:37.812 becomes 14:05:37, or
        // 14:05:00 with false. The constructor used gives the result Kind Unspecified, whereas
        // DateTime.Now is Local.
        public static DateTime NowNoMilliseconds(bool bDoSeconds)
        {
            DateTime dtLocalTimeNow = DateTime.Now;
            int iseconds = 0;
            if (bDoSeconds)
            {
                iseconds = dtLocalTimeNow.Second;
            }
            return new DateTime(dtLocalTimeNow.Year, dtLocalTimeNow.Month, dtLocalTimeNow.Day, dtLocalTimeNow.Hour, dtLocalTimeNow.Minute, iseconds);
        }

        // Same truncation as the local version, but the result keeps DateTimeKind.Utc. Example:
        // 09:12:48.300 UTC becomes 09:12:48, or 09:12:00 with false.
        public static DateTime UTCNowNoMilliseconds(bool bDoSeconds)
        {
            DateTime dtUtcTimeNow = DateTime.UtcNow;
            int iseconds = 0;
            if (bDoSeconds)
            {
                iseconds = dtUtcTimeNow.Second;
            }
            return new DateTime(dtUtcTimeNow.Year, dtUtcTimeNow.Month, dtUtcTimeNow.Day, dtUtcTimeNow.Hour, dtUtcTimeNow.Minute, iseconds, DateTimeKind.Utc);
        }
    }
}
