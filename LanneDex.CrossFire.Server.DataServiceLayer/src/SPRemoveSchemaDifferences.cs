/*
 * Describes a call to the RemoveSchemaDifferences stored procedure for one table. An instance is
 * filled either through the internal constructor or by assigning the write-only SchemaName and
 * TableName properties. Each setter wraps the value in a SqlParameter and stores it under the name
 * without the @ prefix, so a second assignment replaces the first rather than adding a duplicate.
 * StoredProcParameters returns a new array built from whatever has been assigned so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer.Properties;
using SqlParameter = System.Data.SqlClient.SqlParameter;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    [DataContract(Namespace = "LanneDex.CrossFire.Server.DataServiceLayer")]
    public class SPRemoveSchemaDifferences : CFStoredProcedure
    {
        /// <summary>
        /// Keyed by property name, so there are at most two entries, one for each property.
        /// </summary>
        private readonly Dictionary<string, SqlParameter> _parameters = new Dictionary<string, SqlParameter>();

        #region Properties

        public override System.Data.Common.DbParameter[] StoredProcParameters
        {
            get { return _parameters.Values.Cast<System.Data.Common.DbParameter>().ToArray(); }
        }

        public override string StoredProcedureName
        {
            get { return "RemoveSchemaDifferences"; }
        }

        public override Type GrammarType
        {
            get { return typeof (SyncQueueHeader); }
        }

        public string SchemaName
        {
            set
            {
                var param = new SqlParameter("@SchemaName", value);
                if (_parameters.ContainsKey("SchemaName"))
                {
                    _parameters["SchemaName"] = param;
                }
                else
                {
                    _parameters.Add("SchemaName", param);
                }
            }
        }
        public string TableName
        {
            set
            {
                var param = new SqlParameter("@TableName", value);
                if (_parameters.ContainsKey("TableName"))
                {
                    _parameters["TableName"] = param;
                }
                else
                {
                    _parameters.Add("TableName", param);
                }
            }
        }

        #endregion

        public SPRemoveSchemaDifferences()
        {
        }

        /// <summary>
        /// Assigns through the setters so that both parameters are built by the same replace-or-add
        /// logic the properties use.
        /// </summary>
        internal SPRemoveSchemaDifferences(string schemaName, string tableName)
        {
            SchemaName = schemaName;
            TableName = tableName;
        }
    }
}
