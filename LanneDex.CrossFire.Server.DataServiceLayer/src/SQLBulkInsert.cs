/*
 * Writes one audit row with a single INSERT ... SELECT statement. The same statement can also read
 * the display name and partition ID of the referenced primary object, and of an optional secondary
 * object, from those objects' own tables. Initialize builds a command template once per instance,
 * using composite-format placeholders {0} to {7}. BuildInsertCommand wraps that template in a
 * fresh adapter that carries the class's insert parameters. BulkInsert fills the placeholders with
 * parameter references or with alias-qualified columns plus FROM/WHERE fragments, binds the audit
 * values, and executes on the supplied connection or on one it opens and then hands back to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LanneDex.CrossFire.Common.Core;
using System.Data;
using System.Data.Common;
using System.Transactions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal class SQLBulkInsert : BulkPersistenceObject
    {
        /// <summary>
        /// Set once Initialize has run, so the template is built only on the first BulkInsert call
        /// of this instance.
        /// </summary>
        bool _initialized = false;
        /// <summary>
        /// Template text that still holds the {0}-{7} placeholders; BulkInsert formats a copy of it
        /// and never changes this field.
        /// </summary>
        string _bulkAuditInsertText;

        /// <summary>
        /// Initializes a new instance of the SQLBulkInsert class.
        /// </summary>
        /// <param name="classInfo"></param>
        public SQLBulkInsert(ClassInfoHolder classInfo)
            : base(classInfo)
        {

        }

        /// <summary>
        /// Each call creates a new adapter, so the per-call parameter values and formatted command
        /// text set by BulkInsert do not carry over into the stored template.
        /// </summary>
        protected override DbDataAdapter BuildInsertCommand()
        {
            DbDataAdapter reval = DataFactory.CreateDataAdapter();

            reval.TableMappings.Add(ClassInfo.DataTableMapping);

            reval.InsertCommand = DataFactory.CreateCommand();
            reval.InsertCommand.CommandText = _bulkAuditInsertText;

            reval.InsertCommand.Parameters.AddRange(ClassInfo.ProviderGrammar.InsertParameters);

            return reval;
        }

        /// <summary>
        /// Returns a result that holds the connection the insert ran on. If no connection was
        /// passed, a new one is opened, and on success it is left open for the caller to own.
        /// </summary>
        internal override BulkPersistenceReturn BulkInsert(CoreDSO auditDSO, DbConnection dbConnection)
        {
            bool openedHere = false;
            try
            {
                if (!_initialized)
                {
                    Initialize();
                }

                // Get the orginal class information just incase we have to change the local version of it.
                ClassInfoHolder primaryClassInfo = DataServiceEngine.Instance.GetClassInfo(TypeManager.Instance[(String)auditDSO["PrimaryObjectType"]]);
                // Stays null unless the audit data names a secondary type, and that null is what
                // skips the whole secondary block below.
                ClassInfoHolder secondaryClassInfo = null;

                // Set the default value for the query
                string primaryObjectName = "@C_PrimaryObjectName";
                // These defaults leave the placeholders as parameter references, so without any
                // name lookup the SELECT has no FROM and just selects the bound values.
                string secondaryObjectName = "@C_SecondaryObjectName";
                string primaryPartitionID = "@C_PrimaryPartitionID";
                string secondaryPartitionID = "@C_SecondaryPartitionID";
                string primaryTableName = string.Empty;
                string secondaryTableName = string.Empty;
                String primaryWhereClause = string.Empty;
                String secondaryWhereClause = string.Empty;

                // Check if we have a secondary audit type 
                if (auditDSO.ContainsKey("SecondaryObjectType"))
                {
                    secondaryClassInfo = DataServiceEngine.Instance.GetClassInfo(TypeManager.Instance[(String)auditDSO["SecondaryObjectType"]]);
                }

                // Now that we have everything we need create a command to insert the value.
                DbDataAdapter dataAdapter = BuildInsertCommand();

                // Check if we need to auto generated the object
                if (!auditDSO.ContainsKey("PrimaryObjectName") && primaryClassInfo.ProperyMap.ContainsKey("Name"))
                {
                    // When the Name property belongs to an owning type, the class info is swapped
                    // to that owner, so the name, table, GUID and partition columns below come
                    // from the owner's table.
                    PersistentPropertyAttribute ppa = (primaryClassInfo.ProperyMap["Name"]);
                    if (ppa.TypeOwner != null)
                    {
                        primaryClassInfo = DataServiceEngine.Instance.GetClassInfo(ppa.TypeOwner);
                    }

                    primaryObjectName = string.Format("{0}.Name", primaryClassInfo.ProviderGrammar.TableAlias);
                    primaryTableName = string.Format(" FROM {0} {1}", primaryClassInfo.ProviderGrammar.FullTablePath, primaryClassInfo.ProviderGrammar.TableAlias);
                    // Joins the row to the audited object by matching its GUID column against the
                    // identity parameter bound from the audit data.
                    primaryWhereClause = string.Format(" WHERE {0}.{1} = @C_PrimaryObjectIdentity", primaryClassInfo.ProviderGrammar.TableAlias, primaryClassInfo.ProperyMap["GUID"].SourceColumn);

                }

                // Without a partition column, or without the joined table, the placeholder stays a
                // parameter reference and is given partition 1.
                if (primaryTableName.Length > 0 && primaryClassInfo.ProperyMap.ContainsKey("PartitionID"))
                {
                    primaryPartitionID = string.Format("{0}.{1}", primaryClassInfo.ProviderGrammar.TableAlias, primaryClassInfo.ProperyMap["PartitionID"].SourceColumn);
                }
                else
                {
                    // A PrimaryPartitionID entry in the audit data still overrides this 1 in the
                    // binding loop below.
                    dataAdapter.InsertCommand.Parameters["@C_PrimaryPartitionID"].Value = 1;
                }

                // Check if we need to support the secondary type
                if (secondaryClassInfo != null)
                {
                    string tblName = secondaryClassInfo.ProviderGrammar.TableAlias;
                    // When both objects live in the same table, the secondary alias gets a "2"
                    // suffix so the FROM list has distinct aliases, e.g. "a" and "a2".
                    if (ClassInfoHolder.IsSameDataStorageLocation(secondaryClassInfo, primaryClassInfo))
                    {
                        tblName += "2";
                    }

                    // The name is looked up only when the caller gave none, mirroring the primary
                    // case.
                    if (!auditDSO.ContainsKey("SecondaryObjectName") && secondaryClassInfo.ProperyMap.ContainsKey("Name"))
                    {
                        PersistentPropertyAttribute ppa = (secondaryClassInfo.ProperyMap["Name"]);
                        if (ppa.TypeOwner != null)
                        {
                            secondaryClassInfo = DataServiceEngine.Instance.GetClassInfo(ppa.TypeOwner);
                        }

                        secondaryObjectName = tblName + ".Name";
                        // The secondary table is added to the FROM list with a comma (or starts it),
                        // and its condition is appended to the WHERE with AND (or starts it).
                        secondaryTableName = (primaryTableName.Length == 0 ? " FROM " : ", ") + secondaryClassInfo.ProviderGrammar.FullTablePath + " " + tblName;
                        secondaryWhereClause = (primaryWhereClause.Length == 0 ? " WHERE " : " AND ") + tblName + "." + secondaryClassInfo.ProperyMap["GUID"].SourceColumn + " = @C_SecondaryObjectIdentity";
                    }

                    if (secondaryTableName.Length > 0 && secondaryClassInfo.ProperyMap.ContainsKey("PartitionID"))
                    {
                        // Uses the alias-qualified partition column so the value is read from the
                        // joined secondary row.
                        secondaryPartitionID = tblName + "." + secondaryClassInfo.ProperyMap["PartitionID"].SourceColumn;
                    }
                    else
                    {
                        // As with the primary, a SecondaryPartitionID key in the audit data
                        // overrides this default.
                        dataAdapter.InsertCommand.Parameters["@C_SecondaryPartitionID"].Value = 1;
                    }
                }

                // Set the value for the command values
                foreach (string key in auditDSO.Keys)
                {
                    // ClassType is never bound, even if a matching parameter exists.
                    if (key.Equals("ClassType")) continue;

                    // Only keys with a matching "@C_" parameter are bound and others are ignored;
                    // e.g. key "Action" binds "@C_Action", and a null value becomes DBNull.
                    DbParameter param = dataAdapter.InsertCommand.Parameters.Contains("@C_" + key) ? dataAdapter.InsertCommand.Parameters["@C_" + key] : null;
                    if (param != null)
                    {
                        Object obj = auditDSO[key];
                        if (obj == null)
                        {
                            param.Value = DBNull.Value;
                        }
                        else
                        {
                            param.Value = obj;
                        }
                    }
                }

                // Build the query string
                dataAdapter.InsertCommand.CommandText = string.Format(dataAdapter.InsertCommand.CommandText, primaryObjectName, secondaryObjectName, primaryPartitionID, secondaryPartitionID, primaryTableName, secondaryTableName, primaryWhereClause, secondaryWhereClause);

                // The connection is built from the class's provider name and connection string
                // when the caller passed none.
                if (dbConnection == null)
                {
                    // Just setup a new connection
                    dbConnection = DbProviderFactories.GetFactory(ClassInfo.ProviderGrammar.ProviderName).CreateConnection();
                    openedHere = true;
                    dbConnection.ConnectionString = ClassInfo.ConnectionString;
                    dbConnection.Open();
                }

                dataAdapter.InsertCommand.Connection = dbConnection;

                dataAdapter.InsertCommand.ExecuteNonQuery();
                DataServiceEngine.Instance.DatabaseSuccess();
                // Clearing the flag after success keeps the finally block from disposing a
                // connection opened here, so it survives to be returned.
                openedHere = false;
            }
            catch (DBConcurrencyException concExp)
            {
                // A concurrency failure is reported as zero rows affected.
                throw new DataServiceException("ZERO_ROWS_EFFECTED", concExp);
            }
            catch (DbException dbexp)
            {
                throw DataServiceEngine.DatabaseExceptionOccured(ClassInfo.ObjectType, dbexp);
            }
            catch (TransactionAbortedException abortExp)
            {
                throw new DataServiceException("DATABASE_ERROR", abortExp);
            }
            finally
            {
                if (openedHere)
                {
                    // Reached only when opening or executing failed on a connection created in
                    // this call.
                    dbConnection.Dispose();
                }
            }

            return new BulkPersistenceReturn(dbConnection);

        }

        private void Initialize()
        {
            // Set first, so the template is built only once for this instance.
            _initialized = true;

            // For columns PrimaryObjectName and Action on table T, the finished text is "INSERT
            // INTO path ([T].[c1], [T].[c2]) SELECT {0}, @C_Action{4}{5}{6}{7}".
            StringBuilder insertCmd = new StringBuilder("INSERT INTO ").Append(ClassInfo.ProviderGrammar.FullTablePath).Append(" (");
            StringBuilder sqlValues = new StringBuilder(") SELECT ");

            // Despite its name, this flag turns true after the first column, so a separator is
            // written before every column except the first.
            bool isFirst = false;

            // Filter for only the mapped AuditLog field
            var tmp = from prop in ClassInfo.ProperyMap.Values
                      where prop.TypeOwner == null || prop.PrimaryKey == true
                      select prop;

            // Each iteration appends to both lists, which keeps the insert column order and the
            // SELECT value order aligned.
            foreach (PersistentPropertyAttribute column in tmp)
            {
                if (isFirst) { insertCmd.Append(", "); sqlValues.Append(", "); }

                isFirst = true;

                insertCmd.AppendFormat("[{0}].[{1}]", ClassInfo.Table, column.SourceColumn);

                string value = string.Empty;
                // Case-insensitive matches on these four properties get positional placeholders,
                // so BulkInsert can supply either a parameter or a joined column for them.
                if (string.Compare(column.PropertyName, "PrimaryObjectName", true) == 0)
                {
                    value = "{0}";
                }
                else if (string.Compare(column.PropertyName, "SecondaryObjectName", true) == 0)
                {
                    value = "{1}";
                }
                else if (string.Compare(column.PropertyName, "PrimaryPartitionID", true) == 0)
                {
                    value = "{2}";
                }
                else if (string.Compare(column.PropertyName, "SecondaryPartitionID", true) == 0)
                {
                    value = "{3}";
                }
                else
                {
                    // Every other column reads from a parameter named "@C_" plus its property
                    // name, which the binding loop in BulkInsert fills from the audit data keys.
                    value = "@C_" + column.PropertyName;
                }

                sqlValues.Append(value);
            }

            // The trailing placeholders take the primary FROM, the secondary table, the primary
            // WHERE and the secondary condition, in that order, and each stays empty when no
            // lookup is needed.
            _bulkAuditInsertText = insertCmd.Append(sqlValues).Append("{4}{5}{6}{7}").ToString();
        }
    }
}
