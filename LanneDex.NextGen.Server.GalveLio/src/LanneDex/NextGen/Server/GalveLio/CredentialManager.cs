namespace LanneDex.NextGen.Server.GalveLio
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
    using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;

    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.NextGen.Common.AssaAbloyObjects;
    using LanneDex.NextGen.Common.SecurityObjects;

    /// <summary>
    ///     Manages duplicate credentials and Undefined credentials.
    ///     Keeps a in-memory cache of all the current credentials.
    /// </summary>
    public abstract class CredentialManager : ICredentialManager, ICredentialManagerInitialize
    {
        /// <summary>
        /// Static, so every CredentialManager instance in the process shares this one lock. All
        /// cache reads and writes below go through it, and Monitor locks are re-entrant, so nested
        /// calls on the same thread do not block.
        /// </summary>
        private static readonly object CredentialLockObject = new object();

        private readonly ICredentialCacheRepository _credentialCacheRepository;

        private bool _isCacheInitialized;

        /// <summary>
        /// All create, change, delete and card-format work is queued here. The tasks run one at a
        /// time in the order they were added, after Start starts the chain.
        /// </summary>
        private readonly TaskChain _taskChain;

        private readonly ILog _log;

        private IBadgeAndAccessRightInformationProvider _badgeAndAccessRightInfoProvider;

        /// <summary>
        /// This is the quiet period before the changes queued for one card format ID are handled.
        /// Calls that arrive while a timer is pending for that ID are folded into it.
        /// </summary>
        private const int BundleCardFormatChangeTimerDelayInMilliseconds = 3000; // 3 seconds
        
        /// <summary>
        /// Keyed by card format ID, with at most one pending one-shot timer per ID. Holding the
        /// Timer here also keeps it referenced until its callback has run.
        /// </summary>
        private readonly Dictionary<int, System.Threading.Timer> _cardFormatChangeTimers = new Dictionary<int, System.Threading.Timer>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CredentialManager"/> class.
        /// </summary>
        /// <param name="log">The log.</param>
        protected CredentialManager(ILog log)
        {
            _log = log;
            _credentialCacheRepository = new CredentialCacheRepository();
            _taskChain = new TaskChain(false);
        }

        /// <summary>
        /// Generates the credential key from the credential values.
        /// </summary>
        /// <param name="guid">The credential GUID.</param>
        /// <param name="chuid">The CHUID.</param>
        /// <param name="chuidFormat">The CHUID format object key.</param>
        /// <param name="cardNumber">The card number.</param>
        /// <param name="facilityCode">The facility code.</param>
        /// <param name="issueCode">The issue code.</param>
        /// <param name="expirationDate">The expiration date.</param>
        /// <returns>The generated credential key.</returns>
        public abstract string GenerateCredentialKey(Guid guid, string chuid, ObjectKey chuidFormat, decimal cardNumber, long facilityCode, int issueCode, DateTime expirationDate);

        /// <summary>
        /// Gets the credential information from the cache with the credential object key.
        /// </summary>
        /// <param name="credentialObjectKey">The credential object key.</param>
        /// <returns>The credential information for the credential with the given credential object key.</returns>
        public ICredentialInformation GetCredentialInformation(ObjectKey credentialObjectKey)
        {
            // Every lookup takes the shared lock, so a reader never sees the cache halfway through
            // a recompute in HandleAssaAbloyCardFormatChange.
            lock (CredentialLockObject)
            {
                return _credentialCacheRepository.GetCredentialInformation(credentialObjectKey);
            }
        }

        /// <summary>
        /// Gets the credential information from the cache with the credential GUID.
        /// </summary>
        /// <param name="guid">The credential Guid.</param>
        /// <returns>The credential information for the credential with the given credential GUID.</returns>
        public ICredentialInformation GetCredentialInformation(Guid guid)
        {
            lock (CredentialLockObject)
            {
                return _credentialCacheRepository.GetCredentialInformation(guid);
            }
        }

        /// <summary>
        /// Gets the credential informations with the given credential key.
        /// </summary>
        /// <param name="credentialKey">The credential key.</param>
        /// <returns>The credential information with the given credential key.</returns>
        public List<ICredentialInformation> GetCredentialInformation(string credentialKey)
        {
            lock (CredentialLockObject)
            {
                return _credentialCacheRepository.GetCredentialInformations(credentialKey);
            }
        }

        /// <summary>
        /// Determines whether the credential info is duplicate.
        /// </summary>
        /// <param name="badgeInfo">The badgeInfo.</param>
        /// <returns>True if the credential is a duplicate; otherwise false.</returns>
        public bool IsDuplicate(IBadgeInformation badgeInfo)
        {
            var credentialKey = GenerateCredentialKey(badgeInfo);
            return IsDuplicate(credentialKey);
        }

        /// <summary>
        /// Determines whether the credential object is duplicate.
        /// </summary>
        /// <param name="credential">The credential object.</param>
        /// <returns>True if the credential is a duplicate; otherwise false.</returns>
        public bool IsDuplicate(Credential credential)
        {
            var credentialKey = GenerateCredentialKey(credential);
            return IsDuplicate(credentialKey);
        }

        /// <summary>
        /// Determines whether the credential key is duplicate.
        /// </summary>
        /// <param name="credentialKey">The credential key.</param>
        /// <returns>True if the credential is a duplicate; otherwise false.</returns>
        private bool IsDuplicate(string credentialKey)
        {
            lock (CredentialLockObject)
            {
                // More than one cached credential with the same key means duplicate. A key held by
                // one credential, or by none, is not a duplicate.
                return _credentialCacheRepository.GetCredentialInformations(credentialKey).Count > 1;
            }
        }

        /// <summary>
        /// Determines whether the credential info is suitable.
        /// </summary>
        /// <param name="badgeInfo">The badgeInfo.</param>
        /// <returns>True if the credential is suitable; otherwise false.</returns>
        public bool IsSuitable(IBadgeInformation badgeInfo)
        {
            var credentialKey = GenerateCredentialKey(badgeInfo);
            return IsSuitable(credentialKey);
        }

        /// <summary>
        /// Determines whether the credential key is suitable.
        /// </summary>
        /// <param name="credentialKey">The credential key.</param>
        /// <returns>True if the credential is suitable; otherwise false.</returns>
        private bool IsSuitable(string credentialKey)
        {
            // A null key is never suitable. This also covers the null original key that can reach
            // this method from CredentialChanged.
            if (credentialKey == null)
            {
                return false;
            }

            // Only the first character is compared, case-sensitively, with the first character of
            // UndefinedCredentialKey. Any key that starts with that same character counts as not
            // suitable, even when the rest of the key differs.
            return string.Compare(credentialKey, 0, Constants.UndefinedCredentialKey, 0, 1, false, CultureInfo.InvariantCulture) != 0;
        }

        /// <summary>
        /// Starts processing the events from the update manager when all the badge information is loaded.
        /// </summary>
        public void Start()
        {
            // With an empty cache there is nothing to wait for, so processing can start at once.
            // Otherwise the flag stays as BadgeInformationInitialized left it.
            if (_credentialCacheRepository.GetAllCredentialInformations().Count == 0)
            {
                _isCacheInitialized = true;
            }

            // The chain is started only when the flag is already true at the moment Start runs. If
            // the flag is false, queued tasks keep waiting.
            if (_isCacheInitialized)
            {
                _taskChain.Start();
            }
        }

        /// <summary>
        /// Handles the bundled changes of a card format.
        /// This will queue the handling of all the assa abloy card formats that use the card format.
        /// </summary>
        /// <param name="cardFormatID">Card format ID.</param>
        public void HandleBundledCardFormatChanges(int cardFormatID)
        {
            // The card format is read fresh from the server, and the shared CardFormat cache is
            // refreshed with it before the dependent formats are looked up.
            var cardFormatObjectKey = new ObjectKey(typeof(CardFormat), cardFormatID);
            var cardFormat = ClientServerConnection.Instance.FindObject(cardFormatObjectKey) as CardFormat;
            if (cardFormat == null)
            {
                // If the card format no longer exists on the server, such as after a delete within
                // the delay, nothing is queued.
                return;
            }

            CacheManager.CardFormat.AddOrUpdate(cardFormat);
 
            var assaAbloyCardFormats = CacheManager.AssaAbloyCardFormat.GetByCardFormatKey(cardFormatObjectKey);
            foreach (var matchingAssaAbloyCardFormat in assaAbloyCardFormats)
            {
                // An old ID of 0 limits the recompute to credentials that already use this CHUID
                // format. One task is queued per matching AssaAbloy card format.
                _taskChain.Add(t => HandleAssaAbloyCardFormatChange(0, matchingAssaAbloyCardFormat.CHUIDFormatID));
            }
        }

        /// <summary>
        /// Bundles the card format and card format field changes.
        /// </summary>
        /// <param name="cardFormatID">The card format id.</param>
        public void BundleCardFormatAndCardFormatFieldChanges(int cardFormatID)
        {
            // Delayed execution is needed after card format and card format field updates, because there is no bundling in the middle layer.
            lock (_cardFormatChangeTimers)
            if (!_cardFormatChangeTimers.TryGetValue(cardFormatID, out var cardFormatChangeTimer))
            {
                // The timer fires once, after the delay, because the period is Timeout.Infinite.
                // Later calls for the same ID during the delay add nothing, so one handling covers
                // all of them.
                cardFormatChangeTimer = new System.Threading.Timer(state =>
                    {
                        try
                        {
                            HandleBundledCardFormatChanges(cardFormatID);
                        }
                        finally
                        {
                            // The entry is removed even if handling throws. This lets the next
                            // change for this ID start a new timer instead of being ignored for
                            // good.
                            lock (_cardFormatChangeTimers) { _cardFormatChangeTimers.Remove(cardFormatID); }
                        }
                    },
                    null,
                    BundleCardFormatChangeTimerDelayInMilliseconds,
                    System.Threading.Timeout.Infinite);

                // This store happens after the timer is created. The callback can only remove the
                // entry after the 3000 ms delay, so the add comes first.
                _cardFormatChangeTimers[cardFormatID] = cardFormatChangeTimer;
            }
        }

        /// <summary>
        ///     Called when the AssaAbloyCardFormat is updated.
        ///     Only badge number length can cause a duplicate or Undefined.
        ///     Only query the total badge list because if an assaabloy credential is duplicate
        ///     then it must also be in the total cardFormat list.
        /// </summary>
        /// <param name="assaAbloyCardFormat">The new assaAbloyCardFormat object.</param>
        /// <param name="e">The event args from the update.</param>
        public void UpdateAssaAbloyCardFormatObjectChangedEvent(AssaAbloyCardFormat assaAbloyCardFormat, EventArgs e)
        {
            // Events that do not carry per-property change details are ignored.
            var eventArgs = e as ObjectChangedEventArgs;
            if (eventArgs == null)
            {
                return;
            }

            var oldChuidFormatID = 0;
            var newChuidFormatID = 0;
            foreach (PropertyChangedEventArgs changedEvent in eventArgs.ChangedProperties)
            {
                // A CHUID format change wins. It supplies the old format ID and stops the scan, so
                // the credentials of both the old and the new format are recomputed. The cast
                // expects the old value to be a boxed int.
                if (changedEvent.Property.Contains("CHUIDFormatID"))
                {
                    oldChuidFormatID = (int)changedEvent.OldValue;
                    newChuidFormatID = assaAbloyCardFormat.CHUIDFormatID;
                    break;
                }

                // A card format change alone keeps the old ID at 0, so only credentials already on
                // the current CHUID format are recomputed. The scan goes on in case a CHUID format
                // change follows.
                if (changedEvent.Property.Contains("CardFormatID"))
                {
                    newChuidFormatID = assaAbloyCardFormat.CHUIDFormatID;
                }
            }

            // No relevant property changed, or the format ID is 0, so nothing is queued.
            if (newChuidFormatID == 0)
            {
                return;
            }

            _taskChain.Add(t => HandleAssaAbloyCardFormatChange(oldChuidFormatID, newChuidFormatID));
        }

        /// <summary>
        ///     Called when the AssaAbloyCardFormat is created.
        ///     Only badge number length can cause a duplicate or Undefined.
        ///     Only query the total badge list because if an assaabloy credential is duplicate
        ///     then it must also be in the total cardFormat list.
        /// </summary>
        /// <param name="aaCardFormat">The new assaAbloyCardFormat object.</param>
        /// <param name="e">The event args from the update.</param>
        public void UpdateAssaAbloyCardFormatObjectCreatedEvent(AssaAbloyCardFormat aaCardFormat, EventArgs e)
        {
            // A new format can turn credentials that use its CHUID format from undefined into
            // defined, so those credentials are recomputed.
            _taskChain.Add(t => HandleAssaAbloyCardFormatChange(0, aaCardFormat.CHUIDFormatID));
        }

        /// <summary>
        ///     Called when the AssaAbloyCardFormat is deleted.
        ///     Only badge number length can cause a duplicate or Undefined.
        ///     Only query the total badge list because if an assaabloy credential is duplicate
        ///     then it must also be in the total cardFormat list.
        /// </summary>
        /// <param name="aaCardFormat">The new assaAbloyCardFormat object.</param>
        /// <param name="e">The event args from the update.</param>
        public void UpdateAssaAbloyCardFormatObjectDeletedEvent(AssaAbloyCardFormat aaCardFormat, EventArgs e)
        {
            // Deletion recomputes the same set of credentials. Their keys may now come out
            // undefined.
            _taskChain.Add(t => HandleAssaAbloyCardFormatChange(0, aaCardFormat.CHUIDFormatID));
        }

        private void HandleAssaAbloyCardFormatChange(int oldChuidFormatID, int newChuidFormatID)
        {
            lock (CredentialLockObject)
            {
                // This snapshot must be taken before the cache is recomputed. The sets compared
                // below depend on the before and after states of the same duplicate query.
                var previouslyDefinedDuplicatesWithDefinedCredentialKey = GetDuplicatesWithDefinedCredentialKey();

                // Credentials on either format are collected, so ones that moved away from the old
                // format are re-keyed as well.
                var credentials = GetCredentialsUsingChuidFormats(oldChuidFormatID, newChuidFormatID);
                UpdateCredentialManagersCache(credentials, out var definedCredentials, out var undefinedCredentials);

                var currentlyDefinedDuplicatesWithDefinedCredentialKey = GetDuplicatesWithDefinedCredentialKey();

                // Credentials that were duplicates before, are not duplicates now, and did not
                // become undefined get downloaded again. Example: before {A,B,C}, after {C},
                // undefined {B} gives {A}.
                var credentialsToBeDownloaded = previouslyDefinedDuplicatesWithDefinedCredentialKey.Except(currentlyDefinedDuplicatesWithDefinedCredentialKey).Except(undefinedCredentials); // New Credential or still Duplicate.
                // Only duplicates that are new in this pass are flagged. Ones that were already
                // flagged are not raised again.
                var duplicateCredentials = currentlyDefinedDuplicatesWithDefinedCredentialKey.Except(previouslyDefinedDuplicatesWithDefinedCredentialKey); // Still a Duplicate.
                // Re-keyed credentials that are defined and not duplicates are added to the list
                // above. With re-keyed defined {D,C} this gives {D,A}. The list is a union, so
                // each credential is downloaded once.
                var undefinedCredentialsToBeDownloaded = definedCredentials.Except(currentlyDefinedDuplicatesWithDefinedCredentialKey).Union(credentialsToBeDownloaded); // New Credential or Secondary Duplicate.

                // All three sequences are deferred LINQ queries, so they are evaluated here while
                // the lock is still held.
                RaiseBadgeInformationEvents(duplicateCredentials, undefinedCredentials, undefinedCredentialsToBeDownloaded);
            }
        }

        /// <summary>
        /// Gets the duplicates with the defined credential key.
        /// </summary>
        /// <returns>List of duplicate credential informations.</returns>
        private List<ICredentialInformation> GetDuplicatesWithDefinedCredentialKey()
        {
            return _credentialCacheRepository.GetAllCredentialInformations()
                .GroupBy(x => x.CredentialKey, x => x.CredentialGuid, (credKey, credGuid) => new { CredentialKey = credKey, CredentialGuid = credGuid.ToList() }) // Group the badges by their CredentialKeys.
                .SelectMany(cred => cred.CredentialGuid, (cred, guid) => new { cred, guid }) // Convert it back to a flat list again.
                .Where(a => a.cred.CredentialGuid.Count > 1) // Only keep duplicates.
                .Where(a => a.cred.CredentialKey != Constants.UndefinedCredentialKey) // Ignore undefined objects.
                .Select(a => GetCredentialInformation(a.guid)) // Return the original badge objects.
                .ToList();
        }

        /// <summary>
        /// Gets all Undefined credentials.
        /// </summary>
        /// <returns>List of Undefined credential informations.</returns>
        private List<ICredentialInformation> GetCredentialsWithUndefinedCredentialKey()
        {
            return _credentialCacheRepository.GetAllCredentialInformations().Where(x => x.CredentialKey == Constants.UndefinedCredentialKey).ToList();
        }

        /// <summary>
        /// Gets the credential informations using chuid formats.
        /// </summary>
        /// <param name="oldChuidFormatID">The old chuid format id.</param>
        /// <param name="newChuidFormatID">The new chuid format id.</param>
        /// <returns>The credentials using chuid formats.</returns>
        private List<ICredentialInformation> GetCredentialsUsingChuidFormats(int oldChuidFormatID, int newChuidFormatID)
        {
            var newChuidFormatObjectKey = new ObjectKey(typeof(CHUIDFormat), newChuidFormatID);
            
            // If the old chuid format is 0 that means the credential is originally undefined and has been updated to use a chuid format.
            if (oldChuidFormatID == 0)
            {
                // With an old ID of 0 only the new format matters. Comparison is by ObjectKey,
                // built from the type and the ID.
                return _credentialCacheRepository.GetAllCredentialInformations().Where(x => x.CHUIDFormatObjectKey == newChuidFormatObjectKey).ToList();
            }

            var oldChuidFormatObjectKey = new ObjectKey(typeof(CHUIDFormat), oldChuidFormatID);
            return _credentialCacheRepository.GetAllCredentialInformations().Where(x => x.CHUIDFormatObjectKey == newChuidFormatObjectKey || x.CHUIDFormatObjectKey == oldChuidFormatObjectKey).ToList();
        }

        /// <summary>
        /// Updates the credential managers cache for the input credentials.
        /// </summary>
        /// <param name="credentialInformation">The credential information.</param>
        /// <param name="definedCredentials">The defined credentials.</param>
        /// <param name="undefinedCredentials">The undefined credentials.</param>
        private void UpdateCredentialManagersCache(List<ICredentialInformation> credentialInformation, out List<ICredentialInformation> definedCredentials, out List<ICredentialInformation> undefinedCredentials)
        {
            definedCredentials = new List<ICredentialInformation>();
            undefinedCredentials = new List<ICredentialInformation>();

            // Only credentials whose key actually changes are rewritten and reported. Unchanged
            // ones show up in neither output list.
            foreach (var credential in credentialInformation)
            {
                // Recalculate this badge credential cacheKey. It is done here because badge overrides may have caused a new badge to now be defined.
                var credentialKey = GenerateCredentialKey(credential);
                if (credential.CredentialKey != credentialKey)
                {
                    // Update credential.
                   var oldChuidFormatID = Convert.ToInt32(credential.CHUIDFormatObjectKey.Values[0]);
                   var credentialID = Convert.ToInt32(credential.CredentialObjectKey.Values[0]);
                   var personnelID = Convert.ToInt32(credential.PersonKey.Values[0]);
                    var updatedCredentialInformation = new CredentialInformation(credential.BadgeNumber, credential.CHUID, oldChuidFormatID, credential.CredentialGuid, credentialID, personnelID, credential.FacilityCode, credentialKey, credential.IssueCode, credential.CredentialExpirationDate);
                    // The cache entry is replaced under the same credential object key, so later
                    // duplicate queries see the new key.
                    _credentialCacheRepository.AddOrUpdateCredential(credential.CredentialObjectKey, updatedCredentialInformation);
                    // An entry goes into exactly one of the two output lists, based on whether its
                    // new key is the undefined key.
                    if (updatedCredentialInformation.CredentialKey == Constants.UndefinedCredentialKey)
                    {
                        undefinedCredentials.Add(updatedCredentialInformation);
                    }
                    else
                    {
                        definedCredentials.Add(updatedCredentialInformation);
                    }
                }
            }
        }

        /// <summary>
        /// Raises badge information events for the collected credentials of different types.
        /// </summary>
        /// <param name="duplicateCredentials">The duplicate credentials.</param>
        /// <param name="undefinedCredentials">The Undefined credentials.</param>
        /// <param name="toBeDownloadedCredentials">The to be downloaded credentials.</param>
        private void RaiseBadgeInformationEvents(IEnumerable<ICredentialInformation> duplicateCredentials, IEnumerable<ICredentialInformation> undefinedCredentials, IEnumerable<ICredentialInformation> toBeDownloadedCredentials)
        {
            foreach (var duplicateCredential in duplicateCredentials)
            {
                // true asks the provider to flag the credential, here as a duplicate.
                _badgeAndAccessRightInfoProvider.RaiseBadgeInformationEvent(duplicateCredential.CredentialGuid, true);
            }

            foreach (var undefinedCredential in undefinedCredentials)
            {
                // Undefined credentials are flagged in the same way, with true.
                _badgeAndAccessRightInfoProvider.RaiseBadgeInformationEvent(undefinedCredential.CredentialGuid, true);
            }

            foreach (var toBeDownloadedCredential in toBeDownloadedCredentials)
            {
                // false asks the provider to treat the credential as usable again and download it.
                _badgeAndAccessRightInfoProvider.RaiseBadgeInformationEvent(toBeDownloadedCredential.CredentialGuid, false);
            }
        }

        /// <summary>
        /// Called when credential is changed.
        /// </summary>
        /// <param name="credential">The credential object associated with updated credential.</param>
        /// <param name="e">The event args for the credential update [old value, new value].</param>
        public void ProcessCredentialChanged(Credential credential, ObjectChangedEventArgs e)
        {
            // The work is queued instead of run here, so it stays in order with the other cache
            // updates.
            _taskChain.Add(t => CredentialChanged(credential, e));
        }

        /// <summary>
        /// Called when credential is changed.
        /// </summary>
        /// <param name="credential">The credential object associated with updated credential.</param>
        /// <param name="e">The event args for the credential update [old value, new value].</param>
        private void CredentialChanged(Credential credential, ObjectChangedEventArgs e)
        {
            lock (CredentialLockObject)
            {                
                // The checks run inside the lock and inside the queued task, so a dropped event is
                // only logged.
                if (e == null || credential == null)
                {
                    _log.Info("AAL-I7010: The credentialChangedEventArgs or credentialObj is null.");
                    return;
                }

                if (_badgeAndAccessRightInfoProvider == null)
                {
                    _log.Info("AAL-I7010: The BadgeAndAccessRightsProvider was not initialized.");
                    return;
                }

                // Recalculate the CredentialKey for the changed badge and update our cache dictionaries.
                var credentialKey = GenerateCredentialKey(credential);

                // Update our cache with a new credential information object.
                var updatedCredentialInformation = new CredentialInformation(credential, credentialKey);

                // Get the old credentialKey for comparison.
                var originalCredentialKey = _credentialCacheRepository.GetCredentialInformation(credential.ObjectKey).CredentialKey;

                // The cache is updated first, so the duplicate counts below already reflect the
                // new key.
                _credentialCacheRepository.AddOrUpdateCredential(updatedCredentialInformation.CredentialObjectKey, updatedCredentialInformation);

                if (credentialKey != originalCredentialKey)
                {
                    // The original key had other credentials on it before this change. If exactly
                    // one remains, it is no longer a duplicate and gets downloaded again.
                    if (originalCredentialKey != null)
                    {
                        // Update the badge with the same Credential Key as the changed badge if is not duplicate anymore (or still duplicate).
                        var duplicateBadges = _credentialCacheRepository.GetCredentialInformations(originalCredentialKey);
                        if (duplicateBadges?.Count == 1)
                        {
                            _badgeAndAccessRightInfoProvider.RaiseBadgeInformationEvent(duplicateBadges[0].CredentialGuid, false);
                        }
                    }

                    // A credential that moves from a suitable key to an unsuitable one is flagged.
                    // Moving the other way raises nothing here.
                    if (IsSuitable(originalCredentialKey) && !IsSuitable(credentialKey))
                    {
                        _badgeAndAccessRightInfoProvider.RaiseBadgeInformationEvent(credential.GUID, true);
                    }

                    // Every credential sharing the new key, including this one, is flagged. With
                    // keys K,K,K after the change, three events are raised.
                    if (IsDuplicate(credentialKey))
                    {
                        // Flag the changed badge as duplicate whether it is in progress or not, as the actions to this will only be triggered if the credential is in progress.
                        var duplicateBadges = _credentialCacheRepository.GetCredentialInformations(credentialKey);
                        foreach (var duplicateBadge in duplicateBadges)
                        {
                            _badgeAndAccessRightInfoProvider.RaiseBadgeInformationEvent(duplicateBadge.CredentialGuid, true);
                        }

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Called when credential is deleted.
        /// </summary>
        /// <param name="credential">The credential object associated with the deleted credential.</param>
        /// <param name="e">The event args for the credential update.</param>
        public void ProcessCredentialDeleted(Credential credential, ObjectDeletedEventArgs e)
        {
            // Queued so the deletion runs in order after any earlier create or change for the same
            // credential.
            _taskChain.Add(t => CredentialDeleted(credential, e));
        }

        /// <summary>
        /// Called when credential is deleted.
        /// </summary>
        /// <param name="credential">The credential object associated with the deleted credential.</param>
        /// <param name="e">The event args for the credential update.</param>
        private void CredentialDeleted(Credential credential, ObjectDeletedEventArgs e)
        {
            lock (CredentialLockObject)
            {                if (credential == null || e == null)
                {
                    return;
                }
                
                if (_badgeAndAccessRightInfoProvider == null)
                {
                    _log.Info("AAL-I6930: The BadgeAndAccessRightsProvider was not initialized.");
                    return;
                }

                // The key is recomputed from the deleted object, not read from the cache. The
                // lookup below matches the cached entries only if the two keys agree.
                var credentialKey = GenerateCredentialKey(credential);
                _credentialCacheRepository.RemoveCredential(credential.ObjectKey);

                // Update 1 of the badges with the same cacheKey as the deleted one if is not a duplicate anymore.
                var duplicateBadges = _credentialCacheRepository.GetCredentialInformations(credentialKey);
                // Exactly one survivor means that credential has stopped being a duplicate. With
                // zero left, or two or more, nothing is raised.
                if (duplicateBadges.Count == 1)
                {
                    _badgeAndAccessRightInfoProvider.RaiseBadgeInformationEvent(duplicateBadges[0].CredentialGuid, false);
                }
            }
        }

        /// <summary>
        /// Called when credential is created.
        /// </summary>
        /// <param name="credential">The credential object associated with new credential.</param>
        /// <param name="e">The event args for the credential update.</param>
        public void ProcessCredentialCreated(Credential credential, ObjectCreatedEventArgs e)
        {
            _taskChain.Add(t => CredentialCreated(credential, e));
        }

        /// <summary>
        /// Called when credential is created.
        /// </summary>
        /// <param name="credential">The credential object associated with new credential.</param>
        /// <param name="e">The event args for the credential update.</param>
        private void CredentialCreated(Credential credential, ObjectCreatedEventArgs e)
        {
            lock (CredentialLockObject)
            {
                if (credential == null || e == null)
                {
                    return;
                }
                
                if (_badgeAndAccessRightInfoProvider == null)
                {
                    _log.Info("AAL-I6850: The BadgeAndAccessRightsProvider was not initialized.");
                    return;
                }

                // Generate the CredentialKey for the new credential and add it to our caching dictionaries.
                var credentialKey = GenerateCredentialKey(credential);
                var credentialInformation = new CredentialInformation(credential, credentialKey);
                // The lookup runs before the new entry is added, so the count covers only
                // credentials that were already cached.
                var existingBadges = _credentialCacheRepository.GetCredentialInformations(credentialInformation.CredentialKey);

                if (existingBadges.Count > 0)
                {
                    // Flag the new badge as duplicate if the Credential Key already exists.
                    var newBadgeFound = existingBadges.Any(x => x.CredentialGuid == credential.GUID);
                    if (!newBadgeFound)
                    {
                        _badgeAndAccessRightInfoProvider.RaiseBadgeInformationEvent(credential.GUID, true);
                    }

                    // If the credential was already cached and it is the only holder of its key,
                    // no events are raised. Otherwise every existing holder is flagged, including
                    // it.
                    if (!newBadgeFound || existingBadges.Count > 1)
                    {
                        // Update the existing badge as duplicate whether it is in progress or not, as the actions to this will only be triggered if the badge is in progress.
                        foreach (var existingBadge in existingBadges)
                        {
                            _badgeAndAccessRightInfoProvider.RaiseBadgeInformationEvent(existingBadge.CredentialGuid, true);
                        }
                    }
                }

                // The entry is added after the checks, whether or not any events were raised.
                _credentialCacheRepository.AddOrUpdateCredential(credentialInformation.CredentialObjectKey, credentialInformation);
            }
        }

        /// <summary>
        /// Indicated that all the credential information is loaded from Server.
        /// </summary>
        /// <param name="badgeAndAccessRightInfoProvider">The information provider responsible for getting.
        /// Credential and all its extensions.</param>
        /// <returns>Returns true is the credential data was loaded successfully.</returns>
        public bool BadgeInformationInitialized(IBadgeAndAccessRightInformationProvider badgeAndAccessRightInfoProvider)
        {
            lock (CredentialLockObject)
            {
                // The provider is stored even when it is null. Later handlers check for null and
                // log instead of raising events.
                _badgeAndAccessRightInfoProvider = badgeAndAccessRightInfoProvider;
                if (_badgeAndAccessRightInfoProvider == null)
                {
                    _log.Info("AAL-I6770: The BadgeAndAccessRightsProvider was not initialized.");
                    return false;
                }

                // This initial pass flags every duplicate and every undefined credential. Nothing
                // is marked for download at this point.
                var duplicateChuids = GetDuplicatesWithDefinedCredentialKey();
                var undefinedChuids = GetCredentialsWithUndefinedCredentialKey();
                RaiseBadgeInformationEvents(duplicateChuids, undefinedChuids, new List<ICredentialInformation>());
                // The flag is set only after the initial events have been raised. A later Start
                // call then starts the task chain.
                _isCacheInitialized = true;
                return true;
            }
        }

        /// <summary>
        /// Adds the credential of the badge information to the cache during initialization.
        /// </summary>
        /// <param name="badgeInformation">The badge information.</param>
        /// <param name="personnelId">The personnel identifier to whom badge was assigned.</param>
        public void AddCredentialDuringInitialization(IBadgeInformation badgeInformation, int personnelId)
        {
            lock (CredentialLockObject)
            {
                // These direct casts expect boxed int values in the object identifiers. Other
                // shapes throw, unlike the Convert.ToInt32 calls used elsewhere.
                var chuidFormatID = (int)(badgeInformation.CHUIDObjectKey).Values[0];
                var credentialID = (int)(badgeInformation.BadgeObjectKey).Values[0];
                var credentialKey = GenerateCredentialKey(badgeInformation);
                var credentialInformation = new CredentialInformation(badgeInformation.BadgeNumber, badgeInformation.CHUID, chuidFormatID, badgeInformation.BadgeGuid, credentialID, personnelId, badgeInformation.FacilityCode, credentialKey, badgeInformation.IssueCode, badgeInformation.ExpirationTimeAsEntered);
                _credentialCacheRepository.AddOrUpdateCredential(credentialInformation.CredentialObjectKey, credentialInformation);
            }
        }

        /// <summary>
        /// Stops processing events from the update manager.
        /// </summary>
        public void Stop()
        {
            // Cancel stops the task chain. Pending card format timers are left as they are.
            _taskChain.Cancel();
        }

        /// <summary>
        /// Generates the credential key for a credential.
        /// </summary>
        /// <param name="credential">The credential object.</param>
        /// <returns>The generated credential key.</returns>
        private string GenerateCredentialKey(Credential credential)
        {
            return GenerateCredentialKey(credential.GUID, credential.CHUID, credential.CHUIDFormatKey,
                credential.CardNumber, credential.FacilityCode, credential.IssueCode, credential.ExpirationDateTime);
        }

        /// <summary>
        /// Generates the credential key for a credential.
        /// </summary>
        /// <param name="credentialInfo">The credential information object.</param>
        /// <returns>The generated credential key.</returns>
        private string GenerateCredentialKey(ICredentialInformation credentialInfo)
        {
            return GenerateCredentialKey(credentialInfo.CredentialGuid, credentialInfo.CHUID, credentialInfo.CHUIDFormatObjectKey,
                credentialInfo.BadgeNumber, credentialInfo.FacilityCode, credentialInfo.IssueCode, credentialInfo.CredentialExpirationDate);
        }

        /// <summary>
        /// Generates the credential key for a credential.
        /// </summary>
        /// <param name="badgeInfo">The badge information object.</param>
        /// <returns>The generated credential key.</returns>
        private string GenerateCredentialKey(IBadgeInformation badgeInfo)
        {
            return GenerateCredentialKey(badgeInfo.BadgeGuid, badgeInfo.CHUID, badgeInfo.CHUIDObjectKey,
                badgeInfo.BadgeNumber, badgeInfo.FacilityCode, badgeInfo.IssueCode, badgeInfo.ExpirationTimeAsEntered);
        }
    }
}
