using System;
using System.Linq;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Transactions;
using System.Security.Principal;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.PerformanceCounterHelper.Factory;
using System.ServiceModel;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using TORLEVO.Enterprise.Common.Audit;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;
using System.Threading;
using System.Globalization;
#if !SMARTCLIENT
#endif

namespace LanneDex.CrossFire.Server.DataServiceLayer {
	public sealed class PersistenceServiceObject : IDisposable {
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public void Dispose(bool disposing) {
			if(!_disposed) {
				if(disposing) {
					if(_adapter != null) { _adapter.Dispose(); }
					if(_dataTable != null) { _dataTable.Dispose(); }
				}

				if(_dataObject != null) {
					if(_dataObject.IsTopLevel && _transactionManager != null) {
						_transactionManager.Dispose(null);
					}
				}

				_adapter = null;
				_dataTable = null;
			}
			_disposed = true;
		}
		
		private bool? _shouldSync = null;
		
		// Variables
		private ProviderGrammar		_providerGrammar;
		private DbProviderFactory	_dataFactory;
		private	DbDataAdapter		_adapter;
		private string				_connString;
		private string				_providerName;
		private DataTable			_dataTable;
		private DataRow				_dataRow;
		private ObjectKey			_objectKey;
		private MethodInfo[]		_getMethods;
		private bool				_disposed = false;
		private IDataServiceObject	_operator;
		private ClassInfoHolder		_classInfo;
		private DataServiceObject	_dataObject;
		private bool				_readOnlyPersistence = false;
		private List<KeyValuePair<object, EventArgs>> _aggregateAsynchronousNotifications;
		private TransactionManager _transactionManager;
		private DataServiceEngine.SingleRecordCriteria _singleRecordCriteria = null;

        internal PersistenceServiceObject(CoreDSO coreDSO, TransactionManager transactionManager) :
            this(coreDSO.ToDataServiceObject(), transactionManager) {
        }
		
		// Constructors
        internal PersistenceServiceObject(IDataServiceObject dataServiceObject, TransactionManager transactionManager = null) {
			if(dataServiceObject == null) {
				throw new DataServiceException("DATA_SERVICE_EXCEPTION", 
                    new ArgumentException("DataServiceObject is null.", "dataServiceObject"));
			}

			if(PersistenceTraceSwitch.TraceVerbose) {
				Trace.WriteLine(
					"PersistenceServiceObject (" + dataServiceObject.GetType().Name + ")",
					"Constructor"
				);
			}

            ClassInfoHolder ci = DataServiceEngine.Instance.GetClassInfo(dataServiceObject.GetType());
            if (ci != null && ci.ForceUpcastToDerivedType != null) {
                _dataObject = ForceChangeType(dataServiceObject as DataServiceObject, ci.ForceUpcastToDerivedType);
            }
            else {
                _dataObject = dataServiceObject as DataServiceObject;
                _classInfo = ci;
            }
			
			_aggregateAsynchronousNotifications = new List<KeyValuePair<object,EventArgs>>(_dataObject.Container.Count + 1);
			
			if(transactionManager != null) {
				_transactionManager = transactionManager;				
			}
			else {
				if(Transaction.Current != null) {
					_transactionManager = GetTransactionManager(
						Transaction.Current.TransactionInformation.LocalIdentifier
					);
				}
				
				if(_transactionManager == null) {
					_transactionManager = new TransactionManager();
				}
			}			
		}

		private PersistenceServiceObject(Type classType, PersistenceServiceObject existingPSO) {
			_classInfo = DataServiceEngine.Instance.GetClassInfo(classType);

			_providerGrammar 	= _classInfo.ProviderGrammar;
			_dataFactory 		= DbProviderFactories.GetFactory(_classInfo.ProviderName);
			ConnectionString	= _classInfo.ConnectionString;
			ProviderName		= _classInfo.ProviderName;
			DataTable 			= _classInfo.DataTable;
			GetMethods			= _classInfo.GetMethods;
			ReadOnlyPersistence = _classInfo.ReadOnlyPersistence;
			_adapter 			= _dataFactory.CreateDataAdapter();
			
			_adapter.TableMappings.Add(_classInfo.DataTableMapping);
			
			_dataObject = existingPSO.DataObject;
		}
		
        internal static TransactionManager GetTransactionManager(string transactionId) {
			return TransactionManagerHash[transactionId] as TransactionManager;
		}

		static Hashtable TransactionManagerHash = new Hashtable();

		private static TraceSwitch PersistenceTraceSwitch = new TraceSwitch(
			"PersistenceServiceObject",
			"Server class for handling all persistence operations interacting with the database."
		);
		
		//easily turn on/off query tracing
		public static TraceSwitch PersistOperationTraceSwtich = new TraceSwitch(
			"PersistentOperation",
			"Switch for detailing persistent operations to the database.\n\nVerbose is the only valid setting for this switch."
		);

        // external properties
		internal ObjectKey ObjectKey {
			get { return _dataObject.ObjectKey; }
			set { _objectKey = value; }
		}

		internal DataServiceObject DataObject {
			get { return _dataObject; }
		}

        //$FIX (CSBI-1502)
        internal DbDataAdapter DbDataAdapter {
            get { return _adapter; }
            set { _adapter = value; }
        }
        //$End FIX (CSBI-1502)

        internal bool ReadOnlyPersistence {
            get { return _readOnlyPersistence; }
            set { _readOnlyPersistence = value; }
        }

        internal string ConnectionString {
            get { return _connString; }
            set { _connString = value; }
        }

        internal string ProviderName {
            get { return _providerName; }
            set { _providerName = value; }
        }

        internal DataTable DataTable {
            get { return _dataTable; }
            set { _dataTable = value; }
        }

        internal DataRow DataRow {
            get {
                bool hasTypeConversion = _dataTable.ExtendedProperties.ContainsKey("RequiresTypeConversions");
                if (_dataRow == null) {
                    _dataRow = _dataTable.NewRow();

                    Dictionary<string, object> dataBacking = _dataObject.ObjectData.ToDictionary(c => c.Key, c => c.Value, StringComparer.OrdinalIgnoreCase);

                    if (_dataTable.Columns.Contains("ClassType") && !dataBacking.ContainsKey("ClassType")) {
                        dataBacking["ClassType"] = _classInfo.ObjectType;
                    }

                    foreach (PersistentPropertyAttribute p in _classInfo.ProperyMap.Values.Where(c => c.PrimaryKey && !dataBacking.ContainsKey(c.PropertyName))) {
                        dataBacking[p.PropertyName] = null;
                    }

                    foreach (string propertyName in dataBacking.Keys) {
                        if (_dataTable.Columns.Contains(propertyName)) {
                            if (_dataObject.State == ObjectState.New && _classInfo.ProperyMap.ContainsKey(propertyName) && _classInfo.ProperyMap[propertyName].isSDKManagedIdentity) {
                                if (dataBacking[propertyName] != null && (int)dataBacking[propertyName] != int.MinValue) {
                                    if (_dataObject.PersistAttempts == 0 && !IdentityAuthority.ValidProposedIdentity(dataBacking[propertyName], _dataObject))
                                        throw new DataServiceException("VALIDATE_PROPERTY_FAILED_INVALID", propertyName, dataBacking[propertyName]);
                                    _dataRow[_dataTable.Columns[propertyName].ColumnName] = dataBacking[_dataTable.Columns[propertyName].ColumnName];
                                }
                                else {
                                    _dataRow[_dataTable.Columns[propertyName].ColumnName] = IdentityAuthority.NextIdentity(_dataObject.GetType());
                                }
                            }
                            else if (_dataObject.State == ObjectState.NewLink && (!_classInfo.ProperyMap.ContainsKey(propertyName) || dataBacking[propertyName] == null)) {
                                continue;
                            }
                            else {
                                if (dataBacking[propertyName] == null) {
                                    _dataRow[propertyName] = DBNull.Value;
                                }
                                else {
                                    if (!_dataTable.Columns.Contains(propertyName)) {
                                        throw new DataServiceException("INVALID_PROPERTY_IN_SAVED_OBJECT", propertyName);
                                    }

                                    if (hasTypeConversion && _dataTable.Columns[propertyName].ExtendedProperties.Contains("DbTypeConversion")) {
                                        IDataConverter iDataConverter = _providerGrammar.DataConverter;

                                        if (iDataConverter != null) {
                                            _dataRow[_dataTable.Columns[propertyName].ColumnName] = iDataConverter.ConvertToSupportedType(dataBacking[_dataTable.Columns[propertyName].ColumnName]);
                                        }
                                        else {
                                            throw new DataServiceException("ProviderGrammar does not provide an IDataConverter class");
                                        }
                                    }
                                    else {
                                        _dataRow[_dataTable.Columns[propertyName].ColumnName] = dataBacking[_dataTable.Columns[propertyName].ColumnName];
                                    }
                                }
                            }
                        }
                    }
                }

                if (_dataTable.Columns.Contains("GUID")) {
                    object guidVal = _dataRow["GUID"];
                    if (guidVal == null || guidVal.GetType() == typeof(DBNull) || (_dataObject.State == ObjectState.New && (Guid)guidVal == Guid.Empty)) {
                        if (hasTypeConversion  && _dataTable.Columns["GUID"].ExtendedProperties.Contains("DbTypeConversion")) {
                            IDataConverter iDataConverter = _providerGrammar.DataConverter;

                            if (iDataConverter != null) {
                                _dataRow["GUID"] = iDataConverter.ConvertToSupportedType(Guid.NewGuid());
                            }
                            else {
                                throw new DataServiceException("ProviderGrammar does not provide an IDataConverter class");
                            }
                        }
                        else {
                            if (!_classInfo.ProperyMap["GUID"].SequentialID)
                                _dataRow["GUID"] = Guid.NewGuid();
                        }
                    }
                }
                return _dataRow;
            }
            set {
                _dataRow = value;

                bool hasTypeConversion = _dataTable.ExtendedProperties.ContainsKey("RequiresTypeConversions");
                
                if(_dataObject != null) {
                    List<string> restrictedPropertyNames = null;
                    if(DataServiceEngine.ServiceOperatorLoaded) {
                        restrictedPropertyNames = DataServiceEngine.PropertiesWithVerb(_dataObject.GetType(), typeof(DenyRead).FullName).ToList();
                    }
                    Dictionary<string, object> objectData = new Dictionary<string, object>(_dataTable.Columns.Count, StringComparer.OrdinalIgnoreCase);

                    // Loop through the table data and set the object data
                    for (int i = 0; i < _dataTable.Columns.Count; i++) {
                        if (restrictedPropertyNames == null || !restrictedPropertyNames.Contains(_dataTable.Columns[i].ColumnName)) {
                            object columnValue;
                            if (_dataObject.State == ObjectState.New && _classInfo.ProperyMap.ContainsKey(_dataTable.Columns[i].ColumnName) && _classInfo.ProperyMap[_dataTable.Columns[i].ColumnName].isSDKManagedIdentity) {
                                columnValue = null;
                            }
                            else {
                                if (_classInfo.CachedPropertyNames.ContainsKey(_dataTable.Columns[i].ColumnName) && _dataObject != null && _dataObject.ObjectData.ContainsKey(_dataTable.Columns[i].ColumnName)) {
                                    columnValue = _dataObject.ObjectData[_dataTable.Columns[i].ColumnName];
                                }
                                else {
                                    columnValue = _dataRow[_dataTable.Columns[i].ColumnName];
                                }
                                if (DBNull.Value.Equals(columnValue)) {
                                    columnValue = null;
                                }
                                else if (hasTypeConversion && _dataTable.Columns[i].ExtendedProperties.Contains("DbTypeConversion")) {
                                    IDataConverter iDataConverter = _providerGrammar.DataConverter;

                                    if (iDataConverter != null) {
                                        columnValue = iDataConverter.ConvertFromUnsupportedType(columnValue, (Type)_dataTable.Columns[i].ExtendedProperties["DbTypeConversion"]);
                                    }
                                    else {
                                        throw new DataServiceException("ProviderGrammar does not provide an IDataConverter class");
                                    }
                                }
                            }
                            objectData.Add(_dataTable.Columns[i].ColumnName, columnValue);
                        }
                    }

                    _dataObject.ObjectData = objectData;
                }
            }
        }

        internal MethodInfo[] GetMethods {
            get { return _getMethods; }
            set { _getMethods = value; }
        }

        internal ClassInfoHolder ClassInfo {
            get { return _classInfo; }
            set { _classInfo = value; }
        }


        internal IDataServiceObject Operator {
            get { return _operator; }
            set { _operator = value; }
        }

        internal RemoteProxyOption ProxyOption { get; set; }

		private void InitializeDataSourceMembers() {
			if(_classInfo == null) {
				_classInfo = DataServiceEngine.Instance.GetClassInfo(DataObject.GetType());
			}
			
			_providerGrammar	= _classInfo.ProviderGrammar;
			_dataFactory		= DbProviderFactories.GetFactory(_classInfo.ProviderName);
			ConnectionString	= _classInfo.ConnectionString;
			ProviderName		= _classInfo.ProviderName;
			DataTable 			= _classInfo.DataTable;
			GetMethods			= _classInfo.GetMethods;
			ReadOnlyPersistence = _classInfo.ReadOnlyPersistence;
			_adapter 			= _dataFactory.CreateDataAdapter();
			_adapter.TableMappings.Add(_classInfo.DataTableMapping);
            
			DataObject.CachePropertyNamesToUpdate   = _classInfo.CachedPropertyNamesToUpdate;
			DataObject.PrimaryKeyProperties         = _classInfo.PrimaryKeys;
		}		

