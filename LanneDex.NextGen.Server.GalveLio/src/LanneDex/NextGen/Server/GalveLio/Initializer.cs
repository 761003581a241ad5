/*
 * Lazily created singleton that builds every subscriber on one shared change notifier and one
 * credential manager. It fills the caches from the database and then subscribes all of them to
 * data events. Start loads reference data before DSRs, subscribes, starts the background parts and
 * announces every enabled DSR as Created. It then rebuilds the cause list on a thread-pool task
 * without waiting for it. Stop unsubscribes and stops those parts, and sets every cached DSR to
 * Unknown and Idle on the server only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using CollectionCriteria = LanneDex.CrossFire.Common.Core.CollectionCriteria;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class Initializer
    {
        #region Constructors and private members

        /// <summary>
        /// Created on first access of Instance and kept for the life of the process.
        /// </summary>
        private static Initializer _instance;
        private readonly IChangeNotifier _changeNotifier;
        private readonly CrossFireEventSubscription _crossFireEventSubscription;

        private readonly PersonnelSubscriber _personnelSubscriber;

        /// <summary>
        /// The credential manager is built before the subscribers that take it. The cancellation
        /// source is built before the badge subscriber, which keeps its token. Replacing
        /// CancellationTokenSrc later does not change that token.
        /// </summary>
        private Initializer(IChangeNotifier changeNotifier)
        {
            _changeNotifier = changeNotifier;
            ScheduleProvider = new ScheduleSubscriber(changeNotifier);
            CredentialManager = new AACredentialManager(Loggers.Driver);
            AssaAbloyCardFormat = new AssaAbloyCardFormatSubscriber(changeNotifier, CredentialManager);
            AssaAbloyMagCardFields = new AssaAbloyMagCardFieldsSubscriber(changeNotifier);
            AssaAbloyScheduler = new AssaAbloySchedulerSubscriber(changeNotifier);
            CardFormat = new CardFormatSubscriber(changeNotifier, CredentialManager);
            CardFormatField = new CardFormatFieldSubscriber(changeNotifier, CredentialManager);
            ClearanceMode = new ClearanceModeSubscriber(_changeNotifier);
            Clearance = new ClearanceSubscriber(_changeNotifier);
            Credentials = new CredentialSubscriber(_changeNotifier, CredentialManager);
            Dsr = new DsrSubscriber(changeNotifier);
            Door = new DoorSubscriber(changeNotifier);
            Reader = new ReaderSubscriber(changeNotifier);
            AccessMode = new AccessModeSubscriber(changeNotifier);
            StatusChangedHandler = new StatusChangedSubscriber(_changeNotifier);

            // Subscribed to events in Start but, unlike the other subscribers, not exposed as a
            // property.
            _personnelSubscriber = new PersonnelSubscriber();

            CancellationTokenSrc = new CancellationTokenSource();
            _crossFireEventSubscription = new CrossFireEventSubscription();
            BadgeAndAccessRightSubscriber = new BadgeAndAccessRightSubscriber(_changeNotifier, CredentialManager, CancellationTokenSrc.Token);
        }

        #endregion Constructors

        #region Public Properties

        public static Initializer Instance => (_instance ?? (_instance = new Initializer(ChangeNotifier.Instance)));
        public CancellationTokenSource CancellationTokenSrc { get; set; }

        public DsrSubscriber Dsr { get; }

        public DoorSubscriber Door { get; }

        public ReaderSubscriber Reader { get; }

        public StatusChangedSubscriber StatusChangedHandler { get; }

        public AACredentialManager CredentialManager { get; }

        public BadgeAndAccessRightSubscriber BadgeAndAccessRightSubscriber { get; }

        public ScheduleSubscriber ScheduleProvider { get; }

        public AssaAbloyCardFormatSubscriber AssaAbloyCardFormat { get; }

        public AssaAbloyMagCardFieldsSubscriber AssaAbloyMagCardFields { get; }

        public AssaAbloySchedulerSubscriber AssaAbloyScheduler { get; }

        public CardFormatSubscriber CardFormat { get; }

        public CardFormatFieldSubscriber CardFormatField { get; }

        public ClearanceModeSubscriber ClearanceMode { get; }

        public ClearanceSubscriber Clearance { get; }

        public AccessModeSubscriber AccessMode { get; }

        public CredentialSubscriber Credentials { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Reference data is loaded before DSRs, and every cache is filled before the event
        /// subscription. Events are therefore applied on top of the loaded state.
        /// </summary>
        public void Start()
        {
            LoadSchedules();

            LoadAssaAbloyCardFormats();
            LoadAssaAbloyMagCardFieldss();
            LoadAssaAbloySchedulers();

            LoadCardFormats();
            LoadClearanceModes();
            LoadAccessModes();

            // Each DSR goes through InitDsr with resync required and no availability event.
            // Availability is sent for all of them after subscribing.
            LoadDsrs();

            _crossFireEventSubscription.Subscribe(
                Dsr,
                Door,
                Reader,
                ScheduleProvider, AssaAbloyCardFormat, AssaAbloyMagCardFields, AssaAbloyScheduler,
                CardFormat, CardFormatField,
                ClearanceMode, Clearance, AccessMode,
                Credentials,
                _personnelSubscriber,
                StatusChangedHandler);

            ScheduleProvider.Start();
            BadgeAndAccessRightSubscriber.Start();
            CredentialManager.Start();

            // Sent only after the subscribers and background parts have started.
            SetDsrsAvailabilityStatusToCreated();

            // Start returns without waiting for this task, so the cause list may still be
            // rebuilding once the driver reports it has started.
            Task.Run(() =>
            {
                ReInitializeCauseList();
            });
        }

        public void Stop()
        {
            _crossFireEventSubscription.Unsubscribe();
            CredentialManager.Stop();
            BadgeAndAccessRightSubscriber.Stop();
            ScheduleProvider.Stop();
            StatusChangedHandler.Stop();
            // Only the server copy is reset to Unknown and Idle. The cached DSR objects keep their
            // last status.
            foreach (DoorServiceRouter dsr in CacheManager.Dsr.GetAll())
            {
                ClientServerConnection.Instance.UpdateObject(dsr.ObjectKey,
                    new[]
                    {
                        nameof(DoorServiceRouter.Status), nameof(DoorServiceRouter.DSRDownloadStatus)
                    },
                    new object[]
                    {
                        DoorServiceRouterStatus.Unknown, DSRDownloadStatus.Idle
                    });
            }
        }

        #endregion Public Methods

        #region Private Functions

        private void ReInitializeCauseList()
        {
            // Only the door type is passed as an enabled object type.
            var enabledObjects = new List<Type> {typeof(AssaAbloyDoor)};
            CauseListSynchronization.InitializeSystem(Loggers.Driver, enabledObjects);
        }

        private void LoadSchedules()
        {
            // Loads only enabled, non-template schedules and requests just ObjectID, GUID and
            // Name.
            LoadData<TimeSpec>(CacheManager.Schedule.AddOrUpdate, $"{nameof(TimeSpec.Enabled)} = 1 AND {nameof(TimeSpec.Template)} = 0", new[] { nameof(TimeSpec.ObjectID), nameof(TimeSpec.GUID), nameof(TimeSpec.Name) });
        }
        private void LoadAssaAbloyCardFormats()
        {
            LoadData<AssaAbloyCardFormat>(CacheManager.AssaAbloyCardFormat.AddOrUpdate);
        }

        private void LoadAssaAbloyMagCardFieldss()
        {
            LoadData<AssaAbloyMagCardFields>(CacheManager.AssaAbloyMagCardFields.AddOrUpdate);
        }

        private void LoadAssaAbloySchedulers()
        {
            LoadData<AssaAbloyScheduler>(CacheManager.AssaAbloyScheduler.AddOrUpdate);
        }

        private void LoadCardFormats()
        {
            LoadData<LanneDex.NextGen.Common.SecurityObjects.CardFormat>(CacheManager.CardFormat.AddOrUpdate);
        }

        private void LoadClearanceModes()
        {
            LoadData<AssaAbloyClearanceMode>(CacheManager.ClearanceMode.AddOrUpdate);
        }

        private void LoadAccessModes()
        {
            LoadData<AssaAbloyAccessMode>(CacheManager.AccessMode.AddOrUpdate);
        }

        /// <typeparam name="T">is LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject</typeparam>
        private void LoadData<T>(Func<T, bool> addOrUpdateCacheFunc,
            string @where = "Template = 0",
            string[] properties = null) where T : DataServiceObject
        {
            // By default loads every non-template object with all properties. A null or empty
            // result leaves the cache unchanged, and each returned object is cast to T and passed
            // to the callback.
            string typeName = typeof(T).Name;
            Loggers.Driver.Debug($"Loading {typeName} from database");

            var trueObjectCollection = ClientServerConnection.Instance.FindCollection(typeof(T), where, null, properties) as IDataServiceCollection;

            if (trueObjectCollection != null && trueObjectCollection.Count > 0)
            {
                foreach (DataServiceObject dso in trueObjectCollection)
                {
                    addOrUpdateCacheFunc.Invoke(dso as T);
                }
            }
            Loggers.Driver.Debug($"Loaded {typeName} from database");
        }

        private void LoadDsrs()
        {
            Loggers.Driver.Debug("Loading DSRs from database");

            // Only enabled, non-template DSRs are loaded. Disabled ones stay out of the cache
            // until a change enables them.
            CollectionCriteria criteria = new CollectionCriteria(typeof(DoorServiceRouter),
                $"{nameof(DoorServiceRouter.Enabled)} = 1 AND {nameof(DoorServiceRouter.Template)} = 0");
            var trueObjectCollection = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;

            if (trueObjectCollection != null && trueObjectCollection.Count > 0)
            {
                foreach (var dataServiceObject in trueObjectCollection)
                {
                    Dsr.InitDsr(dataServiceObject as DoorServiceRouter, true, false);
                }
            }

            Loggers.Driver.Debug("Loaded DSRs from database");
        }

        private void SetDsrsAvailabilityStatusToCreated()
        {
            Loggers.Driver.Debug("Set Availability Status of all enabled DSRs at service startup to 'Created'");
            // The list is copied before any event is raised, so handlers that change the DSR cache
            // do not disturb the loop.
            foreach (var dsr in CacheManager.Dsr.GetAll().Where(x => x.Enabled).ToList())
            {
                _changeNotifier.OnDsrAvailabilityChanged(new DsrAvailabilityEventArgs(dsr.GUID, DsrAvailabilityStatus.Created));
            }
        }

        #endregion Private Functions
    }
}
