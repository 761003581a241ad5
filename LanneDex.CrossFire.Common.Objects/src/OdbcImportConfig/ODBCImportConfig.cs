/*
 * Holds one import configuration as a connection configuration plus an ODBC schema of attribute
 * mappings. Clone copies both parts, keeping a null schema null, and Equals compares only the
 * connection. IsDataSelectionModified is the finer check: it reports a change when the decoded
 * where clause, the timestamp field or the schema differ from another configuration, with a null
 * on just one side counted as a change.
 */
using System;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects.OdbcImportConfig
{
    /// <summary>
    /// This class contains the mapping between the cardholders in C•Cure and the external datasource
    /// </summary>
    [Serializable]
    public sealed class ODBCImportConfig
    {
        #region Fields

        /// <summary>
        /// Both fields start as fresh empty objects, so a new configuration has a non-null
        /// connection and schema until a setter replaces them.
        /// </summary>
        private ConnectionConfiguration _connection = new ConnectionConfiguration();
        private ODBCSchema _odbcSchema = new ODBCSchema();
        
        #endregion

        #region Public Methods
        /// <summary>
        /// Makes a deep copy of the OdbcImportConfig object.
        /// </summary>
        public ODBCImportConfig Clone()
        {
            // The object initializer sets the private fields of the new instance directly; the
            // connection is cloned without a null check, while a null schema stays null.
            ODBCImportConfig config = new ODBCImportConfig()
            {
                _connection = _connection.Clone(),
                _odbcSchema = _odbcSchema != null ? _odbcSchema.Clone() : null,
            };

            return config;
        }

        #endregion

        /// <summary>
        /// Get/set the Connection configuration object for this OdbcImport configuration.
        /// </summary>
        public ConnectionConfiguration Connection 
        {
            get { return _connection; }
            set { _connection = value; }
        }

        public ODBCSchema TheOdbcSchema
        {
            get { return _odbcSchema; }
            set { _odbcSchema = value; }
        }
        // this method will check the data fetch conditions
        // or the data fetch parameters is modified and
        // it will return true
        // if there is not modification then will return false

        #region Overrides
        /// <summary>
        /// Equals method.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ODBCImportConfig config = obj as ODBCImportConfig;

            if (config == null)
            {
                return false;
            }

            if (Object.ReferenceEquals(this, config))
            {
                return true;
            }

            // Schema differences don't affect this result, so a configuration with the same
            // connection and another schema is Equal.
            return _connection.Equals(config._connection);
        }
        #endregion

        /// <summary>
        /// Checks run in two stages, the connection stage first and the schema stage only if it
        /// found no change. Each value counts as modified when exactly one side is null, or both
        /// are set and Equals is false; both null counts as unchanged.
        /// </summary>
        public bool IsDataSelectionModified(ODBCImportConfig config)
        {
            bool isModified = false;

            if (!isModified)
            {
                if (Connection != null)
                {
                    // The where clause is compared after decoding each side's QueryExpression; a
                    // set clause on this side against a null clause on config gives true.
                    if (QueryExpression.XmlDecode(Connection.QueryExpression).WhereClause!= null)
                    {
                        if (QueryExpression.XmlDecode(config.Connection.QueryExpression).WhereClause== null)
                        {
                            isModified = true;
                        }
                        else
                        {
                            if (QueryExpression.XmlDecode(Connection.QueryExpression).WhereClause.Equals(QueryExpression.XmlDecode(config.Connection.QueryExpression).WhereClause) == false)
                            {
                                isModified = true;
                            }
                        }
                    }
                    else
                    {
                        if (QueryExpression.XmlDecode(config.Connection.QueryExpression).WhereClause != null)
                        {
                            isModified = true;
                        }
                    }

                    // Reached even when the where clauses differed; it can only set the flag
                    // again, never clear it.
                    if (Connection.TimeStampField != null)
                    {
                        if (config.Connection.TimeStampField == null)
                        {
                            isModified = true;
                        }
                        else
                        {
                            if (Connection.TimeStampField.Equals(config.Connection.TimeStampField) == false)
                            {
                                isModified = true;
                            }
                        }
                    }
                    else
                    {
                        if (config.Connection.TimeStampField != null)
                        {
                            isModified = true;
                        }
                    }
                }
                else
                {
                    // With no connection here, any connection on config counts as a change,
                    // without looking at its clause or timestamp field.
                    if (config.Connection != null)
                    {
                        isModified = true;
                    }
                }

            }
            // Skipped once the connection stage flagged a change, so the schema comparison runs
            // only when both sides agree on where clause and timestamp field.
            if (!isModified)
            {
                if (_odbcSchema != null)
                {
                    if (config.TheOdbcSchema == null)
                    {
                        isModified = true;
                    }
                    else
                    {
                        if (TheOdbcSchema != null)
                        {
                            // ODBCSchema.Equals compares the attribute lists, the child schema and
                            // the matching-attribute lists element by element, so an attribute
                            // added, removed or changed in any of its five values counts as a
                            // change.
                            isModified = !(TheOdbcSchema.Equals(config.TheOdbcSchema));
                        }
                        else
                        {
                            isModified = false;
                        }
                    }
                }
                else
                {
                    if (config.TheOdbcSchema != null)
                    {
                        isModified = true;
                    }
                }
            }

            return isModified;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
