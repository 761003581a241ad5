/*
 * Defines stored-procedure descriptors for the data service engine. Each one supplies a procedure
 * name, CoreOperator as its grammar type, optionally a list of reader columns, and an input
 * parameter array built in its constructor. Some constructors first resolve type and property
 * names to table and column names through TypeManager and DataServiceEngine. The overridden
 * ReaderProperties getters return a new fixed list on every read. A value assigned through the
 * setter is passed to the base class but does not change what these getters return.
 */
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System.Data.Common;
    using LanneDex.CrossFire.Common.Core;

    using TORLEVO.Enterprise.Common.Services;

    /// <summary>
    /// Represent SP GetDBColumnMetaData and is used by GetDBColumnMetaData function in DataServiceEngine.
    /// </summary>
    public class GetDBColumnMetaDataSP : CFStoredProcedure
    {
        //---------------------------------------------------------------------
        // Constructor
        //---------------------------------------------------------------------
        #region Constructor

        public GetDBColumnMetaDataSP(string tableName, string schemaName, string databaseName)
        {
            // Parameters are added in call order. @table_schema is added only when a schema is
            // given and is left out otherwise.
            List<DbParameter> parameterList = new List<DbParameter>();

            parameterList.Add(new SqlParameter()
            {
                ParameterName = "@table_name",
                Direction = ParameterDirection.Input,
                SqlDbType = System.Data.SqlDbType.NVarChar,
                Value = tableName
            });

            // Example: ("Orders", "", "Main") produces two parameters, @table_name and @db_name;
            // ("Orders", "sales", "Main") produces three.
            if (!String.IsNullOrEmpty(schemaName))
            {
                parameterList.Add(new SqlParameter()
                {
                    ParameterName = "@table_schema",
                    Direction = ParameterDirection.Input,
                    SqlDbType = System.Data.SqlDbType.NVarChar,
                    Value = schemaName
                });
            }

            parameterList.Add(new SqlParameter()
            {
                ParameterName = "@db_name",
                Direction = ParameterDirection.Input,
                SqlDbType = System.Data.SqlDbType.NVarChar,
                Value = databaseName
            });

            this.StoredProcParameters = parameterList.ToArray();
        }
        #endregion

        //---------------------------------------------------------------------
        // Override Parent class Properties
        //---------------------------------------------------------------------
        #region Override Parent class Properties

        /// <summary>
        /// Property
        /// </summary>
        public override string StoredProcedureName
        {
            get
            {
                return "GetDBColumnMetaData";
            }
        } // StoredProcedureName

        /// <summary>
        /// Property
        /// </summary>
        public override List<string> ReaderProperties
        {
            get
            {
                // Each read builds a new list; these names are the columns read from every result
                // row.
                return new List<string>
                {
                    "ColumnName",
                    "DataType",
                    "DataLength",
                    "ColumnDefault",
                    "ColumnPosition",
                    "IsNullable",
                    "IsPrimaryKey",
                    "TableName",
                    "SchemaName"
                };
            }
            set
            {
                // The setter stores the value in the base property, but the getter above ignores
                // it and keeps returning its fixed list.
                base.ReaderProperties = value;
            }
        } // ReaderProperties

        /// <summary>
        /// Property
        /// </summary>
        public override Type GrammarType
        {
            get { return typeof(CoreOperator); }
        } // GrammarType

        #endregion

    }

    /// <summary>
    /// Represent SP GetDBTableMetaData and is used by GetDBTableMetaData function in DataServiceEngine.
    /// </summary>
    public class GetDBTableMetaDataSP : CFStoredProcedure  
    {
        //---------------------------------------------------------------------
        // Constructor
        //---------------------------------------------------------------------
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public GetDBTableMetaDataSP()
        {
            List<DbParameter> paramList = new List<DbParameter>();

            // Because the list is empty, the procedure is called with no parameters, and
            // StoredProcParameters becomes a zero-length array rather than null.
            this.StoredProcParameters = paramList.ToArray();

        }
        #endregion

        //---------------------------------------------------------------------
        // Override Parent class Properties
        //---------------------------------------------------------------------
        #region Override Parent class Properties

        /// <summary>
        /// Property
        /// </summary>
        public override string StoredProcedureName
        {
            get
            {
                return "GetDBTableMetaData";
            }
        } // StoredProcedureName

        /// <summary>
        /// Property
        /// </summary>
        public override List<string> ReaderProperties
        {
            get
            {
                // Same fixed-list pattern as GetDBColumnMetaDataSP: one row per table, read
                // through these five columns.
                return new List<string>
                {
                    "DatabaseName",
                    "TableName",
                    "SchemaName",
                    "TableType",
                    "SchemaTableName",
                };
            }
            set
            {
                base.ReaderProperties = value;
            }
        } // ReaderProperties

        /// <summary>
        /// Property
        /// </summary>
        public override Type GrammarType
        {
            get { return typeof(CoreOperator); }
        } // GrammarType

        #endregion

    }

    /// <summary>
    /// Represent SP UpdateGenericTable and is used by UpdateGenericTable function in DataServiceEngine.
    /// </summary>
    public class UpdateAllRowsInTableSP : CFStoredProcedure  
    {
        //---------------------------------------------------------------------
        // Constructor
        //---------------------------------------------------------------------
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public UpdateAllRowsInTableSP(string typeFullName, string property, object value)
        {
            // An unknown type name ends the constructor before any parameters are set, leaving
            // StoredProcParameters as the base class holds it.
            Type t = TypeManager.Instance[typeFullName];
            if (t == null)
                return;
            string schema = string.Empty;
            string table = string.Empty;
            ClassInfoHolder key = DataServiceEngine.Instance.GetClassInfo(t);
            // Only a property found in the class's map is translated. Its name is replaced by the
            // mapped source column, the table comes from SyncTable, and the schema is fixed to
            // dbo.
            if (key.ProperyMap.ContainsKey(property))
            {
                property = key.ProperyMap[property].SourceColumn;
                table = key.SyncTable;
                schema = "dbo";
            }
            // A property missing from the map leaves schema empty, so this check ends the
            // constructor with no parameters. Example: a property mapped to source column
            // STATUS_CD becomes @ColumnName STATUS_CD in table dbo plus SyncTable.
            if (string.IsNullOrEmpty(property) || string.IsNullOrEmpty(schema))
                return;
            List<DbParameter> paramList = new List<DbParameter>();

            paramList.Add(new SqlParameter()
            {
                ParameterName = "@TableSchema",
                Direction = ParameterDirection.Input,
                SqlDbType = System.Data.SqlDbType.NVarChar,
                Value = schema
            });

            paramList.Add(new SqlParameter()
            {
                ParameterName = "@TableName",
                Direction = ParameterDirection.Input,
                SqlDbType = System.Data.SqlDbType.NVarChar,
                Value = table
            });

            paramList.Add(new SqlParameter()
            {
                ParameterName = "@ColumnName",
                Direction = ParameterDirection.Input,
                SqlDbType = System.Data.SqlDbType.NVarChar,
                Value = property
            });

            // Sending the value as sql_variant lets one parameter carry a value of whatever type
            // the target column holds.
            paramList.Add(new SqlParameter()
            {
                ParameterName = "@Value",
                Direction = ParameterDirection.Input,
                SqlDbType = System.Data.SqlDbType.Variant,
                Value = value
            });

            // The procedure writes an integer status into this output parameter; no input value is
            // sent.
            paramList.Add(new SqlParameter()
            {
                ParameterName = "@status",
                Direction = ParameterDirection.Output,
                SqlDbType = System.Data.SqlDbType.Int,
                Value = null
            });

            this.StoredProcParameters = paramList.ToArray();
        }
        #endregion

        //---------------------------------------------------------------------
        // Override Parent class Properties
        //---------------------------------------------------------------------
        #region Override Parent class Properties

        /// <summary>
        /// Property
        /// </summary>
        public override string StoredProcedureName
        {
            get
            {
                return "UpdateGenericTable";
            }
        } // StoredProcedureName

        /// <summary>
        /// Property
        /// </summary>
        public override Type GrammarType
        {
            get { return typeof(CoreOperator); }
        } // GrammarType

        #endregion

    }


    /// <summary>
    /// Represent SP GetSchemaMapping and is used by GetSchemaMapping function in DataServiceEngine.
    /// </summary>
    public class GetSchemaMapping : CFStoredProcedure
    {
        //---------------------------------------------------------------------
        // Constructor
        //---------------------------------------------------------------------
        #region Constructor

        public GetSchemaMapping()
        {
        }
        #endregion

        //---------------------------------------------------------------------
        // Override Parent class Properties
        //---------------------------------------------------------------------
        #region Override Parent class Properties

        /// <summary>
        /// Property
        /// </summary>
        public override string StoredProcedureName
        {
            get
            {
                return "GetSchemaMapping";
            }
        } // StoredProcedureName

        /// <summary>
        /// Property
        /// </summary>
        public override List<string> ReaderProperties
        {
            get
            {
                // Each row is read as a schema name with its current and legacy database names.
                // The constructor above sets no parameters.
                return new List<string>
                {
                    "SchemaName",
                    "CurrentDatabase",
                    "LegacyDatabase"
                };
            }
            set
            {
                base.ReaderProperties = value;
            }
        } // ReaderProperties

        /// <summary>
        /// Property
        /// </summary>
        public override Type GrammarType
        {
            get { return typeof(CoreOperator); }
        } // GrammarType

        #endregion
    }

    /// <summary>
    /// Represent SP GetGenericTableData and is used by GetMatchingRowsByValue function in DataServiceEngine.
    /// </summary>
    public class GetMatchingRowsByValue : CFStoredProcedure
    {
        //---------------------------------------------------------------------
        // Constructor
        //---------------------------------------------------------------------
        #region Constructor

        public GetMatchingRowsByValue(object[] parameters)
        {
            // The list is filled step by step inside try, so the finally block stores whatever was
            // added even when a return or an exception ends construction early.
            List<DbParameter> parameterList = new List<DbParameter>();
            try
            {
                // An empty array gives an empty parameter array. A null array throws here, and the
                // finally block still stores an empty array before the exception propagates.
                if (parameters.Length == 0) return;
                // @PageSize is set to 0 as soon as the array is non-empty, before any element is
                // read.
                parameterList.Add(new SqlParameter()
                {
                    ParameterName = "@PageSize",
                    Direction = ParameterDirection.Input,
                    SqlDbType = System.Data.SqlDbType.NVarChar,
                    Value = 0
                });

                // An array of fewer than four elements yields only the page size parameter.
                if (parameters.Length < 4)
                    return;
                // Elements 2 and 3 are cast to string, so a non-string element throws
                // InvalidCastException; the parameters added so far are still stored. Example: {
                // x, "Acme", "Customer", "Name" } yields @PageSize 0, @TableName from the lookup,
                // @ColumnValue "Acme" and @ColumnName "Name". Element 0 is never read.
                string tableName = DataServiceEngine.Instance.FindTableLocationForProperty((string) parameters[2], (string) parameters[3]);
                parameterList.Add(new SqlParameter()
                {
                    ParameterName = "@TableName",
                    Direction = ParameterDirection.Input,
                    SqlDbType = System.Data.SqlDbType.NVarChar,
                    Value = tableName
                });

                parameterList.Add(new SqlParameter()
                {
                    ParameterName = "@ColumnValue",
                    Direction = ParameterDirection.Input,
                    SqlDbType = System.Data.SqlDbType.NVarChar,
                    Value = parameters[1]
                });

                if (parameters.Length < 3)
                    return;
                parameterList.Add(new SqlParameter()
                {
                    ParameterName = "@ColumnName",
                    Direction = ParameterDirection.Input,
                    SqlDbType = System.Data.SqlDbType.NVarChar,
                    Value = parameters[3]
                });

            }
            finally
            {
                // This runs on every exit path, including the early returns above.
                this.StoredProcParameters = parameterList.ToArray();
            }
        }
        #endregion

        //---------------------------------------------------------------------
        // Override Parent class Properties
        //---------------------------------------------------------------------
        #region Override Parent class Properties

        /// <summary>
        /// Property
        /// </summary>
        public override string StoredProcedureName
        {
            get
            {
                return "GetGenericTableData";
            }
        } // StoredProcedureName

        /// <summary>
        /// Property
        /// </summary>
        public override List<string> ReaderProperties
        {
            get
            {
                // Each result row is read through its Name column only.
                return new List<string>
                {
                    "Name"
                };
            }
            set
            {
                base.ReaderProperties = value;
            }
        } // ReaderProperties

        /// <summary>
        /// Property
        /// </summary>
        public override Type GrammarType
        {
            get { return typeof(CoreOperator); }
        } // GrammarType

        #endregion
    }
}
