/*
 * Describes a call to the GetColumnNames stored procedure for one table, reading ColumnName,
 * DataType and DefaultValue from each returned row. The table can be given as separate schema and
 * table names or as one combined data table name, which SyncSchemaManagement.GetSchemaTableName
 * splits first. Both constructors then go through Init, so parameters and reader properties are
 * set up the same way either way.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer.Properties;
using SqlParameter = System.Data.SqlClient.SqlParameter;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    [DataContract(Namespace = "LanneDex.CrossFire.Server.DataServiceLayer")]
    public class SPGetSyncColumnNames : CFStoredProcedure
    {
        #region Constructors

        public SPGetSyncColumnNames(string schemaName, string tableName)
        {
            Init(schemaName, tableName);
        }

        /// <summary>
        /// The format of the combined name is whatever GetSchemaTableName accepts; this constructor
        /// only passes on the two parts it returns.
        /// </summary>
        public SPGetSyncColumnNames(string dataTableName)
        {
            string schemaName, tableName;
            SyncSchemaManagement.GetSchemaTableName(dataTableName, out schemaName, out tableName);
            Init(schemaName, tableName);
        }

        private void Init(string schemaName, string tableName)
        {
            StoredProcParameters = new[]
                                       {
                                           new SqlParameter("@SchemaName", schemaName),
                                           new SqlParameter("@TableName", tableName),
                                       };

            // The three reader column names match the ColumnName, DataType and DefaultValue
            // properties that SyncSchemaDifference forwards to its SyncSchemaColumn.
            ReaderProperties = new List<string>
                               {
                                   "ColumnName",
                                   "DataType",
                                   "DefaultValue"
                               };
        }

        #endregion

        #region Overridden implementation

        /// <summary>
        /// Defines the stored procedure name in the database
        /// </summary>
        public override string StoredProcedureName
        {
            get { return "GetColumnNames"; }
        }

        public override Type GrammarType
        {
            get { return typeof(SyncQueueHeader); }
        }

        #endregion
    }
}
