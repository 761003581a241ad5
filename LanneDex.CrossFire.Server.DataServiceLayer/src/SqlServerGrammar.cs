using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Reflection;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Globalization;
using TORLEVO.Enterprise.Common.Services;
using System.Diagnostics;
using LanneDex.SqlTools.SqlSyncProvisionHelper;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Linq;
using System.Collections;
using System.ServiceProcess;
using LanneDex.CrossFire.Common.DataServiceLayer.Properties;
using TORLEVO.Enterprise.Common.Audit;
using System.Text.RegularExpressions;
using System.IO;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Defines the binding persistent properties offerend through the this
    /// framework and the underlying database aspects.  The class defines a member variables for each XXXCommand object constructed
    /// using a class info holder. Combine this with the structure defined for the persistent properties
    /// and a provider is able to be built from this infrastructure.  Inherit from this class and add code
    /// to the Create methods to use non-SQL server specific query grammer.
    /// </summary>
    internal class SqlServerGrammar : ProviderGrammar
    {
        /// <summary>
        /// This meta information about the query mechanics also defines a mapping of logical database names
        /// used by Cross Fire Services to those present when the database is installed in a customer's environment.
        /// </summary>
        static Dictionary<string, KeyValuePair<string, string>> DatabaseSchemaMap;

        internal static TraceSwitch SqlServerGrammerTrace = new TraceSwitch("SqlServerGrammer",
            "Engine for processing all Sql statements and joins.");
        
        /// <summary>
        /// When using SQL Server LocalDB, there is a name for the local database instance
        /// which differs from the standard localhost or . for the database
        /// </summary>
        const string LOCALDB_INSTANCE_NAME = @"(LOCALDB)\V11.0";

        // Indicates if the table already exists
        internal bool? _tableExists;

        const string fkConstraintCmdText = @"select o1.name as Local_Table_Name, SCHEMA_NAME(o1.schema_id) as Local_Schema_Name, c1.name as Local_Column_Name, o2.name as Referenced_Table_Name, SCHEMA_NAME(o2.schema_id) as Referenced_Schema_Name, c2.name as Referenced_Column_Name from sys.foreign_key_columns fk inner join sys.objects o1 on fk.parent_object_id = o1.object_id inner join sys.objects o2 on fk.referenced_object_id = o2.object_id inner join sys.columns c1 on c1.object_id = o1.object_id and c1.column_id = fk.parent_column_id inner join sys.columns c2 on c2.object_id = o2.object_id and c2.column_id = fk.referenced_column_id inner join sys.objects s on fk.constraint_object_id = s.object_id and o1.name='{0}' and o1.schema_id=SCHEMA_ID('{1}')";

        string _selectIntoPrimaryKeyParamsText;

        // This is used to change the table name for selecting the max and min types.
        const string _tableFormatFull = "[{1}].{2}.[{0}]";

        /// <summary>
        /// The sql format string to define a databae table
        /// </summary>
        const string _tableFormat = @"[{0}]";

        /// <summary>
        /// The sql format string to define column outside the context of partial field
        /// row command text generation
        /// </summary>
        const string _columnFormat = @"[{0}]";
        private string CasePropertyFormat = " when {0} IS not null then {0}";
        private string CaseEndFormat = " else NULL end as {0}";

        /// <summary>
        /// This is used to construct the "where" clause for selecting all properties
        /// of a multi-table object graph.  It just defines the portion of the Where clause
        /// which builds the join relationship
        /// </summary>
        string _multiTableLocalPrimaryKeyWhere = string.Empty;

        /// <summary>
        /// The select strings and variables config
        /// </summary>
        string _orderBy = string.Empty;
        StringBuilder _fieldsNoFormatting = new StringBuilder();

        // Aliases used by the paging statements
        string _innerSelectTable = "I";
        string _rowFilter = "_ROWNUMBER_";
        string _filteredKeys = "_FILTEREDKEYS_";
        string _filteredRows = "_FILTEREDROWS_";
        string _totalRowCount = "_TOTALROWS_";

        // the object which defines the columns types, max length and change
        // operations such as add, drop and alter.  Creating this object allows
        // the ability to check DDL for SQL vs Repository object, detect and 
        // resolve.
        private IdentityManagementGrammarParser _idManagementGrammar;

        #region Statics

        /// <summary>
        /// Loads the schema mapping from the database.
        /// This allows schema's to change their names to facilitate
        /// unique owners.
        /// </summary>
        /// <param name="classInfo">Current class info defining connection information</param>
        void LoadDatabaseSchemaMap(ClassInfoHolder classInfo)
        {
            // The map is static and is loaded once per process. Any later grammar reuses it even
            // if the first load failed and left it empty.
            if (DatabaseSchemaMap != null)
                return;

            // Lookups ignore case, so legacy database names match regardless of casing.
            DatabaseSchemaMap = new Dictionary<string, KeyValuePair<string, string>>(StringComparer.InvariantCultureIgnoreCase);

            try
            {
                ConnectionStringSettings connection = CoreEnvironment.GetConnectionString(typeof(CoreOperator).Namespace);
                DbConnectionAttribute dbAttribute = null;
                string connectionString = string.Empty;
                // The first supported provider is the default. It is overridden only when the
                // connection comes from the assembly attribute.
                string provider = DbConnectionAttribute.SupportedProviders[0];
                if (connection == null)
                {
                    dbAttribute = Attribute.GetCustomAttribute(typeof(TORLEVO.Enterprise.Common.Services.CoreOperator).Assembly, typeof(DbConnectionAttribute)) as DbConnectionAttribute;
                    connectionString = dbAttribute.ConnectionString;
                    provider = dbAttribute.ProviderName;
                }
                else
                {
                    connectionString = connection.ConnectionString;
                }

                if (string.IsNullOrEmpty(connectionString))
                    throw new ArgumentException("ConnectionString is null.");

                var conn = new SqlConnectionStringBuilder(connectionString);

                // Resolve the local database path of an attached database file
                if (string.IsNullOrEmpty(conn.InitialCatalog) && !string.IsNullOrEmpty(conn.AttachDBFilename)
                    && conn.AttachDBFilename.IndexOf("*DB_PATH*", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    bool replaced;
                    string db_path = Path.Combine(CoreEnvironment.CrossFireServiceLocation, "LocalDB");
                    connectionString = NaturalLanguage.Replace(connectionString, "*DB_PATH*", db_path, out replaced);
                }

                DbProviderFactory providerFactory = DbProviderFactories.GetFactory(provider);

                DbDataAdapter adapter = providerFactory.CreateDataAdapter();
                DbCommand mappingCommand = providerFactory.CreateCommand();
                DbConnection schemaConnection = providerFactory.CreateConnection();
                schemaConnection.ConnectionString = connectionString;
                
                schemaConnection.Open();
                mappingCommand.CommandType = System.Data.CommandType.StoredProcedure;
                mappingCommand.Connection = schemaConnection;
                mappingCommand.CommandText = "GetSchemaMapping";
                // GetSchemaMapping rows map a legacy database name to its current database and
                // schema. A duplicate legacy name makes Add throw, which the catch below absorbs,
                // leaving a partial map.
                DbDataReader rdr = mappingCommand.ExecuteReader();
                while (rdr.Read())
                {
                    string schema = (string)rdr["SchemaName"];
                    string currentDatabase = (string)rdr["CurrentDatabase"];
                    string legacyDatabase = (string)rdr["LegacyDatabase"];
                    DatabaseSchemaMap.Add(legacyDatabase, new KeyValuePair<string, string>(currentDatabase, schema));
                }

                // Close the reader
                rdr.NextResult();
                rdr.Close();
            }
            catch (Exception) // user won't have access to database
            {
                Trace.WriteLine("Missing SchemaMapping Table.");
            }
        }
        #endregion

        #region Construction
        /// <summary>
        /// No-arg constructor
        /// </summary>
        public SqlServerGrammar()
        {
        }

        /// <summary>
        /// Build a provider grammar using generic object types.
        /// </summary>
        /// <param name="classInfo"></param>
        public SqlServerGrammar(ClassInfoHolder classInfo)
            : base(classInfo)
        {
            var sizeAttributes = classInfo.ObjectType.GetCustomAttributes(typeof(MaxPageSize), true) as MaxPageSize[];

            if (sizeAttributes != null && sizeAttributes.Length != 0)
            {
                // A MaxPageSize attribute can only lower the paging threshold, never raise it
                // above the base default.
                _minimumCollectionSizeToPage = Math.Min(_minimumCollectionSizeToPage, sizeAttributes[0].Size);
            }

            this._dbTypeNameConversionDictionary.Add(typeof(int), @"int");
            // long maps to int here, so values beyond the int range would not fit a column created
            // from this mapping.
            this._dbTypeNameConversionDictionary.Add(typeof(long), @"int");
            this._dbTypeNameConversionDictionary.Add(typeof(string), @"varchar(256)");
            this._dbTypeNameConversionDictionary.Add(typeof(Guid), @"uniqueidentifier");
            this._dbTypeNameConversionDictionary.Add(typeof(DateTime), @"datetime");
            this._dbTypeNameConversionDictionary.Add(typeof(DateTimeOffset), @"datetimeoffset");

            ClassInfoHolder cih = null;
            // This will be the case for all types that are not parents of multi-class data
            if (!classInfo.OwnsPersistentClassAttribute)
            {
                Type type = classInfo.ObjectType.BaseType;
                while(true)
                {
                    PersistentClassAttribute persistentClassAttribute = Attribute.GetCustomAttribute(type, typeof(PersistentClassAttribute), false) as PersistentClassAttribute;
                    if (persistentClassAttribute != null)
                    {
                        // Get the base class info so that the data reuse references below set values 
                        // for the base classes rather to the child type.
                        cih = DataServiceEngine.Instance.GetClassInfo(type);
                        break;
                    }
                    type = type.BaseType;
                }
                
            }

            // We must also check if the classinfoholder is the base class on a mult-table object
            if (cih != null)
            {
                // Reuse the sql statements from the defining assembly in this case because
                // searching causes the connection string property to call this constructor
                // and causes database connections.
                this.DatabaseName = cih.ProviderGrammar.DatabaseName;
                this.SchemaName = cih.ProviderGrammar.SchemaName;
                this.FullTablePath = cih.ProviderGrammar.FullTablePath;
                this.FullSyncTablePath = cih.ProviderGrammar.FullSyncTablePath;
            }
            else
            {
                LoadDatabaseSchemaMap(classInfo);
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(_classInfo.ConnectionString);

                // If initial catalog and data source are empty, then try parsing the database name from 
                // the attachdb file name
                if (string.IsNullOrEmpty(builder.InitialCatalog))
                {
                    if (!string.IsNullOrEmpty(builder.AttachDBFilename))
                    {
                        bool replaced = false;
                        if (builder.AttachDBFilename.IndexOf("*DB_PATH*", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            string db_path = Path.Combine(CoreEnvironment.CrossFireServiceLocation, "LocalDB");
                            _classInfo.ConnectionString = NaturalLanguage.Replace(_classInfo.ConnectionString, "*DB_PATH*", db_path, out replaced);
                        }
                        string fileName = builder.AttachDBFilename.Split(new char[]{'\\'}, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();
                        fileName = NaturalLanguage.Replace(fileName, @"_PRIMARY", "", out replaced);
                        DatabaseName = fileName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
                    }
                }
                else
                {
                    DatabaseName = builder.InitialCatalog;
                }

                // Using the mapping that we were built to maintain legacy database connections,
                // that is tables which are read/write database owners but which use the same
                // schema owner as read only active UI store databases, we pickup the schema
                // specifician, change the database name to context this projects name for query
                // building and then change the multi-table database to the parent to the main
                // database so that the appropriate table is queried.
                if (DatabaseSchemaMap.ContainsKey(this.DatabaseName))
                {
                    classInfo.SchemaName = DatabaseSchemaMap[this.DatabaseName].Value;
                    this.DatabaseName = DatabaseSchemaMap[this.DatabaseName].Key;

                    builder.InitialCatalog = this.DatabaseName;
                    this._classInfo.ConnectionString = builder.ToString();
                }

                // Sets the grammar fully resolved table names for query and update activities
                SetTablePaths();
            }

            // Only the audit type gets a bulk insert helper.
            if (classInfo.ObjectType.Equals(typeof(CoreAudit)))
            {
                AuditBulkPersistenceObject = new SQLBulkInsert(_classInfo);
            }
        }

        /// <summary>
        /// Provider specific subclass implementation.  Defines the full name of the provider
        /// for use in the DbProviderFactories system class.
        /// </summary>
        public override string ProviderName
        {
            get { return "System.Data.SqlClient"; }
        }

        /// <summary>
        /// Sets the table paths according to the options specified in the attributes.
        /// For SQL Server provider, inorder to perform joins within a collection select
        /// using generated sql, it needs the fully qualified database and schema names as well.
        /// </summary>
        internal override void SetTablePaths()
        {
            // With a schema, paths are three-part names. Without one, the ".." form uses the
            // database's default schema. For example "[Db].[Sch].[Tbl]" versus "[Db]..[Tbl]".
            if (!string.IsNullOrEmpty(_classInfo.SchemaName))
            {
                SchemaName = _classInfo.SchemaName;
                FullTablePath = string.Format(@"[{0}].[{1}].[{2}]", DatabaseName, SchemaName, _classInfo.Table);
                FullSyncTablePath = string.Format(@"[{0}].[{1}].[{2}]", DatabaseName, SchemaName, _classInfo.SyncTable);
            }
            else
            {
                FullTablePath = string.Format(@"[{0}]..[{1}]", DatabaseName, _classInfo.Table);
                FullSyncTablePath = string.Format(@"[{0}]..[{1}]", DatabaseName, _classInfo.SyncTable);
            }
        }
        #endregion

        /// <summary>
        /// Main method which creates the various sql statements and insures
        /// that the PersistentPropertyAttribute object is loaded.
        /// </summary>
        public override void BuildSqlStatements()
        {
            // _orderBy is used to addembly select statements for child collections with an
            // Orderby clause. 
            StringBuilder buildOrderBy = null;
            // The default child-collection order is every primary key descending, in PrimaryKeys
            // order.
            for (int i = 0; i < _classInfo.PrimaryKeys.Length; i++)
            {
                var attr = _classInfo.ProperyMap[_classInfo.PrimaryKeys[i]];
                if (buildOrderBy == null)
                {
                    buildOrderBy = new StringBuilder("ORDER BY ");
                    buildOrderBy.Append(FormattedColumnName(attr.SourceColumn, false));
                    buildOrderBy.Append(" DESC");
                }
                else
                {
                    buildOrderBy.Append(", " + FormattedColumnName(attr.SourceColumn, false));
                    buildOrderBy.Append(" DESC");
                }
            }
            if(buildOrderBy != null)
                _orderBy = buildOrderBy.ToString();
            
            // Reset must run before the Create methods because they append to the shared parameter
            // lists and field builder. Rebuilding without it would duplicate entries.
            Reset();
            CreateSelectSql();
            CreateInsertSql();
            CreateDeleteSql();
        }

        /// <summary>
        /// Takes a column name and returns the name formatted with the Provider
        /// names for the table and column.  This is used in the QueryPredicateParser 
        /// and other query building methods.
        /// </summary>
        /// <param name="column">field to be used</param>
        /// <returns>table and column formatted output</returns>
        internal override string FormattedColumnName(string column, bool includeSchema)
        {
            // In this method to support multi-table select where clause generation,
            // give priority to the current classes table name, if not found then in
            // lineage order.  take the first one.
            var result = from c in this._classInfo.ProperyMap.Values where c.SourceColumn.ToUpper(CultureInfo.InvariantCulture).Equals(column.ToUpper(CultureInfo.InvariantCulture)) && !c.IsFKPropertyGet == true select c;
            if (result.Count() == 0)
                return column;

            var xa = result.ToList();
            var xaf = xa[0];
            if (xaf.TypeOwner != null && !xaf.TypeOwner.Equals(this._classInfo.ObjectType))
            {
                return DataServiceEngine.Instance.GetClassInfo(xaf.TypeOwner).ProviderGrammar.FormattedColumnName(xaf.SourceColumn, includeSchema);
            }
            else
            {
                return TableAlias + "." + string.Format(CultureInfo.CurrentCulture, _columnFormat, xaf.SourceColumn);
            }
        }

        /// <summary>
        /// This is provider specific method which is used to test that the database
        /// can be connected to in a provider dependent way.  SQL Server and SQL Server
        /// Compact have different disaster recovery features so this is warranted
        /// (using sp_configure as an example).
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns>true if able to connect to the database.</returns>
        internal override bool ValidateDatabaseLink(string connectionString)
        {
            return  SQLDatabaseLink.ValidateDatabaseLink(connectionString);
        }

        /// <summary>
        /// Another provider specific method, this one simply gets set configuration information
        /// back into the database.  It is not used to disaster recovery without specific
        /// tools in the application server.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="connection"></param>
        /// <returns>true if the request was successful and false if the database is disconnected</returns>
        internal override bool UpdateDatabaseLink(string connectionString, DbConnection connection)
        {
            return SQLDatabaseLink.UpdateDatabaseLink(connectionString, connection);
        }
        
        /// <summary>
        /// Normalizes the connection string depending upon whether the service depends on a SQLEXPRESS
        /// instance, and replaces localhost or . with (LOCALDB)\v11.0 when no services are installed.
        /// </summary>
        /// <param name="connectionString">a well formed sql server connection string</param>
        /// <returns>normalized connection string</returns>
        internal override string NormalizeConnectionString(string connectionString)
        {
            ServiceController controller = null;
            bool normalizeToCounter = false;
            bool normalizeToLocalDB = false;
            try
            {
                // The CrossFire service's dependencies decide the normalization. A dependency on a
                // SQLEXPRESS service selects the counter form.
                if (!_noServicesInstalled)
                {
                    controller = new ServiceController("CrossFire");
                    foreach (ServiceController ctr in controller.ServicesDependedOn)
                    {
                        if (ctr.ServiceName.ToUpper().Contains("SQLEXPRESS"))
                        {
                            normalizeToCounter = true;
                            break;
                        }
                    }
                }
                else
                {
                    normalizeToLocalDB = true;
                    normalizeToCounter = false;
                }
            }
            catch (Exception)
            {
                _noServicesInstalled = true;
                normalizeToLocalDB = true;
                normalizeToCounter = false;
            }

            string filteredConnectionString = string.Empty;
            if (!ConnectionStringHelper.NormalizeConnectionString(connectionString, normalizeToCounter, out filteredConnectionString))
            {
                // If the helper cannot normalize, the whole string is upper-cased. The LOCALHOST
                // check below assumes upper case.
                filteredConnectionString = connectionString.ToUpper(CultureInfo.InvariantCulture);
            }

            if (normalizeToLocalDB)
            {
                SqlConnectionStringBuilder connBuilder = new SqlConnectionStringBuilder(filteredConnectionString);
                // Only a local data source ("LOCALHOST" or ".") is redirected to the LocalDB
                // instance. Remote servers are kept.
                if (connBuilder.DataSource.Contains("LOCALHOST") || connBuilder.DataSource.Equals("."))
                {
                    connBuilder.DataSource = LOCALDB_INSTANCE_NAME;
                    filteredConnectionString = connBuilder.ToString();
                }
            }
            return filteredConnectionString;
        }
        /// <summary>
        /// When inherited, this method determine wheter or not the database is accessible.
        /// This method sets the value of the _tableExists field.  From then on, the current
        /// information is cached and no subsequent database hits are required to check
        /// the table existence.
        /// </summary>
        internal override bool TableExists
        {
            get 
            {
                // Use the cached result if we already know whether the table exists
                if (_tableExists.HasValue)
                    return _tableExists.Value;

                using(var sqlConnection = new SqlConnection(this._classInfo.ConnectionString))
                using (SqlCommand pCommand = sqlConnection.CreateCommand())
                {
                    pCommand.CommandType = System.Data.CommandType.Text;
                    pCommand.CommandText = "select count(*) from sys.tables as t inner join sys.schemas as s on s.schema_id = t.schema_id where t.name = @tableName and s.name = @schemaName";
                    // The check uses the sync table name, and null names become empty strings so
                    // the parameters always have a value.
                    pCommand.Parameters.AddWithValue("@tableName", (object)this._classInfo.SyncTable ?? string.Empty);
                    pCommand.Parameters.AddWithValue("@schemaName", (object)this._classInfo.SchemaName ?? string.Empty);
                    sqlConnection.Open();
                    object o = pCommand.ExecuteScalar();
                    sqlConnection.Close();
                    // Only an exact count of 1 counts as existing.
                    if(o is int && ((int)o) == 1)
                    {
                        _tableExists = true;
                        return true;
                    }
                }

                // Cache the result
                _tableExists = false;
                return false;
            }
        }

        /// <summary>
        /// Empty and correctly initializes all lists, statememnts and sql strings for proper recalculation
        /// for each mutation created.
        /// </summary>
        private void Reset()
        {
            _deleteParams.Clear();
            _fieldsNoFormatting.Clear();
            _insertParams.Clear();
            _multiTableLocalPrimaryKeyWhere = string.Empty;
            _selectByPrimaryKeyParams.Clear();
        }
        
        /// <summary>
        /// This is the select statement used against the provider.  For a single
        /// user, it would simply be "select * from Xxx where LocalOnly = 1".  In
        /// this multi-user context, the following creates the where clause with
        /// the "workstation" filter in place.  In this the where clause parameters
        /// are built for a guid based bitop
        /// </summary>
        private void CreateSelectSql()
        {
            var selectStatement = new SelectStatement();
            var fields = new StringBuilder();
            var where = new StringBuilder();
            var recordLevelFilter = new StringBuilder();
            bool firstProperty = false;
            bool firstKeyProperty = false;
            List<IDbDataParameter> complexListOfProperties = new List<IDbDataParameter>();
            SqlParameter param = null;

            // Avoid paging aliases colliding with the table name
            if (string.Compare(_classInfo.Table, _filteredRows, true) == 0)
            {
                _filteredRows += "_";
            }

            if (string.Compare(_classInfo.Table, _filteredKeys, true) == 0)
            {
                _filteredKeys += "_";
            }

            if (string.Compare(_classInfo.Table, _rowFilter, true) == 0)
            {
                _rowFilter += "_";
            }

            // The total-row alias is checked against property names rather than the table name,
            // because it appears as a column in the result set.
            if(_classInfo.ProperyMap.ContainsKey(_totalRowCount))
            {
                _totalRowCount += "_";
            }

            // A ClassType column owned by this class limits the select to this type's full name
            // plus every derived type's full name, as an OR list in parentheses.
            if (_classInfo.ProperyMap.ContainsKey("ClassType") == true && _classInfo.ProperyMap["ClassType"].TypeOwner == null)
            {
                where.AppendFormat(@"({0} = '{1}'", FormattedColumnName("ClassType", false), _classInfo.ObjectType.FullName);
                foreach (var type in _classInfo.DerrivedTypes)
                {
                    where.AppendFormat(@" OR {0} = '{1}'", FormattedColumnName("ClassType", false), type.FullName);
                }
                where.Append(") ");
            }
            else
            {
                recordLevelFilter.Length = 0;
            }

            // Create the select string and parameter list
            // by manually enumurating the properties.
            int key_idx = 0;
            // This handles the case where a parent class is written to a table using a context identifier or
            // view identifier to determine the child class type in the event that the parent class does not
            // have a ClassType property mapped to the underlying storage column
            ClassInfoHolder cih = null;
            List<Type> owningTables = new List<Type>();
            foreach (PersistentPropertyAttribute propertyMap in _classInfo.ProperyMap.Values)
            {
                if (firstProperty == true)
                {
                    fields.Append(@", ");
                    _fieldsNoFormatting.Append(@", ");
                }

                firstProperty = true;
                // The same value is recomputed for every property. It is true when any property is
                // owned by another type.
                bool isMultiTable = _classInfo.ProperyMap.Values.Where(c => c.TypeOwner != null).Count() > 0;
                if (propertyMap.TypeOwner != null)
                {
                    cih = DataServiceEngine.Instance.GetClassInfo(propertyMap.TypeOwner);
                    // Keep track of all the tables that the properties aren't in so that they can be used later
                    // to make join statements
                    if ((propertyMap.TypeOwner != null) && (owningTables.Contains(propertyMap.TypeOwner) == false) &&
                        (!ClassInfoHolder.IsSameDataStorageLocation(this._classInfo, cih)))
                    {
                        owningTables.Add(propertyMap.TypeOwner);
                    }

                    // A column shared by several owning types is selected as a CASE that takes the
                    // first non-null value across those types. It is aliased to the property name.
                    if (_classInfo.PropertiesRequiringCaseStatement.ContainsKey(propertyMap.SourceColumn))
                    {
                        string caseStatement = "case";
                        foreach (Type type in _classInfo.PropertiesRequiringCaseStatement[propertyMap.SourceColumn])
                        {
                            var ci = DataServiceEngine.Instance.GetClassInfo(type);
                            caseStatement += string.Format(CasePropertyFormat, ci.ProviderGrammar.FormattedColumnName(ci.ProperyMap[propertyMap.PropertyName].SourceColumn, true));
                        }

                        caseStatement += string.Format(CaseEndFormat, propertyMap.PropertyName);
                        fields.Append(caseStatement);
                    }
                    else if (!propertyMap.IsFKPropertyGet)
                    {
                        fields.Append(FormattedColumnName(propertyMap.SourceColumn, true));
                    }
                    else
                    {
                        // Foreign-key property gets are aliased to the property name. The column
                        // comes from another table, so the column name alone would not match the
                        // property.
                        fields.Append(string.Format("{0} as {1}", cih.ProviderGrammar.FormattedColumnName(propertyMap.SourceColumn, true), propertyMap.PropertyName));
                    }

                    if (isMultiTable == true)
                    {
                        if (_classInfo.PropertiesRequiringCaseStatement.ContainsKey(propertyMap.SourceColumn))
                        {
                            string caseStatement = "case";
                            foreach (Type type in _classInfo.PropertiesRequiringCaseStatement[propertyMap.SourceColumn])
                            {
                                var ci = DataServiceEngine.Instance.GetClassInfo(type);
                                caseStatement += string.Format(CasePropertyFormat, string.Format("{0}.[{1}]", ci.ProviderGrammar.TableAlias, ci.ProperyMap[propertyMap.PropertyName].SourceColumn));
                            }

                            caseStatement += string.Format(CaseEndFormat, propertyMap.PropertyName);
                            _fieldsNoFormatting.Append(caseStatement);
                        }
                        else
                        {
                            // This handles the case where a parent class is written to a table using a context identifier or
                            // view identifier to determine the child class type in the event that the parent class does not
                            // have a ClassType property mapped to the underlying storage column, but the propertyMap is a
                            // child
                            ClassInfoHolder cih_tmp = _classInfo;
                            if (propertyMap.TypeOwner != _classInfo.ObjectType)
                            {
                                cih_tmp = DataServiceEngine.Instance.GetClassInfo(propertyMap.TypeOwner);
                            }
                            if (propertyMap.IsFKPropertyGet == true)
                            {
                                _fieldsNoFormatting.Append(string.Format("{0} as {1}", cih_tmp.ProviderGrammar.FormattedColumnName(propertyMap.SourceColumn, true), propertyMap.PropertyName));
                            }
                            else
                            {
                                _fieldsNoFormatting.AppendFormat("{0}.[{1}]", cih_tmp.ProviderGrammar.TableAlias, propertyMap.SourceColumn);
                            }    
                        }
                    }
                    else
                    {
                        _fieldsNoFormatting.Append("[" + propertyMap.SourceColumn + "]");
                    }
                }
                else
                {
                    fields.Append(FormattedColumnName(propertyMap.SourceColumn, true));

                    // In multi-table objects, primary keys and ClassType exist in more than one
                    // joined table, so they are qualified with this table's alias to avoid
                    // ambiguous column errors.
                    if (isMultiTable == true || (_classInfo.IsMultiTable == true && (propertyMap.PrimaryKey == true || propertyMap.PropertyName.Equals("ClassType"))))
                    {
                        // in multi-table, we need to add our table name to the primary keys in order to fix an ambiguity.
                        _fieldsNoFormatting.AppendFormat("{0}.[{1}]", _classInfo.ProviderGrammar.TableAlias, propertyMap.SourceColumn);     
                    }
                    else
                    {
                        _fieldsNoFormatting.Append("[" + propertyMap.SourceColumn + "]");
                    }
                }

                if (propertyMap.PrimaryKey == true)
                {
                    if (firstKeyProperty == true)
                        recordLevelFilter.Append(" AND ");

                    firstKeyProperty = true;
                    param = (propertyMap.DbParameter(typeof(SqlParameter))as SqlParameter);
                    // This indexes Properties by the loop counter over ProperyMap values, so it
                    // relies on both collections having the same order.
                    param.ParameterName = "@C_" + _classInfo.Properties[key_idx];
                    param.SourceVersion = DataRowVersion.Current;
                    // Key parameters are InputOutput so values generated by the database can flow
                    // back into the row.
                    param.Direction = ParameterDirection.InputOutput;

                    recordLevelFilter.AppendFormat("{0} = {1}", FormattedColumnName(propertyMap.SourceColumn, false), param.ParameterName);

                    if (_classInfo.IsMultiTable == true && propertyMap.TypeOwner != null)
                    {
                        if (string.IsNullOrEmpty(_multiTableLocalPrimaryKeyWhere) == false)
                        {
                            _multiTableLocalPrimaryKeyWhere += " AND ";
                        }

                        // The multi-table key filter uses the fully qualified table path rather
                        // than the alias. UPDATE statements built from it have no alias in scope.
                        string targetColumnName = string.Format(CultureInfo.CurrentCulture, _tableFormatFull, _classInfo.Table, DatabaseName, SchemaName) + "." + string.Format(CultureInfo.CurrentCulture, "[{0}]", propertyMap.SourceColumn);
                        _multiTableLocalPrimaryKeyWhere += string.Format("{0} = {1}", targetColumnName, param.ParameterName);
                    }

                    // With a composite key, parameters are collected first and reordered below to
                    // match PrimaryKeys order. Single keys go straight in.
                    if (_classInfo.PrimaryKeys.Length > 1)
                        complexListOfProperties.Add(param);
                    else
                        _selectByPrimaryKeyParams.Add(param);
                }

                key_idx++;
            }

            // Setup the from, where and if necessary, "UNION" parameters for the 
            // construction of the select statement.  cache it
            List<Type> derrivedList = owningTables;
            
            StandardJoins = BuildJoins(derrivedList, false);

            // set up the nolock statement                
            string sqlFooterForCount = String.Empty;
            // The no-lock join variants are only built when standard joins exist. Otherwise the
            // empty lists are set so later code can enumerate them without null checks.
            if (StandardJoins.Count > 0)
            {
                StandardJoinsWithNoLock = BuildJoins(derrivedList, true);
                StandardJoinsWithFKPropGets = BuildJoins(derrivedList, false, false);
                StandardJoinsWithFKPropGetsNoLocks = BuildJoins(derrivedList, true, false);
                selectStatement.From = string.Format("FROM {0} {1}", FullTablePath, TableAlias);
                // The count query reads through WITH(NOLOCK) on every table, so counts may include
                // uncommitted rows.
                sqlFooterForCount = string.Format("FROM {0} {1} WITH(NOLOCK) ", FullTablePath, TableAlias);

                for (int i = 0; i < StandardJoins.Count; i++)
                {
                    selectStatement.From += StandardJoins[i];
                    sqlFooterForCount += StandardJoinsWithNoLock[i];
                }
            }
            else
            {
                selectStatement.From = string.Format("FROM {0} {1}", FullTablePath, TableAlias);
                StandardJoinsWithNoLock = new List<string>();
                StandardJoinsWithFKPropGets = new List<string>();
                StandardJoinsWithFKPropGetsNoLocks= new List<string>();
            }

            // Complex select statement parameter list built.
            if(_classInfo.PrimaryKeys.Length > 1)
            {
                foreach(var item in _classInfo.PrimaryKeys)
                {
                    // First() throws if a listed primary key produced no parameter in the loop
                    // above.
                    _selectByPrimaryKeyParams.Add(complexListOfProperties.Where(c => c.ParameterName.Equals("@C_" + item)).First());
                }
            }

            // Create the name of the columns further up to get the predicate to give the
            // minimum rows necessary for paging
            selectStatement.Predicate = string.Format("TOP {0}", _minimumCollectionSizeToPage);
            selectStatement.Fields = fields.ToString();
            selectStatement.Orderby = _orderBy;
            selectStatement.Where = where.ToString();

            if (SqlServerGrammerTrace.TraceVerbose)
            {
                try
                {
                    Trace.WriteLine(string.Format("SqlServerGrammer: CreateSelectSql:\r\nSELECT {0}\r\n{1}\r\nWhere{2}\r\n", 
                        selectStatement.Fields, selectStatement.From, selectStatement.Where))  ;
                }
                catch (Exception)
                {

                }
            }
            _selectManyStatement = new SelectStatement(selectStatement);
            // remove anything that would constrain the result set

            selectStatement.Predicate = string.Empty;
            _selectManyWithoutLimitStatement = new SelectStatement(selectStatement);
            
            _selectCountOnly = new SelectStatement(selectStatement);
            _selectCountOnly.Fields = "count(*)";
            _selectCountOnly.Orderby = string.Empty;
            _selectCountOnly.Where = where.ToString();

            if (!String.IsNullOrEmpty(sqlFooterForCount))
            {
                _selectCountOnly.From = sqlFooterForCount;
            }
            else
            {
                _selectCountOnly.From += " WITH(NOLOCK) ";
            }

            // Set the where statement to the primary key filter for the select by key commands
            selectStatement.Where = recordLevelFilter.ToString();

            _selectByPrimaryKeyCommand = new SelectStatement(selectStatement);
            _selectCountByPrimaryKeyCommand = new SelectStatement(selectStatement);
            _selectCountByPrimaryKeyCommand.Fields = "count(*)";
            _selectCountByPrimaryKeyCommand.Orderby = string.Empty;
        }

        /// <summary>
        /// Creates the insert statement with an optional line at the end if there is 
        /// an 'OUTPUT Inserted.GUID' suffix. 
        /// </summary>
        private void CreateInsertSql()
        {
            StringBuilder insertCommand = new StringBuilder("INSERT INTO ").Append(FullTablePath).Append(" (");
            StringBuilder insertCommandValues = new StringBuilder(@") {0} VALUES (");
            StringBuilder insertPredicate = new StringBuilder();
            StringBuilder outputParams = new StringBuilder();
            bool firstProperty = false;
            bool firstKeyProperty = false;
            SqlParameter param = null;
            StringBuilder minclause = new StringBuilder();

            // Insert only covers columns stored in this class's table, plus primary keys, because
            // inherited keys must be written into the child table too.
            var orderedProperyMap = 
                from prop in this._classInfo.ProperyMap.Values
                where prop.TypeOwner == null
                    || ClassInfoHolder.IsSameDataStorageLocation(this._classInfo,DataServiceEngine.Instance.GetClassInfo(prop.TypeOwner))
                    || prop.PrimaryKey == true
                select prop;


            int key_idx = 0;
            
            foreach (PersistentPropertyAttribute propertyMap in orderedProperyMap)
            {
                param = (propertyMap.DbParameter(typeof(SqlParameter))as SqlParameter);
                param.ParameterName = "@C_" + propertyMap.PropertyName;
                param.SourceVersion = DataRowVersion.Current;

                // A column is inserted when it is not generated, when it is a named UDF column, or
                // when it is a Guid that the database does not generate sequentially. For the last
                // case the value is supplied from code.
                if (propertyMap.AutoGenerated == false || (propertyMap.isUDF == true && !propertyMap.SourceColumn.Equals("__UDF__")) || (propertyMap.DataType == typeof(Guid) && propertyMap.SequentialID == false))
                {
                    if (firstProperty == true)
                    {
                        insertCommand.Append(@", ");
                        insertCommandValues.Append(@", ");
                    }
                    firstProperty = true;
                    insertCommand.AppendFormat("[{0}].[{1}]", _classInfo.Table, propertyMap.SourceColumn);
                    insertCommandValues.Append(param.ParameterName);
                    _insertParams.Add(param);
                }
                else if (propertyMap.SequentialID == true)
                {
                    // A sequential ID is not inserted. Instead it is returned through an OUTPUT
                    // clause placed between the column list and VALUES.
                    outputParams.Append(" OUTPUT Inserted.").Append(propertyMap.SourceColumn);
                }

                if (propertyMap.PrimaryKey == true)
                {
                    if (firstKeyProperty == true)
                        insertPredicate.Append(" AND ");

                    firstKeyProperty = true;
                    if(propertyMap.isSDKManagedIdentity == true || (_classInfo.IsMultiTable && propertyMap.TypeOwner != null && !propertyMap.TypeOwner.Equals(_classInfo.ObjectType)))
                    {
                        if (firstProperty == true)
                        {
                            insertCommand.Append(@", ");
                            insertCommandValues.Append(@", ");
                        }
                        firstProperty = true;

                        insertPredicate.AppendFormat(@"[{0}].[{1}] = {2}", _classInfo.Table, propertyMap.SourceColumn, param.ParameterName);
                        insertCommand.AppendFormat("[{0}].[{1}]", _classInfo.Table, propertyMap.SourceColumn);
                        insertCommandValues.Append(param.ParameterName);
                        _insertParams.Add(param);
                    }
                    else
                    {
                        insertPredicate.AppendFormat(@"{0}.[{1}] = {2}", TableAlias, propertyMap.SourceColumn, param.ParameterName);
                    }
                }

                ++key_idx;
            }
            // The {0} placeholder in the VALUES builder receives the OUTPUT clause, which may be
            // empty.
            insertCommandValues = new StringBuilder(string.Format(insertCommandValues.ToString(), outputParams.ToString()));

            // minclause is never filled in this method, so only this branch runs and the insert
            // has no trailing select.
            if (minclause.Length == 0)
            {
                _bulkInsertCommand = insertCommand.Append(insertCommandValues).Append(")").ToString();
                _insertCommand = insertCommand.ToString();
            }
            else
            {
                SelectStatement stmt = new SelectStatement();
                stmt.Where = insertPredicate.ToString();
                stmt.Fields = minclause.ToString();
                stmt.From = string.Format("FROM {0} {1}", FullTablePath, TableAlias);

                _selectIntoPrimaryKeyParamsText = FinalizeStatement(stmt);

                // The key parameters are needed by the trailing select of the insert.
                _insertParams.AddRange(_selectByPrimaryKeyParams.ToArray());


                // Adding the select-by-key parameters can repeat names already in the insert list.
                // Duplicates are removed so each name is added to the command only once.
                RemoveDuplicates(_insertParams);

                _bulkInsertCommand = insertCommand.Append(insertCommandValues).Append(")").ToString();
                _insertCommand = insertCommand.Append("; ").Append(_selectIntoPrimaryKeyParamsText).ToString();
            }
        }

        /// <summary>
        /// Constructs the segment of a select expression that converts XML columns into compatible comparison values
        /// </summary>
        /// <param name="columnName">Name of the column of the table being queried</param>
        /// <param name="predMatch">Match object containing shifted segments of the original XML structure</param>
        /// <param name="colAttr">Attribute object for the associated XML type in the PersistentObject class</param>
        /// <param name="groupName">Mathc.Groups property name with the XML segment identifier in it</param>
        /// <returns></returns>
        private string FormatXMLClause(string columnName, Match predMatch, PersistentPropertyAttribute colAttr, string groupName)
        {
            string formatterString = FormattedColumnName(columnName, true);

            // An XML path group is only valid on an XML column, and it yields a varchar(100)
            // value() extraction. An XML column without a path is rejected, so XML is never
            // compared directly.
            if (predMatch.Groups[groupName].Success)
            {
                if (colAttr.OriginalDbType != DbType.Xml) // Invalid XML decorator
                {
                    throw new FormatException(string.Format(CultureInfo.CurrentCulture, Resources.INVALID_WHERE, predMatch.Value));
                }
                return string.Format("({0}).value('(/{1})[1]', 'varchar(100)')", formatterString, predMatch.Groups[groupName].Value);
            }
            else
            {
                // String value on the right and XML content in the plain column value referenced.
                if (colAttr.OriginalDbType == DbType.Xml) // Invalid XML decorator
                {
                    throw new FormatException(string.Format(CultureInfo.CurrentCulture, Resources.INVALID_WHERE, predMatch.Value));
                }
                return formatterString;
            }
        }

        /// <summary>
        /// Takes a list of joins
        /// and creates a single string for a pseudo sql join operation to
        /// execute for collection refreshes. 
        /// </summary>
        /// <param name="joinTypes"></param>
        /// <param name="withNoLock"></param>
        /// <returns></returns>
        private List<string> BuildJoins(List<Type> joinTypes, bool withNoLock)
        {
            return BuildJoins(joinTypes,withNoLock,false);
        }
        private List<string> BuildJoins(List<Type> joinTypes, bool withNoLock, bool limitToDerivationTree)
        {
            // This method will:
            // 1. Find all derived types that needed to be joined for the result set.
            // 2. Order all joins in order of local hierarchy -> remote hierarchy
            // 3. Build locally temporary SqlJoin objects to contain join state.
            // 4. Avoid the problem where we have the same table joined to itself by
            //      either names or table path.
            // 5. Order the SqlJoin statements so that the most local parent table
            //      belongs to top of the list and the most distant parent table belongs
            //      at the bottom of the list.
            // 6. Return the list ordered by the local to remote hierarchy.

            if (_classInfo.IsMultiTable == true)
            {
                // Uses the this._classInfo.OrderedDerivationList so that
                //          parents can be joined first
                joinTypes.AddRange(
                    _classInfo.OrderedDerivationList.Where(type => !joinTypes.Contains(type) && 
                        (!type.Equals(_classInfo.ObjectType)
                        || !ClassInfoHolder.IsSameDataStorageLocation(_classInfo,DataServiceEngine.Instance.GetClassInfo(type)))
                        ));
            }

            // Build join statements for FK PropertyGets
            if (!limitToDerivationTree)
            {
                // Foreign-key property gets add their owning types, unless only the derivation
                // tree was requested.
                joinTypes.AddRange(_classInfo.ProperyMap.Values.Where(pPA => pPA.IsFKPropertyGet == true && !joinTypes.Contains(pPA.TypeOwner))
                    .Select(pPA => pPA.TypeOwner).Distinct().ToList());
            }
            List<Type> orderedJoins = new List<Type>();

            // Joins follow derivation order first, then the remaining types in their existing
            // order.
            if (_classInfo.OrderedDerivationList != null)
            {
                foreach (var derivedType in _classInfo.OrderedDerivationList)
                {
                    if (joinTypes.Contains(derivedType))
                    {
                        orderedJoins.Add(derivedType);
                    }
                }
            }

            orderedJoins.AddRange(joinTypes.Where(c => orderedJoins.Contains(c) == false));

            joinTypes = orderedJoins;

            // if we have multiple tables, we will need to use joins.
            var sqlJoinStatements = new List<SqlJoin>();
            StringBuilder trace = null;
            if (SqlServerGrammerTrace.TraceVerbose)
            {
                trace = new StringBuilder();

                if (joinTypes != null)
                {
                    try
                    {
                        trace.AppendFormat("SqlServerGrammer: BuildJoins: For ClassInfo.ObjectType={0}\r\n", _classInfo.ObjectType.FullName);
                    }
                    catch (Exception)
                    {
                    }

                    foreach (Type type in joinTypes)
                    {
                        try
                        {
                            trace.AppendFormat("Using JoinType={0}\r\n", type);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            // us this fk list to set the join
            List<ForeignKey> fkList = new List<ForeignKey>();
            if (joinTypes.Count() > 0)
            {
                ClassInfoHolder cih = null;
                ClassInfoHolder cih_remote = null;
                var classInfos = DataServiceEngine.Instance.ClassInfoMap;
                for (int i = 0; i < joinTypes.Count; i++)
                {
                    Type t = joinTypes[i];
                    // skip all relationships that are not UDF types and are not related to the primary object type as described by the
                    // current class info holder
                    if (t == _classInfo.ObjectType && !typeof(UDFType).IsInstanceOfType(t))
                        continue;

                    List<Type> path = new List<Type>();
                    List<ForeignKey> fk_result = null;
                    if (typeof(UDFType).IsInstanceOfType(t) && t.IsSubclassOf(_classInfo.ObjectType))
                    {
                        fk_result = new List<ForeignKey>();
                        fk_result.Add(DataServiceEngine.Instance.MakeUDFForeignKey(_classInfo, t));
                    }
                    else
                    {
                        fk_result = NaturalLanguage.FKSearch(t, _classInfo.ObjectType, path, classInfos);
                    }
                    if ((fk_result != null) && (fk_result.Count > 0))
                    {
                        foreach (var newfk in fk_result)
                        {
                            if (fkList.Contains(newfk) == false)
                            {
                                fkList.Add(newfk);
                            }
                        }
                    }
                }

                List<string> existingTableNames = new List<string>();
                List<string> existingFullNames = new List<string>();

                // Build the join statement.
                foreach (ForeignKey fk in fkList)
                {
                    // Insure that the inner join is created with the proper syntax.
                    string clause = "LEFT ";
                    // declare the two types of join parts as a remote and local join according to 
                    // the underlying TypeFullyQualifiedRelationship
                    string leftColumn = string.Empty;
                    string rightColumn = string.Empty;

                    cih_remote = DataServiceEngine.Instance.GetClassInfo(fk.ForeignType);
                    cih = DataServiceEngine.Instance.GetClassInfo(fk.LocalType);

                    bool swap = false;

                    // If the foreign side lives elsewhere and is not joined yet, the key is used
                    // as declared. It is reversed when another key leads from the foreign table
                    // back into this class's storage.
                    if (ClassInfoHolder.IsSameDataStorageLocation(cih_remote, this._classInfo) == false &&
                        existingFullNames.Contains(cih_remote.ProviderGrammar.FullTablePath) == false)
                    {
                        leftColumn = fk.LocalColumn;
                        rightColumn = fk.ForeignColumn;

                        // When another key starts at the foreign table and points back into this
                        // class's storage, the join direction is reversed.
                        var duplicate = fkList.Where(s => !ReferenceEquals(s, fk) && s.LocalTable == fk.ForeignTable).FirstOrDefault();
                        if (duplicate != null)
                        {
                            var possibleRemote = DataServiceEngine.Instance.GetClassInfo(duplicate.ForeignType);
                            if (ClassInfoHolder.IsSameDataStorageLocation(possibleRemote, this._classInfo))
                            {
                                swap = true;
                            }
                        }
                        // this is a problem when a table has a twins which act as defferent data on the same table
                        if (string.Compare(cih_remote.ProviderGrammar.DatabaseName, cih.ProviderGrammar.DatabaseName, true) != 0
                            && (cih_remote.DerrivedTypes != null && cih_remote.DerrivedTypes.Contains(fk.LocalType)))
                        {
                            clause = "";
                        }
                    }
                    else if (existingFullNames.Contains(cih_remote.ProviderGrammar.FullTablePath) == false)
                    {
                        swap = true;
                    }
                    else
                    {
                        // A key whose tables are both already present adds nothing and is skipped.
                        if (existingFullNames.Contains(cih.ProviderGrammar.FullTablePath) ||
                                existingTableNames.Contains(cih.ProviderGrammar.FullTablePath))
                            continue;

                        swap = true;
                    }

                    if (swap == true)
                    {
                        // use an object swap, less upkeep and careless errors.
                        var temp = cih;
                        cih = cih_remote;
                        cih_remote = temp;
                        leftColumn = fk.ForeignColumn;
                        rightColumn = fk.LocalColumn;
                    }

                    existingTableNames.Add(cih.ProviderGrammar.FullTablePath);
                    existingFullNames.Add(cih_remote.ProviderGrammar.FullTablePath);

                    var sqlJoinStatement = new SqlJoin();

                    sqlJoinStatement.JoinType = clause == "LEFT " ? SqlJoin.JoinTypes.LeftJoin : SqlJoin.JoinTypes.InnerJoin;
                    sqlJoinStatement.LeftJoinTableAliasName = cih.ProviderGrammar.TableAlias;
                    sqlJoinStatement.RightJoinTableAliasName = cih_remote.ProviderGrammar.TableAlias;
                    sqlJoinStatement.TableAliasName = cih_remote.ProviderGrammar.TableAlias;
                    sqlJoinStatement.TableName = cih_remote.ProviderGrammar.FullTablePath;
                    sqlJoinStatement.RightJoinColumnName = rightColumn;
                    sqlJoinStatement.LeftJoinColumnName = leftColumn;
                    sqlJoinStatement.WithNoLock = withNoLock;

                    bool alreadyJoined = false;
                    if (sqlJoinStatements.Count > 0)
                    {
                        for (int j = 0; j < sqlJoinStatements.Count; j++)
                        {
                            // If the target alias already appears in an existing join, a join with
                            // different text is inserted in front of it and the target is treated
                            // as joined. This keeps each alias defined once in the FROM list.
                            if (sqlJoinStatements[j].ToString().Contains(cih_remote.ProviderGrammar.TableAlias + @" "))
                            {
                                if (string.CompareOrdinal(sqlJoinStatements[j].ToString(), sqlJoinStatement.ToString()) != 0)
                                {
                                    sqlJoinStatements.Insert(j, sqlJoinStatement);
                                }

                                alreadyJoined = true;
                                break;
                            }
                        }
                    }
                    if (alreadyJoined == false)
                    {
                        sqlJoinStatements.Add(sqlJoinStatement);
                    }
                }
            }

            // Joins are reordered so every join only refers to aliases defined earlier, starting
            // from this class's own alias.
            if (sqlJoinStatements.Count > 1)
            {
                HashSet<string> definedTables = new HashSet<string>();
                definedTables.Add(_classInfo.ProviderGrammar.TableAlias);

                ReorderJoins(sqlJoinStatements, definedTables);
            }

            if(SqlServerGrammerTrace.TraceVerbose)
            {
                if (sqlJoinStatements != null )
                {
                    foreach (var sqlJoin in sqlJoinStatements)
                    {
                        try
                        {
                            trace.AppendFormat("SqlJoin={0}\r\n", sqlJoin.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                Trace.WriteLine(trace.ToString());
            }
            return sqlJoinStatements.Select(s => s.ToString()).ToList() ;
        }

        private void ReorderJoins(IList<SqlJoin> sqlJoinStatements, HashSet<string> tableNames, int level = 0)
        {
            bool doAnotherPass = false;
            int i = 0;
            foreach (var statement in sqlJoinStatements)
            {
                // A join is in place when both of its sides are already defined, or either side is
                // the table it introduces.
                if ((tableNames.Contains(statement.LeftJoinTableAliasName) || statement.LeftJoinTableAliasName == statement.TableAliasName) && (tableNames.Contains(statement.RightJoinTableAliasName) || statement.RightJoinTableAliasName == statement.TableAliasName))
                {
                    tableNames.Add(statement.TableAliasName);
                    i++;
                    continue;
                }
                else if (level > sqlJoinStatements.Count)
                    break;
                doAnotherPass = true;
                break;
            }

            if (doAnotherPass)
            {
                var sqlStatementInQuestion = sqlJoinStatements[i];

                // The first out-of-order join is moved to the end and the pass restarts. Each pass
                // adds aliases to the same set again.
                sqlJoinStatements.RemoveAt(i);

                sqlJoinStatements.Add(sqlStatementInQuestion);

                try
                {
                    Trace.WriteLine((string.Format("SqlServerGrammer: ReorderJoins: Total Joins={0}, SqlJoin={1}, level={2}", sqlJoinStatements.Count(), sqlStatementInQuestion.ToString(), level)));
                }
                catch (Exception)
                {

                }

                ReorderJoins(sqlJoinStatements, tableNames, level + 1);
            }
        }

        /// <summary>
        /// Because of the way the types are built, we can't prevent
        /// double adding of the parameters, instead we've decided to remove
        /// the parameter values after the fact.
        /// 
        /// This also has a side effect that the code can't be merged 
        /// with the abstract class without changes to the 
        /// individual grammers.
        /// </summary>
        /// <param name="parameters"></param>
        private static void RemoveDuplicates(List<IDbDataParameter> parameters)
        {
            int scanner = 0;
            // The first occurrence of each name is kept. After a removal the same position is
            // rescanned, so further duplicates of that name are found too.
            while (scanner < parameters.Count)
            {
                string name = parameters[scanner].ParameterName;
                int Increment = 1;
                for (int i = scanner + 1; i < parameters.Count; i++)
                {
                    if (string.Compare(name, parameters[i].ParameterName) == 0)
                    {
                        parameters.RemoveAt(i);
                        Increment = 0;
                        break;
                    }
                }

                scanner += Increment;
            }
        }

        /// <summary>
        /// Creates the delete sql when the multi-table object is complete.
        /// </summary>
        void CreateDeleteSql()
        {
            StringBuilder deleteCommand = new StringBuilder("DELETE FROM ").Append(FullSyncTablePath);
            StringBuilder deletePredicate = new StringBuilder(@" WHERE ");
            bool firstKeyProperty = false;
            PersistentPropertyAttribute map = null;
            System.Data.SqlClient.SqlParameter param = null;

            for (int i = 0; i < _classInfo.PrimaryKeys.Count(); i++)
            {
                map = _classInfo.ProperyMap[_classInfo.PrimaryKeys[i]];

                // ClassType never takes part in the delete key filter, even if it is declared a
                // key.
                if(map.SourceColumn == "ClassType")
                    continue;

                if (map.PrimaryKey == true)
                {
                    param = (map.DbParameter(typeof(System.Data.SqlClient.SqlParameter)) as System.Data.SqlClient.SqlParameter);
                    param.ParameterName = "@C_" + _classInfo.PrimaryKeys[i];
                    // Delete binds to the original row version, so a key that was edited locally
                    // still matches the stored row.
                    param.SourceVersion = DataRowVersion.Original;

                    if (firstKeyProperty == true)
                        deletePredicate.Append(" AND ");

                    firstKeyProperty = true;
                    deletePredicate.AppendFormat(@"[{0}].[{1}] = {2}", _classInfo.SyncTable, map.SourceColumn, param.ParameterName);
                    _deleteParams.Add(param);
                }
            }

            _deleteCommand = deleteCommand.Append(deletePredicate).ToString();
        }

        /// <summary>
        /// Utility to change Database references between test verifcation levels and rely on
        /// sql server schema grammer and an dynamic context object.
        /// </summary>
        /// <param name="commandText"></param>
        /// <param name="alternateDatabase"></param>
        /// <returns></returns>
        internal override string ConvertCommandTextToUseDifferentDatabase(string commandText, string alternateDatabase)
        {
            // Only references with a leading space and a trailing dot are rewritten, such as "
            // [Db].". A database name at the start of the text is not replaced.
            return commandText.Replace(string.Format(@" [{0}].", this.DatabaseName), string.Format(@" [{0}].", alternateDatabase));
        }
        /// <summary>
        /// Used for collection point refreshes.  Its an extended reference to the current _classInfo
        /// and the string that defines the inner join allowing for collection joins with
        /// a synchronize table.  Design wise, it represents the mutation or index aspect
        /// of the collection.  Internal string builder for concatenating other FK tables.
        /// </summary>
        internal List<string> StandardJoins { get; set; }
        internal List<string> StandardJoinsWithNoLock { get; set; }
        internal List<string> StandardJoinsWithFKPropGets { get; set; }
        internal List<string> StandardJoinsWithFKPropGetsNoLocks { get; set; }

        /// <summary>
        /// Provider specific implementation of the Sql Server 2005/2008 paging support framework.
        /// This function adds the "ROW_NUMBER()" necessary for supporting the paging
        /// funcionality of the framework and creates the proper inner select statement
        /// needed for support.
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="command"></param>
        /// <param name="properties"></param>
        /// <param name="selectStatement"></param>
        /// <param name="skipKeys">Get all properties or all properties + PrimaryKeys</param>
        /// <param name="joinInfo">Join the results to the multiple tables</param>
        /// <returns></returns>
        internal override SelectStatement CreateDataPageSql(CollectionCriteria criteria, DbCommand command, ref List<string> properties, SelectStatement selectStatement, bool skipKeys, JoinInfo joinInfo)
        {
            // Paging orders and matches rows by primary key, so a type without keys cannot be
            // paged.
            if (_classInfo.PrimaryKeys == null || _classInfo.PrimaryKeys.Length == 0)
                throw new DataServiceException("Paging requires at least 1 primary key column");

            string[] primaryKeys = null;
            if (_classInfo.ReadOnlyPersistence == true)
            {
                // Read-only (view) persistence takes its key list from the DataTable's
                // "ViewPrimaryKeys" extended property as a comma-separated string. The cast fails
                // if that property is absent.
                primaryKeys = ((string)_classInfo.DataTable.ExtendedProperties["ViewPrimaryKeys"]).Split(new char[] { ',' });
            }
            else
            {
                primaryKeys = _classInfo.PrimaryKeys;
            }

            StringBuilder selectCriteria = BuildProperties(ref properties, skipKeys);
            List<Type> joinTypes = new List<Type>();

            if (_classInfo.IsMultiTable == true)
            {
                foreach (var type in _classInfo.OrderedDerivationList)
                {
                    if (type.Equals(_classInfo.ObjectType) || !ClassInfoHolder.IsSameDataStorageLocation(this._classInfo, DataServiceEngine.Instance.GetClassInfo(type)))
                        joinTypes.Add(type);
                }
            }

            List<string> additionalSortColumns = new List<string>();
            // this is most commonly the ID column from the "All" index to create the order by for pages.
            if (!string.IsNullOrEmpty(_classInfo.OverrideSortColumn)  
                && !string.IsNullOrEmpty(_classInfo.AdditionalSortColumns) 
                && !string.IsNullOrEmpty(criteria.WhereClause))
            {
                string uppercaseWhere = criteria.WhereClause.ToUpperInvariant();

                if (!uppercaseWhere.Contains(_classInfo.OverrideSortColumn.ToUpperInvariant()))
                {
                    string[] additionSort = _classInfo.AdditionalSortColumns.Split(',');

                    foreach (var col in additionSort)
                    {
                        if (uppercaseWhere.Contains(col.ToUpperInvariant()))
                        {
                            additionalSortColumns.Add(col);
                        }
                    }
                }
            }

            //  Internally orders the table by ROW_NUMBER
            SelectStatement innerPagingSelect = BuildInnerPagingSelect(criteria, primaryKeys, joinTypes, command, selectStatement, additionalSortColumns);

            // Caclulates the total rows and the OUTER JOIN on keys for the TopRow and BottomRow required
            // This method remove items from the EITHER constrainedProperties or returnedPropertues that are primary
            bool firstPage = false;
            // The total count is only computed for the first page, and only when the caller has
            // not set NoTotalCount. Later pages skip the windowed count.
            if (criteria.PageNumber <= 1 && (criteria.CollectionOptions & CollectionOptions.NoTotalCount) != CollectionOptions.NoTotalCount)
            {
                firstPage = true;
            }
            SelectStatement primaryKeySelect = BuildPrimaryKeyPagingSelect(criteria, primaryKeys, innerPagingSelect, joinInfo, firstPage,additionalSortColumns, command);

            // Select the proper fields and add the join statements
            return BuildOuterPagingSelect(selectCriteria, criteria, primaryKeys, joinTypes, primaryKeySelect, joinInfo, firstPage);
        }

        /// <summary>
        /// Builds the main query CTE used to construct a collection pageing select statement
        /// </summary>
        /// <param name="selectCriteria"></param>
        /// <param name="criteria"></param>
        /// <param name="primaryKeys"></param>
        /// <param name="joinTypes"></param>
        /// <param name="primaryKeySelect"></param>
        /// <returns></returns>
        private SelectStatement BuildOuterPagingSelect(StringBuilder selectCriteria, CollectionCriteria criteria, string[] primaryKeys, List<Type> joinTypes, SelectStatement primaryKeySelect, 
            JoinInfo joinInfo, bool addTotalCount)
        {            
            SelectStatement selectStatement = new SelectStatement();
            
            selectStatement.From = string.Format("FROM {0} {1}", FullTablePath, _classInfo.ProviderGrammar.TableAlias);

            foreach (var joinType in StandardJoinsWithFKPropGets)
            {
                selectStatement.From += joinType;
            }

            // The key subquery is joined as a comma (cross) join. The WHERE built below turns it
            // into a key match, so that predicate must never be left empty.
            selectStatement.From += string.Format(", ({0}) AS {1}", FinalizeStatement(primaryKeySelect), _filteredKeys);
            if (addTotalCount)
            {
                // The total-row column is only present in the key subquery when addTotalCount is
                // set. The two must stay in step or the outer select references a missing column.
                selectCriteria.Insert(0, _totalRowCount + ", ");
            }
            selectStatement.Fields = selectCriteria.ToString();

            // Create the predicate for each
            StringBuilder where = new StringBuilder();

            int counter = 1;
            foreach (var key in primaryKeys)
            {
                if (counter != 1)
                    where.Append(" AND ");

                where.AppendFormat("{0}.{1} = {2}.{3}", _classInfo.ProviderGrammar.TableAlias, key, _filteredKeys, string.Format("PK{0}", counter++));
            }

            int pageNumber = criteria.PageNumber == 0 ? 1 : criteria.PageNumber;

            // no need to constrain anything if it has a any join information.
            if (joinInfo == null)
                selectStatement.Where = string.Format("{0} BETWEEN {1} AND {2}", _rowFilter, ((criteria.PageSize * (pageNumber - 1)) + 1), (criteria.PageSize * pageNumber));

            if (!string.IsNullOrEmpty(selectStatement.Where))
            {
                selectStatement.Where += " AND ";
            }

            selectStatement.Where += where.ToString();

            return selectStatement;
        }
        /// <summary>
        /// Builds a Select statement which creates a inner multiple classinfo joined subselect to
        /// extreact a primary key list of items to be selected by the collection and apply
        /// filters to join them to.
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="primaryKeys"></param>
        /// <param name="joinTypes"></param>
        /// <param name="selectCommand"></param>
        /// <param name="originalStatement"></param>
        /// <returns></returns>
        private SelectStatement BuildInnerPagingSelect(CollectionCriteria criteria, string[] primaryKeys, 
            List<Type> joinTypes, DbCommand selectCommand, SelectStatement originalStatement, List<string> additionalSortColumns)
        {
            SelectStatement selectStatement = new SelectStatement();

            // Create the selection fields
            selectStatement.Fields += "DISTINCT ";
            // DISTINCT over the key columns collapses duplicate rows that joins to other tables
            // could produce for one object.
            for (int i = 0; i < primaryKeys.Length; i++)
            {
                if (i != 0)
                    selectStatement.Fields += @", ";

                selectStatement.Fields += string.Format("{0}.{1}", TableAlias, primaryKeys[i]);
            }
            if (!string.IsNullOrEmpty(_classInfo.OverrideSortColumn))
            {
                selectStatement.Fields += string.Format(", {0}.{1}", TableAlias, _classInfo.OverrideSortColumn);
            }

            foreach (var col in additionalSortColumns)
            {
                selectStatement.Fields += string.Format(", {0}.{1}", TableAlias, col);
            }
            
            if (!string.IsNullOrEmpty(criteria.Sort))
            {
                var columns = criteria.Sort.Split(',');
                
                foreach (var c in columns)
                {
                    string column = c.Trim().Split(' ')[0].Trim();

                    // Sort columns already selected as keys, as the override column or as
                    // additional sort columns are skipped to avoid selecting the same column
                    // twice.
                    if (primaryKeys.Contains(column))
                        continue;

                    if (!string.IsNullOrEmpty(_classInfo.OverrideSortColumn) && string.Compare(column, _classInfo.OverrideSortColumn, true) == 0)
                    {
                        continue;
                    }

                    if (additionalSortColumns.Contains(column, StringComparer.InvariantCultureIgnoreCase))
                        continue;
                    
                    // Only mapped property names are added. Unmapped sort terms are silently left
                    // out of the inner select.
                    if (!_classInfo.ProperyMap.ContainsKey(column))
                        continue;
                        
                    if (_classInfo.ProperyMap[column].TypeOwner != null)
                        selectStatement.Fields += string.Format(", {0}.{1}", DataServiceEngine.Instance.GetClassInfo(_classInfo.ProperyMap[column].TypeOwner).ProviderGrammar.TableAlias, column);
                    else
                        selectStatement.Fields += string.Format(", {0}.{1}", TableAlias, column);
                }
            }

            selectStatement.From = string.Format("FROM {0} {1} WITH (NOLOCK)", FullTablePath, TableAlias);
            selectStatement.PostSelect = string.Format("AS {0} ", _filteredRows);

            selectStatement.PreProcessPrivWhere = originalStatement.PreProcessPrivWhere;
            // Build the where statement from the criteria and schema
            BuildWhereClause(criteria, selectCommand, ref selectStatement);

            if (_classInfo.ProperyMap.ContainsKey("ClassType"))
            {
                if (!string.IsNullOrEmpty(selectStatement.Where) && !string.IsNullOrEmpty(_selectManyStatement.Where))
                {
                    selectStatement.Where += " AND ";
                }

                // The class-type filter built in CreateSelectSql is added so the inner key list
                // only holds rows of this type or its derived types.
                selectStatement.Where += _selectManyStatement.Where;
            }

            // Bracketed aliases written by the where builder are unbracketed, so they match the
            // unbracketed aliases used in the FROM and join text.
            selectStatement.Where = selectStatement.Where.Replace(string.Format("[{0}]", TableAlias), TableAlias);

            if (joinTypes != null && joinTypes.Count > 0)
            {
                foreach (Type joinType in joinTypes)
                {
                    ClassInfoHolder joinClassInfo = DataServiceEngine.Instance.GetClassInfo(joinType);
                    selectStatement.Where = selectStatement.Where.Replace(string.Format("[{0}]", joinClassInfo.ProviderGrammar.TableAlias), joinClassInfo.ProviderGrammar.TableAlias);
                }
            }

            selectStatement = AnaylyzeDataAndBuildJoins(criteria as ObservableCollectionCriteria, selectStatement, selectCommand);            

            // Don't add to the selectCommand parameters until were finished with
            // the first select statement
            ProcessArguments(ref selectCommand, criteria.Arguments, null);

            return selectStatement;
        }

        /// <summary>
        /// Creates the paging select which filters on the computed
        /// ROW_NUMBER constraints
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="primaryKeys"></param>
        /// <param name="innerPagingSelect"></param>
        /// <returns></returns>
        private SelectStatement BuildPrimaryKeyPagingSelect(CollectionCriteria criteria, string[] primaryKeys, 
            SelectStatement innerPagingSelect, JoinInfo joinInfo, bool addTotalCount,
            List<string> additionalSortColumns, DbCommand command)
        {
            SelectStatement primaryKeySelect = new SelectStatement();

            int keyCounter = 1;
            foreach (var key in primaryKeys)
            {
                if (!string.IsNullOrEmpty(primaryKeySelect.Fields))
                    primaryKeySelect.Fields += @", ";

                // Keys are exposed as PK1, PK2, ... in primary-key order. The outer select relies
                // on this exact naming.
                primaryKeySelect.Fields += string.Format("{0}.{1} as {2}", _filteredRows, key, string.Format("PK{0}", keyCounter++));
            }

            StringBuilder rowcountclause = BuildRowCountOrderBy(criteria, primaryKeys, additionalSortColumns,FilteredRows);

            if (addTotalCount)
            {
                // The total count uses COUNT() OVER() on the override sort column when there is
                // one, otherwise on the first primary key. Each row then carries the full filtered
                // row count.
                var c = string.IsNullOrEmpty(_classInfo.OverrideSortColumn) ? primaryKeys[0] : _classInfo.OverrideSortColumn;
                primaryKeySelect.Fields += String.Format(", {2}=Count({0}.{1}) OVER()", FilteredRows, c, _totalRowCount);
            }
            // The third format argument is not referenced by the format string, so only the order
            // clause and the row alias are used.
            primaryKeySelect.Fields += string.Format(", ROW_NUMBER() OVER ({0}) AS {1}", rowcountclause.ToString(), _rowFilter, _innerSelectTable);

            // so we have to wrap the join and the select statement differently so that we retain all of the sort option in the primary selection
            if (joinInfo != null)
            {
                // The sort clause is cleared so FinalizeStatement keeps the TOP predicate and
                // ORDER BY of the inner select instead of replacing them with the join's sort.
                joinInfo.sortClause = null;
                innerPagingSelect.Join = joinInfo;
            }

            primaryKeySelect.From = string.Format("FROM {0}", FinalizeStatement(innerPagingSelect,command:command, notused: (joinInfo != null) ? joinInfo.mx : null));
            return primaryKeySelect;
        }

        protected StringBuilder BuildRowCountOrderBy(CollectionCriteria criteria, string[] primaryKeys, List<string> additionalSortColumns, string tableName)
        {
            StringBuilder rowCountMod = new StringBuilder();
            // Order the inner select just like the outer one
            if (!string.IsNullOrEmpty(criteria.Sort))
            {
                // Validation runs before the sort text is prefixed with the table name. Each term
                // is appended as written, so "Name DESC" becomes "_FILTEREDROWS_.Name DESC".
                ValidateSortExpression(criteria.Sort);
                // Sort on the criteria sort properties first
                string[] columns = criteria.Sort.Split(',');
                foreach (string column in columns)
                {
                    if (rowCountMod.Length > 0)
                        rowCountMod.Append(", ");

                    rowCountMod.AppendFormat("{0}.{1}", tableName, column);
                }
            }

            // Add any default sort before the primary keys
            if (!string.IsNullOrEmpty(_classInfo.OverrideSortColumn) && !rowCountMod.ToString().Contains(_classInfo.OverrideSortColumn))
            {
                if (rowCountMod.Length > 0)
                    rowCountMod.Append(", ");

                rowCountMod.AppendFormat("{0}.{1} ASC", tableName, _classInfo.OverrideSortColumn);
            }

            // Add any additional sort columns before teh primary keys
            foreach (string column in additionalSortColumns)
            {
                 if (!rowCountMod.ToString().Contains(column))
                    {
                        if (rowCountMod.Length > 0)
                            rowCountMod.Append(", ");

                        rowCountMod.AppendFormat("{0}.{1} ASC", tableName, column);
                    }
            }

            // Add the primary key to make the ordering stable in the event of movements in the tables
            foreach (string column in primaryKeys)
            {
                if (!rowCountMod.ToString().Contains(column))
                {
                    if (rowCountMod.Length > 0)
                        rowCountMod.Append(", ");

                    rowCountMod.AppendFormat("{0}.{1} ASC", tableName, column);
                }
            }

            // Add the ORDER BY keywords
            rowCountMod.Insert(0, "ORDER BY ");
            return rowCountMod;
        }

        /// <summary>
        /// Ensures every comma separated term of a sort expression is a column reference
        /// with an optional ASC or DESC direction.
        /// </summary>
        /// <param name="sort">the sort expression of the collection criteria</param>
        private static void ValidateSortExpression(string sort)
        {
            foreach (string term in sort.Split(','))
            {
                // Each comma-separated term must be a column reference, optionally dotted and
                // bracketed, with an optional ASC or DESC. Anything else throws before the sort
                // text is spliced into ORDER BY. For example "LastName DESC, [P].ID" passes, and
                // "Name; DROP" fails.
                if (!Regex.IsMatch(term, @"^\s*(\[?\w+\]?\s*\.\s*)*\[?\w+\]?(\s+(ASC|DESC))?\s*$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
                {
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "Invalid sort expression: {0}", term));
                }
            }
        }

        /// <summary>
        /// Converts a list of property names into a list of columns suitable
        /// for use in a select statement. This method uses the _classInfo.ProperyMap to
        /// get the table and column names for each property.
        ///
        /// Note that this method is NOT thread-safe (uses global state vars) and 
        /// will need to be rewritten to function outside the current concurrency model.
        /// </summary>
        /// <param name="properties">A list of property names of a business object</param>
        /// <returns>StringBuilder with the '[Table].Column, ...' column list needed for
        /// a properly formatted select statement</returns>
        protected StringBuilder BuildProperties(ref List<string> properties, bool skipKeys)
        {
            // Create the field list from the properties
            StringBuilder selectCriteria = new StringBuilder();
            PersistentPropertyAttribute propertyMap = null;

            // Let's figure out what columns we need to select
            if (properties != null && properties.Count > 0)
            {
                if(skipKeys == false)
                    AddRequriedColumns(properties);

                bool firstProperty = true;
                for (int i = 0; i < properties.Count; i++)
                {
                    if (_classInfo.ProperyMap.ContainsKey(properties[i]) == false)
                        continue;

                    if (firstProperty == false)
                        selectCriteria.Append(@", ");

                    propertyMap = _classInfo.ProperyMap[properties[i]];
                    // handle the inheritance case...
                    if (propertyMap.TypeOwner != null)
                    {
                        // With property inheritance, we may have to look up our
                        // column name differently than we expect.  this will now
                        // represent the actual associated table and link tables
                        // needed to do the collection select.
                        var cih = DataServiceEngine.Instance.GetClassInfo(propertyMap.TypeOwner);
                        if (propertyMap.IsFKPropertyGet == true)
                        {
                            selectCriteria.Append(string.Format(@"{0} as {1}",cih.ProviderGrammar.FormattedColumnName(propertyMap.SourceColumn, true),propertyMap.PropertyName));
                        }
                        else
                        {
                            selectCriteria.Append(string.Format(@"{0}", cih.ProviderGrammar.FormattedColumnName(propertyMap.SourceColumn, true)));
                        }
                        // End the Inheritance case
                    }
                    else
                    {
                        selectCriteria.AppendFormat("{0}.[{1}]", _classInfo.ProviderGrammar.TableAlias, propertyMap.SourceColumn);
                    }

                    firstProperty = false;
                }
            }
            else
            {
                selectCriteria.Append(_fieldsNoFormatting.ToString());
            }

            return selectCriteria;
        }

        internal override string InnerSelectTableName
        {
            get
            {
                return _innerSelectTable;
            }
        }

        /// <summary>
        /// Returns a extended select string which contains the union of all classinfo type
        /// statements that will be joined within the context of the collection criteria
        /// and provides the parameters for the select expression to be made.  Also computes
        /// the actual page count from the query, and updates the page parameters to 
        /// reflect the actual page.
        /// </summary>
        /// <param name="properties"></param>
        /// <param name="criteria"></param>
        /// <param name="selectStatement"></param>
        /// <param name="limitForPaging"></param>
        /// <param name="skipKeys"></param>
        internal override void CreateSpecificSelectSql(ref List<string> properties, CollectionCriteria criteria, 
            ref SelectStatement selectStatement, bool limitForPaging, bool skipKeys)
        {
            // Creates the select string for the complex properties which use variable runtime statments like UNION or binary
            // joins with multiple type sources.
            
            StringBuilder selectFields = new StringBuilder();
            // Track the first pass through.
            bool firstProperty = false;

            // Check if the criteria has a list of properties in it, then use this
            if (properties == null && criteria.Properties != null && criteria.Properties.Length > 0)
            {
                properties = new List<string>(criteria.Properties);
            }

            if (properties != null && properties.Count > 0)
            {
                if (skipKeys == false)
                    AddRequriedColumns(properties);

                for (int i = 0; i < properties.Count; i++)
                {
                    // Eat the element and use it for properties
                    if (this._classInfo.ProperyMap.ContainsKey(properties[i]) == false)
                        continue;

                    PersistentPropertyAttribute map = this._classInfo.ProperyMap[properties[i]];
                    if (firstProperty == true)
                        selectFields.Append(@", ");

                    firstProperty = true;

                    selectFields.Append(FormattedColumnName(map.SourceColumn,false));
                }
                selectStatement.Fields = selectFields.ToString();
                criteria.Properties = properties.ToArray();
            }

            if (criteria.ReturnRowLimit != 0)
            {
                selectStatement.Predicate = string.Format("TOP {0}", criteria.ReturnRowLimit);
            }

            if (!string.IsNullOrEmpty(criteria.Sort))
            {
                // The sort is validated here as well, because this path also concatenates
                // criteria.Sort straight into the ORDER BY.
                ValidateSortExpression(criteria.Sort);
                selectStatement.Orderby = "ORDER BY " + criteria.Sort;
            }
        }

        /// <summary>
        /// Determines if the object was partitioned by a partition id, used to contstrains that
        /// only objects for the current server should be returned
        /// </summary>
        /// <param name="whereClause">the actual where clause for determining if the filter has been specified</param>
        /// <returns></returns>
        internal override void AppendPartitionResponsiblityFilter(ref string whereClause, CollectionOptions options)
        {
            if (_classInfo.ProperyMap.ContainsKey("PartitionID"))
            {
                var wherebuilder = new StringBuilder();
                if (!string.IsNullOrEmpty(whereClause))
                    wherebuilder.Append(whereClause);
                if (!string.IsNullOrEmpty(whereClause))
                    wherebuilder.Append(" AND ");

                var responsiblePartitions = new List<int>();
                if ((options & CollectionOptions.ServerPartitionsAndGlobal) == CollectionOptions.ServerPartitionsAndGlobal)
                {
                    responsiblePartitions.AddRange(ApplicationServerClient.Instance.ApplicationServer.PartitionResponsibilities);
                }

                if ((options & CollectionOptions.GlobalPartitions) == CollectionOptions.GlobalPartitions)
                {
                    responsiblePartitions.AddRange(CoreAppServerPartitions.GlobalPartitions.Where(c => responsiblePartitions.Contains(c) == false));
                }

                wherebuilder.Append(string.Format("{0} IN (",FormattedColumnName("PartitionID", false)));

                if (responsiblePartitions != null && responsiblePartitions.Count > 0)
                {
                    for (var i = 0; i < responsiblePartitions.Count; i++)
                    {
                        wherebuilder.Append(responsiblePartitions[i].ToString());
                        if (i != responsiblePartitions.Count - 1)
                            wherebuilder.Append(",");
                    }
                    wherebuilder.Append(")");
                }
                else
                {
                    wherebuilder.Append("-1)");
                }

                whereClause = wherebuilder.ToString();
            }
        }

        internal override void AppendGlobalFilter(ref string whereClause)
        {
            if (_classInfo.ProperyMap.ContainsKey("PartitionID"))
            {
                var wherebuilder = new StringBuilder();
                if (!string.IsNullOrEmpty(whereClause))
                    wherebuilder.Append(whereClause);
                if (!string.IsNullOrEmpty(whereClause))
                    wherebuilder.Append(" AND ");

                var responsiblePartitions = CoreAppServerPartitions.GlobalPartitions;

                wherebuilder.Append(string.Format("{0} IN (", FormattedColumnName("PartitionID",false)));

                if (responsiblePartitions != null && responsiblePartitions.Length > 0)
                {
                    for (var i = 0; i < responsiblePartitions.Length; i++)
                    {
                        wherebuilder.Append(responsiblePartitions[i].ToString());
                        if (i != responsiblePartitions.Length - 1)
                            wherebuilder.Append(",");
                    }
                    wherebuilder.Append(")");
                }
                else
                {
                    wherebuilder.Append("-1)");
                }

                whereClause = wherebuilder.ToString();
            }
        }

        /// <summary>
        /// Applies the established InStatement predicate support which must be implemented in the 
        /// providing provider. This member supports the optional in statement predicate in the
        /// CollectionCriteria.InStatment.
        /// </summary>
        /// <param name="whereClause">the where clause either empty or constrained</param>
        /// <param name="inStatementInfo">the in statement details object to affect the query with</param>
        internal override void ApplyInStatement(ref string whereClause, InStatementInfo inStatementInfo)
        {
            if (inStatementInfo.InStatementValues == null || inStatementInfo.InStatementValues.Length == 0)
            {
                return;
            }

            var strbld = new StringBuilder();
            if (!string.IsNullOrEmpty(whereClause))
                strbld.Append(whereClause);

            string opStatement  = "IN";
            if (!string.IsNullOrEmpty(whereClause))
            {
                switch (inStatementInfo.Operator)
                {
                    case InStatementInfo.InStatmentOperator.NONE:
                        break;
                    case InStatementInfo.InStatmentOperator.AND:
                        strbld.Append(" AND ");
                        break;
                    case InStatementInfo.InStatmentOperator.OR:
                        strbld.Append(" OR ");
                        break;
                    case InStatementInfo.InStatmentOperator.AND_NOT:
                        strbld.Append(" AND ");
                        break;
                    case InStatementInfo.InStatmentOperator.OR_NOT:
                        strbld.Append(" OR ");
                        break;
                    default:
                        strbld.Append(" AND ");
                        break;
                }
            }

            if (inStatementInfo.Operator == InStatementInfo.InStatmentOperator.AND_NOT)
                opStatement = "NOT IN";

            if (inStatementInfo.Operator == InStatementInfo.InStatmentOperator.OR_NOT)
                opStatement = "NOT IN";

            strbld.Append(string.Format("{0} {1} (", FormattedColumnName(inStatementInfo.InStatementPropertyName,true), opStatement));

            string valueFormat = "{0}";
            if (!_classInfo.ProperyMap[inStatementInfo.InStatementPropertyName].DataType.Equals(typeof(int)))
            {
                valueFormat = "'{0}'";
            }

            for (int i = 0; i < inStatementInfo.InStatementValues.Length; i++)
            {
                strbld.Append(string.Format(valueFormat, inStatementInfo.InStatementValues[i].ToString().Replace("'", "''")));
                if (i != inStatementInfo.InStatementValues.Length - 1)
                    strbld.Append(",");
            }

            strbld.Append(")");

            whereClause = strbld.ToString();
        }

        /// <summary>
        /// Creates the provider specific static string that defines the UPDATE statement.
        /// To eliminate overlapping updates in the endpool, we append the current sql clock 
        /// to the sql statement to actively create new rows in an active store.
        /// </summary>
        /// <param name="changedProperties">the list of properties affected by the Save method</param>
        /// <param name="updateCommand">the firm update command</param>
        /// <returns></returns>
        internal override string CreateInstanceUpdateSql(PropertyChangedEventArgs[] changedProperties, ref DbCommand updateCommand, DataRow row)
        {
            StringBuilder updateStatement = new StringBuilder(@"UPDATE ").AppendFormat("{0}",FullTablePath).Append(@" SET ");
            bool firstProperty = false;
            bool foundChangedProperties = false;
            PersistentPropertyAttribute persistAttribute = null;
            System.Data.SqlClient.SqlParameter param = null;

            updateCommand.Parameters.Clear();
            for (int arguments = 0; arguments < changedProperties.Length; arguments++)
            { 
                if(this._classInfo.ProperyMap.ContainsKey(changedProperties[arguments].Property))
                {
                    persistAttribute = _classInfo.ProperyMap[changedProperties[arguments].Property];
                    // On multi-table objects, inherited columns are skipped unless both the
                    // property and the class are UDF, because this UPDATE only targets this
                    // class's table.
                    if (_classInfo.IsMultiTable == true && persistAttribute.TypeOwner != null && !(persistAttribute.isUDF == true && _classInfo.isUDF == true))
                        continue;

                    if (persistAttribute.ReadOnly == true)
                        continue;

                    foundChangedProperties = true;
                    param = (persistAttribute.DbParameter(typeof(System.Data.SqlClient.SqlParameter)) as System.Data.SqlClient.SqlParameter);
                    param.ParameterName = "@C_" + changedProperties[arguments].Property;
                    param.SourceVersion = DataRowVersion.Current;

                    // The column value has changed
                    if (changedProperties[arguments].NewValue == null)
                    {
                        param.Value = DBNull.Value;
                    }
                    else
                    {
                        param.Value = changedProperties[arguments].NewValue;
                    }


                    updateCommand.Parameters.Add(param);

                    if (firstProperty == true)
                        updateStatement.Append(@", ");

                    firstProperty = true;
                    updateStatement.AppendFormat("[{0}].[{1}] = {2}", _classInfo.Table, persistAttribute.SourceColumn, param.ParameterName);
                }
            }

            if (foundChangedProperties == true)
            {
                // The key parameters need to be appended to the update command
                updateCommand.Parameters.AddRange(DeepCopy(_selectByPrimaryKeyParams));
                for(int arguments = 0; arguments < _selectByPrimaryKeyParams.Count; arguments++)
                {
                    updateCommand.Parameters[_selectByPrimaryKeyParams[arguments].ParameterName].Value = row[_selectByPrimaryKeyParams[arguments].SourceColumn];
                }

                // The multi-table key filter is preferred. Otherwise the alias in the
                // select-by-key filter is replaced with the full table path, so the UPDATE has no
                // alias.
                if (string.IsNullOrEmpty(_multiTableLocalPrimaryKeyWhere) == false)
                    return updateStatement.AppendFormat(@" WHERE {0}", _multiTableLocalPrimaryKeyWhere).ToString();
                
                return updateStatement.AppendFormat(@" WHERE {0}", _selectByPrimaryKeyCommand.Where.Replace(TableAlias, FullTablePath)).ToString();
            }

            // No updatable change gives an empty string, which callers must treat as nothing to
            // run.
            return string.Empty;
        }

        /// <summary>
        /// Provider specific creation method for bulk updates.  This method adds
        /// the sql server specific NULL checks for handling bulk inserts simulataneously.
        /// </summary>
        /// <param name="insertCommand"></param>
        /// <param name="properties"></param>
        /// <param name="values"></param>
        internal override void BuildBulkInsert(DbCommand insertCommand, string[] properties, object[] values)
        {
            DbParameter param;
            // If we have a subset of properties for the bulk update, 
            for(int i = 0; i < properties.Length; i++)
            {
                param = insertCommand.Parameters["@C_" + properties[i]];
                // Every named property must have an "@C_" parameter in the insert command,
                // otherwise an exception names the property.
                if(param == null)
                {
                    throw new System.ArgumentException(properties[i]);
                }

                if (values[i] == null)
                {
                    param.Value = DBNull.Value;                    
                }
                else
                {
                    param.Value = values[i];
                }
            }

            // Deals with multi-tables
            if(_classInfo.ProperyMap.ContainsKey("ClassType"))
            {
                // ClassType is always overwritten with this class's full name, whatever value was
                // passed.
                var classTypeParam = insertCommand.Parameters["@C_ClassType"];
                if (classTypeParam != null)
                {
                    classTypeParam.Value = _classInfo.ObjectType.FullName;
                }
            }
            // evaluate the where parameter values and calculate threshold identity values
            try
            {
                PersistentPropertyAttribute sdkmanagedidentityProperty = (from c in _classInfo.ProperyMap.Values where c.isSDKManagedIdentity == true select c).FirstOrDefault();
                if (sdkmanagedidentityProperty != null)
                {
                    param = insertCommand.Parameters["@C_" + sdkmanagedidentityProperty.PropertyName];
                    // SDK-managed identities are only assigned when no value was supplied.
                    if (param != null && param.Value == System.DBNull.Value)
                    {
                        param.Value = IdentityAuthority.NextIdentity(_classInfo.ObjectType);
                    }
                }

                if (_classInfo.ProperyMap.ContainsKey("GUID"))
                {
                    PersistentPropertyAttribute guidProperty = _classInfo.ProperyMap["GUID"];
                    // this is not a newly generated column
                    if (guidProperty.AutoGenerated == true && guidProperty.SequentialID == false)
                    {
                        if (guidProperty.Nullable == false || guidProperty.PrimaryKey == true)
                        {
                            param = insertCommand.Parameters["@C_GUID"];
                            if (param != null && param.Value == DBNull.Value)
                            {
                                param.Value = Guid.NewGuid();
                            }
                        }

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Although the creation and filling of a where criteria set of properties is trivial expression, we
        /// determined that db parameters should not be reused between commands (so we can the GetDeleteDataRepository.  To fix this
        /// we moved the building of the specialized delete into the provider to fix this and then reinvented the responsibility of the
        /// IDataRepository directly into the Synchronization Utility.
        /// </summary>
        /// <param name="wherePropertiesAndValues"></param>
        /// <param name="deleteCommand"></param>
        internal override void CreateSpecificDeleteCriteria(Dictionary<string, object> wherePropertiesAndValues, ref DbCommand deleteCommand)
        {
            // The targets are the sync table only. An empty or null filter produces a DELETE with
            // no WHERE, which removes every row.
            StringBuilder deleteCommandStatement = new StringBuilder("DELETE ").AppendFormat("[{0}]", _classInfo.SyncTable);
            bool firstProperty = false;
            PersistentPropertyAttribute persistAttribute = null;
            System.Data.SqlClient.SqlParameter param = null;

            deleteCommand.Parameters.Clear();

            if (wherePropertiesAndValues != null && wherePropertiesAndValues.Count > 0)
            {
                deleteCommandStatement.Append(" WHERE ");
                foreach (var entry in wherePropertiesAndValues.Keys)
                {
                    // Keys that are not mapped properties are skipped without an error.
                    if (this._classInfo.ProperyMap.ContainsKey(entry))
                    {
                        persistAttribute = _classInfo.ProperyMap[entry];

                        param = (persistAttribute.DbParameter(typeof(System.Data.SqlClient.SqlParameter)) as System.Data.SqlClient.SqlParameter);
                        param.ParameterName = "@C_" + entry;
                        param.SourceVersion = DataRowVersion.Current;

                        if (wherePropertiesAndValues[entry] == null)
                        {
                            param.Value = DBNull.Value;
                        }
                        else
                        {
                            param.Value = wherePropertiesAndValues[entry];
                        }

                        deleteCommand.Parameters.Add(param);

                        if (firstProperty == true)
                            deleteCommandStatement.Append(" AND ");

                        firstProperty = true;
                        deleteCommandStatement.AppendFormat("[{0}].[{1}] = {2}", _classInfo.SyncTable, persistAttribute.SourceColumn, param.ParameterName);
                    }
                }
            }

            deleteCommand.CommandText = deleteCommandStatement.ToString();
        }

        /// <summary>
        /// Routine for formatting an inner DbException object into a complete 
        /// Cross Fire DataServiceException object used in the OnError of persist routines.
        /// </summary>
        /// <param name="dbException">current inner exception as thrown in the error event data.</param>
        /// <param name="dso">the object that is mutating</param>
        /// <returns></returns>
        internal override DataServiceException FormatDatabaseException(DbException dbException, DataServiceObject dso)
        {
            DataServiceException formatted = null;
            SqlException sqlException = dbException as SqlException;
            if (sqlException == null)
                return new DataServiceException("DATABASE_ERROR", dbException);

            if(DataServiceEngine.SQLWritesProfilerTrace.TraceInfo)
                Trace.WriteLine(string.Format("Sql Error Message: {0}  key :{1}", sqlException.Message, dso == null || dso.ObjectKey == null ? "null" : dso.ObjectKey.ToString()));

            try
            {
                switch (sqlException.Number)
                {
                    // Exceptions that are due to an unavailable database link.
                    case 2:
                    case 53:
                    case 232:
                        formatted = new DataServiceException("DATABASE_ERROR", dbException);

                        // For link errors, only severity 20 also signals a database failure to the
                        // engine.
                        if (sqlException.Class == 20)
                            DataServiceEngine.Instance.DatabaseFailure(formatted);

                        break;
                    // Mutation failed because the user was attempting to delete an object that has a dependency
                    case 547:
                        // A reference conflict while deleting becomes OBJECT_IN_USE. For an object
                        // that is not being deleted it stays a generic database error.
                        if (dso != null && dso.State != ObjectState.MarkedForDeletion)
                        {
                            formatted = new DataServiceException("DATABASE_ERROR", dbException);
                        }
                        else
                        {
                            formatted = new DataServiceException("OBJECT_IN_USE");
                            formatted.WriteExceptionToEventLog = false; // To prevent the Windows Application Log from being flooded
                        }

                        break;
                    // Mutation failed because the index dedupes the object
                    case 2601:
                    case 2627:
                        // The column name is read from the constraint name: the text after "IX_",
                        // or after the table segment of "UQ_Table_", up to the closing quote.
                        int scanIdx = sqlException.Message.IndexOf("IX_");
                        if (scanIdx >= 0)
                            scanIdx += 3;
                        else
                        {
                            scanIdx = sqlException.Message.IndexOf("UQ_");
                            if (scanIdx >= 0)
                                scanIdx = sqlException.Message.IndexOf("_", scanIdx + 3) + 1;
                        }

                        string columnName = null;
                        // "Violation of UNIQUE KEY constraint "IX_Person_Identifier".  Cannot insert duplicate key in object 'Person'. The duplicate key value is (163, sample)."
                        int scanIdxEndMarker = sqlException.Message.IndexOf("'", scanIdx);
                        if (scanIdxEndMarker != -1)
                        {
                            // For composite keys
                            int compEndMarker = sqlException.Message.IndexOf("_", scanIdx, scanIdxEndMarker - scanIdx);
                            // If the Index has no columns, we can safely assume that the index is a composite
                            if (compEndMarker != -1)
                                columnName = sqlException.Message.Substring(compEndMarker + 1, scanIdxEndMarker - (compEndMarker + 1));
                            else
                                scanIdxEndMarker = -1;
                        }

                        if(scanIdxEndMarker == -1)
                            scanIdxEndMarker = sqlException.Message.IndexOf("_", scanIdx);

                        if (scanIdxEndMarker == -1)
                            scanIdxEndMarker = sqlException.Message.IndexOf("'", scanIdx);

                        // If the name cannot be located, the original error is returned without
                        // unique-key details.
                        if (scanIdxEndMarker == -1)
                            return new DataServiceException("DATABASE_ERROR", dbException);

                        if (columnName == null)
                            columnName = sqlException.Message.Substring(scanIdx, scanIdxEndMarker - scanIdx);

                        string uniquePropertyName = columnName;
                        foreach (PersistentPropertyAttribute ppa in this._classInfo.ProperyMap.Values)
                        {
                            if (ppa.SourceColumn == columnName)
                            {
                                uniquePropertyName = ppa.PropertyName;
                                break;
                            }
                        }

                        if (dso != null)
                        {
                            // The unique error carries the property and its value only when the
                            // object exposes that property.
                            if (!dso.Property.Contains(uniquePropertyName))
                                formatted = new DataServiceException("UNIQUE_EXCEPTION_NO_PROP", typeof(DataServiceException));
                            else
                                formatted = new DataServiceException("UNIQUE_EXCEPTION", typeof(DataServiceException), null, new Type[] { dso.GetType(), null }, new object[] { uniquePropertyName, dso.Property[uniquePropertyName] });
                        }
                        else
                        {
                            formatted = new DataServiceException("DATABASE_ERROR", dbException);
                        }

                        formatted.WriteExceptionToEventLog = false; // To prevent the Windows Application Log from being flooded

                        break;
                    default:
                        formatted = new DataServiceException("DATABASE_ERROR", dbException);
                        break;
                }
            }
            catch (Exception) // Pass on the original message
            {
                formatted = new DataServiceException("DATABASE_ERROR", dbException);
            }

            return formatted;
        }

        /// <summary>
        /// This library aims to retry a deadlock victimization in the
        /// application server dataservice layer 3 times before rolling
        /// back and getting the business layer and client involved.
        /// This method is used to identify the specific errors that
        /// we want to test for a retry on.
        /// </summary>
        /// <param name="ex">the exception to evaluate</param>
        /// <returns>boolean resolution if a retry should be attempted or not</returns>
        internal override bool ShouldRetryOnException(DataServiceException ex)
        {
            Exception maxDepth = ex.InnerException;

            while (maxDepth != null)
            {
                SqlException sqlException = maxDepth as SqlException;
                if (sqlException != null && sqlException.Errors.Count > 0)
                {
                    // Only the first error of each SqlException in the inner chain is checked.
                    // Error 1205 (deadlock victim) means a retry is allowed.
                    int deadlockNumber = sqlException.Errors[0].Number;

                    switch (deadlockNumber)
                    {
                        case 1205:
                            return true;
                    }
                }

                maxDepth = maxDepth.InnerException;
            }

            return false;
        }

        /// <summary>
        /// Creates a table name, prefixed with '#' when the table is temporary.
        /// </summary>
        /// <param name="seed"></param>
        /// <param name="temporary"></param>
        internal override string MakeTableName(string seed, bool temporary)
        {
            return (temporary ? "#" : "") + seed;
        }

        /// <summary>
        /// SQL Server Providers usually support 1500 constants or calculated expressions in an in clause
        /// </summary>
        internal override int MaxNumberOfInStatementItems
        {
            get { return 1500; }
        }

        /// <summary>
        /// Creates an inner join statement for two databases.  This is the same as the single database statement except
        /// that the FQDN must be used for tables and databases.  In the future this will have to use database schema's
        /// as well
        /// </summary>
        /// <param name="table1"></param>
        /// <param name="column1"></param>
        /// <param name="table2"></param>
        /// <param name="column2"></param>
        /// <param name="cih"></param>
        /// <returns></returns>
        internal override string CreateJoinStatement(string table1, string column1, string table2, string column2, ClassInfoHolder cih)
        {
            string collate = "";
            Type resolve = cih.ProperyMap[column2].DataType;
            if (resolve == typeof(string))
            {
                // String joins use the database default collation, so columns from databases with
                // different collations can be compared.
                collate = "collate Database_default";
            }
            // The remote side must be non-null, so a left join only matches real keys.
            return string.Format(" {0}.{1} = {2}.{3} {4} AND {2}.{3} is not null", 
                                                 table1, column1, 
                                                ContainingTableAlias(cih, column2),
                                                 column2, collate);
        }

        /// <summary>
        /// This function is used to determine the OWNING class of a 
        /// property in a complex multi-table Derivation chain. 
        /// </summary>
        /// <param name="cih"></param>
        /// <param name="propName"></param>
        /// <returns></returns>
        private string ContainingTableAlias(ClassInfoHolder cih, string propName)
        {
            if (cih.IsMultiTable == false)
                return cih.ProviderGrammar.TableAlias;

            // The walk stops at the base type of DataServiceObject. A property missing on a type
            // makes pInfo null and GetCustomAttribute throw.
            for (Type ptype = cih.ObjectType; !ptype.Equals(typeof(DataServiceObject).BaseType); ptype = ptype.BaseType)
            {
                PropertyInfo pInfo = ptype.GetProperty(propName);
                
                PersistentPropertyAttribute persistedProperty = 
                    Attribute.GetCustomAttribute(pInfo,
                        typeof(PersistentPropertyAttribute), true) as PersistentPropertyAttribute;
                
                if (persistedProperty != null)
                {
                    ClassInfoHolder declaringTypeCih = null;
                    if (pInfo.DeclaringType == null ||
                        pInfo.DeclaringType.Equals(typeof(DataServiceObject)))
                    {
                        declaringTypeCih = DataServiceEngine.Instance.GetClassInfo(ptype);
                        
                    }
                    else
                    {
                        declaringTypeCih = DataServiceEngine.Instance.GetClassInfo(pInfo.DeclaringType);
                    }

                    if (declaringTypeCih != null)
                    {
                        return declaringTypeCih.ProviderGrammar.TableAlias;
                    }
                }
            }

            throw new DataServiceException(string.Format("could not find persisted property {0}", propName));
        }
        
        #region Predicate Parsing Routines

         /// <summary>
         /// Provider specific implementation.  Parses a single where clause fully populating
         /// all parameters and the query predicate for sql server using the standard 
         /// subquery format for non-null, single or double changed column conditions.
         /// </summary>
         /// <param name="predMatch"></param>
         /// <param name="selectCommand"></param>
         /// <param name="selectText"></param>
         /// <param name="argument"></param>
         /// <param name="numberOfRequiredArgsForPredicate"></param>
         /// <param name="paramCount"></param>
         /// <param name="selectStatement"></param>
         /// <returns></returns>
        protected override Exception ParseExpressionPredicate(Match predMatch, DbCommand selectCommand, StringBuilder selectText, object argument, ref int numberOfRequiredArgsForPredicate, ref int paramCount, SelectStatement selectStatement)
        {
            string lvalName = predMatch.Groups["lval"].Value;
            string opName = predMatch.Groups["exprOp"].Value;
            string rvalName = predMatch.Groups["rval"].Value;
            String rawMessage = string.Empty;

            try
            {
                rawMessage = predMatch.Value.Trim();
                if (rawMessage.Contains(@"("))
                {
                    // Each "(" in the raw predicate reopens a group in the output. The finally
                    // block closes one group per ")" even when parsing fails.
                    int outParen = rawMessage.IndexOf('(');
                    while (outParen != -1)
                    {
                        selectText.Append(@" (");
                        outParen = rawMessage.IndexOf('(', outParen + 1);
                    }
                }

                if (predMatch.Groups["parameter"].Success == true) // value, no trailing ?
                    numberOfRequiredArgsForPredicate = 1;

                if (predMatch.Groups["class"].Value.Length != 0 && this._classInfo.ObjectType.Name != predMatch.Groups["class"].Value)
                    return new FormatException(string.Format(CultureInfo.CurrentCulture, Resources.INVALID_WHERE, predMatch.Value)); // User error

                string name = predMatch.Groups["property"].Captures[0].Value;
                // The property is looked up by its upper-cased name, so ProperyMap must be
                // case-insensitive. A missing key throws before the null check.
                PersistentPropertyAttribute propMap = this._classInfo.ProperyMap[name.ToUpper(CultureInfo.InvariantCulture)];
                if (propMap == null)
                {
                    string error = string.Format(CultureInfo.CurrentCulture, Resources.MISSING_PROPATTRIBUTE, "PersistentPropertyAttribute", name, this._classInfo.ObjectType.Name);
                    throw new MappingException(error); // Map error
                }

                lvalName = FormatXMLClause(propMap.SourceColumn, predMatch, propMap, "xmlClause");

                if (predMatch.Groups["parameter"].Success == true) // value, no trailing ?
                {
                    SqlParameter param = (propMap.DbParameter(typeof(SqlParameter))as SqlParameter);
                    // Parameter names carry a running counter, so the same property used twice in
                    // one where clause gets distinct names, such as @P0_Name and @P1_Name.
                    param.ParameterName = string.Format(CultureInfo.CurrentCulture, "@P{0}_{1}", paramCount++, name);
                    if (propMap.DataType == typeof(string))
                        param.Size = propMap.Size;

                    if (predMatch.Groups["xmlClause"].Success == true)
                        param.DbType = DbType.String;

                    selectCommand.Parameters.Add(param);
                    rvalName = param.ParameterName;
                }

                if (predMatch.Groups["property"].Captures.Count > 1) // rval is property
                {
                    name = predMatch.Groups["property"].Captures[1].Value;
                    PersistentPropertyAttribute rvalPropMap = this._classInfo.ProperyMap[name.ToUpper(CultureInfo.InvariantCulture)];
                    if (rvalPropMap == null)
                    {
                        string error = string.Format(CultureInfo.CurrentCulture, Resources.MISSING_PROPATTRIBUTE, "PersistentPropertyAttribute", name, this._classInfo.ObjectType.Name);
                        throw new MappingException(error); // Map error
                    }
                    // The second operand is validated against the first property's map, not
                    // rvalPropMap.
                    rvalName = FormatXMLClause(rvalPropMap.SourceColumn, predMatch, propMap, "xmlClause2");
                }

                selectText.AppendFormat(" {0} {1} {2} ",  // Additional spaces ensure proper formatting of where clause
                    lvalName, opName, rvalName);

                var dtrangeEnds = selectStatement._minmaxdt;
                // Bounds on messageutc or serverutc are recorded by operator: ">" gives a minimum,
                // "<" gives a maximum, and any other operator gives both.
                if (propMap.SourceColumn.Equals("messageutc", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (opName.Contains(">"))
                        dtrangeEnds.minMessageUTC.TryAdd(rvalName);
                    else if (opName.Contains("<"))
                        dtrangeEnds.maxMessageUTC.TryAdd(rvalName);
                    else
                    {
                        dtrangeEnds.minMessageUTC.TryAdd(rvalName);
                        dtrangeEnds.maxMessageUTC.TryAdd(rvalName);
                    }
                }
                else if (propMap.SourceColumn.Equals("serverutc", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (opName.Contains(">"))
                        dtrangeEnds.minServerUTC.TryAdd(rvalName);
                    else if (opName.Contains("<"))
                        dtrangeEnds.maxServerUTC.TryAdd(rvalName);
                    else
                    {
                        dtrangeEnds.minServerUTC.TryAdd(rvalName);
                        dtrangeEnds.maxServerUTC.TryAdd(rvalName);
                    }
                }
            }
            finally
            {
                if (rawMessage.Contains(@")"))
                {
                    int outParen = rawMessage.IndexOf(')');
                    while (outParen != -1)
                    {
                        selectText.Append(@") ");
                        outParen = rawMessage.IndexOf(')', outParen + 1);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Provider specific implementation.  Parses a single where clause fully populating
        /// all parameters and the query predicate for sql server using the standard 
        /// subquery format for non-null, single or double changed column conditions.
        /// It works first by determining if the condition is bitwise, i.e. uses a mask with a value
        /// or involves a mask, resolution and result.
        /// </summary>
        /// <param name="predMatch"></param>
        /// <param name="selectCommand"></param>
        /// <param name="selectText"></param>
        /// <param name="numberOfRequiredArgsForPredicate"></param>
        /// <param name="paramCount"></param>
        /// <returns></returns>
        protected override Exception ParseBitWiseExpressionPredicate(Match predMatch, DbCommand selectCommand, StringBuilder selectText, object argument, ref int numberOfRequiredArgsForPredicate, ref int paramCount)
        {
            string lvalName = predMatch.Groups["lval"].Value;
            string opName = predMatch.Groups["exprOp"].Value;
            string rvalName = predMatch.Groups["rval"].Value;

            string resExprOpName = predMatch.Groups["resExprOp"].Value;
            string resExprValName = predMatch.Groups["resExprVal"].Value;

            string rawMessage = string.Empty;

            // We need to parse what we got from the where clause so that we can use prepared statements.
            try
            {
                rawMessage = predMatch.Value.Trim();
                if (rawMessage.Contains(@"("))
                {
                    int outParen = rawMessage.IndexOf('(');
                    while (outParen != -1)
                    {
                        selectText.Append(@" (");
                        outParen = rawMessage.IndexOf('(', outParen + 1);
                    }
                }

                if(predMatch.Groups["parameter"].Success == true) // value, no trailing ?
                    numberOfRequiredArgsForPredicate = 1;

                if(predMatch.Groups["class"].Value.Length != 0 && this._classInfo.ObjectType.Name != predMatch.Groups["class"].Value)
                    return new FormatException(string.Format(CultureInfo.CurrentCulture, Resources.INVALID_WHERE, predMatch.Value)); // User error

                string name = predMatch.Groups["property"].Captures[0].Value;
                PersistentPropertyAttribute propMap = this._classInfo.ProperyMap[name.ToUpper(CultureInfo.InvariantCulture)];
                if (propMap == null)
                {
                    string error = string.Format(CultureInfo.CurrentCulture, Resources.MISSING_PROPATTRIBUTE, "PersistentPropertyAttribute", name, this._classInfo.ObjectType.Name);
                    throw new MappingException(error); // Map error
                }

                lvalName = FormatXMLClause(propMap.SourceColumn, predMatch, propMap, "xmlClause");

                if (predMatch.Groups["parameter"].Success == true) // value, no trailing ?
                {
                    SqlParameter param = (propMap.DbParameter(typeof(SqlParameter)) as SqlParameter);
                    param.ParameterName = string.Format(CultureInfo.CurrentCulture, "@P{0}_{1}", paramCount++, name);
                    if (propMap.DataType == typeof(string))
                        param.Size = propMap.Size;

                    if (predMatch.Groups["xmlClause"].Success == true)
                        param.DbType = DbType.String;

                    selectCommand.Parameters.Add(param);
                    rvalName = param.ParameterName;
                }

                if (predMatch.Groups["exprproperty"].Success == true) // value, no trailing ?
                { 
                    name = predMatch.Groups["exprproperty"].Captures[0].Value;
                    propMap = this._classInfo.ProperyMap[name.ToUpper(CultureInfo.InvariantCulture)];
                    if (propMap == null)
                    {
                        string error = string.Format(CultureInfo.CurrentCulture, Resources.MISSING_PROPATTRIBUTE, "PersistentPropertyAttribute", name, this._classInfo.ObjectType.Name);
                        throw new MappingException(error); // Map error
                    }

                    rvalName = FormatXMLClause(propMap.SourceColumn, predMatch, propMap, "xmlClause2");
                }

                if (predMatch.Groups["resproperty"].Success == true) // value, no trailing ?
                {
                    name = predMatch.Groups["resproperty"].Captures[0].Value;
                    propMap = this._classInfo.ProperyMap[name.ToUpper(CultureInfo.InvariantCulture)];
                    if (propMap == null)
                    {
                        string error = string.Format(CultureInfo.CurrentCulture, Resources.MISSING_PROPATTRIBUTE, "PersistentPropertyAttribute", name, this._classInfo.ObjectType.Name);
                        throw new MappingException(error); // Map error
                    }

                    resExprValName = FormatXMLClause(propMap.SourceColumn, predMatch, propMap, "xmlClause3");
                }

                // ((CommentClass & 837) = 837) 
                selectText.AppendFormat(" {0} {1} {2} {3} {4}",  // Additional spaces ensure proper formatting of where clause
                    lvalName, opName, rvalName, resExprOpName, resExprValName);
            }
            finally
            {
                if (rawMessage.Contains(@")"))
                {
                    int outParen = rawMessage.IndexOf(')');
                    while (outParen != -1)
                    {
                        selectText.Append(@") ");
                        outParen = rawMessage.IndexOf(')', outParen + 1);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Provider specific implementation.  Parses a single wlike predicate expression
        /// Parameter the pattern producing a subexpression similar to the non-null
        /// parser but replacing the operator with the like predicate and the parameter
        /// with a '%?%' to produce a full wild card search.  ( In general, most property
        /// searches add the '%?' prefix and the '?%' postfix on to the value
        /// specified as the like value to make a low sensisitivity wildcard
        /// search behave like other string searches.
        /// </summary>
        /// <param name="predMatch"></param>
        /// <param name="selectCommand"></param>
        /// <param name="selectText"></param>
        /// <param name="argument"></param>
        /// <param name="numberOfRequiredArgsForPredicate"></param>
        /// <param name="paramCount"></param>
        /// <returns></returns>
        protected override Exception ParseLikePredicate(Match predMatch, DbCommand selectCommand, StringBuilder selectText, object argument, ref int numberOfRequiredArgsForPredicate, ref int paramCount)
        {
            string lvalName = predMatch.Groups["lval"].Value;
            string opName = predMatch.Groups["likeOp"].Value;
            string rvalName = predMatch.Groups["pattern"].Value;
            string rawMessage = string.Empty;

            try
            {
                rawMessage = predMatch.Value.Trim();
                if (rawMessage.Contains(@"("))
                {
                    int outParen = rawMessage.IndexOf('(');
                    while (outParen != -1)
                    {
                        selectText.Append(@" (");
                        outParen = rawMessage.IndexOf('(', outParen + 1);
                    }
                }

                if (predMatch.Groups["parameter"].Success == true) // value, no trailing ?
                    numberOfRequiredArgsForPredicate = 1;

                if (predMatch.Groups["class"].Value.Length != 0 && this._classInfo.ObjectType.Name != predMatch.Groups["class"].Value)
                    return new FormatException(string.Format(CultureInfo.CurrentCulture, Resources.INVALID_WHERE, predMatch.Value)); // User error

                string name = predMatch.Groups["property"].Value;
                PersistentPropertyAttribute propMap = this._classInfo.ProperyMap[name];
                if (propMap == null)
                {
                    string error = string.Format(CultureInfo.CurrentCulture, Resources.MISSING_PROPATTRIBUTE, "PersistentPropertyAttribute", name, this._classInfo.ObjectType.Name);
                    throw new MappingException(error); // Map error
                }

                lvalName = FormatXMLClause(propMap.SourceColumn, predMatch, propMap, "xmlClause");

                if (predMatch.Groups["parameter"].Success == true) // value, no trailing ?
                {
                    SqlParameter param = (propMap.DbParameter(typeof(SqlParameter))as SqlParameter);
                    param.ParameterName = string.Format(CultureInfo.CurrentCulture, "@P{0}_{1}", paramCount++, name);
                    if (propMap.DataType == typeof(string))
                        param.Size = propMap.Size;

                    if (predMatch.Groups["xmlClause"].Success == true)
                        param.DbType = DbType.String;

                    selectCommand.Parameters.Add(param);
                    rvalName = param.ParameterName;

                    string stringArgument = argument as string;
                    if(stringArgument != null)
                    {
                        // "[" is escaped as "[[]" so a bracket in the value is matched literally
                        // by LIKE. Other wildcards are left as typed.
                        param.Value = stringArgument.Replace("[", "[[]");
                    }   
                }

                selectText.AppendFormat(" {0} {1} {2} ", // Additional spaces ensure proper formatting of where clause
                    lvalName, opName, rvalName);
            }
            finally
            {
                if (rawMessage.Contains(@")"))
                {
                    int outParen = rawMessage.IndexOf(')');
                    while (outParen != -1)
                    {
                        selectText.Append(@") ");
                        outParen = rawMessage.IndexOf(')', outParen + 1);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Provider specific implementation.  Parses a single between predicate expression,
        /// creating a parameter for each '?' bound of the range.
        /// </summary>
        /// <param name="predMatch"></param>
        /// <param name="selectCommand"></param>
        /// <param name="selectText"></param>
        /// <param name="numberOfRequiredArgsForPredicate"></param>
        /// <param name="paramCount"></param>
        /// <param name="selectStatement"></param>
        /// <returns></returns>
        protected override Exception ParseBetweenPredicate(Match predMatch, DbCommand selectCommand, StringBuilder selectText, ref int numberOfRequiredArgsForPredicate, ref int paramCount,
            SelectStatement selectStatement
            )
        {
            string rMinName = predMatch.Groups["beginExp"].Value;
            string lvalName = predMatch.Groups["lval"].Value;
            string rMaxName = predMatch.Groups["endExp"].Value;
            string rawMessage = string.Empty;

            try
            {
                rawMessage = predMatch.Value.Trim();
                if (rawMessage.Contains(@"("))
                {
                    int outParen = rawMessage.IndexOf('(');
                    while (outParen != -1)
                    {
                        selectText.Append(@" (");
                        outParen = rawMessage.IndexOf('(', outParen + 1);
                    }
                }

                if (predMatch.Groups["parameter"].Success == true) // value, no trailing ?
                { 
                    // Each "?" bound adds one required argument, so a between with two
                    // placeholders needs two.
                    if(rMinName.Equals(@"?") == true)
                    {
                        numberOfRequiredArgsForPredicate += 1;
                    }
                    if (rMaxName.Equals(@"?") == true)
                    {
                        numberOfRequiredArgsForPredicate += 1;
                    }
                }

                if (predMatch.Groups["class"].Value.Length != 0 && this._classInfo.ObjectType.Name != predMatch.Groups["class"].Value)
                    return new FormatException(string.Format(CultureInfo.CurrentCulture, Resources.INVALID_WHERE, predMatch.Value)); // User error

                string name = predMatch.Groups["property"].Value;
                PersistentPropertyAttribute propMap = this._classInfo.ProperyMap[name];
                if (propMap == null)
                {
                    string error = string.Format(CultureInfo.CurrentCulture, Resources.MISSING_PROPATTRIBUTE, "PersistentPropertyAttribute", name, this._classInfo.ObjectType.Name);
                    throw new MappingException(error); // Map error
                }

                lvalName = FormatXMLClause(propMap.SourceColumn, predMatch, propMap, "xmlClause");

                if (predMatch.Groups["parameter"].Success == true) // value, no trailing ?
                {
                    SqlParameter param;
                    if (rMinName.Equals(@"?") == true)
                    {
                        param = (propMap.DbParameter(typeof(SqlParameter)) as SqlParameter);
                        param.ParameterName = string.Format(CultureInfo.CurrentCulture, "@P{0}_{1}", paramCount++, name);
                        if (propMap.DataType == typeof(string))
                            param.Size = propMap.Size;

                        if (predMatch.Groups["xmlClause"].Success == true)
                            param.DbType = DbType.String;

                        selectCommand.Parameters.Add(param);
                        rMinName = param.ParameterName;
                    }
                    if (rMaxName.Equals(@"?") == true)
                    {
                        param = (propMap.DbParameter(typeof(SqlParameter)) as SqlParameter);
                        param.ParameterName = string.Format(CultureInfo.CurrentCulture, "@P{0}_{1}", paramCount++, name);
                        if (propMap.DataType == typeof(string))
                            param.Size = propMap.Size;
                        
                        if(predMatch.Groups["xmlClause"].Success == true)
                            param.DbType = DbType.String;

                        selectCommand.Parameters.Add(param);
                        rMaxName = param.ParameterName;
                    }
                }

                selectText.AppendFormat(" {0} BETWEEN {1} AND {2} ", // Additional spaces ensure proper formatting of where clause
                    lvalName, rMinName, rMaxName);

                var dtrangeEnds = selectStatement._minmaxdt;
                if (propMap.SourceColumn.Equals("messageutc", StringComparison.InvariantCultureIgnoreCase))
                {
                    // A between on messageutc or serverutc records its lower and upper bounds as
                    // minimum and maximum.
                    dtrangeEnds.minMessageUTC.TryAdd(rMinName);
                    dtrangeEnds.maxMessageUTC.TryAdd(rMaxName);
                }
                else if (propMap.SourceColumn.Equals("serverutc", StringComparison.InvariantCultureIgnoreCase))
                {
                    dtrangeEnds.minServerUTC.TryAdd(rMinName);
                    dtrangeEnds.maxServerUTC.TryAdd(rMaxName);
                }
            }
            finally
            {
                if (rawMessage.Contains(@")"))
                {
                    int outParen = rawMessage.IndexOf(')');
                    while (outParen != -1)
                    {
                        selectText.Append(@") ");
                        outParen = rawMessage.IndexOf(')', outParen + 1);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Provider specific implementation.  Parses a single where clause fully populating
        /// all parameters and the query predicate for sql server using the standard 
        /// subquery format for single or double null or non-null  column conditions.
        /// 
        /// </summary>
        /// <param name="predMatch"></param>
        /// <param name="selectCommand"></param>
        /// <param name="selectText"></param>
        /// <param name="numberOfRequiredArgsForPredicate"></param>
        /// <param name="paramCount"></param>
        /// <returns></returns>
        protected override Exception ParseIsNullPredicate(Match predMatch, DbCommand selectCommand, StringBuilder selectText, ref int numberOfRequiredArgsForPredicate, ref int paramCount)
        {
            // An IS NULL predicate never consumes an argument.
            numberOfRequiredArgsForPredicate = 0;
            string lvalName = predMatch.Groups["lval"].Value;
            string opName = predMatch.Groups["nullOp"].Value;
            string rawMessage = string.Empty;

            try
            {
                rawMessage = predMatch.Value.Trim();
                if (rawMessage.Contains(@"("))
                {
                    int outParen = rawMessage.IndexOf('(');
                    while (outParen != -1)
                    {
                        selectText.Append(@" (");
                        outParen = rawMessage.IndexOf('(', outParen + 1);
                    }
                }

                if (predMatch.Groups["class"].Value.Length != 0 && this._classInfo.ObjectType.Name != predMatch.Groups["class"].Value)
                    return new FormatException(string.Format(CultureInfo.CurrentCulture, Resources.INVALID_WHERE, predMatch.Value)); // User error

                string name = predMatch.Groups["property"].Value;
                PersistentPropertyAttribute propMap = this._classInfo.ProperyMap[name];
                if (propMap == null)
                {
                    string error = string.Format(CultureInfo.CurrentCulture, Resources.MISSING_PROPATTRIBUTE, "PersistentPropertyAttribute", name, this._classInfo.ObjectType.Name);
                    throw new MappingException(error); // Map error
                }

                lvalName = FormatXMLClause(propMap.SourceColumn, predMatch, propMap, "xmlClause");

                selectText.AppendFormat(" {0} {1} ", // Additional spaces ensure proper formatting of where clause
                    lvalName, opName);
            }
            finally
            {
                if (rawMessage.Contains(@")"))
                {
                    int outParen = rawMessage.IndexOf(')');
                    while (outParen != -1)
                    {
                        selectText.Append(@") ");
                        outParen = rawMessage.IndexOf(')', outParen + 1);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Provider specific implementation.  Appends the contextual sql order by statement
        /// to the where clause contained in the DbCommand ActiveText member.
        /// </summary>
        /// <param name="selectText"></param>
        protected override void AppendOrderBy(ref StringBuilder selectText)
        {
            if (_orderBy != null)
                selectText.Append(_orderBy);
        }

        /// <summary>
        /// Implementation of the abstract base member in that the sql server provider overrides the design-time
        /// provider in 2 ways: 1. There may be runtime substitualtions for template objects or arrays of items,
        /// this introduces a front-level Select CTE so that paging and other optmizing sql commands may be
        /// used with resource specific commands which are transformed at runtime.  2.  The Provider introduces
        /// the possibility of a left-rotated derrivation tree in which the remote database relationship 
        /// structure for each object is a-priori unknown.
        /// </summary>
        /// <param name="selectStatement"></param>
        /// <param name="SelString"></param>
        /// <returns>Return string for the statements</returns>
        protected override string FinalizeStatement(SelectStatement selectStatement, string SelString = @"SELECT", DbCommand command = null, minmaxdatetimes notused = null)
        {
            string outPut;
            StringBuilder sqlJoins = new StringBuilder();
            string joinCondition = @"";
            string leftjoins = string.Empty;
            if (selectStatement.Join != null)
            {
                if(!string.IsNullOrWhiteSpace(selectStatement.Join.joinClause))
                {
                    // A join clause turns the from list into comma joins with the clause ANDed
                    // into the WHERE. "1=1" is used when there is no WHERE so that "AND" stays
                    // valid.
                    joinCondition = @" AND " + selectStatement.Join.joinClause;

                    foreach (var tblname in selectStatement.Join.joinTables)
                    {
                        sqlJoins.AppendFormat(@", {0}", tblname);
                    }
                    if (string.IsNullOrEmpty(selectStatement.Where))
                        selectStatement.Where = @"1=1";

                    if (!string.IsNullOrEmpty(selectStatement.Join.sortClause))
                    {
                        selectStatement.Predicate = "";
                        selectStatement.Orderby = selectStatement.Join.sortClause;
                    }
                }
                foreach (var tblname in selectStatement.Join.leftJoins)
                {
                    leftjoins += string.Format("left join {0} ", tblname);
                }
            }

            // The "SELECT" clauses must be related to *one* CTE expression.
            outPut = string.Format("{8} {0} {1} {2} {9} {5} {7} {3} {6} {4}", selectStatement.Predicate, selectStatement.Fields, selectStatement.From, selectStatement.Where, selectStatement.Orderby, sqlJoins, joinCondition, string.IsNullOrEmpty(selectStatement.Where) ? "" : "WHERE", SelString, leftjoins);

            // A pre- or post-select wraps the whole statement in parentheses, for example "(SELECT
            // ...) AS _FILTEREDROWS_".
            if (!string.IsNullOrEmpty(selectStatement.PreSelect) || !string.IsNullOrEmpty(selectStatement.PostSelect))
            {
                outPut = string.Format("{0} ({1}) {2}", selectStatement.PreSelect, outPut, selectStatement.PostSelect);
            }
            return outPut;
        }
        #endregion

        /// <summary>
        /// Sql Server specific implementation, which creates the where clause for queries involving FK
        /// resolution properties.
        /// </summary>
        /// <returns></returns>
        protected override string ForeignKeyConstraintsCommandText
        {
            get { return string.Format(fkConstraintCmdText, _classInfo.SyncTable, _classInfo.SchemaName); }
        }

        #region Schema Query Text.

        /// <summary>
        /// Sql Server optimized implementation which queries the physical table with the provided schema, returning
        /// matriculated type information which can be used for schema scanning soon after the common association.
        /// 
        /// </summary>
        internal override string SchemaCommandText
        {
            get
            {
                return
                @"SELECT c.name AS [ColumnName], t.name as [TypeName], c.prec as [Precision], c.scale as [Scale] FROM  (sysobjects AS o INNER JOIN syscolumns AS c ON c.id = o.id)  Inner join systypes as t on c.xtype = t.xusertype" +
                    string.Format(@" WHERE  (   o.type = 'U' and o.name = '{0}' and c.Name <> 'ObjectId')", _classInfo.Table);
            }
        }


        internal override string SchemaTypeCommandText
        {
            get
            {
                return
                @"SELECT c.name AS [ColumnName], t.name as [TypeName], c.prec as [Precision], c.scale as [Scale] FROM  (sysobjects AS o INNER JOIN syscolumns AS c ON c.id = o.id)  Inner join systypes as t on c.xtype = t.xusertype" +
                string.Format(@" WHERE  (   o.type = 'TT' and o.name like 'TT_{0}_{1}_%' and c.Name <> 'ObjectId')", _classInfo.SchemaName, _classInfo.Table);
            }

        }

        #endregion

        #region Nested Foreign Key Support

        /// <summary>
        /// Groups the foreign key relationships into levels so that the dynamically generated
        /// join statements can be resolved for nested foreign key criteria.
        /// </summary>
        /// <param name="levels"></param>
        /// <param name="keys"></param>
        /// <param name="rootType"></param>
        /// <returns></returns>
        private Dictionary<int, List<ForeignKey>> BuildNestedFKRelationships(Dictionary<int, List<ForeignKey>> levels, List<ForeignKey> keys, Type rootType)
        {
            List<ForeignKey> relationships = new List<ForeignKey>();
            for (int i = 0; i < keys.Count; i++)
            {
                ForeignKey currentKey = keys[i];
                // Keys touching the root type are left for the next level. A key is also held back
                // when this level already has its local type or its foreign property, so each
                // level has one key per type.
                if (!currentKey.LocalType.Equals(rootType) 
                    && !(currentKey.ForeignType.Equals(rootType))
                    && !relationships.Any(c => c.LocalType == currentKey.LocalType || c.ForeignProperty == currentKey.ForeignProperty))
                {
                    ClassInfoHolder local = DataServiceEngine.Instance.GetClassInfo(currentKey.LocalType);
                    ClassInfoHolder remote = DataServiceEngine.Instance.GetClassInfo(currentKey.ForeignType);

                    if (local.ProperyMap[currentKey.LocalProperty].TypeOwner != null)
                        currentKey.LocalType = local.ProperyMap[currentKey.LocalProperty].TypeOwner;

                    if (remote.ProperyMap[currentKey.ForeignProperty].TypeOwner != null)
                        currentKey.ForeignType = remote.ProperyMap[currentKey.ForeignProperty].TypeOwner;
                        
                    relationships.Add(currentKey);
                    // The index steps back after a removal so the next key is not skipped.
                    keys.RemoveAt(i--);
                }
            }

            if (relationships.Count > 0)
            {
                levels.Add(levels.Count, relationships);
                // Recursion stops when a level takes no keys, so keys that can never be placed are
                // left out instead of looping.
                if (keys.Count != 0)
                    return BuildNestedFKRelationships(levels, keys, rootType);
            }

            return levels;
        }


        /// <summary>
        /// Builds a nested where clause according to the searchable relationship list, which the provider or
        /// criteria resolves according to its obligations.  This method builds a left rotated join strucuture
        /// as a relationship where clause to construct as a result, a coherant subselect structure
        /// 
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        private string BuildNestedFkWhereClause(ObservableCollectionCriteria criteria, DbCommand command, ref List<object> argumentList)
        {
            Dictionary<Type, string> whereClauseByTable = new Dictionary<Type, string>();
            ClassInfoHolder fkClassInfo = null;
            ClassInfoHolder localClassInfo = null;

            // push up a where statement for any nested fk criteria which has search information
            for (int j = 0; j < criteria.ForeignKeyCriteria.Count; j++)
            {
                CollectionCriteria fkCriteria = criteria.ForeignKeyCriteria[j];

                // A where clause is built once per foreign type that has a matching key. Its
                // arguments are collected in the same order, and the criterion is removed so it is
                // not applied again later.
                if (criteria.ForeignKeyList.Where(c => c.LocalType.FullName.Equals(fkCriteria.TypeFullName)).Count() > 0)
                {
                    fkClassInfo = DataServiceEngine.Instance.GetClassInfo(TypeManager.Instance[fkCriteria.TypeFullName]);

                    if (!whereClauseByTable.ContainsKey(fkClassInfo.ObjectType))
                    {
                        SelectStatement selectStatement = new SelectStatement();

                        fkClassInfo.ProviderGrammar.BuildWhereClause(fkCriteria, command, ref selectStatement);

                        if (fkClassInfo.IsMultiTable == true)
                        {
                            whereClauseByTable[fkClassInfo.OrderedDerivationList[0]] = selectStatement.Where;
                        }
                        else
                        {
                            whereClauseByTable[fkClassInfo.ObjectType] = selectStatement.Where;
                        }

                        if (argumentList != null)
                        {
                            argumentList.AddRange(fkCriteria.Arguments);
                        }

                        criteria.ForeignKeyCriteria.RemoveAt(j--);
                    }
                }
            }

            Dictionary<int, List<ForeignKey>> fkRelationshipBuildGraph = new Dictionary<int,List<ForeignKey>>();
            fkRelationshipBuildGraph = this.BuildNestedFKRelationships(fkRelationshipBuildGraph, criteria.ForeignKeyList, TypeManager.Instance[criteria.TypeFullName]);
            string nestedSQLStmt = string.Empty;
            for (int k = 0; k < fkRelationshipBuildGraph.Count; k++)
            {
                string nestedWhere = string.Empty;
                List<ForeignKey> fkrelationships = fkRelationshipBuildGraph[k];
                string subselect = string.Empty;
                for (int j = 0; j < fkrelationships.Count; j++)
                {
                    ForeignKey fk = fkrelationships[j];

                    fkClassInfo = DataServiceEngine.Instance.GetClassInfo(fk.LocalType);
                    localClassInfo = DataServiceEngine.Instance.GetClassInfo(fk.ForeignType);

                    // Create a query predicate using the fkClassInfo class and use this predicate string in
                    // the generated where clause.
                    if (whereClauseByTable.ContainsKey( fk.LocalType ))
                    {
                        nestedWhere = whereClauseByTable[fk.LocalType];

                        // Multi-Table - add "LEFT JOIN" for all other Tables
                        string multitablejoin = string.Empty;
                        if (fkClassInfo.IsMultiTable == true)
                        {
                            foreach (var type in fkClassInfo.OrderedDerivationList.Where(c => !c.Equals(fkClassInfo.ObjectType)))
                            {
                                ClassInfoHolder fk_cih = DataServiceEngine.Instance.GetClassInfo(type);
                                multitablejoin += string.Format(
                                    " LEFT JOIN {0}.{1}.{2} {3} WITH (NOLOCK) ON ", fk_cih.ProviderGrammar.DatabaseName, fk_cih.ProviderGrammar.SchemaName,
                                        fk_cih.Table,
                                    fk_cih.ProviderGrammar.TableAlias);

                                bool firstLoop = true;
                                foreach (var typeprimKey in fkClassInfo.PrimaryKeys)
                                {
                                    if (!firstLoop)
                                    {
                                        multitablejoin +=  " AND ";
                                    }
                                    firstLoop = false;
                                    multitablejoin += string.Format("{0}.{1} = {2}.{1}", fkClassInfo.ProviderGrammar.TableAlias, typeprimKey, fk_cih.ProviderGrammar.TableAlias);
                                }
                            }
                        }

                        // Each relationship becomes an EXISTS subquery on the foreign table,
                        // correlated by key and restricted by that type's where clause.
                        subselect = string.Format("EXISTS (select {0} FROM [{1}].{7}.[{2}] {5} {6} where {5}.{0} = {3}.{4}", fk.LocalColumn, fkClassInfo.ProviderGrammar.DatabaseName, fkClassInfo.Table, localClassInfo.ProviderGrammar.TableAlias, fk.ForeignColumn, fkClassInfo.ProviderGrammar.TableAlias, multitablejoin, fkClassInfo.ProviderGrammar.SchemaName);
                        if (!string.IsNullOrEmpty(nestedWhere))
                            subselect = subselect + " AND " + nestedWhere;

                        if (!string.IsNullOrEmpty(subselect))
                        {
                            nestedSQLStmt += string.Format("({0})", subselect);
                            if (j != fkrelationships.Count - 1)
                                nestedSQLStmt += ") AND ";
                        }
                    }
                }

                if (!string.IsNullOrEmpty(nestedSQLStmt))
                {
                    // This appends ")" with no matching "(" in this method. Levels are joined with
                    // OR.
                    nestedSQLStmt += ")";
                    if (k != fkRelationshipBuildGraph.Count - 1)
                        nestedSQLStmt += " OR ";
                }
            }
            if (!string.IsNullOrEmpty(nestedSQLStmt))
                nestedSQLStmt = string.Format(" ({0})", nestedSQLStmt); // leading space prevents '((' characters

            return nestedSQLStmt;
        }

        #endregion

        /// <summary>
        /// This method determines how to structure our mode of service.  If there are FK relationships or
        /// derived types requiring join statements, the method creates a derrivative select statement 
        /// that performs the required join operations.
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="innerSelect"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        private SelectStatement AnaylyzeDataAndBuildJoins(ObservableCollectionCriteria criteria, SelectStatement innerSelect, DbCommand command)
        {
            // Single-table types with no foreign-key criteria are returned unchanged. A null
            // criteria still goes through the join path.
            if (!_classInfo.IsMultiTable && criteria != null && criteria.ForeignKeyCriteria.Count == 0)
                return innerSelect;

            string where = innerSelect.Where;
            List<object> argumentList = null;

            bool hasForeignkeyCriteria = criteria != null && criteria.ForeignKeyCriteria.Count > 0;

            // Process the args first order.
            if (hasForeignkeyCriteria)
            {
                argumentList = new List<object>();
                if (criteria.Arguments != null)
                {
                    argumentList.AddRange(criteria.Arguments);
                }
                
                string prefix = String.Empty;

                if (criteria.ForeignKeyList.Count > 0)
                {
                    
                    prefix = BuildNestedFkWhereClause(criteria, command, ref argumentList);
                    if (!string.IsNullOrEmpty(prefix))
                    {
                        if (!string.IsNullOrEmpty(where))
                        {
                            prefix = " AND " + prefix;
                        }
                        
                        where += prefix;
                    }
                }
            }

            // Process the Joins for both CTE and non-CTE mode sources.
            List<Type> joinTypes = null;
            var sqlFooterForCount = StandardJoinsWithFKPropGetsNoLocks;
            if (hasForeignkeyCriteria)
            {
                joinTypes = new List<Type>();
                joinTypes.AddRange(from a in (from fkCriteria in criteria.ForeignKeyCriteria select new { fkCriteria, t = TypeManager.Instance[fkCriteria.TypeFullName] }) where !joinTypes.Contains(a.t) select a.t);

                sqlFooterForCount = this.BuildJoins(joinTypes, true, true);
            }
            if (hasForeignkeyCriteria)
            {
                foreach (CollectionCriteria fkCriteria in criteria.ForeignKeyCriteria)
                {
                    Type type = TypeManager.Instance[fkCriteria.TypeFullName];
                    ClassInfoHolder fkClassInfo = DataServiceEngine.Instance.GetClassInfo(TypeManager.Instance[fkCriteria.TypeFullName]);

                    SelectStatement selectStatement = new SelectStatement();
                    DbProviderFactory provFactory = DbProviderFactories.GetFactory(fkClassInfo.ProviderName);

                    DbDataAdapter adapter = provFactory.CreateDataAdapter();
                    adapter.TableMappings.Add(fkClassInfo.DataTableMapping);

                    fkClassInfo.ProviderGrammar.BuildWhereClause(fkCriteria, command, ref selectStatement);
                    if (!String.IsNullOrEmpty(selectStatement.Where))
                    {
                        // Passing a string with no format items to string.Format returns it as is,
                        // so this swaps this class's alias for the foreign class's alias in the
                        // where text.
                        string whereString = selectStatement.Where.Replace(string.Format(CultureInfo.CurrentCulture, TableAlias), fkClassInfo.ProviderGrammar.TableAlias);

                        if (!String.IsNullOrEmpty(where))
                        {
                            where += " AND ";
                        }
                        where += whereString;

                        if (fkCriteria.Arguments != null)
                            argumentList.AddRange(fkCriteria.Arguments);
                    }
                }

                ProcessArguments(ref command, argumentList.ToArray(), null);
            }

            // Finished, returning.
            if(sqlFooterForCount != null && sqlFooterForCount.Count > 0)
            {
                foreach (var statement in sqlFooterForCount)
                {
                    innerSelect.From += statement;
                }
                innerSelect.Where = where;
            }

            return innerSelect;
        }

        /// <summary>
        /// Provider specific impl of the identity manaement range calculators
        /// </summary>
        private void CreateIdentityManagementSqlStatements()
        {
            var identityColumnCollection = (from c in _classInfo.ProperyMap.Values where c.AutoGenerated == true && c.PrimaryKey == true && c.DataType == typeof(int) select c).ToList();
            var identityColumn = identityColumnCollection.FirstOrDefault();

            // This grammer does not support multi-table inserts
            if (identityColumn == null || identityColumn.TypeOwner != null)
                return;

            // Manages the parameters needed for constructing the identity range queries
            _idManagementGrammar = new IdentityManagementGrammarParser(_classInfo);
            // create the range.
            _idManagementGrammar.CreateRangeParameters(identityColumn, typeof(SqlParameter));

            //Method to query min and next available from operations which may use master action tracking tables or 
            // global entry tables for SDK objects ... i.e. they were created on other endpoints and sent
            // to this database for as a precursor to insert from other clients or processes.
            var isDB = string.Format("IF EXISTS (select 1 from sys.tables t where t.name='{0}_{1}_tracking') ", _classInfo.SchemaName, _classInfo.SyncTable);
            var isNotDB = " ELSE ";

            // build standard query formats for use across the different protocols
            var fromIdentities = string.Format("FROM {0}", FullSyncTablePath);
            var fromTracking = string.Format("FROM [Sync].[{0}_{1}_Tracking]", _classInfo.SchemaName, _classInfo.SyncTable);

            var minQueryStandard = string.Format("SELECT MIN({0}) {1} WHERE {0} >= {2} AND {0} <= {3}", identityColumn.SourceColumn, fromIdentities, _idManagementGrammar.MinRangeParam.ParameterName, _idManagementGrammar.MaxRangeParam.ParameterName);
            var minQueryTracking = string.Format("SELECT MIN({0}) {1} WHERE {0} >= {2} AND {0} <= {3}", identityColumn.SourceColumn, fromTracking, _idManagementGrammar.MinRangeParam.ParameterName, _idManagementGrammar.MaxRangeParam.ParameterName);

            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                _idManagementGrammar.CalculateMinIdentityCommandText = isDB + minQueryTracking + isNotDB + minQueryStandard;
            }
            else
            {
                _idManagementGrammar.CalculateMinIdentityCommandText = minQueryStandard;
            }

            var maxQueryStandard = string.Format("SELECT MAX({0}) {1} WHERE {0} >= {2} AND {0} <= {3}", identityColumn.SourceColumn, fromIdentities, _idManagementGrammar.MinRangeParam.ParameterName, _idManagementGrammar.MaxRangeParam.ParameterName);
            var maxQueryTracking = string.Format("SELECT MAX({0}) {1} WHERE {0} >= {2} AND {0} <= {3}", identityColumn.SourceColumn, fromTracking, _idManagementGrammar.MinRangeParam.ParameterName, _idManagementGrammar.MaxRangeParam.ParameterName);

            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                _idManagementGrammar.CalculateMaxIdentityCommandText = isDB + maxQueryTracking + isNotDB + maxQueryStandard;
            }
            else
            {
                _idManagementGrammar.CalculateMaxIdentityCommandText = maxQueryStandard;
            }
            

            //Method to query min and next available from operations which may use master action tracking tables or 
            // global entry tables for SDK objects ... i.e. they were created on other endpoints and sent
            // to this database for as a precursor to insert from other clients or processes.
            var nextAvaliableMin = string.Format("select Min({0}) {1} d where NOT EXISTS (select {0} {1} b where (d.{0} + 1) = b.{0}) AND (d.{0} >= {2} and d.{0} < {3})", identityColumn.SourceColumn, fromIdentities, _idManagementGrammar.MinRangeParam.ParameterName, _idManagementGrammar.MaxRangeParam.ParameterName);
            var nextAvaliableTracking = string.Format("select Min({0}) {1} d where NOT EXISTS (select {0} {1} b where (d.{0} + 1) = b.{0}) AND (d.{0} >= {2} and d.{0}< {3})", identityColumn.SourceColumn, fromTracking, _idManagementGrammar.MinRangeParam.ParameterName, _idManagementGrammar.MaxRangeParam.ParameterName);

            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                _idManagementGrammar.CalculateNextAvailableCommandText = isDB + nextAvaliableTracking + isNotDB + nextAvaliableMin;
            }
            else
            {
                _idManagementGrammar.CalculateNextAvailableCommandText = nextAvaliableMin;
            }
        }

        /// <summary>
        /// Provider specific implementation. Keeps the specified thread safe check on the creation
        /// of the identity grammar parser
        /// </summary>
        internal override IdentityManagementGrammarParser IdentityManagementGrammar
        {
            get
            {
                // The lock ensures the range statements are only built once when several threads
                // ask together.
                lock(this)
                {
                    if (_idManagementGrammar == null)
                    {
                        CreateIdentityManagementSqlStatements();
                    }
                    return _idManagementGrammar;
                }
            }
        }

        private static void init_dbtyptostringmap ()
        {
            if (_dbTypetoString != null)
                return;
            _dbTypetoString = new Dictionary<DbType, string> ();
            _dbTypetoString.Add (DbType.Int32, @"[int]");
            _dbTypetoString.Add (DbType.String, @"[nvarchar]({0})");
            _dbTypetoString.Add (DbType.Boolean, @"[bit]");
            _dbTypetoString.Add (DbType.Date, @"[datetime]");
            _dbTypetoString.Add (DbType.DateTime, @"[datetime]");
            _dbTypetoString.Add (DbType.Time, @"[datetime]");
            _dbTypetoString.Add (DbType.Decimal, @"[decimal](18,{1})");
            _dbTypetoString.Add (DbType.Binary, @"[varbinary]({0})");
        }

        private static bool _noServicesInstalled = false;
        private static Dictionary<DbType,string> _dbTypetoString = null;
        internal override string[] ColumnCreateCommand(string tablename, string columnname, DbType coltype, int maxlength, int fieldDetail, string defaultValue, ClassInfoHolder cih)
        {
            List<string> commands = new List<string> ();
            string sColType = sqlDbType (coltype, maxlength, fieldDetail);
            string createQuery = string.Format (@"Alter Table {3}.{0} Add {1} {2}", tablename, columnname, sColType, cih.SchemaName);
            string constraintName = null;
            // Int columns above 4000 (UDF identity ranges) get no default. A default becomes a
            // named constraint applied to existing rows and then dropped, so only the values
            // remain.
            if ((defaultValue != null) && 
                (((coltype != DbType.Int32) || fieldDetail <= 4000)))
            {
                if (coltype == DbType.String)
                {
                    // String defaults become N-quoted literals and date defaults single-quoted
                    // ones, with embedded quotes doubled.
                    defaultValue = "N'" + defaultValue.Replace("'", "''") + "'";
                }
                else if (coltype == DbType.Date ||
                    coltype == DbType.DateTime ||
                    coltype == DbType.Time)
                {
                    defaultValue = "\'" + defaultValue.Replace("'", "''") + "\'";
                }
                constraintName = cih.SchemaName + tablename + columnname + "_DefaultConstraint";
                createQuery += string.Format(" constraint {0}  default {1} with values", constraintName, defaultValue);
            } 
            commands.Add (createQuery);
            if (constraintName != null)
                commands.Add (string.Format (@"Alter Table {2}.{0} drop constraint {1}", tablename, constraintName, cih.SchemaName));
            // A field detail above 4000 on an int column marks a UDF identity, which is created
            // over the server's configured id range.
            if (coltype == DbType.Int32 && fieldDetail > 4000)
            {
                // UDF Identities have been set to a range for future work.
                TORLEVO.Enterprise.Common.Services.CoreApplicationServer iassrv = ApplicationServerClient.Instance.ApplicationServer;
                commands.Add (string.Format ("exec acvscore.dbo.createUDFidentity @db = N'{0}', @sch = N'{5}', @tname = N'{1}', @colname = N'{2}', @startrange = {3}, @endrange = {4} ",
                    this.DatabaseName, tablename, columnname, iassrv.RangeStart, iassrv.RangeEnd, cih.SchemaName));
            }
            return commands.ToArray ();
        }
        internal override string[] ColumnAlterCommand(string tablename, string columnname, DbType coltype, int maxlength, int fieldDetail, ClassInfoHolder cih)
        {
            List<string> commands = new List<string>();
            // Only string columns are altered. Other type changes return no commands.
            if (coltype != DbType.String)
            {
                return commands.ToArray (); // just return empty until we have CE-like tolerance.
            }
            string sColType = sqlDbType (coltype, maxlength, fieldDetail);
            string createQuery = string.Format (@"Alter Table {3}.{0} alter column {1} {2}", tablename, columnname, sColType, cih.SchemaName);
            commands.Add (createQuery);
            return commands.ToArray ();
        }
        internal override string[] ColumnDeleteCommand (string tablename, string columnname, ClassInfoHolder cih)
        {
            List<string> commands = new List<string>();
            commands.Add (string.Format (
                "exec acvscore.dbo.DropUDFidentity @db = N'{0}', @sch = N'{3}', @tname = N'{1}', @colname = N'{2}' ", DatabaseName, tablename, columnname, cih.SchemaName));
            commands.Add (string.Format (
                "alter table {2}.{0} drop column {1}", tablename, columnname, cih.SchemaName));
            return commands.ToArray ();
        }
        public static string sqlDbType (DbType d, int maxLength, int fieldDetail)
        {
            init_dbtyptostringmap ();
            string sChild = _dbTypetoString[d];
            // Decimal takes its scale from field detail, with negatives clamped to 0. For example
            // 2 gives [decimal](18,2).
            string retval = string.Format (sChild, maxLength, (fieldDetail) >= 0 ? fieldDetail : 0);
            // you could not format a null on the last format.
            if (DbType.String == d && maxLength > 4000)
            {
                retval = string.Format (sChild, "max");
            }
            else if (DbType.Binary == d)
            {
                retval = string.Format (sChild, "max");
            }
            return retval;
        }

    }
}
