using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using System.Diagnostics;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    // Dev Note: The notion of paging is not supported in this class. Repagination model must be of the server/services provider side.
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public sealed class ObservableDSOCollection : IList<CoreDSO>, IDisposable
    {
        private ObservableCollection<CoreDSO> _collection;
        [DataMember]
        private Byte[] _compressedCollection;
        /// <summary>
        /// A DataMember, so the sort keys survive deserialization even though the Criteria setter
        /// does not run then.
        /// </summary>
        [DataMember]
        private List<KeyValuePair<string, string>> _sortList;
        private CoreDSOSorter _customSorter;
        // a cached version of the whereClause
        private WhereClauseEx _whereClause; 
        [DataMember]
        private CollectionCriteria _criteria;
        private EventHandler _customCreatedCallback;
        private EventHandler _customChangedCallback;
        private EventHandler _customDeletedCallback;
        private bool _disposed = false;
        private bool _liveData = false;
        private object _syncRoot;
        [DataMember]
        private int _countOnlyCount = 0;
        private Dictionary<string, Dictionary<object, List<CoreDSO>>> _indexDictionary;
        private List<string> _registeredTypes = new List<string>();
        private ClientServerConnection _session = null;
        /// <summary>
        /// The index key used for null property values. It is a new value in each process and is
        /// only ever used in memory.
        /// </summary>
        private static Guid NullPlaceHolder = Guid.NewGuid();
        /// <summary>
        /// Guards _collection. ReaderWriterLock is reentrant for the same thread, but a thread
        /// holding a reader lock that asks for the writer lock blocks on itself. Any path that goes
        /// on to Add, Remove or Clear must release its reader lock first.
        /// </summary>
        public ReaderWriterLock CollectionLock = new ReaderWriterLock();
        /// <summary>
        /// Guards _registeredTypes.
        /// </summary>
        public ReaderWriterLock RegistrationLock = new ReaderWriterLock();

        public event EventHandler CollectionItemChanged;

        [DataMember]
        private bool _interop = true;
        /// <summary>
        /// Controls if the collection should get serialized to be transported as an interoperable endpoint, 
        /// essentially controls the use of Reflective or Runtime Types to serialize the underlying object collection.
        /// 
        /// NOTE: Reflective Type is slower but more compatible format for Interoperable endpoints, use RunTimeTypes only when accessing
        /// a .NET non-interop endpoint
        /// </summary>
        internal bool IsInteroperable
        {
            get { return _interop; }
            set { _interop = value; }
        }

        /// <summary>
        /// Performs a synchronous page all, using the criteria passes as start, note the criteria pagenumber will be ignored.
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public static ObservableDSOCollection PageAllCollectionData(CollectionCriteria criteria, bool loadAggregateCollection, ref bool cancel)
        {
            // The caller's criteria object is changed: PageNumber starts at 1 and is left one past
            // the last page read. Example: with TotalPages 3, pages 1, 2 and 3 are requested and
            // PageNumber ends at 4. cancel is checked before each request, and pages already read
            // are kept and returned.
            criteria.PageNumber = 1;
            ObservableDSOCollection retVal = null;
            int totalPages = 1;

            while (!cancel && criteria.PageNumber <= totalPages)
            {
                ObservableDSOCollection paged = ClientServerConnection.Instance.FindObservableCollection(criteria, loadAggregateCollection) as ObservableDSOCollection;

                if (retVal == null)
                {
                    retVal = paged;
                    // The page count is taken from the first response only.
                    totalPages = paged.TotalPages;
                }
                else
                {
                    retVal.Add(paged);
                }

                // page to the next server
                criteria.PageNumber++;
            }

            return retVal;
        }

        /// <summary>
        /// Issues a parallel call across all the given Uris.  
        /// NOTE: while the individual collections are ranged sorted the overall collection is NOT.  NO PAGING will be allowed using this interface.
        /// </summary>
        /// <param name="uris"></param>
        /// <returns></returns>
        public static ObservableDSOCollection SpanCollectionAcrossUris(List<ComparableUri> uris, CollectionCriteria criteria, bool loadAggregateCollection, CultureInfo culture)
        {
            // Results from all servers are merged in whatever order the parallel requests finish.
            if (criteria.PageNumber != 1)
                throw new ArgumentException("Paging is not allowed using this method.");

            ObservableDSOCollection retVal = new ObservableDSOCollection();

            // Servers are queried concurrently. Each Add takes the collection's writer lock, and
            // count-only totals are summed with Interlocked because several threads update them. A
            // server that faults, or returns something other than a collection, is skipped without
            // an error.
            Parallel.ForEach(uris, (uri) =>
            {
                ServerResult result = ClientServerConnection.Instance.ServiceRequestInterop(uri, "LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine", 
                    "FindObservableCollection", new object[] { criteria, loadAggregateCollection, culture.Name});

                if (result.Fault == null)
                {
                    ObservableDSOCollection paged = result.OperationResult as ObservableDSOCollection;
                    if (paged == null)
                        return;

                    // Example: count-only results of 120 and 80 make Count report 200.
                    if (paged._countOnlyCount != 0)
                    {
                        System.Threading.Interlocked.Add(ref retVal._countOnlyCount, paged._countOnlyCount);
                    }
                   
                    foreach (CoreDSO c in paged)
                    {
                        if (c != null)
                        {
                            retVal.Add(c);
                        }
                    }
                }
            });

            return retVal;
        }

        #region IObservableDSOCollection Members

        [DataMember]
        public bool ManageContainers { get; set; }

        /// <summary>
        /// Objects posted to the dispatcher by Add but not yet in _collection. The list is guarded
        /// by locking on itself.
        /// </summary>
        private List<CoreDSO> _pendingAdds = new List<CoreDSO>();

        #endregion

        #region Internal members

        public ObservableDSOCollection()
        {
            _collection = new ObservableCollection<CoreDSO>();
            _collection.CollectionChanged += OnCollectionChanged;
        }

        void UIDispatcher_ShutdownStarted(object sender, EventArgs e)
        {
            this.UIDispatcher.ShutdownStarted -= UIDispatcher_ShutdownStarted;       
        }

        public ObservableDSOCollection(CoreDSO[] shellArray)
        {
            if (shellArray == null)
                return;

            _collection = new ObservableCollection<CoreDSO>(shellArray);
            _collection.CollectionChanged += OnCollectionChanged;
        }

        public ObservableDSOCollection(CoreDSO[] shellArray, CoreDSOSorter sort)
        {
            if (shellArray == null)
                return;

            _customSorter = sort;
            _collection = new ObservableCollection<CoreDSO>(shellArray);
            _collection.CollectionChanged += OnCollectionChanged;
        }

        public bool RestrictDispatcherInvoke { get; set; }

        private bool _forceUIThreadCollectionAccess = false;
        /// <summary>
        /// Once true, every mutation is posted or invoked on the UI dispatcher. It is switched on
        /// the first time a view refuses a cross-thread change, or when SortedCollection is read
        /// off the UI thread. No code in this class switches it back.
        /// </summary>
        private bool ForceUIThreadCollectionAccess
        {
            get
            {
                return _forceUIThreadCollectionAccess;
            }
            set
            {
                if (_forceUIThreadCollectionAccess == value)
                    return; // No change

                // If we don't part of UI Context, don't enable this since it's not  possible
                if (value && UIDispatcher == null)
                {
                    return;
                }

                _forceUIThreadCollectionAccess = value;
            }
        }

        /// <summary>
        /// public interface
        /// </summary>
        public ListCollectionView SortedCollection
        {
            get
            {
                if (!NeedsInvoke)
                {
                    return _SortedCollection();
                }               

                // A ListCollectionView belongs to the thread that creates it, so it is built on
                // the UI thread. Once a view watches _collection, changes made from other threads
                // would be refused, so dispatcher access is switched on first.
                ForceUIThreadCollectionAccess = true;                
                return UIDispatcher.Invoke(new Func<ListCollectionView>(_SortedCollection));
            }
        }

        private ListCollectionView _SortedCollection()
        {
            // Each call builds a new view. Every item gets the collection's sorter as
            // ContainerSort, and the view sorts with the same comparer, so nested containers and
            // the top level use one sort key.
            ListCollectionView cv = new ListCollectionView(_collection);

            foreach (CoreDSO dso in cv)
            {
                dso.ContainerSort = this.CoreDSOSorter;
            }
            cv.CustomSort = this.CoreDSOSorter;
            return cv;
        }

        /// <summary>
        /// Method to indicate if this collection contains only live objects. A collection is 
        /// a live collection if it holds references to live objects. These live objects will
        /// be updated in the collection as and when changed/deleted/created respectively. 
        /// If the updates need to be reflected to the server then we need to call the 
        /// SubmitChanges method on the <see cref="ObservableDSOCollection"/> class.
        /// </summary>
        /// <param name="enableLiveData">true if live, false otherwise.</param>
        public void LiveData(bool enableLiveData)
        {
            LiveData(enableLiveData, null, false);
        }

        /// <summary>
        /// Method to indicate if this collection contains only live objects. A collection is 
        /// a live collection if it holds references to live objects. These live objects will
        /// be updated in the collection as and when changed/deleted/created respectively. 
        /// If the updates need to be reflected to the server then we need to call the 
        /// SubmitChanges method on the <see cref="ObservableDSOCollection"/> class.
        /// </summary>
        /// <param name="enableLiveData">true if live, false otherwise.</param>
        /// <param name="restrictDispatcherInvoke">true to disable invoking the UI dispatcher thread, false otherwise</param>
        public void LiveData(bool enableLiveData, bool restrictDispatcherInvoke)
        {
            LiveData(enableLiveData, null, restrictDispatcherInvoke);
        }

        /// <summary>
        /// Method to indicate if this collection contains only live objects. A collection is 
        /// a live collection if it holds references to live objects. These live objects will
        /// be updated in the collection as and when changed/deleted/created respectively. 
        /// If the updates need to be reflected to the server then we need to call the 
        /// SubmitChanges method on the <see cref="ObservableDSOCollection"/> class.
        /// </summary>
        /// <param name="enableLiveData">true if live, false otherwise.</param>
        /// <param name="additionalRegistrationTypeFullNames">A string containing the full additional of the 
        /// types that should be registered in a live collection.</param>
        public void LiveData(bool enableLiveData, List<string> additionalRegistrationTypeFullNames)
        {
            LiveData(enableLiveData, additionalRegistrationTypeFullNames, false);
        }

        /// <summary>
        /// Method to indicate if this collection contains only live objects. A collection is 
        /// a live collection if it holds references to live objects. These live objects will
        /// be updated in the collection as and when changed/deleted/created respectively. 
        /// If the updates need to be reflected to the server then we need to call the 
        /// SubmitChanges method on the <see cref="ObservableDSOCollection"/> class.
        /// </summary>
        /// <param name="enableLiveData">true if live, false otherwise.</param>
        /// <param name="additionalRegistrationTypeFullNames">A string containing the full additional of the 
        /// types that should be registered in a live collection.</param>
        /// <param name="restrictDispatcherInvoke">true to disable invoking the UI dispatcher thread, false otherwise</param>
        public void LiveData(bool enableLiveData, List<string> additionalRegistrationTypeFullNames, bool restrictDispatcherInvoke)
        {
            // Disabling drops only the server callbacks and the ContainerChanged handlers.
            // _registeredTypes and the custom callbacks stay as they are.
            if (enableLiveData == false)
            {
                // unregister callbacks if disabling the LiveData feature
                ClientServerSession.UnregisterClientCallback(typeof(ObjectChangedEventArgs), ObjectChangedCallback);
                ClientServerSession.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), ObjectDeletedCallback);
                ClientServerSession.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), ObjectCreatedCallback);               

                // release any references to this class so that the destructor will be called
                foreach (CoreDSO c in _collection)
                {
                    RemoveEventHandlers(c);
                }
            }
            else
            {
                // Records the calling method as Owner for ToString before registering.
                SetOwner();

                // check to see if the registered types hit on the interesting typesfor this collection
                RegistrationLock.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    // Registration starts over from the types found across all items and their
                    // nested containers. Whatever earlier calls added is replaced.
                    _registeredTypes = (from c in this.RecursiveSearch(dso => dso.Container.Cast<CoreDSO>()).Cast<CoreDSO>()
                                        select c.TypeFullName).Distinct().ToList();
                }
                finally
                {
                    RegistrationLock.ReleaseWriterLock();
                }
                

                RegistrationLock.AcquireReaderLock(Timeout.Infinite);
                try
                {
                    if (Criteria != null && !String.IsNullOrEmpty(Criteria.TypeFullName) && !_registeredTypes.Contains(Criteria.TypeFullName))
                    {
                        var cookie = RegistrationLock.UpgradeToWriterLock(Timeout.Infinite);
                        try
                        {
                            _registeredTypes.Add(Criteria.TypeFullName);

                        }
                        finally
                        {
                            RegistrationLock.DowngradeFromWriterLock(ref cookie);
                        }
                    }

                    if (additionalRegistrationTypeFullNames != null && additionalRegistrationTypeFullNames.Count > 0)
                    {
                        // Upgrading and then downgrading leaves the reader lock held for the
                        // registration calls below. The filter runs under the writer lock, so
                        // names already registered are not added again.
                        var cookie = RegistrationLock.UpgradeToWriterLock(Timeout.Infinite); ;
                        try
                        {
                            _registeredTypes.AddRange(from c in additionalRegistrationTypeFullNames where !_registeredTypes.Contains(c) select c);
                        }
                        finally
                        {
                            RegistrationLock.DowngradeFromWriterLock(ref cookie);
                        }
                    }

                    if (_registeredTypes.Count > 0)
                    {
                        // Change and delete notifications cover every registered type, including
                        // types found only inside containers. Create notifications are registered
                        // more narrowly below.
                        ClientServerSession.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), _registeredTypes.ToArray(), ObjectChangedCallback, NotificationReturn.AttributedAssociation);
                        ClientServerSession.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), _registeredTypes.ToArray(), ObjectDeletedCallback, NotificationReturn.AttributedAssociation);
                    }
                }
                finally
                {
                    RegistrationLock.ReleaseReaderLock();
                }               

                // *** Notes ***
                // Container changes will not register for creation events until a createcallback is called
                // if you want to specify a *full* list of types to register use the override that allows additional registrations in _all_ cases.
                if (Criteria != null && !String.IsNullOrEmpty(Criteria.TypeFullName))
                {
                    // Create notifications are registered only for the criteria type and the extra
                    // names passed in. Other types get them later, from
                    // UpdateNotificationRegistration, when an object of a not-yet-registered type
                    // is added.
                    ClientServerSession.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new String[] { Criteria.TypeFullName }, ObjectCreatedCallback, NotificationReturn.AttributedAssociation);
                }

                if (additionalRegistrationTypeFullNames != null && additionalRegistrationTypeFullNames.Count > 0)
                {
                    ClientServerSession.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), additionalRegistrationTypeFullNames.ToArray(), ObjectCreatedCallback, NotificationReturn.AttributedAssociation);
                }
                // ** end notes

                // handle releasing containers
                List<CoreDSO> dsos = null;

                CollectionLock.AcquireReaderLock(Timeout.Infinite);
                try
                {
                    // The tree is read under the collection lock, and handlers are attached after
                    // that lock is released. ContainerChanged is hooked on every item and every
                    // nested container, so a container swapped anywhere in the tree re-registers
                    // its types.
                    dsos = (from c in this.RecursiveSearch(dso => dso.Container.Cast<CoreDSO>()).Cast<CoreDSO>()
                            select c).Distinct().ToList();
                }
                finally
                {
                    CollectionLock.ReleaseReaderLock();
                }

                foreach (CoreDSO dso in dsos)
                {
                    // hook onto the container changed of the container object
                    // this ensures we handle dynamic changes of the container
                    dso.PropertyChanged += new PropertyChangedEventHandler(ContainerChanged);
                }
            }
            // _liveData is set only after registration. Until then ContainerChanged and
            // UpdateNotificationRegistration return early, and GetEnumerator keeps handing out the
            // inner enumerator.
            _liveData = enableLiveData;
            this.RestrictDispatcherInvoke = restrictDispatcherInvoke;
        }

        /// <summary>
        /// Walks up from the caller, frame 0 being SetOwner itself, and skips frames declared in
        /// this class so the chain of LiveData overloads is passed over. At most four frames are
        /// checked. Owner becomes the declaring type's full name and the method name, joined by ":
        /// ".
        /// </summary>
        private void SetOwner()
        {
            StackTrace st = new StackTrace();

            StackFrame parentContext = null;
            for (int i = 1; i < 5; i++)
            {
                parentContext = st.GetFrame(i);
                // we hit some level below us
                if (parentContext == null || parentContext.GetMethod().DeclaringType != typeof(ObservableDSOCollection))
                    break;
            }
            if (parentContext != null)
            {
                Owner = $"{parentContext.GetMethod().DeclaringType.FullName}: {parentContext.GetMethod().Name}";
            }
        }

        /// <summary>
        /// the original creation context of this object
        /// </summary>
        private string Owner { get; set; }

        /// <summary>
        /// NOT A SAFE SERIALIZABLE TARGET - UI ONLY
        /// local debugging only
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Null until LiveData(true) has run, because only SetOwner assigns Owner.
            return Owner;
        }

        /// <summary>
        /// Returns a flag indicating whether or not this collection is live.
        /// </summary>		
        public bool IsLive
        {
            get { return _liveData; }
        }

        /// <summary>
        /// Method to indicate if this collection contains only live objects. A collection is 
        /// a live collection if it holds references to live objects. These live objects will
        /// be updated in the collection as and when changed/deleted/created respectively. 
        /// If the updates need to be reflected to the server then we need to call the 
        /// SubmitChanges method on the <see cref="ObservableDSOCollection"/> class.
        /// </summary>
        /// <param name="enableLiveData">true if live, false otherwise.</param>
        /// <param name="customCreatedCallback">The <see cref="EventHandler"/> need to be called when created event
        /// gets invoked on the client from server.</param>
        /// <param name="customChangedCallback">The <see cref="EventHandler"/> need to be called when changed event
        /// gets invoked on the client from server.</param>
        /// <param name="customDeletedCallback">The <see cref="EventHandler"/> need to be called when deleted event
        /// gets invoked on the client from server.</param>
        public void LiveData(bool enableLiveData, EventHandler customCreatedCallback, EventHandler customChangedCallback, EventHandler customDeletedCallback)
        {
            LiveData(enableLiveData, customCreatedCallback, customChangedCallback, customDeletedCallback, false);
        }

        /// <summary>
        /// Method to indicate if this collection contains only live objects. A collection is 
        /// a live collection if it holds references to live objects. These live objects will
        /// be updated in the collection as and when changed/deleted/created respectively. 
        /// If the updates need to be reflected to the server then we need to call the 
        /// SubmitChanges method on the <see cref="ObservableDSOCollection"/> class.
        /// </summary>
        /// <param name="enableLiveData">true if live, false otherwise.</param>
        /// <param name="customCreatedCallback">The <see cref="EventHandler"/> need to be called when created event
        /// gets invoked on the client from server.</param>
        /// <param name="customChangedCallback">The <see cref="EventHandler"/> need to be called when changed event
        /// gets invoked on the client from server.</param>
        /// <param name="customDeletedCallback">The <see cref="EventHandler"/> need to be called when deleted event
        /// gets invoked on the client from server.</param>
        /// <param name="restrictDispatcherInvoke">true to disable invoking the UI dispatcher thread, false otherwise</param>
        public void LiveData(bool enableLiveData, EventHandler customCreatedCallback, EventHandler customChangedCallback, EventHandler customDeletedCallback, bool restrictDispatcherInvoke)
        {
            // The callbacks are stored even when live data is being disabled. They stay in place
            // and run again if live data is re-enabled.
            _customCreatedCallback = customCreatedCallback;
            _customChangedCallback = customChangedCallback;
            _customDeletedCallback = customDeletedCallback;

            LiveData(enableLiveData, null, restrictDispatcherInvoke);
        }

        /// <summary>
        /// Method to indicate if this collection contains only live objects. A collection is 
        /// a live collection if it holds references to live objects. These live objects will
        /// be updated in the collection as and when changed/deleted/created respectively. 
        /// If the updates need to be reflected to the server then we need to call the 
        /// SubmitChanges method on the <see cref="ObservableDSOCollection"/> class.
        /// </summary>
        /// <param name="enableLiveData">true if live, false otherwise.</param>
        /// <param name="customCreatedCallback">The <see cref="EventHandler"/> need to be called when created event
        /// gets invoked on the client from server.</param>
        /// <param name="customChangedCallback">The <see cref="EventHandler"/> need to be called when changed event
        /// gets invoked on the client from server.</param>
        /// <param name="customDeletedCallback">The <see cref="EventHandler"/> need to be called when deleted event
        /// gets invoked on the client from server.</param>
        public void LiveData(bool enableLiveData, EventHandler customCreatedCallback, EventHandler customChangedCallback, EventHandler customDeletedCallback, List<String> additionalRegistrationTypeFullNames)
        {
            LiveData(enableLiveData, customCreatedCallback, customChangedCallback, customDeletedCallback, additionalRegistrationTypeFullNames, false);
        }

        public void LiveData(bool enableLiveData, EventHandler customCreatedCallback, EventHandler customChangedCallback, EventHandler customDeletedCallback, List<String> additionalRegistrationTypeFullNames, bool restrictDispatcherInvoke = false)
        {
            _customCreatedCallback = customCreatedCallback;
            _customChangedCallback = customChangedCallback;
            _customDeletedCallback = customDeletedCallback;

            LiveData(enableLiveData, additionalRegistrationTypeFullNames, restrictDispatcherInvoke);
        }

        /// <summary>
        /// Registers change and delete notifications for every type in the object's container tree
        /// that is not yet registered. Unless only the container changed, it also registers the
        /// object's own type, which additionally gets create notifications. Does nothing for a
        /// non-live collection.
        /// </summary>
        private void UpdateNotificationRegistration(CoreDSO coreDSO, bool containerChangeOnly)
        {
            if (_liveData == false)
                return;

            List<string> newRegistrants = null;

            RegistrationLock.AcquireReaderLock(Timeout.Infinite);
            try
            {
                // check to see if the container passed down adds anything interesting
                newRegistrants = (from c in coreDSO.Container.RecursiveSearch(dso => dso.Container.Cast<CoreDSO>()).Cast<CoreDSO>()
                                  select c.TypeFullName).Distinct().Where(t => !String.IsNullOrEmpty(t) && !_registeredTypes.Contains(t)).ToList();

                if (!containerChangeOnly)
                {
                    // check to see if the object changed hits on the interesting type 
                    if (!_registeredTypes.Contains(coreDSO.TypeFullName))
                    {
                        newRegistrants.Add(coreDSO.TypeFullName);

                        ClientServerSession.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new String[] { coreDSO.TypeFullName }, ObjectCreatedCallback, NotificationReturn.AttributedAssociation);
                    }
                }
            }
            finally
            {
                RegistrationLock.ReleaseReaderLock();
            }

            if (newRegistrants.Count > 0)
            {
                RegistrationLock.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    foreach (String regType in newRegistrants)
                    {
                        if (!String.IsNullOrEmpty(regType))
                        {
                            ClientServerSession.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { regType }, ObjectChangedCallback, NotificationReturn.AttributedAssociation);
                            ClientServerSession.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { regType }, ObjectDeletedCallback, NotificationReturn.AttributedAssociation);

                            // Another thread may have registered the type between the reader lock
                            // and the writer lock. This check keeps _registeredTypes free of
                            // duplicates.
                            if (!_registeredTypes.Contains(regType))
                            {
                                _registeredTypes.Add(regType);
                            }
                        }
                    }
                }
                finally
                {
                    RegistrationLock.ReleaseWriterLock();
                }
            }
        }

        /// <summary>
        /// Feeds a notification from another source through the same handlers as the server
        /// callbacks, so the where-clause, paging and index rules apply in the same way. Other
        /// argument types are ignored.
        /// </summary>
        public void ApplyExternalNotification(CoreDSO sender, EventArgs e)
        {
            if (e is ObjectChangedEventArgs)
            {
                ObjectChangedCallback(sender, e);
            }
            else if (e is ObjectCreatedEventArgs)
            {
                ObjectCreatedCallback(sender, e);
            }
            else if (e is ObjectDeletedEventArgs)
            {
                ObjectDeletedCallback(sender, e);
            }           
        }

        private void UpdateNotificationRegistration(String[] newRegs)
        {
            if (_liveData == false)
                return;

            string[] typesToRegisterFor = null;
            string[] typesToCreateFor = null;

            RegistrationLock.AcquireReaderLock(Timeout.Infinite);
            try
            {
                // check to see if the container passed down adds anything interesting
                typesToRegisterFor = (from c in this.RecursiveSearch(dso => dso.Container.Cast<CoreDSO>()).Cast<CoreDSO>()
                                      select c.TypeFullName).Distinct().Where(t => !String.IsNullOrEmpty(t) && !_registeredTypes.Contains(t)).ToArray();


                // check to see if object created needs registration brought down the chain
                typesToCreateFor = (from c in this
                                    select c.TypeFullName).Distinct().Where(t => !String.IsNullOrEmpty(t) && !_registeredTypes.Contains(t)).ToArray();
            }
            finally
            {
                RegistrationLock.ReleaseReaderLock();
            }

            // account for any container types even if not getting children, so we can remove them from an
            // aggregate collection as needed
            foreach (String s in typesToCreateFor)
            {
                if (!String.IsNullOrEmpty(s))
                {
                    ClientServerSession.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new String[] { s }, ObjectCreatedCallback, NotificationReturn.AttributedAssociation);
                }
            }

            // check to see if the existing types
            if (typesToRegisterFor.Count() > 0)
            {
                RegistrationLock.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    foreach (String newType in typesToRegisterFor)
                    {
                        if (!String.IsNullOrEmpty(newType))
                        {
                            ClientServerSession.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { newType }, ObjectChangedCallback, NotificationReturn.AttributedAssociation);
                            ClientServerSession.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { newType }, ObjectDeletedCallback, NotificationReturn.AttributedAssociation);

                            if (!_registeredTypes.Contains(newType))
                            {
                                _registeredTypes.Add(newType);
                            }
                        }
                    }
                }
                finally
                {
                    RegistrationLock.ReleaseWriterLock();
                }
            }
        }

        /// <summary>
        /// Fetches the current server copy of an object. An object whose ApplicationServer resolves
        /// to a server other than the current one is read from that server through an interop
        /// request. All others come from the current connection, where ManageContainers decides
        /// whether containers are loaded.
        /// </summary>
        private CoreDSO RefreshCoreDSO(CoreDSO originalCoreDSO, bool loadContainer)
        {
            if (originalCoreDSO == null)
                return null;

            CoreDSO retVal = null;

            // find the URI that hosts the given application server uri provided
            Uri targetServer = ClientServerConnection.Instance.GetUriForServerName(originalCoreDSO.ApplicationServer);

            // A null URI, meaning the server name is not known, also falls back to the current
            // connection.
            if (targetServer != null && !targetServer.Equals(ClientServerConnection.Instance.CurrentServerUri))
            {
                retVal = ClientServerConnection.Instance.ServiceRequestInterop(targetServer,
                    "LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine", "FindObject",
                    new object[] {  originalCoreDSO.ObjectIdentifier, loadContainer }).OperationResult as CoreDSO;
            }
            else
            {
                retVal = ClientServerConnection.Instance.FindCoreDSO(originalCoreDSO.ObjectIdentifier, this.ManageContainers) as CoreDSO;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the object to add, or null when it fails the where clause, the access check or
        /// the page range. With RefreshDSOOnCreated set, which is the default, the returned object
        /// is a fresh server copy rather than the one passed in. If that refresh returns null, so
        /// does this method.
        /// </summary>
        public CoreDSO KeyBelongsOnPage(CoreDSO createdObject)
        {
            // if we failed to meet any of the where clause criteria, return null
            if (Criteria != null && _whereClause != null && _whereClause.Passes(createdObject) == false)
                return null;

            // use RefreshOnCreate as a flag to allow invocation of this function in the
            // DSO object Add call.  If false the object will attempt to recycle permission
            // as passed from the server.  Recommended only when originating CoreDSOs from
            // bindings on controls as the dropdowns lists offen *do not* return container
            // hiarchies.  Clients will have to check for permissions once bond to a container
            // in any case.
            if (RefreshDSOOnCreated) createdObject = RefreshCoreDSO(createdObject, this.ManageContainers);
            else if (!PermissionCheck.CheckHasAnyAccess(createdObject, null)) return null;

            // checkSortNewObject accepts everything when there is no criteria or no sort, or while
            // page 1 holds fewer than PageSize items. Example: PageSize 50 with 30 items loaded
            // accepts any object that got this far.
            if (checkSortNewObject(createdObject) == false)
                return null;

            return createdObject;
        }

        /// <summary>
        /// When true, the default, created objects are fetched again from the server before they
        /// are checked. When false, the object from the notification is kept and must pass
        /// PermissionCheck.CheckHasAnyAccess instead.
        /// </summary>
        public bool RefreshDSOOnCreated
        {
            get
            {
                return _refreshOnCreated;
            }
            set
            {
                _refreshOnCreated = value;
            }
        }

        private bool _refreshOnCreated = true;

        /// <summary>
        /// This method was called when object created callback runs. It checks the whether newly created CoreDSO should be added to
        /// the collection or not.
        /// </summary>
        /// <param name="dsos">CoreDSO to be checked for adding.</param>
        /// <returns>True if new CoreDSO should be added to collection, false otherwise.</returns>
        private bool checkSortNewObject(CoreDSO dsos)
        {
            // note logic does _not_ check the objects container membership
            if (dsos == null)
                return false;

            // this was allowing some objects to be inserted _after_ a container object
            if (Criteria == null || String.IsNullOrEmpty(Criteria.Sort) ||
                (Criteria.PageNumber == 1 && this.Count() < Criteria.PageSize))
                return true;

            
            // Only the first sort key decides. Every value is turned into a string and compared
            // using the current culture.
            // With every page requested, or nothing loaded to compare against, the object belongs.
            if (Criteria.PageNumber == 0 || this.Count() == 0)
                return true;
            string newCoreDSOSortValue = Convert.ToString(dsos[_sortList[0].Key]);
            string firstObjectSortValue = Convert.ToString(this[0][_sortList[0].Key]);
            string lastObjectSortValue = Convert.ToString(this[Count - 1][_sortList[0].Key]);

            // PageNumber 0 requests every page, so any object that reached this point belongs.
            if (Criteria.PageNumber == 0) // get all pages
            {
                return true;
            }
            else if (_sortList[0].Value == "ASC")
            {
                // depending on the page we are currently on, inclusive comparisons are
                // needed to ensure we receive objects that are boundary value 
                // (e.g current page would have updated aPaths _precluding_ an alphabetical 
                // inclusion without a changed event for the inverse item)
                if (Criteria.PageNumber == 1)
                {
                    // The first page of an ascending sort has no lower bound. Example: with the
                    // page holding "D" to "M", "B" and "F" are accepted, while "Q" and "M" itself
                    // are not.
                    if (String.Compare(newCoreDSOSortValue, firstObjectSortValue) < 0 || 
                        String.Compare(newCoreDSOSortValue, lastObjectSortValue) < 0)
                        return true;
                }
                else
                {
                    // On later ascending pages both bounds are strict. Example: with the page
                    // holding "D" to "M", "F" is accepted, while "B", "Q", "D" and "M" are
                    // rejected.
                    if (String.Compare(newCoreDSOSortValue, firstObjectSortValue) > 0 &&
                        String.Compare(newCoreDSOSortValue, lastObjectSortValue) < 0)
                        return true;               
                }
            }
            else
            {
                if (Criteria.PageNumber == 1)
                {
                    // A descending sort mirrors this, and page 1 has no upper bound. Example: with
                    // the page holding "M" down to "D", "Q" and "F" are accepted and "B" is not.
                    if (String.Compare(newCoreDSOSortValue, firstObjectSortValue) > 0 ||
                        String.Compare(newCoreDSOSortValue, lastObjectSortValue) > 0)
                        return true;           
                }
                else 
                {
                    // Later descending pages keep only values strictly between the first and last
                    // items. Example: with "M" down to "D", "F" is accepted and "D" is not.
                    if (String.Compare(newCoreDSOSortValue, firstObjectSortValue) < 0 &&
                        String.Compare(newCoreDSOSortValue, lastObjectSortValue) > 0)
                        return true;
                }            
            }

            return false;
        }

        /// <summary>
        /// Gets the criteria object used to search out this collection a server.
        /// </summary>
        public CollectionCriteria Criteria
        {
            get
            {
                return _criteria;
            }
            internal set
            {
                // Rebuilds the sort list, but only for a non-empty Sort, and the where-clause
                // cache. The cache is cleared first so that a criteria without a where clause does
                // not keep an old filter.
                _criteria = value;

                if (value != null && !String.IsNullOrEmpty(value.Sort)) BuildSort();

                _whereClause = null;
                if (value != null && !String.IsNullOrEmpty(value.WhereClause))
                {
                    _whereClause = new WhereClauseEx(value.WhereClause, value.Arguments);
                }
            }
        }

        /// <summary>
        /// The total amount of pages at the time of issue.  CollectionCriteria.PageNumber 
        /// can be used to page through the results.
        /// </summary>
        [DataMember]
        public int TotalPages { get; internal set; }

        /// <summary>
        /// The total amount of rows in the collection not bounded by pagination.
        /// </summary>
        [DataMember]
        public int TotalRowsInAllPages { get; internal set; }

        /// <summary>
        /// Null when there is no WPF Application, for example in a service process or a test run.
        /// </summary>
        public Dispatcher UIDispatcher
        {
            get
            {
                if (Application.Current != null)
                {
                    return Application.Current.Dispatcher;
                }
                else
                {
                    return null;
                }
            }
        }

        private void RaiseCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            try
            {
                if (CollectionChanged != null)
                {
                    // Off the UI thread the event is posted without waiting, so the notifying
                    // thread is not held up by the UI. Handlers and _disposed are checked again
                    // inside the posted action, because by the time it runs the collection may be
                    // disposed or the handlers gone. Handler exceptions are swallowed on both
                    // paths.
                    if (NeedsInvoke)
                    {
                        UIDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            if (CollectionChanged != null && !_disposed)
                            {
                                try
                                {
                                    CollectionChanged(this, args);
                                }
                                catch
                                {
                                    // No exception here
                                    // This could still happen if UI component de-registered between if check and invoke
                                }
                            }
                        }));
                    }
                    else
                    {
                        if (CollectionChanged != null && !_disposed)
                        {
                            try
                            {
                                CollectionChanged(this, args);
                            }
                            catch
                            {
                                // No exception here
                                // This could still happen if UI component de-registered between if check and invoke
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same delivery rules as RaiseCollectionChanged. The sender passed to handlers is the
        /// changed object, not the collection.
        /// </summary>
        private void RaiseCollectionItemChanged(CoreDSO dso, EventArgs args)
        {
            try
            {
                if (CollectionItemChanged != null)
                {
                    if (NeedsInvoke)
                    {
                        UIDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            if (CollectionItemChanged != null && !_disposed)
                            {
                                try
                                {
                                    CollectionItemChanged(dso, args);
                                }
                                catch (Exception)
                                {
                                    // No exception here
                                    // This could still happen if UI component de-registered between if check and invoke
                                }
                            }
                        }));
                    }
                    else
                    {
                        try
                        {
                            CollectionItemChanged(dso, args);
                        }
                        catch
                        {
                            // No exception here
                            // This could still happen if UI component de-registered between if check and invoke
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        // should only occur on the root node
        private void ContainerChanged(object sender, EventArgs e)
        {
            // Two sources call this: server change notifications naming "*container", and
            // PropertyChanged on hooked items with PropertyName "*container". Anything else
            // returns at once.
            if (_liveData == false)
                return;

            CoreDSO dso = sender as CoreDSO;
            if (e is ObjectChangedEventArgs)
            {
                if (((ObjectChangedEventArgs)e).Contains("*container") == false)
                    return;
            }
            else if (e is System.ComponentModel.PropertyChangedEventArgs)
            {
                if (((System.ComponentModel.PropertyChangedEventArgs)e).PropertyName != "*container")
                    return;
            }
            else
            {
                return;
            }

            List<CoreDSO> dsos = null;

            CollectionLock.AcquireReaderLock(Timeout.Infinite);
            try
            {
                dsos = (from c in dso.Container.RecursiveSearch(dsop => dsop.Container.Cast<CoreDSO>()).Cast<CoreDSO>()
                        select c).ToList();
            }
            finally
            {
                CollectionLock.ReleaseReaderLock();
            }

            List<String> typesToRegisterFor = null;

            RegistrationLock.AcquireReaderLock(Timeout.Infinite);
            try
            {
                typesToRegisterFor = (from c in dsos
                                      select c.TypeFullName).Distinct().Where(t => !_registeredTypes.Contains(t)).ToList();
            }
            finally
            {
                RegistrationLock.ReleaseReaderLock();
            }

            // New types found in the new container are registered for change notifications. They
            // get delete notifications only when Criteria is set.
            if (typesToRegisterFor != null && typesToRegisterFor.Count > 0)
            {
                ClientServerSession.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), typesToRegisterFor.ToArray(), ObjectChangedCallback, NotificationReturn.AttributedAssociation);
                if (Criteria != null)
                {
                    ClientServerSession.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), typesToRegisterFor.ToArray(), ObjectDeletedCallback, NotificationReturn.AttributedAssociation);
                }
            }

            // Handlers go onto every object of the new tree so that later container swaps deeper
            // down are caught as well.
            foreach (CoreDSO c in dsos)
            {
                // hook onto the container changed of the container object
                // this ensures we handle dynamic changes of the container
                c.PropertyChanged += new PropertyChangedEventHandler(ContainerChanged);
            }
        }

        /// <summary>
        /// Splits Criteria.Sort into (property, direction) pairs. Example: "Name DESC, Created"
        /// gives [(Name, DESC), (Created, ASC)]. The direction is DESC only when the second token
        /// is "DESC" in any letter case; anything else, or no second token, gives ASC.
        /// </summary>
        private void BuildSort()
        {
            string criteriaSort = Criteria.Sort;
            string[] arrSort = criteriaSort.Split(',');
            _sortList = new List<KeyValuePair<string, string>>();

            for (int i = 0; i < arrSort.Length; i++)
            {
                string[] arrSortTokens = arrSort[i].Trim().Split(' ');
                if ((arrSortTokens.Length > 1) && (String.Compare(arrSortTokens[1].Trim(), "DESC", true) == 0))
                {
                    _sortList.Add(new KeyValuePair<string, string>(arrSortTokens[0], "DESC"));
                }
                else
                {
                    _sortList.Add(new KeyValuePair<string, string>(arrSortTokens[0], "ASC"));
                }
            }
        }

        /// <summary>
        /// Built on first use from the first sort key, defaulting to "Name" ascending, and then
        /// cached. A later change of Criteria does not rebuild it, and a sorter passed to the
        /// constructor is used as given.
        /// </summary>
        internal CoreDSOSorter CoreDSOSorter
        {
            get
            {
                if (_customSorter == null)
                {
                    string sortKey = "Name";
                    bool isAsc = true;
                    if (_sortList != null && _sortList.Count > 0)
                    {
                        sortKey = _sortList[0].Key;
                        isAsc = (_sortList[0].Value != "DESC");
                    }
                    _customSorter = new CoreDSOSorter(sortKey, isAsc);
                }
                return _customSorter;
            }
        }

        #endregion

        #region IDisposible Members

        /// <summary>
        /// Gets called when an <see cref="ObservableDSOCollection"/> instance is disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gets called internally from Dispose method.
        /// </summary>
        /// <param name="disposing">true if the <see cref="ObservableDSOCollection"/> is disposing, false otherwise.</param>
        private void Dispose(bool disposing)
        {
            // Only a live collection releases anything here: item handlers, the items themselves
            // and the server callbacks. _disposed is set first so that event deliveries already
            // posted to the dispatcher see it and do nothing. A non-live collection keeps its
            // items.
            if (disposing && !_disposed)
            {
                _disposed = true;
                if (_liveData)
                {
                    foreach (CoreDSO dso in _collection)
                    {
                        RemoveEventHandlers(dso);
                    }

                    // clear out the local collection since we won't be 
                    // containing valid state for the set.
                    if (ForceUIThreadCollectionAccess)
                    {
                        UIDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            _collection.Clear();
                        }));
                    }
                    else
                    {
                        try
                        {
                            _collection.Clear();
                        }
                        catch (NotSupportedException)
                        {
                            ForceUIThreadCollectionAccess = true;
                            UIDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                            {
                                _collection.Clear();
                            }));
                        }
                    }

                    // unregister callbacks
                    ClientServerSession.UnregisterClientCallback(typeof(ObjectChangedEventArgs), ObjectChangedCallback);
                    ClientServerSession.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), ObjectDeletedCallback);
                    ClientServerSession.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), ObjectCreatedCallback);
                }
            }
        }

        #endregion

        #region INotifyCollectionChanged Members

        public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged;
        #endregion

        #region Service Notification callbacks

        /// <summary>
        /// Adds the object from a create notification when KeyBelongsOnPage accepts it. The custom
        /// created callback runs only for accepted objects. It receives the object actually added,
        /// which may be a fresh server copy rather than the sender. Only NullReferenceException is
        /// caught; any other exception propagates after the finally has run the callback.
        /// </summary>
        private void ObjectCreatedCallback(object sender, EventArgs e)
        {
            CoreDSO coreDSO = null;
            try
            {
                CoreDSO createdObject = sender as CoreDSO;

                coreDSO = KeyBelongsOnPage(createdObject);
                if (coreDSO != null)
                    Add(coreDSO);
            }
            catch (NullReferenceException nre)
            {
                System.Diagnostics.Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Object Callback error: {0}", nre.Message));
            }
            finally
            {
                if (coreDSO != null && _customCreatedCallback != null)
                {
                    _customCreatedCallback(coreDSO, e);
                }
            }
        }

        /// <summary>
        /// Applies a server change notification. If the where clause now decides membership
        /// differently, the object is handed to the delete or create path instead. Otherwise the
        /// new values are copied onto the local copies, the indexes are updated and
        /// CollectionItemChanged is raised.
        /// </summary>
        private void ObjectChangedCallback(object sender, EventArgs e)
        {
            CoreDSO changedObject = sender as CoreDSO;
            ObjectChangedEventArgs changeEventArgs = e as ObjectChangedEventArgs;

            List<CoreDSO> ocollection = null;
            bool reindex = true;
            try
            {
                // check for the Container property list use single query to determine status
                // allows reference to be updated when setting the collection
                bool containerChange = (from propChange in changeEventArgs.ChangedProperties
                                        where propChange.Property.Equals("*container")
                                        select propChange).Count() > 0;

                CollectionLock.AcquireReaderLock(Timeout.Infinite);
                bool releaseReaderLock = true;
                try
                {
                    // if we changed one of our where criteria, raise an appropriate event
                    if (_whereClause != null && _whereClause.ProcessType(changedObject.TypeFullName))
                    {
                        if (_whereClause.Passes(changedObject) == false)
                        {
                            // if this is in our collection but no longer passes, raise delete
                            if (this.Contains(changedObject))
                            {
                                // delete then call object delete callback
                                CollectionLock.ReleaseReaderLock();
                                releaseReaderLock = false;

                                ObjectDeletedCallback(sender, e);
                                // Clearing reindex stops the finally from reindexing and from
                                // calling the custom changed callback. The delete path has already
                                // handled the object and run its own callback.
                                reindex = false;
                                return;
                            }                            
                        }
                        else if (!this.Contains(changedObject))
                        {
                            // this should now be in our collection -- call create
                            CollectionLock.ReleaseReaderLock();
                            releaseReaderLock = false;

                            ObjectCreatedCallback(sender, e);
                            reindex = false;
                            return;
                        }
                    }

                    // With ManageContainers, every copy of the object found in any nested
                    // container is updated. Without it, only the first top-level match is.
                    if (_collection.Count > 0)
                    {
                        if (ManageContainers)
                        {
                            ocollection = (from c in this.RecursiveSearch(dso => dso.Container.Cast<CoreDSO>()).Cast<CoreDSO>()
                                           where c.ObjectIdentifier != null && c.ObjectIdentifier.Equals(changedObject.ObjectIdentifier)
                                           select c).ToList();
                        }
                        else
                        {
                            CoreDSO found = (from c in this
                                             where c.ObjectIdentifier != null && c.ObjectIdentifier.Equals(changedObject.ObjectIdentifier)
                                             select c).FirstOrDefault();

                            if (found != null)
                                ocollection = new List<CoreDSO>() { found };
                        }

                        if (ocollection == null || ocollection.Count == 0)
                        {
                            // check to see if this object is pending an add -- if so we listen in
                            lock (_pendingAdds)
                            {
                                // Change notifications can arrive between a queued Add and the
                                // dispatcher running it. Looking in _pendingAdds lets them update
                                // the queued instance.
                                CoreDSO found = (from c in _pendingAdds
                                                 where c.ObjectIdentifier != null && c.ObjectIdentifier.Equals(changedObject.ObjectIdentifier)
                                                 select c).FirstOrDefault();
                                if (found != null)
                                    ocollection = new List<CoreDSO>() { found };
                            }
                        }
                    }
                }
                finally
                {
                    if (releaseReaderLock)
                        CollectionLock.ReleaseReaderLock();
                }

                List<CoreDSO> removedContainer = null;
                if (ocollection != null && ocollection.Count() > 0)
                {
                    if (containerChange && ManageContainers && ocollection.Count() > 0)
                    {
                        // A container change is resolved by fetching the object again together
                        // with its container. The first local copy is refreshed, and the loop
                        // below then gives that container list to every copy. New types in the
                        // container are registered for notifications.
                        CoreDSO refreshedDSO = RefreshCoreDSO(changedObject, true);
                        ocollection[0].RefreshContainer(refreshedDSO.Container);
                        removedContainer = ocollection[0].Container;

                        UpdateNotificationRegistration(ocollection[0], true);
                    }
                    foreach (CoreDSO ocoreDSO in ocollection)
                    {
                        foreach (LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs args in changeEventArgs.ChangedProperties)
                        {
                            // handle an application of a changed container
                            if (args.Property.Equals("*container"))
                            {
                                if (removedContainer == null)
                                    continue;
                                // unhook events from existing children
                                foreach (CoreDSO child in ocoreDSO.Container)
                                {
                                    RemoveEventHandlers(child);
                                }
                                ocoreDSO.Container = removedContainer;
                            }
                            else
                            {
                                // Values are written through the indexer one property at a time.
                                // Reset runs once per copy, after all of them.
                                ocoreDSO[args.Property] = args.NewValue;
                            }
                        }
                        ocoreDSO.Reset();
                    }
                    // The event carries the object from the notification, not the local copy that
                    // was updated.
                    RaiseCollectionItemChanged(changedObject, e);
                }
            }
            catch (NullReferenceException nre)
            {
                System.Diagnostics.Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Object Callback error: {0}", nre.Message));
            }
            finally
            {
                if (reindex)
                {
                    // Index buckets are keyed on the old and new values in the notification. Only
                    // the held top-level copies are moved between them.
                    if (ocollection != null)
                    {
                        foreach (CoreDSO held in ocollection)
                        {
                            if (Contains(held))
                                ReIndexCoreDSO(held, changeEventArgs);
                        }
                    }

                    if (_customChangedCallback != null)
                        _customChangedCallback(sender, e);
                }
            }
        }
        

        /// <summary>
        /// Forwards the inner collection's changes one handler at a time. A handler whose target is
        /// a DispatcherObject owned by another thread is posted to that object's dispatcher at
        /// DataBind priority. Everything else runs inline on the changing thread, and so does every
        /// handler when RestrictDispatcherInvoke is set.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged == null)
                return;

            // GetInvocationList returns a copy, so handlers added or removed during this loop do
            // not affect this round.
            var handlers = CollectionChanged.GetInvocationList();
            foreach (NotifyCollectionChangedEventHandler handler in handlers)
            {
                DispatcherObject dispatcherObject = handler.Target as DispatcherObject;

                if ((RestrictDispatcherInvoke == false) && dispatcherObject != null && !dispatcherObject.CheckAccess())
                {
                    dispatcherObject.Dispatcher.BeginInvoke(DispatcherPriority.DataBind, handler, this, e);
                }
                else
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Removes a deleted object from the top level. With ManageContainers, it also filters the
        /// object out of every container list in the tree that holds it. The custom deleted
        /// callback always runs, even when nothing here matched.
        /// </summary>
        private void ObjectDeletedCallback(object sender, EventArgs e)
        {
            bool removed = false;
            CoreDSO deletedObject = sender as CoreDSO;
            CoreDSO dso = null;

            try
            {
                CollectionLock.AcquireReaderLock(Timeout.Infinite);
                List<CoreDSO> ocollection = null;                
                try
                {
                    if (_collection.Count > 0)
                    {
                        dso = (from c in this
                               where (c.ObjectIdentifier).Equals(deletedObject.ObjectIdentifier)
                               select c).FirstOrDefault();


                        if (ManageContainers)
                        {
                            ocollection = (from c in this.RecursiveSearch(dsoa => dsoa.Container.Cast<CoreDSO>()).Cast<CoreDSO>()
                                           where c.Container != null && (from x in c.Container
                                                                         where x.ObjectIdentifier != null && x.ObjectIdentifier.Equals(deletedObject.ObjectIdentifier)
                                                                         select x).Count() > 0
                                           select c).ToList();
                        }
                    }
                }
                finally
                {
                    CollectionLock.ReleaseReaderLock();
                }

                if (dso != null)
                {
                    removed = true;
                    // simply remove the object, force UI invoke, this will raise event to send back a collection changed
                    // because we are removing handlers, resulting remove event will not hit, critical to deadlock management.
                    Remove(dso);
                }
                if (ocollection != null && ocollection.Count > 0)
                {
                    foreach (CoreDSO items in ocollection)
                    {
                        // The container list is replaced with a filtered copy rather than changed
                        // in place.
                        items.Container = (from dsc in items.Container
                                           where (dsc.ObjectIdentifier).Equals(deletedObject.ObjectIdentifier) == false
                                           select dsc).ToList();
                    }
                }
            }
            catch (NullReferenceException nre)
            {
                System.Diagnostics.Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "Object Callback error: {0}", nre.Message));
            }
            finally
            {
                if (removed)
                {
                    List<CoreDSO> removedList = new List<CoreDSO>();
                    removedList.Add(dso);
                    RaiseCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removedList));
                }
                if (_customDeletedCallback != null)
                    _customDeletedCallback(sender, e);
            }
        }

        public object SyncRoot
        {
            get
            {
                if (_syncRoot == null)
                    _syncRoot = new object();

                return _syncRoot;
            }
        }

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            // _collection is not a DataMember, so its items travel in _compressedCollection.
            // IsInteroperable picks the format. Because _interop is serialized as well,
            // OnDeserialized on the receiving side picks the matching decompressor.
            if (_collection != null && this.Count > 0)
            {
                if (IsInteroperable)
                    _compressedCollection = CoreCompressionUtility.Compress(_collection);
                else
                    _compressedCollection = CoreCompressionUtility.CompressNonInterop(_collection);
            }
            else
            {
                // With no items nothing is compressed, and the receiver builds an empty collection
                // in OnDeserialized. The instance being serialized keeps its inner collection.
                _compressedCollection = null;
            }
        }

        internal void PrepareCollection()
        {
            // DataContractSerializer creates the object without running constructors or field
            // initializers. After deserialization the locks, lists and sync root are null, so they
            // are recreated here before any member uses them. _indexDictionary and _customSorter
            // stay null until first use, and _liveData is false.
            if (_pendingAdds == null)
                _pendingAdds = new List<CoreDSO>();

            if (CollectionLock == null)
                CollectionLock = new ReaderWriterLock();

            if (RegistrationLock == null)
                RegistrationLock = new ReaderWriterLock();

            if (_syncRoot == null)
                _syncRoot = new object();

            if (_registeredTypes == null)
                _registeredTypes = new List<string>();

            _compressedCollection = null;
            _whereClause = null;

            if (_collection != null)
            {
                // The handler is only removed here, never added back. A deserialized instance's
                // inner collection is not wired to OnCollectionChanged, so its subscribers hear
                // only the events raised through RaiseCollectionChanged.
                _collection.CollectionChanged -= OnCollectionChanged;
            }

            // A where clause that fails to parse is logged and dropped. The collection then
            // applies no where-clause filter to notifications.
            try
            {
                if (Criteria != null && !String.IsNullOrEmpty(Criteria.WhereClause))
                {
                    _whereClause = new WhereClauseEx(Criteria.WhereClause, Criteria.Arguments);
                    _whereClause.CriteriaType = Criteria.TypeFullName;
                }
            }
            catch (Exception ex)
            {
                if (DataServiceCollection.trace.TraceError)
                {
                    Trace.WriteLine("ObservableDSOCollection: Parse where clause: " + ex.Message);
                }
                _whereClause = null;
            }
        }


        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            if (_compressedCollection != null)
            {
                if(IsInteroperable)
                    _collection = CoreCompressionUtility.DeCompress(_compressedCollection, typeof(ObservableCollection<CoreDSO>)) as ObservableCollection<CoreDSO>;
                else
                    _collection = CoreCompressionUtility.DeCompressNonInterop(_compressedCollection) as ObservableCollection<CoreDSO>;
            }
            else
            {
                // we are deserializing an aggregate collection
                _collection = new ObservableCollection<CoreDSO>();
            }

            PrepareCollection();
        }

        #endregion

        #region IList<CoreDSO> Members

        public int IndexOf(CoreDSO item)
        {
            CollectionLock.AcquireReaderLock(Timeout.Infinite);
            try
            {
                return _collection.IndexOf(item);
            }
            finally
            {
                CollectionLock.ReleaseReaderLock();
            }            
        }

        public int IndexOf(Guid itemGuid)
        {
            CollectionLock.AcquireReaderLock(Timeout.Infinite);
            try
            {
                // Matches on the "GUID" property through CoreDSO.CompareGuids. Returns the
                // position of the first match, or -1 when nothing matches.
                List<CoreDSO> foundItems = (from c in _collection
                                            where CoreDSO.CompareGuids(c["GUID"], itemGuid)
                                            select c).ToList();
                if (foundItems.Count() > 0)
                    return _collection.IndexOf(foundItems.First());
            }
            finally
            {
                CollectionLock.ReleaseReaderLock();
            }

            return -1;
        }

        /// <summary>
        /// performs a full re-issue of the current criteria being applied to the collection
        /// </summary>
        /// <returns></returns>
        public bool Refresh()
        {
            // Re-runs the query and replaces the contents item by item. When mutations go through
            // the dispatcher, Clear and each Add are posted at Normal priority and run in the
            // order posted, so the old items are gone before the new ones arrive. Returns false
            // when there is no criteria or the server did not return a collection.
            if (Criteria != null)
            {
                ObservableDSOCollection source = ClientServerConnection.Instance.FindObservableCollection(Criteria, this.ManageContainers) as ObservableDSOCollection;
                if (source != null)
                {
                    Clear();

                    foreach (CoreDSO dso in source)
                    {
                        Add(dso, ForceUIThreadCollectionAccess);
                    }

                    source.Dispose();

                    return true;
                }
            }

            return false; // we failed to do so since either this collection was subtotaled or no criteria was applied
        }

        public CoreDSO this[int index]
        {
            get
            {
                CollectionLock.AcquireReaderLock(Timeout.Infinite);
                try
                {
                    return _collection[index];
                }
                finally
                {
                    CollectionLock.ReleaseReaderLock();
                }
            }
            set
            {
                CollectionLock.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    // An index at or past the end is ignored rather than thrown. The replaced item
                    // is not reindexed.
                    if (_collection.Count == 0 || _collection.Count <= index)
                        return;

                    _collection[index] = value;
                }
                finally
                {
                    CollectionLock.ReleaseWriterLock();
                }
            }
        }

        /// <summary>
        /// Unhooks ContainerChanged from the object and from its whole nested container tree, which
        /// matches what LiveData and ContainerChanged attach.
        /// </summary>
        private void RemoveEventHandlers(CoreDSO dso)
        {
            dso.PropertyChanged -= ContainerChanged;

            List<CoreDSO> subItems = (from c in dso.Container.RecursiveSearch(dsd => dsd.Container.Cast<CoreDSO>()).Cast<CoreDSO>()
                                      select c).ToList();

            foreach (CoreDSO dsi in subItems)
            {
                // We need to sync the changes to the whole Container tree
                dsi.PropertyChanged -= ContainerChanged;
            }
        }

        /// <summary>
        /// Items are added without the duplicate check, so objects already present are added again.
        /// If the source carried live registrations, this collection is switched to live with them,
        /// even if it was not live before.
        /// </summary>
        public void Add(ObservableDSOCollection collection)
        {
            foreach (CoreDSO dso in collection)
            {
                Add(dso, true);
            }

            if (collection.RegisteredTypes != null
                && collection.RegisteredTypes.Count > 0)
            {
                LiveData(true, collection.RegisteredTypes);
            }
        }

        /// <summary>
        /// Returns a copy of the live type registration list at any given time
        /// </summary>
        internal List<string> RegisteredTypes
        {
            get
            {
                RegistrationLock.AcquireReaderLock(Timeout.Infinite);
                try
                {
                    return _registeredTypes.ToList();
                }
                finally
                {
                    RegistrationLock.ReleaseReaderLock();
                }
            }
        }

        private void Add(CoreDSO item, bool bypassExistingCheck)
        {
            // special case for null passback in find methods
            if (item == null) 
                return;

            CoreDSO existingElement = null;
            string existingType = String.Empty;

            try
            {
                // If no object is selected on an edit dialog, then an incomplete CoreDSO will occur. So, to avoid errors,
                // do not add the incomplate CoreDSOs to the GridBox

                if (!bypassExistingCheck && item.ObjectIdentifier != null)
                {
                    CollectionLock.AcquireReaderLock(Timeout.Infinite);
                    try
                    {
                        // check to see if the object we are adding exists in the collection
                        // if it already exists, replace property values instead of create it
                        existingElement = (from c in _collection
                                           where c.ObjectIdentifier != null && c.ObjectIdentifier.Equals(item.ObjectIdentifier)
                                           select c).FirstOrDefault();
                    }
                    finally
                    {
                        CollectionLock.ReleaseReaderLock();
                    }

                    // An object with the same identifier is never added twice. If the type is the
                    // same, nothing changes and no event is raised. If the type differs, the held
                    // object takes on the new type in place, and CollectionItemChanged reports a
                    // "*type" change from the old type name to the new one. No Add event follows
                    // in either case.
                    if (existingElement != null)
                    {
                        existingType = existingElement.TypeFullName;
                        if (String.CompareOrdinal(existingElement.TypeFullName, item.TypeFullName) != 0)
                        {
                            if (ForceUIThreadCollectionAccess)
                            {
                                // Invoke waits for the change, so existingElement already has its
                                // new type when the finally raises the "*type" event.
                                UIDispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                                {
                                    CollectionLock.AcquireWriterLock(Timeout.Infinite);
                                    try
                                    {
                                        existingElement.ChangeTypeReference(item);
                                    }
                                    finally
                                    {
                                        CollectionLock.ReleaseWriterLock();
                                    }
                                }));
                            }
                            else
                            {
                                CollectionLock.AcquireWriterLock(Timeout.Infinite);
                                try
                                {
                                    existingElement.ChangeTypeReference(item);
                                }
                                catch (NotSupportedException)
                                {
                                    ForceUIThreadCollectionAccess = true;
                                    // Clearing existingElement stops this frame from raising
                                    // "*type"; the retry raises it instead.
                                    existingElement = null;
                                    CollectionLock.ReleaseWriterLock();
                                    Add(item);
                                }
                                finally
                                {
                                    if (CollectionLock.IsWriterLockHeld)
                                        CollectionLock.ReleaseWriterLock();
                                }
                            }
                            return;
                        }
                        // Cleared so that the finally raises no item-changed event for a plain
                        // duplicate.
                        existingElement = null;

                        return;
                    }
                }

                // *** Note - this may be better implemented in the DataServiceCollection
                // *** in order to do so the CoreDSO must store a reference to
                // *** it's owning collection, should we store only the DataServiceCollection
                // *** this would allow access to the CoreDSOSorter property, using it instead of dispatcher.
                // *** developer can make a decision on the local dispatcher usage rather than possibly inheriting from a Model View Presentation.
                item.ContainerSort = this.CoreDSOSorter;

                // !!! Note use of BeginInvoke _must_ not block on any cross apartment call
                if(ForceUIThreadCollectionAccess)
                {
                    // The item stays in _pendingAdds until the posted add runs. In that gap
                    // ObjectChangedCallback can still find the queued instance and apply server
                    // changes to it instead of dropping them.
                    lock (_pendingAdds)
                    {
                        if (_pendingAdds.Contains(item) == false)
                            _pendingAdds.Add(item);
                    }

                    // BeginInvoke returns at once. Contains, the indexer and Count do not see the
                    // item until the dispatcher runs this. When the caller is already on the UI
                    // thread, the Add event below is raised before the queued add has run.
                    UIDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {                            
                            CollectionLock.AcquireWriterLock(Timeout.Infinite);
                            try
                            {           
                                _collection.Add(item);
                                
                                lock(_pendingAdds)
                                {
                                    _pendingAdds.Remove(item);
                                }
                                IndexCoreDSO(item);
                            }
                            finally
                            {
                                CollectionLock.ReleaseWriterLock();
                            }
                        }));
                }
                else
                {
                    CollectionLock.AcquireWriterLock(Timeout.Infinite);
                    try
                    {
                        _collection.Add(item);
                        IndexCoreDSO(item);
                    }
                    catch (NotSupportedException)
                    {
                        // attempted add on a non UI thread, add on UI thread
                        try
                        {
                            // just in case
                            _collection.Remove(item);
                            IndexCoreDSO(item, remove: true);
                        }
                        catch (NotSupportedException)
                        {
                            // gobble it up
                        }
                        // From here on every mutation of this collection is marshalled to the UI
                        // dispatcher, and nothing in this class turns the flag back off. The
                        // writer lock is released before recursing so the retry does not run under
                        // a lock it never took. The finally releases only if the lock is still
                        // held.
                        ForceUIThreadCollectionAccess = true;
                        existingElement = null;
                        CollectionLock.ReleaseWriterLock();
                        Add(item);
                        return; // we are recursing so don't call RaiseCollectionChanged
                    }
                    finally
                    {
                        if (CollectionLock.IsWriterLockHeld)
                            CollectionLock.ReleaseWriterLock();
                    }
                }                
            }
            finally
            {
                // notifications need to always be updated when the collection is added since
                // we listen recursively for containers -- additionally -- notifications need
                // to be update when containers are switched (but not in the event arguments)
                UpdateNotificationRegistration(item, containerChangeOnly: false);

                if (existingElement != null && CollectionItemChanged != null)
                {
                    RaiseCollectionItemChanged(existingElement, new ObjectChangedEventArgs(Guid.NewGuid(), String.Empty,
                      new LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] { new LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs("*type", existingType, item.TypeFullName) }));
                }
            }

            // Reached only when the item was actually added or queued. The duplicate and
            // type-change paths have already returned inside the try.
            List<CoreDSO> addedList = new List<CoreDSO>();
            addedList.Add(item);
            RaiseCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, addedList));
        }

        public void Add(CoreDSO item)
        {
            Add(item, false);
        }
              
        public void Clear()
        {
            // Only top-level items are unhooked here, not their nested containers.
            foreach (CoreDSO dso in _collection)
            {
                dso.PropertyChanged -= ContainerChanged;
            }

            if(ForceUIThreadCollectionAccess)
            {
                UIDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        CollectionLock.AcquireWriterLock(Timeout.Infinite);
                        try
                        {
                            _collection.Clear();
                        }
                        finally
                        {
                            CollectionLock.ReleaseWriterLock();
                        }
                    }));
            }
            else
            {
                CollectionLock.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    _collection.Clear();
                }
                catch (NotSupportedException)
                { 
                    ForceUIThreadCollectionAccess = true;
                    CollectionLock.ReleaseWriterLock();
                    Clear();
                    return;
                }
                finally
                {
                    if (CollectionLock.IsWriterLockHeld)
                        CollectionLock.ReleaseWriterLock();
                }
            }

            // Index names survive the clear so that later adds are indexed again. Only the buckets
            // are emptied.
            ClearIndexDictionary();
            
            RaiseCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public bool Contains(CoreDSO item)
        {
            CollectionLock.AcquireReaderLock(Timeout.Infinite);
            try
            {
                return _collection.Contains(item);
            }
            finally
            {
                CollectionLock.ReleaseReaderLock();
            }           
        }

        public void CopyTo(CoreDSO[] array, int index)
        {
            CollectionLock.AcquireReaderLock(Timeout.Infinite);
            try
            {
                _collection.CopyTo(array, index);
            }
            finally
            {
                CollectionLock.ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Gets the overall countof the objects within the collection,
        /// ranged by the pages requested.
        /// </summary>
        public int Count
        {
            get
            {
                // A count-only query returns a total without items, and any non-zero
                // _countOnlyCount is reported instead of the item count. Example: a count-only
                // result of 250 with no items reports 250 here, while ICollection<CoreDSO>.Count
                // reports 0.
                if (_countOnlyCount != 0)
                    return _countOnlyCount;

                CollectionLock.AcquireReaderLock(Timeout.Infinite);
                try
                {
                    if (_collection == null)
                        return 0;

                    return _collection.Count;
                }
                finally
                {
                    CollectionLock.ReleaseReaderLock();
                }
            }
            internal set
            {
                _countOnlyCount = value;
            }
        }

        /// <summary>
        /// Normally ObservableCollection.Remove raises a CollectionChanged event that the UI
        /// is listening to.  When issuing subsequent remove calls on each gui tick this becomes problematic.
        /// 
        /// This method removes the items in the collection all at once and provides a single rebind to the gui.
        /// </summary>
        /// <param name="selector"></param>
        /// <returns></returns>
        public int Remove(Func<CoreDSO, Boolean> selector)
        {
            // Matches are collected under the reader lock and removed afterwards one at a time,
            // because Remove needs the writer lock. Each removal raises its own events. The return
            // value is the number of items matched.
            List<CoreDSO> remove = null;

            try
            {
                CollectionLock.AcquireReaderLock(Timeout.Infinite);
                remove = (from c in this._collection where selector(c) select c).ToList();
            }
            finally
            {
                if (CollectionLock.IsReaderLockHeld) CollectionLock.ReleaseReaderLock();
            }

            if (remove != null)
            {
                foreach (var result in remove)
                {
                    Remove(result);
                }

                return remove.Count;
            }

            return -1; // result returned
        }

        public bool Remove(CoreDSO item)
        {
            bool removed = false;

            try
            {
                RemoveEventHandlers(item);

                // Invoke is used rather than BeginInvoke, because the result is needed before this
                // method returns.
                if (ForceUIThreadCollectionAccess)
                {
                    UIDispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            CollectionLock.AcquireWriterLock(Timeout.Infinite);
                            try
                            {
                                removed = _collection.Remove(item);
                                IndexCoreDSO(item, remove: true);
                            }
                            finally
                            {
                                CollectionLock.ReleaseWriterLock();
                            }
                        }));
                }
                else
                {
                    CollectionLock.AcquireWriterLock(Timeout.Infinite);
                    try
                    {
                        removed = _collection.Remove(item);
                        IndexCoreDSO(item, remove: true);
                    }
                    catch (NotSupportedException)
                    {
                        ForceUIThreadCollectionAccess = true;
                        CollectionLock.ReleaseWriterLock();
                        // The retry's own finally raises the Remove event. removed stays false in
                        // this frame, so the event is raised only once.
                        return Remove(item);
                    }
                    finally
                    {
                        if (CollectionLock.IsWriterLockHeld)
                            CollectionLock.ReleaseWriterLock();
                    }
                }
                return removed;
            }
            finally
            { 
                // The Remove event is raised only for objects of the criteria's type. Objects of
                // other types are removed without it.
                if ( removed && CollectionChanged != null && Criteria != null && String.Equals(Criteria.TypeFullName, item.TypeFullName))
                {
                    List<CoreDSO> removedList = new List<CoreDSO>();
                    removedList.Add(item);
                    RaiseCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removedList));                  
                }
            }                      
        }
       
        public void Insert(int index, CoreDSO item)
        {          
            if(ForceUIThreadCollectionAccess)
            {
                UIDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        CollectionLock.AcquireWriterLock(Timeout.Infinite);
                        try
                        {
                            _collection.Insert(index, item);
                            IndexCoreDSO(item);
                        }
                        finally
                        {
                            CollectionLock.ReleaseWriterLock();
                        }
                    }));          
            }
            else
            {
                CollectionLock.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    _collection.Insert(index, item);
                    IndexCoreDSO(item);
                }
                catch (NotSupportedException)
                {
                    ForceUIThreadCollectionAccess = true;
                    CollectionLock.ReleaseWriterLock();
                    Insert(index, item);
                    return;
                }
                finally
                {
                    if (CollectionLock.IsWriterLockHeld)
                        CollectionLock.ReleaseWriterLock();
                }
            }

            // As with Remove, the Add event and its index are raised only for objects of the
            // criteria's type. When the insert is queued, the index applies to the list as it
            // stands when the dispatcher runs.
            if (CollectionChanged != null && Criteria != null && Criteria.TypeFullName.Equals(item.TypeFullName))
            {
                List<CoreDSO> removedList = new List<CoreDSO>();
                removedList.Add(item);
                RaiseCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, removedList, index));                 
            }
        }

        public void RemoveAt(int index)
        {
            CoreDSO removedItem = null;

            // Out-of-range indexes are ignored. The item is read and its handlers removed now, but
            // when the removal is queued the position is resolved when the dispatcher runs.
            if (_collection.Count == 0 || _collection.Count <= index)
                return;
           
            removedItem = _collection[index];
            RemoveEventHandlers(removedItem);

            if(ForceUIThreadCollectionAccess)
            {
                UIDispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        CollectionLock.AcquireWriterLock(Timeout.Infinite);
                        try
                        {
                            _collection.RemoveAt(index);
                            IndexCoreDSO(removedItem, remove: true);
                        }
                        finally
                        {
                            CollectionLock.ReleaseWriterLock();
                        }
                    }));
            }
            else
            {
                CollectionLock.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    _collection.RemoveAt(index);
                    IndexCoreDSO(removedItem, remove: true);
                }
                catch ( NotSupportedException)
                {
                    ForceUIThreadCollectionAccess = true;
                    CollectionLock.ReleaseWriterLock();
                    RemoveAt(index);
                    return;
                }
                finally
                {
                    if (CollectionLock.IsWriterLockHeld)
                        CollectionLock.ReleaseWriterLock();
                }
            }
                        
            if (CollectionChanged != null && removedItem != null && Criteria != null && Criteria.TypeFullName.Equals(removedItem.TypeFullName))
            {
                List<CoreDSO> removedList = new List<CoreDSO>();
                removedList.Add(removedItem);
                RaiseCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removedList));                
            }             
        }
        #endregion

        /// <summary>
        /// True only inside a WPF application, off its UI thread, and when RestrictDispatcherInvoke
        /// is not set. Outside WPF everything runs on the calling thread.
        /// </summary>
        private bool NeedsInvoke
        {
            get
            {
                // we use a manual accessor check if ForceUIThreadCollectionAccess on occurs
                return !this.RestrictDispatcherInvoke && UIDispatcher != null && Thread.CurrentThread != UIDispatcher.Thread;
            }
        }

        #region ICollection<CoreDSO> Members

        public bool IsReadOnly
        {
            get { return false; }
        }

        #endregion

        #region IEnumerable<CoreDSO> Members

        /// <summary>
        /// Performs typed enumeration of the existing DSOs.
        /// 
        /// Note: It is important that changes be done to the objects in the collection and _not_ kept
        /// in the collection enumeration.  For example it is common to do:
        /// 
        /// foreach (OperatorDSO dso in _operatorCollection)
        /// {
        ///     dso.LastName = enteredNames; // Change the name so we can track changes
        ///     
        ///     int operatorMatch = OperatorMatch(dso, typedText, OperatorMatchType.MatchExact);
        ///     if (operatorMatch >= 0)
        ///     {
        ///         Operators.Clear();
        ///         Operators.Add(dso);
        ///         return true;
        ///     }
        /// }        
        /// </summary>
        /// <returns></returns>
        public IEnumerator<CoreDSO> GetEnumerator()
        {
            CollectionLock.AcquireReaderLock(Timeout.Infinite);
            try
            {
                // A live collection is changed by notification callbacks on other threads. Callers
                // therefore get a snapshot taken under the reader lock, and a foreach never sees
                // the list change underneath it. A non-live collection returns the inner
                // enumerator, and the lock covers only its creation.
                if (_liveData)
                    return _collection.ToList().GetEnumerator();
                else
                    return _collection.GetEnumerator();
            }
            finally
            {
                CollectionLock.ReleaseReaderLock();
            }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            CollectionLock.AcquireReaderLock(Timeout.Infinite);
            try
            {
                if (_liveData)
                    return _collection.ToList().GetEnumerator();
                else
                    return _collection.GetEnumerator();
            }
            finally
            {
                CollectionLock.ReleaseReaderLock();
            }
        }

        #endregion

        #region Index Aliases

        /// <summary>
        /// Builds an index on one property for GetObjectsByValue. From then on Add, Insert, Remove,
        /// RemoveAt and change notifications keep it current. Indexing the same property again does
        /// nothing.
        /// </summary>
        public void IndexCollection(String property)
        {
            if (_indexDictionary == null)
                _indexDictionary = new Dictionary<string, Dictionary<object, List<CoreDSO>>>();

            CollectionLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
            lock (_indexDictionary)
            {
                Dictionary<object, List<CoreDSO>> _index = null;

                if (!_indexDictionary.TryGetValue(property, out _index))
                {
                    // add it
                    _index = new Dictionary<object, List<CoreDSO>>();
                    _indexDictionary[property] = _index;
                }
                else
                {
                    // already indexed, skip it
                    return;
                }

                if (_collection != null)
                {
                    // The writer lock keeps items from being added or removed while the index is
                    // being filled.
                    CollectionLock.AcquireWriterLock(Timeout.Infinite);
                    try
                    {
                        foreach (CoreDSO dso in _collection)
                        {
                            IndexCoreDSO(dso);
                        }
                    }
                    finally
                    {
                        CollectionLock.ReleaseWriterLock();
                    }
                }
            }
            }
            finally
            {
                CollectionLock.ReleaseWriterLock();
            }
        }

        private void ClearIndexDictionary()
        {
            if (_indexDictionary == null || _indexDictionary.Count == 0)
                return;

            lock (_indexDictionary)
            {
                // remove all references in the index to assist in GC, preserving names
                foreach (Dictionary<object, List<CoreDSO>> _index in _indexDictionary.Values)
                {
                    _index.Clear();
                }
            }
        }

        private void ReIndexCoreDSO(CoreDSO coreDSO, ObjectChangedEventArgs oCEA)
        {
            if (_indexDictionary == null || _indexDictionary.Count == 0 || coreDSO == null || oCEA == null)
                return;

            lock (_indexDictionary)
            {
                String[] reindexProperties = (from c in oCEA.ChangedProperties
                                              where _indexDictionary.Keys.Contains(c.Property)
                                              select c.Property).ToArray();
                if (reindexProperties.Length > 0)
                {
                    foreach (String property in reindexProperties)
                    {
                        // remove the old value
                        List<CoreDSO> itemList = null;

                        // Example: with "Status" indexed, a change from "Open" to "Closed" moves
                        // the object from the "Open" bucket to the "Closed" bucket. Buckets that
                        // become empty stay in the dictionary.
                        object findKey = oCEA[property].OldValue;

                        // Support null indexes.  Some dictionaries do not accept null keys
                        // so use a replacement guid id instead.
                        if (findKey == null)
                            findKey = NullPlaceHolder;

                        if (_indexDictionary[property].TryGetValue(findKey, out itemList))
                        {
                            itemList.Remove(coreDSO);
                        }

                        // add the new value
                        findKey = oCEA[property].NewValue;

                        // Support null indexes.  Some dictionaries do not accept null keys
                        // so use a replacement guid id instead.
                        if (findKey == null)
                            findKey = NullPlaceHolder;

                        if (!_indexDictionary[property].TryGetValue(findKey, out itemList))
                        {
                            itemList = new List<CoreDSO>();
                            _indexDictionary[property][findKey] = itemList;
                        }

                        itemList.Add(coreDSO);                        
                    }
                }
            }
        }

        private void IndexCoreDSO(CoreDSO coreDSO, bool remove = false)
        {
            if (_indexDictionary == null || _indexDictionary.Count == 0)
                return;

            lock (_indexDictionary)
            {
                foreach (String indexProperty in _indexDictionary.Keys)
                {
                    List<CoreDSO> itemList = null;

                    // Dictionary rejects null keys, so null values are filed under
                    // NullPlaceHolder. GetObjectsByValue maps a null search value the same way.
                    object findKey = coreDSO[indexProperty];

                    // Support null indexes.  Some dictionaries do not accept null keys
                    // so use a replacement guid id instead.
                    if (findKey == null)
                        findKey = NullPlaceHolder;

                    if (!_indexDictionary[indexProperty].TryGetValue(findKey, out itemList))
                    {
                        if (!remove)
                        {
                            itemList = new List<CoreDSO>();
                            _indexDictionary[indexProperty][findKey] = itemList;
                        }
                    }

                    // Removing a value that has no bucket does nothing. Adding creates the bucket
                    // first.
                    if (!remove)
                        itemList.Add(coreDSO);
                    else if (itemList != null)
                        itemList.Remove(coreDSO);
                }
            }
        }

        /// <summary>
        /// Once any index exists, lookups go only through the index. A property that is not
        /// indexed, or a value with no bucket, gives null rather than an empty array, and unique is
        /// ignored. Without indexes the items are scanned with Object.Equals, and an array,
        /// possibly empty, is returned.
        /// </summary>
        public CoreDSO[] GetObjectsByValue(String property, object value, bool unique = false)
        {
            CoreDSO[] returnArray = null;

            // only uses the index if this collection _was_ indexed.  May call
            // the method regardless if you will support both forms of retrieval,
            // or if you can't be sure.  Indexes are very important to performance on large collections
            // when calling multiple times, this may be argued as a cache utilization 
            // instead of waiting until a call is done to get a return value, indexing will
            // compute up front.
            if (_indexDictionary != null && _indexDictionary.Count > 0)
            {
                Object findKey = value;

                // Support null indexes. Some dictionaries do not accept null keys
                // so use a replacement guid id instead.
                if (findKey == null)
                    findKey = NullPlaceHolder;

                lock (_indexDictionary)
                {
                    Dictionary<object, List<CoreDSO>> _index = null;

                    if (_indexDictionary.TryGetValue(property, out _index))
                    {
                        List<CoreDSO> items = null;
                        if (_index.TryGetValue(findKey, out items))
                        {
                            returnArray = items.ToArray();
                        }
                    }
                }
            }
            else if (_collection != null)
            {
                if (unique)
                {
                    CoreDSO item = (from c in _collection
                                    where Object.Equals(c[property], value)
                                    select c).FirstOrDefault();
                    if (item == null)
                        returnArray = new CoreDSO[0];
                    else
                        returnArray = new CoreDSO[] { item };
                }
                else
                {
                    returnArray = (from c in _collection
                                   where Object.Equals(c[property], value)
                                   select c).ToArray();
                }
            }

            return returnArray;
        }

        #endregion

        #region ICollection<CoreDSO> Members

        void ICollection<CoreDSO>.Add(CoreDSO item)
        {
            Add(item);
        }

        void ICollection<CoreDSO>.Clear()
        {
            Clear();
        }

        bool ICollection<CoreDSO>.Contains(CoreDSO item)
        {
            return Contains(item);
        }

        void ICollection<CoreDSO>.CopyTo(CoreDSO[] array, int arrayIndex)
        {
            CopyTo(array, arrayIndex);
        }

        int ICollection<CoreDSO>.Count
        {
            // This explicit Count skips _countOnlyCount and the lock, and always reports the items
            // actually held. LINQ's Count() on this collection resolves to it, so the this.Count()
            // page-size test in checkSortNewObject measures real items.
            get { return _collection.Count; }
        }

        bool ICollection<CoreDSO>.IsReadOnly
        {
            get { return false; }
        }

        bool ICollection<CoreDSO>.Remove(CoreDSO item)
        {
            return Remove(item);
        }

        #endregion
        #region IEnumerable<CoreDSO> Members

        IEnumerator<CoreDSO> IEnumerable<CoreDSO>.GetEnumerator()
        {
            CollectionLock.AcquireReaderLock(Timeout.Infinite);
            try
            {
                if (_liveData)
                    return _collection.ToList().GetEnumerator();
                else
                    return _collection.GetEnumerator();
            }
            finally
            {
                CollectionLock.ReleaseReaderLock();
            }
        }

        #endregion

        public ClientServerConnection ClientServerSession
        {
            get
            {
                // Defaults to the shared connection on first use. Setting it redirects
                // notification registration. The static query helpers and RefreshCoreDSO always
                // use ClientServerConnection.Instance.
                if (_session == null)
                    _session = ClientServerConnection.Instance;

                return _session;
            }
            set
            {
                _session = value;
            }
        }
    }
}
