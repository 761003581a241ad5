/*
 * Writes rows for a data service type straight to the database, running one insert command or one
 * filtered delete command per call, with the command text and parameters taken from the type's
 * class info and provider grammar. BulkPersistenceObject resolves that class info and a provider
 * factory once, at construction. Each BulkInsert or BulkDelete call builds a fresh adapter and
 * command, attaches it to the connection carried in a BulkPersistenceReturn, and hands that same
 * object back. Callers pass the returned object into later calls so they share one connection,
 * which this code opens when needed but never closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Carries the connection shared across bulk calls and, after an insert on a type with a
    /// sequential ID, the Guid the database returned.
    /// </summary>
    internal class BulkPersistenceReturn
    {
        public BulkPersistenceReturn(DbConnection conn)
        {
            Connection = conn;
        }
        public BulkPersistenceReturn(DbConnection conn, Guid seqId)
            : this(conn)
        {
            SequentialID = seqId;
        }

        #region Properties
        public System.Data.Common.DbConnection Connection { get; set; }
        public System.Guid SequentialID { get; set; }
        #endregion
    }

    internal class BulkPersistenceObject
    {
        /// <summary>
        /// Set when the table's extended properties carry the RequiresTypeConversions key; only
        /// then does BulkInsert check each column for a DbTypeConversion marker.
        /// </summary>
        private bool _needsTypeConversions;
        /// <summary>
        /// Resolves class info through DataServiceEngine from the type; the other constructor takes
        /// class info already resolved and otherwise sets up the same state.
        /// </summary>
        public BulkPersistenceObject(Type dsoType)
        {
            ClassInfo = DataServiceEngine.Instance.GetClassInfo(dsoType);
            DataTable = ClassInfo.DataTable;
            DataFactory = DbProviderFactories.GetFactory(ClassInfo.ProviderName);
            _needsTypeConversions = DataTable.ExtendedProperties.ContainsKey("RequiresTypeConversions");
        }
        
        public BulkPersistenceObject(ClassInfoHolder classInfo)
        {
            ClassInfo = classInfo;
            DataTable = ClassInfo.DataTable;
            DataFactory = DbProviderFactories.GetFactory(ClassInfo.ProviderName);
            _needsTypeConversions = DataTable.ExtendedProperties.ContainsKey("RequiresTypeConversions");
        }
        /// <summary>
        /// Each call returns a new adapter whose insert command holds the grammar's bulk insert
        /// text and parameters; BulkInsert attaches the connection and values later.
        /// </summary>
        protected virtual DbDataAdapter BuildInsertCommand()
        {
            DbDataAdapter newAdapter = DataFactory.CreateDataAdapter();
            newAdapter.TableMappings.Add(ClassInfo.DataTableMapping);
            newAdapter.InsertCommand = DataFactory.CreateCommand();
            newAdapter.InsertCommand.CommandText = ClassInfo.ProviderGrammar.BulkInsertText;
            newAdapter.InsertCommand.Parameters.AddRange(ClassInfo.ProviderGrammar.InsertParameters);
            return newAdapter;
        }
        /// <summary>
        /// The delete command gets no command text here; CreateSpecificDeleteCriteria in BulkDelete
        /// supplies the criteria.
        /// </summary>
        protected virtual DbDataAdapter BuildDeleteCommand()
        {
            DbDataAdapter newAdapter = DataFactory.CreateDataAdapter();
            newAdapter.TableMappings.Add(ClassInfo.DataTableMapping);
            newAdapter.DeleteCommand = DataFactory.CreateCommand();
            newAdapter.DeleteCommand.Parameters.AddRange(ClassInfo.ProviderGrammar.InsertParameters);
            return newAdapter;
        }
        /// <summary>
        /// Properties and Values are parallel arrays, so index i of one names the column for index
        /// i of the other; both the conversion loop and BuildBulkInsert rely on that pairing.
        /// </summary>
        internal virtual BulkPersistenceReturn BulkInsert(ObjectData objectData, BulkPersistenceReturn returnObject)
        {
            object[] values = objectData.Values;
            if (_needsTypeConversions)
            {
                // When conversions are needed, every name in Properties must be a column of
                // DataTable, because the column lookup result is dereferenced directly.
                for (int index = 0; index < objectData.Properties.Length; index++)
                {
                    if (DataTable.Columns[objectData.Properties[index]].ExtendedProperties.Contains("DbTypeConversion"))
                    {
                        IDataConverter converter = ClassInfo.ProviderGrammar.DataConverter;
                        if (converter != null)
                        {
                            // Converted values replace the originals in the same array that is
                            // later handed to BuildBulkInsert.
                            values[index] = converter.ConvertToSupportedType(values[index]);
                        }
                        else
                        {
                            throw new DataServiceException("ProviderGrammar does not provide an IDataConverter class");
                        }
                    }
                }
            }


            try
            {
                DbDataAdapter mAdapter = this.BuildInsertCommand();
                this.ClassInfo.ProviderGrammar.BuildBulkInsert(mAdapter.InsertCommand, objectData.Properties, values);

                // A connection is opened only when the caller brought none; it is stored on
                // returnObject so later calls reuse it, and closing it is left to the caller.
                if (returnObject.Connection == null)
                {
                    returnObject.Connection = DbProviderFactories.GetFactory(this.ClassInfo.ProviderGrammar.ProviderName).CreateConnection();
                    returnObject.Connection.ConnectionString = this.ClassInfo.ConnectionString;
                    returnObject.Connection.Open();
                }

                mAdapter.InsertCommand.Connection = returnObject.Connection;

                if (!objectData.HasSequentialID)
                {
                    mAdapter.InsertCommand.ExecuteNonQuery();
                }
                else 
                {
                    // For sequential-ID types the command's first result column must be a Guid; a
                    // null or any other type makes this cast throw, and none of the catch blocks
                    // below handle that exception.
                    returnObject.SequentialID = (Guid)mAdapter.InsertCommand.ExecuteScalar();
                }

                DataServiceEngine.Instance.DatabaseSuccess();


            }
            catch (System.Data.DBConcurrencyException e)
            {
                // A concurrency failure becomes ZERO_ROWS_EFFECTED, while provider errors go
                // through DataServiceEngine.DatabaseExceptionOccured so they are translated in one
                // place.
                throw new DataServiceException("ZERO_ROWS_EFFECTED", e);
            }
            catch (DbException d)
            {
                throw DataServiceEngine.DatabaseExceptionOccured(this.ClassInfo.ObjectType, d, null);
            }
            catch (System.Transactions.TransactionAbortedException ex)
            {
                throw new DataServiceException("DATABASE_ERROR", ex);
            }
            return returnObject;
        }


        internal virtual BulkPersistenceReturn BulkDelete(Dictionary<string, object> deleteFilter, BulkPersistenceReturn returnObject)
        {

            try
            {
                DbDataAdapter mAdapter = this.BuildDeleteCommand();
                DbCommand delete = mAdapter.DeleteCommand;
                // The grammar receives the command by ref and may replace it, so the result is
                // written back into the adapter before the command runs.
                this.ClassInfo.ProviderGrammar.CreateSpecificDeleteCriteria(deleteFilter, ref delete);
                mAdapter.DeleteCommand = delete;
                   

                if (returnObject.Connection == null)
                {
                    returnObject.Connection = DbProviderFactories.GetFactory(this.ClassInfo.ProviderGrammar.ProviderName).CreateConnection();
                    returnObject.Connection.ConnectionString = this.ClassInfo.ConnectionString;
                    returnObject.Connection.Open();
                }

                mAdapter.DeleteCommand.Connection = returnObject.Connection;

                // The number of rows affected is not checked, so a filter that matches nothing
                // completes normally.
                mAdapter.DeleteCommand.ExecuteNonQuery();

             

                DataServiceEngine.Instance.DatabaseSuccess();


            }
            catch (System.Data.DBConcurrencyException e)
            {
                throw new DataServiceException("ZERO_ROWS_EFFECTED", e);
            }
            catch (DbException d)
            {
                throw DataServiceEngine.DatabaseExceptionOccured(this.ClassInfo.ObjectType, d, null);
            }
            catch (System.Transactions.TransactionAbortedException ex)
            {
                throw new DataServiceException("DATABASE_ERROR", ex);
            }


            
            return returnObject;
        }

        
        /// <summary>
        /// Flattens the object into parallel arrays, both built from the same Keys sequence so that
        /// index i pairs a property with its value; a null connection makes BulkInsert open a new
        /// one.
        /// </summary>
        internal virtual BulkPersistenceReturn BulkInsert(CoreDSO coreDSO, DbConnection dbConnection)
        {
            ObjectData objData = new ObjectData();
            objData.TypeFullName = coreDSO.TypeFullName;
            objData.Properties = coreDSO.Keys.ToArray();
            objData.Values = coreDSO.Keys.Select(prop => coreDSO[prop]).ToArray(); 
                 
            return this.BulkInsert(objData, new BulkPersistenceReturn(dbConnection));
        }
        
        

        #region Properties
        protected DbProviderFactory DataFactory { get; set; }
        protected System.Data.DataTable DataTable { get; set; }
        protected ClassInfoHolder ClassInfo { get; private set; }

        #endregion
    }
}
