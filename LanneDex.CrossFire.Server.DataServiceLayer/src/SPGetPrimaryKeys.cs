/*
 * Describes a call to the GetPrimaryKeys stored procedure for one table. The constructor fixes
 * both inputs, @SchemaName and @TableName, at creation and lists ColumnName as the only reader
 * property. The class is sealed and offers no setters, so a new instance is needed for each schema
 * and table pair.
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
    public sealed class SPGetPrimaryKeys : CFStoredProcedure
    {
        #region Constructors

        public SPGetPrimaryKeys(string schemaName, string tableName)
        {
            StoredProcParameters =
                new[]
                {
                    new SqlParameter("@SchemaName", schemaName),
                    new SqlParameter("@TableName", tableName),
                };

            // ColumnName is the single result column named for reading, so each returned row
            // contributes one column name.
            ReaderProperties = new List<string>(new[]
                                                {
                                                    "ColumnName"
                                                });
        }

        #endregion

        #region Overridden implementation

        /// <summary>
        /// Defines the stored procedure name in the database
        /// </summary>
        public override string StoredProcedureName
        {
            get { return "GetPrimaryKeys"; }
        }

        public override Type GrammarType
        {
            get { return typeof(SyncQueueHeader); }
        }

        #endregion
    }
}
