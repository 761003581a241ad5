namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    using Cache;
    using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;
    using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.NextGen.Server.GalveLio;

    /// <summary>
    /// Provides cached badge and access right information.
    /// </summary>
    public class BadgeAndAccessRightInformationProvider : IBadgeAndAccessRightInformationProvider, IDisposable
    {
        /// <summary>
        /// The cache repository
        /// </summary>
        private ICacheRepository _cacheRepository;

        /// <summary>
        /// Check if cache is initialized.
        /// </summary>
        private bool _isCacheInitialized;

        /// <summary>
        /// Stores the instance of the child door type class
        /// </summary>
        private Type _doorType;

        /// <summary>
        /// Credential manager that handle dead credentials and person database pooling.
        /// </summary>
        private readonly ICredentialManagerInitialize _credentialManagerInitialize;

        internal ILog Log;

        public BadgeAndAccessRightInformationProvider()
        {
            _cacheRepository = new CacheRepository();
        }

        public BadgeAndAccessRightInformationProvider(ICredentialManagerInitialize credentialManagerInitialize)
        {
            _cacheRepository = new CacheRepository();
            _credentialManagerInitialize = credentialManagerInitialize;
        }

        /// <summary>
        /// This event is raised whenever Access Right gets changed.
        /// </summary>
        public event EventHandler<AccessRightEventArgs> AccessRightChanged;

        /// <summary>
        /// This event is raised whenever Badge gets changed.
        /// </summary>
        public event EventHandler<BadgeInformationEventArgs> BadgeInformationChanged;

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <param name="doorType">Type of the door.</param>
        /// <param name="cancellationToken">Token to be used for cancel the execution.</param>
        /// <exception cref="ArgumentNullException"></exception>
        private bool Initialize(Type doorType, CancellationToken cancellationToken)
        {
            try
            {
                if (doorType == null)
                {
                    throw new ArgumentNullException();
                }
                _doorType = doorType;

                //Initialize CCURE event change handler
                CrossfireNotificationHandler.CcureNotificationHandlerInstance.InitializeCrossfireNotificationHandler(
                    _doorType, this, cancellationToken);

                // A failed load leaves _isCacheInitialized false but Initialize still returns
                // true; only a thrown exception makes it return false.
                _isCacheInitialized = LoadCacheOnInitialization(_doorType, _credentialManagerInitialize);

                //Start background thread to check future active/expire on display data
                if (_isCacheInitialized)
                {
                    // The active/expire watcher starts only after a successful load, since it
                    // works on the cached data.
                    Task.Factory.StartNew(
                        CrossfireNotificationHandler.CcureNotificationHandlerInstance.InitializeActiveExpireCache);
                }

                // Notify credential manager this line has been initialized
                _credentialManagerInitialize?.BadgeInformationInitialized(this);

                return true;
            }
            catch (Exception exception)
            {
                // Log is assigned only through the public Initialize overload; on any other path
                // it is unset here.
                Log.Error($"SCL-E5420: {exception.Message}");
                return false;
            }
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <param name="doorType">Type of the door.</param>
        /// <param name="log">Log Interface Instance</param>
        /// <param name="cancellationToken">Token to be used for cancel the execution.</param>
        public bool Initialize(Type doorType, ILog log, CancellationToken cancellationToken)
        {
            // Log must be set before the private overload runs, because its error paths and the
            // cache load write to it.
            Log = log;
            return Initialize(doorType, cancellationToken);
        }

        /// <summary>
        /// Loads the cache on initialization.
        /// </summary>
        /// <param name="doorType">Type of the door.</param>
        /// <param name="credentialManagerInitialize">The credential manager initialize.</param>
        /// <returns>True if cache initialized else returns false.</returns>
        private bool LoadCacheOnInitialization(
            Type doorType,
            ICredentialManagerInitialize credentialManagerInitialize)
        {
            try
            {
                var crossfireDataInterface = new CrossfireDataInterface(credentialManagerInitialize);

                // The four loads are independent and run in parallel; WaitAll rethrows any task's
                // failure as an AggregateException, which the catch below logs and turns into a
                // false result.
                var tBuildCacheData = Task.Factory.StartNew(() => crossfireDataInterface.BuildCacheData(doorType));
                var tClearanceDateTimeRestriction =
                    Task.Factory.StartNew(() => crossfireDataInterface.GetClearances());
                var tPersonClearanceAssociationList =
                    Task.Factory.StartNew(() => crossfireDataInterface.GetPersonClearanceMapping());
                var tPersonnelAndCredentials =
                    Task.Factory.StartNew(() => crossfireDataInterface.GetPersonnelAndCredentials());

                Task.WaitAll(tBuildCacheData, tClearanceDateTimeRestriction, tPersonClearanceAssociationList,
                    tPersonnelAndCredentials);

                var personClearanceAssociationList = tPersonClearanceAssociationList.Result;
                var accessRightInformationList = tClearanceDateTimeRestriction.Result;

                var validClearanceList = personClearanceAssociationList.Select(x => x.ClearanceId).ToList();
                // Only clearances that at least one person holds are kept, so access rights with
                // no holder never reach the cache.
                accessRightInformationList.RemoveAll(y => !validClearanceList.Contains(y.ObjectID));

                // ToDictionary throws on a duplicate PersonId, which fails the whole cache load
                // rather than keeping one entry.
                var personnelInformationList = tPersonnelAndCredentials.Result.Item1.ToDictionary(x => x.PersonId);
                var badgeInformationList = tPersonnelAndCredentials.Result.Item2;
                // Groups the person-to-clearance rows so each person maps to the list of clearance
                // ids they hold, in row order.
                var personnelSortedAccessRights =
                    personClearanceAssociationList.GroupBy(x => x.PersonId).ToDictionary(
                        x => x.Key,
                        x => x.Select(n => n.ClearanceId).ToList());
                // With nothing to join (no assignments, no door with a positive id, no clearances,
                // no badges), the caches are left empty, but this still counts as a successful
                // initialisation.
                if (!(personClearanceAssociationList.Any()
                      && DoorDataCacheHelper.Instance.FilterFromAllDoors(x => x.DoorId > 0).Any()
                      && accessRightInformationList.Any() && badgeInformationList.Any() &&
                      personnelSortedAccessRights.Any()))
                {
                    return true;
                }

                // Keyed by clearance ObjectID; Add throws if the same ObjectID appears twice in
                // the clearance list.
                var accessRightInformationListDict = new Dictionary<int, AccessRightInformation>();
                foreach (var accessRightInformation in accessRightInformationList)
                {
                    var clearanceItemDataStructureList =
                        ClearanceItemDataProvider.Instance.GetClearanceItem(accessRightInformation.ObjectID);
                    // A clearance with no clearance items is left out of the dictionary, so badges
                    // that reference it skip it below.
                    if (clearanceItemDataStructureList == null)
                    {
                        continue;
                    }
                    //pared the ClearanceItemDataStructure List data to AccessRightInformation
                    var accessRightInformationData =
                        new AccessRightInformation(accessRightInformation, clearanceItemDataStructureList);
                    accessRightInformationListDict.Add(accessRightInformation.ObjectID,
                        accessRightInformationData);
                }

                foreach (var badgeInformationData in badgeInformationList)
                {
                    List<int> accessRightsListId;
                    // A badge is cached only when its person was loaded and holds at least one
                    // clearance; other badges are dropped.
                    if (!(personnelInformationList.Keys.Contains(badgeInformationData.PersonnelID)
                          && personnelSortedAccessRights.TryGetValue(badgeInformationData.PersonnelID,
                              out accessRightsListId)))
                    {
                        continue;
                    }
                    var accessRightsList = new List<AccessRightInformation>();
                    foreach (var accessRightId in accessRightsListId)
                    {
                        AccessRightInformation accessRightInformation;
                        if (!accessRightInformationListDict.TryGetValue(accessRightId,
                            out accessRightInformation))
                        {
                            continue;
                        }
                        accessRightsList.Add(accessRightInformation);

                        // Several people can share a clearance, so the access right is added to
                        // the cache only the first time it is met.
                        if (AccessRightCacheHelper.GetAccessRightsFromCache(
                                accessRightInformation.AccessRightObjectKey) == null)
                        {
                            AccessRightCacheHelper.AddAccessRightsToCache(accessRightInformation);
                        }
                    }
                    // A badge whose clearances all fell away above would grant nothing, so it is
                    // not cached.
                    if (!accessRightsList.Any())
                    {
                        continue;
                    }

                    // Several badges can belong to one person; only the first badge builds and
                    // caches the person, and later badges reuse it.
                    var personnelInformation =
                        PersonCacheHelper.Instance.GetPersonnelInformation(badgeInformationData.PersonnelID);

                    // personnelInformation will be null when the person is not cached yet
                    if (personnelInformation == null)
                    {
                        // sort access rights at the person level
                        var sortedAccessRights = BadgeAndAccessRightSortingHelper.SortAccessRightInformations(
                            accessRightsList);
                        // The person keeps only the sorted access right keys, so this sort order
                        // is the order stored on the person.
                        var accessRightKeyList = sortedAccessRights.Select(x => x.AccessRightObjectKey).ToList();
                        personnelInformation = new PersonnelInformation(
                            personnelInformationList[badgeInformationData.PersonnelID], accessRightKeyList);

                        PersonCacheHelper.Instance.AddPersonnel(badgeInformationData.PersonnelID,
                            personnelInformation);
                    }

                    BadgeCacheHelper.AddBadgeToCache(badgeInformationData.BadgeObjectKey,
                        new BadgeInformation(badgeInformationData));
                }
            }
            catch (Exception exception)
            {
                Log.Error($"SCL-E8133: {exception.Message}");
                return false;
            }
            finally
            {
                // Runs whether the load succeeded, returned early or failed, so clearance item
                // data is freed once the caches are built.
                ClearanceItemDataProvider.Instance.Clean();
            }

            return true;
        }

        /// <summary>
        /// Raises the access right event.
        /// </summary>
        /// <param name="iAccessRightInformation">The i access right information.</param>
        /// <param name="e">The <see cref="AccessRightEventArgs"/> instance containing the event data.</param>
        public void RaiseAccessRightEvent(IAccessRightInformation iAccessRightInformation, AccessRightEventArgs e)
        {
            // The timestamp is set before handlers run, so they see when this change was raised.
            iAccessRightInformation.LastUpdatedUTCTime = DateTime.UtcNow;

            AccessRightChanged?.Invoke(iAccessRightInformation, e);
        }

        /// <summary>
        /// Raises the badge event.
        /// </summary>
        /// <param name="iBadgeInformation">The i badge information.</param>
        /// <param name="e">The <see cref="BadgeInformationEventArgs"/> instance containing the event data.</param>
        public void RaiseBadgeEvent(IBadgeInformation iBadgeInformation, BadgeInformationEventArgs e)
        {
            if (Log.IsDebug)
            {
                Log.Debug($"HCDT 300r: RaiseBadgeEvent e?.ChangeType={e?.ChangeType}");
            }

            // Subscribers get the badge with inactive access rights removed, not the cached
            // instance as stored.
            BadgeInformationChanged?.Invoke(
                iBadgeInformation.RemoveInactiveAccessRights(),
                e);
        }

        /// <summary>
        /// Gets the access right information by access right object key which can be used for generating actual AccessRight.
        /// </summary>
        /// <param name="accessRightObjectKey">The AccessRight object key.</param>
        /// <returns>
        /// Instance of IAccessRightInformation.
        /// </returns>
        public IAccessRightInformation GetAccessRightInformationByAccessRightObjectKey(ObjectKey accessRightObjectKey)
        {
            string traceDetails = $"GARIbAROK (cached) accessRightObjectKey={accessRightObjectKey} ";
            var stopWatch = new Stopwatch();
            stopWatch.Start();
            //Getting the cached accesss right information details by its object key
            var accessRightDetail = _cacheRepository.GetAccessRightDetailByAccessRightObjectKey(accessRightObjectKey)
                as AccessRightInformation;
            // ka is the elapsed time of the cache lookup and kb the total after the active check;
            // both go into the debug trace.
            traceDetails += $"ka={stopWatch.ElapsedMilliseconds} ";
            IAccessRightInformation accessRightInformation = null;
            if (accessRightDetail != null)
            {
                //Active all the active access right details
                accessRightInformation = GetActiveAccessRightsInformation(accessRightDetail);
                traceDetails += $"kb={stopWatch.ElapsedMilliseconds} ";
            }
            stopWatch.Stop();

            if (Log.IsDebug)
            {
                Log.Debug($"HCDT 160 total ms={stopWatch.ElapsedMilliseconds}, details={traceDetails} ");
            }
            return accessRightInformation;
        }

        private IAccessRightInformation GetActiveAccessRightsInformation(AccessRightInformation accessRightInformation)
        {
            // An inactive access right counts as not found, so callers get null rather than a
            // right they must filter themselves.
            if (!accessRightInformation.IsActive)
            {
                return null;
            }
            return accessRightInformation;
        }

        /// <summary>
        /// Gets the access right information by controller object key which can be used for generating actual AccessRight.
        /// </summary>
        /// <param name="controllerObjectKey">The controller object key.</param>
        /// <returns>
        /// List of IAccessRightInformation.
        /// </returns>
        public IEnumerable<IAccessRightInformation> GetAccessRightsInformationByControllerObjectKey(
            ObjectKey controllerObjectKey)
        {
            //Getting the cached accesss right information details by its controller object key
            var accessRightDetails = _cacheRepository.GetAccessRightsByControllerObjectKey(controllerObjectKey);

            //Return the list of AccessRight information details and also remove invalid access right which is not yet valid and already expired
            return accessRightDetails
                .Cast<AccessRightInformation>()
                .Select(GetActiveAccessRightsInformation)
                .Where(x => x != null);
        }

        /// <summary>
        /// Gets the access right information by door object key which can be used for generating actual AccessRight.
        /// </summary>
        /// <param name="doorObjectKey">The door object key.</param>
        /// <returns>
        /// Instance of IAccessRightInformation.
        /// </returns>
        public IEnumerable<IAccessRightInformation> GetAccessRightsInformationByDoorObjectKey(ObjectKey doorObjectKey)
        {
            // Getting the cached accesss right information details by its door object key
            var accessRightDetails = _cacheRepository.GetAccessRightDetailsByDoorObjectKey(doorObjectKey);

            // Return the list of AccessRight information details
            // and also remove invalid access right which is not yet valid and already expired
            return accessRightDetails
                .Cast<AccessRightInformation>()
                .Select(GetActiveAccessRightsInformation)
                .Where(x => x != null);
        }

        /// <summary>
        /// Gets the all badge information by access right object key which can be used for generating actual ICredentialInformation.
        /// </summary>
        /// <param name="accessRightObjectKey">The access right object key.</param>
        /// <returns>
        /// List of IBadgeInformation.
        /// </returns>
        public IEnumerable<IBadgeInformation> GetAllBadgeInformationByAccessRightObjectKey(ObjectKey accessRightObjectKey)
        {
            //Getting the cached badge information details by its access right object key
            var badgeDetails = _cacheRepository.GetBadgeDetailsByAccessRightObjectKey(accessRightObjectKey);

            //Return the list of active badge information details
            return badgeDetails
                .Select(GetActiveBadge)
                .Where(x => x != null);
        }

        /// <summary>
        /// Gets the badge information by person object key which can be used for generating actual ICredentialInformation.
        /// </summary>
        /// <param name="personObjectKey">The person object key.</param>
        /// <returns>
        /// List of IBadgeInformation.
        /// </returns>
        public IEnumerable<IBadgeInformation> GetBadgesInformationByPersonObjectKey(ObjectKey personObjectKey)
        {
            //Getting the cached badge information details by its person(Personnel) object key
            var badgeDetails = _cacheRepository.GetBadgeDetailsByPersonnelObjectKey(personObjectKey);

            //Return the list of badge information details
            return badgeDetails;
        }

        /// <summary>
        /// Gets all the badge information by controller object key which can be used for generating actual ICredentialInformation.
        /// </summary>
        /// <param name="controllerObjectKey">The controller object key</param>
        /// <returns>
        /// List of IBadgeInformation.
        /// </returns>
        public IEnumerable<IBadgeInformation> GetAllBadgeInformationByControllerObjectKey(ObjectKey controllerObjectKey)
        {
            //Getting the cached badge information details by its controller object key
            var badgeDetails = _cacheRepository.GetBadgeDetailsByControllerKey(controllerObjectKey);

            //Return the list of active badge information details
            return badgeDetails
                .Select(GetActiveBadge)
                .Where(x => x != null);
        }

        /// <summary>
        /// Gets the badge information by badge object key which can be used for generating actual ICredentialInformation.
        /// </summary>
        /// <param name="badgeObjectKey">The badge object key.</param>
        /// <returns>
        /// Instance of IBadgeInformation.
        /// </returns>
        public IBadgeInformation GetBadgeInformationByBadgeObjectKey(ObjectKey badgeObjectKey)
        {
            //Getting the cached badge information details by its badge(Credential) object key
            var badgeDetails = _cacheRepository.GetBadgeDetailByBadgeObjectKey(badgeObjectKey);
            if (badgeDetails == null)
            {
                return null;
            }
            return GetActiveBadge(badgeDetails);
        }

        /// <summary>
        /// Gets the active badge.
        /// </summary>
        /// <param name="badge">The badge.</param>
        /// <returns>IBadgeInformation.</returns>
        private IBadgeInformation GetActiveBadge(IBadgeInformation badge)
        {
            // A badge outside its activation and expiration window is hidden from every lookup
            // that goes through this method.
            if (!badge.ActivationTime.IsCredentialActive(badge.ExpirationTime))
            {
                return null;
            }

            var activeAccessRights = badge.Person.AccessRightsInformation
                .Cast<AccessRightInformation>()
                .Select(GetActiveAccessRightsInformation)
                .Where(x => x != null)
                .ToList();

            // A badge whose person has no active access right is treated as absent.
            if (!activeAccessRights.Any())
            {
                return null;
            }

            // When every access right is active, the cached instance is returned unchanged, which
            // avoids a copy.
            if (activeAccessRights.Count == badge.Person.AccessRightsInformation.Count())
            {
                return badge;
            }

            // Some rights are inactive: a clone is trimmed so the cached badge keeps its full
            // list. The cast assumes the cached badge is a BadgeInformation.
            var clonedBadgeInformation = ((BadgeInformation) badge).Clone();
            clonedBadgeInformation.Person.AccessRightsInformation = activeAccessRights;
            return clonedBadgeInformation;
        }

        /// <summary>
        /// Gets the badge information by badge number which can be used for generating actual ICredentialInformation.
        /// </summary>
        /// <param name="badgeNo">The badge no.</param>
        /// <returns>
        /// Instance of IBadgeInformation.
        /// </returns>
        public IEnumerable<IBadgeInformation> GetBadgeInformationByBadgeNumber(Decimal badgeNo)
        {
            //Getting the cached badge information details by its badge number
            var badgeDetails = _cacheRepository.GetBadgeDetailsByBadgeNumber(badgeNo);

            //Return the list of active badge information details
            return badgeDetails
                .Select(GetActiveBadge)
                .Where(x => x != null);
        }

        /// <summary>
        /// Gets the badge information by cardholder unique identifier.
        /// </summary>
        /// <param name="chuid">The cardholder unique identifier.</param>
        /// <returns>
        /// Instance of IBadgeInformation.
        /// </returns>
        public IBadgeInformation GetBadgeInformationByCHUID(string chuid)
        {
            //Getting the cached badge information details by its CHUID
            var badgeDetails = _cacheRepository.GetBadgeDetailsByBadgeCHUID(chuid);
            if (badgeDetails == null)
            {
                return null;
            }

            return GetActiveBadge(badgeDetails);
        }

        /// <summary>
        /// Raises the badge information event.
        /// </summary>
        /// <param name="badgeGuid">The badge guid.</param>
        /// <param name="raiseDeleteEvent">if set to <c>true</c> [raise delete event].</param>
        /// <returns>
        /// True if successful otherwise false.
        /// </returns>
        public bool RaiseBadgeInformationEvent(Guid badgeGuid, bool raiseDeleteEvent)
        {
            // Unlike the other lookups, this one does not filter on activity, so delete events
            // also cover badges that are now inactive.
            var badge = _cacheRepository.GetBadgeDetailsByBadgeGuid(badgeGuid);
            if (badge == null)
            {
                return false;
            }

            // Each access right can span several controllers; all their controller keys are
            // collected so every affected lock controller is told.
            var accessRightDetailsWithinTheBadge =
                badge.Person.AccessRightsInformation.Select(x => x.Details).ToList();

            var controllerObjectKeyList = new List<ObjectKey>();

            foreach (var accessRightDetailsList in accessRightDetailsWithinTheBadge)
            {
                controllerObjectKeyList.AddRange(accessRightDetailsList.Select(x => x.ControllerObjectKey));
            }

            //if no accesses rights are there for the cards, then we don't want to raise any events.
            if (!accessRightDetailsWithinTheBadge.Any() || !controllerObjectKeyList.Any())
            {
                return false;
            }

            BadgeInformationEventArgs badgeEventArgs;
            if (raiseDeleteEvent)
            {
                // Delete and create carry the same access right and controller lists and differ
                // only in the change type.
                badgeEventArgs = new BadgeInformationEventArgs(ChangeType.Deleted, null,
                    badge.Person.AccessRightsInformation.Select(x => x.AccessRightObjectKey).ToList(),
                    controllerObjectKeyList.Distinct().ToList());
            }
            else
            {
                badgeEventArgs = new BadgeInformationEventArgs(ChangeType.Created, null,
                    badge.Person.AccessRightsInformation.Select(x => x.AccessRightObjectKey).ToList(),
                    controllerObjectKeyList.Distinct().ToList());
            }

            RaiseBadgeEvent(badge, badgeEventArgs);
            return true;
        }

        /// <summary>
        /// CleanUp is the same as Dispose, so calling both runs the teardown twice.
        /// </summary>
        public void CleanUp()
        {
            Dispose();
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose()
        {
            // Cleanup the CCURE event change handler
            CrossfireNotificationHandler.CcureNotificationHandlerInstance.CleanUpCrossfireNotificationHandler();

            _cacheRepository.Dispose();

            // These are shared singletons, so disposing this provider also clears caches that any
            // other user of them sees.
            PersonCacheHelper.Instance.Dispose();

            ScheduleCacheHelper.Instance.Dispose();

            DoorDataCacheHelper.Instance.Dispose();

            // Clean Up Future Active and Expire Queues
            FutureActiveExpireTimeCacheHelper.Clean();

            // After this, every lookup that uses _cacheRepository throws NullReferenceException,
            // so the provider cannot be reused.
            _cacheRepository = null;

            CrossFireEventsTaskChain.Instance.Dispose();
        }
    }
}
