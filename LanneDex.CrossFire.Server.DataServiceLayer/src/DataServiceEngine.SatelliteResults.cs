/*
 * On the master, copies into rows already read the columns that satellite servers keep themselves.
 * CompileSASResults groups rows by the online satellite responsible for their partition, with
 * global partitions going to every satellite, and packs the shared state into the nested holder
 * classes. One ServerStatusMerge then runs MergeFromServer for each server in parallel. Each merge
 * sends an IN query on its rows' keys as a proxy request and merges the reply under a lock on the
 * target table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;

using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Data.SqlClient;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	/// <summary>
	/// Represents the main fascade for the platform's data service layer. The sole point of contact between the client and server subsystems.
	/// </summary>
	public sealed partial class DataServiceEngine : IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
	{
		private enum CollectionTypeToBuild
		{
			DataServiceCollection,
			ComplexCollection
		}

		private sealed partial class ServerStatusMerge
		{
			/// <summary>
			/// Runs in parallel, once per server key, so everything it reads through properties is
			/// shared with the other merges.
			/// </summary>
			internal void MergeFromServer(TORLEVO.Enterprise.Common.Services.CoreApplicationServer appServer)
			{
				List<DataRow> serverRows = this.properties.query.rows.groups[appServer];
				object[] pkValues = null;
				Func<DataRow, object> pkSelector = this.properties.query.pkSelector;
				if (pkSelector == null)
				{
					pkSelector = (this.properties.query.pkSelector = ((DataRow t) => t[this.properties.query.pkProperty]));
				}
				pkValues = serverRows.Select(pkSelector).ToArray<object>();
				CollectionCriteria collectionCriteria = new CollectionCriteria(this.properties.query.originalCriteria);
				collectionCriteria.TypeFullName = this.properties.query.rows.cI.ObjectType.FullName;
				// Page 1 with a page size of int.MaxValue asks for every matching row in one reply
				// instead of a single page.
				collectionCriteria.PageNumber = 1;
				collectionCriteria.PageSize = 2147483647;
				// Caller-chosen properties get the satellite-kept ones appended, without
				// duplicates, so the reply holds every column to merge; a null or empty list is
				// left alone and is traced as ALL.
				if (collectionCriteria.Properties != null && collectionCriteria.Properties.Length != 0)
				{
					List<string> aggregateProps = new List<string>(collectionCriteria.Properties);
					aggregateProps.AddRange(from c in this.properties.sasProps
					where !aggregateProps.Contains(c)
					select c);
					collectionCriteria.Properties = aggregateProps.ToArray();
				}
				// The IN filter on the key limits the satellite query to the rows assigned to this
				// server.
				collectionCriteria.InStatementInfo = new InStatementInfo
				{
					InStatementPropertyName = this.properties.query.pkProperty,
					InStatementType = this.properties.query.pkOwner.FullName,
					InStatementValues = pkValues
				};
				collectionCriteria.CollectionOptions &= ~CollectionOptions.Detailed;
				collectionCriteria.CollectionOptions &= ~CollectionOptions.BroadcastFind;
				collectionCriteria.CollectionOptions &= ~CollectionOptions.RecordCount;
				collectionCriteria.CollectionOptions |= CollectionOptions.Partitioned;
				collectionCriteria.RemoteProxyOption = RemoteProxyOption.NoProxying;
				DateTime now = System.DateTime.Now;
				ServerResult serverResult = null;
				try
				{
					object[] requestParams = new object[]
					{
						"FindCollection",
						new object[]
						{
							collectionCriteria
						},
						new object[]
						{
							this.properties.query.caller,
							this.callerCi
						}
					};
					serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "ProxyRequest", new object[]
					{
						appServer.ApplicationServerUri,
						requestParams,
						false
					});
				}
				finally
				{
					// Logging sits in finally so the elapsed time is traced even when the request
					// throws; errors while formatting are swallowed so they never replace the
					// request's own exception.
					if (DataServiceEngine.DataServiceEngineTrace.TraceWarning)
					{
						try
						{
							Trace.WriteLine(string.Format("SASProxy:\nType: {0}\nStatus Props: {1}\nProperties: {2}\n#Rows: {3}\nDestination: {4}\nElapsed Time: {5}ms", new object[]
							{
								this.properties.query.rows.target.criteria.TypeFullName,
								string.Join(", ", this.properties.sasProps),
								(collectionCriteria.Properties != null) ? string.Join(", ", collectionCriteria.Properties) : "ALL",
								pkValues.Length,
								appServer.Name,
								(int)(System.DateTime.Now - now).TotalMilliseconds
							}));
						}
						catch (Exception)
						{
						}
					}
				}
				// A fault, a null result or a result of another type leaves the rows as they were
				// read locally.
				if (serverResult.Fault == null && serverResult.OperationResult != null)
				{
					DataServiceCollection dataServiceCollection = serverResult.OperationResult as DataServiceCollection;
					if (dataServiceCollection != null)
					{
						// Merges for different servers write into one DataTable and also share
						// globalUpdateTime, so both are only touched under this lock.
						lock (this.properties.query.rows.target.dataTable)
						{
							foreach (DataRow dataRow in dataServiceCollection.DataTable.Rows)
							{
								DataRow existingRow = null;
								DateTime lastUpdate = DateTime.MinValue;
								// The returned row is matched to the local row by primary key:
								// Guid keys through CompareGuids, any other key by casting both
								// values to int.
								if (this.properties.query.useGUID)
								{
									existingRow = serverRows.FirstOrDefault((DataRow t) => CoreDSO.CompareGuids(t[this.properties.query.pkProperty], dataRow[this.properties.query.pkProperty]));
								}
								else
								{
									existingRow = serverRows.FirstOrDefault((DataRow t) => (int)t[this.properties.query.pkProperty] == (int)dataRow[this.properties.query.pkProperty]);
								}
								// Several satellites answer for one global row, so the newest
								// LastModifiedTime per key wins. A reply with no time is skipped,
								// a first time is stored, an older one is skipped, and a newer or
								// equal one is merged. Example: 10:00 is stored, then 09:00 is
								// skipped, then 10:05 is stored and merged.
								if (existingRow != null && Enumerable.Contains<int>(CoreAppServerPartitions.GlobalPartitions, (int)existingRow["PartitionID"]))
								{
									lastUpdate = (this.globalUpdateTime.ContainsKey(dataRow[this.properties.query.pkProperty]) ? this.globalUpdateTime[dataRow[this.properties.query.pkProperty]] : DateTime.MinValue);
									if (dataRow[this.properties.query.rows.globalStatusLastModifiedTime] == System.DBNull.Value)
									{
										continue;
									}
									if (lastUpdate == DateTime.MinValue)
									{
										this.globalUpdateTime[dataRow[this.properties.query.pkProperty]] = (DateTime)dataRow[this.properties.query.rows.globalStatusLastModifiedTime];
									}
									else
									{
										if (this.globalUpdateTime[dataRow[this.properties.query.pkProperty]] > (DateTime)dataRow[this.properties.query.rows.globalStatusLastModifiedTime])
										{
											continue;
										}
										if (this.globalUpdateTime[dataRow[this.properties.query.pkProperty]] < (DateTime)dataRow[this.properties.query.rows.globalStatusLastModifiedTime])
										{
											this.globalUpdateTime[dataRow[this.properties.query.pkProperty]] = (DateTime)dataRow[this.properties.query.rows.globalStatusLastModifiedTime];
										}
									}
								}
								// Only columns outside syncProps that the reply also contains are
								// copied, so synchronized columns keep the values already in the
								// table.
								if (existingRow != null)
								{
									foreach (DataColumn dataColumn in this.properties.query.rows.target.dataTable.Columns)
									{
										if (!this.properties.syncProps.Contains(dataColumn.ColumnName) && dataServiceCollection.DataTable.Columns.Contains(dataColumn.ColumnName))
										{
											// ReadOnly is lifted just for this write so read-only
											// columns can still be filled, then restored.
											bool readOnly = dataColumn.ReadOnly;
											dataColumn.ReadOnly = false;
											existingRow[dataColumn.ColumnName] = dataRow[dataColumn.ColumnName];
											dataColumn.ReadOnly = readOnly;
										}
									}
								}
							}
						}
					}
				}
			}
		}
			/// <summary>
		/// State shared by the per-server merges of one CompileSASResults call.
		/// </summary>
		private sealed partial class ServerStatusMerge
		{
			internal MergeProperties properties;
			internal ClientInfo callerCi;
			internal Dictionary<object, DateTime> globalUpdateTime = new Dictionary<object, DateTime>();
		}

		private sealed class MergeProperties
		{
			internal MergeQuery query;
			internal List<string> sasProps;
			internal List<string> syncProps;
		}

		private sealed class MergeQuery
		{
			internal RowGroups rows;
			internal Func<DataRow, object> pkSelector;
			internal string pkProperty;
			internal Type pkOwner;
			internal bool useGUID;
			internal CollectionCriteria originalCriteria;
			internal string caller;
		}

		private sealed class RowGroups
		{
			internal MergeTarget target;
			internal ClassInfoHolder cI;
			internal Dictionary<CoreApplicationServer, List<DataRow>> groups;
			internal string globalStatusLastModifiedTime;
		}

		private sealed class MergeTarget
		{
			internal CollectionCriteria criteria;
			internal DataTable dataTable;
		}

		/// <summary>
		/// On the master, the rows of partitions that satellites are responsible for get the columns the
		/// satellites keep themselves (those not synchronized) from the responsible satellite, one request
		/// per satellite. Rows of global partitions take the newest value reported (LastModifiedTime).
		/// </summary>
		private void CompileSASResults(DataTable dataTable, CollectionCriteria criteria, DbConnection conn)
		{
			// Nothing is merged unless the type resolves, has exactly one primary key, and the
			// table holds both PartitionID and that key column.
			Type type = TypeManager.Instance[criteria.TypeFullName];
			ClassInfoHolder cI = type == null ? null : GetClassInfo(type);
			if (cI == null || cI.PrimaryKeys == null || cI.PrimaryKeys.Length != 1 || !dataTable.Columns.Contains("PartitionID")
				|| !dataTable.Columns.Contains(cI.PrimaryKeys[0]))
			{
				return;
			}
			List<string> syncProps = SynchronizationServices.GetSyncProperties(cI, conn);
			// Compared case-insensitively; if every property is synchronized there is nothing to
			// fetch, so the method returns.
			List<string> sasProps = cI.ProperyMap.Keys.Where(p => !syncProps.Contains(p, StringComparer.OrdinalIgnoreCase)).ToList();
			if (sasProps.Count == 0)
			{
				return;
			}
			var groups = new Dictionary<CoreApplicationServer, List<DataRow>>();
			foreach (DataRow row in dataTable.Rows)
			{
				if (row["PartitionID"] == DBNull.Value)
				{
					continue;
				}
				int partition = (int)row["PartitionID"];
				// Global partitions go to every non-master server, others to the responsible
				// server, which may be null; only non-null, non-master, Online servers are kept,
				// so other rows keep their local values.
				IEnumerable<CoreApplicationServer> servers = Enumerable.Contains(CoreAppServerPartitions.GlobalPartitions, partition)
					? ApplicationServerClient.Instance.ApplicationServerObjectArray.Where(a => !a.IsMasterApplicationServer)
					: new[] { ApplicationServerClient.Instance.FindResponsibleApplicationServer(partition) };
				foreach (CoreApplicationServer server in servers.Where(a => a != null && !a.IsMasterApplicationServer && a.Status == ApplicationServerStatus.Online))
				{
					List<DataRow> rows;
					if (!groups.TryGetValue(server, out rows))
					{
						groups[server] = rows = new List<DataRow>();
					}
					rows.Add(row);
				}
			}
			string pkProperty = cI.PrimaryKeys[0];
			PersistentPropertyAttribute pk = cI.ProperyMap[pkProperty];
			// useGUID follows the key column's type; pkOwner, the type owning the key property or
			// else the class itself, becomes the IN statement type.
			var state = new MergeProperties
			{
				sasProps = sasProps,
				syncProps = syncProps,
				query = new MergeQuery
				{
					pkProperty = pkProperty,
					pkOwner = pk.TypeOwner ?? cI.ObjectType,
					useGUID = dataTable.Columns[pkProperty].DataType == typeof(Guid),
					originalCriteria = criteria,
					caller = CurrentPrincipal,
					rows = new RowGroups
					{
						cI = cI,
						groups = groups,
						globalStatusLastModifiedTime = "LastModifiedTime",
						target = new MergeTarget { criteria = criteria, dataTable = dataTable }
					}
				}
			};
			// One merge object serves all servers so its time dictionary is shared; the caller's
			// ClientInfo is read once here, on the calling thread, and sent with every request.
			var merge = new ServerStatusMerge { properties = state, callerCi = CallerContext.ActiveClientInfo };
			// Parallel.ForEach returns once every merge has finished; exceptions from merges are
			// rethrown together as an AggregateException.
			System.Threading.Tasks.Parallel.ForEach(groups.Keys, merge.MergeFromServer);
		}
}
}
