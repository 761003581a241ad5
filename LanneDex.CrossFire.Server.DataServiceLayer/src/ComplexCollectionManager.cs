/*
 * Keeps one database connection for a complex collection query, along with its criteria and a
 * case-insensitive map of intermediate join results keyed by target. Intermediates are registered
 * through addIntermediate, looked up with findItermediate and dropped as a group with
 * dropIntermediates. DropTable removes a single server table. Cleanup, and Dispose through it,
 * closes and disposes the connection and clears the field.
 */
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.Common;
    using System.Transactions;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.Core;
    using System.Data.SqlTypes;

    using TORLEVO.Enterprise.Common.Services;



    internal class ComplexCollectionManager
    {
        private DbConnection _connection;
        private bool _useTemp;
        private ComplexCollectionCriteria _criteria;

        /// <summary>
        /// Keys compare ignoring case, so the targets "Orders" and "orders" share one slot.
        /// </summary>
        private Dictionary<string, JoinInfo> _intermediates = new Dictionary<string, JoinInfo>(StringComparer.OrdinalIgnoreCase);


        internal ComplexCollectionManager(DbConnection conn, bool useTemp, ComplexCollectionCriteria criteria)
        {
            _connection = conn;
            _useTemp = useTemp;
            _criteria = criteria;
        }


        public virtual void Dispose()
        {
            this.Cleanup();
            GC.SuppressFinalize(this);
        }

        public ComplexCollectionCriteria Criteria 
        { 
            get {return _criteria;} 
            set { _criteria = value;}
        }
        internal DbConnection Connection
        {
            get
            {
                return (this._connection);
            }
        }

        public void DropTable(string tablename)
        {
            DbCommand cmd = this.Connection.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandTimeout = 30;
            // The table name is sent as a parameter and is joined to the drop statement only
            // inside exec on the server. When OBJECT_ID returns NULL the command does nothing, so
            // dropping a table that is already gone is harmless.
            cmd.CommandText = "if OBJECT_ID(@tablename) IS NOT NULL exec(N'drop table ' + @tablename)";
            DbParameter nameParameter = cmd.CreateParameter();
            nameParameter.ParameterName = "@tablename";
            nameParameter.Value = tablename;
            cmd.Parameters.Add(nameParameter);
            try
            {
                // Commands on the shared connection are run one at a time by locking the
                // connection object. Any failure during execution is swallowed, so a failed drop
                // leaves only the verbose trace line behind.
                lock (Connection)
                {
                    this.traceinfo(cmd.CommandText);
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
            }
        }

        public void Cleanup()
        {
            // Setting the field to null makes a second call do nothing.
            if (_connection != null)
            {
                traceinfo("connection cleanup");
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }
        }
        private void traceinfo(string s)
        {
            DataServiceEngine.tracecomplexinfo(s, System.Diagnostics.TraceLevel.Verbose);
        }

        internal bool UseTempTable
        {
            get
            {
                return (_useTemp);
            }
        }

        internal void addIntermediate(string target, JoinInfo ji)
        {
            JoinInfo jix;
            // Before a target's entry is replaced, the tables of the JoinInfo being displaced are
            // dropped, so the old intermediate does not stay on the server.
            if (_intermediates.TryGetValue(target, out jix))
            {
                jix.dropTables();
            }
            _intermediates[target] = ji;
        }
        internal JoinInfo findItermediate(string target)
        {
            JoinInfo jix = null;
            if (_intermediates.TryGetValue(target, out jix))
            {
                return (jix);
            }
            return (null);
        }

        internal void dropIntermediates()
        {
            foreach (JoinInfo ji in _intermediates.Values)
            {
                ji.dropTables();
            }
        }

    }
}
