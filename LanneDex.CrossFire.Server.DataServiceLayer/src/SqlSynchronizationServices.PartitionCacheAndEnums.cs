using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Transactions;
using TORLEVO.Enterprise.Common.Services;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;
using LanneDex.SqlTools.SqlSyncProvisionHelper;

namespace LanneDex.CrossFire.Server.DataServiceLayer 
{
    /// <summary>
    /// Manages data synchronization using SQL Server Change Tracking.
    /// </summary>
    internal partial class SqlSynchronizationServices : ISynchronizationAbstraction, IDisposable
    {
        /// <summary>
        /// Caches, per referenced table, whether each linked object key counts as belonging to the
        /// partitions of interest. Keys are stored as strings, so a key of 5 and a key of "5" share
        /// one entry.
        /// </summary>
        private class LinkObjectPartitionCache
        {
            /// <summary>
            /// Table names compare case-insensitively here, but the inner key dictionaries use the
            /// default ordinal comparison, so key strings must match exactly.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, bool>> _partitionObjectCache = new Dictionary<string, Dictionary<string, bool>>(StringComparer.OrdinalIgnoreCase);
           
            /// <summary>
            /// Only link tables in the data set are examined, and each referenced table is filled
            /// at most once: the first foreign key that reaches it wins and later ones are skipped.
            /// </summary>
            internal LinkObjectPartitionCache(DataSet ds, IDbConnection connection, bool globalOnly)
            {
                // Get the list of partitions we care about
                int[] partitions = globalOnly ? CoreAppServerPartitions.GlobalPartitions : CoreAppServerPartitions.AllPartitions;

                foreach (DataTable dt in ds.Tables)
                {
                    if (TableIsLinkTable(dt))
                    {
                        //find out what tables this link table refers to
                        ClassInfoHolder classInfo = LinkTableClassInfo(dt.TableName);
                        foreach (ForeignKey fk in classInfo.ProviderGrammar.ForeignKeys)
                        {
                            ForeignKey fkPartition = GetPartitionForeignKey(fk, fk.ForeignColumn);
                            ClassInfoHolder referedToCI = DataServiceEngine.Instance.GetClassInfo(fk.ForeignType);

                            if (fkPartition != null)
                            {
                                ClassInfoHolder cfi = DataServiceEngine.Instance.GetClassInfo(fkPartition.ForeignType);
                                //see if we have a cache already
                                if (!_partitionObjectCache.ContainsKey(referedToCI.SchemaTableName.ToUpperInvariant()) && ds.Tables.Contains(cfi.SchemaTableName.ToUpperInvariant()))
                                {
                                    string partitionColumnName = SynchronizationServices.GetPartitionIDColumnOrPropertyName(cfi, false, false);

                                    // A partition-owning type with no partition column contributes
                                    // nothing.
                                    if (!string.IsNullOrEmpty(partitionColumnName))
                                    {
                                        DataTable partitionObjectsTable = ds.Tables[cfi.SchemaTableName.ToUpperInvariant()];
                                        int key = partitionObjectsTable.Columns[fk.ForeignColumn].Ordinal;
                                        foreach (DataRow dr in partitionObjectsTable.Rows)
                                        {
                                            // A deleted row has no current values, so its key is
                                            // read from the original version and its partition is
                                            // looked up in the database.
                                            if (dr.RowState == DataRowState.Deleted)
                                            {
                                                object dko = dr[key, DataRowVersion.Original];

                                                if (dko != null && dko != DBNull.Value)
                                                { //we have to get the stuff from the DB
                                                    // A separate connection is opened for each deleted
                                                    // row, so it never joins any transaction on the
                                                    // supplied connection. This costs one round trip per
                                                    // deleted row.
                                                    using (SqlConnection partCon = new SqlConnection(connection.ConnectionString))
                                                    {
                                                        partCon.Open();

                                                        using (SqlCommand partCom = new SqlCommand())
                                                        {
                                                            partCom.Connection = partCon;
                                                            partCom.CommandType = CommandType.Text;
                                                            // Only the key travels as a parameter. The column
                                                            // and table names are put into the text, so they
                                                            // must be valid identifiers.
                                                            partCom.CommandText = String.Format("select {0} from {1} with (readuncommitted) where {2}=@key", partitionColumnName, cfi.SchemaTableName, fk.ForeignColumn);
                                                            partCom.Parameters.AddWithValue("@key", dko);
                                                            object dbPartition = partCom.ExecuteScalar();

                                                            // A missing row, a null partition or a non-int value
                                                            // all count as outside the partitions of interest.
                                                            this[referedToCI.SchemaTableName, dko] = (dbPartition != null && dbPartition != DBNull.Value && dbPartition is int && partitions.Contains((int)dbPartition));
                                                        }
                                                    }
                                                }
                                            }
                                            //all object in the global table partitions that are not deleted are relavent
                                            else if (globalOnly)
                                            {
                                                // Without globalOnly, every remaining row is marked
                                                // as belonging. Here, however, the row's partition column
                                                // is tested against the global partition IDs.
                                                object dko = dr[key];
                                                object rowPartition = dr[partitionColumnName];
                                                this[referedToCI.SchemaTableName, dko] = (rowPartition != null && rowPartition != DBNull.Value && rowPartition is int && partitions.Contains((int)rowPartition));
                                            }
                                            else
                                            { //exclude everything in the partition with the key (link id) but not refered to by the object id
                                                this[referedToCI.SchemaTableName, dr[key]] = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }

            private Dictionary<string, bool> GetTableDictionary(string tableName, bool create)
            {
                lock (_partitionObjectCache)
                {
                    //first check the cache to see if we have a table dictionary already
                    if (_partitionObjectCache.ContainsKey(tableName) == false)
                    {
                        if (create == false)
                            return null;

                        _partitionObjectCache[tableName] = new Dictionary<string, bool>();
                    }
                    return _partitionObjectCache[tableName];
                }
            }

            /// <summary>
            /// Returns whether the object with given key belongs to a global partition
            /// </summary>
            internal bool? this[string tableName, object key]
            {
                get
                {
                    lock (_partitionObjectCache)
                    {
                        Dictionary<string, bool> tableDict = GetTableDictionary(tableName, false);
                        if (tableDict != null)
                        {
                            // The key must not be null; a null key throws here.
                            string skey = key.ToString();
                            if (tableDict.ContainsKey(skey))
                            {
                                return tableDict[skey];
                            }
                        }
                        return null;
                    }
                }
                set
                {
                    lock (_partitionObjectCache)
                    {
                        Dictionary<string, bool> tableDict = GetTableDictionary(tableName, true);
                        if (tableDict != null)
                        {
                            string skey = key.ToString();
                            // Assigning null stores true, so null means "belongs" on write but
                            // "unknown" on read.
                            tableDict[skey] = (value.HasValue == false || value.Value == true);
                        }
                    }
                }
            }
        }

        #region Public Functions
        /// <summary>
        /// Enumerates the partitions status related to sync.
        /// </summary>
        [Flags]
        private enum SyncStatus
        {
            /// <summary>
            /// No Sync status. Probably means the period has never been synchronized (we don't have MOP status).
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// Download of overlapping scopes failed.
            /// </summary>
            DownloadFailed = 0x1,
            /// <summary>
            /// Upload failed.
            /// </summary>
            UploadFailed = 0x2,
            /// <summary>
            /// Download succeeded.
            /// </summary>
            SucceededDownload = 0x4,
            /// <summary>
            /// Upload succeeded.
            /// </summary>
            SucceededUpload = 0x8,
            /// <summary>
            /// Download for current scope was skipped because it result in dupliocates on current server.
            /// </summary>
            DownloadDupScopeSkipped = 0x10,
            /// <summary>
            /// Upload for current period was skipped because it would result in duplicates on server with current scop.
            /// </summary>
            UploadDupScopeSkipped = 0x20,
            DownloadDone = 0x40,
            UploadDone = 0x80,
            DownloadError = 0x100,
            UploadError = 0x200,
            DownloadDownTypeSkippedOpposingDirection = 0x400,
            UploadUpTypeSkippedOpposingDirection = 0x800,
        }

        /// <summary>
        /// Indicates whether the local server has to be the one to perform certain sync functions.
        /// When it does not have to be local, then the other (remote) server has to perform them.
        /// </summary>
        private enum ResponsibleServer
        {
            Unknown,
            Local,
            Remote
        }



        #endregion
    }
}
