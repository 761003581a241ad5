/*
 * Answers privilege questions for an operator from cached privilege data, and builds messages for
 * failed replication of operator records. Access and partition queries first make sure the
 * operator privilege cache is loaded. They then read the active privilege keys, the group IDs and
 * the group-member map under _lockOperatorCache, and read the shared static privilege dictionary
 * under _staticCacheTableSynchronizer, always taking the operator lock first. LoadPrivilegePairs
 * fills the privilege-pair list and the active group IDs that those lookups rely on. Audit output
 * and signature checks defer to the base operator after small adjustments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Data;
using LanneDex.CrossFire.Common.Objects.Properties;
using LanneDex.CrossFire.Common.Shared;
using System.Diagnostics;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Xml.Serialization;
using System.Collections;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.SqlServer.Server;
using System.Security.AccessControl;
using TORLEVO.Enterprise.Common.Services;
using ISignature = LanneDex.CrossFire.Common.Shared.ISignature;

namespace LanneDex.CrossFire.Common.Objects
{
	public partial class Operator : CoreOperator, IOperator
	{
		#region "Overidden Methods"

		/// <summary>
		/// Returns whether the operator is an administrator. This will cause all privileges
		/// to be loaded. Once the operator has been determined to be an administrator this will be
		/// set to permanently return true for this operator object. To reload administrator status a
		/// new operator object must be loaded.
		/// </summary>
		public override bool IsAdministrator
		{
			get
			{
				// Any exception from the all-privilege check makes the property report false
				// rather than throw, and the base check is never reached in that case.
				try
				{
					if (DoesHoldAllPrivilege())
					{
						return true;
					}
				}
				catch
				{
					return false;
				}
				// Only reached when the operator does not hold the all-privilege; failures in the
				// base check are likewise turned into false.
				try
				{
					return base.IsAdministrator;
				}
				catch
				{
					return false;
				}
			}
		}

        /// <summary>
        /// Gets the partitions in which the operator lacks access to some of the given types,
        /// together with the exception objects explicitly granted or denied for those types.
        /// </summary>
        /// <returns>False if the privilege cache is not ready or a log type was requested, otherwise true.</returns>
        public bool GetAccessInformationByType(Type[] types, ref Dictionary<int, List<string>> partitionsList, ref HashSet<object> exceptionsGrantedList, ref HashSet<object> exceptionsDeniedList)
        {
            // The cache load must happen before the lock is taken, because everything read below
            // comes from that cache.
            HasOpPrivCacheBeenLoaded();
            lock (_lockOperatorCache)
            {
                Stopwatch stopwatch = null;
                // The stopwatch exists only when info tracing is on, so the timing trace at the
                // end costs nothing otherwise.
                if (_trace.TraceInfo)
                {
                    stopwatch = new Stopwatch();
                    stopwatch.Start();
                }

                // If the cache event wiring has not completed, the cached data is not used and the
                // caller gets false with the ref arguments untouched.
                if (!_bCacheEventsHaveBeenWired)
                {
                    return false;
                }

                bool bOperatorTypeRequested = false;
                if (types != null && types.Count() > 0)
                {
                    // The scan stops at the first Operator type. Any journal, audit or action-item
                    // type seen before that makes the whole call fail with false.
                    for (int i = 0; i < types.Count(); i++)
                    {
                        if (types[i].Equals(typeof(Operator)))
                        {
                            bOperatorTypeRequested = true;
                            break;
                        }
                        if (typeof(IJournalLogBase).IsAssignableFrom(types[i]) ||
                            typeof(IAuditLog).IsAssignableFrom(types[i]) ||
                            typeof(IActionItem).IsAssignableFrom(types[i]))
                        {
                            return false;
                        }
                    }
                }

                // Because && binds tighter than ||, this reads as (all-privilege and no Operator
                // type) or local system operator. For example, an all-privilege operator asking
                // only about a non-log type gets every available partition mapped to an empty
                // list. The exception sets are left unchanged.
                if (_bHoldsAllPrivilege && !bOperatorTypeRequested || ObjectID.Equals(CoreOperator.LocalSystemOperatorID))
                {
                    partitionsList = Partition.CurrentAvailablePartitions.Cast<Partition>()
                        .ToDictionary(c => c.ObjectID, c => new List<string>());
                    return true;
                }

                // For each available partition, the list holds the full names of the requested
                // types for which CanDoType with the NoAccess verb returns false. A partition is
                // kept unless every type lands in its list. For example, with three types, a
                // partition where one type fails is kept with one name, a partition where none
                // fail is kept with an empty list, and a partition where all three fail is left
                // out.
                partitionsList = Partition.CurrentAvailablePartitions.Cast<Partition>()
                    .Select(part => new
                    {
                        part,
                        stringList = types.Cast<Type>()
                            .Where(t => !CanDoType("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess", t.FullName, part.ObjectID, true, t))
                            .Select(t => t.FullName)
                    })
                    .Where(a => a.stringList.Count() != types.Length)
                    .Select(a => new { PartitionID = a.part.ObjectID, StringList = a.stringList })
                    .ToDictionary(c => c.PartitionID, c => c.StringList.ToList());

                List<string> typeNames = types.Select(c => c.FullName).ToList();

                lock (_staticCacheTableSynchronizer)
                {
                    // Each active privilege key is resolved through the first value of its
                    // identifier in the static privilege dictionary, and the privilege's container
                    // entries are flattened. Only entries whose runtime type is exactly
                    // PermissionSpecifier, that mark an exception object and that name one of the
                    // requested types are kept.
                    IDataServiceObject[] exceptionSpecifiers = _activePrivilegeKeys.Cast<ObjectKey>()
                        .Select(currentPrivilegeKey => new
                        {
                            currentPrivilegeKey,
                            currentPrivilege = _staticDictPrivilegeObjectsByID[(int)((ObjectIdentifier)currentPrivilegeKey).Values[0]]
                        })
                        .SelectMany(a => (a.currentPrivilege.Container).Cast<IDataServiceObject>(),
                            (a, permSpec) => new { a, permSpec })
                        .Where(a => a.permSpec.GetType() == typeof(PermissionSpecifier) &&
                            ((PermissionSpecifier)a.permSpec).IsExceptionObject &&
                            typeNames.Contains(((PermissionSpecifier)a.permSpec).PersistentObjectType))
                        .Select(a => a.permSpec)
                        .ToArray();

                    // Specifiers that do not mark no-access contribute their exception object GUID
                    // to the granted set. Because the target is a HashSet, a GUID granted by
                    // several privileges appears once.
                    List<object> grantedExceptions = exceptionSpecifiers.Cast<PermissionSpecifier>()
                        .Where(grantedException => !grantedException.IsNoAccess)
                        .Select(grantedException => (object)grantedException.ExceptionObjectGuid)
                        .ToList();
                    foreach (object grantedException in grantedExceptions)
                    {
                        exceptionsGrantedList.Add(grantedException);
                    }

                    // Group exceptions are also expanded to the GUIDs of the group's cached
                    // members. Groups with no entry in the member map add nothing.
                    List<int> grantedGroupIDs = exceptionSpecifiers.Cast<PermissionSpecifier>()
                        .Where(grantedException => !grantedException.IsNoAccess && grantedException.IsExceptionGroup)
                        .Select(grantedException => grantedException.ExceptionObjectID)
                        .ToList();
                    foreach (int groupID in grantedGroupIDs)
                    {
                        if (_dictGroupMembersByGroupID.ContainsKey(groupID) && exceptionsGrantedList != null)
                        {
                            exceptionsGrantedList.UnionWith(_dictGroupMembersByGroupID[groupID].Select(m => (object)m.ObjectGUID));
                        }
                    }

                    // Denied exceptions mirror the granted handling, using the specifiers that
                    // mark no-access.
                    List<object> deniedExceptions = exceptionSpecifiers.Cast<PermissionSpecifier>()
                        .Where(deniedException => deniedException.IsNoAccess)
                        .Select(deniedException => (object)deniedException.ExceptionObjectGuid)
                        .ToList();
                    foreach (object deniedException in deniedExceptions)
                    {
                        exceptionsDeniedList.Add(deniedException);
                    }

                    List<int> deniedGroupIDs = exceptionSpecifiers.Cast<PermissionSpecifier>()
                        .Where(deniedException => deniedException.IsNoAccess && deniedException.IsExceptionGroup)
                        .Select(deniedException => deniedException.ExceptionObjectID)
                        .ToList();
                    foreach (int groupID in deniedGroupIDs)
                    {
                        if (_dictGroupMembersByGroupID.ContainsKey(groupID) && exceptionsDeniedList != null)
                        {
                            exceptionsDeniedList.UnionWith(_dictGroupMembersByGroupID[groupID].Select(m => (object)m.ObjectGUID));
                        }
                    }

                    // When the Operator type was requested, the local system operator is always
                    // denied, and it is added in its string form.
                    if (bOperatorTypeRequested)
                    {
                        exceptionsDeniedList.Add(CoreOperator.LocalSystemOperatorGuid.ToString());
                    }
                }

                if (stopwatch != null)
                {
                    stopwatch.Stop();
                    Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Operator [{0}] GetAccessInfoByType took {1:s\\.ffffffffff}", Name, stopwatch.Elapsed.ToString("c")));
                }

                return true;
            }
        }

        /// <summary>
        /// Gets all partitions assigned to an operator.
        /// </summary>
        /// <returns>An IDataServiceCollectin containing all the partitions.</returns>
        public IDataServiceCollection GetOperatorPartitions(string verbName, string[] typeNames)
        {
            // When no all-privilege applies, rows that fail the checks below are removed from the
            // DataTable of the collection returned by OperatorPartitions.
            IDataServiceCollection partitions = this.OperatorPartitions;

            if (partitions == null || partitions.DataTable == null)
            {
                return null;
            }
            else if (_bHoldsAllPrivilege || _operatorAppServerSystemAll)
            {
                return partitions;
            }
            else
            {
                // The column position is looked up once so each row reads its partition ID by
                // index.
                int partitionIndex = partitions.DataTable.Columns.IndexOf("ObjectID");

                // Without type names, a partition is judged against each active privilege that
                // applies to it, excluding privileges that cover all partitions. A partition that
                // no such privilege applies to is kept.
                if (typeNames == null || typeNames.Length == 0)
                {
                    for (int i = 0; i < partitions.DataTable.Rows.Count; i++)
                    {
                        DataRow row = partitions.DataTable.Rows[i];

                        int partitionId = (int)row[partitionIndex];

                        bool bRemoveRow = true;

                        // If the operator has ALL privilege, there isn't any need to check for the assigned partition
                        lock (_lockOperatorCache)
                        {
                            for (int j = 0; j < _activePrivilegeKeys.Count; j++)
                            {
                                lock (_staticCacheTableSynchronizer)
                                {
                                    IPrivilege privilege = _staticDictPrivilegeObjectsByID[(int)(_activePrivilegeKeys[j]).Values[0]];

                                    // Within an applying privilege, the row is kept as soon as one
                                    // of its permission types resolves to a known partitioned type
                                    // that CanDoType allows for this verb and partition.
                                    if (privilege.GetApplicablePartitionIDsFromContainer.Contains(partitionId) && !privilege.PartitionAll)
                                    {
                                        foreach (string pType in privilege.PermissionPersistentObjectTypes.Keys)
                                        {
                                            Type outputType = TypeManager.Instance[pType];
                                            var cachedppts = privilege.PermissionPersistentObjectTypes.Keys;

                                            if (outputType != null &&
                                                cachedppts.Cast<string>().Any(o => o == pType) &&
                                                DataUtilities.IsPartitioned(outputType) &&
                                                CanDoType(verbName, pType, partitionId, false))
                                            {
                                                bRemoveRow = false;

                                                break;
                                            }
                                        }

                                        // An applying privilege with no usable type removes the
                                        // row. A later privilege can only do this if no earlier
                                        // privilege has already kept the row.
                                        if (bRemoveRow && i > 0)
                                        {
                                            partitions.DataTable.Rows.RemoveAt(i);

                                            // Stepping the index back makes the next pass revisit
                                            // this position, which now holds the row that followed
                                            // the removed one. The break ends the privilege scan
                                            // for the removed row.
                                            i--;

                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < partitions.DataTable.Rows.Count; i++)
                    {
                        DataRow row = partitions.DataTable.Rows[i];

                        int partitionId = (int)row[partitionIndex];

                        // With type names given, a row survives only if CanDoType allows the verb
                        // for every listed type in that partition. The first failing type removes
                        // it.
                        foreach (string type in typeNames)
                        {
                            if (!CanDoType(verbName, type, partitionId) && i > 0)
                            {
                                partitions.DataTable.Rows.RemoveAt(i);

                                i--;

                                break;
                            }
                        }
                    }
                }

                return partitions;
            }
        }

        #endregion


        #region "Non-interface Public Methods"
        /// <summary>
        /// Specifies wehter the privilege is active in an Operator instance.
        /// </summary>
        /// <param name="privilegeKey">Privilege Key</param>
        /// <returns>True is the privilege is active, otherwise false.</returns>
        public bool IsPrivilegeActive(ObjectKey privilegeKey)
        {
            // Membership is tested against the keys loaded into the operator cache, so the cache
            // is loaded first and read under its lock.
            HasOpPrivCacheBeenLoaded();
            lock (_lockOperatorCache)
            {
                return _activePrivilegeKeys.Contains(privilegeKey);
            }
        }

        /// <summary>
        /// A group counts as active when a privilege pair granted it directly, which
        /// LoadPrivilegePairs records, or when the group has an entry in the cached group-member
        /// map.
        /// </summary>
        bool IsGroupActive(int groupID)
        {
            bool bGroupActive = false;
            HasOpPrivCacheBeenLoaded();
            lock (_lockOperatorCache)
            {
                // The nested call takes the same lock again on the same thread, which C# lock
                // allows because it is re-entrant.
                if (_activePrivilegeGroupIDs.Contains(groupID) ||
                    CheckExceptionGroupMembership(groupID))
                    bGroupActive = true;
            }
            return bGroupActive;
        }

        /// <summary>
        /// This is true whenever the group-member map has an entry for the ID, whatever the members
        /// are.
        /// </summary>
        bool CheckExceptionGroupMembership(int groupID)
        {
            bool bGroupActive = false;
            HasOpPrivCacheBeenLoaded();
            lock (_lockOperatorCache)
            {
                if (_dictGroupMembersByGroupID.ContainsKey(groupID))
                    bGroupActive = true;
            }
            return bGroupActive;
        }

        #endregion
        /// <summary>
        /// Returns true if the operator's signature is valid.
        /// </summary>
        /// <returns></returns>
        public override bool IsSignatureValid()
		{
			// The signature is checked by recomputing it from SignatureString and comparing with
			// the stored Signature through Rehash. A missing stored signature gives false without
			// calling Rehash.
			ISignature signature = new QuickSignature();

			return ((signature != null) && (Signature != null) && signature.Rehash(SignatureString, Signature));
		}

		/// <summary>
		/// Builds a custom error message for a change that failed to replicate.
		/// </summary>
		/// <param name="sender">who ever sent this event</param>
		/// <param name="args">any parameters that are needed to handle this event</param>
		internal static void SyncApplyChangeFailed(object sender, EventArgs args)
		{
			ApplyChangeFailedEnhancedEventArgs fe = args as ApplyChangeFailedEnhancedEventArgs;
			// Starting from an empty string lets the check further down tell whether any specific
			// message was chosen.
			fe.CustomSyncError = string.Empty;
			SqlException sqlEx = fe.SyncEvent.Error as SqlException;

			DataServiceObject dso = SyncConflictUtilities.returnConflictDso(fe);
			if (dso == null)
			{
				// When no conflicting object is found, sqlEx may be null here. In that case the
				// message of the original error is used.
				fe.CustomSyncError = string.Format(Resources.SqlErrorWithNoDSO, sqlEx != null ? sqlEx.Message : (fe.SyncEvent.Error != null ? fe.SyncEvent.Error.Message : string.Empty));
				return;
			}

			// When a conflicting object exists but the error is not a SqlException, the message
			// stays empty.
			if (sqlEx != null)
			{
				// It is important to check only for certain key parts of the message since the API and host 
				// differentiation is lost in the translation from SqlException to Exception
				if (sqlEx.Number == 547)
				{
					// Constraint error
					if ((sqlEx.Message.IndexOf("FK_Personnel_OperatorID", StringComparison.OrdinalIgnoreCase)) >= 0)
					{ // no priv editing personnel operator
						fe.CustomSyncError = string.Format(Resources.OperatorNotReplicatePersonnel, dso["Name"]);
					}
					else if ((sqlEx.Message.IndexOf("FK_OperatorApplicationLayoutPair_OperatorID", StringComparison.OrdinalIgnoreCase)) >= 0)
					{
						fe.CustomSyncError = Resources.OperatorNotReplicateApplicationLayout;
					}
				}
				if (sqlEx.Number == 2601) // Violation of unique index
				{
					// Constraint error
					if (sqlEx.Message.IndexOf("IX_Operator_WindowsPrincipal", StringComparison.OrdinalIgnoreCase) >= 0)
					{
						fe.CustomSyncError = string.Format(Resources.OperatorNotReplicateWindowsPrincipal, dso["Name"]);
					}
				}

				// A SQL error that matched none of the known constraint or index names falls back
				// to the generic message that carries the SQL text.
				if (fe.CustomSyncError == "")
				{
					fe.CustomSyncError = string.Format(Resources.UnknownSqlError, sqlEx.Message);
				}
			}

		}

		/// <summary>
		/// Protected method that handles the populating the privilege pair colleciton.
		/// </summary>
		protected virtual void LoadPrivilegePairs()
		{
			// The pair list is rebuilt from scratch on each call, so pairs removed from storage do
			// not linger.
			_operatorPrivPairObjects.Clear();

			// A template ID above int.MinValue replaces the operator's own ID, so the operator
			// takes the template's privilege pairs. int.MinValue is treated as no template.
			int key = (ActiveTemplateID > int.MinValue) ? ActiveTemplateID : ObjectID; //substitute the operator template for object ID.
			DataServiceCollection OperatorPrivilegeCollection = ClientServerConnection.Instance.FindCollection(typeof(OperatorPrivilegePair), "OperatorID = ?", new object[] { key }) as DataServiceCollection;
			_activePrivilegeGroupIDs.Clear();
			// Duplicates are skipped as judged by Contains on the pair list. This applies both to
			// pairs read directly and to pairs made from group members.
			foreach (OperatorPrivilegePair privpair in OperatorPrivilegeCollection)
			{
				if (!(_operatorPrivPairObjects.Contains(privpair)))
				{
					// A pair with a positive GroupID stands for a group. It is not stored itself;
					// instead it is expanded into one pair per group member.
					if (privpair.GroupID > 0)
					{
						if (!(_activePrivilegeGroupIDs.Contains(privpair.GroupID)))
						{
							_activePrivilegeGroupIDs.Add(privpair.GroupID); //to be used in checking EXCEPTION operator
						}
						DataServiceCollection thisCol = ClientServerConnection.Instance.FindCollection(typeof(GroupMember), "GroupID = ?", new object[] { privpair.GroupID }) as DataServiceCollection;
						foreach (GroupMember member in thisCol)
						{//for each group member
							// Each made-up pair takes the member's target object as its privilege
							// and inherits the group pair's schedule. It is recorded under this
							// operator's own ID even when the pairs were read through a template.
							OperatorPrivilegePair thisGPP = new OperatorPrivilegePair();
							if (thisGPP != null)
							{
								thisGPP.PrivilegeID = member.TargetObjectID;
								thisGPP.ScheduleID = privpair.ScheduleID;
								thisGPP.OperatorID = ObjectID;
								if (!_operatorPrivPairObjects.Contains(thisGPP))
								{ //if we don't
									//then we add the privilege to the collection
									_operatorPrivPairObjects.Add(thisGPP);
								}
							}
						}
						// Both looked-up collections are disposed once their items have been
						// copied into the pair list.
						thisCol.Dispose();
					}
					else
					{
						_operatorPrivPairObjects.Add(privpair);
					}
				}
			}
			OperatorPrivilegeCollection.Dispose();
		}

		/// <summary>
		/// Overriden ObjectAuditInfo to include Name in an audit log as a before and after action
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="args"></param>
		/// <param name="noAuditDetailList"></param>
		/// <param name="auditProperties"></param>
		/// <param name="enableFieldAudit"></param>
		/// <param name="enableNoDetailAudit"></param>
		/// <param name="reserved"></param>
		/// <returns></returns>
		protected override object[] ObjectAuditInfo(string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			// Names are filled in only for change messages with field auditing on and with both
			// args and audit properties present. The ID-to-name conversion may replace args
			// through ref, and the replaced array is what the base method then receives.
			if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
			{
				// Sort out the foreign key names to be used further down the stack
				LogMessageFormats.LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
			}

			return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
		}
	}
}
