/*
 * Keeps the DSR cache, and the doors and readers under each DSR, in step with data-service events.
 * It mirrors DSR status to the server and turns enable, disable and communication changes into
 * notifier events and journal entries. The constructor subscribes to the notifier's online and
 * communication-failure events, which arrive as DSR GUIDs and are resolved against the cache.
 * InitDsr puts a DSR and its children into the caches with a reset status. It is used here for
 * newly created or newly enabled DSRs, and by Initializer for every enabled DSR at startup. Every
 * change or delete that is acted on ends with OnDownloadRequiredChange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class DsrSubscriber : Subscriber
    {
        #region Constructors and private members

        private readonly IChangeNotifier _changeNotifier;

        public DsrSubscriber(IChangeNotifier changeNotifier)
        {
            _changeNotifier = changeNotifier;
            // The handlers below do nothing for a GUID that is not in the DSR cache.
            _changeNotifier.DsrCameOnline += DsrCameOnline;
            _changeNotifier.DsrCommunicationFail += DsrCommunicationFail;
        }

        #endregion Private members

        #region Public Properties

        public override Type ObjectType => typeof(DoorServiceRouter);

        #endregion Public Properties

        #region Public Methods

        public override void ObjectCreated(DataServiceObject dso, ObjectCreatedEventArgs e)
        {
            var dsr = dso as DoorServiceRouter;

            // A disabled DSR is never cached on creation. It enters the cache only when a later
            // change enables it, through the oldDsr == null path in ObjectChanged. A new DSR needs
            // no resync but is announced as Created.
            if (dsr == null || !dsr.Enabled || e == null)
            {
                return;
            }
            InitDsr(dsr, false, true);
        }

        public override void ObjectChanged(DataServiceObject dso, ObjectChangedEventArgs e)
        {
            var dsr = dso as DoorServiceRouter;

            if (dsr == null || e == null)
            {
                return;
            }
            // The cached copy from before this change. Whether it exists tells whether InitDsr has
            // already run for this DSR.
            var oldDsr = CacheManager.Dsr.Get(dsr.GUID);
            if (!dsr.Enabled && oldDsr == null)
            {
                // DSR shouldn't be initialized in the driver. Already a disabled one.
                return;
            }
            // Non-null only when Enabled is one of the properties changed in this event. The code
            // uses this to tell an enable or disable transition from any other edit.
            var enabledChangedEventArgs = e[nameof(DoorServiceRouter.Enabled)];

            // Example: an enabled DSR not in the cache whose Enabled changed gets a full InitDsr
            // with resync required. A cached one whose Enabled changed gets a cache update plus an
            // Enabled availability event. An enabled DSR where only other properties changed gets
            // a cache update only.
            if (dsr.Enabled)
            {
                if (enabledChangedEventArgs != null)
                {
                    if (oldDsr == null)
                    {
                        // We have enabled an already existing DSR
                        InitDsr(dsr, true, true);
                    }
                    else
                    {
                        // We enabled a DSR that is already in the cache --> Update only in cache
                        CacheManager.Dsr.AddOrUpdate(dsr, e);
                        _changeNotifier.OnDsrAvailabilityChanged(new DsrAvailabilityEventArgs(dsr.GUID, DsrAvailabilityStatus.Enabled));
                    }
                }
                else
                {
                    // Ordinary property change for a non-newly-enabled existing DSR
                    CacheManager.Dsr.AddOrUpdate(dsr, e);
                }
            }
            else
            {
                // A disabled DSR that is already cached stays in the cache with its new values, so
                // enabling it again later takes the already-in-cache path.
                CacheManager.Dsr.AddOrUpdate(dsr, e);
            }

            // Runs only on the enabled-to-disabled transition. Status goes to Unknown in the cache
            // and on the server, the Disabled availability event is raised, and a disabled journal
            // entry is sent.
            if (!dsr.Enabled && enabledChangedEventArgs != null)
            {
                // We disabled an already existing DSR
                var newStatus = DoorServiceRouterStatus.Unknown;
                CacheManager.Dsr.UpdateProperty(dsr.GUID, nameof(DoorServiceRouter.Status), newStatus);
                Util.UpdateObject(ClientServerConnection.Instance, dsr.ObjectKey, nameof(DoorServiceRouter.Status), newStatus);
                _changeNotifier.OnDsrAvailabilityChanged(new DsrAvailabilityEventArgs(dsr.GUID, DsrAvailabilityStatus.Disabled));
                JournalingFactory.SendDsrDisabledJournal(dsr, JournalingFactory.GetDsrDateTimeOffset());
            }

            // Every change acted on, including a disable, ends here. The DSR is passed both as the
            // owner and as the changed object.
            _changeNotifier.OnDownloadRequiredChange(dsr, dsr, e);
        }

        public override void ObjectDeleted(DataServiceObject dso, ObjectDeletedEventArgs e)
        {
            var dsr = dso as DoorServiceRouter;

            if (dsr == null || e == null)
            {
                return;
            }

            // The DSR is removed before the notification, and the notification gets the deleted
            // object itself rather than a cached copy.
            CacheManager.Dsr.Remove(dsr);
            _changeNotifier.OnDownloadRequiredChange(dsr, dsr, e);
        }

        #endregion Public Method

        #region Private Methods

        /// <summary>
        /// Order matters: the DSR is cached first, then Status is set to Unknown and
        /// DSRDownloadStatus to Idle, both in the cache and on the server. It stays Unknown until
        /// DsrCameOnline. needResync marks the cached DSR so that DsrCameOnline raises
        /// OnResyncRequired. Calls: (false, true) on create, (true, true) when an uncached DSR is
        /// enabled, (true, false) from Initializer at startup, which sends Created for all DSRs
        /// together afterwards. A null DSR is ignored.
        /// </summary>
        public void InitDsr(DoorServiceRouter dsr, bool needResync, bool setAvailabilityStatusToCreated)
        {
            if (dsr == null)
            {
                return;
            }

            CacheManager.Dsr.AddOrUpdate(dsr);
            CacheManager.Dsr.UpdateProperties(dsr.GUID,
                new[]
                {
                    nameof(DoorServiceRouter.Status), nameof(DoorServiceRouter.DSRDownloadStatus)
                },
                new object[]
                {
                    DoorServiceRouterStatus.Unknown, DSRDownloadStatus.Idle
                });
            ClientServerConnection.Instance.UpdateObject(dsr.ObjectKey,
                new[]
                {
                    nameof(DoorServiceRouter.Status), nameof(DoorServiceRouter.DSRDownloadStatus)
                },
                new object[]
                {
                    DoorServiceRouterStatus.Unknown, DSRDownloadStatus.Idle
                });

            // An empty container means the children were never loaded, so doors and readers are
            // fetched before being copied into their caches.
            if (dsr.Container.Count == 0)
            {
                dsr.LoadChildren<AssaAbloyDoor>(false);
                dsr.LoadChildren<AssaAbloyReader>(false);
            }
            // The returned lists are not used here. The caches are filled through the callbacks.
            LoadChildren<AssaAbloyDoor>(dsr, new[] { typeof(AssaAbloyDoor) }, CacheManager.Door.AddOrUpdate);
            LoadChildren<AssaAbloyReader>(dsr, new[] { typeof(AssaAbloyReader) }, CacheManager.Reader.AddOrUpdate);

            if (needResync)
            {
                CacheManager.Dsr.SetResyncStatus(dsr.GUID, ResyncStatus.Required);
            }
            if (setAvailabilityStatusToCreated)
            {
                _changeNotifier.OnDsrAvailabilityChanged(new DsrAvailabilityEventArgs(dsr.GUID, DsrAvailabilityStatus.Created));
            }
        }

        /// <summary>
        /// Keeps children not marked for deletion whose exact runtime type is listed, because
        /// GetType is compared directly and subclasses do not match. Each one is cast to T, passed
        /// to the cache callback and collected. The callback's bool result is ignored, and an empty
        /// container returns an empty list.
        /// </summary>
        public IEnumerable<T> LoadChildren<T>(IDataServiceObject parent, Type[] childTypes, Func<T, bool> addToCacheFunc) where T : class
        {
            List<T> retList = new List<T>();
            foreach (var dataServiceObject in parent.Container.Where(x => !x.MarkForDeletion && childTypes.Contains(x.GetType())))
            {
                var obj = dataServiceObject as T;
                if (obj != null)
                {
                    addToCacheFunc.Invoke(obj);
                    retList.Add(obj);
                }
            }
            return retList;
        }

        private void DsrCameOnline(object sender, Guid dsrGuid)
        {
            var dsr = CacheManager.Dsr.Get(dsrGuid);

            if (dsr == null) return;
            const DoorServiceRouterStatus onlineStatus = DoorServiceRouterStatus.Online;
            // An already-Online DSR returns early, so repeated online reports send no duplicate
            // status updates or journals.
            var oldStatus = dsr.Status;

            if (oldStatus == onlineStatus)
                return;

            if (Loggers.Driver.IsDebug)
                Loggers.Driver.Debug($"Updating DSR {dsr.Name} status from '{oldStatus}' to '{onlineStatus}'");

            // The cache and the server get the same status, then a communication-restored journal
            // is sent.
            CacheManager.Dsr.UpdateProperty(dsr.GUID, nameof(DoorServiceRouter.Status), onlineStatus);
            Util.UpdateObject(ClientServerConnection.Instance, dsr.ObjectKey, nameof(DoorServiceRouter.Status), onlineStatus);

            JournalingFactory.SendDsrCommRestoredJournal(dsr, JournalingFactory.GetDsrDateTimeOffset());

            // The resync flag set by InitDsr is acted on only here, once the DSR is reachable.
            if (CacheManager.Dsr.IsResyncRequired(dsr.GUID))
            {
                _changeNotifier.OnResyncRequired(new ResyncParameter(dsr.GUID));
            }
        }

        private void DsrCommunicationFail(object sender, Guid dsrGuid)
        {
            var dsr = CacheManager.Dsr.Get(dsrGuid);
            var newStatus = DoorServiceRouterStatus.CommFail;
            // Ignored for unknown DSRs and for ones already in CommFail, so a repeated failure
            // sends one journal per transition.
            if (dsr == null || dsr.Status == newStatus) return;

            if (Loggers.Driver.IsDebug) Loggers.Driver.Debug($"DSR '{dsr.Name}' communication failed.");

            // DSRDownloadStatus is reset to Idle along with the status, so no download state is
            // left showing for an unreachable DSR.
            CacheManager.Dsr.UpdateProperties(dsr.GUID,
                new[]
                {
                    nameof(DoorServiceRouter.Status), nameof(DoorServiceRouter.DSRDownloadStatus)
                },
                new object[]
                {
                    newStatus, DSRDownloadStatus.Idle
                });
            ClientServerConnection.Instance.UpdateObject(dsr.ObjectKey,
                new[]
                {
                    nameof(DoorServiceRouter.Status), nameof(DoorServiceRouter.DSRDownloadStatus)
                },
                new object[]
                {
                    newStatus, DSRDownloadStatus.Idle
                });
            JournalingFactory.SendDsrCommFailJournal(dsr, JournalingFactory.GetDsrDateTimeOffset());
        }

        #endregion Private Methods
    }
}