		internal static void InitializeDSO(DataServiceObject dso, bool loadContainerOnInitialize, RemoteProxyOption proxyOption) {
			ThreadData.SetValue("BypassSASProxy", true, true);
			try {
				dso.Initialize(loadContainerOnInitialize, proxyOption);
			}
			finally {
				ThreadData.Pop("BypassSASProxy");
			}
		}

		// Internal Methods
		internal void Initialize(ObjectKey objectKey) {
			InitializeDataSourceMembers();

			if(objectKey == null) {
				_dataObject.State = ObjectState.New;
				return;
			}

			_objectKey = objectKey;
		}

		internal void Reset() {
			_dataRow = null;
			_dataTable.Clear();
			_dataTable.AcceptChanges();
		}

		internal void Initialize(ObjectKey objectKey, DataServiceEngine.SingleRecordCriteria recordCriteria) {
			InitializeDataSourceMembers();

            _objectKey = objectKey;

			ProviderGrammar grammar = _classInfo.ProviderGrammar;
			DbCommand selectCommand = grammar.DbProviderFactory.CreateCommand();
			List<String> selectParams = new List<String>();

			grammar.ParseOPathSql(recordCriteria, selectCommand, ref selectParams, null);
            _adapter.SelectCommand = selectCommand;
            _singleRecordCriteria = recordCriteria;
		}

        //$FIX (CSBI-1502) - Added allowSuppressedUpcast
        internal void Resync(bool loadContainerOnInitialize, bool allowSuppressedUpcast = false) {
			_dataTable.Clear();

			if(_dataObject.State == ObjectState.New) {
				DataRow = _dataTable.NewRow();				
				InitializeDSO(DataObject, loadContainerOnInitialize, ProxyOption);
				return;
			}

			BuildSelectCommand();

			DbConnection connection = null;
			if(Transaction.Current != null) {
				TransactionManager tm = GetTransactionManager(
					Transaction.Current.TransactionInformation.LocalIdentifier
				);
				
				if(tm != null) {
					connection = tm.Connection;
				}
			}
			
			bool hasConnection = (connection != null);
			
			Stopwatch resyncWatch = new Stopwatch();
			
			for(int index = 1; index <= 15; index++) {
				try {
					DatabaseAccessPerformanceCounters.DataAccessCounters.DefaultInstance.Increment(
						DataServiceCounters.totalDatabaseReads
					);
					DatabaseAccessPerformanceCounters.DataAccessCounters[_dataObject.GetType().Name].Increment(
						DataServiceCounters.totalDatabaseReads
					);
					
					if(!hasConnection) {
						using(connection = DbProviderFactories.GetFactory(ProviderName).CreateConnection()) {
							connection.ConnectionString = ConnectionString;
							connection.Open();
							
							// Associate the DbDataAdapter SQL Command with the connection
							_adapter.SelectCommand.Connection = connection;
							_adapter.SelectCommand.CommandTimeout = DataServiceEngine.Instance.TransactionTimeoutInSeconds;
							
							try {
								resyncWatch.Restart();
								
								_adapter.Fill(_dataTable);
								
								resyncWatch.Stop();
							}
							finally {
								DataServiceEngine.SqlReadsProfileTrace(
									resyncWatch.ElapsedMilliseconds, false, _dataTable.Rows.Count, _adapter.SelectCommand, null
								);
							}
							
							connection.Close();
						}
					}
					else {						
						_adapter.SelectCommand.Connection = connection;
						_adapter.SelectCommand.CommandTimeout = DataServiceEngine.Instance.TransactionTimeoutInSeconds;
						
						try {
							resyncWatch.Restart();
							
							_adapter.Fill(_dataTable);
							
							resyncWatch.Stop();
						}
						finally {
							DataServiceEngine.SqlReadsProfileTrace(
								resyncWatch.ElapsedMilliseconds, false, _dataTable.Rows.Count, _adapter.SelectCommand, null
							);
						}
					}
					
					DataServiceEngine.Instance.DatabaseSuccess();
				}
				catch(DbException e) {
					DataServiceException dbException = DataServiceEngine.DatabaseExceptionOccured(_dataObject.ClassType, e, null);
					if(_classInfo.ProviderGrammar.ShouldRetryOnException(dbException)) {
						if(DataServiceEngine.DataServiceEngineTrace.TraceWarning) {
							Trace.WriteLine(
								string.Format(
									CultureInfo.CurrentCulture,
									"Attempting retry #{0} on Resync for deadlocked type: {1}",
									index, _dataObject.ClassType
								),
								"Method"
							);
						}

						Thread.Sleep(new Random().Next(500, 1000) /*milliseconds*/);
						continue;
					}
					else {
						if(!DataServiceEngine.SQLReadsProfilerTrace.TraceVerbose)
						{
							DataServiceEngine.SqlReadsProfileTrace(
								resyncWatch.ElapsedMilliseconds, true, 0, _adapter.SelectCommand, null
							);
						}
						
						throw;
					}
				}
				
				break;
			}
			
			if(_dataTable.Rows.Count > 1) {
				if(!DataServiceEngine.SQLReadsProfilerTrace.TraceVerbose)
				{
					DataServiceEngine.SqlReadsProfileTrace(
						resyncWatch.ElapsedMilliseconds, true, _dataTable.Rows.Count, _adapter.SelectCommand, null
					);
				}
				
				throw new DataServiceException("FIND_RETURNED_MULTIPLE");
			}

			if(_dataTable.Rows.Count == 0) {
				if(PersistenceTraceSwitch.TraceVerbose) {
					Trace.WriteLine(
						String.Format(
							CultureInfo.CurrentCulture,
							"PersistenceServiceObject.Resync() {0} - 0 rows returned.",
							_dataObject.GetType().FullName
						)
					);
				}
				_dataObject = null;
				return;
			}
			else {
			    if (CounterHelperFactory.UsePerformanceCounters)
			    {
			        PerformanceCounters.ObjectsFoundInDataBase.Increment();
			    }
			}

			_providerGrammar.FormatDataTable(ref _dataTable);
			
			if(_dataTable.Columns.Contains("ClassType")) {
				try {
					string actualType = (string)_dataTable.Rows[0]["ClassType"];
					if(string.Compare(actualType, _dataObject.ClassType.FullName, StringComparison.OrdinalIgnoreCase) != 0) {
						ClassInfoHolder baseCIH = DataServiceEngine.Instance.GetClassInfo(_dataObject.ClassType);
                        if ((baseCIH == null) | allowSuppressedUpcast || !baseCIH.SuppressUpcastOnFind)
                        {
                        Type actualTypeType = TypeManager.Instance[actualType];

                        if (actualTypeType != null) {
                            _dataObject = actualTypeType.InvokeMember(null,
                                                                      BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, null, null, null, System.Globalization.CultureInfo.InvariantCulture) as DataServiceObject;
                            _classInfo = null;

							if(_objectKey != null) {
								Initialize(
                                    new ObjectKey(actualTypeType, _objectKey.Values)
								);
							}
							else {
								_singleRecordCriteria.TypeFullName = actualType;
								Initialize(null, _singleRecordCriteria);
							}
							
							Resync(loadContainerOnInitialize);
							return;
						}
					}
                    }
				}
				catch(NullReferenceException) {}
			}
            DataRow = _dataTable.Rows[0];

			if(_dataTable.ExtendedProperties.Contains("ViewPrimaryKeys")) {
				string[] viewPKProperties = 
					((string)_dataTable.ExtendedProperties["ViewPrimaryKeys"]).Split(',');

				_dataObject.PrimaryKeyProperties = viewPKProperties;
			}

			_dataObject.State = ObjectState.Unchanged;

			InitializeDSO(DataObject, loadContainerOnInitialize, ProxyOption);

			if(_classInfo.CachedPropertyNames.Keys.Count > 0) {
				foreach(string propertyName in 
                    _classInfo.CachedPropertyNames.Keys)
                {
                    if (_classInfo.AuditProperties.ContainsKey(propertyName))
                    {
                        // Get PropertyInfo
                        PropertyInfo pi = DataObject.GetType().GetProperty(propertyName);

                        // Get Cache Attribute
                        object[] attribs = pi.GetCustomAttributes(
                            typeof(PropertyCacheEnabledAttribute), false
                        );
                        
                        PropertyCacheEnabledAttribute cacheAttribute = null;
                        
                        if(attribs.Length > 0) {
                            cacheAttribute = attribs[0] as PropertyCacheEnabledAttribute;

                            if(pi.CanWrite && !cacheAttribute.DelayEvaluate) {
                                DataObject.Property[propertyName] = DataObject.GetType().InvokeMember(
                                    propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, DataObject, null
                                );
                            }
                        }
                    }
				}
				_dataObject.CachePropertyNamesToUpdate = _classInfo.CachedPropertyNamesToUpdate;
				_dataObject.ChangedPropertyDictionary = null;
			}

			if(PersistenceTraceSwitch.TraceVerbose) {
				Trace.WriteLine(
					String.Format(
						CultureInfo.CurrentCulture,
						"PersistenceServiceObject.Resync() on {0}",
						ObjectKey != null ? ObjectKey.ToString() : DataObject.GetType().FullName
					)
				);
			}
		}

        //$FIX (CSBI-827) 
        internal ServerResult Save(IDataServiceObject currentOperator, bool isMoveToGlobal = false) {

			if(PersistenceTraceSwitch.TraceVerbose) {
				Trace.WriteLine(
					"PersistenceServiceObject.Save() on " + (ObjectKey != null ? ObjectKey.ToString() : DataObject.GetType().FullName)
				);
			}

            _operator = currentOperator;

			// On save, check for out of date information that may be being updated
            DataServiceObject previousDataObject = null;
            if (_dataObject.State == ObjectState.Modified && _classInfo.PersistentClassAttribute.CheckLastModifyOnSave && _dataObject.Property.Contains("LastModifiedTime")) {
                previousDataObject = DataServiceEngine.Instance.FindByPrimaryKey(_dataObject.ObjectKey, false, RemoteProxyOption.DoNotProxy);
                if (previousDataObject != null && previousDataObject.Property.Contains("LastModifiedTime")) {
                    object value = previousDataObject.Property["LastModifiedTime"];
                    if (value != null) {
                        DateTime lastModifyTime = (DateTime)value;
                        value = _dataObject.Property["LastModifiedTime"];
                        if (value != null) {
                            DateTime changeModifyTime = (DateTime)value;
                            TimeSpan span = new TimeSpan(0, 0, 0, 0, 10);
                            if (lastModifyTime > changeModifyTime) {
                                if ((lastModifyTime - changeModifyTime).Duration() > span) {
                                    DataServiceException modifiedException = new DataServiceException("OBJECT_MODIFIED_SINCE_LOAD");
                                    modifiedException.WriteExceptionToEventLog = false;
                                    throw modifiedException;
                                }
                            }
                        }
                    }
                }
            }

            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && !DataServiceEngine.ThreadByPassRulesForSepSAS && _dataObject.State == ObjectState.Modified && _dataObject.Property.Contains("PartitionID")) {
                if (previousDataObject == null) {
                    previousDataObject = DataServiceEngine.Instance.FindByPrimaryKey(_dataObject.ObjectKey, false, RemoteProxyOption.DoNotProxy);
                }
                if (previousDataObject != null && previousDataObject.Property.Contains("PartitionID")) {
                    object value = previousDataObject.Property["PartitionID"];
                    if (value != null && value is int) {
                        int lastPartition = (int)value;
                        bool noPartitionResponsibility = !ApplicationServerClient.Instance.ApplicationServer.HasPartitionResponsibility(previousDataObject.ObjectKey);
                        if (noPartitionResponsibility && ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer) {
                            value = _dataObject["PartitionID"];
                            if (value != null && value is int) {
                                int changePartition = (int)value;
                                noPartitionResponsibility = !ApplicationServerClient.Instance.ApplicationServer.HasPartitionResponsibility(changePartition);
                            }
                        }
                        if (noPartitionResponsibility && (SqlSynchronizationServices.TypeSupportsReverseSync(ClassInfo.ObjectType))) {
                            noPartitionResponsibility = false;
                        }
                        if (noPartitionResponsibility && !NonAuditedModificationAndContainers(_dataObject, _transactionManager)) {
                            DataServiceEngine.ObjectCache[previousDataObject.ObjectKey] = null;
                            DataServiceException modifiedException = new DataServiceException("OBJECT_MODIFIED_SINCE_LOAD");
                            modifiedException.WriteExceptionToEventLog = false;
                            throw modifiedException;
                        }
                    }
                }
            }
			
			// Validate ObjectData
			if(!DataServiceEngine.ThreadByPassRulesForSepSAS)
			{
				if(_dataObject.PersistAttempts == 0)
				{
					if(_dataObject.State == ObjectState.New ||
						_dataObject.State == ObjectState.Modified ||
						_dataObject.State == ObjectState.Unchanged || 
						_dataObject.State == ObjectState.NewLink)
					{
						_dataObject.Validate(currentOperator);
                        if (_dataObject.Property.Contains("PartitionID"))
                        {
                            if (_dataObject.Property["PartitionID"] == null || (int)_dataObject.Property["PartitionID"] == int.MinValue)
                            {
                                _dataObject.Property["PartitionID"] = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                            }
                        }
						DataServiceEngine.ValidateUDFValues(currentOperator, _dataObject);
						UpdateLastModifiedInformation();
					}
				}
			}

