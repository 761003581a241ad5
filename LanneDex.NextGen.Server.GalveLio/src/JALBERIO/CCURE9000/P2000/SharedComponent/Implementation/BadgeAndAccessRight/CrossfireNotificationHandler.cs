using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Cache;
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common;
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// Singleton class for CrossfireNotificationHandler
    /// </summary>
    internal partial class CrossfireNotificationHandler
    {
        /// <summary>
        /// The lazy singleton is not guarded by a lock. CleanUpCrossfireNotificationHandler clears
        /// it, so the next access builds a fresh instance that must be initialized again.
        /// </summary>
        private static CrossfireNotificationHandler _ccureNotificationHandler;
        private BadgeDetailsAndAccessRightRepository _badgeDetailsAndAccessRightRepository;
        private BadgeNotificationTimer _badgeTimerForClearance;
        private ICacheRepository _cacheRepository;
        private IClientServerConnection _clientServerConnection;
        private Type _doorType;
        private BadgeAndAccessRightExpirationMonitor _expirationMonitor;
        private BadgeAndAccessRightInformationProvider _iBadgeAndAccessRightInformationProvider;
        private CrossFireEventsTaskChain _taskChain;
        internal AccessRightNotificationTimer AccesRightsNotificationTimer;
        protected int clearanceItemChangedCounter;
        protected int itemRemovedAddedCounter;
        internal BadgeNotificationTimer DoorTimer;
        protected bool RelevantDoorAction;
        private static ILog _log;

        /// <summary>
        /// Only changes to these clearance properties trigger a change notification; edits to any
        /// other property are not delivered.
        /// </summary>
        private readonly string[] _clearanceNotificationProperties =
        {
            "Name",
            "ActivationDate",
            "ExpirationDate",
            "UseActivationDate",
            "UseExpirationDate"
        };

        /// <summary>
        /// Only changes to these credential properties trigger a change notification.
        /// </summary>
        private readonly string[] _credentialNotificationList =
        {
            "PersonnelID",
            "FacilityCode",
            "CardNumber",
            "IssueCode",
            "BadgeLayoutId",
            "CHUIDFormatID",
            "Disabled",
            "ExpirationDateTime",
            "ActivationDateTime",
            "Lost",
            "Stolen"
        };

        /// <summary>
        /// Only changes to these personnel properties trigger a change notification.
        /// </summary>
        private readonly string[] _personnelNotificationList =
        {
            "FirstName",
            "Name",
            "Noticed",
            "LastName",
            "AlternateShunt",
            "DecodedPIN",
            "Logical2",
            "Logical3",
            "Int1",
            "Logical1",
            "Disabled",
            "ClearanceFilter",
            "*container"
        };

        /// <summary>
        /// Private constructor
        /// </summary>
        private CrossfireNotificationHandler()
        {
        }


        /// <summary>
        /// Returns instance of CrossFireNotificationHandler
        /// Creates if not already created
        /// </summary>
        public static CrossfireNotificationHandler CcureNotificationHandlerInstance =>
            _ccureNotificationHandler ?? (_ccureNotificationHandler = new CrossfireNotificationHandler());

        /// <summary>
        /// Initializes CrossfireNotificationHandler
        /// Cache repository is initialized and subscribes to various events (Eg: clearance created
        /// and deleted, change in credential, clearance and personnel)
        /// </summary>
        public void InitializeCrossfireNotificationHandler(Type doorType,
            BadgeAndAccessRightInformationProvider iBadgeAndAccessRightInformationProvider,
            CancellationToken cancellationToken)
        {
            _clientServerConnection = new ClientServerConnectionInstance();
            _taskChain = CrossFireEventsTaskChain.Instance;
            _doorType = doorType;
            _log = iBadgeAndAccessRightInformationProvider.Log;
            _badgeDetailsAndAccessRightRepository =
                new BadgeDetailsAndAccessRightRepository(_clientServerConnection, _doorType.FullName, _log);
            _cacheRepository = new CacheRepository();
            _iBadgeAndAccessRightInformationProvider = iBadgeAndAccessRightInformationProvider;

            // The server is polled once a second for up to 5 minutes. On timeout, registration
            // still goes ahead and only an error is logged. On cancellation, the method returns
            // without registering any callbacks.
            if (!ApplicationServerClient.Instance.Initialized)
            {
                _log.Error("SCL-D8725: Crossfire is not ready, going to wait up to 5 minutes");
                var start = DateTime.UtcNow;
                while (!ApplicationServerClient.Instance.Initialized)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        // Returning here leaves every callback unregistered, so no server
                        // notifications reach the cache.
                        return;
                    }

                    // The elapsed time is measured from the first failed readiness check, not from
                    // the start of the method.
                    if (DateTime.UtcNow - start > new TimeSpan(0, 5, 0))
                    {
                        _log.Error("SCL-D3422: 5 minutes and Crossfire not ready, resync may yield inaccurate results");
                        // Processing continues with the server not ready; the logged message says
                        // that a resync may then be inaccurate.
                        break;
                    }

                    Thread.Sleep(1000);
                }
            }

            // Registration happens after the wait so that the licence check inside it can see an
            // initialized server where possible.
            RegisterCCureNotification();
        }

        /// <summary>
        /// Initialize cache with all active and expire badges and clearance
        /// Cache is initialised at the Cache Repository
        /// Cache is either independent or dependent on customer clearance
        /// </summary>
        public void InitializeActiveExpireCache()
        {
            // The cache is filled before the task chain starts, so queued events are applied on
            // top of a complete cache.
            BadgeAndAccessRightHelper.FillActiveExpireCache();

            // Notifications registered during initialization are only queued until this point;
            // they start being processed here.
            _taskChain.StartTaskChain();

            _expirationMonitor = new BadgeAndAccessRightExpirationMonitor();
            _expirationMonitor.StartTimer();
            // The handler is attached after StartTimer, so a status change raised before this line
            // is not queued.
            _expirationMonitor.BadgeOrAccessRightsStatusChanged += ActiveExpireHandlerAddToTaskChain;
        }

        /// <summary>
        /// Clean up CrossfireNotificationHandler
        /// Close Crossfire connection
        /// </summary>
        public void CleanUpCrossfireNotificationHandler()
        {
            // Callbacks are unregistered first, while _clientServerConnection is still set and
            // before the fields the handlers use are cleared.
            UnRegisterCCureNotification();
            // Clearing the static instance makes the next CcureNotificationHandlerInstance access
            // create a new, uninitialized handler.
            _ccureNotificationHandler = null;
            _badgeDetailsAndAccessRightRepository = null;
            _cacheRepository = null;
            _iBadgeAndAccessRightInformationProvider = null;
            _expirationMonitor?.StopTimer();
            _expirationMonitor = null;
            _taskChain = null;
            _doorType = null;
        }

        /// <summary>
        /// Registers call back methods which is related to personnel,credential and clearance
        /// On changce of these values callback will return the updated value which will update
        /// cache with new values
        /// </summary>
        private void RegisterCCureNotification()
        {
            // Personnel, credential and clearance change callbacks receive the changed object,
            // filtered by the property lists above.
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                new[] { typeof(Personnel).FullName }, PersonnelChangedAddToTaskChain,
                NotificationReturn.NotificationReturnObject, new List<string[]> { _personnelNotificationList });
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                new[] { typeof(Credential).FullName }, CredentialChangedAddToTaskChain,
                NotificationReturn.NotificationReturnObject, new List<string[]> { _credentialNotificationList });
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                new[] { typeof(Clearance).FullName }, ClearanceChangedAddToTaskChain,
                NotificationReturn.NotificationReturnObject, new List<string[]> { _clearanceNotificationProperties });
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs),
                new[] { typeof(Credential).FullName }, CredentialCreatedAddToTaskChain,
                NotificationReturn.NotificationReturnObject);
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs),
                new[] { typeof(Credential).FullName }, CredentialDeleteAddToTaskChain);
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs),
                new[] {typeof(Clearance).FullName}, ClearanceDeletedAddToTaskChain);
            // Creation and deletion of a clearance item share one handler, so it is registered
            // once per event type.
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs),
                new[] { typeof(ClearanceItem).FullName }, ClearanceItemCreatedDeletedAddToTaskChain);
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs),
                new[] { typeof(ClearanceItem).FullName }, ClearanceItemCreatedDeletedAddToTaskChain);
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                new[] { typeof(CustomClearance).FullName }, CustomClearanceChangedAddToTaskChain);
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                new[] { typeof(Group).FullName }, DoorGroupChangedAddToTaskChain);
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs),
                new[] { typeof(Door).FullName }, DoorCreatedAddToTaskChain);
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs),
                new[] { typeof(Door).FullName }, DoorDeletedAddToTaskChain);
            // Door and schedule change callbacks are limited to the Name property, since only the
            // cached name is updated.
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                new[] { typeof(Door).FullName }, DoorNameChangedAddToTaskChain,
                NotificationReturn.NotificationReturnObject, new List<string[]> { new[] { "Name" } });
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs),
                new[] { typeof(TimeSpec).FullName }, ScheduleCreatedAddToTaskChain);
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs),
                new[] { typeof(TimeSpec).FullName }, ScheduleDeletedAddToTaskChain);
            _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                new[] { typeof(TimeSpec).FullName }, ScheduleNameChangedAddToTaskChain,
                NotificationReturn.NotificationReturnObject, new List<string[]> { new[] { "Name" } });

            // When the server is already up and not licensed for multiple servers, the custom
            // clearance create/delete and personnel clearance pair delete callbacks are skipped.
            // If the server was not yet initialized, they are registered here and the handlers
            // below remove them on their first event once the server reports it.
            if (ApplicationServerClient.Instance.Initialized && !ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                //the two events we are subscribing to in this method are related to custom clearances,
                //and if we are using an enterprise server that is not cross-server licensed,
                //custom clearances are not being used, there is no need to subscribe to these events
                return;
            }

            // Each flag is set right after its registration, inside the lock. The
            // self-unregistering handlers and UnRegisterCCureNotification only unregister a
            // callback whose flag is true.
            lock (subscribeToExtraObjectsForEnterpriseLock)
            {
                _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs),
                    new[] { typeof(CustomClearance).FullName }, CustomClearanceCreatedAddToTaskChain);
                subscribedToCustomClearanceCreated = true;

                _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs),
                    new[] { typeof(CustomClearance).FullName }, CustomClearanceDeletedAddToTaskChain);
                subscribedToCustomClearanceDeleted = true;

                _clientServerConnection.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs),
                    new[] { typeof(PersonnelClearancePair).FullName }, PersonnelClearancePairDeletedAddToTaskChain);
                subscribedToPersonnelClearancePairDeleted = true;
            }
        }

        /// <summary>
        /// Method in Task chain to handle Active/Expire change notification
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="e">BadgeOrAccessRight activeExpire args</param>
        private void ActiveExpireHandlerAddToTaskChain(object sender, ActiveExpireEventArgs e)
        {
            // Every handler only queues work, so notifications are processed in arrival order on
            // the task chain rather than on the callback thread.
            _taskChain.Add(BadgeAndAccessRightActiveExpireHandler, sender, e);
        }

        /// <summary>
        /// Method in Task chain to handle door create notification
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="e">Event args</param>
        private void DoorCreatedAddToTaskChain(object sender, EventArgs e)
        {
            _taskChain.Add(DoorCreated, sender, e);
        }

        /// <summary>
        /// Method in Task chain to handle door deleted notification
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="e">Event args</param>
        private void DoorDeletedAddToTaskChain(object sender, EventArgs e)
        {
            _taskChain.Add(DoorDeleted, sender, e);
        }

        /// <summary>
        /// Method in Task chain to handle schedule create notification
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="e">Event args</param>
        private void ScheduleCreatedAddToTaskChain(object sender, EventArgs e)
        {
            _taskChain.Add(ScheduleCreated, sender, e);
        }

        /// <summary>
        /// Method in Task chain to handle schedule delete notification
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="e">Event args</param>
        private void ScheduleDeletedAddToTaskChain(object sender, EventArgs e)
        {
            _taskChain.Add(ScheduleDeleted, sender, e);
        }

        /// <summary>
        /// Method in Task chain to handle clearance delete notification
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="args">Event args</param>
        private void ClearanceDeletedAddToTaskChain(object sender, EventArgs args)
        {
            _taskChain.Add(ClearanceDeleteHandler, sender, args);
        }

        /// <summary>
        /// Method in Task chain to handle personnel change notification
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="e">Event args</param>
        private void PersonnelChangedAddToTaskChain(object sender, EventArgs e)
        {
            _taskChain.Add(PersonnelChanged, sender, e);
        }

        /// <summary>
        /// Method in Task chain to handle door group change notification
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="e">Event args</param>
        private void DoorGroupChangedAddToTaskChain(object sender, EventArgs e)
        {
            _taskChain.Add(DoorGroupChanged, sender, e);
        }

        /// <summary>
        /// Add credential create to task chain
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="e">Event args</param>
        private void CredentialCreatedAddToTaskChain(object sender, EventArgs e)
        {
            _taskChain.Add(CredentialCreated, sender, e);
        }

        /// <summary>
        /// Add credential delete to task chain
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="e">Event args</param>
        private void CredentialDeleteAddToTaskChain(object sender, EventArgs e)
        {
            _taskChain.Add(CredentialDeleted, sender, e);
        }

        /// <summary>
        /// Add credential change to task chain
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="e">Event args</param>
        private void CredentialChangedAddToTaskChain(object sender, EventArgs e)
        {
            _taskChain.Add(CredentialChanged, sender, e);
        }

        /// <summary>
        /// Add clearance change to task chain
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="e">Event args</param>
        private void ClearanceChangedAddToTaskChain(object sender, EventArgs e)
        {
            _taskChain.Add(ClearanceChanged, sender, e);
        }

        /// <summary>
        /// Add clearance created/deleted to task chain
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="e">Event args</param>
        private void ClearanceItemCreatedDeletedAddToTaskChain(object sender, EventArgs e)
        {
            _taskChain.Add(ClearanceItemCreatedDeleted, sender, e);
        }

        /// <summary>
        /// Method in Task chain to handle schedule name change.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void ScheduleNameChangedAddToTaskChain(object sender, EventArgs e)
        {
            _taskChain.Add(ScheduleNameChanged, sender, e);
        }

        /// <summary>
        /// Method in Task chain to handle door name change.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="args">Event args</param>
        private void DoorNameChangedAddToTaskChain(object sender, EventArgs args)
        {
            _taskChain.Add(DoorNameChanged, sender, args);
        }

        /// <summary>
        /// Method in Task chain to handle CustomClearance change notification
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        private void CustomClearanceChangedAddToTaskChain(object sender, EventArgs e)
        {
            _taskChain.Add(CustomClearanceChanged, sender, e);
        }

        private void CustomClearanceCreatedAddToTaskChain(object sender, EventArgs e)
        {
            // This check runs on every event, because the server may have finished initializing
            // after registration. When it reports no multi-server licence, the callback
            // unregisters itself and drops the event instead of queuing it.
            if (ApplicationServerClient.Instance.Initialized && !ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                //the server just finished initializing, and we are using an enterprise server that is not cross-server licensed,
                //custom clearances are not being used, there is no need to subscribe to these events
                lock (subscribeToExtraObjectsForEnterpriseLock)
                {
                    if (subscribedToCustomClearanceCreated)
                    {
                        _clientServerConnection.UnRegisterClientCallback(typeof(ObjectCreatedEventArgs),
                            CustomClearanceCreatedAddToTaskChain);
                        subscribedToCustomClearanceCreated = false;
                    }
                }
                return;
            }

            // This point is reached when the server is not initialized or is licensed for multiple
            // servers.
            _taskChain.Add(CustomClearanceCreated, sender, e);
        }

        private void CustomClearanceDeletedAddToTaskChain(object sender, EventArgs e)
        {
            // This follows the same rule as the custom clearance create handler: once the server
            // reports no multi-server licence, this callback removes itself and the event is not
            // queued.
            if (ApplicationServerClient.Instance.Initialized && !ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                //the server just finished initializing, and we are using an enterprise server that is not cross-server licensed,
                //custom clearances are not being used, there is no need to subscribe to these events
                lock (subscribeToExtraObjectsForEnterpriseLock)
                {
                    if (subscribedToCustomClearanceDeleted)
                    {
                        _clientServerConnection.UnRegisterClientCallback(typeof(ObjectDeletedEventArgs),
                            CustomClearanceDeletedAddToTaskChain);
                        subscribedToCustomClearanceDeleted = false;
                    }
                }
                return;
            }

            _taskChain.Add(CustomClearanceDeleted, sender, e);
        }

        private void PersonnelClearancePairDeletedAddToTaskChain(object sender, EventArgs e)
        {
            // This follows the same rule as the custom clearance handlers: the personnel clearance
            // pair delete callback unregisters itself once the server reports no multi-server
            // licence.
            if (ApplicationServerClient.Instance.Initialized && !ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                //the server just finished initializing, and we are using an enterprise server that is not cross-server licensed,
                //custom clearances are not being used, there is no need to subscribe to these events
                lock (subscribeToExtraObjectsForEnterpriseLock)
                {
                    if (subscribedToPersonnelClearancePairDeleted)
                    {
                        _clientServerConnection.UnRegisterClientCallback(typeof(ObjectDeletedEventArgs),
                            PersonnelClearancePairDeletedAddToTaskChain);
                        subscribedToPersonnelClearancePairDeleted = false;
                    }
                }
                return;
            }

            _taskChain.Add(PersonnelClearancePairDeleted, sender, e);
        }

        /// <summary>
        /// Unregisters all the call back
        /// </summary>
        private void UnRegisterCCureNotification()
        {
            // Every unconditional registration made in RegisterCCureNotification must have a
            // matching line here, with the same event type and handler.
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectChangedEventArgs), PersonnelChangedAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectChangedEventArgs), CredentialChangedAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectChangedEventArgs), ClearanceChangedAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectCreatedEventArgs), CredentialCreatedAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectDeletedEventArgs), ClearanceDeletedAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectDeletedEventArgs), CredentialDeleteAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectCreatedEventArgs),
                ClearanceItemCreatedDeletedAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectDeletedEventArgs),
                ClearanceItemCreatedDeletedAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectChangedEventArgs), CustomClearanceChangedAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectChangedEventArgs), DoorGroupChangedAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectCreatedEventArgs), ScheduleCreatedAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectDeletedEventArgs), ScheduleDeletedAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectCreatedEventArgs), DoorCreatedAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectDeletedEventArgs), DoorDeletedAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectChangedEventArgs), ScheduleNameChangedAddToTaskChain);
            _clientServerConnection.UnRegisterClientCallback(typeof(ObjectChangedEventArgs), DoorNameChangedAddToTaskChain);

            // These three callbacks may never have been registered, or may have already removed
            // themselves, so they are unregistered only when their flag is still set.
            lock (subscribeToExtraObjectsForEnterpriseLock)
            {
                if (subscribedToCustomClearanceCreated)
                {
                    _clientServerConnection.UnRegisterClientCallback(typeof(ObjectCreatedEventArgs),
                        CustomClearanceCreatedAddToTaskChain);
                    subscribedToCustomClearanceCreated = false;
                }

                if (subscribedToCustomClearanceDeleted)
                {
                    _clientServerConnection.UnRegisterClientCallback(typeof(ObjectDeletedEventArgs),
                        CustomClearanceDeletedAddToTaskChain);
                    subscribedToCustomClearanceDeleted = false;
                }

                if (subscribedToPersonnelClearancePairDeleted)
                {
                    _clientServerConnection.UnRegisterClientCallback(typeof(ObjectDeletedEventArgs),
                        PersonnelClearancePairDeletedAddToTaskChain);
                    subscribedToPersonnelClearancePairDeleted = false;
                }
            }
        }

        /// <summary>
        /// Helper method called by the task chain on schedule name change.
        /// Updates the schedule name in the Schedule Cache Helper.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="args">Event args</param>
        private void ScheduleNameChanged(object sender, EventArgs args)
        {
            try
            {
                // Null check of the sender object before processing.
                if (!(sender is TimeSpec timeSpec))
                {
                    return;
                }

                // Getting access right information by using the schedule object key.
                var clearances =
                    _cacheRepository.GetAccessRightDetailsByScheduleObjectKey(timeSpec.ObjectKey);
                // Getting the schedule information from cache based on the object ID.
                var scheduleInformation =
                    ScheduleCacheHelper.Instance.GetScheduleInformation(timeSpec.ObjectID);
                // Assigning schedule name to the fetched schedule object.
                scheduleInformation.Name = timeSpec.Name;

                // Clearances that use the renamed schedule are reported as changed, so the new
                // name reaches the access rights.
                RaiseAccessRightChangeEventAndSortClearanceIfCustomClearance(clearances);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed so that one failing event does not stop the task
                // chain.
                _log.Error($"SCL-E1520: {ex.Message}");
            }
        }

        /// <summary>
        /// Helper method called by the task chain on schedule delete.
        /// Removes the schedule information from the Schedule Cache Helper.
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="args">Event args</param>
        private void ScheduleDeleted(object sender, EventArgs args)
        {
            try
            {
                // A sender that is not a TimeSpec is ignored.
                if (sender is TimeSpec timeSpec)
                {
                    ScheduleCacheHelper.Instance.RemoveScheduleInformation(timeSpec.ObjectID);
                }
            }
            catch (Exception ex)
            {
                _log.Error($"SCL-E2836: {ex.Message}");
            }
        }

        /// <summary>
        /// Helper method called by the task chain on schedule creation.
        /// Adds the schedule information to the Schedule Cache Helper.
        /// </summary>
        /// <param name="sender">Sender object</param> <param name="args">Event args</param>
        private void ScheduleCreated(object sender, EventArgs args)
        {
            try
            {
                // A sender that is not a TimeSpec becomes null here. Reading its properties then
                // throws, and the exception is logged below.
                var timeSpec = sender as TimeSpec;
                var scheduleInformation = new ScheduleDataStructure
                {
                    Name = timeSpec.Name,
                    ScheduleObjectKey = timeSpec.ObjectKey
                };

                // The schedule is cached by ObjectID; ScheduleDeleted and ScheduleNameChanged look
                // it up by the same key.
                ScheduleCacheHelper.Instance.AddScheduleInformation(timeSpec.ObjectID, scheduleInformation);
            }
            catch (Exception ex)
            {
                _log.Error($"SCL-E6400: {ex.Message}");
            }
        }

    }
}
