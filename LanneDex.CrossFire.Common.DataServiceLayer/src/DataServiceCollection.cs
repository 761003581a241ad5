namespace LanneDex.CrossFire.Common.DataServiceLayer {
	using System;
	using System.Collections;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Data;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.Serialization;
	using System.Threading;

	using LanneDex.CrossFire.Common.ClientInterfaceLayer;
	using LanneDex.CrossFire.Common.Core;

	/// <summary>
	/// A collection class used to store <see cref="System.Data.DataTable"/> backed ResponseObject objects.
	/// </summary>
	/// <remarks>
	/// A <see cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceCollection"/> is the preferred container of data from a query against the
	/// <see cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceEngine"/> class.  It provides a backing store for Databases that return open data objects,
	/// such as a DataReader class.
	/// </remarks>
	[DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
	public sealed class DataServiceCollection: IDataServiceCollection, IList<DataServiceObject>, IDisposable {
		
		#region Private Fields

        /// <summary>
        /// Trace switch
        /// </summary>
		internal static TraceSwitch trace = new TraceSwitch("DataServiceCollection", "DataTable backed collection of DataServiceObjects.");	

        private string _windowsPrincipal;
        private ComparableUri _uri;
        private WhereClauseEx _whereClause;

        /// <summary>
        /// Queue of live update notifications
        /// </summary>
        private BlockingCollection<QueueObject> _NotificationQueue;

        /// <summary>
        /// Queue manager thread
        /// </summary>
        private  Thread _QueueManager = null; 
        /// <summary>
        /// Changes table
        /// </summary>
        private DataTable _changesTable;
       
        /// <summary>
        /// Process queued updates
        /// </summary>
        private Thread _queuedUpdates;

        /// <summary>
        /// Process queued adds
        /// </summary>
        private Thread _queuedAdds;

        /// <summary>
        /// Queued update list
        /// </summary>
        private List<QueuedArg> _queuedUpdateArgs;

        /// <summary>
        /// Queued add list
        /// </summary>
        private List<QueuedArg> _queuedAddArgs;

        /// <summary>
        /// Cache Properties
        /// </summary>
        private List<string> _queuedUpdateProperties;

        /// <summary>
        /// Properties that must be refetched when a given property changes
        /// </summary>
        private Dictionary<string, List<string>> _queuedUpdatePropertiesDependencies;

        private Dictionary<string, string> _originalDataColumns;

        private DataServiceCollection _partitionCollection;

        private ManualResetEvent _queueUpdateNotifications;
        private ManualResetEvent _queueAddNotifications;

        private Dictionary<string, DataServiceObject> _typesToDSO = new Dictionary<string, DataServiceObject>();
      
	    private CoreDSO UdfProps;

        #region Paging Variables
	    
        private Thread _pageDataThread;
		private ManualResetEvent _controlPagingEvent;
		private ControlPaging _controlPaging;
		private bool _pagingComplete = false;

	    #endregion

        private bool _disposed;

		private EDataView _dataView;

		private EDataView _primaryKeyView;
 
		/// <summary>
		/// The type of object the collection contains.
		/// </summary>
		private Type _itemType;
		[DataMemberAttribute]
		private string _itemTypeName;

		/// <summary>
		/// The number of elements that make up the primary key.
		/// </summary>
		private int _keyCount;

		/// <summary>
		/// Array containing the <see cref="System.String"/> values that indicate column names defined in the child <see cref="System.Data.DataTable"/> as 
		/// appearing in the defined primary key.
		/// </summary>
		[DataMemberAttribute]
		private List<string> _primaryKeyColumns;

		/// <summary>
		/// A <see cref="System.Data.DataTable"/> object containing an image of the requested schema for the objects defined in this collection.
		/// </summary>
		[DataMemberAttribute]
		private DataTable _dataTable;
     
		private string _filter;

		/// <summary>
		/// A <see cref="ObjectState"/> value indicating the state of this object.
		/// </summary>
		[DataMemberAttribute]
		private ObjectState _objectState;

		/// <summary>
		/// The last known row count in an open request.
		/// </summary>
		[DataMemberAttribute]
		private int _fullCollectionCount;

		/// <summary>
		/// Equal to _fullCollectionCount once all rows are loaded; LiveData registers only in that
		/// case.
		/// </summary>
		private int _currentRowIndex;

		private object _syncRoot;

        private bool _liveData;

		private bool _loadContainerOnEnumeration = true;

		private int _udfSupportedTypeID = -1;

		/// <summary>
		/// Sort options to be used when row query has completed
		/// </summary>
		[DataMemberAttribute]
		private string _sort;

        [DataMemberAttribute(IsRequired=false)]
        private Dictionary<string, DataTable> _derivedTablesAsStrings;
        [DataMemberAttribute(IsRequired=false)]
        private Dictionary<string, SortedList> _cachedPropertiesToUpdateAsStrings;


        [DataMemberAttribute(IsRequired=false)]
        private Dictionary<Type, DataTable> _derivedTables;
        [DataMemberAttribute(IsRequired=false)]
        private Dictionary<Type, SortedList> _cachedPropertiesToUpdate;
		
        [DataMemberAttribute]
		private Dictionary<Type, Type> _conversions;

		[DataMemberAttribute]
		private IDataConverter _dataConverter;

		[DataMemberAttribute]
		private bool _isComplex;

		private Dictionary<string, CoreUdfFieldDef> _UdfEnumCache;

		#endregion

        #region Constructors and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceCollection"/> class.
        /// </summary>
        /// <param name="typeOfMembers">A <see cref="Type"/> object that represents the type of members in this collection.</param>
        public DataServiceCollection(Type typeOfMembers) {
            if (trace.TraceInfo) {
                Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "DataServiceCollection({0})", GetType().FullName), "Constructor");
            }
            ItemType = typeOfMembers;
            State = ObjectState.Unknown;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceCollection"/> class.
        /// </summary>
        ~DataServiceCollection() {
            if (trace.TraceInfo) {
                Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "~DataServiceCollection({0})", GetType().FullName), "Destructor");
            }
            Dispose(false);
        }

        public DataServiceCollection(DataServiceCollection from) {
            // Rows are copied under the source's lock. Converter, conversions, derived schemas and
            // the key column list are shared with the source rather than copied. The copy is
            // complete, unpaged and not live, and it has no where clause.
            if (from.DataTable != null) {
                lock (from.SyncRoot) {
                    DataTable = from.DataTable.Copy();
                }
            }
            _fullCollectionCount = from._fullCollectionCount;
            _isComplex = from._isComplex;
            _uri = from._uri;
            _udfSupportedTypeID = from._udfSupportedTypeID;
            _itemType = from._itemType;
            _itemTypeName = from._itemTypeName;
            _keyCount = from._keyCount;

            _dataConverter = from._dataConverter;
            _conversions = from._conversions;
            _derivedTablesAsStrings = from._derivedTablesAsStrings;
            _loadContainerOnEnumeration = false;
            _objectState = ObjectState.Unchanged;
            _originalDataColumns = from._originalDataColumns;
            _pagingComplete = true;
            _primaryKeyColumns = from._primaryKeyColumns;
            _sort = from._sort;
            _filter = from._filter;

            Criteria = new CollectionCriteria(from.Criteria);
        }

        #endregion
        
        #region Events

		/// <summary>
		/// Triggered when asynchronous paging is complete.
		/// </summary>
		public event EventHandler PagingComplete;

		/// <summary>
		/// Triggered before and after data in the collections DataTable has changed.
		/// </summary>
		public event EventHandler TableUpdate;

		/// <summary>
		/// Triggered every time a row is updated.
		/// </summary>
		public event EventHandler RowUpdate;

		/// <summary>
		/// Triggered every time a row is loaded in the collections DataTable.
		/// </summary>
		public event EventHandler TableLoadRow;

		/// <summary>
		/// Triggered every time a row is marked for deletion in the collection Data Table.
		/// </summary>
		public event EventHandler TableDeleteRow;

		/// <summary>
		/// Triggered every time a row is paged in.
		/// </summary>
		/// <remarks>
		/// This event is triggered by the PageCollectionData method.  This method pauses as soon as this event is triggered which prevents the next page from being queried and paged in.
		/// PageCollectionData Resumes processing once this event has been handled and exits.
		/// </remarks>
		public event EventHandler PageProgress;

		/// <summary>
		/// Triggered every time a row in this collection has been added/deleted/updated
		/// </summary>
		/// <remarks>
		/// This event is triggered whenever a row in this collection has been added/deleted/updated
		/// </remarks>
		public event EventHandler CollectionModified;

        #endregion

        #region Public Properties

        public string WhereClause
        {
            get
            {
                return Criteria.WhereClause;
            }
        }

		public int PageSize {
			get { return Criteria.PageSize; }
		}

		public object[] Arguments {
			get { return Criteria.Arguments; }
		}

	    /// <summary>
		/// Gets and sets the number of rows that this collection should represent based upon DataSource.
		/// </summary>
		public int FullCollectionCount {
			get { return _fullCollectionCount; }
			set { _fullCollectionCount = value; }
		}

		/// <summary>
		/// Gets and sets the current row index.
		/// </summary>
		public int CurrentRowIndex {
			get { return _currentRowIndex; }
			set { _currentRowIndex = value; }
		}

		/// <summary>
		/// Gets a value indicating if all of the pages have been loaded into this collection.
		/// </summary>
		public bool CompleteCollection {
			get {
                // Reading SyncRoot builds the store when State is Unknown, which may start paging
                // and set _pagingComplete.
                var sync = SyncRoot;
				return _pagingComplete;
			}
		}

        public DataView DataView {
			get { return ExDataView.DataView; }
			set { _dataView = new EDataView(value); }
		}

		/// <summary>
		/// Built once under SyncRoot, with a second check inside the lock. While pages are still
		/// loading it is a separate view limited to Unchanged and ModifiedCurrent rows, so a page's
		/// rows appear only after that page's AcceptChanges. Once loading is complete it is the
		/// table's DefaultView showing all current rows.
		/// </summary>
		private EDataView ExDataView {
			get {
				if (DataTable == null) { return null; }
				if (_dataView != null && _dataView.Keys != null) { return _dataView; }
				lock(SyncRoot) {
					if (_dataView != null && _dataView.Keys != null) { return _dataView; }
					if (_dataView == null || _dataView.Keys == null) {
						DataView dv = null;
						// The list instance may be shared with a copy made by the copy
						// constructor.
						_primaryKeyColumns.Clear();
						for (int i = 0;i < _dataTable.PrimaryKey.Length;i++) {
							_primaryKeyColumns.Insert(i, _dataTable.PrimaryKey[i].ColumnName);
						}
						try {
							if (!this.CompleteCollection) {									
								dv = new DataView(
									_dataTable,
									null,
									string.Join(",", _primaryKeyColumns.ToArray()),
									DataViewRowState.Unchanged | DataViewRowState.ModifiedCurrent);
								// _sort replaces the key sort. When _sort is empty, the finally
								// block gives this view the DefaultView sort, which is at least
								// the first key column.
								dv.Sort = _sort;
							} else {
								dv = _dataTable.DefaultView;
								dv.RowStateFilter = DataViewRowState.CurrentRows;
								if (!string.IsNullOrEmpty(_sort)) {
									_dataTable.DefaultView.Sort = _sort;
								}
							}
						} finally {
							// Find and Keys need a sort. With no sort set anywhere, the first
							// primary key column is used, so lookups then match on that column
							// only.
							if (string.IsNullOrEmpty(_dataTable.DefaultView.Sort) && _primaryKeyColumns.Count > 0) {
								_dataTable.DefaultView.Sort = _primaryKeyColumns[0];
							}
							if (string.IsNullOrEmpty(dv.Sort)) { dv.Sort = _dataTable.DefaultView.Sort; }
							_dataView = new EDataView(dv);
						}
					}
				}
				return _dataView;
			}
		}

        /// <summary>
        /// Gets and sets the server name associated to this object.
        /// </summary>
        private string WindowsPrincipal {
            get {
                // Falls back to the connection's principal when none was set.
                if (string.IsNullOrEmpty(_windowsPrincipal)) { return ClientServerConnection.Instance.ClientInfo.WindowsPrincipal; }
                return _windowsPrincipal;
            }
            set {
                _windowsPrincipal = value;
            }
        }

        /// <summary>
        /// Gets and sets the <see cref="ClientServerConnection"/> object for this collection.
        /// </summary>
        public ClientServerConnection ClientServerConnection {
            private get {
				// Always the shared instance; the setter only records its principal.
				return ClientServerConnection.Instance;
            }
            set {
                WindowsPrincipal = value.ClientInfo.WindowsPrincipal;
            }
        }

        /// <summary>
        /// Gets and sets the live data option.
        /// </summary>
        public bool LiveData {
            get {
                return _liveData;
            }
            set {
                // Registration happens only when all rows are loaded, that is when
                // _fullCollectionCount equals _currentRowIndex; otherwise only the flag changes.
                // Complex collections do not use created notifications.
                if (_liveData == value) { return; }
                if (State == ObjectState.Unknown) { BuildDataStore(_dataTable); }
                if (!value) {
                    ClientServerConnection.UnregisterClientCallback(SourceUri, typeof(ObjectChangedEventArgs), DataServiceEngine_Notification);
                    ClientServerConnection.UnregisterClientCallback(SourceUri, typeof(ObjectDeletedEventArgs), DataServiceEngine_Notification);
                    if (!_isComplex) {
                        ClientServerConnection.UnregisterClientCallback(SourceUri, typeof(ObjectCreatedEventArgs), DataServiceEngine_Notification);
                    }
                    // Makes the counters equal so that a later re-enable can register.
                    if (_liveData) { _currentRowIndex = _fullCollectionCount; }
                } else if (_fullCollectionCount == _currentRowIndex) {
                    if (string.IsNullOrEmpty(this.SourceUriAsString) || !ClientServerConnection.CurrentServerUri.Equals(this.SourceUriAsString)) {
                        ClientServerConnection.RegisterTypeClientCallback(SourceUri, typeof(ObjectChangedEventArgs), new string[] { ItemType.FullName }, DataServiceEngine_Notification, NotificationReturn.TopOfTransactionStack, null);
                        ClientServerConnection.RegisterTypeClientCallback(SourceUri, typeof(ObjectDeletedEventArgs), new string[] { ItemType.FullName }, DataServiceEngine_Notification, NotificationReturn.TopOfTransactionStack, null);
                        if (!_isComplex) {
                            ClientServerConnection.RegisterTypeClientCallback(SourceUri, typeof(ObjectCreatedEventArgs), new string[] { ItemType.FullName }, DataServiceEngine_Notification, NotificationReturn.TopOfTransactionStack, null);
                        }
                    } else {
                        var _primaryUri = new Uri(SourceUriAsString);
                        ClientServerConnection.RegisterTypeClientCallback(_primaryUri, typeof(ObjectChangedEventArgs), new string[] { ItemType.FullName }, DataServiceEngine_Notification, NotificationReturn.TopOfTransactionStack, null);
                        ClientServerConnection.RegisterTypeClientCallback(_primaryUri, typeof(ObjectDeletedEventArgs), new string[] { ItemType.FullName }, DataServiceEngine_Notification, NotificationReturn.TopOfTransactionStack, null);
                        if (!_isComplex) {
                            ClientServerConnection.RegisterTypeClientCallback(_primaryUri, typeof(ObjectCreatedEventArgs), new string[] { ItemType.FullName }, DataServiceEngine_Notification, NotificationReturn.TopOfTransactionStack, null);
                        }
                    }
                }
                _liveData = value;
            }
        }

		public bool LoadContainerOnEnumeration {
			get { return _loadContainerOnEnumeration; }
			set { _loadContainerOnEnumeration = value; }
		}

		/// <summary>
		/// Converts the DataServiceCollection to an array of DataServiceObject.
		/// </summary>
		/// <returns>A DataServiceObject[] representing the contents of the DataServiceCollection.</returns>
		/// <remarks>
		/// Please be aware:  this can create an enormous amount of overhead.  This should be used only when DataServiceObject events are required.
		/// Otherwise using the <see cref="System.Data.DataTable"/> model is preferred
		/// As this is rather inefficient.  <see cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject"/> is a wrapper around the
		/// DataServiceCollection's <see cref="System.Data.DataTable"/> object.
		/// </remarks>
		public DataServiceObject[] ToArray() {
			// Each element is a new DataServiceObject built from its row. For partial tables that
			// means one server request per row.
			DataServiceObject[] dso = null;
			lock(SyncRoot) {
				int cnt = this.Count;
				dso = new DataServiceObject[cnt];
				for (int i = 0;i < cnt;i++) {
					dso[i] = this[i];
				}
			}
			return dso;
		}

		/// <summary>
		/// Converts the DataServiceCollection to an array of CoreDSO.
		/// </summary>
		/// <returns>A CoreDSO[] representing the contents of the DataServiceCollection.</returns>
		/// <remarks>
		/// This is the preferred client side access to the collection.  Because the client does not support the <see cref="System.Data.DataTable"/> model
		/// the <see cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject"/> can not be serialized to the client.  This method converts
		/// the collection to an array of CoreDSO.
		/// </remarks>
		public CoreDSO[] ToShellArray() {
			CoreDSO[] so = null;
			lock(SyncRoot) {
				so = this.Select(dso => new CoreDSO(dso, this._loadContainerOnEnumeration)).ToArray();
			}
			return so;
		}
        #endregion

        #region Internal Properties

        /// <summary>
		/// Gets and sets the derived schema for this collection
		/// </summary>
		internal Dictionary<string, DataTable> DerivedSchema {
			get { return _derivedTablesAsStrings; }
			set { _derivedTablesAsStrings = value; }
		}
		
        /// <summary>
		/// Gets and sets the list of properties to cache for each type in this collection.
		/// </summary>
		internal Dictionary<string, SortedList> CachedPropertiesToUpdate {
			get { return _cachedPropertiesToUpdateAsStrings; }
			set { _cachedPropertiesToUpdateAsStrings = value; }			
		}

		/// <summary>
		/// Gets and sets the filter to apply when row filtering is required.
		/// </summary>
		internal string Filter {
			get { return _filter; }
			set {
				_filter = value;
				this.DataView.RowFilter = value;
			}
		}

		/// <summary>
		/// Gets an array containing the <see cref="System.String"/> values that indicate column names defined in the child <see cref="System.Data.DataTable"/> as 
		/// appearing in the defined primary key.
		/// </summary>
		internal string[] PrimaryKeyColumns {
			get { return _primaryKeyColumns.ToArray(); }
		}

		/// <summary>
		/// Gets a value indicating whether the child <see cref="System.Data.DataTable"/> has partial columns
		/// </summary>
		internal bool PartialTable {
			get {
				// The table is partial when it uses view keys, the request named specific
				// properties, or the class maps to a view that is not its full table and whose
				// sync table differs, ignoring case.
				var po = _dataTable.ExtendedProperties.Contains("ViewPrimaryKeys") || (Criteria.Properties != null && Criteria.Properties.Length != 0);
				if (!po) {
					PersistentClassAttribute pm = (Attribute.GetCustomAttribute(this.ItemType, typeof(PersistentClassAttribute), false) as PersistentClassAttribute);
					if (pm != null) {
						po = !pm.ViewIsFullTable && (string.Compare(pm.SyncTable, pm.Table, true, CultureInfo.InvariantCulture) != 0);
					}
				}
				return po;
			}
		}

		/// <summary>
		/// Gets a value indicating whether additional pages are loaded asynchronously.
		/// </summary>
		internal bool AsynchronousPaging {
			get { return (CollectionOptions.AsynchronousPaging & this.Criteria.CollectionOptions) == CollectionOptions.AsynchronousPaging; }
		}

		/// <summary>
		/// Gets and sets the properties requested for the collection.
		/// </summary>
		internal string[] RequestedProperties {
			get { return this.Criteria.Properties; }
			set { this.Criteria.Properties = value; }
		}

		internal CollectionOptions Options {
			get { return this.Criteria.CollectionOptions; }
		}

		/// <summary>
		/// Gets and sets a list of converted types for persistent objects.
		/// </summary>
		internal Dictionary<Type, Type> Conversions {
			get { return _conversions; }
			set { _conversions = value; }
		}

		/// <summary>
		/// Gets a value indicating whether the collection is of a complex type.
		/// </summary>
		internal bool IsComplex {
			get { return _isComplex; }
			set { _isComplex = value; }
		}

		/// <summary>
		/// Serializable form of SourceUri
		/// </summary>
		[DataMemberAttribute]
		internal string SourceUriAsString { get; set; }

		/// <summary>
		/// Gets and sets the server name associated to this object.
		/// </summary>
		internal ComparableUri SourceUri {
			get {
				// Falls back to the current server when no source is set. The parsed URI is cached
				// after first use.
				if (!string.IsNullOrEmpty(this.SourceUriAsString)) {
					if (_uri == null) {
						_uri = ComparableUri.BuildComparableUri(new Uri(this.SourceUriAsString));
					}
					return _uri;
				}
				return ClientServerConnection.CurrentServerUri;
			}
		}
        #endregion

        #region Private Properties

		/// <summary>
		/// Gets an object used for synchronization of working collections
		/// </summary>
		private object SyncRoot {
			get {
				if (_syncRoot == null) { _syncRoot = new object(); }
				// Taking any lock on this collection first builds the store when it is still
				// needed.
				if (State == ObjectState.Unknown && !_disposed) {
					BuildDataStore(_dataTable);
                }
				return _syncRoot;
			}
		}
        #endregion

        #region Methods
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose() {
            if (trace.TraceInfo) {
                Trace.WriteLine("DataServiceCollection.Dispose() Method");
            }
			Dispose(true);
            GC.SuppressFinalize(this);
        }

		#region Public Methods
		/// <summary>
		/// Pause paging
		/// </summary>
		public void PausePaging() {
			// Pause resets the event so the paging thread blocks in CheckPaused. It has no effect
			// before paging has started.
			if (_controlPagingEvent != null) {
				_controlPaging = ControlPaging.Pause;
				_controlPagingEvent.Reset();
			}
		}

		/// <summary>
		/// Resume paging
		/// </summary>
		public void ResumePaging() {
			if (_controlPagingEvent != null) {
				_controlPaging = ControlPaging.Resume;
				_controlPagingEvent.Set();
			}
		}

		/// <summary>
		/// Stops asynchronous retrieval of additional pages.
		/// </summary>
		public void StopPaging() {
			StopPaging(false);
		}

		/// <summary>
		/// Stops and optionally waits for asynchronous retrieval of additional pages.
		/// </summary>
		public void StopPaging(bool wait) {
			// Stop sets the event so a paused thread wakes and sees Stop. With wait, this polls
			// every 10 milliseconds until the thread marks paging complete.
			if (!_pagingComplete && _controlPagingEvent != null) {
				this._controlPaging = ControlPaging.Stop;
				this._controlPagingEvent.Set();
				while (wait && !this._pagingComplete) { Thread.Sleep(10); }
			}
		}

		/// <summary>
		/// Find rows in the <see cref="System.Data.DataTable"/> that match the criteria expressed in the <see cref="System.String"/> parameter.
		/// </summary>
		/// <param name="adoSelectString">A <see cref="System.String"/> containing an appropriate <see cref="System.Data.DataTable"/>.<see cref="System.Data.DataTable.Select"/> method file filter string.</param>
		/// <returns>An array of <see cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject"/>s meeting the supplied criteria.</returns>
		/// <remarks>
		/// The argument to this method should be the actual filter string that this collections native <see cref="System.Data.DataTable"/> object would expect.
		/// Also DataView will be filtered during this operation
		/// </remarks>
		public DataServiceObject[] Find(string adoSelectString) {
			// The filter is swapped on the shared view and restored in finally, so other readers
			// see it in the meantime. A filter the view rejects gives null rather than an
			// exception.
			string currFilter = DataView.RowFilter;
			try {
				lock(SyncRoot) {
					this.DataView.RowFilter = adoSelectString;
					DataServiceObject[] ds = new DataServiceObject[this.DataView.Count];
					for (int i = 0;i < ds.Length;i++) {
						ds[i] = this[i];
					}
					return ds;
				}
			}
			catch(Exception) {
				return null;
			}
			finally {
				this.DataView.RowFilter = currFilter;
			}
		}

		/// <summary>
		/// Select rows and return array of transformed objects or results of a function applied to a DataTable query
		/// </summary>
		/// <param name="que">Orignal DataTable query</param>
		/// <param name="sel">Transform</param>
		/// <param name="asArray">TRUE to get result or transform as an array, FALSE to get result or transform as a list</param>
		/// <returns>Transform of query results or results of orignal query</returns>
		public object QueryTable(Func<DataRow, bool> que, Func<DataRow, object> sel, bool asArray) {
			// Runs over the table's rows, not the view, so the view's filter, sort and row state
			// limits do not apply.
			if (this.DataTable == null) { return null; }
			var dataSet = this.DataTable.AsEnumerable().Where(que).Select(sel);
			object rVal = null;
			// Build result of query or transform
			if (asArray) {
				rVal = dataSet.ToArray();
			} else {
				rVal = dataSet.ToList();
			}
			return rVal;
		}
		#endregion
		
        #region Internal Methods
		/// <summary>
		/// Gets and sets the <see cref="System.Data.DataTable"/> backing store of this collection.
		/// </summary>
		/// <remarks>
		/// This type is used internally and should not be part of public read/write access.
		/// </remarks>
		public System.Data.DataTable DataTable {
			get { return _dataTable; }
			internal set
			{
				_dataTable = value;
				if (value == null) { return; }
				// Key count and key column names always follow the new table's PrimaryKey. Setting
				// null keeps the old ones.
				_keyCount = _dataTable.PrimaryKey.Length;
				_primaryKeyColumns = new List<string>(_keyCount);
				for (int i = 0;i < _dataTable.PrimaryKey.Length;i++) {
					_primaryKeyColumns.Insert(i, _dataTable.PrimaryKey[i].ColumnName);
				}
			}
		}

		/// <summary>
		/// Gets and sets the number of pages available.
		/// </summary>
		[DataMemberAttribute]
		public int TotalPages { get; internal set; }

		/// <summary>
		/// Gets and sets the number of rows in all pages.
		/// </summary>
		[DataMemberAttribute]
        public int TotalRowsInAllPages { get; internal set; }

		/// <summary>
		/// Gets and sets the type of object the collection contains.
		/// </summary>
		public Type ItemType {
			get {
				// Only the name is stored, and the Type is resolved on first read, which also
				// covers deserialized copies.
				if (_itemType == null) { _itemType = TypeManager.Instance[_itemTypeName]; }
				return _itemType;
			}
			internal set { _itemTypeName = value.FullName; }
		}

		/// <summary>
		/// Gets and sets a <see cref="ObjectState"/> value indicating the state of this object.  This value should be internally managed.
		/// </summary>
		public ObjectState State {
			get { return _objectState; }
			internal set
			{
				_objectState = value;
				if (trace.TraceVerbose) {
					Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "{0}({1}) changed state to {2}", this.GetType().FullName, this.ItemType, value));
				}
			}
		}

		/// <summary>
		/// Gets and sets the sort order of the collection.
		/// </summary>
		public string Sort {
			get { return this.DataView.Sort; }
			set {
				if (string.Compare(this.DataView.Sort, value) == 0) { return; }
				// On the first sort change, a view on the previous sort is kept for key lookups.
				// IndexOf, Contains and live notifications still find rows by key while the
				// visible order changes. Example: after changing the sort from ObjectID to Name,
				// lookups keep using the ObjectID view.
				if (this._primaryKeyView == null) {
					DataView dv = new DataView(this.DataTable);
					dv.Sort = this._dataView.DataView.Sort;
					this._primaryKeyView = new EDataView(dv);
				}
				this.DataView.Sort = value;
			}
		}

		/// <summary>
		/// Determines the index of a specific item in the collection.
		/// </summary>
		/// <param name="ok">Object to locate in the collection</param>
		/// <returns>Index if found, -1 otherwise</returns>
		public int IndexOf(ObjectKey ok) {
			if (null == ok) {
				throw new ArgumentException(Properties.Resources.INVALID_PARAMETERS);
			}
			// DataView.Find searches the sort columns, so the key values must match them in order
			// and number.
			EDataView dataView;
            if (_primaryKeyView != null) {
                dataView = _primaryKeyView;
            } else {
                dataView = ExDataView;
            }
			return dataView.DataView.Find(ok.Values);
		}

		/// <summary>
		/// Builds an <see cref="ObjectKey"/> for the specified <see cref="DataRow"/>
		/// </summary>
		/// <param name="row">Row to build key from</param>
		/// <returns>New object key for row</returns>
		public static ObjectKey BuildObjectKey(System.Data.DataRow row, bool populateExtendedData) {
			// The type comes from ClassType, else from the table name. Returns null when neither
			// resolves.
			Type oType = null;
			if (row.Table.Columns.Contains("ClassType")) {
				oType = TypeManager.Instance[row["ClassType"].ToString()];
			}
			if (oType == null) {
				oType = TypeManager.Instance[row.Table.TableName];
				if (oType == null) {
					return null;
				}
			}
			object[] kv;
			// ViewPrimaryKeys, a comma-separated list of column names, takes precedence over the
			// table's primary key.
			if (row.Table.ExtendedProperties.Contains("ViewPrimaryKeys")) {
				string[] keys = ((string)row.Table.ExtendedProperties["ViewPrimaryKeys"]).Split(',');
				int cnt = keys.Length;
				kv = new object[cnt];
				for (int i = 0;i < cnt;i++) {
					kv[i] = row[keys[i]];
				}
			} else {
				int cnt = row.Table.PrimaryKey.Length;
				kv = new object[cnt];
				for (int i = 0;i < cnt;i++) {
					kv[i] = row[row.Table.PrimaryKey[i]];
				}
			}
			ObjectKey source = new ObjectKey(oType, kv);
			// Guid is set only from a non-null column of type Guid.
			if (row.Table.Columns.Contains("Guid") && row["Guid"] != DBNull.Value && row.Table.Columns["Guid"].DataType == typeof(Guid)) {
				source.Guid = (Guid)row["Guid"];
			}
            if (row.Table.Columns.Contains("PartitionID")) {
                object PartitionID = row["PartitionID"];
                if (PartitionID != DBNull.Value) {
                    source.Tag.Add("PartitionID", PartitionID);
                }
            }
            if (!populateExtendedData) { return source; }
			try {
				// Without an Enabled column the key is Enabled. A null value counts as Disabled.
				if (row.Table.Columns.Contains("Enabled")) {
					object enabled = row["Enabled"];
					if (enabled != DBNull.Value && Convert.ToBoolean(enabled)) {
						source.EnabledState = ObjectEnabledState.Enabled;
					} else {
						source.EnabledState = ObjectEnabledState.Disabled;
					}
				} else {
					source.EnabledState = ObjectEnabledState.Enabled;
				}
				if (row.Table.Columns.Contains("Template")) {
					object boolObj = row["Template"];
					if (boolObj != DBNull.Value && Convert.ToBoolean(boolObj)) {
						source.Template = true;
					} else {
						source.Template = false;
					}
				} else {
					source.Template = false;
				}
				if (row.Table.Columns.Contains("Name")) {
					object nameObj = row["Name"];
					if (nameObj != DBNull.Value) {
						source.Tag.Add("Name", nameObj);
					}
				}
				ObjectKeyTagPropertiesAttribute tagprops = oType.HasObjectKeyTagPropertiesAttribute();
				if (tagprops != null) {
					string[] tagprop = tagprops.PropertyNames;
					foreach (string propertyName in tagprop) {
						if (row.Table.Columns.Contains(propertyName)) {
							var c = row.Table.Columns[propertyName];
							// Tag values come from the raw column named by OriginalColumnData,
							// rebuilt as the enum named by EnumType when present, so tags hold
							// values rather than display text.
							if (c.ExtendedProperties.Contains("OriginalColumnData")) {
								var od = row.Table.Columns[(string)c.ExtendedProperties["OriginalColumnData"]];
								if (row[od] == DBNull.Value) {
									source.Tag[propertyName] = null;
								} else if (c.ExtendedProperties.Contains("EnumType")) {
									Type enumType = Type.GetType((string)c.ExtendedProperties["EnumType"]);
									source.Tag[propertyName] = Enum.ToObject(enumType, row[od]);
								} else  {
									source.Tag[propertyName] = row[od];
								}
							} else if (row[propertyName] == DBNull.Value) {
								source.Tag[propertyName] = null;
							} else {
								source.Tag[propertyName] = row[propertyName];
							}
						}
					}
				}
			}
			catch (ArgumentException) {
				// attempt to add duplicate or null value to Tag dictionary
			}
			// After an ArgumentException from Tag.Add, the extended data set so far is kept and
			// the rest is skipped.
			return source;
		}

		/// <summary>
		/// Builds an <see cref="ObjectKey"/> for the specified <see cref="DataServiceObject"/>
		/// </summary>
		/// <param name="dso">Object to build key from</param>
		/// <returns>New object key for object</returns>
		public static ObjectKey BuildObjectKey(DataServiceObject dso, bool populateExtendedData) {
			// New objects have no key. A null key part gives null only for an object marked for
			// deletion; otherwise the null stays in the key.
			if (dso.State == ObjectState.New) { return null; }
			if (dso.PrimaryKeyProperties == null) { dso.PrimaryKeyProperties = new string[0]; }
			object[] kv = new object[dso.PrimaryKeyProperties.Length];
			for (int i = 0;i < kv.Length;i++) {
				kv[i] = dso.ObjectData[dso.PrimaryKeyProperties[i]];
				if (kv[i] == null) {
					if (dso.State == ObjectState.MarkedForDeletion) {
						return null;
					}
				}
			}
			ObjectKey source = new ObjectKey(dso.GetType(), kv);
			source.ContextId = dso.ContextId;
			if (dso.Property.Contains("GUID", false)) { source.Guid = (Guid)dso.Property["GUID"]; }
			if (dso.Property.Contains("PartitionID", false)) {
				var o = dso.Property["PartitionID"];
				source.Tag.Add("PartitionID", o);
			}
			if (!populateExtendedData) { return source; }
			try {
				if (dso.Property.Contains("Enabled", false)) {
					bool e = (bool)dso.Property["Enabled"];
					if (e) { source.EnabledState = ObjectEnabledState.Enabled; } else { source.EnabledState = ObjectEnabledState.Disabled; }
				} else {
					source.EnabledState = ObjectEnabledState.Enabled;
				}
				if (dso.Property.Contains("Template", false)) {
					bool t = (bool)dso.Property["Template"];
					if (t) { source.Template = true; } else { source.Template = false; }
				} else {
					source.Template = false;
				}
				if (dso.Property.Contains("Name", false)) {
					var name = dso.Property["Name"];
					source.Tag.Add("Name", name);
				}
				ObjectKeyTagPropertiesAttribute tagprops = dso.ClassType.HasObjectKeyTagPropertiesAttribute();
				if (tagprops != null) {
					string[] tagprop = tagprops.PropertyNames;
					foreach (var s in tagprop) {
						// Type-valued tags are stored as the type's full name.
						if (dso.Property[s, true] == typeof(Type) && dso.Property[s] != null) {
							source.Tag[s] = ((Type)dso.Property[s]).FullName;
						} else {
							source.Tag[s] = dso.Property[s];
						}
					}
				}
			}
			catch (ArgumentException) {
				// attempt to add duplicate or null value to Tag dictionary
			}
			return source;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Dispose of resources
		/// </summary>
		/// <param name="disposing">TRUE when code is being called by Dispose(), FALSE when called elsewhere</param>
		private void Dispose(bool disposing) {
			if (trace.TraceInfo) {
				Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "DataServiceCollection.Dispose({0})", disposing), "Method");
			}
			// Order matters here. _disposed is set first so worker and paging threads leave at
			// their next check. The paging event is set to release a paused thread, and callbacks
			// are removed. The queue is then completed and the worker events set, so waiting
			// threads wake and see the disposal. Table and views are disposed only from Dispose(),
			// never from the finalizer.
			if (!_disposed) {
				_disposed = true;
				if (_partitionCollection != null) {
					_partitionCollection.Dispose();
				}
				if (_controlPagingEvent != null) {
					this._controlPaging = ControlPaging.Stop;
					this._controlPagingEvent.Set();
					_controlPagingEvent.Close();
				}
				if (_liveData) {
                    var sourceUri = this.SourceUri;
                    ClientServerConnection.UnregisterClientCallback(sourceUri, typeof(ObjectChangedEventArgs), DataServiceEngine_Notification);
                    ClientServerConnection.UnregisterClientCallback(sourceUri, typeof(ObjectDeletedEventArgs), DataServiceEngine_Notification);
					if (!_isComplex) {
                        ClientServerConnection.UnregisterClientCallback(sourceUri, typeof(ObjectCreatedEventArgs), DataServiceEngine_Notification);
					}
				}
                try {
                    if (_NotificationQueue != null) { _NotificationQueue.CompleteAdding(); }

                    if (_queueUpdateNotifications != null) { _queueUpdateNotifications.Set(); }
                    if (_queueAddNotifications != null) { _queueAddNotifications.Set(); }
                }
                catch { } 
				if (disposing && _dataTable != null) {
					// A TableUpdate handler takes the place of BeginLoadData and EndLoadData; it
					// is called with true before and false after.
					if (TableUpdate != null) {
						TableUpdate(true, new EventArgs());
					} else {
						_dataTable.BeginLoadData();
					}
					_dataTable.Clear();
					if (TableUpdate != null) {
						TableUpdate(false, new EventArgs());
					} else {
						_dataTable.EndLoadData();
					}
				}
				if (disposing) {
					if (_dataTable != null) { _dataTable.Dispose(); }
					if (_dataView != null) { _dataView.Dispose(); }
					if (_primaryKeyView != null) { _primaryKeyView.Dispose(); }
				}
				// Because _disposed is set, SyncRoot does not rebuild the store despite the
				// Unknown state.
				State = ObjectState.Unknown;
			}
		}

		/// <summary>
		/// Queue to handle updates with causing recursion
		/// </summary>
		private void QueuedUpdatesWorker() {
            // Background refetch of changed rows. Queued ids are sent as an IN query on the first
            // sort key column, at most 200 per request and one server per request; 450 ids from
            // one server give requests of 200, 200 and 50. The thread ends after 10 empty
            // 30-second waits, about 5 minutes.
            var keys = KeyPropertys;
            if (keys == null || keys.Length == 0 || keys[0] == null) { return; }
            InStatementInfo source = new InStatementInfo(null, keys[0], null);

			CollectionCriteria c = new CollectionCriteria();
			c.CollectionOptions = CollectionOptions.ExtendedData | CollectionOptions.NoDataCache | CollectionOptions.IDsOnly | CollectionOptions.SkipFiltersOnQueuedAdds;
            foreach (var key in keys) {
				// Key columns are always requested so that returned rows can be matched to
				// existing ones.
				if (!_queuedUpdateProperties.Contains(key)) {
				    _queuedUpdateProperties.Add(key);
				}
			}
		    c.Properties = _queuedUpdateProperties.ToArray();
			c.TypeFullName = Criteria.TypeFullName;
			c.InStatementInfo = source;
			int delayCounter = 0;

			while (true) {
				while (!_disposed && delayCounter < 10) {
	                try {
	                    if (!_queueUpdateNotifications.WaitOne(30000, false)) {
	                        delayCounter++;
	                        continue;
	                    }
	                    delayCounter = 0;
	                    if (_disposed) { return; }
	                    // The event is reset before the list is drained. An id added after the
	                    // drain sets the event again, so it is picked up by the next pass.
	                    _queueUpdateNotifications.Reset();
	                    QueuedArg[] up = null;
	                    lock (_queuedUpdateArgs) {
	                        if (_queuedUpdateArgs.Count > 0) {
	                            up = _queuedUpdateArgs.ToArray();
	                            _queuedUpdateArgs.Clear();
	                        }
	                    }
	                    if (up == null || up.Count() == 0) { continue; }
	                    List<object> vals = new List<object>();
	                    int i = 0;
	                    int cnt = 0; ;
	                    string app = null;
	                    for (;i < up.Count();i++) {
	                        if (_disposed) { return; }
	                        var n = up[i].appServer;
	                        // An id's server is resolved to its URI only when this collection is
	                        // bound to the current server and that server is interactive.
	                        // Otherwise the collection's own source is used.
	                        if (string.IsNullOrEmpty(this.SourceUriAsString) || ClientServerConnection.CurrentServerUri.Equals(this.SourceUriAsString)) {
	                            if (ClientServerConnection.IsInteractive(n)) {
	                                var pi = ClientServerConnection.GetUriForServerName(n);
	                                if (pi != null) {
	                                    n = pi.ToString();
	                                } else {
	                                    n = this.SourceUri.ToString();
	                                }
	                            } else {
	                                n = this.SourceUri.ToString();
	                            }
	                        } else {
	                            n = this.SourceUriAsString;
	                        }
	                        // Flush the batch before adding this id when it already holds 200 ids
	                        // or belongs to a different server.
	                        if (cnt == 200 || (!string.IsNullOrEmpty(app) && n != app)) {
	                            c.InStatementInfo.InStatementValues = vals.ToArray();
	                            var r = ClientServerConnection.ServiceRequest(new Uri(app), "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindCollection", c, _conversions, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone));
								DataServiceCollection rc = r.OperationResult as DataServiceCollection;
	                            if (_disposed) { return; }
	                            if (rc != null) {
	                                // Posted with a null sender, so ObjectChanged handles it only
	                                // as a batch refetch.
	                                DataServiceEngine_Notification(null, new QueuedUpdateEventArgs(rc));
	                            }
	                            cnt = 0;
	                            vals.Clear();
	                        }
	                        app = n;
	                        // A null id still moves the server marker but is neither sent nor
	                        // counted.
	                        if (up[i].id != null) {
	                            vals.Add(up[i].id);
	                            cnt++;
	                        }
	                    }
	                    if (_disposed) { return; }
	                    if (cnt != 0) {
	                        if (_disposed) { return; }
	                        c.InStatementInfo.InStatementValues = vals.ToArray();
	                        var r = ClientServerConnection.ServiceRequest(new Uri(app), "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindCollection", c, _conversions, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone));
							DataServiceCollection rc = r.OperationResult as DataServiceCollection;
	                        if (_disposed) { return; }
	                        if (rc != null) {
	                            DataServiceEngine_Notification(null, new QueuedUpdateEventArgs(rc));
	                        }
	                    }
	                }
	                catch {
	                }
				}
                // Runs under the list lock. AddQueueUpdate either still sees this thread set, and
                // its signal is caught by WaitOne(0) here, or sees null and starts a new thread
                // with a new event.
                lock (_queuedUpdateArgs) {
                    if (!_disposed && _queueUpdateNotifications.WaitOne(0, false)) {
						delayCounter = 0;
						continue;
					}
					_queuedUpdates = null;
					_queueUpdateNotifications.Close();
					_queueUpdateNotifications = null;
				}
				break;
			}
		}

		/// <summary>
		/// Fix DataTable columns that have been renamed
		/// </summary>
		/// <param name="d">DataTable to fix</param>
		private void FixOriginalDataColumns(DataTable d) {
			// For each local column that has OriginalColumnData, finds the same column in d. The
			// column named by that column's own OriginalColumnData is renamed to the local raw
			// column name.
			foreach (KeyValuePair<string, string> dc in _originalDataColumns) {
				int cindex = d.Columns.IndexOf(dc.Key);
				if (cindex >= 0) {
					if (d.Columns[cindex].ExtendedProperties.Contains("OriginalColumnData")) {
						d.Columns[(string)d.Columns[cindex].ExtendedProperties["OriginalColumnData"]].ColumnName = dc.Value;
					}
				}
			}
		}

        /// <summary>
		/// Get key for data view
		/// </summary>
		/// <returns>Key for DataView</returns>
        private string[] KeyPropertys {
            get {
                string[] keys = null;
                EDataView dataView;
                if (_primaryKeyView != null) {
                    dataView = _primaryKeyView;
                } else {
                    dataView = ExDataView;
                }
                if (dataView != null && dataView.Keys != null && dataView.Keys.Length != 0) {
                    keys = dataView.Keys;
                }
                return keys;
            }
        }

		/// <summary>
		/// Worker thread for queued adds
		/// </summary>
		private void QueuedAddsWorker() {
            // Same batching as QueuedUpdatesWorker, with three differences: it uses the
            // collection's own criteria so full rows come back, it marks results as adds, and it
            // ends after 7 empty 30-second waits, 210 seconds.
            var keys = KeyPropertys;
            if (keys == null || keys.Length == 0 || keys[0] == null) { return; }
			InStatementInfo source = new InStatementInfo(null, keys[0], null);

			// Create data request object
			CollectionCriteria cc = new CollectionCriteria(this.Criteria);
			cc.InStatementInfo = source;
			cc.CollectionOptions = cc.CollectionOptions | CollectionOptions.SkipFiltersOnQueuedAdds;

			int delayCounter = 0;
			while (true) {
				while (!_disposed && delayCounter < 7) {
	                try {
	                    if (!_queueAddNotifications.WaitOne(30000, false)) {
	                        delayCounter++;
	                        continue;
	                    }
	                    delayCounter = 0;
	                    if (_disposed) { return; }
	                    _queueAddNotifications.Reset();
	                    QueuedArg[] qa = null;
						// Waits 0.7 seconds after a signal so that notifications arriving
						// meanwhile join the same batch.
						Thread.Sleep(700);
	                    lock (_queuedAddArgs) {
	                        if (_queuedAddArgs.Count > 0) {
	                            qa = _queuedAddArgs.ToArray();
	                            _queuedAddArgs.Clear();
	                        }
	                    }
	                    if (qa == null || qa.Count() == 0) { continue; }
	                    List<object> vals = new List<object>();
	                    int i = 0;
	                    int cnt = 0;
	                    string app = null;
	                    for (; i < qa.Count(); i++) {
	                        if (_disposed) { return; }
	                        var n = qa[i].appServer;
	                        if (string.IsNullOrEmpty(this.SourceUriAsString) || ClientServerConnection.CurrentServerUri.Equals(this.SourceUriAsString)) {
	                            if (ClientServerConnection.IsInteractive(n)) {
	                                var pi = ClientServerConnection.GetUriForServerName(n);
	                                if (pi != null) {
	                                    n = pi.ToString();
	                                } else {
	                                    n = this.SourceUri.ToString();
	                                }
	                            } else {
	                                n = this.SourceUri.ToString();
	                            }
	                        } else {
	                            n = this.SourceUriAsString;
	                        }
	                        if (cnt == 200 || (!string.IsNullOrEmpty(app) && n != app)) {
	                            cc.InStatementInfo.InStatementValues = vals.ToArray();
	                            var r = ClientServerConnection.ServiceRequest(new Uri(app), "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindCollection", cc, _conversions, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone));
	                            DataServiceCollection rc = r.OperationResult as DataServiceCollection;
	                            if (_disposed) { return; }
	                            if (rc != null) {
	                                // Renames the returned raw-value columns to this table's
	                                // names, so the name matching in ObjectChanged finds them.
	                                this.FixOriginalDataColumns(rc.DataTable);
	                                var qu = new QueuedUpdateEventArgs(rc);
	                                qu.Add = true;
	                                DataServiceEngine_Notification(null, qu);
	                            }
	                            cnt = 0;
	                            vals.Clear();
	                        }
	                        app = n;
	                        if (qa[i].id != null) {
	                            vals.Add(qa[i].id);
	                            cnt++;
	                        }
	                    }
	                    if (_disposed) { return; }
	                    if (cnt != 0) {
	                        if (_disposed) { return; }
	                        cc.InStatementInfo.InStatementValues = vals.ToArray();
	                        var r = ClientServerConnection.ServiceRequest(new Uri(app), "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindCollection", cc, _conversions, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone));
	                        DataServiceCollection rc = r.OperationResult as DataServiceCollection;
	                        if (_disposed) { return; }
	                        if (rc != null) {
	                            this.FixOriginalDataColumns(rc.DataTable);
	                            var qu = new QueuedUpdateEventArgs(rc);
	                            qu.Add = true;
	                            DataServiceEngine_Notification(null, qu);
	                        }
	                    }
	                } catch 
	                {
					}
				}
                lock (_queuedAddArgs) {
				    if (!_disposed && _queueAddNotifications.WaitOne(0, false)) {
						delayCounter = 0;
						continue;
					}
                    _queuedAdds = null;
                    _queueAddNotifications.Close();
                    _queueAddNotifications = null;
				}
				break;
			}
        }

	    /// <summary>
	    /// Loads a newly created or newly matching object as a row. The object is rejected when it
	    /// fails the where clause, the caller has no access, or its partition is not listed;
	    /// partition objects must also be found on the server. With refetch properties the object
	    /// is queued instead, and the server result is loaded.
	    /// </summary>
	    private void CreatedRow(CoreDSO dso, ObjectChangedEventArgs changedArgs) {
			try {
				bool pass = false;
				if (_disposed || dso == null) { return; }
				// When a change notification already carries every dependent value, the filters
				// are checked here. The object may still be queued below.
				if (changedArgs != null && _whereClause != null && NeedToFetchChange(dso, changedArgs.ChangedProperties) != null) {
					if (!_whereClause.Passes(dso) || !PermissionCheck.CheckHasAnyAccess(dso, null)) { return; }
					if (_partitionCollection != null) {
						int pid = (int)dso["PartitionID"];
						if (_partitionCollection.DataView.Find(pid) == -1) {
							return;
						}
					}
					pass = true;
				}
				if (_queuedUpdateProperties != null) {
					AddQueueAdd(dso);
					return;
				}
				if (!pass) {
					// && binds tighter than ||, so access is checked even when there is no where
					// clause.
					if (_whereClause != null && !_whereClause.Passes(dso) || !PermissionCheck.CheckHasAnyAccess(dso, null)) { return; }
				}
				if (typeof(CorePartition).IsInDerivationTree(_itemType)) {
					ServerResult tr = ClientServerConnection.ServiceRequest(this.SourceUri, "LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine", "FindObject", dso.ObjectIdentifier, false, RemoteProxyOption.Suppress);
					if (tr == null || !(tr.OperationResult is CoreDSO)) { return; }
				} else if (_partitionCollection != null) {
					int pid = (int)dso["PartitionID"];
					if (_partitionCollection.DataView.Find(pid) == -1) {
						return;
					}
				}
				DataRow dr = _changesTable.NewRow();
				// Tracks columns already written, indexed by ordinal. A raw enum value written
				// through another column's OriginalColumnData is not overwritten by this column's
				// own value.
				bool[] haveSet = new bool[_changesTable.Columns.Count + 1];
				foreach (DataColumn dc in _changesTable.Columns) {
					if (_disposed) { return; }
					try {
						if (dc.ExtendedProperties["EnumType"] is string) {
							Type enumType = Type.GetType(dc.ExtendedProperties["EnumType"] as string);
							if (enumType != null) {
								var origColumnName = dc.ExtendedProperties["OriginalColumnData"] as string;
								if (origColumnName == null) {
									if (!haveSet[dc.Ordinal]) {
										var v = dso[dc.ColumnName];
										dr[dc] = (v == null) ? DBNull.Value : v;
										haveSet[dc.Ordinal] = true;
									}
									continue;
								}
								string resourceName = string.Empty;
								var dv = dso[dc.ColumnName];
								dr[origColumnName] = (dv == null) ? DBNull.Value : dv;
								haveSet[_changesTable.Columns[origColumnName].Ordinal] = true;
								// Is there a UDF value?
								if (dv == null) { continue; }
								if (enumType == typeof(UDFType.UDFEnumMarker)) {
									dr[dc] = TranslateUdfEnum(dc.ColumnName, dv as string);
									haveSet[dc.Ordinal] = true;
								} else { 
									resourceName = enumType.Name + "_" + Enum.GetName(enumType, dv);
									if (enumType != null && CoreUtilities.TranslatedNameExists(enumType, resourceName, CultureInfo.CurrentCulture)) {
										dr[dc] = CoreUtilities.GetTranslatedStringFromResourceId(enumType, resourceName, CultureInfo.CurrentCulture);
									} else {
										dr[dc] = CoreUtilities.GetTranslatedStringFromResourceId(this.ItemType, resourceName, CultureInfo.CurrentCulture);
									}
									haveSet[dc.Ordinal] = true;
								}
							}
						} else {
							var v = dso[dc.ColumnName];
							dr[dc] = (v == null) ? DBNull.Value : v;
							haveSet[dc.Ordinal] = true;
						}
					} catch {
					}
				}
				if (_disposed) { return; }
				if (TableLoadRow != null) {
					TableLoadRow(dr.ItemArray, new EventArgs());
				} else {
					// LoadDataRow with false leaves a new row in Added state, which the narrowed
					// view filter hides until the batch closes.
					_dataTable.LoadDataRow(dr.ItemArray, false);
				}
				_changesTable.Clear();
				State = ObjectState.Modified;
			} catch {
			}
		}

		/// <summary>
		/// Builds an object key whose values match the sort keys of the data view
		/// </summary>
		/// <returns>Object key for the data view</returns>
		private ObjectKey GetObjectKey(CoreDSO dso, EDataView dv) {
			// Builds search values that match the view's sort keys. Keys ObjectID, ClassType with
			// identifier {42} give {42, item type full name}. When the view has more keys than the
			// identifier has values, all values are read from the object by column name.
			ObjectKey tok = new ObjectKey(dso.ObjectIdentifier);
			if (dv.Keys.Contains("ClassType") && tok.Values.Length == 1) {
				List<object> nVal = new List<object>(tok.Values);
				nVal.Add(tok.ClassType.FullName);
				tok.Values = nVal.ToArray();
			}
			if (dv.Keys.Length > (tok.Values).Length) {
				List<object> nVal = new List<object>();
				foreach (var s in dv.Keys) {
					nVal.Add(dso[s]);
				}
				tok.Values = nVal.ToArray();
			}
			return tok;
		}

		/// <summary>
		/// Adds values for properties that depend on a changed property, read from the notifying
		/// object. Returns changed as it is when nothing depends on it. Returns null when a
		/// dependent value is missing or null on the object. Example: with dependencies A → [B] and
		/// only A changed, the result is two changes when B is present and null when it is not.
		/// </summary>
		private PropertyChangedEventArgs[] NeedToFetchChange(CoreDSO cdso, PropertyChangedEventArgs[] changed) {
			if (_queuedUpdateProperties == null || _queuedUpdatePropertiesDependencies == null) { return changed; }
			var cp = changed.Select(c => c.Property).ToArray();
			var missing = _queuedUpdatePropertiesDependencies.Where(c => cp.Contains(c.Key)).SelectMany(d => d.Value).Where(e => !cp.Contains(e)).Distinct().ToArray();
			if (missing.Length != 0) {
				var gap = new List<PropertyChangedEventArgs>(changed);
				foreach (var s in missing) {
					object o;
					if (!cdso.TryGetValue(s, out o) || o == null) {
						return null;
					}
					gap.Add(new PropertyChangedEventArgs(s, null, o));
				}
				return gap.ToArray();
			}
			return changed;
		}

		private void DataServiceEngine_Notification(object sender, EventArgs e) {
            try {
                if (_disposed) { return; }
                lock (this) {
                    if (_disposed) { return; }
                    // Bounded to 15000 waiting items. Once it is full, Add blocks the notifying
                    // caller, still inside the lock, until the consumer takes an item.
                    if (_NotificationQueue == null) { _NotificationQueue = new BlockingCollection<QueueObject>(15000); }
                    _NotificationQueue.Add(new QueueObject(sender as CoreDSO, e));

                    // Only one consumer thread runs at a time; a new one starts only when none is
                    // set.
                    if (_QueueManager == null && !_disposed) {
                        if (_QueueManager == null && !_disposed) {
                            _QueueManager = new Thread(this.ObjectChanged);
                            _QueueManager.IsBackground = true;
                            _QueueManager.Name = "DSC ObjectChanged for " + this.ItemType.Name;
                            _QueueManager.Start();
                        }
                    }
                }
            } catch {
            }
		}

	    /// <summary>
		/// Tries to find the legitimate row based upon which set of keys are
		/// used to sort the data view
		/// </summary>
		/// <param name="keys">The key values to look for</param>
		/// <param name="dataView">The data view to search</param>
		/// <returns>The matching row if it does exist</returns>
		private DataRow FindRowForUpdate(object[] keys, EDataView dataView) {
			var ix = dataView.DataView.Find(keys);
			if (ix != -1) {
				return dataView.DataView[ix].Row;
			}
			return null;
		}

		/// <summary>
		/// Perform row update
		/// </summary>
		/// <param name="r">Row to update</param>
		/// <param name="changes">Array of DataColumn, object that identifies what has changed</param>
		private void UpdateDataRow(DataRow r, Dictionary<string, object> changes) {
			if (_disposed || r == null) { return; }
			// With a RowUpdate handler, the handler must apply the changes itself. Otherwise all
			// values go in one edit, and any value that cannot be set is skipped.
			if (RowUpdate == null) {
				r.BeginEdit();
				foreach (var c in changes) {
					try {
						r[c.Key] = c.Value;
					} catch {
					}
				}
				r.EndEdit();
			} else {
				RowUpdate(r, new RowUpdateEventArgs(r, changes));
			}
		}

		/// <summary>
		/// Perform table update
		/// </summary>
		/// <param name="update">TRUE to set load data state to EndLoadData(), FALSE to set load data state to BeginLoadData()</param>
		private void UpdateDataTable(bool update) {
			try {
				if (_disposed) { return; }
				// true closes a batch: all current rows are shown again, load mode or
				// TableUpdate(false) is ended, the count is refreshed and CollectionModified is
				// raised. false opens a batch and hides Added rows.
				if (update) {
					_dataView.DataView.RowStateFilter = DataViewRowState.CurrentRows;
                    _changesTable.AcceptChanges();
					if (_disposed) { return; }
					if (TableUpdate != null) {
						TableUpdate(false, new EventArgs());
						if (_disposed) { return; }
					} else {
						_dataTable.EndLoadData();
					}
					State = ObjectState.Modified;
					// The count follows the view, so it reflects any row filter.
					_fullCollectionCount = this.DataView.Count;
					if (CollectionModified != null) {
						if (_disposed) { return; }
						CollectionModified(this.DataView.Count, new EventArgs());
					}
					if (_disposed) { return; }
				} else {
					if (_disposed) { return; }
					_dataView.DataView.RowStateFilter = DataViewRowState.Unchanged | DataViewRowState.ModifiedCurrent; ;
					if (TableUpdate != null) {
						TableUpdate(true, new EventArgs());
					} else {
						_dataTable.BeginLoadData();
					}
				}
			} catch {}
		}

		private void AddQueueUpdate(CoreDSO cdso) {
            var keys = KeyPropertys;
            if (keys == null || keys.Length == 0 || keys[0] == null) { return; }
			if (_queuedUpdateArgs == null) {
				_queuedUpdateArgs = new List<QueuedArg>();
			}
			lock (_queuedUpdateArgs) {
				if (_disposed) { return; }
				if (_queuedUpdates == null) {
					_queuedUpdates = new Thread(QueuedUpdatesWorker);
					_queueUpdateNotifications = new ManualResetEvent(false);
					_queuedUpdates.IsBackground = true;
					_queuedUpdates.Name = "DSC QueuedUpdates for " + this.ItemType.Name;
					_queuedUpdates.Start();
				}
                // Queues the object's value in the first sort key column together with its server.
                // The worker thread and its event are created together under the list lock.
                _queuedUpdateArgs.Add(new QueuedArg(cdso.ApplicationServer, cdso[keys[0]]));
				_queueUpdateNotifications.Set();
			}
		}

        private void AddQueueAdd(CoreDSO cdso) {
            var keys = KeyPropertys;
            if (keys == null || keys.Length == 0 || keys[0] == null) { return; }
		    if (_queuedAddArgs == null) {
				_queuedAddArgs = new List<QueuedArg>();
			}
			lock (_queuedAddArgs) {
				if (_disposed) { return; }
				if (_queuedAdds == null) {
					_queuedAdds = new Thread(QueuedAddsWorker);
					_queuedAdds.IsBackground = true;
					_queuedAdds.Name = "DSC QueuedAdds for " + this.ItemType.Name;
					_queueAddNotifications = new ManualResetEvent(false);
					_queuedAdds.Start();
				}
                _queuedAddArgs.Add(new QueuedArg(cdso.ApplicationServer, cdso[keys[0]]));
				_queueAddNotifications.Set();
			}
		}

        private DataServiceObject dsoForType(string t) {
			DataServiceObject ds = null;
			if (_typesToDSO.TryGetValue(t, out ds)) {
				return ds;
			}
			Type ptype = TypeManager.Instance[t];
			if (ptype != null) {
				_typesToDSO[t] = ds;
			} else {
				_typesToDSO[t] = ds;
			}
			return ds;
		}

        /// <summary>
        /// Reflect property to cache
        /// </summary>
        /// <param name="dso">Property object</param>
        private void AddProps(DataServiceObject dso) {
            try {
                getProps();
                foreach (var d in this.UdfProps) {
                    dso.Property.AddProperty((PropertyInfo)d.Value);
                }
            }
            catch {
            }
        }

		/// <summary>
		/// Main loop for queued change notifications
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void ObjectChanged() {
			// Single consumer of _NotificationQueue. Each time it starts it rebuilds the refetch
			// lists and the partition list. It then applies notifications in batches: a batch runs
			// between UpdateDataTable(false) and UpdateDataTable(true), and rows added during a
			// batch stay hidden from the narrowed view until the batch closes.
			bool datatableIsUpdated = false;
			string lastTypeName = "";
			// Schema-only copy of the table, used to assemble created rows before they are loaded.
			this._changesTable = this._dataTable.Clone();
            this._queuedUpdateProperties = new List<string>();
            this._queuedUpdatePropertiesDependencies = new Dictionary<string, List<string>>();
			
            if (this.Criteria.Properties != null && this.Criteria.Properties.Length != 0) {
                this._queuedUpdateProperties.AddRange(this.Criteria.Properties);
            }

			// For each lookup ID, a change of PersistProperty means PropertyName has to be
			// refetched.
			if (this.Criteria.CollectionOptions.HasFlag(CollectionOptions.ExtendedData)) {
				LookUpIDAttribute[] lookUps = (LookUpIDAttribute[])ItemType.GetCustomAttributes(typeof(LookUpIDAttribute), true);
				if (lookUps != null) {
					foreach (LookUpIDAttribute lookUp in lookUps) {
						if (RequestedProperties == null || RequestedProperties.Contains(lookUp.PropertyName)) {
							if (!_queuedUpdateProperties.Contains(lookUp.PropertyName)) {
								_queuedUpdateProperties.Add(lookUp.PropertyName);
							}
							if (!_queuedUpdatePropertiesDependencies.ContainsKey(lookUp.PersistProperty)) {
								_queuedUpdatePropertiesDependencies.Add(lookUp.PersistProperty, new List<string>());
							}
							if (!_queuedUpdatePropertiesDependencies[lookUp.PersistProperty].Contains(lookUp.PropertyName)) {
								_queuedUpdatePropertiesDependencies[lookUp.PersistProperty].Add(lookUp.PropertyName);
							}
						}
					}
				}
			}
			// A cache-enabled property is refetched when any of its RequiredProperties changes,
			// but only if it was requested or no property list was given.
			if (this.Criteria.CollectionOptions.HasFlag(CollectionOptions.NoDataCache)) {
				foreach (PropertyInfo property in ItemType.GetProperties()) {
					PropertyCacheEnabledAttribute[] cacheAttributes = (PropertyCacheEnabledAttribute[])property.GetCustomAttributes(typeof(PropertyCacheEnabledAttribute), true);
					if (cacheAttributes != null) {
						foreach (PropertyCacheEnabledAttribute cacheAttribute in cacheAttributes) {
							bool requested = false;
							if (RequestedProperties == null || RequestedProperties.Contains(property.Name)) {
								if (!_queuedUpdateProperties.Contains(property.Name)) {
									_queuedUpdateProperties.Add(property.Name);
								}
								requested = true;
							}
							if (cacheAttribute.RequiredProperties != null && requested) {
								foreach (string required in cacheAttribute.RequiredProperties) {
									if (!_queuedUpdatePropertiesDependencies.ContainsKey(required)) {
										_queuedUpdatePropertiesDependencies.Add(required, new List<string>());
									}
									if (!_queuedUpdatePropertiesDependencies[required].Contains(property.Name)) {
										_queuedUpdatePropertiesDependencies[required].Add(property.Name);
									}
								}
							}
						}
					}
				}
			}
			
			_originalDataColumns = new Dictionary<string, string>();
            // Columns a refetched row never overwrites: read-only columns plus ObjectID and GUID,
            // compared case-insensitively.
            List<string> rko = new List<string>();
			foreach (DataColumn dc in this._dataTable.Columns) {
				if (dc.ReadOnly || string.Compare(dc.ColumnName, "objectid", true) == 0 || string.Compare(dc.ColumnName, "guid", true) == 0) { rko.Add(dc.ColumnName); }
				if (dc.ExtendedProperties.Contains("OriginalColumnData")) {
					_originalDataColumns.Add(dc.ColumnName, (string)dc.ExtendedProperties["OriginalColumnData"]);
				}
			}
			// When items carry a PartitionID, a live list of partitions is loaded, and created
			// rows whose partition is not in it are dropped.
			if (ItemType.GetProperties().Any(c => string.Compare(c.Name, "PartitionID", true) == 0)) {
                if (_partitionCollection != null) { _partitionCollection.Dispose(); _partitionCollection = null; }
                var cc = new CollectionCriteria(typeof(CorePartition).FullName, null, null);
                var r = ClientServerConnection.ServiceRequest(this.SourceUri, "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindCollection", cc);
                if (r != null) { _partitionCollection = r.OperationResult as DataServiceCollection; }
                if (_partitionCollection != null) {
                    _partitionCollection.LiveData = true;
                }
			}

			// null rather than empty means nothing needs refetching. NeedToFetchChange then passes
			// changes through unchanged, and CreatedRow never queues.
			if (this._queuedUpdateProperties.Count == 0) { this._queuedUpdateProperties = null; }			

			EDataView dataView;
			if (_primaryKeyView != null) {
				dataView = _primaryKeyView;
			} else {
				dataView = ExDataView;
			}

			Dictionary<string, object> _changes = new Dictionary<string, object>();
			if (_whereClause != null) {
				_whereClause.SourceUri = this.SourceUri;
			}
			int timeoutCounter = 0;
			DateTime lastUpdateDataTableTime = DateTime.Now;
			// 5.1 seconds is both the wait for one notification and the longest a batch stays
			// open. After 120 empty waits in a row, about 612 seconds idle, the thread ends.
			TimeSpan timeout = new TimeSpan(0, 0, 0, 5, 100);

			QueueObject ct = new QueueObject();
			while (!_disposed && !_NotificationQueue.IsAddingCompleted) {
				ct.sender = null;
				ct.e = null;
				try {
					if (!_NotificationQueue.TryTake(out ct, timeout)) {
						timeoutCounter++;
					} else {
						timeoutCounter = 0;
					}
				}
				catch (Exception) {
					break;
				}
				if (_disposed) { return; }
				if (timeoutCounter > 0) {
					// Only the first empty wait closes an open batch, so changes on a quiet queue
					// show up after at most about 5.1 seconds.
					if (timeoutCounter == 1) {
                        if (datatableIsUpdated) {
                            if (_disposed) { return; }
                            UpdateDataTable(true);
                            if (_disposed) { return; }
                            datatableIsUpdated = false;
                        }
					}
					if (timeoutCounter > 120) {
						// Checked under the same lock DataServiceEngine_Notification takes to
						// start a thread. A notification arriving now either keeps this thread
						// alive through Count, or starts a new thread once _QueueManager is
						// cleared.
						lock (this) {
							if (!_NotificationQueue.IsAddingCompleted && _NotificationQueue.Count == 0) {
								_QueueManager = null;
								return;
							}
						}
					}
					continue;
				}

				CoreDSO cdso = ct.sender;
				if (_primaryKeyView != null) { dataView = _primaryKeyView; }
				try {
					if (_disposed) { return; }
					string currTypeName = ct.e == null ? "" : ct.e.GetType().Name;
					if (datatableIsUpdated) {
						// A batch closes when it has been open longer than the timeout or the
						// notification type changes. Creates, changes and deletes therefore never
						// share one load window.
						if (DateTime.Now - lastUpdateDataTableTime > timeout || string.CompareOrdinal(lastTypeName, currTypeName) != 0) {
							UpdateDataTable(true);
							datatableIsUpdated = false;
						}
					}
					lastTypeName = currTypeName;
					if (!datatableIsUpdated) {
						UpdateDataTable(false);
						datatableIsUpdated = true;
						lastUpdateDataTableTime = DateTime.Now;
					}

					// Result of a queued refetch. Columns this table lacks are dropped first, and
					// rows are matched on the view's sort keys. Unmatched rows are loaded only
					// when the result is marked Add.
					if (ct.e is QueuedUpdateEventArgs) {
						DataServiceCollection dsc = (ct.e as QueuedUpdateEventArgs).dsc;
						object[] vls = new object[dataView.Keys.Length];
						if (dsc != null) {
							List<DataColumn> missingCols = new List<DataColumn>();
							foreach (DataColumn row in dsc.DataTable.Columns) {
								if (_disposed) { return; }
								if (!dataView.DataView.Table.Columns.Contains(row.ColumnName)) {
									missingCols.Add(row);
								}
							}
							foreach (var c in missingCols) {
								dsc.DataTable.Columns.Remove(c);
							}
							foreach (DataRow dr in dsc.DataTable.Rows) {
								if (_disposed) { return; }
								for (int i = 0;i < dataView.Keys.Length;i++) {
									vls[i] = dr[dataView.Keys[i]];
								}
								DataRow r = this.FindRowForUpdate(vls, dataView);
								if (r != null) {
									_changes.Clear();
									foreach (DataColumn dc in dsc.DataTable.Columns) {
										if (_disposed) { return; }
										if (dc.ReadOnly == false) {
											string s = dc.ColumnName;
											if (!rko.Contains(s)) {
												_changes[s] = dr[s];
											}
										}
									}
									UpdateDataRow(r, _changes);
									_changes.Clear();
								} else if (((QueuedUpdateEventArgs)ct.e).Add) {
									// MinValue makes the next dequeued notification close the
									// batch, so rows added from a server result appear without
									// waiting out the timeout.
									lastUpdateDataTableTime = DateTime.MinValue;
									if (TableLoadRow != null) {
										TableLoadRow(dr.ItemArray, new EventArgs());
									} else {
										_dataTable.LoadDataRow(dr.ItemArray, false);
									}
								}
							}
							dsc.Dispose();
						}
					}

				    if (cdso == null) { continue; }
					if (_disposed) { return; }
					// With a client-side where clause, a change to an object not in the view may
					// mean it now matches, so it goes through CreatedRow. A change that makes a
					// listed object fail the clause removes it.
					if (this.ComplexCriteria == null && _whereClause != null && ct.e is ObjectChangedEventArgs) {
						if (!this.Contains(cdso)) {
							CreatedRow(cdso, ct.e as ObjectChangedEventArgs);
							continue;
						}
						if (!_whereClause.Passes(cdso)) {
							DeletedRow(cdso);
							continue;
						}
					}
					if (this.ComplexCriteria == null && ct.e is ObjectCreatedEventArgs) {
						CreatedRow(cdso, null);
						continue;
					}
					if (ct.e is ObjectDeletedEventArgs) {
						DeletedRow(cdso);
						continue;
					}

				    ObjectKey lo = this.GetObjectKey(cdso, dataView);
                    ObjectChangedEventArgs oc = ct.e as ObjectChangedEventArgs;
					if (_disposed) { return; }
					int ix = dataView.DataView.Find(lo.Values);
					if (ix != -1) {
						try {
							if (_disposed) { return; }
							// null means a dependent value is missing from the notification, so
							// the row is refetched from the server instead of being updated here.
							var changed = NeedToFetchChange(cdso, oc.ChangedProperties);
							if (changed == null) {
								AddQueueUpdate(cdso);
								continue;
							}
							_changes.Clear();
							try {
								foreach (PropertyChangedEventArgs change in changed) {
									if (_disposed) { return; }
									if (_dataTable.Columns.Contains(change.Property)) {
										Type newValueType;
										if (change.NewValue == null) {
											newValueType = _dataTable.Columns[change.Property].DataType;
										} else {
											newValueType = change.NewValue.GetType();
										}
										// A value whose type differs from the column's is
										// converted. An enum whose underlying type equals the
										// column type is stored as it is.
										if (_dataTable.Columns[change.Property].DataType != newValueType) {
											if (!newValueType.IsEnum || Enum.GetUnderlyingType(newValueType) != _dataTable.Columns[change.Property].DataType) {
												try {
													DataColumn datColumn = _dataTable.Columns[change.Property];
													if (change.NewValue != null) {
														Type enumType = null;
														if (datColumn.ExtendedProperties["EnumType"] is string) {
															enumType = Type.GetType(datColumn.ExtendedProperties["EnumType"] as string);
														}
														if (enumType == null) {
															// An ObjectKey going into a string column is stored
															// as the referenced object's Name. The name is
															// looked up on the server owning the changed object
															// when that is not the current server. If nothing is
															// found, the column keeps its old value.
															if (change.NewValue.GetType() == typeof(ObjectKey) && datColumn.DataType == typeof(string)) {
																ObjectKey pok = change.NewValue as ObjectKey;
																string newUri = string.Empty;
																var puri = ClientServerConnection.GetUriForServerName(lo.ApplicationServer);
																if (puri != null) { newUri = puri.ToString(); } else { newUri = this.SourceUriAsString; }
																CoreDSO dsob = null;
																if (!string.IsNullOrEmpty(newUri) && !ClientServerConnection.CurrentServerUri.Equals(newUri)) {
																    var r = ClientServerConnection.ServiceRequest(new Uri(newUri), "LanneDex.CrossFire.Common.DataServiceLayer.ICorePersistenceEngine", "FindObject", change.NewValue, false);
																	dsob = r.OperationResult as CoreDSO;
																}
																else {
																	dsob = ClientServerConnection.FindCoreDSO(pok, false) as CoreDSO;
																}
																if (dsob != null) {
																	_changes[change.Property] = dsob["Name"];
																}
															} else {
																_changes[change.Property] = Convert.ChangeType(change.NewValue, datColumn.DataType);
															}
														} else {
															// Enum columns hold display text from the resource
															// EnumTypeName_MemberName, taken from the enum's
															// resources when present and from the item type's
															// otherwise. The raw value goes to the column named
															// by OriginalColumnData.
															string resourceName = string.Empty;
															if (newValueType.IsEnum) {
																resourceName = enumType.Name + "_" + change.NewValue.ToString();
															} else { 
																resourceName = enumType.Name + "_" + Enum.GetName(enumType, change.NewValue);
															}
															if (enumType != null && CoreUtilities.TranslatedNameExists(enumType, resourceName, CultureInfo.CurrentCulture)) {
																_changes[change.Property] = CoreUtilities.GetTranslatedStringFromResourceId(enumType, resourceName, CultureInfo.CurrentCulture);
															} else {
																_changes[change.Property] = CoreUtilities.GetTranslatedStringFromResourceId(this.ItemType, resourceName, CultureInfo.CurrentCulture);
															}
															if (datColumn.ExtendedProperties.Contains("OriginalColumnData")) {
																_changes[(string)datColumn.ExtendedProperties["OriginalColumnData"]] = change.NewValue;
															}
														}
													}
												}
												catch (InvalidCastException) {
												}
												catch (ArgumentNullException) {
												}
											} else {
												_changes[change.Property] = (change.NewValue == null) ? DBNull.Value : change.NewValue;
											}
										} else {
											_changes[change.Property] = (change.NewValue == null) ? DBNull.Value : change.NewValue;
										}
										// UDF enum columns arrive as strings and are translated
										// after the general conversion above, again keeping the
										// raw string in the original column.
										if (newValueType == typeof(string)) {
											DataColumn datColumn = _dataTable.Columns[change.Property];
											if (datColumn.ExtendedProperties.Contains("EnumType")) {
												Type enumType = Type.GetType(datColumn.ExtendedProperties["EnumType"] as string);
												if (enumType == typeof(UDFType.UDFEnumMarker)) {
													_changes[change.Property] = TranslateUdfEnum(change.Property, (string)change.NewValue);
													if (datColumn.ExtendedProperties.Contains("OriginalColumnData")) {
														_changes[(string)datColumn.ExtendedProperties["OriginalColumnData"]] = change.NewValue;
													}
												}
											}
										}
									}
								}
							}
							catch (DeletedRowInaccessibleException ddde) {
								System.Diagnostics.Trace.WriteLine(ddde.Message);
								continue;
							}
							if (_disposed) { return; }
							UpdateDataRow(dataView.DataView[ix].Row, _changes);
							_changes.Clear();
						}
						catch (NullReferenceException e) {
							System.Diagnostics.Trace.WriteLine(e.Message);
						}
						State = ObjectState.Modified;
					} else if (this.ComplexCriteria == null && _queuedUpdateProperties != null) {
						CreatedRow(cdso, null);
					}
				}
				catch (Exception) {}
			}
            // Reached when the queue is completed or taking fails. Unless the collection is
            // disposed, a new consumer thread starts, and it reruns the setup at the top of this
            // method.
            lock (this) {
                _QueueManager = null;
                if (!_disposed) {
                    _QueueManager = new Thread(this.ObjectChanged);
                    _QueueManager.IsBackground = true;
                    _QueueManager.Name = "DSC ObjectChanged for " + this.ItemType.Name;
                    _QueueManager.Start();
                }
            }
            ct.sender = null;
            ct.e = null;
        }
    
		/// <summary>
		/// Remove row from collection
		/// </summary>
		/// <param name="dso">Row to delete</param>
		private void DeletedRow(CoreDSO dso) {
			if (_disposed) { return; }
			EDataView dataView = _primaryKeyView != null ? _primaryKeyView : _dataView;
			ObjectKey ok = this.GetObjectKey(dso, dataView);
			// A TableDeleteRow handler receives the key values and takes the place of the delete
			// done here.
			if (TableDeleteRow != null) { 
				TableDeleteRow(ok.Values, new EventArgs());
			} else {
				int ix = dataView.DataView.Find(ok.Values);
				if (_disposed) { return; }
				if (ix != -1) {
					dataView.DataView.Delete(ix);
				}
			}
		}

		#region IList Members
		/// <summary>
		/// Determines the index of a specific item in the collection.
		/// </summary>
		/// <param name="item">Object to look for</param>
		/// <returns>The index of value if found in the list; otherwise, -1.</returns>
		/// <remarks>
		/// The method uses DataTable.Find to locate the row.  The way in which this method is called determines the object access.
		///    using (DataServiceObject dso = ds.FindByPrimaryKey(key[0],key[1]) { ... }
		/// </remarks>
		public int IndexOf(DataServiceObject item) {
			if (item == null) {
				throw new ArgumentException(Properties.Resources.INVALID_PARAMETERS);
			}
			ObjectKey ok = item.ObjectKey;
			if (null == ok) {
				throw new ArgumentException(Properties.Resources.INVALID_OBJECTKEY);
			}
			return IndexOf(ok);
		}

		/// <summary>
		/// Inserts an item to the Collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which value should be inserted.</param>
		/// <param name="item">The Object to insert.</param>
		/// <exception cref="System.ArgumentOutOfRangeException">index is not a valid index in the Collection.</exception>
		/// <overloads>
		/// This collection class is read only so this method throws a <see cref="System.NotSupportedException"/>.
		/// </overloads>
		[System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
		void System.Collections.Generic.IList<DataServiceObject>.Insert(int index, DataServiceObject item) {
			Trace.WriteLineIf(trace.TraceError, string.Format(CultureInfo.CurrentCulture,"NotSupportedException({0})", Properties.Resources.COLLECTION_READONLY));
			throw new NotSupportedException(Properties.Resources.COLLECTION_READONLY);
		}

		/// <summary>
		/// Removes the Collection item at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the item to remove.</param>
		/// <overloads>
		/// This collection class is read only so this method throws a <see cref="System.NotSupportedException"/>.
		/// </overloads>
		[System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
		void System.Collections.Generic.IList<DataServiceObject>.RemoveAt(int index) {
			Trace.WriteLineIf(trace.TraceError, string.Format(CultureInfo.CurrentCulture, "NotSupportedException({0})", Properties.Resources.COLLECTION_READONLY));
			throw new NotSupportedException(Properties.Resources.COLLECTION_READONLY);
		}

		/// <summary>
		/// Gets the <see cref="DataServiceObject"/> at the specified index.
		/// </summary>
		/// <value></value>
		/// <remarks>
		/// This indexer is read-only.  The indexer will properly build the data store if the <see cref="System.Data.DataTable"/> is invalid.
		/// </remarks>
		public DataServiceObject this[int index] {
			get {
				if (State == ObjectState.Unknown) { BuildDataStore(_dataTable); }
				if (DataView == null) { throw new DataServiceException("INVALID_COLLECTION", GetType().Name, _objectState.ToString()); }
				DataRow dr = DataView[index].Row;
				return this.BuildDSO(dr);
			}
			set {
				Trace.WriteLineIf(trace.TraceError, string.Format(CultureInfo.CurrentCulture, "NotSupportedException({0})", Properties.Resources.COLLECTION_READONLY));
				throw new NotSupportedException(Properties.Resources.COLLECTION_READONLY);
			}
		}
		#endregion

		#region ICollection Members
		/// <summary>
		/// Adds an item to the <see cref="T:System.Collections.ICollection"></see>.
		/// </summary>
		/// <param name="value">The object to add to the <see cref="T:System.Collections.ICollection"></see>.</param>
		/// <overloads>
		/// This collection class is read only so this method throws a <see cref="System.NotSupportedException"/>.
		/// </overloads>
		[System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
		void System.Collections.Generic.ICollection<DataServiceObject>.Add(DataServiceObject value) {
			Trace.WriteLineIf(trace.TraceError, string.Format(CultureInfo.CurrentCulture, "NotSupportedException({0})", Properties.Resources.COLLECTION_READONLY));
			throw new NotSupportedException(Properties.Resources.COLLECTION_READONLY);
		}

		/// <summary>
		/// Removes all items from the <see cref="T:System.Collections.ICollection"></see>.
		/// </summary>
		public void Clear() {
			if (TableUpdate != null) {
				TableUpdate(true, new EventArgs());
			}
			_dataTable.Clear();
			// Replaces the view with DefaultView, dropping the paging view and its row state
			// filter.
			this.DataView = _dataTable.DefaultView;
			if (TableUpdate != null) {
				TableUpdate(false, new EventArgs());
			}
		}

		/// <summary>
		/// Determines whether a value can be found in the <see cref="T:System.Collections.Generic.IList"></see> instance.
		/// </summary>
		/// <param name="dso">The <see cref="DataServiceObject"/> object for which to search.</param>
		/// <returns><see langword="true"/> if <paramref name="dso"/> is found in the collection. Otherwise <see langword="false"/>.</returns>
		/// <remarks>
		/// Executes a method on <see cref="System.Data.DataTable"/>.<see cref="System.Data.DataTable.Find"/> using the <see cref="DataServiceObject"/> keys.
		/// </remarks>
		public bool Contains(DataServiceObject dso) {
			if (dso == null) {
				throw new ArgumentException(Properties.Resources.INVALID_PARAMETERS);
			}
			if (_disposed) { return false; }
			return Contains(dso.ObjectKey);
		}

		private bool Contains(CoreDSO item) {
			if (item == null) {
				throw new ArgumentException(Properties.Resources.INVALID_PARAMETERS);
			}
			EDataView dataView;
			if (_primaryKeyView != null) {
				dataView = _primaryKeyView;
			} else {
				dataView = ExDataView;
			}
			return Contains(GetObjectKey(item, dataView));
		}

		private bool Contains(ObjectIdentifier oID) {
			if (oID == null) {
				throw new ArgumentException(Properties.Resources.INVALID_OBJECTKEY);
			}
			EDataView dataView;
			if (_primaryKeyView != null) {
				dataView = _primaryKeyView;
			} else {
				dataView = ExDataView;
			}
            // Extra identifier values are dropped to fit the sort keys: values {42, X} against a
            // one-column sort search for {42}.
            int cnt = dataView.Keys.Count();
			var vals = oID.Values.Take(cnt).ToArray();
			if (_disposed) { return false; }
            return dataView.DataView.Find(vals) >= 0;
		}

		/// <summary>
		/// Copies the entire Collection to a compatible one-dimensional array, starting at the beginning of the target array.
		/// </summary>
		/// <param name="array">The one-dimensional array that is the destination of the elements copied from Collection. The array must have zero-based indexing.</param>
		/// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
		public void CopyTo(DataServiceObject[] array, int arrayIndex) {
			if (array == null) {
				throw new ArgumentException(Properties.Resources.INVALID_PARAMETERS);
			}
			for (int i = 0;i < this.Count;i++) {
				array.SetValue(this[i], arrayIndex + i);
			}
		}

		/// <summary>
		/// Gets the number of rows in the collection.
		/// </summary>
		/// <value>The number of rows contained in the collection.</value>
		public int Count {
			get {
                lock (this.SyncRoot) {
					// Counts-only collections report the server count. Otherwise this counts rows
					// visible in the view, which during paging means accepted pages only.
					if ((CollectionOptions.RowCountsOnly & this.Criteria.CollectionOptions) == CollectionOptions.RowCountsOnly) {
						return _fullCollectionCount;
					}
					return DataView.Count;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating if this collection is read only.
		/// </summary>
		/// <value><see langword="true"/> if this collection is read only, otherwise <see langword="false"/>.</value>
		/// <remarks>
		/// This property always returns <see langword="true"/> as this collection is a read only data store.  The only way to change the data
		/// in this collection is to alter the underlying <see cref="System.Data.DataTable"/> object.  The underlying DataTable can be obtained
		/// via the read-only <see cref="LanneDex.CrossFire.Common.DataServiceLayer.DataServiceCollection.DataTable"/> property.
		/// </remarks>
		public bool IsReadOnly {
			get { return true; }
		}
		#endregion

		#region IEnumerable Members

		/// <summary>
		/// Removes a member of collection of type <see cref="DataServiceObject"/> from the collection.
		/// </summary>
		/// <param name="item">The item to remove</param>
		/// <returns>TRUE if the item is successfully removed</returns>
		/// <overloads>
		/// This collection class is read only so this method throws a <see cref="System.NotSupportedException"/>.
		/// </overloads>
		[System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Design", "CA1061:DoNotHideBaseClassMethods")]
		bool System.Collections.Generic.ICollection<DataServiceObject>.Remove(DataServiceObject item) {
			Trace.WriteLineIf(trace.TraceError, string.Format(CultureInfo.CurrentCulture, "NotSupportedException({0})", Properties.Resources.COLLECTION_READONLY));
			throw new NotSupportedException(Properties.Resources.COLLECTION_READONLY);
		}

		/// <summary>
		/// Gets an enumerator object
		/// </summary>
		/// <returns>a <see cref="Collections.Generic.IEnumerator&lt; T &gt;"/> object</returns>
		/// <remarks>This method is implemented for read-only support of the collection while using the for each(ForEach) syntax in Visual Basic.</remarks>
		public IEnumerator<DataServiceObject> GetEnumerator() {
			return new DataServiceCollectionEnumerator(this);
		}

		/// <summary>
		/// Gets an enumerator that can be used to iterate through a collection.
		/// </summary>
		/// <returns>The enumerator for the collection</returns>
		/// <remarks>
		/// Returns the result of <see cref="DataServiceCollection.GetEnumerator()"/>
		/// </remarks>
		IEnumerator IEnumerable.GetEnumerator() {
			return new DataServiceCollectionEnumerator(this);
		}
		#endregion

		/// <summary>
		/// Build the internal <see cref="System.Data.DataTable"/>
		/// </summary>
		/// <param name="table">Parsed ADO.Net 2.0 XML representation of the row</param>
		internal void BuildDataStore(DataTable table) {
			// State is set first. SyncRoot and the indexer call this method while State is
			// Unknown, and code reached from here locks SyncRoot.
			this.State = ObjectState.Unchanged;
			// Counts-only collections have no table to build.
			if ((CollectionOptions.RowCountsOnly & this.Criteria.CollectionOptions) == CollectionOptions.RowCountsOnly) {
				return;
			}
			DataTable = table;
			if (_dataTable.ExtendedProperties.Contains("IDataConverter") && _dataConverter == null) {
				_dataConverter = _dataTable.ExtendedProperties["IDataConverter"] as IDataConverter;
			}
			if ((CollectionOptions.NoDataCache & this.Criteria.CollectionOptions) == CollectionOptions.NoDataCache) {
				List<string> de = new List<string>();
				for (int i = 0;i < _dataTable.Columns.Count;i++) {
					if (_dataTable.Columns[i].ExtendedProperties.Contains("DelayEvaluate")) {
						de.Add(_dataTable.Columns[i].ColumnName);
					}
				}
				if (de.Count > 0) {
					_dataTable.ExtendedProperties["DelayEvaluate"] = de.ToArray();
				}
			}
            if (_dataTable.ExtendedProperties.ContainsKey("DelayEvaluate")) {
				for (int i = 0;i < this._dataTable.Rows.Count;i++) {
					PopulateDelayedEvalProp(_dataTable.Rows[i]);
				}
				// Accepting the computed values keeps them from leaving rows Modified.
				_dataTable.AcceptChanges();
			}
			// Paging starts only for a first request with more than one page. Page 1 is already in
			// the table, and pages 2 to TotalPages are fetched on a separate thread. The event
			// starts set, so paging begins unpaused.
			if (Criteria.PageNumber == 0 && this.TotalPages > 1) {
                _pagingComplete = false;
				_pageDataThread = new Thread(PageCollectionData);
				// Existing rows become Unchanged so the paging view, which hides Added rows, shows
				// them.
				_dataTable.AcceptChanges();
				this._controlPagingEvent = new ManualResetEvent(true);
                _pageDataThread.Start();
                if (!this.AsynchronousPaging) { 
                    // Without AsynchronousPaging, the caller waits here until all pages are
                    // loaded.
                    _pageDataThread.Join();
                }
            } else {
                _pagingComplete = true;
                // All rows are present, so both counters are equal, which LiveData needs before it
                // registers.
                _currentRowIndex = _dataTable.Rows.Count;
				_fullCollectionCount = _currentRowIndex;
                if (this.PagingComplete != null) {
                    this.PagingComplete(_fullCollectionCount, new EventArgs());
                }
            }
		}

		#region Serialization
		/// <summary>
		/// Data member serialization events have occured.
		/// </summary>
		/// <param name="c">Streaming context</param>
		[OnSerializing]
		private void SerializingData(StreamingContext c) {
			if ((CollectionOptions.RowCountsOnly & this.Criteria.CollectionOptions) == CollectionOptions.RowCountsOnly) {
				return;
			}
			// On the server, internal-only columns are removed from the table itself before it is
			// sent.
			if (ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.Server) {
				string[] possibleDataColumns = DataServiceObject.InternalOnlyProperties(_itemTypeName);
				if (possibleDataColumns != null) {
					foreach (string dc in possibleDataColumns) {
						if (_dataTable.Columns.Contains(dc)) {
							_dataTable.Columns.Remove(dc);
						}
					}
				}
			}
			// Keeps the visible sort and the converter in serialized fields.
			_sort = _dataTable.DefaultView.Sort;
			if (_dataTable.ExtendedProperties.Contains("IDataConverter")) {
				_dataConverter = _dataTable.ExtendedProperties["IDataConverter"] as IDataConverter;
			}
			_derivedTables = new Dictionary<Type, DataTable>();
			_cachedPropertiesToUpdate = new Dictionary<Type, SortedList>();
		}

		/// <summary>
		/// Data member serialization events have occured.
		/// </summary>
		/// <param name="c">Streaming context</param>
		[OnDeserialized]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void DeserializedData(StreamingContext c) {
			_loadContainerOnEnumeration = true;
			if (_syncRoot == null) {
				_syncRoot = new object();
			}
			if ((CollectionOptions.RowCountsOnly & this.Criteria.CollectionOptions) == CollectionOptions.RowCountsOnly) {
				return;
			}
			if (_dataTable.ExtendedProperties.Contains("IDataConverter")) {
				for (int i = 0;i < _dataTable.Columns.Count;i++) {
					// DbTypeConversion travels as a type name and is turned back into a Type here.
					if (_dataTable.Columns[i].ExtendedProperties.Contains("DbTypeConversion")) {
						string t = (string)_dataTable.Columns[i].ExtendedProperties["DbTypeConversion"];
						Type tt = Type.GetType(t);
						_dataTable.Columns[i].ExtendedProperties["DbTypeConversion"] = tt;
					}
				}
			}
			// Rebuilding may start the paging thread on the receiving side.
			BuildDataStore(_dataTable);
			_whereClause = null;
			// If the where clause does not parse, none is set, so live changes are then not
			// filtered by it here.
			try {
				if (!string.IsNullOrEmpty(this.WhereClause)) {
                    _whereClause = new WhereClauseEx(this.WhereClause, this.Arguments);
				}
			}
			catch (Exception e) {
				if (trace.TraceError) {
					Trace.WriteLine("DataServiceCollection: Parse where clause: " + e.Message);
				}
				_whereClause = null;
			}
		}
		#endregion

		/// <summary>
		/// Fills the DelayEvaluate columns by calling the method named in each column's
		/// CachedProperty. Enum results are translated only with IDsOnly, and UDF enum values stay
		/// raw.
		/// </summary>
		private void PopulateDelayedEvalProp(DataRow dr) {
            DataServiceObject dso = this.BuildDSO(dr);
			if (dso == null) { return; }
			List<string> delayColumns = new List<string>((string[])_dataTable.ExtendedProperties["DelayEvaluate"]);
			foreach (string dc in delayColumns) {
                MethodInfo method = dso.GetType().GetMethod((string)_dataTable.Columns[dc].ExtendedProperties["CachedProperty"]);
				object val = method.Invoke(dso, null);
				if (val == null) {
					dr[dc] = DBNull.Value;
				} else if (val.GetType().IsEnum && (CollectionOptions.IDsOnly & this.Criteria.CollectionOptions) == CollectionOptions.IDsOnly) {
					// Is there a UDF value?
					Type enumType = null;
					object result = null;
					if (_dataTable.Columns[dc].ExtendedProperties["EnumType"] is string) {
						enumType = Type.GetType(_dataTable.Columns[dc].ExtendedProperties["EnumType"] as string);
					}
					if (enumType == typeof(UDFType.UDFEnumMarker)) {
						result = val;
					} else { 
						string enumName = Enum.GetName(enumType, val);
						string resourceName = enumType.Name + "_" + enumName;
						result = CoreUtilities.GetTranslatedStringFromResourceId(enumType, resourceName, CultureInfo.CurrentCulture);
					}
					dr[dc] = result;
				} else {
					dr[dc] = val;
				}
			}
		}

        /// <summary>
        /// Reflect properties to cache
        /// </summary>
        private void getProps() {
            try {
                // Built once, keeping only PropertyInfo entries; AddProps adds them to each built
                // object. A failure leaves UdfProps unset, so it is retried on the next call.
                if (UdfProps == null && ItemType != null) {
                    lock (SyncRoot) {
                        UdfProps = ClientServerConnection.Instance.CreateCoreUDFObject(ItemType.FullName) as CoreDSO;
						var k = new List<string>();
						foreach (var kvp in UdfProps) {
							PropertyInfo info = kvp.Value as PropertyInfo;
							if (info == null) {
								k.Add(kvp.Key);
							}
						}
						UdfProps.RemoveKeys(k);
					}
                }
            }
            catch
            {
            }
        }

		/// <summary>
		/// Builds a new object from a row. The type comes from ClassType when present, else from
		/// ItemType. For partial tables the full object is fetched by key from the server instead.
		/// </summary>
		private DataServiceObject BuildDSO(DataRow row) {
			Type itemType = null;
			if (_dataTable.Columns.Contains("ClassType")) {
				itemType = TypeManager.Instance[row["ClassType"].ToString()];
			}
			if (itemType == null) {
				itemType = ItemType;
				if (itemType == null) {
					throw new DataServiceException("INVALID_CLASSTYPE_VALUE", row["ClassType"].ToString());
				}
			}
			object[] k = null;
			// ViewPrimaryKeys is used only when the table has no primary key. A value of "A,B"
			// gives the keys {row[A], row[B]}.
			if (_keyCount == 0 && _dataTable.ExtendedProperties.Contains("ViewPrimaryKeys")) {
				string s = (string)_dataTable.ExtendedProperties["ViewPrimaryKeys"];
				string[] sa = s.Split(new char[] { ',' });
				k = new object[sa.Length];
				for (int i = 0;i < k.Length;i++) {
					k[i] = row[sa[i]];
				}
			}
			else {
				k = new object[_keyCount];
				for (int i = 0;i < _keyCount;i++) {
					k[i] = row[_primaryKeyColumns[i]];
				}
			}
            ServerResult or;
			if (this.PartialTable) {
                if (!string.IsNullOrEmpty(this.SourceUriAsString) && !ClientServerConnection.CurrentServerUri.Equals(this.SourceUriAsString)) {
                    or = ClientServerConnection.ServiceRequest(new Uri(this.SourceUriAsString), "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindByPrimaryKey", new ObjectKey(itemType, k), _loadContainerOnEnumeration, RemoteProxyOption.Suppress);
                    return or.OperationResult as DataServiceObject;
                }
                return ClientServerConnection.FindObject(new ObjectKey(itemType, k), _loadContainerOnEnumeration, this.Criteria.RemoteProxyOption) as DataServiceObject;
			}
			List<string> cache = new List<string>();
			DataServiceObject dso = itemType.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, null, null, CultureInfo.InvariantCulture) as DataServiceObject;
			DataTable schema;
			if (DerivedSchema != null && DerivedSchema.ContainsKey(itemType.FullName)) {
				schema = DerivedSchema[itemType.FullName];
			} else {
				schema = _dataTable;
			}
			Dictionary<string, object> data = null;
			try {
				lock (SyncRoot) {
					data = new Dictionary<string, object>(schema.Columns.Count);
					for (int i = 0;i < schema.Columns.Count;i++) {
						// Columns of the type's schema that are missing from this row become null,
						// as do DBNull values.
						if (row.Table.Columns.Contains(schema.Columns[i].ColumnName)) {
							object d = row[schema.Columns[i].ColumnName];
							if (DBNull.Value.Equals(d)) { d = null; }
							data.Add(schema.Columns[i].ColumnName, d);
						} else {
							data.Add(schema.Columns[i].ColumnName, null);
						}
						if (schema.Columns[i].ExtendedProperties.Contains("CachedProperty")) {
							cache.Add(schema.Columns[i].ColumnName);
						}
					}
				}
			}
			catch (AbandonedMutexException) {
			}
			dso.ObjectData = data;
			dso.PrimaryKeyProperties = this.PrimaryKeyColumns;
			if (cache.Count > 0) {
				Type t = dso.GetType();
				foreach (var c in cache) {
					try {
						dso.Property[c] = t.InvokeMember(c, BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.Instance, null, dso, null);
					}
					catch (MissingMethodException e) {
						if (trace.TraceInfo) {
							Trace.WriteLine(string.Format("Object type {0} missing cached property get method {1}: {2}", t.Name, c, e.ToString()));
						}
					}
				}
				// The cached values set above are not kept as changes.
				dso.ChangedPropertyDictionary = null;
			}
			dso.State = ObjectState.Unchanged;
            dso.Initialize(_loadContainerOnEnumeration, this.Criteria.RemoteProxyOption);
            if (CachedPropertiesToUpdate != null && CachedPropertiesToUpdate.ContainsKey(itemType.FullName)) {
				dso.CachePropertyNamesToUpdate = CachedPropertiesToUpdate[itemType.FullName];
			}
			AddProps(dso);
			return dso;
		}

		#region Asynchronous loading routines

		/// <summary>
		/// Determines whether this thread needs to be paused.
		/// </summary>
		/// <returns>TRUE if the loop in the calling thread is to stop, otherwise FALSE</returns>
		private bool CheckPaused() {
			// Returns true when the caller should stop. While paging is paused it blocks, checking
			// for disposal every 30 seconds.
			if (_controlPaging == ControlPaging.Stop || _disposed) { return true; }
			bool restart = _controlPagingEvent.WaitOne(30000, false);
			if (!restart) {
				while (!_disposed && !restart) {
					restart = _controlPagingEvent.WaitOne(30000, false);
				}
			}
			if (_disposed || _controlPaging == ControlPaging.Stop) { return true; }
			return false;
		}

		private void loadRow(DataRow dr) {
			lock (SyncRoot) {
				if (TableLoadRow != null) {
					TableLoadRow(dr.ItemArray, new EventArgs());
				} else {
					_dataTable.LoadDataRow(dr.ItemArray, false);
				}
				_currentRowIndex = _dataTable.Rows.Count;
			}
		}

		/// <summary>
		/// Internal method run on asynchronous thread to handle paging
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void PageCollectionData() {
			// Fetches pages 2 to TotalPages; with TotalPages 4 it requests pages 2, 3 and 4. Rows
			// are loaded in Added state, and each page is accepted under SyncRoot before
			// PageProgress, so readers only ever see whole pages. CheckPaused between steps lets
			// pause and stop take effect within a row.
			_currentRowIndex = _dataTable.Rows.Count;
			_dataTable.BeginLoadData();
            Uri sourceUri = null;
            if (!string.IsNullOrEmpty(this.SourceUriAsString) && !ClientServerConnection.CurrentServerUri.Equals(this.SourceUriAsString)) {
                sourceUri = new Uri(this.SourceUriAsString);
            }
            for (int i = 2; i <= this.TotalPages; i++) {
				Criteria.PageNumber = i;
				DataServiceCollection dsc = null;
				if (this.ComplexCriteria != null) {
					var cc = this.ComplexCriteria;
					cc.CollectionCriteria.PageNumber = i;
					cc.CollectionCriteria.PageSize = this.Criteria.PageSize;
					ComplexDataServiceCollection residents = null;
                    var r = ClientServerConnection.ServiceRequest(sourceUri, "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindComplexCollection", cc, null, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone));
                    if (r != null) {
                        // A failed request ends paging, and PagingComplete then carries the server
                        // result instead of plain EventArgs.
                        if (r.Exception != null || r.Fault != null) {
                            CheckPaused();
                            lock (SyncRoot) { _dataTable.EndLoadData(); _pagingComplete = true; }
                            if (this.PagingComplete != null) {
                                this.PagingComplete(_fullCollectionCount, new DataServiceCollectionEventArgs(r));
                            }
                            return;
                        }
                        residents = r.OperationResult as ComplexDataServiceCollection;
					}
					if (residents == null || residents.Count <= 0) { break; }
					dsc = residents[0] as DataServiceCollection;
				} else {
                    var r = ClientServerConnection.ServiceRequest(sourceUri, "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindCollection", this.Criteria, null, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone));
                    if (r != null) {
                        if (r.Exception != null || r.Fault != null) {
                            CheckPaused();
                            lock (SyncRoot) { _dataTable.EndLoadData(); _pagingComplete = true; }
                            if (this.PagingComplete != null) {
                                this.PagingComplete(_fullCollectionCount, new DataServiceCollectionEventArgs(r));
                            }
                            return;
                        }
                        dsc = r.OperationResult as DataServiceCollection;
					}
				}
                if (CheckPaused()) { break; }
				try {
					DataTable ti = null;
					ti = dsc.DataTable;
					if (CheckPaused()) { break; }
					if (_dataTable != null && !_disposed) {
						for (int p = 0; p < ti.Rows.Count; p++) {
							DataRow r = ti.Rows[p];
							if (_dataTable.ExtendedProperties.ContainsKey("DelayEvaluate")) {
								PopulateDelayedEvalProp(r);
							}
							if (CheckPaused()) { break; }
							loadRow(r);
						}
					}
					if (CheckPaused()) { break; }

					lock (SyncRoot) {
						if (_dataTable != null && !_disposed) {
							try {
								_dataTable.AcceptChanges();
								if (PageProgress != null) {
									PageProgress(_dataTable.Rows.Count, new EventArgs());
								}
								dsc.Dispose();
							}
							catch (NullReferenceException) {
								// Collection has been disposed
								break;
							}
						}
					}
					if (dsc != null) { dsc.Dispose(); }
				}
				catch (AbandonedMutexException) {
				}
				catch (Exception) {
					break;
				}
				if (CheckPaused()) { break; }
			}
			if (_disposed) { return; }
			try {
				CheckPaused();
				lock (SyncRoot) {
					_dataTable.EndLoadData();
					if (_dataView != null) {
						_dataView.DataView.RowStateFilter = DataViewRowState.CurrentRows;
					}
					_fullCollectionCount = this.DataView.Count;
					// PageNumber 0 marks the criteria as a first request again.
					Criteria.PageNumber = 0;
					if (_liveData) { _liveData = false; this.LiveData = true; }
					_pagingComplete = true;
				}
				// This last request is sent only for a complex query that was stopped, with
				// Cleanup set to NoRecordSet.
				if (ComplexCriteria != null && _controlPaging == ControlPaging.Stop) {
					ComplexCriteria.Cleanup = ComplexCollectionCleanup.NoRecordSet;
                    var r = ClientServerConnection.ServiceRequest(sourceUri, "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "FindComplexCollection", ComplexCriteria);
				}
			}
			catch (AbandonedMutexException) {
			}
			// PagingComplete is not raised while paging is paused.
			CheckPaused();
			if (this.PagingComplete != null) {
				this.PagingComplete(_fullCollectionCount, new EventArgs());
			}
		}
		#endregion

		private string TranslateUdfEnum(string propertyName, string enumValue) {
			// _udfSupportedTypeID is -1 when not looked up, 0 when none was found and above 0 when
			// found. The cache is rebuilt on first use, and again for each new property while no
			// type has been found.
			if (_UdfEnumCache == null || (_udfSupportedTypeID == 0 && !_UdfEnumCache.ContainsKey(propertyName))) {
				_UdfEnumCache = new Dictionary<string, CoreUdfFieldDef>();
				_udfSupportedTypeID = 0;
				CoreUdfSupportedType supportedType = null;
				Type logicType = this.ItemType;
                string s = "RelatedObjectType = ?";
                Type oType = typeof(CoreUdfSupportedType);
                bool serverQuery = !string.IsNullOrEmpty(this.SourceUriAsString) && !ClientServerConnection.CurrentServerUri.Equals(this.SourceUriAsString);
                // Walks from ItemType up through the base types, stopping before
                // DataServiceObject, to the first type registered for UDFs.
                for (; supportedType == null && typeof(DataServiceObject).IsAssignableFrom(logicType) && typeof(DataServiceObject) != logicType; logicType = logicType.BaseType)
				{
                    object[] v = new object[] { logicType.FullName };
                    if (serverQuery) {
                        var r = ClientServerConnection.ServiceRequest(new Uri(this.SourceUriAsString), "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "Find", oType, s, v, RemoteProxyOption.Suppress);
						supportedType = r.OperationResult as CoreUdfSupportedType;
					} else {
                        supportedType = ClientServerConnection.FindObject(oType, s, v) as CoreUdfSupportedType;
					}
				}
				if (supportedType != null) {
					_udfSupportedTypeID = supportedType.ObjectID;
				} 
			}
			if (!_UdfEnumCache.ContainsKey(propertyName) && _udfSupportedTypeID > 0) {
				// UDF property names carry a UDF__ prefix, so UDF__Color looks up the field Color.
				string udfField = propertyName.Substring("UDF__".Length);
				CoreUdfFieldDef f = null;
				if (!string.IsNullOrEmpty(this.SourceUriAsString) && !ClientServerConnection.CurrentServerUri.Equals(this.SourceUriAsString)) {
                    var r = ClientServerConnection.ServiceRequest(new Uri(this.SourceUriAsString), "LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceEngine", "Find", typeof(CoreUdfFieldDef), "UdfSupportedTypeID = ? and DatabaseFieldName = ?", new object[] { _udfSupportedTypeID, udfField }, RemoteProxyOption.Suppress);
					f = r.OperationResult as CoreUdfFieldDef;
				} else {
                    f = ClientServerConnection.FindObject(typeof(CoreUdfFieldDef), "UdfSupportedTypeID = ? and DatabaseFieldName = ?", new object[] { _udfSupportedTypeID, udfField }) as CoreUdfFieldDef;
				}
				// A null definition is cached too, and the value is then returned untranslated.
				_UdfEnumCache.Add(propertyName, f);
			}
			CoreUdfFieldDef information = null;
			if (_UdfEnumCache.ContainsKey(propertyName)) { information = _UdfEnumCache[propertyName]; }
			if (information == null) { return enumValue; }
			return information.TranslateEnum(enumValue, CultureInfo.CurrentCulture);
		}
        #endregion
        #endregion

        /// <summary>
        /// Gets and sets the current collection criteria
        /// </summary>
        [DataMemberAttribute]
        public CollectionCriteria Criteria { get; set; }

		/// <summary>
		/// Gets and sets the complex collection criteria
		/// </summary>
		[DataMemberAttribute]
		public ComplexCollectionCriteria ComplexCriteria { get; set; }

		#region Private Classes & Structures
		private enum ControlPaging {
			Pause,
			Resume,
			Stop
		}

		private class DataServiceCollectionEnumerator: IEnumerator<DataServiceObject> {
			private DataServiceCollection _collection;
			private int _currPos;
			private int _objectCount;

			/// <summary>
			/// Count is taken once, so rows added later are not enumerated. Current builds a new
			/// object on every read.
			/// </summary>
			public DataServiceCollectionEnumerator(DataServiceCollection collection) {
				_collection = collection;
				_currPos = -1;
				_objectCount = collection.Count;
			}

			#region Implementation of IEnumerator
			/// <summary>
			/// Gets the current element in the collection.
			/// </summary>
			/// <value></value>
			public DataServiceObject Current {
				get {
					if (_currPos < 0 || _currPos >= _objectCount) {
						throw new InvalidOperationException(Properties.Resources.COLLECTION_POSITION);
					}
					return _collection[_currPos];
				}
			}

			/// <summary>
			/// Advances the enumerator to the next element of the collection.
			/// </summary>
			/// <returns>
			/// True if the enumerator was successfully advanced to the next element; false if the enumerator has passed the end of the collection.
			/// </returns>
			public bool MoveNext() {
				return ++_currPos < _objectCount;
			}

			/// <summary>
			/// Gets the current element in the collection.
			/// </summary>
			/// <value></value>
			object IEnumerator.Current {
				get { return Current; }
			}

			/// <summary>
			/// Sets the enumerator to its initial position, which is before the first element in the collection.
			/// </summary>
			/// <overloads>
			/// The Collection only supports one-way, forward enumeration only, so this will always set the enumerator to the position prior to the first row of the collection.
			/// </overloads>
			public void Reset() {
				_currPos = -1;
			}
			#endregion

			#region IDisposable Members

			/// <summary>
			/// Releases all resources used by <see cref="DataServiceCollection.DataServiceCollectionEnumerator"/>
			/// </summary>
			public void Dispose() {
                GC.SuppressFinalize(this);
			}
			#endregion
		}

        /// <summary>
		/// Object data view
		/// </summary>
		private class EDataView: IDisposable {
			private string[] _Keys;
			private DataView _dv;
			private string _sort = "";

			internal EDataView(DataView dv) {
				_dv = dv;
			}

			internal DataView DataView {
				get { return _dv; }
			}

			internal string[] Keys {
				get {
					// Re-split whenever the sort changes: "ObjectID, ClassType" gives {ObjectID,
					// ClassType}.
					if (_Keys == null || _sort != _dv.Sort) {
						_sort = _dv.Sort;
						_Keys = _sort.Split(',');
						for (int i = 0;i < _Keys.Length;i++) {
							_Keys[i] = _Keys[i].Trim();
						}
					}
					return _Keys;
				}
			}

			#region IDisposable Members

			public void Dispose() {
				if (_dv != null) { _dv.Dispose(); }
			}

			#endregion
		}

		/// <summary>
		/// Add set to true loads rows that have no match. Otherwise unmatched rows are ignored.
		/// </summary>
		internal class QueuedUpdateEventArgs : EventArgs {
			internal DataServiceCollection dsc;
			internal bool Add;
			
			internal QueuedUpdateEventArgs(DataServiceCollection c) {
				dsc = c;
			}
		}

		/// <summary>
		/// Event arguments sent to the handler of <see cref="DataServiceCollection.RowUpdate"/> and have changes applied
		/// </summary>
		/// <remarks>
		/// This class provides the necessary context as to what is being change when the row is updated.  The changed is not actually applied, however, until the handler has finished.
		/// </remarks>
		public class RowUpdateEventArgs : EventArgs {
			private Dictionary<string, object> _changes;
			private DataRow _row;

			/// <summary>
			/// Get an unlocked representation of the changes to be applied to this row
			/// </summary>
			public Dictionary<string, object> Changes { get { return _changes; } }
			/// <summary>
			/// Gets the row being updated
			/// </summary>
			public DataRow Row { get { return _row; } }

			/// <summary>
			/// The changes dictionary is reused and cleared after the handler returns, so a handler
			/// that needs it later must copy it.
			/// </summary>
			internal RowUpdateEventArgs(DataRow row, Dictionary<string, object> changes) {
				_row = row;
				_changes = changes;
			}
		}

		/// <summary>
		/// Queue object of LIVE UPDATE
		/// </summary>
		private struct QueueObject {
			public EventArgs e;
			public CoreDSO sender;
			/// <summary>
			/// A sender that is not a CoreDSO is stored as null, and ObjectChanged then uses only
			/// the event arguments.
			/// </summary>
			internal QueueObject(object _sender, EventArgs _e) {
				sender = _sender as CoreDSO;
				e = _e;
			}
		}

		internal class QueuedArg {
			internal object id;
			internal string appServer;
			internal QueuedArg(string appS, object ID) {
				id = ID;
				appServer = appS;
			}
		}

		/// <summary>
		/// Event arguments sent when a client connection alert has been received.
		/// </summary>
		public class AlertsCallbackEventArgs : EventArgs {

			/// <summary>
			/// Gets or sets alert guids.
			/// </summary>
			public List<Guid> AlertGuids { get; set; }
		}
		#endregion
    }
}