			_dataObject.PersistAttempts += 1;

			// Detect change of partition, verify authorization
            if (_dataObject.State == ObjectState.Modified && _dataObject.ChangedPropertyDictionary.ContainsKey("PartitionID")) {
                int lastPartition = (int)_dataObject.Property["PartitionID"];

                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized) {
                    CoreApplicationServer lastAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(lastPartition);
                    int changePartition = (int)_dataObject.ChangedPropertyDictionary["PartitionID"].OldValue;
                    CoreApplicationServer changeAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(changePartition);
                    isMoveToGlobal = CoreAppServerPartitions.GlobalPartitions.Contains(lastPartition) && !CoreAppServerPartitions.GlobalPartitions.Contains(changePartition);

                    bool isMoveFromGlobal = !CoreAppServerPartitions.GlobalPartitions.Contains(lastPartition) && CoreAppServerPartitions.GlobalPartitions.Contains(changePartition);

                    if (isMoveFromGlobal && !DataServiceEngine.ThreadByPassRulesForSepSAS) {
                        DataServiceException globalException = new DataServiceException("CHANGEPARTITION_GLOBAL_TO_LOCAL_BLOCKED");
                        globalException.WriteExceptionToEventLog = false;
                        throw globalException;
                    }
                    else {
                        if (!isMoveToGlobal || !ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer) {
                            if (!changeAppServer.Equals(lastAppServer) && !DataServiceEngine.ThreadByPassRulesForSepSAS) {
                                DataServiceException acrossException = new DataServiceException("CHANGE_PARTITION_ACROSSAPPSERVER_BLOCKED", changeAppServer.Name, lastAppServer.Name);
                                acrossException.WriteExceptionToEventLog = false;
                                throw acrossException;
                            }
                        }
                    }
                }

                bool shouldCheck = false;
                shouldCheck = DataServiceEngine.ServiceOperatorLoaded && EnterpriseAuthorizationService.CurrentProvider.HasVerbForType(DataServiceEngine.CurrentPrincipal, typeof(DenyCreate).FullName, _dataObject.ClassType.FullName, lastPartition);

                if (shouldCheck) {
                    DataServiceException changeException = new DataServiceException("CHANGE_PARTITION_FAILED");
                    changeException.WriteExceptionToEventLog = false;
                    throw changeException;
                }
            }

			_dataObject.ApplicationServer = CoreEnvironment.MachineName;

            if (!_dataObject.IsPartitioned() && _dataObject.Aggregate != null && (_dataObject.Aggregate as DataServiceObject).IsPartitioned()) {
                _dataObject.RoutingInfo = new RoutingInfo((_dataObject.Aggregate as DataServiceObject).ExtractPartitionId());
            }

			if(_dataObject.State == ObjectState.Modified || _dataObject.State == ObjectState.Unchanged) {
				if(!_dataObject.ChangedPropertyDictionary.ContainsKey("*container")) {
					if(_dataObject.Container.Any(c => c.State == ObjectState.New || c.State == ObjectState.MarkedForDeletion)) {
						_dataObject.ChangedPropertyDictionary.Add("*container",
							new PropertyChangedEventArgs("*container", null, null)
						);
					}
				}
			}

			if(!_readOnlyPersistence) {
				//$FIX (BI:1144)
				var currentPrincipal = DataServiceEngine.CurrentPrincipal;
				//$End FIX (BI:1144)
				switch(_dataObject.State) {
					case ObjectState.Removed:
						return new ServerResult();

					case ObjectState.MarkedForDeletion:
						try {
							string[][] objectVerb = _dataObject.Verbs(typeof(DenyDelete).FullName);
							if(DataServiceEngine.ServiceOperatorLoaded &&  EnterpriseAuthorizationService.CurrentProvider.HasVerbForInstance(currentPrincipal,objectVerb, _dataObject)) {
								if(PersistenceTraceSwitch.TraceWarning) {
									Trace.WriteLine(
										"Permission Check Failed for Delete: \n" +
										currentPrincipal + "\n" +
										_dataObject.GetType().FullName
									);
								}
								CoreOperator opl = EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(currentPrincipal, null) as CoreOperator;
								DataServiceException dse = new DataServiceException(
									"PERMISSION_CHECK_FAILED",
									opl == null ? currentPrincipal : opl.Name,
									typeof(DenyDelete).Name,
									_dataObject.GetType().Name,
									DSOHelper.OName(_dataObject)
								);
								dse.ResourceNamesForArguments = new string[] { null, null, _dataObject.GetType().FullName };
								dse.WriteExceptionToEventLog = false;
								throw dse;
							}
						}
						catch (CrossFireException cfe) {
							throw new DataServiceException(cfe.Fault);
						}

						_dataTable.Rows.Add(DataRow);
						_dataTable.AcceptChanges();
						
						return new ServerResult(DeleteObject());

					case ObjectState.New:
					case ObjectState.NewLink:
						// Check for permission failures
						try {
							int createPartitionID = 0;
							if (_dataObject.Property.Contains("PartitionID")) {
								createPartitionID = Convert.ToInt32(_dataObject.Property["PartitionID"]);
							}
							bool shouldCheck;
							if (createPartitionID > 0 && _dataObject.ObjectKey == null) {
								shouldCheck = DataServiceEngine.ServiceOperatorLoaded && EnterpriseAuthorizationService.CurrentProvider.HasVerbForType(currentPrincipal, typeof(DenyCreate).FullName, _dataObject.ClassType.FullName, createPartitionID);
							}
							else
							{
								shouldCheck = DataServiceEngine.ServiceOperatorLoaded && EnterpriseAuthorizationService.CurrentProvider.HasVerbForInstance(currentPrincipal, typeof(DenyCreate).FullName, _dataObject);
							}

							if(shouldCheck)
							{
								if(PersistenceTraceSwitch.TraceWarning)
								{
									Trace.WriteLine(
										"Permission Check Failed for New: \n" +
										currentPrincipal + "\n" +
										_dataObject.GetType().FullName
										);
								}
								CoreOperator opl = EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(currentPrincipal, null) as CoreOperator;
								DataServiceException dse = new DataServiceException(
									"PERMISSION_CHECK_FAILED",
									opl == null ? currentPrincipal : opl.Name,
									typeof(DenyCreate).Name,
									_dataObject.GetType().Name,
									DSOHelper.OName(_dataObject)
								);
								dse.ResourceNamesForArguments = new string[] {null, null, _dataObject.GetType().FullName};
								dse.WriteExceptionToEventLog = false;
								throw dse;
							}
						}
						catch (CrossFireException cfe) {
							throw new DataServiceException(cfe.Fault);
						}

						// Attach the row to the table
						try {
							_dataTable.Rows.Add(DataRow);
						} catch(ArgumentException aE) {
							ArgumentExceptionOccurred(aE);
						}
						_dataTable.AcceptChanges();
						_dataRow.SetAdded();
						
						InsertObject(isMoveToGlobal);
						return new ServerResult(_dataObject.ObjectKey);

					case ObjectState.Modified:
						// Check for permission failures
						try {
							string[][] objectVerb = _dataObject.Verbs(typeof(DenyUpdate).FullName);
							if(DataServiceEngine.ServiceOperatorLoaded && EnterpriseAuthorizationService.CurrentProvider.HasVerbForInstance(currentPrincipal, objectVerb, _dataObject)) {
								if(PersistenceTraceSwitch.TraceWarning) {
									Trace.WriteLine(
										"Permission Check Failed for Update: \n" +
										currentPrincipal + "\n" +
										_dataObject.GetType().FullName
									);
								}
								CoreOperator opl = EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(currentPrincipal, null) as CoreOperator;
								DataServiceException dse = new DataServiceException(
									"PERMISSION_CHECK_FAILED",
									opl == null ? currentPrincipal : opl.Name,
								   typeof(DenyUpdate).Name,
									_dataObject.GetType().Name,
									DSOHelper.OName(_dataObject)
								);
								dse.ResourceNamesForArguments = new string[] { null, null, _dataObject.GetType().FullName };
								dse.WriteExceptionToEventLog = false;
								throw dse;
							}
						}
						catch (CrossFireException cfe) {
							throw new DataServiceException(cfe.Fault);
						}

						List<string> restrictedPropertyNames = DataServiceEngine.PropertiesWithVerb(_dataObject.GetType(), typeof(DenyUpdate).FullName).Where(t => _dataObject.ChangedPropertyDictionary.ContainsKey(t)).ToList();

						if (restrictedPropertyNames.Count > 0) {
							if (PersistenceTraceSwitch.TraceWarning) {
								Trace.WriteLine(
									"Permission Check Failed for Update: \n" +
									currentPrincipal + "\n" +
									_dataObject.GetType().FullName
								);
							}
							CoreOperator opl = EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(currentPrincipal, null) as CoreOperator;
							DataServiceException dse = new DataServiceException(
								"PERMISSION_CHECK_FAILED_PROPERTYLEVELUPDATE",
								opl == null ? currentPrincipal : opl.Name,
								_dataObject.GetType().FullName + "_" + restrictedPropertyNames[0]
							);
							dse.WriteExceptionToEventLog = false;
							throw dse;
						}

						// Attach the row to the table
						try {
							_dataTable.Rows.Add(DataRow);
						} catch(ArgumentException aE) {
							ArgumentExceptionOccurred(aE);
						}
						_dataTable.AcceptChanges();
						_dataRow.SetModified();

						UpdateObject(isMoveToGlobal);
						return new ServerResult(_dataObject.ObjectKey);
				}
			}

			// Handle potential double hop
			if(
				_dataObject.State == ObjectState.Unchanged &
				isMoveToGlobal &&
				_classInfo.CanDoubleHop
			) {
				_transactionManager.AddPersistentAction(
					this, _transactionManager.TransactionalSequence, 
					PersistenceActions.Inserted
				);
				
				RaiseAsychronousNotification(
					DataObject,
					new ObjectCreatedEventArgs(
						_dataObject.GetType(),
						_dataObject.ContextId,
						Transaction.Current.TransactionInformation.LocalIdentifier
					)
				);
				FireAsynchronousNotification();
			}
			
