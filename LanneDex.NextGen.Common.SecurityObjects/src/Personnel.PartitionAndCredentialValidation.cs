using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjects.Properties;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    #region Personnel Class
    /// <summary>
    /// Personnel represents the personnel object everything related to personnel data
    /// is located within this class (i.e. name, phone, email, etc...).
    /// </summary>
    public partial class Personnel : DataServiceObject, IProcessActionable, LanneDex.NextGen.Common.SecurityObjectDefinitions.IPersonnel
    {
        #region Internal Methods

        /// <summary>
        /// Validates the change partition.
        /// </summary>
        /// <param name="currentOperator">Upon calling this method this will equal the operator deleting the object.</param>
        /// <param name="oldPartitionID">The partition ID the object currently uses.</param>
        /// <param name="newPartitionID">The partition ID the object will use if everything here passes this check.</param>
        protected void ValidateChangePartition(IDataServiceObject currentOperator, int oldPartitionID, int newPartitionID)
        {
            // The server-side partition check applies only when multiple servers are authorized.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                AppServerValidationHelper.ValidatePartitionChange(this);
            }

            string editVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor";
            bool hasVerbForType = false;

            // With no operator, or one that is not an ICoreOperator, the privilege checks are
            // skipped. The uniqueness and type checks below still run.
            if (currentOperator != null)
            {
                var enterpriseOperator = currentOperator as ICoreOperator;
                if (enterpriseOperator != null)
                {
                    // Check privilege to change assigned Credential objects partitions
                    hasVerbForType = EnterpriseAuthorizationService.CurrentProvider.HasVerbForType(enterpriseOperator.WindowsPrincipal, editVerb, typeof(Credential).FullName, newPartitionID);
                    // Edit rights on both Credential and Images are required in the target
                    // partition. The Images check runs only if the Credential check passed.
                    if (hasVerbForType)
                    {
                        hasVerbForType = EnterpriseAuthorizationService.CurrentProvider.HasVerbForType(enterpriseOperator.WindowsPrincipal, editVerb, typeof(Images).FullName, newPartitionID);
                    }

                    object[] args = { ClassType.Name };
                    if (hasVerbForType == false)
                    {
                        var dex = new DataServiceException("NoPrivToChangeToPartition", ClassType, args);
                        dex.ReasonCode = DataServiceLayerExceptionCode.PermissionDenied;
                        throw dex;
                    }

                    // The same pair of rights is then required in the source partition. The "to"
                    // failure is reported before the "from" failure.
                    hasVerbForType = EnterpriseAuthorizationService.CurrentProvider.HasVerbForType(enterpriseOperator.WindowsPrincipal, editVerb, typeof(Credential).FullName, oldPartitionID);
                    if (hasVerbForType)
                    {
                        hasVerbForType = EnterpriseAuthorizationService.CurrentProvider.HasVerbForType(enterpriseOperator.WindowsPrincipal, editVerb, typeof(Images).FullName, oldPartitionID);
                    }

                    if (hasVerbForType == false)
                    {
                        var dex = new DataServiceException("NoPrivToChangeFromPartition", ClassType, args);
                        dex.ReasonCode = DataServiceLayerExceptionCode.PermissionDenied;
                        throw dex;
                    }
                }
            }

            // Validate for unique text12 value
            if (!ValidateText12UniqueValue(this.Text12, this.ObjectID, this.PartitionID))
            {
                var text12DuplicateException = new DataServiceObjectValidationException("Text12NotUnique", typeof(Personnel));
                text12DuplicateException.ReasonCode = DataServiceLayerExceptionCode.PermissionDenied;
                throw text12DuplicateException;
            }

            // Validate for unique int6 value
            if (!ValidateInt6UniqueValue(this.Int6.ToString(), this.ObjectID, this.PartitionID))
            {
                var text12DuplicateException = new DataServiceObjectValidationException("Int6NotUnique", typeof(Personnel));
                text12DuplicateException.ReasonCode = DataServiceLayerExceptionCode.PermissionDenied;
                throw text12DuplicateException;
            }

            // These run only after the privilege and uniqueness checks have passed.
            ValidatePersonType();
            ValidateOperatorPartition();
            ValidateSupervisionOption();
        }

        /// <summary>
        /// Validates the integer fields by checking if the values are provided within proper range.
        /// </summary>
        /// <exception cref="DataServiceObjectValidationException"></exception>
        public void ValidateIntegerFields()
        {
            // The message receives the field's display name and long.MaxValue as the upper bound.
            string firstInvalidField = GetFirstInvalidField();
            if (firstInvalidField != null)
            {
                object[] args = { firstInvalidField, long.MaxValue.ToString() };
                DataServiceObjectValidationException dex = new DataServiceObjectValidationException("InvalidIntegerFieldValue4", typeof(Personnel), args);
                dex.ReasonCode = DataServiceLayerExceptionCode.PermissionDenied;
                throw dex;
            }
        }

        /// <summary>
        /// Gets the first field that has incorrect value.
        /// </summary>
        public string GetFirstInvalidField()
        {
            // Fields are checked in order Int1 to Int9, and only the first failing one is
            // reported. Null means every field is in range.
            if ((Int1 >= 0 && Int1 <= long.MaxValue) == false)
            {
                return Resources.Int1;
            }
            else if ((Int2 >= 0 && Int2 <= long.MaxValue) == false)
            {
                return Resources.Int2;
            }
            else if ((Int3 >= 0 && Int3 <= long.MaxValue) == false)
            {
                return Resources.Int3;
            }
            else if ((Int4 >= 0 && Int4 <= long.MaxValue) == false)
            {
                return Resources.Int4;
            }
            else if ((Int5 >= 0 && Int5 <= long.MaxValue) == false)
            {
                return Resources.Int5;
            }
            else if ((Int6 >= 0 && Int6 <= long.MaxValue) == false)
            {
                return Resources.Int6;
            }
            else if ((Int7 >= 0 && Int7 <= long.MaxValue) == false)
            {
                return Resources.Int7;
            }
            else if ((Int8 >= 0 && Int8 <= long.MaxValue) == false)
            {
                return Resources.Int8;
            }
            else if ((Int9 >= 0 && Int9 <= long.MaxValue) == false)
            {
                return Resources.Int9;
            }

            return null;
        }

        /// <summary>
        /// Validates the credentials.
        /// </summary>
        public void ValidateCredentials(bool canAssignClearance)
        {
            // Temporary credentials are stripped only in the import context. Elsewhere they stay
            // and are handled by the deletion logic below.
            bool isImportProcess = this.ContextId == ImportProcessor.Context;
            if (isImportProcess)
            {
                // Remove temporary Temporary Credential objects
                var temporaryCredentials = from c in Container.OfType<Credential>()
                                           where c.Temporary
                                           select c;
                // The query is materialized before removal so that the container is not changed
                // while it is being enumerated.
                foreach (var tc in temporaryCredentials.ToArray())
                {
                    Container.Remove(tc);
                }
            }

            // The defaults apply when a variable is not set: 5 cards, extension off, general PIN
            // off.
            _maxCardsPerPerson = CCureSystemVariables.GetSystemVariableInt("Personnel", "MaxCardsPerPerson", 5, false);
            _extendMaxCardsPerPerson = CCureSystemVariables.GetSystemVariableBool("Personnel", "ExtendMaxCardsPerPerson", false, false);
            _useGeneralPIN = CCureSystemVariables.GetSystemVariableBool("Personnel", "UseGeneralPINForPINOnly", false, false);

            int numberOfPinOnlyCredentials = 0, numberOfChangedCredentials = 0, numberOfChanges = 0, numberOfCardsThisPerson = 0;
            var currentCredentials = Container.OfType<Credential>().ToArray() ?? new Credential[0];
            bool hasNewObjects = currentCredentials.Any(c => c.State == ObjectState.New || c.State == ObjectState.Modified);
            var hasRealObjectsToAdd = currentCredentials.Any(c => c.State == ObjectState.RealObject);
            // Persisted credentials are merged in only when something is new or modified, the
            // container was not loaded yet, and it holds no real objects. This way the badge
            // limits count what the person already has. For example, with 4 saved badges and 2
            // being added, the count reaches 6, which exceeds the default limit of 5.
            if (hasNewObjects && !_containerLoaded && !hasRealObjectsToAdd)
            {
                using (var credentialsCollection = ClientServerConnection.Instance.FindCollection(typeof(Credential), "PersonnelID = ?", ObjectID) as IDataServiceCollection)
                {
                    var realObjectCredentials = from c in credentialsCollection.Cast<Credential>()
                                                where currentCredentials.All(c1 => c.ObjectID != c1.ObjectID)
                                                select c;
                    foreach (var c in realObjectCredentials)
                    {
                        Container.Add(c);
                    }
                }
            }

            // Determine the original number of credentials before these changes.
            foreach (var credential in Container.OfType<Credential>())
            {
                // Credentials of the hidden personnel record are excluded from the privilege
                // check, the counts and the ordering.
                if (credential.PersonnelID != HiddenPersonnel.HIDDEN_PERSONNEL_ID)
                {
                    if (MarkForDeletion)
                    {
                        // When the person is deleted, temporary credentials are returned and
                        // unmarked so they outlive the person. The continue keeps them out of the
                        // privilege check and all counts.
                        if (credential.Temporary)
                        {
                            ReturnTemporaryCredential(credential);
                            credential.MarkForDeletion = false;
                            continue;
                        }

                        // Requested behaviour
                        credential.SetNull("DisabledByID");
                    }
                    if (canAssignClearance)
                    {
                        // Only additions and deletions count as changes. Modifications of existing
                        // credentials do not.
                        if (credential.State == ObjectState.New || credential.MarkForDeletion)
                        {
                            // Record the number of credentials being modified/added/deleted during this transaction so that we can set
                            // Personnel task expiration dates 
                            numberOfChanges++;
                        }
                    }
                    else
                    {
                        var dex = new DataServiceException("NoPrivilegeForAddCredential", typeof(Personnel));
                        dex.ReasonCode = DataServiceLayerExceptionCode.PermissionDenied;
                        throw dex;
                    }

                    if (credential.MarkForDeletion)
                    {
                        numberOfChangedCredentials += 1;
                        // Deleted credentials get ProcessingOrder 1..n in this loop. New
                        // credentials continue from n+1 in the later loop, so deletions are
                        // ordered before additions. For example, 2 deletions get 1 and 2, and the
                        // new badge gets 3. The value is mirrored into ObjectKey.Tag only when the
                        // Tag already has that key.
                        credential.ProcessingOrder = numberOfChangedCredentials;//Set ProcessingOrder property
                        if(credential.ObjectKey != null && credential.ObjectKey.Tag != null && credential.ObjectKey.Tag.ContainsKey("ProcessingOrder")) {
                            (credential.ObjectKey.Tag)["ProcessingOrder"] =numberOfChangedCredentials;//Set ProcessingOrder property
                        }
                        
                    }
                    else if (!credential.MarkForDeletion)
                    {
                        // The badge name follows the person's name for new credentials and for
                        // non-temporary ones. Existing temporary badges keep their own name.
                        if (!credential.Temporary || credential.State == ObjectState.New)
                        {
                            // We want to ensure the name of the credential agrees with the Personnel name.  To do this, for 
                            // all new saves we will explicitly set the Credential's Name to agree.  Otherwise, this will only 
                            // be done for modifications as long as the credential is not temporary
                            credential.Name = Name;
                        }

                        if (credential.AccessType == PersonnelAccessTypes.PINOnly)
                        {
                            // Count the number of PINOnly credentials, pull out the PIN.
                            if (_useGeneralPIN)
                            {
                                // With the general PIN option on, the person's PIN is taken from
                                // the PIN-only credential. Because only one is allowed, there is a
                                // single source.
                                PIN = credential.PIN;
                            }

                            numberOfPinOnlyCredentials++;
                        }

                        if (_extendMaxCardsPerPerson)
                        {
                            //if credential is disabled, lost or stolen
                            //no need to validate any more and ignore it in calculatin of maximum credential
                            if (!credential.Disabled && !credential.Stolen && !credential.Lost)
                                numberOfCardsThisPerson++;
                        }
                        else
                            numberOfCardsThisPerson++;

                        // Is the number of cards, including what the Personnel currently has and what has been added during this transaction,
                        // greater than the max # of cards allowed for users.
                        object[] args = { _maxCardsPerPerson };

                        // The limit is checked while counting, so the save fails at the first card
                        // that pushes the running count over _maxCardsPerPerson. With a limit of
                        // 5, the sixth counted card throws.
                        if (numberOfCardsThisPerson > _maxCardsPerPerson)
                        {
                            var dex = new DataServiceObjectValidationException("TooManyCredentials", typeof(Personnel), args);
                            dex.ReasonCode = DataServiceLayerExceptionCode.PermissionDenied;
                            throw dex;
                        }

                        // Is the number of Pin Olny credentials greater than 1
                        if (numberOfPinOnlyCredentials > 1)
                        {
                            var dex = new DataServiceObjectValidationException("PersonAlreadyHasAPINOnlyCredential", typeof(Personnel), args);
                            dex.ReasonCode = DataServiceLayerExceptionCode.PermissionDenied;
                            throw dex;
                        }
                    }
                }
            }

            // Loop again through the credentials and then set the Credential's NumberOfChangesThisTransaction 
            // to the num (numberOfChanges) which we determiend in the loop above.
            if (numberOfChanges != 0)
            {
                foreach (var credential in Container.OfType<Credential>())
                {
                    if (credential.MarkForDeletion != true)
                    {
                        if (credential.State == ObjectState.New)
                        {
                            credential.NumberOfChangesThisTransaction = numberOfChanges;
                            // This continues the same counter used for deletions, so new
                            // credentials always come after every deleted one.
                            numberOfChangedCredentials += 1;
                            credential.ProcessingOrder = numberOfChangedCredentials;
                        }
                    }
                    else
                    {
                        // Every credential marked for deletion receives the total, not just the
                        // ones counted above.
                        credential.NumberOfChangesThisTransaction = numberOfChanges;
                        if (credential.ObjectKey != null && credential.ObjectKey.Tag != null && credential.ObjectKey.Tag.ContainsKey("NumberOfChangesThisTransaction"))
                        {
                            (credential.ObjectKey.Tag)["NumberOfChangesThisTransaction"] = numberOfChanges;//Set NumberOfChangesThisTransaction property
                        }
                    }
                }
            }
            // Loop through the credentials.
            foreach (var credential in Container.OfType<Credential>())
            {
                // CHUID format is validated only for credentials that remain after this save.
                if (!credential.MarkForDeletion)
                {
                    // Validate the CHUID format if CHUID format is enabled.        
                    credential.ValidateCHUIDFormatEnabled();
                }
            }
        }
        #endregion

        /// <summary>
        /// Gets the application server id responsible for this Personnel.
        /// </summary>
        public int AppServerID
        {
            get
            {
                // A value of 0 or less means no server has been resolved, so the lookup is
                // repeated on each read until one is found. It stays non-positive if no
                // responsible server exists for the partition.
                if (_appServerID <= 0)
                {
                    CoreApplicationServer appServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(PartitionID);

                    if (appServer != null)
                    {
                        _appServerID = appServer.ObjectID;
                    }
                }

                return _appServerID;
            }
        }

        /// <summary>
        /// Validates the clearances.
        /// </summary>
        public void ValidateClearances(bool canAssignClearance)
        {
            // This passes true as the second argument of the two-argument overload.
            ValidateClearances(canAssignClearance, true);
        }
    }
    #endregion
}
