using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using DataServiceProperties = LanneDex.CrossFire.Common.DataServiceLayer.Properties;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    #region ClassInfoHolder
    /// <summary>Class used to retrieve CrossFire DSO class attributes</summary>
    internal sealed class ClassInfoHolder : IDisposable
    {
        #region FIELDS
        /// <summary>
        /// Key of the discriminator entry in the property map: it is skipped in the
        /// duplicate-column check, and CheckMultiTableDerivation indexes ProperyMap with it, so a
        /// multi-table type without such an entry throws KeyNotFoundException there.
        /// </summary>
        public const string CLASSTYPE_COLUMN = "ClassType";
        public const int CLASSTYPE_COLUMN_SIZE = 500; // should match the setting in SCHEMA_VERSIONING
        private const int MIN_OCCURS_REFERENCE_TYPE = 0;
        private const int MIN_OCCURS_VALUE_TYPE = 1;
        private const int MAX_OCCURS_NON_ARRAY_TYPE = 1;
        private const string MAX_OCCURS_ARRAY_TYPE = "unbounded";
        private const string ARRAY_PREFIX_NAME = "ArrayOf";
        private const string SERIALIZATION_NAMESPACE_PREFIX = "http://www.vendor.example/xml/serialization/";
        /// <summary>
        /// Filled once in the constructor from TypeManager.FindTypesByBase; handed out only as a
        /// fresh array through DerrivedTypes.
        /// </summary>
        private List<Type> _derivedTypes = new List<Type>();
        private List<FieldInfo> _dsoFields = new List<FieldInfo>();
        /// <summary>
        /// Reverse dependency map built at the end of ParseObject: key is a required property name,
        /// value is an ArrayList of the cached property names that depend on it.
        /// </summary>
        private SortedList _cachedPropertyNamesToUpdate = new SortedList();
        private string _connectionString;
        private string _providerName;
        private string _grammarName;
        private string _schemaTableName;
        /// <summary>
        /// Template table; callers of the DataTable property get a clone, but
        /// addColumnsToDerivedTypes on a base type's holder writes straight into this instance.
        /// </summary>
        private DataTable _dataTable;
        /// <summary>
        /// Stays null until the DataRelations or DataMappings getter runs; only DataMappings fills
        /// it from attributes.
        /// </summary>
        private List<ChildCollectionAttribute> _dataRelations;
        private List<DataServiceCollectionMapping> _dataMappings;
        private Type _objectType;
        private bool _readOnlyPersistence;
        private string[] _primaryKeys;
        private string[] _properties;
        /// <summary>
        /// Cached property name to the names it requires; a value may be a null array, which the
        /// reverse-map loop in ParseObject skips.
        /// </summary>
        private Dictionary<string, string[]> _cachedPropertyNames;
        private MethodInfo[] _getMethods;
        /// <summary>
        /// Keyed by property name with InvariantCultureIgnoreCase, so the upper-cased lookups in
        /// BuildDataMappings still match. Besides this type's own properties it later holds clones
        /// taken from derived types, with TypeOwner set to the type whose table holds the column.
        /// </summary>
        private Dictionary<string, PersistentPropertyAttribute> _propAttribMap;
        /// <summary>
        /// Declaring type of property and a list of subclass types that have a reappropriated property
        /// </summary>
        internal Dictionary<string, List<Type>> PropertiesRequiringCaseStatement = new Dictionary<string, List<Type>>();
        /// <summary>
        /// Taken from the attribute in the constructor; fixTableNames may swap in the casing
        /// recorded in the catalog.
        /// </summary>
        private string _table;
        /// <summary>
        /// Like _table, but also feeds SchemaTableName, which IsSameDataStorageLocation compares.
        /// </summary>
        private string _syncTable;
        /// <summary>
        /// Null until ParseObject runs; fixTableNames, BuildORMDataStructures and TableInformation
        /// all dereference it.
        /// </summary>
        private ProviderGrammar _providerGrammar;
        /// <summary>
        /// Property name to audit option value; ParseObject stores 1 for binary and XML columns,
        /// and the option value from a NoAuditDetailAttribute otherwise.
        /// </summary>
        private Hashtable _noAuditDetailPropertyList = new Hashtable();
        /// <summary>
        /// Property name to marker: 0 for persisted non-key properties, 1 for cached properties
        /// marked AuditChange.
        /// </summary>
        private Hashtable _auditPropertyList = new Hashtable();
        private string _overrideSortProperty;
        private bool _isUDF;
        /// <summary>
        /// Column metadata keyed by upper-cased column name, loaded on first use by
        /// TableInformation.
        /// </summary>
        private Dictionary<string, CoreDSO> _tableInformation;
        /// <summary>
        /// Columns that FixSingleTableDerivation added to this table, kept so
        /// addColumnsToDerivedTypes can copy them; PostParseCleanup drops the list.
        /// </summary>
        private List<DataColumn> _addedColumns;
        #endregion

        #region STATIC_METHODS
        /// <summary>
        /// Two holders count as sharing storage when their database names match and their
        /// schema.table names match, both compared without regard to case. For example, database
        /// Sales with dbo.Orders matches SALES with DBO.ORDERS. If either holder is read-only the
        /// result is true without comparing anything, so read-only types are always treated as
        /// co-located.
        /// </summary>
        internal static bool IsSameDataStorageLocation(ClassInfoHolder classInfo1, ClassInfoHolder classInfo2)
        {
            if (classInfo1.ReadOnlyPersistence || classInfo2.ReadOnlyPersistence)
            {
                return true;
            }
            bool sameDataLocation = string.Compare(classInfo1.ProviderGrammar.DatabaseName, classInfo2.ProviderGrammar.DatabaseName, true) == 0
                && string.Compare(classInfo1.SchemaTableName, classInfo2.SchemaTableName, true) == 0;
            return sameDataLocation;
        }
        #endregion

        /// <value>Connection string of the database used to store data for the active class.</value>
        public string ConnectionString
        {
            get
            {
                return _connectionString;
            }
            internal set
            {
                _connectionString = value;
            }
        }

        /// <value>Name of the ADO.NET provider to use with the active class.</value>
        public string ProviderName
        {
            get
            {
                return _providerName;
            }
        }

        /// <value>Name of the provider grammar.</value>
        public string GrammarName
        {
            get
            {
                // Falls back to the provider name and caches it when neither the attribute nor the
                // base type's holder supplied a grammar name.
                if (_grammarName == null)
                {
                    _grammarName = ProviderName;
                }
                return _grammarName;
            }
        }

        /// <value>Schema and name of the table.</value>
        public string SchemaTableName
        {
            get
            {
                // Built from SchemaName and SyncTable, not Table; for example, schema DBO and sync
                // table Orders give "DBO.Orders". The cached value is kept until fixTableNames
                // resets it after correcting the casing.
                if (string.IsNullOrEmpty(this._schemaTableName))
                {
                    this._schemaTableName = string.Format("{0}.{1}", this.SchemaName, this.SyncTable);
                }
                return this._schemaTableName;
            }
        }

        /// <value>The active class server sync provider supposes reverse pass sync</value>
        public bool ReverseSyncSupported
        {
            get;
            private set;
        }

        public string SchemaName
        {
            get;
            internal set;
        }

        public MethodInfo RemoteProxyMethod
        {
            get;
            private set;
        }
        public bool HasRemoteProxyTypeInTree
        {
            get;
            private set;
        }
        public Type[] DerrivedTypes
        {
            get
            {
                // Copies the list on each call, so callers cannot change the holder's set of
                // derived types.
                return this._derivedTypes.ToArray();
            }
        }
        public List<string> NotificationSuppresions
        {
            get;
            private set;
        }

        /// <value>CrossFire persistence attribute</value>
        internal PersistentClassAttribute PersistentClassAttribute
        {
            get;
            private set;
        }

        /// <value>The data table associated with the DSO.</value>
        public DataTable DataTable
        {
            get
            {
                // Clone copies columns and constraints but no rows and not the default view's
                // sort, so the sort is copied by hand. Each call builds a new table, so changes a
                // caller makes never reach the template.
                DataTable dataTable = _dataTable.Clone();
                dataTable.DefaultView.Sort = _dataTable.DefaultView.Sort;

                return dataTable;
            }
        }

        public bool TypeIsPermissioned
        {
            get;
            private set;
        }
        public bool IsLinkTable
        {
            get;
            private set;
        }

        /// <value>The ClassInfo states that there is more than one "hop" from the server to the data.</value>
        public bool CanDoubleHop
        {
            get;
            private set;
        }

        /// <value>CrossFire parent-child data relationship</value>
        public ChildCollectionAttribute[] DataRelations
        {
            get
            {
                // Creates an empty list rather than reading ChildCollectionAttribute; the
                // attributes are loaded only by the DataMappings getter.
                if (_dataRelations == null)
                {
                    _dataRelations = new List<ChildCollectionAttribute>();
                }

                return _dataRelations.ToArray();
            }
        }

        /// <value>Data relationship mapping</value>
        public List<DataServiceCollectionMapping> DataMappings
        {
            get
            {
                if (_dataMappings == null)
                {
                    _dataMappings = new List<DataServiceCollectionMapping>();

                    // Reads child collection attributes, including inherited ones. _dataMappings
                    // is assigned before BuildDataMappings runs because that method appends to it.
                    // With no attributes the empty list is cached and _dataRelations is left
                    // alone.
                    ChildCollectionAttribute[] childAttributes = Attribute.GetCustomAttributes(ObjectType, typeof(ChildCollectionAttribute), true) as ChildCollectionAttribute[];
                    // Mappings are built whenever child collection attributes exist, replacing any
                    // empty relation list left behind by the DataRelations getter.
                    if (childAttributes.Length != 0)
                    {
                        _dataRelations = new List<ChildCollectionAttribute>(childAttributes);
                        BuildDataMappings();
                    }
                }
                return _dataMappings;
            }
        }
        public DataTableMapping DataTableMapping
        {
            get
            {
                // Source table is the mapped table; the DataSet table name is the type's full
                // name. A column mapping is added only where the column name differs from the
                // property name apart from case, and never for FK-get properties. For example,
                // column ORD_ID for property OrderId is mapped, while OBJECTID for ObjectID is
                // not.
                DataTableMapping dataTableMapping = new DataTableMapping(_table, _objectType.FullName);

                foreach (PersistentPropertyAttribute popertyAttribute in _propAttribMap.Values)
                {
                    if (!String.Equals(popertyAttribute.SourceColumn.ToUpper(CultureInfo.InvariantCulture),
                            popertyAttribute.PropertyName.ToUpper(CultureInfo.InvariantCulture)) && !popertyAttribute.IsFKPropertyGet)
                    {
                        dataTableMapping.ColumnMappings.Add(_providerGrammar.DataBaseStringFormatting(popertyAttribute.SourceColumn),
                            popertyAttribute.PropertyName);
                    }
                }
                return dataTableMapping;
            }
        }

        /// <value>CLR type</value>
        public Type ObjectType
        {
            get
            {
                return _objectType;
            }
        }
        public Type ForceUpcastToDerivedType
        {
            get;
            set;
        }
        public bool SuppressUpcastOnFind
        {
            get;
            set;
        }
        public bool NeedsRefreshAfterInsert
        {
            get;
            set;
        }
        /// <value>Read Only ClassInfo flag</value>
        public bool ReadOnlyPersistence
        {
            get
            {
                return _readOnlyPersistence;
            }
        }
        internal CascadeDelete CascadeDeleteAttribute
        {
            get;
            private set;
        }

        /// <value>Table primary keys</value>
        public string[] PrimaryKeys
        {
            get
            {
                return _primaryKeys;
            }
        }
        /// <summary>Get routine for _dsoFields</summary>
        /// <remarks>List of DataMember DSO fields (FieldInfo) on the ClassInfo</remarks>
        internal List<FieldInfo> dsoFields
        {
            get
            {
                return _dsoFields;
            }
        }
        /// <value>Table properties</value>
        public string[] Properties
        {
            get
            {
                return _properties;
            }
        }
        /// <value>Cached properties dependency dictionary</value>
        public Dictionary<string, string[]> CachedPropertyNames
        {
            get
            {
                return _cachedPropertyNames;
            }
            set
            {
                _cachedPropertyNames = value;
            }
        }

        internal DataColumn CloneDataColumn(String columnName)
        {
            // Goes through the DataTable getter, so the whole template is cloned before the column
            // is picked out. The method returns null for an unknown name. Only the name, type,
            // nullability, DateTimeMode and extended properties are copied; MaxLength,
            // DefaultValue, ReadOnly and AutoIncrement keep their defaults.
            DataColumn srcCol = DataTable.Columns[columnName];
            if (srcCol == null)
            {
                return null;
            }

            DataColumn destCol = new DataColumn(srcCol.ColumnName, srcCol.DataType);
            destCol.AllowDBNull = srcCol.AllowDBNull;
            destCol.DateTimeMode = srcCol.DateTimeMode;
            foreach(object key in srcCol.ExtendedProperties.Keys)
            {
                destCol.ExtendedProperties[key] = srcCol.ExtendedProperties[key];
            }

            return destCol;
        }

        /// <value>Cached properties reverse dependency dictionary</value>
        public SortedList CachedPropertyNamesToUpdate
        {
            get
            {
                return _cachedPropertyNamesToUpdate;
            }
            set
            {
                _cachedPropertyNamesToUpdate = value;
            }
        }
        /// <value>Cached properties "get" method list</value>
        public MethodInfo[] GetMethods
        {
            get
            {
                return _getMethods;
            }
        }
        /// <value>Property to table column mapping</value>
        public Dictionary<string, PersistentPropertyAttribute> ProperyMap
        {
            get
            {
                return _propAttribMap;
            }
        }
        internal bool DoesPropertyPersist(string propName)
        {
            // Case-insensitive because of the map's comparer, and true also for properties merged
            // in from derived types.
            return ProperyMap.ContainsKey(propName);
        }

        /// <summary>The source table to sync with is set </summary>
        public string Table
        {
            get
            {
                return _table;
            }
        }
        /// <summary>The logical table used for replication metadata is set</summary>
        public string SyncTable
        {
            get
            {
                return _syncTable;
            }
        }
        public bool SkipStartupSync
        {
            get;
            private set;
        }
        public ProviderGrammar ProviderGrammar
        {
            get
            {
                return _providerGrammar;
            }
        }
        public Hashtable NoAuditDetailProperties
        {
            get
            {
                return _noAuditDetailPropertyList;
            }
        }
        public Hashtable AuditProperties
        {
            get
            {
                return _auditPropertyList;
            }
        }
        public bool SuppressAudit
        {
            get;
            private set;
        }

        public string OverrideSortColumn
        {
            get
            {
                return this.PersistentClassAttribute.OverrideSortColumn;
            }
        }

        public string AdditionalSortColumns
        {
            get
            {
                return this.PersistentClassAttribute.AdditionalSortColumns;
            }
        }

        public string OverrideSortProperty
        {
            get
            {
                // Finds the property whose SourceColumn equals the override column exactly, with
                // case counting. The result is cached only when a match is found; with no match it
                // returns null and scans again on the next call. For example, override column
                // ORDER_DATE with a property OrderDate whose SourceColumn is ORDER_DATE gives
                // "OrderDate".
                if (!string.IsNullOrEmpty(this.OverrideSortColumn) && this._overrideSortProperty == null)
                {
                    foreach (PersistentPropertyAttribute propertyAttribute in this.ProperyMap.Values)
                    {
                        if (propertyAttribute.SourceColumn == this.OverrideSortColumn)
                        {
                            this._overrideSortProperty = propertyAttribute.PropertyName;
                            break;
                        }
                    }
                }
                return this._overrideSortProperty;
            }
        }

        public bool isUDF
        {
            get
            {
                return _isUDF;
            }
        }

        /// <summary>
        /// Class constructor for ClassInfoHolder
        /// </summary>
        /// <param name="objectType">CLR type</param>
        public ClassInfoHolder(Type objectType)
        {
            // Tests whether the Type object itself is a UDFType instance, not whether the type
            // derives from one; the UDFExtendedType checks elsewhere follow the same pattern.
            _isUDF = typeof(UDFType).IsInstanceOfType(objectType);
            
            // A non-inherited lookup comes first: finding the attribute on the type itself makes
            // it the owner. Only if that fails is the inherited lookup tried, and then connection
            // details come from the base type's holder.
            PersistentClassAttribute = Attribute.GetCustomAttribute(objectType, typeof(PersistentClassAttribute),false) as PersistentClassAttribute;
            if (PersistentClassAttribute == null)
            {
                PersistentClassAttribute = Attribute.GetCustomAttribute(objectType, typeof(PersistentClassAttribute),true) as PersistentClassAttribute;
                if(PersistentClassAttribute == null)
                {
                    String message =  String.Format(CultureInfo.CurrentCulture, DataServiceProperties.Resources.MISSING_CLASSATTRIBUTE, typeof(PersistentClassAttribute).Name, objectType.FullName);
                    // With no attribute anywhere in the hierarchy, the holder is flagged invalid
                    // and returned with the object type, table and connection fields left unset.
                    InvalidClassInfo = true;
                    return;
                }
            }
            else
            {
                OwnsPersistentClassAttribute = true;
            }

            _readOnlyPersistence = PersistentClassAttribute.ReadOnlyPersistence;
            _objectType = objectType;

            DbConnectionAttribute dbConnectInfo = null;

            //Look for db connection information
            if (OwnsPersistentClassAttribute)
            {
                //Use app.config connection information if it has been defined
                ConnectionStringSettings connSettings = CoreEnvironment.GetConnectionString(_objectType.Namespace);
                if (connSettings != null)
                {
                    // A configured entry with an empty connection string is a configuration error:
                    // it is traced and then thrown.
                    if (String.IsNullOrEmpty(connSettings.ConnectionString))
                    {
                        string message = String.Format(CultureInfo.CurrentCulture, DataServiceProperties.Resources.NULL_CONNECTION_STRING, _objectType.Namespace);
                        Trace.TraceError(message);
                        throw new ConfigurationErrorsException(message);
                    }
                    _connectionString = connSettings.ConnectionString;
                    if (String.IsNullOrEmpty(connSettings.ProviderName))
                    {
                        // An entry without a provider name uses the first entry of
                        // SupportedProviders.
                        _providerName = DbConnectionAttribute.SupportedProviders[0];
                    }
                    else
                    {
                        string connProviderName = connSettings.ProviderName;
                        // Matching ignores case, and the spelling from SupportedProviders is
                        // stored, so a configured value that differs only in case is replaced by
                        // the canonical one.
                        foreach (String strSupportedProvider in DbConnectionAttribute.SupportedProviders)
                        {
                            if (String.Compare(connProviderName, strSupportedProvider, true, CultureInfo.InvariantCulture) == 0)
                            {
                                _providerName = strSupportedProvider;
                                break;
                            }
                        }
                        // No supported provider matched, so _providerName is still null and
                        // configuration fails.
                        if (_providerName == null)
                        {
                            string message = String.Format(CultureInfo.CurrentCulture, DataServiceProperties.Resources.UNSUPPORTED_PROVIDER, connProviderName);
                            Trace.TraceError(message);
                            throw new ConfigurationErrorsException(message);
                        }
                    }
                }
                else         //if there is no app.config connection information use the DbConnection Attribute
                {
                    // Without a configuration entry the assembly must carry a
                    // DbConnectionAttribute; its absence is traced and thrown.
                    dbConnectInfo = Attribute.GetCustomAttribute(_objectType.Assembly, typeof(DbConnectionAttribute)) as DbConnectionAttribute;
                    if (dbConnectInfo == null)
                    {
                        Trace.TraceError("The DbConnectionAttribute is not defined in the assembly containing {0}", _objectType);
                        throw new DataServiceException("MISSING_DBCONNECTIONATTRIBUTE", typeof(DbConnectionAttribute).Name, _objectType.FullName);
                    }
                    _connectionString = dbConnectInfo.ConnectionString;
                    _providerName = dbConnectInfo.ProviderName;
                }

                // Even when configuration supplied the connection, the assembly attribute is still
                // read, here only for its SchemaName.
                if (dbConnectInfo == null)
                {
                    dbConnectInfo = Attribute.GetCustomAttribute(_objectType.Assembly, typeof(DbConnectionAttribute)) as DbConnectionAttribute;
                }

                if (dbConnectInfo != null)
                {
                    this.SchemaName = dbConnectInfo.SchemaName;
                }

                // May be null; the GrammarName getter then falls back to the provider name.
                _grammarName = PersistentClassAttribute.GrammarName;
            }
            else
            {
                // Walks up to the nearest base type that declares the attribute itself. This ends
                // because the inherited lookup above already found one.
                Type type = this._objectType.BaseType;
                while (true)
                {
                    PersistentClassAttribute persistentClassAttribute = Attribute.GetCustomAttribute(type, typeof(PersistentClassAttribute), false) as PersistentClassAttribute;
                    if (persistentClassAttribute != null)
                    {
                        break;
                    }
                    
                    type = type.BaseType;
                }
                
                // Getting the base holder may construct it, and the derived type reuses its
                // connection, provider, schema and grammar.
                ClassInfoHolder baseClassInfo = DataServiceEngine.Instance.GetClassInfo(type);
                _connectionString = baseClassInfo.ConnectionString;
                _providerName = baseClassInfo.ProviderName;
                this.SchemaName = baseClassInfo.SchemaName;
                _grammarName = baseClassInfo.GrammarName;
            }

            if (string.IsNullOrEmpty(this.SchemaName))
            {
                // Any missing schema name becomes DBO.
                this.SchemaName = "DBO";
            }

            _table = PersistentClassAttribute.Table;
            _syncTable = PersistentClassAttribute.SyncTable;
            CanDoubleHop = PersistentClassAttribute.CanDoubleHop;
            SkipStartupSync = PersistentClassAttribute.SkipStartupSync;
            ReverseSyncSupported = PersistentClassAttribute.ReverseSyncSupported;
            NeedsRefreshAfterInsert = PersistentClassAttribute.NeedsRefreshAfterInsert;

            _dataTable = new DataTable(_objectType.FullName);
            // Invariant locale keeps sorting and string comparison in the template independent of
            // the server's culture.
            _dataTable.Locale = CultureInfo.InvariantCulture;

            // With BypassAuthorization the type is never permissioned. Otherwise a property named
            // HasPermissions on the type is read as a public static property by reflection, and
            // without one the DataServiceObject default is used.
            if (!PersistentClassAttribute.BypassAuthorization)
            {
                if (_objectType.GetProperty("HasPermissions") != null)
                {
                    TypeIsPermissioned = (bool)_objectType.InvokeMember("HasPermissions", BindingFlags.Static | BindingFlags.Public | BindingFlags.GetProperty, null, null, null);
                }
                else
                {
                    TypeIsPermissioned = DataServiceObject.HasPermissions;
                }
            }
            else
            {
                TypeIsPermissioned = false;
            }

            // Derived types come from TypeManager's scan; FixSingleTableDerivation,
            // CheckMultiTableDerivation and addColumnsToDerivedTypes iterate them.
            _derivedTypes.AddRange(TypeManager.Instance.FindTypesByBase(_objectType));
            // Only an attribute declared on this type itself suppresses audit; one on a base type
            // is ignored.
            SuppressAudit = _objectType.GetCustomAttributes(typeof(SuppressAudit), false).Length != 0;
        }
        /// <summary>
        /// Set only when no PersistentClassAttribute was found; the constructor then returns early.
        /// </summary>
        internal bool InvalidClassInfo
        {
            get;
            private set;
        }
        /// <summary>
        /// True only when the attribute is declared on the type itself; inheriting types copy their
        /// base's connection settings and are skipped by several derivation checks.
        /// </summary>
        internal bool OwnsPersistentClassAttribute
        {
            get;
            set;
        }
        /// <summary>Repair table naming issues</summary>
        /// <remarks>Corrects wrong table Naming convention.  Schema does NOT have to be lower case</remarks>
        internal void fixTableNames()
        {
            // Replaces the casing of the schema, table and sync table with what the catalog
            // records, then does the same for columns. It needs ParseObject to have created the
            // grammar. Mismatches are collected into one message that is traced only when warnings
            // are on and something was appended.
            string baseMessage = "Schema/Attribute mismatch\nType: " + this.ObjectType.FullName;
            StringBuilder message = new StringBuilder(baseMessage);

            // The schema is corrected first, so the table and sync-table lookups that follow use
            // the corrected schema. The lookup key is upper-cased, so the match itself ignores
            // case.
            string schemaName = this.getSchemaName(this.SchemaName, this.Table);

            if (string.Compare(this.SchemaName, schemaName) != 0)
            {
                message.Append(String.Format("\nSchema Name Casing:\n\tAttribute: {0}\n\tSchema: {1}", this.SchemaName, schemaName));
                this.SchemaName = schemaName;
            }

            string tableName = this.getTableName(this.SchemaName, this.Table);

            if (string.Compare(this.Table, tableName) != 0)
            {
                message.Append(String.Format("\nTable Name Casing:\n\tAttribute: {0}\n\tSchema: {1}", this.Table, tableName));
                this._table = tableName;
            }

            // The sync table is looked up under the same schema as the main table.
            tableName = this.getTableName(this.SchemaName, this.SyncTable);

            if (string.Compare(this.SyncTable, tableName) != 0)
            {
                message.Append(String.Format("\nSyncTable Name Casing:\n\tAttribute: {0}\n\tSchema: {1}", this.SyncTable, tableName));
                this._syncTable = tableName;
            }

            // These values were derived from the old names: the cached schema.table is rebuilt on
            // next read, and the grammar recomputes its paths and alias.
            this._schemaTableName = null;
            this._providerGrammar.SetTablePaths();
            this._providerGrammar.TableAlias = null;


            if (DataServiceEngine.ClassInfoTrace.TraceWarning && message.ToString() != baseMessage)
            {
                Trace.WriteLine(message.ToString());
            }

            FixColumnNames();
        }

        /// <summary>
        /// For each mapped property this finds the column metadata from the catalog and adopts its
        /// casing and nullability. Columns of this table are looked up here; columns owned by
        /// another non-UDF type are looked up in that type's holder. Nothing happens when this
        /// table's metadata is null or empty, for example when the database is missing.
        /// </summary>
        private void FixColumnNames()
        {
            if (this.TableInformation != null && this.TableInformation.Count > 0)
            {
                foreach (PersistentPropertyAttribute colAttr in _propAttribMap.Values)
                {
                    CoreDSO columnInfo = null;
                    // TypeOwner null means the column lives in this holder's own table.
                    bool isMainTypeOfClassInfoHolder = colAttr.TypeOwner == null;
                    if (isMainTypeOfClassInfoHolder)
		            {
		                if (this.TableInformation.ContainsKey(colAttr.SourceColumn.ToUpper(CultureInfo.InvariantCulture)))
		                {
		                    columnInfo = this.TableInformation[colAttr.SourceColumn.ToUpper(CultureInfo.InvariantCulture)];
		                }
		            }
                    else if (!colAttr.isUDF)
                    {
                        ClassInfoHolder ownerCI = DataServiceEngine.Instance.GetClassInfo(colAttr.TypeOwner);
                        if (ownerCI.TableInformation != null && ownerCI.TableInformation.ContainsKey(colAttr.SourceColumn.ToUpper(CultureInfo.InvariantCulture)))
                        {
                            columnInfo = ownerCI.TableInformation[colAttr.SourceColumn.ToUpper(CultureInfo.InvariantCulture)];
                        }
                    }

    		        if (columnInfo != null)
		            {
		                string baseMessage = "Schema/Attribute mismatch\nType: " + this.ObjectType.FullName;
		                StringBuilder message = new StringBuilder(baseMessage);

		                string columnName = (string)columnInfo["ColumnName"];
		                // Case-sensitive compare, so a column differing only in case takes the
		                // catalog spelling.
		                if (string.Compare(columnName, colAttr.SourceColumn) != 0)
		                {
		                    message.Append(String.Format("\nColumn Name Casing:\n\tAttribute: {0}\n\tSchema: {1}", colAttr.SourceColumn, columnName));
		                    colAttr.SourceColumn = columnName;
		                }

		                // A null DataLength counts as -1. A size mismatch is only reported;
		                // colAttr.Size keeps the attribute's value.
		                int size = columnInfo["DataLength"] == null ? -1 : (int)columnInfo["DataLength"];
		                if (size != colAttr.Size)
		                {
		                    message.Append(String.Format("\nColumn Size: \n\tAttribute: {0}\n\tSchema: {1}",
		                                                 colAttr.Size, size));
		                }

			            // DBNullable always takes the catalog value, while Nullable keeps the
			            // attribute's value; a difference is only reported.
			            colAttr.DBNullable = (bool)columnInfo["IsNullable"];
		                if (colAttr.DBNullable != colAttr.Nullable)
		                {
		                    message.Append(String.Format("\nNullable: \n\tAttribute: {0}\n\tSchema: {1}",
		                                                 colAttr.Nullable, colAttr.DBNullable));
		                }

		                if (DataServiceEngine.ClassInfoTrace.TraceWarning && message.ToString() != baseMessage)
		                {
		                    Trace.WriteLine(message.ToString());
                        }
		            }
                }
            }
        }
        /// <summary>
        /// Build DataSet structures for O-R persistence
        /// </summary>
        internal void BuildORMDataStructures()
        {
            // Column names and sizes are aligned before derivation is worked out. Single-table
            // derivation must run first, because it adds derived columns to this map and
            // CheckMultiTableDerivation then skips columns already present.
            FixColumnNames();
            try
            {
                FixSingleTableDerivation();
                CheckMultiTableDerivation();

                // Shared by all holders: the first multi-table holder seen for a database supplies
                // its connection string.
                if (IsMultiTable && !ClassInfoHolder.MultiTableConnectionStrings.ContainsKey(this.ProviderGrammar.DatabaseName))
                {
                    ClassInfoHolder.MultiTableConnectionStrings.Add(this.ProviderGrammar.DatabaseName, ConnectionString);
                }

                //A derived type may be multi-table but even if it isn't we need to check if it is part of the derivedclasses
                if (!ReadOnlyPersistence && !isUDF)
                {

                    // Collects the holders of the types in this type's derivation list that own
                    // their attribute and are writable; null holders are dropped.
                    var classInfos = (

                                         from t in TypeManager.Instance.DeriviationListForType(ObjectType.FullName).Cast<String>()
                                         select new
                                         {
                                             t,
                                             cI = DataServiceEngine.Instance.GetClassInfo(TypeManager.Instance[t]),

                                         } into a
                                         where a.cI != null && !a.t.Equals(this.ObjectType) && a.cI.OwnsPersistentClassAttribute && !a.cI.ReadOnlyPersistence

                                         select a.cI).ToList();

                    List<PersistentPropertyAttribute> combinedPropertyAttributes = new List<PersistentPropertyAttribute>();
                    foreach (ClassInfoHolder classInfo in classInfos)
                    {
                        // Only columns each type stores in its own table count, and the
                        // discriminator column is left out.
                        combinedPropertyAttributes.AddRange(from c in classInfo.ProperyMap.Values
                                                            where c.TypeOwner == null && !c.SourceColumn.Equals(ClassInfoHolder.CLASSTYPE_COLUMN)
                                                            select c);
                    }

                    // Groups by source column, so a column mapped by two or more of these types
                    // forms a group; for example, two derived types that both map Status give one
                    // group with a count of 2.
                    var verify = combinedPropertyAttributes.GroupBy(z => z.SourceColumn).Where(g => g.Count() > 1).ToList();

                    if (verify.Count > 0)
                    {
                        // Each duplicated column maps to the types whose own property map has an
                        // entry named like that column with TypeOwner null; these lists drive the
                        // reordering below.
                        PropertiesRequiringCaseStatement = verify.ToDictionary(c => c.Key, c => (from y in classInfos where y.OwnsPersistentClassAttribute && y.ProperyMap.ContainsKey(c.Key) && y.ProperyMap[c.Key].TypeOwner == null select y.ObjectType).ToList());

                        // Update ordering to ensure redefined (NEW keyword) properties are highest in hierarchy
                        foreach (List<Type> lstSubTypes in PropertiesRequiringCaseStatement.Values)
                        {
                            foreach (Type subClass in lstSubTypes)
                            {
                                // Each listed type missing from OrderedDerivationList is inserted
                                // directly after the last entry it derives from, scanning from the
                                // end. For example, with [Base, A] and B deriving from A, the scan
                                // stops at index 1 and B goes to index 2.
                                if (!OrderedDerivationList.Contains(subClass))
                                {
                                    int typesBehindIndex = 0;
                                    // Is this class I'm looking at older than one of the current child classes (subclass of)
                                    // if it is then it really doesn't belong here due to
                                    // MySub.MyProp (NEW) : MyBase.MyProp
                                    typesBehindIndex = OrderedDerivationList.Count - 1;
                                    for (; typesBehindIndex >= 0; typesBehindIndex--)
                                    {
                                        Type orderedSubClass = OrderedDerivationList[typesBehindIndex];
                                        // UDF extended types are unwrapped to their underlying
                                        // system type so the subclass test compares real CLR
                                        // types.
                                        if (typeof(UDFExtendedType).IsInstanceOfType(orderedSubClass))
                                        {
                                            orderedSubClass = ((UDFExtendedType)orderedSubClass).UnderlyingSystemType;
                                        }
                                        if (subClass.IsSubclassOf(orderedSubClass))
                                        {
                                            typesBehindIndex++;
                                            break;
                                        }
                                    }
                                    this.OrderedDerivationList.Insert(typesBehindIndex, subClass);
                                }
                            }
                        }


                        // Lists each duplicated column with the types that declare it, traced only
                        // when warnings are enabled.
                        if (DataServiceEngine.ClassInfoTrace.TraceWarning)
                        {
                            String baseClassName = ObjectType.FullName;
                            String messageBuffer = String.Empty;
                            foreach (var prop in verify)
                            {
                                String propMessage = String.Format("\nProperty: {0}\n", prop.Key);

                                foreach (Type type in PropertiesRequiringCaseStatement[prop.Key])
                                {
                                    propMessage += String.Format("     Declaring Types: {0}\n", type.FullName);
                                }
                                messageBuffer += propMessage;
                            }
                            String message = String.Format("Duplicate Property Name declarations in derived classes\nBaseClass: {0}\n\n{1}", baseClassName, messageBuffer);
                            Trace.WriteLine(message);
                        }
                    }
                }

                // SQL is built from the property map, so this must follow the derivation merging
                // above.
                _providerGrammar.BuildSqlStatements();

                //The table information for the derived types has changed, need to clear
                if (IsMultiTable)
                {
                    // Owner types now found to share this holder's storage have their properties'
                    // TypeOwner cleared, so those columns count as this table's own. The owner's
                    // SQL is rebuilt in the finally block; needRebuild is never reset, so once
                    // set, every later owner in the loop is rebuilt as well.
                    bool needRebuild = false;
                    List<Type> derivedTypes = ProperyMap.Values.Where(colAttr => colAttr.TypeOwner != null).Select(colAttr => colAttr.TypeOwner).Distinct().ToList();
                    foreach (Type type in derivedTypes)
                    {
                        ClassInfoHolder derivedClassInfo = DataServiceEngine.Instance.GetClassInfo(type);
                        try
                        {
                            if (ClassInfoHolder.IsSameDataStorageLocation(this, derivedClassInfo))
                            {
                                List<PersistentPropertyAttribute> derivedProperties =
                                    ProperyMap.Values.Where(
                                        prop =>
                                        prop.TypeOwner != null && prop.TypeOwner.Equals(type) && !prop.IsFKPropertyGet).
                                        ToList();
                                foreach (PersistentPropertyAttribute key in derivedProperties)
                                {
                                    key.TypeOwner = null;
                                }
                                needRebuild = true;
                            }
                        }
                        finally
                        {
                            if (needRebuild)
                            {
                                derivedClassInfo.ProviderGrammar.BuildSqlStatements();
                            }
                        }
                    }

                    // Test to see if classinfo is now not a multitable due to a set of overrides that all are within the same database schema and table.
                    if (!typeof(UDFExtendedType).IsInstanceOfType(ObjectType))
                    {
                        // With no property owned by another type left, a non-UDF type stops being
                        // multi-table and its derivation list is dropped.
                        if (ProperyMap.Values.Count(c => c.TypeOwner != null) == 0)    // Look for a Pure UDF type with no single table derivation base
                        {
                            IsMultiTable = false;
                            OrderedDerivationList = null;
                        }
                    }

                    if (OrderedDerivationList != null)
                    {
                        // Distinct database names over the ordered derivation list, in order of
                        // first appearance.
                        StorageLocations = ( from c in OrderedDerivationList select DataServiceEngine.Instance.GetClassInfo(c).ProviderGrammar.DatabaseName).Distinct().ToList();
                    }
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is wrapped in a MappingException; other exceptions pass
                // through unchanged.
                throw new MappingException(DataServiceProperties.Resources.MAPPING_EXCEPTION, ex);
            }
            // A composite key counts as a link table when the number of foreign keys whose local
            // property is a key column equals the key count. For example, keys OrderId and
            // ProductId with a foreign key on each give 2 equals 2. A double-hop class with a
            // composite key is also treated as a link table.
            if (PrimaryKeys.Length > 1)
            {
                if (this.ProviderGrammar.ForeignKeys != null && this.ProviderGrammar.ForeignKeys.Count(c => PrimaryKeys.Contains(c.LocalProperty)) == this.PrimaryKeys.Length)
                {
                    IsLinkTable = true;
                }
                if (!IsLinkTable && CanDoubleHop)
                {
                    IsLinkTable = true;
                }
            }

            // Foreign keys whose local or foreign type is still unresolved are handed to the
            // grammar to complete; the query is evaluated lazily as the loop enumerates it.
            IEnumerable<ForeignKey> fkIsNullOrSetByRecurrsion = 
                from fk in this.ProviderGrammar.ForeignKeys
                where fk.LocalType == null || fk.ForeignType == null
                select fk;

            foreach (ForeignKey fk in fkIsNullOrSetByRecurrsion)
            {
                this.ProviderGrammar.FixFKLink(fk);
            }
        }

        /// <summary>
        /// Set only for multi-table holders that keep a derivation list; otherwise it stays null.
        /// </summary>
        internal List<string> StorageLocations { get; private set; }

        internal void LoadCascadeDeletes()
        {
            // The lookups inherit, so the first pass on ObjectType already finds the nearest
            // declaration and the loop stops there. The attribute stays set even when loading the
            // cascade cache throws, because that exception is swallowed.
            if (Attribute.IsDefined(this.ObjectType, typeof(CascadeDelete), true))
            {
                for (System.Type type = this.ObjectType; type != typeof(DataServiceObject); type = type.BaseType)
                {
                    CascadeDelete attribute = Attribute.GetCustomAttribute(type, typeof(CascadeDelete), true) as CascadeDelete;

                    if (attribute != null)
                    {
                        CascadeDeleteAttribute = attribute;
                        try
                        {
                            CascadeDeletionCache.LoadCascadeDeleteType(this);
                        }
                        catch (Exception)
                        {
                            // No action
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Loaded on first use through the shared core operator holder's provider and connection,
        /// so CoreOperatorCI must already be set. When the database is missing, null is returned
        /// and nothing is cached, so the check repeats on each access. The query uses the
        /// attribute's Table, not the casing-corrected one. Two columns whose names are equal once
        /// upper-cased would make ToDictionary throw.
        /// </summary>
        internal Dictionary<string, CoreDSO> TableInformation 
        {
            get
            {
                if (_tableInformation == null)
                {
                    if (ProviderGrammar.DbIsMissing(this._providerGrammar.DatabaseName))
                    {
                        return null;
                    }
                    GetDBColumnMetaDataSP ttsp = new GetDBColumnMetaDataSP(this.PersistentClassAttribute.Table, this._providerGrammar.SchemaName, this._providerGrammar.DatabaseName);
                    ttsp = DataServiceEngine.Instance.ExecuteStoredProcedure(ttsp, ClassInfoHolder.CoreOperatorCI.ProviderGrammar.ProviderName, ClassInfoHolder.CoreOperatorCI.ConnectionString).OperationResult as GetDBColumnMetaDataSP;

                    if (ttsp != null && ttsp.DataReturn != null)
                    {
                        ObservableDSOCollection dataReturn = ttsp.DataReturn;
                        _tableInformation = dataReturn.ToDictionary(
                            c => ((String)c["ColumnName"]).ToUpper(CultureInfo.InvariantCulture),
                            c => c);
                    }
                }
                return _tableInformation;
            }
        }
        /// <summary>
        /// The key is schema and table joined by a dot and upper-cased; for example, dbo and Orders
        /// give DBO.ORDERS. Null is returned for an unknown table.
        /// </summary>
        private CoreDSO GetTableNameCDSO(string schema, string table)
        {
            CoreDSO tableInfo = null;
            this.TableNameInformation.TryGetValue((schema + "." + table).ToUpper(CultureInfo.InvariantCulture), out tableInfo);
            return tableInfo;
        }
        /// <summary>
        /// Returns the catalog's schema spelling, or the given schema when the table is unknown.
        /// </summary>
        internal string getSchemaName(string schema, string table)
        {
            CoreDSO tableInfo = this.GetTableNameCDSO(schema, table);

            if (tableInfo != null)
            {
                return tableInfo["SchemaName"] as string;
            }

            return schema;
        }
        /// <summary>
        /// Returns the catalog's table spelling, or the given name when the table is unknown.
        /// </summary>
        internal string getTableName(string schema, string table)
        {
            CoreDSO tableInfo = this.GetTableNameCDSO(schema, table);

            if (tableInfo != null)
            {
                return tableInfo["TableName"] as string;
            }

            return table;
        }
        /// <summary> Retrieve table naming convention as recorded in the DataBase schema</summary>
        /// <remarks>If the information is not available an empty Dictionary is returned</remarks>
        private static Dictionary<string, CoreDSO> _tableNameInformation = null;
        private Dictionary<string, CoreDSO> TableNameInformation
        {
            get
            {
                if (_tableNameInformation == null)
                {
                    try
                    {
                        GetDBTableMetaDataSP ttsp = new GetDBTableMetaDataSP();
                        ttsp = DataServiceEngine.Instance.ExecuteStoredProcedure(ttsp, ClassInfoHolder.CoreOperatorCI.ProviderGrammar.ProviderName, ClassInfoHolder.CoreOperatorCI.ConnectionString).OperationResult as GetDBTableMetaDataSP;

                        if (ttsp != null && ttsp.DataReturn != null)
                        {
                            ObservableDSOCollection dataReturn = ttsp.DataReturn;
                            _tableNameInformation = dataReturn.ToDictionary(
                                c => ((String)c["SchemaTableName"]).ToUpper(CultureInfo.InvariantCulture),
                                c => c);
                        }
                        else
                        {
                            _tableNameInformation = new Dictionary<string, CoreDSO>();
                        }
                    }
                    catch (Exception ex)
                    {
                        _tableNameInformation = new Dictionary<string, CoreDSO>();
                        Trace.WriteLine(ex.ToString());
                    }
                }
                return _tableNameInformation;
            }
        }
        /// <summary>
        /// The first holder parsed for CoreOperator; both metadata lookups run their stored
        /// procedures through its connection.
        /// </summary>
        internal static ClassInfoHolder CoreOperatorCI { get; set; }

        internal void ValidateType()
        {
        }

        /// <summary>
        /// Must follow the constructor. It creates the grammar from this holder and normalizes the
        /// connection string before anything reads them.
        /// </summary>
        internal void ParseObject()
        {
            _providerGrammar = ProviderGrammarFactory.GetProviderGrammar(this);

            _connectionString = _providerGrammar.NormalizeConnectionString(_connectionString);

            // A writable type that declares its own attribute may not share database and
            // schema.table with an ancestor that also declares its own. Such a pair throws, with a
            // trace telling the user to drop the derived attribute. The walk assumes the type
            // derives from DataServiceObject.
            if (!ReadOnlyPersistence && OwnsPersistentClassAttribute && _objectType.BaseType != typeof(DataServiceObject))
            {
                for (Type parentType = _objectType.BaseType; parentType != typeof(DataServiceObject); parentType = parentType.BaseType)
                {
                    ClassInfoHolder parentClassInfo = DataServiceEngine.Instance.GetClassInfo(parentType);
                    if (parentClassInfo != null && !parentClassInfo.ReadOnlyPersistence && parentClassInfo.OwnsPersistentClassAttribute)
                    {
                        if (IsSameDataStorageLocation(parentClassInfo,this))
                        {
                            Trace.WriteLine(string.Format("\nInvalid PersistentClassAttribute found:  \nDerived Type: {0}\nBase Type : {1}\nStorage Location : {2}.  \nRemove the PersistentClassAttribute from derived class {0}.\n", _objectType.FullName, parentType.FullName, _providerGrammar.FullTablePath));
                            throw new DataServiceException("INVALID_PERSISTENTCLASS_DERIVATION", _objectType.FullName, parentType.FullName, _providerGrammar.FullTablePath);
                        }
                    }
                }
            }

            PropertyInfo[] properties = _objectType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // Sized to the property count and case-insensitive, so two properties differing only
            // in case collide on Add below.
            _propAttribMap = new Dictionary<string, PersistentPropertyAttribute>(properties.Length, StringComparer.InvariantCultureIgnoreCase);
            PersistentPropertyAttribute colAttr = null;

            List<string> queryablePropertyList = new List<string>();
            _cachedPropertyNames = new Dictionary<string, string[]>();
            List<MethodInfo> propertyMethods = new List<MethodInfo>();
            List<string> primaryKeysNames = new List<string>();
            Dictionary<string, DataColumn> primaryKeysTarget = new Dictionary<string, DataColumn>();
            DataColumn col = null;

            List<string> cachedProperties = new List<string>();
            bool hasEnums = false;
            NotificationSuppresions = new List<string>();
            List<string> internalOnlyProperties = new List<string>();
            // Only the first CoreOperator holder is kept.
            if (ObjectType.Equals(typeof(CoreOperator)) && CoreOperatorCI == null)
            {
                CoreOperatorCI = this;
            }
            for (int i = 0; i < properties.Length; i++)
            {
                List<object> propDefinitions = properties[i].GetCustomAttributes(true).ToList();
                Type currentRootType = ObjectType.BaseType;
                // Exact type match, so attribute subclasses are not counted.
                int attributeCount = propDefinitions.Where(c => c.GetType().Equals(typeof(PersistentPropertyAttribute))).Count();
                int cacheCount = propDefinitions.Where(c => c.GetType().Equals(typeof(PropertyCacheEnabledAttribute))).Count();
                // Searches the same-named property on each base type up to DataServiceObject until
                // both a persistence and a cache attribute are found, picking up attributes
                // declared on an ancestor's version of the property.
                while ((attributeCount == 0 || cacheCount == 0) && !currentRootType.Equals(typeof(DataServiceObject)))
                {
                    PropertyInfo parentPropInfo = currentRootType.GetProperty(properties[i].Name);
                    if (parentPropInfo != null)
                    {
                        // Only the base type that declares the property itself is read, so one
                        // attribute is not taken twice from types that merely inherit it.
                        if (parentPropInfo.DeclaringType.Equals(currentRootType))
                        {
                            if (attributeCount == 0)
                            {
                                PersistentPropertyAttribute parentPropAttrib = Attribute.GetCustomAttribute(parentPropInfo, typeof(PersistentPropertyAttribute), false) as PersistentPropertyAttribute;
                                if (parentPropAttrib != null)
                                {
                                    // An attribute found on an ancestor is marked as owned by that
                                    // ancestor, which later decides whose table holds the column.
                                    parentPropAttrib.TypeOwner = currentRootType;
                                    propDefinitions.Add(parentPropAttrib);
                                    attributeCount++;
                                }
                            }
                            if (cacheCount == 0)
                            {
                                PropertyCacheEnabledAttribute cachePropAttrib = Attribute.GetCustomAttribute(parentPropInfo, typeof(PropertyCacheEnabledAttribute), false) as PropertyCacheEnabledAttribute;
                                if (cachePropAttrib != null)
                                {
                                    propDefinitions.Add(cachePropAttrib);
                                    cacheCount++;
                                }
                            }
                        }
                    }
                    currentRootType = currentRootType.BaseType;
                }

                foreach (Attribute propDefinition in propDefinitions)
                {
                    Type propType = properties[i].PropertyType;

                    if (propDefinition is PersistentPropertyAttribute)
                    {
                        colAttr = (PersistentPropertyAttribute)propDefinition;

                        // An FK-get property is replaced by the persistence attribute of the named
                        // property on the linked type. That attribute is marked owned by the
                        // linked type, given the foreign property as its source column, and made
                        // nullable and read-only. When the linked property or its attribute is
                        // missing, this attribute is skipped.
                        if (colAttr.IsFKPropertyGet)
                        {
                            Type linkType = TypeManager.Instance[colAttr.ForeignLinkType];

                            PropertyInfo finkProperty = linkType.GetProperty(colAttr.ForeignProp);
                            if (finkProperty == null)
                            {
                                continue;
                            }
                            PersistentPropertyAttribute linkColAttr = finkProperty.GetCustomAttributes(typeof(PersistentPropertyAttribute), true).FirstOrDefault() as PersistentPropertyAttribute;
                            if (linkColAttr == null)
                            {
                                continue;
                            }

                            linkColAttr.TypeOwner = linkType;
                            linkColAttr.SourceColumn = colAttr.ForeignProp;
                            linkColAttr.ForeignLinkType = colAttr.ForeignLinkType;
                            linkColAttr.ForeignProp = colAttr.ForeignProp;
                            linkColAttr.Nullable = true;
                            linkColAttr.ReadOnly = true;
                            colAttr = linkColAttr;
                        }

                        // An existing column of the same name is reused instead of added again.
                        if (_dataTable.Columns.Contains(properties[i].Name))
                        {
                            col = _dataTable.Columns[properties[i].Name];
                        }
                        else
                        {
                            col = _dataTable.Columns.Add(properties[i].Name);
                        }


                        col.AllowDBNull = colAttr.Nullable;
                        if (colAttr.InternalOnly && !internalOnlyProperties.Contains(properties[i].Name, StringComparer.OrdinalIgnoreCase))
			            {
			                internalOnlyProperties.Add(properties[i].Name);
			            }
                        // Only a generated primary key auto-increments in the template. Other
                        // generated columns, except GUID and __UDF__, make the holder re-read rows
                        // after insert.
                        col.AutoIncrement = (colAttr.AutoGenerated && colAttr.PrimaryKey);
                        if (colAttr.AutoGenerated && !colAttr.PrimaryKey && !colAttr.SourceColumn.ToUpper(CultureInfo.InvariantCulture).Equals("GUID") && !colAttr.SourceColumn.Equals("__UDF__"))
                        {
                            NeedsRefreshAfterInsert = true;
                        }
                        col.DataType = colAttr.DataType;


                        // Maps the attribute's DateTimeKind to the column's DataSetDateTime mode;
                        // any other kind leaves the column's default mode.
                        if (colAttr.DataType == typeof(DateTime))
                        {
                            if (colAttr.DateTimeKind == DateTimeKind.Local)
                            {
                                col.DateTimeMode = DataSetDateTime.Local;
                            }
                            else if (colAttr.DateTimeKind == DateTimeKind.Utc)
                            {
                                col.DateTimeMode = DataSetDateTime.Utc;
                            }
                            else if (colAttr.DateTimeKind == DateTimeKind.Unspecified)
                            {
                                col.DateTimeMode = DataSetDateTime.Unspecified;
                            }
                        }
                        col.MaxLength = colAttr.Size;
                        col.ReadOnly = colAttr.ReadOnly;

                        if (colAttr.HasDefaultValue)
                        {
                            // The NOW check ignores case and applies only to DateTime, Time and
                            // Date columns.
                            if ((colAttr.DbType == DbType.DateTime || colAttr.DbType == DbType.Time || colAttr.DbType == DbType.Date) && typeof(string).IsInstanceOfType(colAttr.DefaultValue) && ((string)colAttr.DefaultValue).ToUpper(CultureInfo.InvariantCulture).Equals("NOW"))
                            {
                                // Do not add the Default value here.
                                // The provider will supply the current DateTime (via  DateTime.Now);
                            }
                            else
                            {
                                col.DefaultValue = colAttr.DefaultValue;
                            }
                        }

                        // These extended properties travel with every clone of the template for
                        // code that reads column settings.
                        if (colAttr.Volatile)
                        {
                            col.ExtendedProperties.Add("Volatile", colAttr.Volatile);
                        }

                        if (colAttr.DelayedRead)
                        {
                            col.ExtendedProperties.Add("DelayedRead", colAttr.DelayedRead);
                        }

                        if (propType.IsEnum)
                        {
                            col.ExtendedProperties.Add("EnumType", propType.AssemblyQualifiedName);
                        }
                        // A property declared on an ancestor that owns its attribute in a
                        // different storage location is given that ancestor as owner, placing the
                        // column in the ancestor's table; in the same location it stays this
                        // table's column.
                        if (colAttr.TypeOwner == null && properties[i].DeclaringType.FullName != this.ObjectType.FullName)
                        {
                            if (properties[i].DeclaringType.GetCustomAttributes(typeof(PersistentClassAttribute), false).Length != 0)
                            {
                                ClassInfoHolder declaringClassInfo = DataServiceEngine.Instance.GetClassInfo(properties[i].DeclaringType);
                                if (!ClassInfoHolder.IsSameDataStorageLocation(this, declaringClassInfo))
                                {
                                    colAttr.TypeOwner = properties[i].DeclaringType;
                                }
                            }
                        }

                        queryablePropertyList.Add(properties[i].Name);

                        // Key columns are gathered for the primary key. Other persisted columns
                        // enter the audit list with 0 unless an earlier NotAuditable attribute on
                        // the same property put them in cachedProperties, so attribute order
                        // matters.
                        if (colAttr.PrimaryKey)
                        {
                            primaryKeysNames.Add(properties[i].Name);
                            primaryKeysTarget.Add(properties[i].Name, col);
                        }
                        else if (!colAttr.IsFKPropertyGet && !cachedProperties.Contains(properties[i].Name) && !_auditPropertyList.Contains(properties[i].Name))
                        {
                            _auditPropertyList.Add(properties[i].Name, 0);
                        }

                        colAttr.PropertyName = properties[i].Name;
                        // A property without a setter is always read-only.
                        colAttr.ReadOnly = colAttr.ReadOnly || !properties[i].CanWrite;

                        // Throws on a second attribute for the same name, compared without case,
                        // such as two persistence attributes on one property.
                        _propAttribMap.Add(colAttr.PropertyName, colAttr);

                        // Binary and XML columns get no audit detail.
                        if ((colAttr.DbType == DbType.Binary || colAttr.DbType == DbType.Xml) && !_noAuditDetailPropertyList.Contains(properties[i].Name))
                        {
                            _noAuditDetailPropertyList.Add(properties[i].Name, 1);
                        }
                    }
                    else if (propDefinition is PropertyCacheEnabledAttribute)
                    {
                        // A cached property of one of these simple types gets a nullable column
                        // holding its computed value, tagged with its accessor and requirements,
                        // and its getter joins GetMethods. Columns.Add throws if a column of that
                        // name already exists.
                        if (
                                propType == typeof(bool) ||
                                propType == typeof(byte) ||
                                propType == typeof(char) ||
                                propType == typeof(DateTime) ||
                                propType == typeof(DateTimeOffset) ||
                                propType == typeof(decimal) ||
                                propType == typeof(double) ||
                                propType == typeof(short) ||
                                propType == typeof(int) ||
                                propType == typeof(long) ||
                                propType == typeof(sbyte) ||
                                propType == typeof(float) ||
                                propType == typeof(string) ||
                                propType == typeof(TimeSpan) ||
                                propType == typeof(ushort) ||
                                propType == typeof(uint) ||
                                propType == typeof(byte[]) ||
                                propType == typeof(ulong) ||
                                propType == typeof(Guid))
                        {
                            col = _dataTable.Columns.Add(properties[i].Name);
                            col.AllowDBNull = true;
                            col.DataType = propType;
                            if (propType == typeof(DateTime))
                            {
                                col.DateTimeMode = ((PropertyCacheEnabledAttribute)propDefinition).DataSetDateTime;
                            }
                            // The getter name is preferred; the setter name is stored only when
                            // there is no getter.
                            if (properties[i].GetGetMethod() != null)
                            {
                                col.ExtendedProperties.Add("CachedProperty", properties[i].GetGetMethod().Name);
                            }
                            else if (properties[i].GetSetMethod() != null)
                            {
                                col.ExtendedProperties.Add("CachedProperty", properties[i].GetSetMethod().Name);
                            }
                            col.ExtendedProperties.Add("RequiredProperties", ((PropertyCacheEnabledAttribute)propDefinition).RequiredProperties);
                            if (((PropertyCacheEnabledAttribute)propDefinition).DelayEvaluate)
                            {
                                col.ExtendedProperties.Add("DelayEvaluate", true);
                            }
                            _cachedPropertyNames.Add(properties[i].Name, ((PropertyCacheEnabledAttribute)propDefinition).RequiredProperties);
                            propertyMethods.Add(properties[i].GetGetMethod());
                        }
                        else if (propType.IsEnum)
                        {
                            // Enum values are stored as the enum's underlying integer type, with
                            // EnumType recording the enum for conversion.
                            col = _dataTable.Columns.Add(properties[i].Name);
                            col.AllowDBNull = true;
                            col.DataType = Enum.GetUnderlyingType(propType);
                            col.ExtendedProperties.Add("CachedProperty", properties[i].GetGetMethod().Name);
                            col.ExtendedProperties.Add("RequiredProperties", ((PropertyCacheEnabledAttribute)propDefinition).RequiredProperties);
                            col.ExtendedProperties.Add("EnumType", propType.AssemblyQualifiedName);
                            if (((PropertyCacheEnabledAttribute)propDefinition).DelayEvaluate)
                            {
                                col.ExtendedProperties.Add("DelayEvaluate", true);
                            }
                            _cachedPropertyNames.Add(properties[i].Name, ((PropertyCacheEnabledAttribute)propDefinition).RequiredProperties);
                            propertyMethods.Add(properties[i].GetGetMethod());
                        }
                        else
                        {
                            // Other types get no column; only their dependencies are recorded.
                            _cachedPropertyNames.Add(properties[i].Name, ((PropertyCacheEnabledAttribute)propDefinition).RequiredProperties);
                        }

                        // Cached properties marked AuditChange are audited with marker 1 unless
                        // already excluded.
                        if (((PropertyCacheEnabledAttribute)propDefinition).AuditChange && !cachedProperties.Contains(properties[i].Name) && !_auditPropertyList.Contains(properties[i].Name))
                        {
                            _auditPropertyList.Add(properties[i].Name, 1);
                        }
                    }
                    else if (propDefinition is NoAuditDetailAttribute)
                    {
                        // None has no effect. NotAuditable removes the property from both audit
                        // lists and records it in cachedProperties so later attributes do not add
                        // it back. Any other option is stored with its numeric value, and the
                        // first one wins.
                        if (((NoAuditDetailAttribute)propDefinition).AuditOption != NoAuditDetailAttributeOptions.None)
                        {
                            if (((NoAuditDetailAttribute)propDefinition).AuditOption == NoAuditDetailAttributeOptions.NotAuditable)
                            {
                                if (!cachedProperties.Contains(properties[i].Name))
                                {
                                    cachedProperties.Add(properties[i].Name);
                                }
                                if (_auditPropertyList.Contains(properties[i].Name))
                                {
                                    _auditPropertyList.Remove(properties[i].Name);
                                }

                                if (_noAuditDetailPropertyList.Contains(properties[i].Name))
                                {
                                    _noAuditDetailPropertyList.Remove(properties[i].Name);
                                }
                            }
                            else
                            {
                                if (!_noAuditDetailPropertyList.Contains(properties[i].Name))
                                {
                                    _noAuditDetailPropertyList.Add(properties[i].Name, (int)((NoAuditDetailAttribute)propDefinition).AuditOption);
                                }
                            }
                        }
                    }
                    else if (propDefinition is SuppressNotify)
                    {
                        NotificationSuppresions.Add(properties[i].Name);
                    }
                }
                // Reset so a later property without a persistence attribute does not touch this
                // property's column.
                col = null;
            }

            // Lists every persisted property name in reflection order.
            _properties = queryablePropertyList.ToArray();
            _getMethods = propertyMethods.ToArray();

            // Inverts the dependencies: if Total requires Price and Qty, then Price maps to
            // [Total] and Qty maps to [Total].
            foreach (string key in _cachedPropertyNames.Keys)
            {
                if (_cachedPropertyNames[key] != null)
                {
                    foreach (string s in _cachedPropertyNames[key])
                    {
                        ArrayList methodList = _cachedPropertyNamesToUpdate[s] as ArrayList;
                        if (methodList == null)
                        {
                            methodList = new ArrayList();
                            _cachedPropertyNamesToUpdate[s] = methodList;
                        }
                        methodList.Add(key);
                    }
                }
            }

            // Key names are sorted, but ObjectID always goes first; for example, Region, ObjectID
            // and Code become ObjectID, Code, Region.
            primaryKeysNames.Clear();
            foreach (string s in primaryKeysTarget.Keys)
            {
                primaryKeysNames.Add(s);
            }

            if (primaryKeysNames.Contains("ObjectID"))
            {
                primaryKeysNames.Remove("ObjectID");
                primaryKeysNames.Sort();
                primaryKeysNames.Insert(0, "ObjectID");
            }
            else
            {
                primaryKeysNames.Sort();
            }
            _primaryKeys = primaryKeysNames.ToArray();
            // Writable types get a real primary key constraint in that order. Read-only ones only
            // record the names, comma-joined, under ViewPrimaryKeys.
            if (!_readOnlyPersistence)
            {
                DataColumn[] pkDataColumns = new DataColumn[primaryKeysNames.Count];
                for (int i = 0; i < primaryKeysNames.Count; i++)
                {
                    pkDataColumns[i] = primaryKeysTarget[_primaryKeys[i]];
                }
                _dataTable.PrimaryKey = pkDataColumns;
            }
            else
            {
                _dataTable.ExtendedProperties.Add("ViewPrimaryKeys", String.Join(",", primaryKeysNames.ToArray()));
            }

            if (hasEnums)
            {
                _dataTable.ExtendedProperties.Add("RequiresTypeConversions", true);
            }

            MethodInfo remoteProxyMethod = null;
            this.HasRemoteProxyTypeInTree = RemoteProxyHelper.ExtractRemoteProxyMethod(this.ObjectType, out remoteProxyMethod);
            this.RemoteProxyMethod = remoteProxyMethod;

            // The override sort property wins when set; otherwise the keys are joined, for example
            // "ObjectID, Code, Region". A type with no keys and no override gets an empty sort.
            StringBuilder defaultViewSort = new StringBuilder();
            if (OverrideSortProperty != null)
            {
                defaultViewSort.Append(OverrideSortProperty);
            }
            else
            {
                for (int i = 0; i < _primaryKeys.Length; i++)
                {
                    if (!string.IsNullOrEmpty(defaultViewSort.ToString()))
                    {
                        defaultViewSort.Append(", ");
                    }
                    defaultViewSort.Append(_primaryKeys[i]);
                }
            }
            _dataTable.DefaultView.Sort = defaultViewSort.ToString();

            // Collects DataMember fields whose interface type implements IDataServiceObject, found
            // by a case-insensitive name lookup, and fields whose type derives from
            // DataServiceEngine.
            FieldInfo[] dsoFields = this._objectType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (FieldInfo field in dsoFields)
            {
                if (field.GetCustomAttributes(typeof(DataMemberAttribute), true).Count() > 0)
                {
                    if (field.FieldType.IsInterface)
                    {
                        if (field.FieldType.GetInterface((typeof(IDataServiceObject)).FullName, true) != null)
                        {
                            this._dsoFields.Add(field);
                        }
                    }
                    else if (field.FieldType.IsSubclassOf(typeof(DataServiceEngine)))
                    {
                        this._dsoFields.Add(field);
                    }
                }
            }

            // Records internal-only properties in DataServiceObject's registry under the type's
            // full name.
            if(internalOnlyProperties.Count > 0)
            {
                DataServiceObject.AddInternalOnly(this.ObjectType.FullName, internalOnlyProperties.ToArray());
            }
        }
        /// <summary>
        /// Adds a nullable column for the attribute. When the grammar needs a type conversion, it
        /// records the original CLR type and the converter, then rewrites the attribute's DbType in
        /// place. Only non-key properties not yet in the map are added to it.
        /// </summary>
        private void BuildMultiTableDataColumnFromAttribute(PersistentPropertyAttribute colAttr)
        {
            DataColumn col;
            col = _dataTable.Columns.Add(colAttr.PropertyName);
            col.AllowDBNull = true;
            col.AutoIncrement = (colAttr.AutoGenerated && colAttr.PrimaryKey);

            if (_providerGrammar.NeedTypeConversions(colAttr.DbType))
            {
                col.ExtendedProperties.Add("DbTypeConversion", colAttr.DataType);
                if (!_dataTable.ExtendedProperties.Contains("IDataConverter"))
                {
                    _dataTable.ExtendedProperties.Add("IDataConverter", _providerGrammar.DataConverter);
                }
                colAttr.DbType = _providerGrammar.DbTypeConversion(colAttr.DbType);
            }
            col.DataType = colAttr.DataType;
            if (colAttr.DataType == typeof(DateTime))
            {
                if (colAttr.DateTimeKind == DateTimeKind.Local)
                {
                    col.DateTimeMode = DataSetDateTime.Local;
                }
                else if (colAttr.DateTimeKind == DateTimeKind.Utc)
                {
                    col.DateTimeMode = DataSetDateTime.Utc;
                }
            }
            col.MaxLength = colAttr.Size;
            col.ReadOnly = colAttr.ReadOnly;
            if (colAttr.HasDefaultValue)
            {
                col.DefaultValue = colAttr.DefaultValue;
            }
            if (colAttr.Volatile)
            {
                col.ExtendedProperties.Add("Volatile", colAttr.Volatile);
            }
            if (colAttr.DelayedRead)
            {
                col.ExtendedProperties.Add("DelayedRead", colAttr.DelayedRead);
            }
            if (colAttr.DataType.IsEnum)
            {
                col.ExtendedProperties.Add("EnumType", colAttr.DataType.AssemblyQualifiedName);
            }

            if (!colAttr.PrimaryKey && !_propAttribMap.ContainsKey(colAttr.PropertyName))
            {
                _propAttribMap.Add(colAttr.PropertyName, colAttr);
            }
        }
        /// <summary>
        /// Builds one mapping for each child relation whose child type has a holder, pairing the
        /// parent and child key properties by position. The child arrays are sized by the child
        /// list but filled only up to the parent count, so the child list must be at least as long.
        /// Columns are named after properties, so looking them up by SourceColumn succeeds only
        /// when that equals the property name apart from case. Each DataTable access clones the
        /// template again.
        /// </summary>
        private void BuildDataMappings()
        {
            for (int i = 0; i < _dataRelations.Count; i++)
            {
                ChildCollectionAttribute childAttrib = _dataRelations[i];
                ClassInfoHolder childProviderGrammar = DataServiceEngine.Instance.GetClassInfo(TypeManager.Instance[childAttrib.ChildObjectType]);

                if (childProviderGrammar != null)
                {
                    DataColumn[] parentKeyInfo = new DataColumn[childAttrib.ParentObjectID.Length];
                    string[] parentKeys = new string[childAttrib.ParentObjectID.Length];
                    DataColumn[] childKeyInfo = new DataColumn[childAttrib.ChildObjectID.Length];
                    string[] childKeys = new string[childAttrib.ChildObjectID.Length];

                    for (int j = 0; j < childAttrib.ParentObjectID.Length; j++)
                    {
                        PersistentPropertyAttribute parentProp = this.ProperyMap[childAttrib.ParentObjectID[j].ToUpper(CultureInfo.InvariantCulture)];
                        parentKeyInfo[j] = this.DataTable.Columns[parentProp.SourceColumn];
                        parentKeys[j] = parentKeyInfo[j].ColumnName;

                        PersistentPropertyAttribute childProp = childProviderGrammar.ProperyMap[childAttrib.ChildObjectID[j].ToUpper(CultureInfo.InvariantCulture)];
                        childKeyInfo[j] = childProviderGrammar.DataTable.Columns[childProp.SourceColumn];
                        childKeys[j] = childKeyInfo[j].ColumnName;
                    }

                    DataServiceCollectionMapping mapping = new DataServiceCollectionMapping(this.ObjectType, childProviderGrammar.ObjectType, parentKeys, childKeys);

                    _dataMappings.Add(mapping);
                }
            }
        }
        /// <summary>
        /// Throws KeyNotFoundException for an unmapped property; true only when the property's
        /// owner keeps it in another storage location.
        /// </summary>
        internal bool IsMultiTableDerivation(string property)
        {
            PersistentPropertyAttribute attribute = _propAttribMap[property];

            if (attribute.TypeOwner != null && !IsSameDataStorageLocation(DataServiceEngine.Instance.GetClassInfo(attribute.TypeOwner), this))
            {
                return true;
            }
            return false;
        }
        internal void PostParseCleanup()
        {
            _addedColumns = null;
        }
        /// <summary>
        /// Read-only views whose table equals their sync table are skipped. For each derived type
        /// in the same storage location, its own and FK-get properties missing here are copied in
        /// as clones owned by that derived type, or by the FK's type. Each gets a nullable column,
        /// because base rows hold no value for it. A default value is applied only when the
        /// property is non-nullable by attribute or by schema.
        /// </summary>
        internal void FixSingleTableDerivation()
        {
            if (ReadOnlyPersistence && Table.Equals(SyncTable, StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }
            foreach (Type derivedType in DerrivedTypes.Where(c => IsSameDataStorageLocation(this, DataServiceEngine.Instance.GetClassInfo(c))))
            {
                ClassInfoHolder derivedClassInfo = DataServiceEngine.Instance.GetClassInfo(derivedType);
                var properties = derivedClassInfo.ProperyMap.Values.Where(prop =>
                    !this.ProperyMap.ContainsKey(prop.PropertyName) &&
                    derivedType.GetProperty(prop.PropertyName) != null &&
                    (prop.TypeOwner == null || prop.IsFKPropertyGet)).ToList();
                foreach (PersistentPropertyAttribute prop in properties)
                {
                    if (!this.ProperyMap.ContainsKey(prop.PropertyName))
                    {
                        this.ProperyMap.Add(prop.PropertyName, prop.Clone() as PersistentPropertyAttribute);
                        this.ProperyMap[prop.PropertyName].TypeOwner = prop.TypeOwner == null ? derivedType : prop.TypeOwner;

                        DataColumn col = _dataTable.Columns.Add(prop.PropertyName);
                        col.AllowDBNull = true;
                        col.DataType = prop.DataType;
                        if (!prop.DBNullable || !prop.Nullable)
                        {
                            if (prop.HasDefaultValue)
                            {
                                col.DefaultValue = prop.DefaultValue;
                            }
                        }
                        if (_addedColumns == null)
                        {
                            _addedColumns = new List<DataColumn>();
                        }
                        _addedColumns.Add(col);

                    }

                }
            }
            this.addColumnsToDerivedTypes();
        }

        /// <summary>
        /// Copies the columns added above into the template of every derived type, including those
        /// stored elsewhere, writing into their tables directly; columns that already exist are
        /// left alone.
        /// </summary>
        internal void addColumnsToDerivedTypes()
        {
            if (_addedColumns == null || _addedColumns.Count == 0)
            {
                return;
            }

            foreach (Type type in DerrivedTypes)
            {
                ClassInfoHolder derivedCI = DataServiceEngine.Instance.GetClassInfo(type);
                DataTable derivedDataTable = derivedCI._dataTable;

                foreach (DataColumn col in _addedColumns)
                {
                    if (!derivedDataTable.Columns.Contains(col.ColumnName))
                    {
                        DataColumn newCol = derivedDataTable.Columns.Add(col.ColumnName);
                        newCol.AllowDBNull = true;
                        newCol.DataType = col.DataType;
                        newCol.DefaultValue = col.DefaultValue;
                    }
                }
            }
        }
        /// <summary>
        /// Lists the owner types of properties stored outside this holder's location, ignoring FK
        /// gets, ordered after ObjectType. A UDF extended type always becomes multi-table, with its
        /// extension second.
        /// </summary>
        internal void CheckMultiTableDerivation()
        {
            List<Type> derivedTypes = ProperyMap.Values.Where(prop => prop.TypeOwner != null && !IsSameDataStorageLocation(this, DataServiceEngine.Instance.GetClassInfo(prop.TypeOwner)) && !prop.IsFKPropertyGet).Select(prop => prop.TypeOwner).Distinct().ToList();
            OrderedDerivationList = new List<Type> { ObjectType };

            if (typeof(UDFExtendedType).IsInstanceOfType(ObjectType))
            {
                OrderedDerivationList.Add(((UDFExtendedType)ObjectType).UdfExtension);
                IsMultiTable = true;
            }
            foreach (Type type in derivedTypes)
            {

                // Walks forward while the type derives from each entry and inserts it at the first
                // entry it does not derive from. For example, [Base] plus A deriving from Base
                // gives [Base, A]. An ancestor owner, which does not derive from ObjectType, lands
                // at index 0.
                if (!OrderedDerivationList.Contains(type))
                {
                    int typesBehindIndex = 0;
                    //is this UDF class newer the the current type? 
                    for (typesBehindIndex = 0; typesBehindIndex < OrderedDerivationList.Count; typesBehindIndex++)
                    {
                        Type orderedSubClass = OrderedDerivationList[typesBehindIndex];
                        if (typeof(UDFExtendedType).IsInstanceOfType(orderedSubClass))
                        {
                            orderedSubClass = ((UDFExtendedType)orderedSubClass).UnderlyingSystemType;
                        }
                        if (!type.IsSubclassOf(orderedSubClass))
                        {
                            break;
                        }
                    }
                    OrderedDerivationList.Insert(typesBehindIndex, type);
                }
                IsMultiTable = true;
            }

            // Derived types stored elsewhere have their missing own or FK-get properties cloned
            // in, owned by that derived type or the FK's type. The type goes right after the last
            // list entry it derives from; for example, [Base, A] plus B deriving from A gives
            // [Base, A, B].
            foreach (Type derivedType in DerrivedTypes.Where(c => !IsSameDataStorageLocation(this, DataServiceEngine.Instance.GetClassInfo(c))))
            {
                ClassInfoHolder derivedClassInfo = DataServiceEngine.Instance.GetClassInfo(derivedType);
                var properties = derivedClassInfo.ProperyMap.Values.Where(prop =>
                    !this.ProperyMap.ContainsKey(prop.PropertyName) &&
                    derivedType.GetProperty(prop.PropertyName) != null &&
                    (prop.TypeOwner == null || prop.IsFKPropertyGet)).ToList();
                foreach (PersistentPropertyAttribute c in properties)
                {
                    this.ProperyMap.Add(c.PropertyName, c.Clone() as PersistentPropertyAttribute);
                    this.ProperyMap[c.PropertyName].TypeOwner = c.TypeOwner == null ? derivedType : c.TypeOwner;
                    
                    if (!this.OrderedDerivationList.Contains(derivedType))
                    {
                        int typesBehindIndex = 0;
                        for (int i = 0; i < this.OrderedDerivationList.Count; i++)
                        {
                            Type orderedSubClass = this.OrderedDerivationList[i];
                            if (typeof(UDFExtendedType).IsInstanceOfType(orderedSubClass))
                            {
                                orderedSubClass = ((UDFExtendedType)orderedSubClass).UnderlyingSystemType;
                            }
                            if (derivedType.IsSubclassOf(orderedSubClass))
                            {
                                typesBehindIndex = i;
                            }
                        }
                        if (this.OrderedDerivationList.Count == 0)
                        {
                            typesBehindIndex = -1;
                        }
                        this.OrderedDerivationList.Insert(typesBehindIndex + 1, derivedType);
                    }
                    IsMultiTable = true;
                }
            }

            if (IsMultiTable)
            {
                // Multi-table types make the discriminator column writable.
                ProperyMap[ClassInfoHolder.CLASSTYPE_COLUMN].ReadOnly = false;
            }

        }
        /// <summary>
        /// Set by CheckMultiTableDerivation and cleared again in BuildORMDataStructures once no
        /// other type owns a column.
        /// </summary>
        internal bool IsMultiTable { get; set; }
        /// <summary>
        /// Starts with ObjectType; null after a multi-table type turns out to be single-table.
        /// </summary>
        internal List<Type> OrderedDerivationList { get; set; }

        public void Dispose()
        {
            // Only the template table is released; clones handed out by the DataTable getter
            // belong to their callers.
            if (_dataTable != null)
            {
                _dataTable.Dispose();
            }
        }

        [ExcludeFromCodeCoverage()]
        public override string ToString()
        {
            if (_objectType != null)
            {
                return "ClassInfo: " + _objectType.Name;
            }

            return base.ToString();
        }

        /// <summary>
        /// Shared across holders: database name to the first multi-table connection string seen for
        /// it.
        /// </summary>
        internal static Dictionary<string, string> MultiTableConnectionStrings = new Dictionary<string, string>();

    }
    #endregion
}