			// Persist Container
			if(_dataObject.Container.Count > 0) {
				TransactionOptions transactionOptions = new TransactionOptions();
				transactionOptions.Timeout = new TimeSpan(
					0, 0, DataServiceEngine.Instance.TransactionTimeoutInSeconds
				);
				transactionOptions.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
				
				DbConnection connectionToUse = null;

				if(!_transactionManager.IsWired) {
					connectionToUse = DbProviderFactories.GetFactory(ProviderName).CreateConnection();
					connectionToUse.ConnectionString = ConnectionString;
					connectionToUse.Open();
				}

				string assignedTransactionId = string.Empty;
				using(TransactionScope scope = new TransactionScope(
					TransactionScopeOption.Required, transactionOptions)) 
				{
					assignedTransactionId = Transaction.Current.TransactionInformation.LocalIdentifier;
					
					if(!_transactionManager.IsWired) {
						_transactionManager.IsWired = true;
						_transactionManager.Operator = _operator;
						_transactionManager.Connection = connectionToUse;

						Transaction.Current.TransactionCompleted += 
							new TransactionCompletedEventHandler(_transactionManager.TransactionCompleted);
						
						connectionToUse.EnlistTransaction(Transaction.Current);
					}
					
					for(int i = 0; i < _dataObject.Container.Count; i++) {
						PersistenceServiceObject psoContainer = new PersistenceServiceObject(
							_dataObject.Container[i], _transactionManager
						);
						psoContainer.ProxyOption = ProxyOption;
						psoContainer.Initialize(psoContainer.ObjectKey);
						psoContainer.AsynchronousNotification +=
							new EventHandler(RaiseAsychronousNotification);
                        //$FIX (CSBI-827)
                        psoContainer.Save(_operator, isMoveToGlobal);
                        //$End FIX (CSBI-827)
						psoContainer.AsynchronousNotification -= 
							new EventHandler(RaiseAsychronousNotification);
						psoContainer.Dispose();
					}
					
					scope.Complete();
				}
				
				if(_dataObject.ChangedPropertyDictionary.Values.Count() > 0) {
					if(
						_dataObject.ChangedPropertyDictionary.Values.Where(
							c => c.Property.Equals("*container")
						).Count() > 0
					) {
						// Cleanup
						_dataObject.PostSave();

						RaiseAsychronousNotification(
							_dataObject,
							new ObjectChangedEventArgs(
								_dataObject.GetType(),
								_dataObject.ContextId,
								assignedTransactionId,
								_dataObject.ChangedProperties
							)
						);
					}
				}

				FireAsynchronousNotification();
			}
			//$FIX (CSBI-827)
			return new ServerResult( _dataObject.ObjectKey);
			//$End FIX (CSBI-827)
		}

		private DataServiceObject ForceChangeType(DataServiceObject dso, Type newType)
		{
			if (dso.State == ObjectState.Unknown || dso.State == ObjectState.Unchanged)
			{
				return dso;
			}
			DataServiceObject newdso = DataServiceEngine.Instance.Create(newType.FullName);
			dso.Mirror(newdso);
			newdso.ObjectData["ClassType"] = newType.FullName;
			newdso.ChangedPropertyDictionary.Remove("ClassType");
			newdso.IsTopLevel = dso.IsTopLevel;
			return newdso;
		}

		internal DataTable GetData() {
			// Do Get Method calls
			foreach(MethodInfo getMethod in _getMethods) {
				object methodReturnValue = getMethod.Invoke(_dataObject, null);
				if(methodReturnValue.GetType().IsEnum) {
					Type eType = Enum.GetUnderlyingType(methodReturnValue.GetType());
					DataRow[getMethod.Name.Remove(0,4)] = Convert.ChangeType(methodReturnValue, eType, System.Globalization.CultureInfo.CurrentCulture);
				} else {
					DataRow[getMethod.Name.Remove(0,4)] = methodReturnValue;
				}
			}			

			DataTable rowData = _dataTable.Clone();
			rowData.RemotingFormat = SerializationFormat.Binary;
			rowData.ImportRow(DataRow);

			return rowData;
		}

		#region Event-driven architecture
        [System.Runtime.Remoting.Messaging.OneWay]
        internal void RaiseAsychronousNotification(object sender, EventArgs e) {
			if(PersistenceTraceSwitch.TraceVerbose) {
				Trace.WriteLine(String.Format(
					CultureInfo.CurrentCulture,
					"Asynchronous Notification({0}, {1})",
					sender, e
				),
					"Event"
				);
			}

			(sender as INotifier).ApplicationServer = CoreEnvironment.MachineName;
			
			_aggregateAsynchronousNotifications.Insert(
				0, new KeyValuePair<object,EventArgs>(sender, e)
			);
		}

        //$FIX (CSBI-827)
        public event EventHandler AsynchronousNotification;
        //$End FIX (CSBI-827)

		private void FireAsynchronousNotification() {
			foreach(KeyValuePair<object, EventArgs> kvp in _aggregateAsynchronousNotifications) {
				AsynchronousNotification(kvp.Key, kvp.Value);
			}
			_aggregateAsynchronousNotifications.Clear();
		}
		#endregion

		#region Class TransactionManager
        internal class TransactionManager {
			IDataServiceObject _operator;
			private SortedList _persistentActions;
            private DbConnection _connection;
			bool _isWired;
			int _transactionalSequence;

            public TransactionManager() {
				_persistentActions = new SortedList();
			}
			
			public IDataServiceObject Operator {
				get { return _operator; }
				set { _operator = value; }
			}
			
			public bool IsWired {
				get { return _isWired; }
				set { 
					_isWired = value;

                    lock (TransactionManagerHash) {
                        TransactionManagerHash[Transaction.Current.TransactionInformation.LocalIdentifier] = this;
                    }

					if(CounterHelperFactory.UsePerformanceCounters)
					{
						PerformanceCounters.ActiveTransactions.Increment();
					}
				}
			}

            public DbConnection Connection {
                get {
                    if (_connection == null || _connection.State != ConnectionState.Open)
                        return null;

                    return _connection;
                }
                set { _connection = value; }
            }

			public int TransactionalSequence {
				get {
					return Interlocked.Increment(ref _transactionalSequence);
				}
			}

			public void AddPersistentAction(
				PersistenceServiceObject sender, int sequenceNumber, PersistenceActions action)
			{
				// Add Action to temporary list, if the transaction does not commit
				// then the objects are rolled back and the action is abandoned
				_persistentActions.Add(
					sequenceNumber,
					new KeyValuePair<PersistenceServiceObject, PersistenceActions>(sender, action)
				);
				DataServiceEngine.ObjectCache[
				    sender.ObjectKey, Transaction.Current
				] = sender._dataObject;
			}
			
            public void TransactionCompleted(object sender, TransactionEventArgs args) {
				Transaction completedTransaction = null;
				string transactionId = string.Empty;
				if(args != null)
				{
					completedTransaction = args.Transaction;
					if(completedTransaction.TransactionInformation != null)
					{
						transactionId = completedTransaction.TransactionInformation.LocalIdentifier;
					}
				}

				try {
					CloseConnection();

                    //$FIX (CSBI-686)
					if(completedTransaction != null) {
						switch(completedTransaction.TransactionInformation.Status) {
							case TransactionStatus.Committed:
                                SynchronizationItems change = new SynchronizationItems();
								
								// Key value pairs can change at inopportune moments,
								// so get all the sequence numbers and use that as the list to work off
                                List<int> keyList = new List<int>();
								foreach(int key in _persistentActions.Keys){
                                    keyList.Add(key);
								}

                                if (SynchronizationServices.SynchronizationEnabled) {
                                    for (int i = keyList.Count - 1; i >= 0; i--) {
                                        int key = keyList[i];
                                        KeyValuePair<PersistenceServiceObject, PersistenceActions> item = (KeyValuePair<PersistenceServiceObject, PersistenceActions>)(_persistentActions[key]);
                                        DataServiceObject dObj = item.Key._dataObject;
                                        PersistenceActions action = item.Value;
                                        if (action != PersistenceActions.None) {
                                            if (action == PersistenceActions.Deleted || dObj.MarkForDeletion) {
                                                if (item.Key.DSOShouldSync) {
                                                    change.Add(new SynchronizationItem(dObj, null, dObj.DeletedProperties, action, transactionId));
                                                }
                                            }
                                        }
                                    }
                                    foreach (int key in keyList) {
                                        KeyValuePair<PersistenceServiceObject, PersistenceActions> item = (KeyValuePair<PersistenceServiceObject, PersistenceActions>)(_persistentActions[key]);
                                        DataServiceObject dObj = item.Key._dataObject;
                                        PersistenceActions action = item.Value;
                                        if (action != PersistenceActions.None && action != PersistenceActions.Deleted && !dObj.MarkForDeletion) {
                                            if (item.Key.DSOShouldSync) {
                                                ClassInfoHolder ciHolder = item.Key._classInfo;
                                                //$FIX CSBI-1157
                                                change.Add(new SynchronizationItem(dObj, dObj.ChangedProperties, null, action, transactionId) { });
                                                //$End  CSBI-1157
                                            }
                                        }
                                    }
                                    SynchronizationServices.QueueSynchronization(change);
                                }

							    var contextPackages = new List<DataServiceObject>();
								foreach(KeyValuePair<PersistenceServiceObject, PersistenceActions> item in _persistentActions.Values)
								{
									contextPackages.Add(item.Key._dataObject);
								}

								foreach(int key in _persistentActions.Keys)
								{
									KeyValuePair<PersistenceServiceObject, PersistenceActions> item = 
										(KeyValuePair<PersistenceServiceObject, PersistenceActions>)(_persistentActions[key]);
									DataServiceObject dObj = item.Key._dataObject;
									PersistenceActions action = item.Value;

                                    if (action != PersistenceActions.None)
									{
                                        ClassInfoHolder ciHolder = item.Key._classInfo;

                                        try
                                        {
                                            if (ciHolder.SuppressAudit || (CoreEnvironment.IsHybrid && !DataServiceEngine.OverrideAuditType(dObj)))
                                            {
                                                continue;
                                            }

                                            if( action == PersistenceActions.Updated && ciHolder.AuditProperties.Count <= 0 )
                                            {
                                                continue;
                                            }

										    AuditPackage package = new AuditPackage( dObj, key, action, dObj.ChangedProperties );
											package.Operator            = _operator;
											package.AuditProperties		= ciHolder.AuditProperties;
											package.NoAuditDetailProperties = ciHolder.NoAuditDetailProperties;

                                        //$FIX (CSBI-1137)
                                        try {
                                            if( DataServiceEngine.AuditQueue != null ) {
                                                DataServiceEngine.AuditQueue.Add( package );
                                                Thread.Sleep( 0 );
                                            }
                                        }
                                        catch( ObjectDisposedException ) {
                                            DataServiceEngine.AuditQueue = null;
                                        }
                                        catch( InvalidOperationException ) {
                                            DataServiceEngine.AuditQueue = null;
                                        }
                                        //$End FIX (CSBI-1137)
                                        }
                                        finally
                                        {
                                            switch (action)
                                            {
                                                case PersistenceActions.Inserted:
                                                {
                                                    if(PersistenceServiceObject.PersistOperationTraceSwtich.TraceInfo)
                                                    {
                                                        var message = string.Format(
                                                            "Insert Object:\nType: {0}\nName: {1}\nOperator: {2}\n",
                                                            dObj.GetType().FullName,
                                                            dObj.Property.Contains("Name") ? dObj["Name"] : dObj.Property.Contains("ObjectID") ? dObj["ObjectID"] : "Unknown",
                                                            _operator.Property["Name"]
                                                            );
                                                        foreach (string propName in dObj.ObjectData.Keys)
                                                        {
                                                            message += string.Format("\n{0}: {1}", propName, dObj[propName] == null ? "NULL" : dObj[propName].ToString());
                                                        }
                                                        Trace.WriteLine(message);
                                                    }
                                                    // Key is object id/identity property
                                                    DataServiceEngine.ObjectCache[dObj.ObjectKey] = dObj;
                                                    CascadeDeletionCache.CascadeDeleteObjectCreated(dObj, ciHolder);
                                                    //Cleanup
                                                    dObj.PostSave();
                                                    break;
                                                }
                                                case PersistenceActions.Updated:
                                                {
                                                    if(PersistenceServiceObject.PersistOperationTraceSwtich.TraceInfo)
                                                    {
                                                        var message = string.Format(
                                                            "Update Object:\nType: {0}\nName: {1}\nOperator: {2}\n",
                                                            dObj.GetType().FullName, 
                                                            dObj.Property.Contains("Name") ? dObj["Name"] : dObj.Property.Contains("ObjectID") ? dObj["ObjectID"] : "Unknown",
                                                            _operator.Property["Name"]
                                                            );

                                                        foreach(PropertyChangedEventArgs changedProperty in dObj.ChangedProperties)
                                                        {
                                                            PropertyInfo info = dObj.GetType().GetProperty(changedProperty.Property);
                                                            bool isEnum = info != null && info.PropertyType != null && info.PropertyType.IsEnum;

                                                            string oldStringValue = string.Empty;
                                                            string newStringValue = string.Empty;
                                                            object oldValue = changedProperty.OldValue;
                                                            object newValue = changedProperty.NewValue;

                                                            if (oldValue == null) 
                                                                oldStringValue = "NULL";
                                                            else if(isEnum)
                                                                oldStringValue = Enum.ToObject(info.PropertyType, (int)changedProperty.OldValue).ToString();
                                                            else
                                                                oldStringValue = oldValue.ToString();

                                                            if(newValue == null) 
                                                                newStringValue = "NULL";
                                                            else if(isEnum)
                                                                newStringValue = Enum.ToObject(info.PropertyType, (int)changedProperty.NewValue).ToString();
                                                            else
                                                                newStringValue = newValue.ToString();

                                                            message += string.Format("\n{0}: \n\tOld Value: {1}\n\tNew Value: {2}", changedProperty.Property, oldStringValue, newStringValue);
                                                        }

                                                        Trace.WriteLine(
                                                            message
                                                            );
                                                    }
                                                    DataServiceEngine.ObjectCache[dObj.ObjectKey] = dObj;
                                                    CascadeDeletionCache.CascadeDeleteObjectChanged(dObj, ciHolder);
                                                    //Cleanup
                                                    dObj.PostSave();
                                                    dObj.ChangedPropertyDictionary = null;
                                                    break;
                                                }
                                                case PersistenceActions.Deleted:
                                                {
                                                    if(PersistenceServiceObject.PersistOperationTraceSwtich.TraceVerbose)
                                                    {
                                                        Trace.WriteLine(
                                                            String.Format(
                                                                CultureInfo.CurrentCulture,
                                                                "Persistent Action Completed:\nOperator:{0}\nObject:{1}\nAction:{2}",
                                                                _operator.Property["Name"],
                                                                dObj.ToString(),
                                                                action.ToString()
                                                            )
                                                        );
                                                    }
                                                    DataServiceEngine.ObjectCache[dObj.ObjectKey] = dObj;
                                                    CascadeDeletionCache.RemoveCascadeObjectFromCache(dObj, ciHolder, contextPackages);
                                                    //Cleanup
                                                    dObj.PostDelete();
                                                    break;
                                                }
                                            }
                                        }
									}
								}
							    break;
							default:
								Trace.WriteLineIf(PersistenceTraceSwitch.TraceWarning,
									String.Format(
										CultureInfo.CurrentCulture,
										"Transaction started by operator {0} has been rolled back.",
										_operator.Property["Name"]
									)
								);
								break;
						}
					}
                    //$End FIX (CSBI-686)
				}
				finally {
					Dispose(completedTransaction);
				}
			}

            private void CloseConnection() {
                if (_connection != null) {
                    _connection.Close();
                    _connection.Dispose();
                    _connection = null;
                }
            }

            internal void Dispose(Transaction completedTransaction) {
				CloseConnection();

				if(completedTransaction != null) {
					// Decrement performance counters
					if(CounterHelperFactory.UsePerformanceCounters)
					{
						PerformanceCounters.ActiveTransactions.Decrement();
					}
                    lock (TransactionManagerHash) {
                        TransactionManagerHash.Remove(completedTransaction.TransactionInformation.LocalIdentifier);
                    }
					DataServiceEngine.ObjectCache[null, completedTransaction] = null;
					completedTransaction.Dispose();
					if(_persistentActions != null) {
						_persistentActions.Clear();
						_persistentActions = null;
					}
				}
			}
		}
		#endregion
        
		#region Build/Process commands

		#region BuildSelectCommand
        private void BuildSelectCommand() {
            if (_adapter.SelectCommand == null && !String.IsNullOrEmpty(_providerGrammar.SelectByPrimaryKeyCommandText)) {
                _adapter.SelectCommand = _dataFactory.CreateCommand();
                _adapter.SelectCommand.CommandText = _providerGrammar.SelectByPrimaryKeyCommandText;
                _adapter.SelectCommand.CommandTimeout = 90;
                _adapter.SelectCommand.Parameters.AddRange(_providerGrammar.SelectByPrimaryKeyParameters);

                if (_objectKey != null && _objectKey.Values != null) {
                    // This section is in place because mapping OQL to SQL we need to make
                    // a call to the indexer to get the AllParameters
                    for (int i = 0; i < _objectKey.Values.Length; i++) {
                        if (_objectKey.Values[i] == null) {
                            if (PersistenceTraceSwitch.TraceError) {
                                Trace.WriteLine(
                                    string.Format(
                                        CultureInfo.CurrentCulture,
                                        "ArgumentNullException({0}, {0})",
                                        "ok",
                                        LanneDex.CrossFire.Common.DataServiceLayer.Properties.Resources.NULL_PRIMARY_KEY
                                    )
                                );
                            }
                            throw new DataServiceException(LanneDex.CrossFire.Common.DataServiceLayer.Properties.Resources.NULL_PRIMARY_KEY);
                        }
                        else {
                            _adapter.SelectCommand.Parameters[i].Value = ((_objectKey.Values))[i];
                        }
                    }
                }
            }
        }
		#endregion
		
		#region BuildInsertCommand
		private void BuildInsertCommand() {
			if(_adapter.InsertCommand == null && !String.IsNullOrEmpty(_providerGrammar.InsertCommandText)) {
				_adapter.InsertCommand = _dataFactory.CreateCommand();
				_adapter.InsertCommand.CommandText = _providerGrammar.InsertCommandText;
				_adapter.InsertCommand.CommandTimeout = 90;
				_adapter.InsertCommand.Parameters.AddRange(_providerGrammar.InsertParameters);
			}
		}
		#endregion

		#region BuildUpdateCommand
		private void BuildUpdateCommand() {
			if(_adapter.UpdateCommand == null) {
				_adapter.UpdateCommand = _dataFactory.CreateCommand();
				_adapter.UpdateCommand.CommandTimeout = 90;
			}
		}
		#endregion

		#region BuildDeleteCommand
		private void BuildDeleteCommand() {
			if(_adapter.DeleteCommand == null && !String.IsNullOrEmpty(_providerGrammar.DeleteCommandText)) {
				_adapter.DeleteCommand = _dataFactory.CreateCommand();
				_adapter.DeleteCommand.CommandText = _providerGrammar.DeleteCommandText;
				_adapter.DeleteCommand.CommandTimeout = 90;
				_adapter.DeleteCommand.Parameters.AddRange(_providerGrammar.DeleteParameters);

				if(ObjectKey != null) {
					// This section is in place because mapping OQL to SQL we need to make
					// a call to the indexer to get the AllParameters
					for(int i=0; i < ObjectKey.Values.Length; i++) {
						if(ObjectKey.Values[i] == null) {
							if(PersistenceTraceSwitch.TraceError) {
								Trace.WriteLine(
									String.Format(
										CultureInfo.CurrentCulture,
										"ArgumentNullException({0}, {0})", 
										"ok",
										LanneDex.CrossFire.Common.DataServiceLayer.Properties.Resources.NULL_PRIMARY_KEY
									)
								);
							}
							throw new DataServiceException(LanneDex.CrossFire.Common.DataServiceLayer.Properties.Resources.NULL_PRIMARY_KEY);
						}
						else {
							_adapter.DeleteCommand.Parameters[i].Value = ((ObjectKey.Values))[i];
						}
					}
				}
			}
		}

		#endregion

		#region InsertObject
		private void InsertObject(bool isMoveToGlobal) {
			DbConnection connection = null;
			string transactionId = null;
			int sequenceNumber;
			Stopwatch insertWatch = new Stopwatch();

			try {
				ObjectCreatingEventArgs creatingArgs = new ObjectCreatingEventArgs(_dataObject.GetType(), _dataObject.ContextId);
				ServerResult notificationResult = DataServiceEngine.SynchronousNotification(_dataObject, creatingArgs);
				if(notificationResult.Fault != null) {
					DataServiceException faultException = new DataServiceException(notificationResult.Fault);
					faultException.WriteExceptionToEventLog = false;
					throw faultException;
				}

				BuildInsertCommand();
				BuildSelectCommand();

				if(!_transactionManager.IsWired) {
					connection = DbProviderFactories.GetFactory(ProviderName).CreateConnection();
					connection.ConnectionString = ConnectionString;
					connection.Open();
				}

				TransactionOptions transactionOptions = new TransactionOptions();
				transactionOptions.Timeout = new TimeSpan(
					0, 0, DataServiceEngine.Instance.TransactionTimeoutInSeconds
				);
				transactionOptions.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;

				using(TransactionScope scope = new TransactionScope(
					TransactionScopeOption.Required, transactionOptions))
				{
					transactionId = Transaction.Current.TransactionInformation.LocalIdentifier;
					sequenceNumber = _transactionManager.TransactionalSequence;

					if(!_transactionManager.IsWired) {
						_transactionManager.IsWired = true;
						_transactionManager.Operator = _operator;
						_transactionManager.Connection = connection;

						Transaction.Current.TransactionCompleted +=
							new TransactionCompletedEventHandler(_transactionManager.TransactionCompleted);

						connection.EnlistTransaction(Transaction.Current);
					}

					if(_classInfo.IsMultiTable) {
						if(_dataObject.State == ObjectState.NewLink) {
							string previousTypeName = string.Empty;
							bool insertDerived = false;
							Type classType = _dataObject.ClassType;
							previousTypeName = (string)_dataObject.ChangedPropertyDictionary["*type"].OldValue;
							_dataObject.ChangedPropertyDictionary["*type"].Property = "ClassType";
							_dataObject.ChangedPropertyDictionary["*type"].NewValue = classType.FullName;
							PropertyChangedEventArgs[] changedProperties = DataObject.ChangedProperties;

							for(int i = 0; i < _classInfo.OrderedDerivationList.Count; i++) {
								Type derivationType = _classInfo.OrderedDerivationList[i];
								if(derivationType.Equals(_classInfo.ObjectType)) {
									if(_dataTable.Columns.Contains("ClassType")) {
										_dataTable.Rows[0]["ClassType"] = _classInfo.ObjectType.FullName;
									}
									_adapter.SelectCommand.Connection = _transactionManager.Connection;
									_adapter.InsertCommand.Connection = _transactionManager.Connection;
									try {
										insertWatch.Restart();
										_adapter.Update(_dataTable);
										insertWatch.Stop();
										DataServiceEngine.Instance.DatabaseSuccess();
									}
									finally {
										DataServiceEngine.SqlWritesProfileTrace(
											insertWatch.ElapsedMilliseconds, false, _dataTable.Rows.Count, _adapter.InsertCommand, _dataTable
										);
									}
								}
								else if(insertDerived) {
									PersistenceServiceObject derivedPSO = new PersistenceServiceObject(derivationType, this);
									derivedPSO.BuildInsertCommand();
									derivedPSO.BuildSelectCommand();
									derivedPSO.DbDataAdapter.SelectCommand.Connection = _transactionManager.Connection;
									derivedPSO.DbDataAdapter.InsertCommand.Connection = _transactionManager.Connection;

									DataTableMappingCollection derivedMappings = derivedPSO.DbDataAdapter.TableMappings;
									DataTableMapping tableMapping = _classInfo.DataTableMapping;
									foreach(DataTableMapping mapping in derivedMappings) {
										foreach(DataColumnMapping columnMapping in mapping.ColumnMappings) {
											if(!tableMapping.ColumnMappings.Contains(columnMapping.SourceColumn)) {
												tableMapping.ColumnMappings.Add(columnMapping.SourceColumn, columnMapping.DataSetColumn);
											}
										}
									}
									derivedPSO.DbDataAdapter.TableMappings.Clear();
									derivedPSO.DbDataAdapter.TableMappings.Add(tableMapping);

									try {
										insertWatch.Restart();
										derivedPSO.DbDataAdapter.Update(_dataTable);
										insertWatch.Stop();
										DataServiceEngine.Instance.DatabaseSuccess();
									}
									finally {
										DataServiceEngine.SqlWritesProfileTrace(
											insertWatch.ElapsedMilliseconds, false, _dataTable.Rows.Count, derivedPSO.DbDataAdapter.InsertCommand, _dataTable
										);
									}
									_dataRow.SetAdded();
								}
								else {
									PersistenceServiceObject derivedPSO = new PersistenceServiceObject(derivationType, this);
									derivedPSO.BuildUpdateCommand();
									derivedPSO.DbDataAdapter.UpdateCommand.Connection = _transactionManager.Connection;
									DbCommand updateCommand = derivedPSO.DbDataAdapter.UpdateCommand;
									string updateSql = derivedPSO.ClassInfo.ProviderGrammar.CreateInstanceUpdateSql(changedProperties, ref updateCommand, _dataRow);
									if(!string.IsNullOrEmpty(updateSql)) {
										derivedPSO.DbDataAdapter.UpdateCommand.CommandText = updateSql;
										int rowsUpdated = 0;
										try {
											insertWatch.Restart();
											rowsUpdated = derivedPSO.DbDataAdapter.UpdateCommand.ExecuteNonQuery();
											insertWatch.Stop();
											DataServiceEngine.Instance.DatabaseSuccess();
										}
										finally {
											DataServiceEngine.SqlWritesProfileTrace(
												insertWatch.ElapsedMilliseconds, false, rowsUpdated, derivedPSO.DbDataAdapter.UpdateCommand, null
											);
										}
									}
								}

								if(derivationType.FullName.Equals(previousTypeName)) {
									insertDerived = true;
								}
							}
						}
						else {
							bool objectTypeInserted = false;
							for(int i = 0; i < _classInfo.OrderedDerivationList.Count; i++) {
								Type derivationType = _classInfo.OrderedDerivationList[i];
								if(derivationType.Equals(_classInfo.ObjectType)) {
									if(_dataTable.Columns.Contains("ClassType")) {
										_dataTable.Rows[0]["ClassType"] = _classInfo.ObjectType.FullName;
									}
									_adapter.SelectCommand.Connection = _transactionManager.Connection;
									_adapter.InsertCommand.Connection = _transactionManager.Connection;
									try {
										insertWatch.Restart();
										_adapter.Update(_dataTable);
										insertWatch.Stop();
										DataServiceEngine.Instance.DatabaseSuccess();
									}
									finally {
										DataServiceEngine.SqlWritesProfileTrace(
											insertWatch.ElapsedMilliseconds, false, _dataTable.Rows.Count, _adapter.InsertCommand, _dataTable
										);
									}
									objectTypeInserted = true;
								}
								else {
									bool isUDFType = typeof(UDFType).IsInstanceOfType(derivationType);
									if(!objectTypeInserted | isUDFType) {
										PersistenceServiceObject derivedPSO = new PersistenceServiceObject(derivationType, this);
										derivedPSO.BuildInsertCommand();
										derivedPSO.BuildSelectCommand();
										derivedPSO.DbDataAdapter.SelectCommand.Connection = _transactionManager.Connection;
										derivedPSO.DbDataAdapter.InsertCommand.Connection = _transactionManager.Connection;

										DataTableMappingCollection derivedMappings = derivedPSO.DbDataAdapter.TableMappings;
										DataTableMapping tableMapping = _classInfo.DataTableMapping;
										foreach(DataTableMapping mapping in derivedMappings) {
											foreach(DataColumnMapping columnMapping in mapping.ColumnMappings) {
												if(!tableMapping.ColumnMappings.Contains(columnMapping.SourceColumn)) {
													tableMapping.ColumnMappings.Add(columnMapping.SourceColumn, columnMapping.DataSetColumn);
												}
											}
										}
										derivedPSO.DbDataAdapter.TableMappings.Clear();
										derivedPSO.DbDataAdapter.TableMappings.Add(tableMapping);

										try {
											insertWatch.Restart();
											derivedPSO.DbDataAdapter.Update(_dataTable);
											insertWatch.Stop();
											DataServiceEngine.Instance.DatabaseSuccess();
										}
										finally {
											DataServiceEngine.SqlWritesProfileTrace(
												insertWatch.ElapsedMilliseconds, false, _dataTable.Rows.Count, derivedPSO.DbDataAdapter.InsertCommand, _dataTable
											);
										}
									}
								}

								if(_dataRow.RowState == DataRowState.Unchanged) {
									_dataRow.SetAdded();
								}
							}

							if(_dataRow.RowState != DataRowState.Unchanged) {
								_dataRow.AcceptChanges();
							}
						}
					}
					else {
						_adapter.SelectCommand.Connection = _transactionManager.Connection;
						_adapter.InsertCommand.Connection = _transactionManager.Connection;
						try {
							insertWatch.Restart();
							_adapter.Update(_dataTable);
							insertWatch.Stop();
							DataServiceEngine.Instance.DatabaseSuccess();
						}
						finally {
							DataServiceEngine.SqlWritesProfileTrace(
								insertWatch.ElapsedMilliseconds, false, _dataTable.Rows.Count, _adapter.InsertCommand, _dataTable
							);
						}
					}

					if(_classInfo.NeedsRefreshAfterInsert) {
						for(int i = 0; i < _adapter.SelectCommand.Parameters.Count; i++) {
							_adapter.SelectCommand.Parameters[i].Value = _dataRow[_adapter.SelectCommand.Parameters[i].SourceColumn];
						}
						_adapter.Fill(_dataTable);
						DataRow = _dataTable.Rows[0];
					}

					_dataObject.State = ObjectState.Unchanged;
					DataRow = _dataTable.Rows[0];

					_transactionManager.AddPersistentAction(this, sequenceNumber, PersistenceActions.Inserted);
					AuditPersistenceAction(sequenceNumber, ObjectEditOperation.ObjectCreated);

					for(int i = 0; i < _dataObject.Container.Count; i++) {
						PersistenceServiceObject psoContainer = new PersistenceServiceObject(
							_dataObject.Container[i], _transactionManager
						);
						psoContainer.ProxyOption = ProxyOption;
						psoContainer.Initialize(psoContainer.ObjectKey);
						psoContainer.AsynchronousNotification +=
							new EventHandler(RaiseAsychronousNotification);
						psoContainer.Save(_operator, isMoveToGlobal);
						psoContainer.AsynchronousNotification -=
							new EventHandler(RaiseAsychronousNotification);
						psoContainer.Dispose();
					}

					scope.Complete();
				}
			}
			catch(DBConcurrencyException concurrencyException) {
				_dataObject.State = ObjectState.New;
				throw new DataServiceException("ZERO_ROWS_EFFECTED", concurrencyException);
			}
			catch(DbException dbException) {
				_dataObject.State = ObjectState.New;
				throw DataServiceEngine.DatabaseExceptionOccured(_dataObject.ClassType, dbException, _dataObject);
			}
			catch(TransactionAbortedException abortedException) {
				_dataObject.State = ObjectState.New;
				throw new DataServiceException("DATABASE_ERROR", abortedException);
			}
			catch(DataServiceException) {
				_dataObject.State = ObjectState.New;
				throw;
			}

			DataObject.ChangedPropertyDictionary = null;
			RaiseAsychronousNotification(
				DataObject,
				new ObjectCreatedEventArgs(_dataObject.GetType(), _dataObject.ContextId, transactionId)
			);
			FireAsynchronousNotification();
		}
		#endregion

		#region UpdateObject
		private void UpdateObject(bool isMoveToGlobal) {
			DbConnection connection = null;
			string transactionId = null;
			int sequenceNumber;
			Stopwatch updateWatch = new Stopwatch();

			PropertyChangedEventArgs[] changedProperties = DataObject.ChangedProperties;
			PropertyChangedEventArgs[] notifiedProperties = changedProperties.Where(
				c => !_classInfo.NotificationSuppresions.Contains(c.Property)
			).ToArray();

			if(notifiedProperties.Length > 0) {
				if(notifiedProperties.Length != 1 || !notifiedProperties[0].Property.Equals("*container")) {
					UpdateCachedProperties();

					ObjectChangingEventArgs changingArgs = new ObjectChangingEventArgs(
						_dataObject.GetType(), _dataObject.ContextId, notifiedProperties
					);
					IDictionary<string, object> keyTag = _dataObject.ObjectKey.Tag;
					if(keyTag != null && keyTag.Count != 0) {
						_dataObject.ObjectKey = null;
					}
					ServerResult notificationResult = DataServiceEngine.SynchronousNotification(_dataObject, changingArgs);
					if(notificationResult.Fault != null) {
						DataServiceException faultException = new DataServiceException(notificationResult.Fault);
						faultException.WriteExceptionToEventLog = false;
						throw faultException;
					}
				}
			}

			try {
				BuildUpdateCommand();

				if(!_transactionManager.IsWired) {
					connection = DbProviderFactories.GetFactory(ProviderName).CreateConnection();
					connection.ConnectionString = ConnectionString;
					connection.Open();
				}

				TransactionOptions transactionOptions = new TransactionOptions();
				transactionOptions.Timeout = new TimeSpan(
					0, 0, DataServiceEngine.Instance.TransactionTimeoutInSeconds
				);
				transactionOptions.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;

				using(TransactionScope scope = new TransactionScope(
					TransactionScopeOption.Required, transactionOptions))
				{
					transactionId = Transaction.Current.TransactionInformation.LocalIdentifier;
					sequenceNumber = _transactionManager.TransactionalSequence;

					if(!_transactionManager.IsWired) {
						_transactionManager.IsWired = true;
						_transactionManager.Operator = _operator;
						_transactionManager.Connection = connection;

						Transaction.Current.TransactionCompleted +=
							new TransactionCompletedEventHandler(_transactionManager.TransactionCompleted);

						connection.EnlistTransaction(Transaction.Current);
					}

					string updateSql = string.Empty;
					bool updated = false;

					if(_classInfo.IsMultiTable) {
						for(int i = 0; i < _classInfo.OrderedDerivationList.Count; i++) {
							Type derivationType = _classInfo.OrderedDerivationList[i];
							if(derivationType.Equals(_classInfo.ObjectType)) {
								_adapter.UpdateCommand.Connection = _transactionManager.Connection;
								DbCommand updateCommand = _adapter.UpdateCommand;
								updateSql = _providerGrammar.CreateInstanceUpdateSql(changedProperties, ref updateCommand, _dataRow);
								if(!string.IsNullOrEmpty(updateSql)) {
									updateCommand.CommandText = processCommandUpdateText(updateSql);
									int rowsUpdated = 0;
									try {
										updateWatch.Restart();
										rowsUpdated = updateCommand.ExecuteNonQuery();
										updateWatch.Stop();
										DataServiceEngine.Instance.DatabaseSuccess();
									}
									finally {
										DataServiceEngine.SqlWritesProfileTrace(
											updateWatch.ElapsedMilliseconds, false, rowsUpdated, updateCommand, null
										);
									}
									updated = true;
								}
							}
							else {
								PersistenceServiceObject derivedPSO = new PersistenceServiceObject(derivationType, this);
								derivedPSO.BuildUpdateCommand();
								derivedPSO.DbDataAdapter.UpdateCommand.Connection = _transactionManager.Connection;
								DbCommand derivedCommand = derivedPSO.DbDataAdapter.UpdateCommand;
								updateSql = derivedPSO.ClassInfo.ProviderGrammar.CreateInstanceUpdateSql(changedProperties, ref derivedCommand, _dataRow);
								if(!string.IsNullOrEmpty(updateSql)) {
									derivedPSO._transactionManager = _transactionManager;
									derivedPSO.DbDataAdapter.UpdateCommand.CommandText = derivedPSO.processCommandUpdateText(updateSql);
									derivedPSO._transactionManager = null;
									int rowsUpdated = 0;
									try {
										updateWatch.Restart();
										rowsUpdated = derivedPSO.DbDataAdapter.UpdateCommand.ExecuteNonQuery();
										updateWatch.Stop();
										DataServiceEngine.Instance.DatabaseSuccess();
									}
									finally {
										DataServiceEngine.SqlWritesProfileTrace(
											updateWatch.ElapsedMilliseconds, false, rowsUpdated, derivedPSO.DbDataAdapter.UpdateCommand, null
										);
									}
									updated = true;
								}
							}
						}
					}
					else {
						_adapter.UpdateCommand.Connection = _transactionManager.Connection;
						DbCommand updateCommand = _adapter.UpdateCommand;
						updateSql = _providerGrammar.CreateInstanceUpdateSql(changedProperties, ref updateCommand, _dataRow);
						if(!string.IsNullOrEmpty(updateSql)) {
							updateCommand.CommandText = processCommandUpdateText(updateSql);
							int rowsUpdated = 0;
							try {
								updateWatch.Restart();
								rowsUpdated = updateCommand.ExecuteNonQuery();
								updateWatch.Stop();
								DataServiceEngine.Instance.DatabaseSuccess();
							}
							finally {
								if(DataServiceEngine.SQLWritesProfilerTrace.TraceVerbose) {
									DataServiceEngine.SqlWritesProfileTrace(
										updateWatch.ElapsedMilliseconds, false, rowsUpdated, updateCommand, null
									);
								}
							}
							updated = true;
						}
					}

					AuditPersistenceAction(sequenceNumber, ObjectEditOperation.ObjectChanged);
					_transactionManager.AddPersistentAction(this, sequenceNumber, PersistenceActions.Updated);

					if(!updated) {
						PersistentClassAttribute classAttribute = _classInfo.PersistentClassAttribute;
						if(classAttribute != null && classAttribute.DoLoadAfterUpdate) {
							BuildSelectCommand();
							_adapter.SelectCommand.Connection = _transactionManager.Connection;
							for(int i = 0; i < _adapter.SelectCommand.Parameters.Count; i++) {
								_adapter.SelectCommand.Parameters[i].Value = _dataRow[_adapter.SelectCommand.Parameters[i].SourceColumn];
							}
							_adapter.Fill(_dataTable);
							DataServiceEngine.Instance.DatabaseSuccess();
							DataRow = _dataTable.Rows[0];
						}
					}

					_dataObject.State = ObjectState.Unchanged;

					for(int i = 0; i < _dataObject.Container.Count; i++) {
						PersistenceServiceObject psoContainer = new PersistenceServiceObject(
							_dataObject.Container[i], _transactionManager
						);
						psoContainer.ProxyOption = ProxyOption;
						psoContainer.Initialize(psoContainer.ObjectKey);
						psoContainer.AsynchronousNotification +=
							new EventHandler(RaiseAsychronousNotification);
						psoContainer.Save(_operator, isMoveToGlobal);
						psoContainer.AsynchronousNotification -=
							new EventHandler(RaiseAsychronousNotification);
						psoContainer.Dispose();
					}

					scope.Complete();
				}
			}
			catch(DBConcurrencyException concurrencyException) {
				_dataObject.State = ObjectState.Modified;
				throw new DataServiceException("PERSIST_FAILED_OBJECT_MODIFIED", concurrencyException);
			}
			catch(DbException dbException) {
				_dataObject.State = ObjectState.Modified;
				throw DataServiceEngine.DatabaseExceptionOccured(_dataObject.ClassType, dbException, _dataObject);
			}
			catch(DataServiceException) {
				_dataObject.State = ObjectState.Modified;
				throw;
			}

			if(notifiedProperties.Length > 0) {
				RaiseAsychronousNotification(
					_dataObject,
					new ObjectChangedEventArgs(_dataObject.GetType(), _dataObject.ContextId, transactionId, notifiedProperties)
				);

				PropertyChangedEventArgs nameChange = notifiedProperties.FirstOrDefault(c => c.Property.Equals("Name"));
				if(nameChange != null) {
					RaiseAsychronousNotification(
						_dataObject,
						new NameChangeEventArgs((string)nameChange.OldValue, (string)nameChange.NewValue, _dataObject.ContextId)
					);
				}
			}

			FireAsynchronousNotification();
		}
		#endregion

		#region DeleteObject
		private int DeleteObject() {
			DbConnection connection = null;
			string transactionId = null;
			int sequenceNumber;
			int rowsDeleted = 0;

			try {
				ServerResult notificationResult = DataServiceEngine.SynchronousNotification(
					_dataObject,
					new ObjectDeletingEventArgs(
						_dataObject.GetType(),
						_dataObject.ContextId,
						_dataObject.Aggregate != null ? _dataObject.Aggregate.ObjectKey : null
					)
				);
				if(notificationResult.Fault != null) {
					DataServiceException faultException = new DataServiceException(notificationResult.Fault);
					faultException.WriteExceptionToEventLog = false;
					throw faultException;
				}

				BuildDeleteCommand();
				IdentityAuthority.InitializeIDCacheForType(_dataObject.ClassType);

				if(!_transactionManager.IsWired) {
					connection = DbProviderFactories.GetFactory(ProviderName).CreateConnection();
					connection.ConnectionString = ConnectionString;
					connection.Open();
				}

				TransactionOptions transactionOptions = new TransactionOptions();
				transactionOptions.Timeout = new TimeSpan(
					0, 0, DataServiceEngine.Instance.TransactionTimeoutInSeconds
				);
				transactionOptions.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;

				using(TransactionScope scope = new TransactionScope(
					TransactionScopeOption.Required, transactionOptions))
				{
					if(!_transactionManager.IsWired) {
						_transactionManager.IsWired = true;
						_transactionManager.Operator = _operator;
						_transactionManager.Connection = connection;

						Transaction.Current.TransactionCompleted +=
							new TransactionCompletedEventHandler(_transactionManager.TransactionCompleted);

						connection.EnlistTransaction(Transaction.Current);
					}

					DataObject.Delete();
					CheckCascadeDeleteItems();

					transactionId = Transaction.Current.TransactionInformation.LocalIdentifier;
					sequenceNumber = _transactionManager.TransactionalSequence;

					_adapter.DeleteCommand.Connection = _transactionManager.Connection;

					for(int i = 0; i < _dataObject.Container.Count; i++) {
						PersistenceServiceObject psoContainer = new PersistenceServiceObject(
							_dataObject.Container[i], _transactionManager
						);
						psoContainer.ProxyOption = ProxyOption;
						psoContainer.Initialize(psoContainer.ObjectKey);
						psoContainer.AsynchronousNotification +=
							new EventHandler(RaiseAsychronousNotification);
						psoContainer.Save(_operator, false);
						psoContainer.AsynchronousNotification -=
							new EventHandler(RaiseAsychronousNotification);
						psoContainer.Dispose();
					}

					DataRow.Delete();

					rowsDeleted = _dataObject.PerformCustomDelete();
					if(rowsDeleted < 0) {
						Stopwatch deleteWatch = new Stopwatch();
						if(_classInfo.IsMultiTable) {
							for(int i = _classInfo.OrderedDerivationList.Count - 1; i >= 0; i--) {
								int rows = 0;
								Type derivationType = _classInfo.OrderedDerivationList[i];
								if(derivationType.Equals(_classInfo.ObjectType)) {
									try {
										deleteWatch.Restart();
										rows = _adapter.DeleteCommand.ExecuteNonQuery();
										deleteWatch.Stop();
										DataServiceEngine.Instance.DatabaseSuccess();
									}
									finally {
										DataServiceEngine.SqlWritesProfileTrace(
											deleteWatch.ElapsedMilliseconds, false, rows, _adapter.DeleteCommand, null
										);
									}
									if(rows >= rowsDeleted) {
										rowsDeleted = rows;
									}
								}
								else {
									PersistenceServiceObject derivedPSO = new PersistenceServiceObject(derivationType, this);
									derivedPSO.BuildDeleteCommand();
									derivedPSO.DbDataAdapter.DeleteCommand.Connection = _transactionManager.Connection;
									try {
										deleteWatch.Restart();
										rows = derivedPSO.DbDataAdapter.DeleteCommand.ExecuteNonQuery();
										deleteWatch.Stop();
										DataServiceEngine.Instance.DatabaseSuccess();
									}
									finally {
										DataServiceEngine.SqlWritesProfileTrace(
											deleteWatch.ElapsedMilliseconds, false, rows, derivedPSO.DbDataAdapter.DeleteCommand, null
										);
									}
									if(rows >= rowsDeleted) {
										rowsDeleted = rows;
									}
								}
							}
						}
						else {
							try {
								deleteWatch.Restart();
								rowsDeleted = _adapter.DeleteCommand.ExecuteNonQuery();
								deleteWatch.Stop();
								DataServiceEngine.Instance.DatabaseSuccess();
							}
							finally {
								DataServiceEngine.SqlWritesProfileTrace(
									deleteWatch.ElapsedMilliseconds, false, rowsDeleted, _adapter.DeleteCommand, null
								);
							}
						}
					}

					if(rowsDeleted > 0) {
						AuditPersistenceAction(sequenceNumber, ObjectEditOperation.ObjectDeleted);
						_transactionManager.AddPersistentAction(this, sequenceNumber, PersistenceActions.Deleted);
					}
					else {
						_transactionManager.AddPersistentAction(this, sequenceNumber, PersistenceActions.None);
					}

					scope.Complete();
				}
			}
			catch(DBConcurrencyException concurrencyException) {
				_dataObject.State = ObjectState.MarkedForDeletion;
				throw new DataServiceException("ZERO_ROWS_EFFECTED", concurrencyException);
			}
			catch(DbException dbException) {
				_dataObject.State = ObjectState.MarkedForDeletion;
				throw DataServiceEngine.DatabaseExceptionOccured(_dataObject.ClassType, dbException, _dataObject);
			}
			catch(DataServiceException) {
				_dataObject.State = ObjectState.MarkedForDeletion;
				throw;
			}

			_dataObject.ChangedPropertyDictionary = null;
			RaiseAsychronousNotification(
				_dataObject,
				new ObjectDeletedEventArgs(
					_dataObject.GetType(),
					_dataObject.Aggregate != null ? _dataObject.Aggregate.ObjectKey : null,
					_dataObject.ContextId,
					transactionId,
					_dataObject.DeletedProperties
				)
			);
			FireAsynchronousNotification();

			return rowsDeleted;
		}

		private void CheckCascadeDeleteItems() {
			IPrincipal previousPrincipal = Thread.CurrentPrincipal;
			try {
				Thread.CurrentPrincipal = new GenericPrincipal(WindowsIdentity.GetCurrent(), null);

				List<DataServiceObject> cascadeItems = CascadeDeletionCache.CheckCascadeDeletionForInstance(_dataObject, _classInfo);
				if(cascadeItems == null) {
					return;
				}

				foreach(DataServiceObject cascadeItem in cascadeItems) {
					cascadeItem.MarkForDeletion = true;
					DataObject.Container.Add(cascadeItem);
				}
			}
			finally {
				Thread.CurrentPrincipal = previousPrincipal;
			}
		}
		#endregion

		#region Synchronization
		private string processCommandUpdateText(string cmd) {
			if(!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized || DSOShouldSync) {
				return cmd;
			}
			return "exec acvscore.dbo.SetSyncContextForTriggerExecution 0; " + cmd + "; exec acvscore.dbo.SetSyncContextForTriggerExecution 1";
		}

		private bool DSOShouldSync {
			get {
				if(DataServiceEngine.ThreadByPassRulesForSepSAS) {
					return false;
				}
				if(!_shouldSync.HasValue) {
					_shouldSync = ShouldDSOSync(_dataObject, ClassInfo, _transactionManager);
				}
				return _shouldSync.Value;
			}
		}

		private static bool ShouldDSOSync(DataServiceObject dso, ClassInfoHolder cih, TransactionManager tm) {
			bool shouldSync = true;

			if(dso.IsPartitioned()) {
				if(!SqlSynchronizationServices.TypeSupportsReverseSync(cih.ObjectType)) {
					if(ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer) {
						shouldSync = CoreAppServerPartitions.GlobalPartitions.Contains(dso.ExtractPartitionIdForSync());
					}
					else {
						shouldSync = ApplicationServerClient.Instance.ApplicationServer.HasPartitionResponsibility(dso.ExtractPartitionIdForSync());
					}
				}
				else if(ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer) {
					int partitionId = dso.ExtractPartitionIdForSync();
					shouldSync = CoreAppServerPartitions.GlobalPartitions.Contains(partitionId) ||
						!ApplicationServerClient.Instance.ApplicationServer.HasPartitionResponsibility(partitionId);
				}
			}
			else {
				shouldSync = ApplicationServerRelatedObject(dso);
			}

			if(shouldSync) {
				if(dso is ISyncDSOShouldSyncOverride) {
					shouldSync = (dso as ISyncDSOShouldSyncOverride).DSOShouldSync();
				}
				else if(dso.State == ObjectState.Modified && dso.ChangedPropertyDictionary.Count > 0) {
					shouldSync = SynchronizationServices.DSOShouldSync(dso.ChangedProperties, cih, tm != null ? tm.Connection : null);
				}
			}

			return shouldSync;
		}

		internal static bool ApplicationServerRelatedObject(DataServiceObject dso) {
			CoreApplicationServer applicationServer = dso as CoreApplicationServer;
			if(applicationServer != null) {
				return ApplicationServerClient.IsMaster == applicationServer.IsMasterApplicationServer;
			}

			CoreAppServerPartitions partitions = dso as CoreAppServerPartitions;
			return partitions == null || partitions.IsGlobalPartition;
		}
		#endregion

		#region AddLookupProperties
		private void AddLookupProperties()
		{
			LookUpIDAttribute[] attribs = (LookUpIDAttribute[])this._dataObject.GetType().GetCustomAttributes(typeof(LookUpIDAttribute), true);
			if (attribs == null || attribs.Length == 0)
			{
				return;
			}

			foreach (LookUpIDAttribute attrib in attribs)
			{
				try
				{
					object persistentID = _dataObject[attrib.PersistProperty];
					if (persistentID == null)
					{
						continue;
					}

					int? intPersistentValue = persistentID as int?;
					if (intPersistentValue != null && intPersistentValue <= 0)
					{
						continue;
					}

					Guid? guidPersistentValue = persistentID as Guid?;
					if (guidPersistentValue != null && guidPersistentValue == Guid.Empty)
					{
						continue;
					}

					Type targetType = null;
					if (attrib.TargetType != null)
					{
						targetType = attrib.TargetType;
					}
					else
					{
						object callTypeProperty = _dataObject[attrib.PersistentTypeProperty];
						if (callTypeProperty != null)
						{
							targetType = TypeManager.Instance[(string)callTypeProperty];
						}
					}

					if (targetType == null)
					{
						continue;
					}
					
					string filter = attrib.TargetObjectID + " = ?";

					DataServiceObject dso = DataServiceEngine.Instance.Find(targetType.ToString(), filter, new object[] { persistentID }, false);

					if (dso != null)
					{
						_dataObject[attrib.PropertyName] = dso[attrib.TargetName];
					}
				}
				catch
				{
				}
			}
		}
		#endregion

		#region UpdateCachedProperties
		private void UpdateCachedProperties() {
			bool doIt = false;
			if(!doIt) { return; }

			// Update Cached Foreign Key Properties
			AddLookupProperties();
			
			foreach(
				string propertyName in
				_classInfo.CachedPropertyNames.Keys)
			{
				if(!_dataObject.ChangedPropertyDictionary.Keys.Contains(propertyName)) {
					// Get PropertyInfo
					PropertyInfo pi = 
						_dataObject.GetType().GetProperty(propertyName);

					// Get Cache Attribute
					object[] attribs = pi.GetCustomAttributes(
						typeof(PropertyCacheEnabledAttribute), false
					);
					
					PropertyCacheEnabledAttribute cacheAttribute = null;
					if(attribs.Length > 0) {
						cacheAttribute = attribs[0] as PropertyCacheEnabledAttribute;
						if(
							!cacheAttribute.DelayEvaluate &&
                            cacheAttribute.RequiredProperties.Any(c => _dataObject.ChangedPropertyDictionary.Keys.ToArray().Contains(c)))
						{
							System.ComponentModel.PropertyDescriptor pd = System.ComponentModel.TypeDescriptor.GetProperties(_classInfo.ObjectType)[propertyName];

							object oldValue = _dataObject[propertyName];
							object newValue = _dataObject.GetType().InvokeMember(
								propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, _dataObject, null
							);
							
                            if (pd == null || !pd.IsReadOnly) {
								_dataObject.Property[propertyName] = newValue;
							}
							else {
								_dataObject.ObjectData[propertyName] = newValue;
							}
							if(!_dataObject.ChangedPropertyDictionary.ContainsKey(propertyName)) {
								_dataObject.ChangedPropertyDictionary.Add(
									propertyName,
									new PropertyChangedEventArgs(propertyName,
									oldValue, newValue)
								);
							}
						}
					}
				}
			}
		}
		#endregion
        
        private static bool NonAuditedModificationAndContainers(DataServiceObject dso, TransactionManager tm)
        {
            if (NonSyncedModification(dso, tm))
            {
                if (dso.Container.RecursiveSearch(c => c.Container.Cast<IDataServiceObject>()).Where(t => NonSyncedModification(t as DataServiceObject, tm) == false).Count() == 0)
                    return true;
            }
            return false;
        }

        internal static ServerResult ProcessPersistOnRemoteServer(DataServiceObject dso) {
            if (!ApplicationServerClient.Instance.Initialized || !ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized) {
                return null;
            }

            TransactionManager tm = null;
            if (Transaction.Current != null) {
                tm = GetTransactionManager(Transaction.Current.TransactionInformation.LocalIdentifier);
            }

            int ownerPartition;
            if (dso.PersistLocal())
            {
                if (dso.State == ObjectState.New || NonSyncedModification(dso, tm))
                {
                    ownerPartition = -1;
                }
                else
                {
                    ownerPartition = dso.ExtractPartitionIdForSync();
                }
            }
            else
            {
                ownerPartition = dso.ExtractPartitionIdForSync();
            }

            ServerResult result = null;

            CoreApplicationServer currentApplicationServer = ApplicationServerClient.Instance.ApplicationServer;

            if (!currentApplicationServer.HasPartitionResponsibility(ownerPartition)) {
                if (NonAuditedModificationAndContainers(dso, tm)) {
                    return null;
                }

                CoreApplicationServer applicationServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(ownerPartition);
                if (applicationServer == null) {
                    if (PersistenceTraceSwitch.TraceError) {
                        Trace.WriteLine(string.Format("Could not find application server with responsibility for partition : {0}.", ownerPartition));
                    }
                    result = new ServerResult(new DataServiceException("SAVE_FAILED_REMOTESERVER_UNAVAILABLE", "Unknown"));
                    return result;
                }
                if (applicationServer.Equals(currentApplicationServer)) {
                    return null;
                }

                if (applicationServer.Status == ApplicationServerStatus.Synchronized) {
                    if ((!currentApplicationServer.IsMasterApplicationServer && currentApplicationServer.IsSynchronizing) || (currentApplicationServer.IsMasterApplicationServer && applicationServer.IsSynchronizing)) {
                        DataServiceEngine.ObjectCache[dso.ObjectKey] = null;

                        string serverOperator = ((OperationContext.Current == null) || (OperationContext.Current.ServiceSecurityContext == null)) ? "" : OperationContext.Current.ServiceSecurityContext.WindowsIdentity.Name;
                        if (string.IsNullOrEmpty(serverOperator) && OperationContext.Current != null) {
                            ClientInfo info = CallerContext.ActiveClientInfo;
                            if (info != null) {
                                serverOperator = info.WindowsPrincipal;
                            }
                        }
                        if (string.IsNullOrEmpty(serverOperator) && OperationContext.Current == null && DataServiceEngine.Instance.ServiceIdentity != null) {
                            serverOperator = DataServiceEngine.Instance.ServiceIdentity.Name;//If service calls from the appserver constructor ServiceSecurityContext is null and client info  
                        }
                        if (string.IsNullOrEmpty(serverOperator)) {
                            result = new ServerResult(new DataServiceException("SAVE_FAILED_REMOTE_OPERATOR"));
                        }
                        else {
                            result = ClientServerConnection.Instance.ServiceRequest(
                                typeof(IClientInterfaceEngine).FullName, "ProxyRequest",
                                applicationServer.ApplicationServerUri,
                                new object[] { "PersistObject", new object[] { dso }, serverOperator }
                            );
                        }

                        //do not remove this check for !ApplicationServerClient.ConnectionFailure  eventhough environment is multiserver for single sas deploymnet remote server will not be available. 
                        if (result == null || (result.Exception != null && result.Exception.GetType() == typeof(CommunicationException))) {
                            result = new ServerResult(new DataServiceException("SAVE_FAILED_REMOTESERVER_UNAVAILABLE", applicationServer.Name));
                        }
                        else {
                            if (result != null) {
                                if (result.Exception != null || result.Fault != null) {
                                    return result;
                                }
                            }

                            bool globalPartition = currentApplicationServer.IsMasterApplicationServer && !CoreAppServerPartitions.GlobalPartitions.Contains(ownerPartition) ||
                                !currentApplicationServer.IsMasterApplicationServer && CoreAppServerPartitions.GlobalPartitions.Contains(ownerPartition);
                            if (globalPartition && dso.State == ObjectState.MarkedForDeletion && result.OperationResult != null) {
                                // The resultant object will be an int, 0 = no plugin, -1 owner is different appserver, >0 rows deleted.
                                if (!(result.OperationResult is int) || ((int)result.OperationResult) > 0) {
                                    return result;
                                }
                                return null;
                            }
                            else {
                                if (dso.State == ObjectState.Modified && dso.ChangedPropertyDictionary.ContainsKey("PartitionID")) {
                                    CoreApplicationServer changeAppServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer((int)dso.ChangedPropertyDictionary["PartitionID"].OldValue);
                                    if (CoreAppServerPartitions.GlobalPartitions.Contains(ownerPartition) && !changeAppServer.Equals(applicationServer)) {
                                        ClassInfoHolder ciHolder = DataServiceEngine.Instance.GetClassInfo(dso.GetType());
                                        if (ciHolder != null) {
                                            int id = 0;
                                            if (dso.Property.Contains("ObjectID") && dso["ObjectID"] is int) {
                                                id = (int)dso["ObjectID"];
                                            }
                                            if (id != 0) {
                                                try {
                                                    if (ciHolder.IsMultiTableDerivation("PartitionID")) {
                                                        PersistentPropertyAttribute attrib = ciHolder.ProperyMap["PartitionID"];
                                                        if (attrib != null && attrib.TypeOwner != null) {
                                                            ClassInfoHolder typeOwner = DataServiceEngine.Instance.GetClassInfo(attrib.TypeOwner);
                                                            if (typeOwner != null) {
                                                                ciHolder = typeOwner;
                                                            }
                                                        }
                                                    }

                                                    using (SqlConnection connection = new SqlConnection(ciHolder.ConnectionString)) {
                                                        connection.Open();

                                                        using (SqlCommand cmd = new SqlCommand()) {
                                                            cmd.Connection = connection;
                                                            cmd.CommandType = CommandType.Text;
                                                            cmd.CommandText = string.Format("update {0} set PartitionID=@PartitionID where ObjectID = @ObjectID", ciHolder.SchemaTableName);
                                                            cmd.Parameters.Add("@PartitionID", SqlDbType.Int).Value = ownerPartition;
                                                            cmd.Parameters.Add("@ObjectID", SqlDbType.Int).Value = id;
                                                            int ret = cmd.ExecuteNonQuery();
                                                            if (ret == 0 && PersistenceTraceSwitch.TraceError) {
                                                                Trace.WriteLine(string.Format("Attempt to update local table {0}, object ID {1} to partition {2} did not change any rows", ciHolder.Table, id, ownerPartition));
                                                            }
                                                        }
                                                    }
                                                }
                                                catch (Exception exception) {
                                                    if (PersistenceTraceSwitch.TraceError) {
                                                        Trace.WriteLine(string.Format("Attempt to update local table {0}, object ID {1} to partition {2} failed because {3}.", ciHolder.Table, id, ownerPartition, exception.ToString()));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                return result;
                            }
                        }
                        return result;
                    }
                }
                result = new ServerResult(new DataServiceException("SAVE_FAILED_REMOTESERVER_UNAVAILABLE", applicationServer.Name));
            }
            return result;
        }

        private static bool NonSyncedModification(DataServiceObject dso, TransactionManager tm) {
            ClassInfoHolder ciHolder = DataServiceEngine.Instance.GetClassInfo(dso.GetType());
            if (!ciHolder.IsLinkTable || !ciHolder.CanDoubleHop) {
                if (dso.State == ObjectState.New || dso.State == ObjectState.MarkedForDeletion) {
                    return false;
                }
            }

            if (ciHolder.IsLinkTable && ciHolder.CanDoubleHop) {
                return true;
            }

            if (dso.State == ObjectState.Unchanged) {
                return true;
            }
            if (dso.State == ObjectState.Modified && dso.ChangedPropertyDictionary.Count > 0) {
                var changedProperties = SynchronizationServices.DSOChangedSyncProperties(dso.ChangedProperties, ciHolder, tm != null ? tm.Connection : null);
                if (dso is CoreApplicationServer) {
                    changedProperties.Remove("SynchronizationState");
                }
                string[] auditProperties = new string[] { "LastModifiedTime", "LastModifiedByID" };
                foreach (string changedProperty in changedProperties) {
                    if (!auditProperties.Contains(changedProperty, StringComparer.OrdinalIgnoreCase)) {
                        return false;
                    }
                }
                return true;
            }
            if (dso.State == ObjectState.Modified && dso.ChangedPropertyDictionary.Count == 0 && dso.Container != null) {
                return dso.Container.Count > 0;
            }
            return false;
        }

        private static void DataTableColumns(DataTable dt) {
            foreach (DataColumn column in dt.Columns) {
                Trace.WriteLine(column.ColumnName);
            }
        }

        private void UpdateLastModifiedInformation() {
            if (_dataObject.State != ObjectState.New && _dataObject.ChangedPropertyDictionary.Keys.Where(c => _classInfo.AuditProperties.ContainsKey(c)).Count() == 0) {
                IEnumerable<IDataServiceObject> containerProperty = _dataObject.Container.Where(c => c.GetType().GetCustomAttributes(typeof(ForceDirtyOnAggregate), false).Length > 0 && c.State != ObjectState.Unchanged);
                if (containerProperty.Count() == 0) {
                    return;
                }
            }

            if (_dataObject.Property.Contains("LastModifiedByID")) {
                _dataObject.Property["LastModifiedByID"] = _operator.Property["ObjectID"];
            }
            if (_dataObject.Property.Contains("LastModifiedTime")) {
                _dataObject.Property["LastModifiedTime"] = DateTime.UtcNow;
            }
        }

        private void ArgumentExceptionOccurred(ArgumentException aE) {
            DataServiceException dataServiceException = null;
            if (aE.Message.Contains("MaxLength")) {
                List<PersistentPropertyAttribute> persistentProperty = _classInfo.ProperyMap.Values.Where(prop => aE.Message.Contains("'" + prop.SourceColumn + "'")).ToList();
                if (persistentProperty.Count > 0) {
                    dataServiceException = new DataServiceException(
                        "INVALID_PROPERTY_LENGTH",
                        typeof(DataServiceException),
                        null,
                        new Type[] { persistentProperty[0].TypeOwner != null ? persistentProperty[0].TypeOwner : _dataObject.ClassType, null },
                        new object[] { persistentProperty[0].PropertyName });
                }
                else {
                    dataServiceException = new DataServiceException("INVALID_PROPERTY_LENGTH_NOPROP");
                }
                dataServiceException.WriteExceptionToEventLog = false;
                throw dataServiceException;
            }
            throw new DataServiceException("DATABASE_ERROR", aE);
        }

        #endregion

        //$FIX (VBCSBI-827)
        private void AuditPersistenceAction(int sequenceNumber, ObjectEditOperation operation) {
            if (!CoreAuthorizationProvider.Instance.Enabled) {
                return;
            }
            // We only want to audit for DBO managed database schema.
            if (CoreEnvironment.IsHybrid && DataServiceEngine.OverrideAuditType(_dataObject)) {
                if (_classInfo.SchemaName == null && string.Compare(_classInfo.ProviderGrammar.SchemaName.ToUpperInvariant(), "DBO") != 0) {
                    return;
                }
                if (_classInfo.SchemaName != null && string.Compare(_classInfo.SchemaName, "DBO") != 0) {
                    return;
                }
            }

            // Standalone or Server Context
            if (
                (CoreEnvironment.CrossfireDeployment != DeploymentType.Standalone) && 
                (OperationContext.Current == null)
            ) {
                return;
            }

            // If the persisted class has a suppress audit attribute, don't audit
            if(_dataObject.GetType().GetCustomAttributes(typeof(SuppressAudit), false).Length > 0)
            {
                return;
            }

            // We can't audit if there is no dataobject or operator
            if((_dataObject == null) || (_operator == null)) { return; }
            
            // Create a new audit log entry
            PropertyChangedEventArgs[] changedProperties = null;
            
            if(operation == ObjectEditOperation.ObjectChanged) {
                changedProperties = _dataObject.ChangedProperties;						
                
                // Audit only if the audit property list contains one of the modifed properties
                bool skipAudit = true;
                for(int i = 0; i < changedProperties.Length; i++) {
                    if(_classInfo.AuditProperties.Contains(changedProperties[i].Property)) {
                        skipAudit = false;
                        break;
                    }
                }
                
                if(skipAudit) {return;}
            }

            // Construct a data object that conforms to a bulk insert for the CoreAudit database type
            //$FIX (BI:1155)
            CoreDSO coreAudit = new CoreDSO(typeof(CoreAudit).FullName);
            coreAudit["GUID"] = Guid.NewGuid();
            coreAudit["EditOperation"] = operation;
            coreAudit["XmlMessage"] = "<LogMessage></LogMessage>";
            DateTime utc = DateTime.UtcNow;
            var offset = new TimeSpan(utc.Ticks - DateTime.Now.Ticks);
            coreAudit["ServerLocaleOffset"] = (int)Math.Round(offset.TotalMinutes, 0, MidpointRounding.AwayFromZero);
            coreAudit["ServerUTC"] = utc;
            coreAudit["ServerName"] = CoreEnvironment.MachineName;
            coreAudit["ServerUTC"] = DateTime.Now.ToUniversalTime();
            coreAudit["TransactionSequence"] = sequenceNumber;
            coreAudit["OperatorIdentity"] = _operator.Property["GUID"];
            coreAudit["OperatorName"] = _operator.Property["Name"];

            bool hasUUID = true;
            if (_dataObject.ObjectData.ContainsKey("GUID")) {
                coreAudit["PrimaryObjectIdentity"] = (Guid)_dataObject.ObjectData["GUID"];
            }
            else {
                hasUUID = false;
            }

            _dataObject.ObjectAuditInfo(coreAudit, changedProperties, _classInfo.NoAuditDetailProperties, _classInfo.AuditProperties, false, false);
 
            if(!coreAudit.ContainsKey("PrimaryObjectIdentity")) {
                return;
            }

            if ((string)coreAudit["XmlMessage"] == "<LogMessage></LogMessage>") {
                coreAudit["XmlMessage"] = null;
            }
            
            if(hasUUID) {
                // Type audited equals our saked type (Save)
                if(((Guid)coreAudit["PrimaryObjectIdentity"]).Equals((Guid)_dataObject.ObjectData["GUID"])) {
                    if(_dataObject.ObjectData.ContainsKey("Name") && !String.IsNullOrEmpty(_dataObject.ObjectData["Name"] as string)) {
                        coreAudit["PrimaryObjectName"] = (string)_dataObject.ObjectData["Name"];
                    }
                    else if(_dataObject.ObjectData.ContainsKey("GUID")) {
                        coreAudit["PrimaryObjectName"] = ((Guid)(_dataObject.ObjectData["GUID"])).ToString();
                    }
                    else if(_dataObject.ObjectData.ContainsKey("ObjectID")) {
                        coreAudit["PrimaryObjectName"] = Convert.ToString(_dataObject.ObjectData["ObjectID"]);
                    }

                    if(_dataObject.ObjectData.ContainsKey("PartitionID")) {
                        coreAudit["PrimaryPartitionID"] = (int)(_dataObject.ObjectData["PartitionID"]);
                    }
                    else {
                        coreAudit["PrimaryPartitionID"] = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                    }

                    coreAudit["PrimaryObjectType"] = _dataObject.GetType().FullName;
                    if(_dataObject.ObjectData.ContainsKey("GUID")) {
                        coreAudit["PrimaryObjectIdentity"] = (Guid) _dataObject.ObjectData["GUID"];
                    }

                    ObjectData objectDataArray = new ObjectData();
                    objectDataArray.TypeFullName = coreAudit.TypeFullName;
                    objectDataArray.Properties = coreAudit.Keys.Where(c => !c.Equals("ClassType")).ToArray();
                    objectDataArray.Values = objectDataArray.Properties.Select(prop => coreAudit[prop]).ToArray();

                    ServerResult result = DataServiceEngine.Instance.BulkInsert(new ObjectData[] { objectDataArray }, _transactionManager.Connection);
                    if (result.Exception != null) {
                        throw result.Exception;
                    }
                }
                else {
                    ProviderGrammar.AuditBulkPersistenceObject.BulkInsert(coreAudit, _transactionManager.Connection);
                }
            }
            else {
                ProviderGrammar.AuditBulkPersistenceObject.BulkInsert(coreAudit, _transactionManager.Connection);
            }
		}
	}
}
