/*
 * Chooses the row filter that SQL sync provisioning puts on each table, and holds the static state
 * that the rest of the partial class shares. BuildFilters leaves any preset clause alone.
 * Otherwise it filters partition tables by their own ObjectID, and tables with a partition ID
 * column by an owned-partition subquery. Any other table goes through
 * AddForeignKeyFiltersToPartition, which follows foreign keys to a class that has a partition ID.
 * ApplyCustomProvisioningFilter lets definers, found by reflection and cached in
 * CustomProvisioningDefinerDictionary, rewrite or clear the clause. Two nested helpers follow:
 * sync items that drop expired conflicts after a sync, and a schema/table key that carries a retry
 * counter.
 */
#pragma warning disable 1591
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Resources;
using System.Security.Permissions;
using System.ServiceModel;
using System.Text;
using System.Transactions;
using TORLEVO.Enterprise.Common.Audit;
using TORLEVO.Enterprise.Common.Journal;
using TORLEVO.Enterprise.Common.Services;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using PropertyValuePair = System.Collections.Generic.KeyValuePair<string, object>;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Server.DataServiceLayer.Properties;
using LanneDex.SqlTools.SqlSyncProvisionHelper;
#endregion

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	internal partial class SqlSynchronizationServices
		: ISynchronizationAbstraction, IDisposable
	{
		#region Fields
		private static readonly int _maxRowsToProcessAtOnce = 500;
		private static bool _dbFixupInProcess = false;
		private static object _dbFixupLock = new object();
		/// <summary>
		/// The level of a TraceSwitch is read from the application configuration under its display
		/// name, here "SyncIntegrityCheck".
		/// </summary>
		private static readonly TraceSwitch DBFixupTrace = new TraceSwitch("SyncIntegrityCheck", "SynchronizationServices Integrity Check Trace switch");
		internal static readonly ScopeDictionary ScopeContents = new ScopeDictionary();
		private static readonly List<string> ScopeNamesProcessedForDownload = new List<string>();
		private static readonly List<string> ScopeNamesProcessedForUpload = new List<string>();
		private static readonly object SyncThreadLock = new object();
		private static readonly Dictionary<string, List<PersistentPropertyAttribute>> SyncPropertyCache = new Dictionary<string, List<PersistentPropertyAttribute>>();
		/// <summary>
		/// Keys are compared without regard to case, so type names that differ only in case share
		/// one list.
		/// </summary>
		private static readonly Dictionary<string, List<ICustomSyncApplyingChanges>> CustomApplyingChanges = new Dictionary<string, List<ICustomSyncApplyingChanges>>(StringComparer.OrdinalIgnoreCase);
		private static readonly List<string> TypesSupportingReverseSync = new List<string>();
		internal static readonly TraceSwitch SASQueueTraceSwitch = new TraceSwitch("SASQueueTrace", "Only Available on an Enterprise MAS - this will show details of the MAS's queues for SASs\nInfo Level:Show duration for processing SAS Queues\nVerbose Level:Show individual SAS queue processing times");
		internal static readonly TraceSwitch SyncOperationTraceSwitch = new TraceSwitch("SynchronizationOperations", "Trace low level Synchronization Operations and metrics.");
		internal static readonly TraceSwitch SyncNotificationTraceSwitch = new TraceSwitch("SynchronizationNotifications", "Trace Notifications sent by Synchronization Operations.");
		private static readonly Dictionary<string, int> NotificationCount = new Dictionary<string, int>();
		internal static Dictionary<string, DateTime> SynchronizationDownTimesByScope = new Dictionary<string, DateTime>();
		internal static Dictionary<string, DateTime> SynchronizationUpTimesByScope = new Dictionary<string, DateTime>();
		internal static List<string> DownloadScopesWithProblems = new List<string>();
		internal static List<string> UpLoadScopesWithProblems = new List<string>();
		internal static List<string> ScopesSkippedAtStartup = new List<string>();
		internal static NotificationDirections RequestedDirection = NotificationDirections.Unknown;
		private static readonly List<string> PeerOutdatedScopes = new List<string>();
		private static readonly List<string> DisableDoubleHops = new List<string>();
		private static readonly Dictionary<string, string[]> ClassTypeToGlobalLinkKeys = new Dictionary<string, string[]>();
		private static readonly object SyncPropertyCacheLock = new object();
		private static readonly List<string> _typesWithNullScopes = new List<string>();
		private static List<string> _emptyList = new List<string>();
		private static uint _syncBatchSize = 4000u;
		private static int _syncProvisionTimeout = 900;
		#endregion

		#region Methods


		/// <summary>
		/// Returns true when the table ends up with a filter, or when it already had one. Only the
		/// foreign-key path can return false.
		/// </summary>
		private bool BuildFilters(ClassInfoHolder classInfo, SqlSyncTableProvisioning tableBeingProvisioned)
		{
			// A clause that is already set is kept unchanged and counts as success.
			if ( string.IsNullOrEmpty(tableBeingProvisioned.FilterClause) )
			{
				if (tableBeingProvisioned.UnquotedLocalName.EndsWith(Partition, StringComparison.OrdinalIgnoreCase))
				{
					return AddFilterForPartition(tableBeingProvisioned);
				}

				// When the class maps a partition ID column, that column becomes a filter column
				// and the clause tests it directly. Without one, the code falls back to
				// foreign-key filtering.
				string columnWithPartitionID = SynchronizationServices.GetPartitionIDColumnName(classInfo);

				if (!string.IsNullOrEmpty(columnWithPartitionID))
				{
					try
					{
						tableBeingProvisioned.AddFilterColumn(columnWithPartitionID);
					}
					catch(DbProvisioningException e)
					{
						if (SynchronizationServices.TraceSwitch.TraceWarning)
							Trace.WriteLine(string.Format("Synchronization could not add a filter to the partition table for {0}.  The object's property map defines PartitionID, but when that column is added, the following error occurs.  (Perhaps a foreign key is missing?) Functionality will proceed as though PartitionID was not found.  {1}{2}",
								classInfo.SyncTable, Environment.NewLine, e));
						// Clearing the name sends a table that the provisioning layer rejected
						// down the foreign-key path, instead of producing a clause on a column
						// that is not a filter column.
						columnWithPartitionID = string.Empty;
					}
				}

				if (!string.IsNullOrEmpty(columnWithPartitionID))
				{
					StringBuilder filterClause = new StringBuilder();

					// The subquery picks global partitions (IsGlobalPartition = 1) when this
					// database's TORLEVOCore schema is typed 'MAS', and non-global ones (0)
					// otherwise. The same clause therefore yields different row sets on each side
					// of the sync.
					filterClause.AppendFormat(" [side].{0} in ", columnWithPartitionID);
					filterClause.Append("(select PartitionOwnedID from Sync.DBO_AppServerPartitions_Tracking ");
					filterClause.Append("where IsGlobalPartition = case when (select Type from dbo.BRAVEBEXVersion where SchemaName='TORLEVOCore') = 'MAS' then 1 else 0 end)");

					// The ObjectID condition is joined with " and " only when the class has an
					// ObjectID primary key. Its result is ignored here because the partition
					// condition alone is a valid filter. For a partition column P the clause
					// becomes " [side].P in (select PartitionOwnedID ...) and ([side].ObjectID >=
					// case ... end)".
					AddObjectIDToFilter(tableBeingProvisioned, classInfo, filterClause);

					tableBeingProvisioned.FilterClause = filterClause.ToString();

					if (SynchronizationServices.TraceSwitch.TraceVerbose)
						Trace.WriteLine(string.Format("Synchronization is applying to table {0}, column {1} the filter {2}",
							classInfo.SyncTable, columnWithPartitionID, tableBeingProvisioned.FilterClause));

					return true;
				}

				return AddForeignKeyFiltersToPartition(tableBeingProvisioned, classInfo);
			}

			return true;

		}

		/// <summary>
		/// Returns true only when an ObjectID condition was appended. The property map must hold a
		/// primary key named objectid in any case, and the provisioning table must accept ObjectID
		/// as a filter column; a DbProvisioningException from that step is traced, and then the
		/// condition is skipped.
		/// </summary>
		private static bool AddObjectIDToFilter(SqlSyncTableProvisioning tableBeingProvisioned, ClassInfoHolder classInfo, StringBuilder filterClause)
		{
			bool objectIDFilterAdded = false;

			bool hasObjectID = classInfo.ProperyMap.Any(p => p.Value.PrimaryKey && p.Value.PropertyName.Equals("objectid", StringComparison.OrdinalIgnoreCase));

			if (hasObjectID)
			{
				try
				{
					tableBeingProvisioned.AddFilterColumn("ObjectID");
				}
				catch(DbProvisioningException e)
				{
					if (SynchronizationServices.TraceSwitch.TraceWarning)
						Trace.WriteLine(string.Format("The {0} object's property map defines ObjectID, but an error occurred tyring to use it.  Proceeding without ObjectID filter.  Error: {1}",
							classInfo.SyncTable, e));
					hasObjectID = false;
				}
			}

			if (hasObjectID)
			{
				if (filterClause.Length > 0)
					filterClause.Append(" and ");

				// The lower bound depends on which side evaluates it. Where the TORLEVOCore schema
				// type is 'MAS', every ObjectID >= 0 passes. Elsewhere only ObjectID >= 5000
				// passes, so rows 0 to 4999 stay out.
				filterClause.Append("([side].ObjectID >= case when (select Type from dbo.BRAVEBEXVersion where SchemaName='TORLEVOCore') = 'MAS' then 0 else 5000 end)");

				objectIDFilterAdded = true;
			}

			return objectIDFilterAdded;
		}

		/// <summary>
		/// Looks up a definer by the full name of the object type, case-insensitively. Returns
		/// false when there is no definer, and otherwise true only when the definer's clause
		/// differs ordinally from the clause it was given.
		/// </summary>
		private bool ApplyCustomProvisioningFilter(SqlSyncTableProvisioning tableBeingProvisioned, ClassInfoHolder classInfo)
		{
			string objectType = classInfo.ObjectType.FullName;
			if (CustomProvisioningDefinerDictionary.ContainsKey(objectType))
			{
				ISyncCustomProvisioningDefiner definer = CustomProvisioningDefinerDictionary[objectType];

				// A null clause is passed to the definer as "", so the definer never receives
				// null.
				string baseFilter = tableBeingProvisioned.FilterClause ?? "";
				string whereFilter = definer.CustomFilterClause(objectType, baseFilter);
				if (!string.IsNullOrEmpty(whereFilter))
				{
					tableBeingProvisioned.FilterClause = whereFilter;

					// Filter columns are converted back to property names through SourceColumn,
					// using an exact, case-sensitive match. First throws if any filter column has
					// no mapped property.
					IEnumerable<string> columns = tableBeingProvisioned.FilterColumns.Select(c => classInfo.ProperyMap.Values.First(t => t.SourceColumn.Equals(c.UnquotedName)).PropertyName);
					string[] customProperties = definer.CustomFilterProperties(objectType, columns.ToArray());
					// Properties the definer returns that already exist as filter columns
					// (compared without case) are dropped, so each column is added only once.
					customProperties = customProperties.Where(c => !tableBeingProvisioned.FilterColumns.Any(t => t.UnquotedName.Equals(c, StringComparison.OrdinalIgnoreCase))).ToArray();
					foreach (string s in customProperties)
						tableBeingProvisioned.AddFilterColumn(s);
				}
				else
				{
					// An empty or null result from the definer removes the filter entirely, so the
					// whole table syncs.
					tableBeingProvisioned.FilterClause = string.Empty;
				}
				// Example: a base of "" and a result of "" give false. A base of "x" and a null
				// result give true, and the clause is cleared as well.
				return string.CompareOrdinal(whereFilter, baseFilter) != 0;
			}
			return false;
		}

		/// <summary>
		/// Gives a partition table a filter on its own ObjectID against the owned-partition
		/// tracking list, and always returns true. Unlike the other paths, an exception from
		/// AddFilterColumn is not caught here.
		/// </summary>
		private bool AddFilterForPartition(SqlSyncTableProvisioning tableBeingProvisioned)
		{
			if (SynchronizationServices.TraceSwitch.TraceVerbose)
				Trace.WriteLine(string.Format("Attempting to add Partition Table filter for {0}", tableBeingProvisioned.UnquotedLocalName));

			tableBeingProvisioned.AddFilterColumn("ObjectID");

			tableBeingProvisioned.FilterClause = "[side].ObjectID in (select PartitionOwnedID from Sync.DBO_AppServerPartitions_Tracking where IsGlobalPartition = case when (select Type from dbo.BRAVEBEXVersion where SchemaName='TORLEVOCore') = 'MAS' then 1 else 0 end)";

			if (SynchronizationServices.TraceSwitch.TraceVerbose)
				Trace.WriteLine(string.Format("Synchronization is applying to table {0}, column ObjectID the filter {1}",
					tableBeingProvisioned.UnquotedLocalName, tableBeingProvisioned.FilterClause));

			return true;
		}

		/// <summary>
		/// Walks foreign keys until it finds a class that has a partition ID column whose key
		/// targets columnName, a comparison that is case-sensitive. The same columnName is carried
		/// through every level of recursion. When the target class is multi-table, only that
		/// class's foreign keys that start from one of its primary keys are followed. The lazy
		/// Select with FirstOrDefault stops at the first branch that matches. The result is null
		/// when no branch matches.
		/// </summary>
		private static ForeignKey GetPartitionForeignKey(ForeignKey fKey, string columnName)
		{
			ClassInfoHolder fkInfo = DataServiceEngine.Instance.GetClassInfo(fKey.ForeignType);
			if (!string.IsNullOrEmpty(SynchronizationServices.GetPartitionIDColumnName(fkInfo)) && fKey.ForeignColumn == columnName)
				return fKey;

			if (!fkInfo.IsMultiTable)
				return null;

			return fkInfo.ProviderGrammar.ForeignKeys
				.Where(t => fkInfo.PrimaryKeys.Contains(t.LocalProperty))
				.Select(fkItem => GetPartitionForeignKey(fkItem, columnName)).FirstOrDefault(k => k != null);
		}

		/// <summary>
		/// Builds a clause of the form "ObjectID condition and (fk group or fk group ...)". Each
		/// group admits rows whose foreign key points into a row of a partitioned table that
		/// belongs to an owned partition. Returns false, and writes no clause, when no foreign key
		/// produced a group.
		/// </summary>
		private bool AddForeignKeyFiltersToPartition(SqlSyncTableProvisioning tableBeingProvisioned, ClassInfoHolder classInfo)
		{
			if (SynchronizationServices.TraceSwitch.TraceVerbose)
				Trace.WriteLine(string.Format("Adding foreign key filtering for {0}", classInfo.SyncTable));

			List<string> addedFilterColumns = new List<string>();
			StringBuilder filterClause = new StringBuilder();

			if (AddObjectIDToFilter(tableBeingProvisioned, classInfo, filterClause))
			{
				// Seeding the list with ObjectID stops a foreign key on that column from being
				// added as a filter column a second time.
				addedFilterColumns.Add("OBJECTID");
			}

			List<ForeignKey> foreignKeys = classInfo.ProviderGrammar.ForeignKeys;
			string filterSeparator = string.Empty;

			// Candidates exclude keys that point at partition tables, keys whose target class has
			// no primary key, and keys that have no local property. The query is deferred, so
			// GetClassInfo runs while the foreach enumerates it.
			var globalForeignKeys = foreignKeys.Select(fk => new { fk, fkClass = DataServiceEngine.Instance.GetClassInfo(fk.ForeignType) }).Where(
				a => !a.fk.GetForeignSchemaTableName().EndsWith(Partition, StringComparison.OrdinalIgnoreCase) &&
				     a.fkClass.PrimaryKeys.Length > 0 && 
					!string.IsNullOrEmpty(a.fk.LocalProperty)).Select(a => new { a.fk, a.fkClass });

			string[] globalLinkKeys = GetGlobalLinkKeys(classInfo);

			StringBuilder partitionFilter = new StringBuilder();
			foreach (var item in globalForeignKeys)
			{
				ForeignKey fKey = item.fk;
				ForeignKey partitionFkey = GetPartitionForeignKey(item.fk, item.fk.ForeignColumn);
				if (null != partitionFkey)
				{
					ClassInfoHolder fkInfo = DataServiceEngine.Instance.GetClassInfo(partitionFkey.ForeignType);
					if (null == fkInfo)
						throw new NullReferenceException(string.Format(Properties.Resource.SYNC_NULL_CLASSINFO, partitionFkey.ForeignType.FullName));

					string columnWithPartitionID = SynchronizationServices.GetPartitionIDColumnName(fkInfo);

					// When the class declares global link keys, only foreign keys whose local
					// property is listed contribute. A null or empty list lets every key
					// contribute.
					if (null != globalLinkKeys && 0 != globalLinkKeys.Length && !globalLinkKeys.Contains(fKey.LocalProperty))
						continue;

					if (!addedFilterColumns.Contains(fKey.LocalColumn, StringComparer.OrdinalIgnoreCase))
					{
						tableBeingProvisioned.AddFilterColumn(fKey.LocalColumn);
						addedFilterColumns.Add(fKey.LocalColumn);
					}

					// For a nullable foreign key, rows with null in the key column are kept as
					// well. Each group opens three parentheses that the closing " )))" balances
					// after the partition subquery.
					bool nullable = classInfo.ProperyMap[fKey.LocalProperty].Nullable;
					partitionFilter.AppendFormat(
						(nullable ? " {0} ( [side].{1} is null or [side].{1} in (select {2} from Sync.{3}_{4}_tracking where {5} in (" : " {0} ( [side].{1} in (select {2} from Sync.{3}_{4}_tracking where {5} in ("),
						filterSeparator, fKey.LocalColumn, partitionFkey.ForeignColumn, partitionFkey.ForeignSchema, partitionFkey.ForeignTable, columnWithPartitionID);

					// The subquery reads the foreign column from the foreign table's Sync tracking
					// table. That column must therefore be a filter column of the foreign table's
					// provisioning in this scope. When that table or its description is missing,
					// the problem is only traced.
					SqlSyncTableProvisioning foreignTableProvisioning = ScopeProvisioning.Tables.FirstOrDefault(t => t.UnquotedLocalName.Equals(partitionFkey.GetForeignSchemaTableName(), StringComparison.OrdinalIgnoreCase));
					if (null != foreignTableProvisioning)
					{
						DbSyncTableDescription foreignTableDescription = ScopeDescription.Tables.FirstOrDefault(t => t.UnquotedLocalName.Equals(partitionFkey.GetForeignSchemaTableName(), StringComparison.OrdinalIgnoreCase));
						if (null != foreignTableDescription)
						{
							if (!foreignTableProvisioning.FilterColumns.Any(t => t.UnquotedName.Equals(partitionFkey.ForeignColumn, StringComparison.OrdinalIgnoreCase)))
							{
								// The column name is taken from the table description, so the
								// filter column keeps the description's spelling and case.
								string[] names = foreignTableDescription.Columns.Where(c => c.UnquotedName.Equals(partitionFkey.ForeignColumn, StringComparison.OrdinalIgnoreCase)).Select(c => c.UnquotedName).ToArray();
								if (names.Any())
									foreignTableProvisioning.AddFilterColumn(names.First());
								else if (SynchronizationServices.TraceSwitch.TraceError)
									Trace.WriteLine(string.Format("Could not add column {0} to tracking table Sync.{1}_{2}_tracking ... unable to find the column in the DbSyncTableDescription.  Table {3} will not successfully provision to it.",
										partitionFkey.ForeignColumn, partitionFkey.ForeignSchema, partitionFkey.ForeignTable, classInfo.SyncTable));
							}
						}
						else if (SynchronizationServices.TraceSwitch.TraceWarning)
						{
							Trace.WriteLine(string.Format("Could not add column {0} to tracking table Sync.{1}_{2}_tracking ... unable to find its DbSyncTableDescription.  Table {3} will not successfully provision to it.",
								partitionFkey.ForeignColumn, partitionFkey.ForeignSchema, partitionFkey.ForeignTable, classInfo.SyncTable));
						}
					}
					else if (SynchronizationServices.TraceSwitch.TraceInfo)
					{
						Trace.WriteLine(string.Format("Unable to automatically correct tracking table properties for FK Filter for {0}.  Couldn't find SqlSyncTableProvisioning for {1}.  This probably means {1} is in a custom scope.", 
							classInfo.SyncTable, partitionFkey.ForeignTable));
					}

					// The first group has no prefix. Every later group is prefixed with "or", so a
					// row passes if any of its foreign keys reaches an owned partition.
					filterSeparator = "or";
					partitionFilter.Append("(select PartitionOwnedID from Sync.DBO_AppServerPartitions_Tracking ");
					partitionFilter.Append("where IsGlobalPartition = case when (select Type from dbo.BRAVEBEXVersion where SchemaName='TORLEVOCore') = 'MAS' then 1 else 0 end) )))");
				}
			}

			if (partitionFilter.Length > 0)
			{
				if (filterClause.Length > 0)
					filterClause.Append(" and ");

				filterClause.AppendFormat("({0})", partitionFilter);
				tableBeingProvisioned.FilterClause = filterClause.ToString();

				if (SynchronizationServices.TraceSwitch.TraceVerbose)
					Trace.WriteLine(string.Format("Synchronization is applying to table {0}, the filter {1}",
						classInfo.SyncTable, tableBeingProvisioned.FilterClause));

				return true;
			}

			return false;
		}

		/// <summary>
		/// Built lazily on the first get and reused afterwards. Keys are object type names,
		/// compared without case. Each type that implements the definer interface is created
		/// through its parameterless constructor, public or not.
		/// </summary>
		private static Dictionary<string, ISyncCustomProvisioningDefiner> CustomProvisioningDefinerDictionary
		{
			get
			{
				if (_customProvisioningDefinerDictionary == null)
				{
					_customProvisioningDefinerDictionary = new Dictionary<string, ISyncCustomProvisioningDefiner>(StringComparer.OrdinalIgnoreCase);
					Type[] providerTypes = TypeManager.Instance.FindTypesByInterface(typeof(ISyncCustomProvisioningDefiner));
					foreach (Type providerType in providerTypes)
					{
						var definer = providerType.InvokeMember(null, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
							| BindingFlags.CreateInstance, null, null, null, CultureInfo.InvariantCulture) as ISyncCustomProvisioningDefiner;
						if (null == definer)
						{
							if (SynchronizationServices.TraceSwitch.TraceError)
								Trace.WriteLine(string.Format("Could not instantiate ISyncCustomProvisioningDefiner type {0}.", providerType.FullName));
						}
						else
						{
							string[] types = definer.SupportedTypes;
							foreach (string thisType in types)
							{
								// Resolving a type claimed twice: if the existing definer names
								// the new type as the one it overrides, the new one is skipped. If
								// the new definer names the existing definer's type, it replaces
								// it. In every other case an error is traced and the definer
								// registered later takes the type.
								if (_customProvisioningDefinerDictionary.ContainsKey(thisType))
								{
									var alreadyAddedDefiner = _customProvisioningDefinerDictionary[thisType] as ISyncCustomerProvisioningDefinerWithOverride;
									var newDefiner = definer as ISyncCustomerProvisioningDefinerWithOverride;

									if (null != alreadyAddedDefiner)
									{
										if (alreadyAddedDefiner.OverridesDefiner != null && alreadyAddedDefiner.OverridesDefiner.Equals(providerType.FullName, StringComparison.OrdinalIgnoreCase))
											continue;

										//if the new definer overrides the one already added
										if (null != newDefiner && newDefiner.OverridesDefiner != null && alreadyAddedDefiner.GetType().FullName.Equals(newDefiner.OverridesDefiner, StringComparison.OrdinalIgnoreCase))
										{
											_customProvisioningDefinerDictionary[thisType] = definer;
											continue;
										}
									}

									if (SynchronizationServices.TraceSwitch.TraceError)
										Trace.WriteLine(string.Format("There was already a custom provisioning defined for type {0}:\n\nOld ISyncCustomProvisioningDefiner: {1}\nNew ISyncCustomProvisioningDefiner: {2}"
											, thisType, _customProvisioningDefinerDictionary[thisType].GetType().FullName, providerType.FullName));
								}
								_customProvisioningDefinerDictionary[thisType] = definer;
							}
						}
					}
				}

				return _customProvisioningDefinerDictionary;
			}
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// Sync items whose PostSync first runs the base behaviour, then removes expired conflicts,
		/// then updates the conflict status of the app server.
		/// </summary>
		internal class AutoResolveConflictSynchronizationItems : SynchronizationItems
		{
			public AutoResolveConflictSynchronizationItems()
			{
			}

			public override void PostSync()
			{
				base.PostSync();
				RemoveExpiredConflicts();
				_instance.SetAppServerConflictStatus();
			}
		}

		/// <summary>
		/// Identity is the schema and table name only, compared ordinally and with case. Retry is
		/// left out of equality and hashing, so the counter can change while the object is used as
		/// a dictionary or set key.
		/// </summary>
		private class SchemaTableNameRetry
		{
			private int _hash;

			public SchemaTableNameRetry(string schemaName, string tableName)
			{
				SchemaName = schemaName;
				TableName = tableName;
				// The hash is taken once, from the two names joined together. ("ab","c") and
				// ("a","bc") therefore hash alike, and Equals still tells them apart. A null name
				// is treated as empty in the join.
				_hash = (SchemaName + TableName).GetHashCode();
			}

			public string SchemaName { get; private set; }

			public string TableName { get; private set; }

			public int Retry { get; set; }

			public override int GetHashCode()
			{
				return _hash;
			}

			public override bool Equals(object obj)
			{
				SchemaTableNameRetry other = obj as SchemaTableNameRetry;
				if (null == other)
					return false;

				return SchemaName == other.SchemaName && TableName == other.TableName;
			}
		}

		#endregion
	}
}
#pragma warning restore 1591
