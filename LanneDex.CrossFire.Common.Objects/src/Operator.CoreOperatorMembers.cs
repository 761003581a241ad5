/*
 * Journals operator logins and logouts, decides whether an operator may use a component verb, and
 * lists the operator's privileges and the operators built from it as a template. JournalLogin and
 * JournalLogout each build a Journaling4 message about the operator, its workstation, node name
 * and Windows credential. They tag it with a LoggedIn or LoggedOut state code, send it, and write
 * failures to the trace. CanDo loads the privilege cache and resolves an object specifier and a
 * partition from the ObjectKey. It then walks the active privileges under the operator cache lock
 * and the static cache lock, OR-ing LookUp results, and falls back to CheckForMustHaves for
 * NoAccess and ReadOnly verbs.
 */
#region Using...

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.LogMessageFormats;

#endregion

namespace LanneDex.CrossFire.Common.Objects
{
	using System.Collections.ObjectModel;
	using LanneDex.CrossFire.Common.Core;

	/// <summary>
	///     Operator!
	/// </summary>
	public partial class Operator : CoreOperator, TORLEVO.Enterprise.Common.Services.ICoreOperator, LanneDex.CrossFire.Common.ObjectDefinitions.IOperator
	{
		#region ICoreOperator Implementation

		/// <summary>
		/// A null ci throws before any message is built. A MessageLoggingException raised while
		/// building or sending the entry is traced at error level and swallowed, so a journaling
		/// failure does not reach the caller.
		/// </summary>
		public void JournalLogin(ClientInfo ci)
		{
			if (ci == null)
			{
				throw new ArgumentNullException("ci");
			}
			try
			{
				var logMessageFormat =
					new Journaling4("OperatorLogin")
					{
						AppName = ci.ApplicationName,
						MessageUTC = DateTime.UtcNow,
						MessageDateTime = DateTime.Now,
						PrimaryObject = this
					};
				// The operator itself is the primary object and its GUID the secondary identity,
				// while ThirdObject ties the entry to the workstation that is current at the
				// moment of the call.
				logMessageFormat.SecondaryObjectIdentity = GUID;
				logMessageFormat.ThirdObject = AccessWorkstation.Current;
				// The node name comes from the client when it supplies one. Otherwise the local
				// machine name is used, and if reading that throws, a fixed placeholder is written
				// so the item is still present.
				if (ci.MachineName == null)
				{
					try
					{
						logMessageFormat.AddMessageItem(
							OperatorLoginFormat.MessageItemName.NodeName, Environment.MachineName);
					}
					catch (Exception)
					{
						logMessageFormat.AddMessageItem(
							OperatorLoginFormat.MessageItemName.NodeName, "===============");
					}
				}
				else
				{
					logMessageFormat.AddMessageItem(
						OperatorLoginFormat.MessageItemName.NodeName, ci.MachineName);
				}
				logMessageFormat.AddMessageItem(
					OperatorLoginFormat.MessageItemName.WindowsCredential, WindowsPrincipal);
				logMessageFormat.AddMessageItem("ApplicationName", logMessageFormat.AppName);
				// The LoggedIn enum member supplies both the text and the numeric value of the
				// StateCode, so both always match.
				logMessageFormat.SetMessageCode("StateCode",
					OperatorLoginFormat.JournalLogOperatorLoginCode.LoggedIn.ToString(),
					(int)OperatorLoginFormat.JournalLogOperatorLoginCode.LoggedIn);
				// Send reports server-side failures through the returned ServerResult rather than
				// by throwing; a null result, or one without an Exception, counts as success.
				ServerResult errorInfo = logMessageFormat.Send();
				if (errorInfo != null && errorInfo.Exception != null)
				{
					Trace.WriteLineIf(Operator._trace.TraceError, errorInfo.Exception.Message);
				}
			}
			catch (MessageLoggingException messageLoggingException)
			{
				Trace.WriteLineIf(Operator._trace.TraceError, messageLoggingException.Message);
			}
		}

		/// <summary>
		/// Mirrors JournalLogin with the same message name, but sets NoForward on the message and
		/// uses the LoggedOut state code; ApplicationName is added before the Windows credential
		/// here.
		/// </summary>
		public void JournalLogout(ClientInfo ci)
		{
			if (ci == null)
			{
				throw new ArgumentNullException("ci");
			}
			try
			{
				var logMessageFormat =
					new Journaling4("OperatorLogin")
					{
						AppName = ci.ApplicationName,
						MessageUTC = DateTime.UtcNow,
						MessageDateTime = DateTime.Now,
						NoForward = true,
						PrimaryObject = this
					};
				logMessageFormat.SecondaryObjectIdentity = GUID;
				logMessageFormat.ThirdObject = AccessWorkstation.Current;
				if (ci.MachineName == null)
				{
					try
					{
						logMessageFormat.AddMessageItem(
							OperatorLoginFormat.MessageItemName.NodeName, Environment.MachineName);
					}
					catch (Exception)
					{
						logMessageFormat.AddMessageItem(
							OperatorLoginFormat.MessageItemName.NodeName, "===============");
					}
				}
				else
				{
					logMessageFormat.AddMessageItem(
						OperatorLoginFormat.MessageItemName.NodeName, ci.MachineName);
				}
				logMessageFormat.AddMessageItem("ApplicationName", logMessageFormat.AppName);
				logMessageFormat.AddMessageItem(
					OperatorLoginFormat.MessageItemName.WindowsCredential, WindowsPrincipal);
				logMessageFormat.SetMessageCode("StateCode",
					OperatorLoginFormat.JournalLogOperatorLoginCode.LoggedOut.ToString(),
					(int)OperatorLoginFormat.JournalLogOperatorLoginCode.LoggedOut);
				ServerResult errorInfo = logMessageFormat.Send();
				if (errorInfo != null && errorInfo.Exception != null)
				{
					Trace.WriteLineIf(Operator._trace.TraceError, errorInfo.Exception.Message);
				}
			}
			catch (MessageLoggingException messageLoggingException)
			{
				Trace.WriteLineIf(Operator._trace.TraceError, messageLoggingException.Message);
			}
		}

		/// <summary>
		/// Determines what access rights have been assigned to the operator for the given member,
		/// and returns whether the given verb supplied is an accurate representation of
		/// those access rights.
		/// </summary>
		/// <param name="componentFullName">Full name of the component as defined in the activation resource XML file.</param>
		/// <param name="componentVerbName">Name of the verb as specified in the activation resource XML file.</param>
		/// <param name="objectKey">ObjectKey containing specifier values</param>
		/// <returns>
		/// True if the operator is able to configure the member with the specified access rights, false otherwise.
		/// </returns>
		public virtual bool CanDo(string componentFullName, string componentVerbName, ObjectKey objectKey)
		{
			bool result;
			// Zero means no partition has been resolved; it changes only when the key carries a
			// partition tag for a partitioned class, or addresses a Partition itself.
			int partId = 0;
			// An operator holding all privileges is granted every verb, NoAccess included, without
			// loading the cache or timing the call.
			if (_bHoldsAllPrivilege)
			{
				result = true;
				Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Operator [{0}] CanDo : {1},{2}:{3}", Name, componentFullName, componentVerbName, result));
				return result;
			}
			// The stopwatch exists only when info tracing is on, so timing costs nothing
			// otherwise; sw stays null in that case.
			Stopwatch sw = null;
			if (_trace.TraceInfo)
			{
				sw = new Stopwatch();
				sw.Start();
			}

			// load the right privileges
			HasOpPrivCacheBeenLoaded();
			// HasOpPrivCacheBeenLoaded runs before the lock is taken; from here on the
			// per-operator dictionaries and _activePrivilegeKeys are read only while holding
			// _lockOperatorCache.
			lock (_lockOperatorCache)
			{
				// Both names are wrapped in CanDoString, the form that LookUp, CheckForMustHaves
				// and the verb comparisons below work with.
				var strippedComponentFullName = new CanDoString(componentFullName);
				var strippedComponentVerbName = new CanDoString(componentVerbName);
				if (_activePrivilegeKeys.Count > 0)
				{
					// int.MinValue stands for no object. An int first key value becomes the
					// specifier, and a key with only a GUID uses 0. Example: Values {42} gives 42;
					// empty Values with a non-empty Guid gives 0.
					var objectSpecifier = int.MinValue;
					if (objectKey != null)
					{
						if (objectKey.Values != null && objectKey.Values.Length > 0 && objectKey.Values[0].GetType().Equals(typeof(int)))
						{
							objectSpecifier = (int)objectKey.Values[0];
							//check if the class has the partition ID
							if (objectKey.ClassType != null && DataUtilities.IsPartitioned(objectKey.ClassType) && objectKey.Tag.ContainsKey(Operator.FieldNames.PartitionID))
							{
								partId = (int)objectKey.Tag[DataServiceObject.FieldNames.PartitionID];
							}
						}
						else if (objectKey.Guid != Guid.Empty)
						{
							objectSpecifier = 0;
							if (objectKey.ClassType != null && DataUtilities.IsPartitioned(objectKey.ClassType) && objectKey.Tag.ContainsKey(Operator.FieldNames.PartitionID))
							{
								partId = (int)objectKey.Tag[DataServiceObject.FieldNames.PartitionID];
							}
						}
					}
					// When the key addresses a Partition and no partition tag was found, the
					// partition's own identity is used. A GUID key is looked up on the server,
					// then the tag is tried, then the specifier. Example: a Partition key with
					// Values {7} leaves partId 0, so partId becomes 7.
					if (partId == 0 && objectKey != null && objectKey.TypeFullName.Equals(typeof(Partition).ToString()))
					{
						if (objectSpecifier == 0 && objectKey != null)
						{
							if (objectKey.Guid != Guid.Empty)
							{
								try
								{
									// The Partition is fetched by its GUID so its ObjectID can
									// serve as the partition; a missing object or any lookup
									// exception denies access at once.
									var partObject = ClientServerConnection.Instance.FindObject(typeof(Partition), "guid = ?", new object[] { objectKey.Guid }, false) as Partition;
									if (partObject != null)
									{
										partId = partObject.ObjectID;
									}
									else
									{
										// These early returns skip the timing trace written at the
										// end of the method.
										return false;
									}
								}
								catch
								{
									return false;
								}
							}
							if (partId == 0 && objectKey.Tag.ContainsKey(Operator.FieldNames.PartitionID))
							{
								partId = (int)objectKey.Tag[DataServiceObject.FieldNames.PartitionID];
							}
						}
						if (partId == 0)
						{
							partId = objectSpecifier;
						}
						
					}
					result = false;

					// For operators with the system-wide application server flag, a matching
					// CanDoAppServerSystemAll grants at once; a false answer falls through to the
					// normal privilege checks. A null key skips this step.
					if (_operatorAppServerSystemAll)
					{
						if (objectKey != null)
						{
							if (CanDoAppServerSystemAll(objectKey, componentVerbName))
							{
								return true;
							}
						}
					}

					// With a resolved partition, a privilege counts normally only if its container
					// covers partId. Other privileges can contribute only through exception groups
					// that name the component.
					if (partId > 0)
					{
						// Results are OR-ed, so one granting privilege is enough; the loop leaves
						// early only for a PartitionAll privilege. Privileges with ObjectID 1 are
						// skipped in both loops.
						for (int index = 0; index < _activePrivilegeKeys.Count; ++index)
						{
							var indexResult = false;
							lock (_staticCacheTableSynchronizer)
							{
								IPrivilege currentProcessedPrivilegeObject = _staticDictPrivilegeObjectsByID[
									(int)_activePrivilegeKeys[index].Values[0]];
								if (currentProcessedPrivilegeObject.ObjectID == 1)
								{
									//continue to next
									continue;
								}

								// we will permit if the privilege has applicable container or ALL partitions flag
								if (currentProcessedPrivilegeObject.GetApplicablePartitionIDsFromContainer.Contains(partId))
								{
									// A PartitionAll privilege over a covering container decides
									// alone: any verb but NoAccess is granted, whatever the other
									// privileges say. Example: ReadOnly yields true, NoAccess
									// yields false.
									if (currentProcessedPrivilegeObject.PartitionAll)
									{
										result = !componentVerbName.Equals(new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess"));
										Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Operator [{0}] CanDo : {1},{2}:{3}", Name, componentFullName, componentVerbName, result));
										return result;
									}

									// The privilege's class, exception and GUID specifier lists
									// are passed by ref to LookUp together with the specifier and
									// the key, so LookUp judges the verb against this privilege
									// only.
									var classSpec = _dictListClassPermissionSpecifiers[_activePrivilegeKeys[index]];
									var exSpec = _dictListExceptionPermissionSpecifiers[_activePrivilegeKeys[index]];
									var guidSpec = _dictListPermSpecExGuids[_activePrivilegeKeys[index]];
									indexResult = LookUp(strippedComponentFullName, strippedComponentVerbName, ref classSpec, ref exSpec, ref guidSpec, objectSpecifier, objectKey);
									result |= indexResult;
								}
								// Operator rights inherited from roles.
								// This works only with default roles.
								// For default roles the exceptions are set based on Operator instance ID, i.e. we have group of rights
								// for each standard Operator in ExceptionGroup for Default Roles. Therefore this check
								// assures that we will consider only rights for current Operator specified by current ObjectID.
								// Value int.MinValue means that we initialize Operator with its role (pair check)
								else if (ObjectID != int.MinValue)
								{
									// Exception groups may be null for a privilege, hence the null
									// check before matching the component name.
									var exceptionGroups = _dictExceptionGroupsByPriv[_activePrivilegeKeys[index]];
									if ((exceptionGroups != null) && exceptionGroups.Contains(componentFullName))
									{
										var classSpec = _dictListClassPermissionSpecifiers[_activePrivilegeKeys[index]];
										var exSpec = _dictListExceptionPermissionSpecifiers[_activePrivilegeKeys[index]];
										var guidSpec = _dictListPermSpecExGuids[_activePrivilegeKeys[index]];
										indexResult = LookUp(strippedComponentFullName, strippedComponentVerbName, ref classSpec, ref exSpec, ref guidSpec, objectSpecifier, objectKey);
										result |= indexResult;
									}
								}
							}
						}
					}
					else
					{
						// Without a resolved partition, the partition creation verb is refused
						// outright. Any PartitionAll privilege then decides alone, whether or not
						// its partition is ActivePartition. Otherwise LookUp results are OR-ed as
						// above.
						for (int index = 0; index < _activePrivilegeKeys.Count; ++index)
						{
							var indexResult = false;
							lock (_staticCacheTableSynchronizer)
							{
								IPrivilege currentProcessedPrivilegeObject = _staticDictPrivilegeObjectsByID[
									(int)_activePrivilegeKeys[index].Values[0]];
								if (currentProcessedPrivilegeObject.ObjectID == 1)
								{
									//continue to next
									continue;
							}
								// Creating partitions is suspended when no specific partition is addressed.
							if (componentFullName.Equals("LanneDex.CrossFire.Client.ClientComponents.Partition.PartitionClientComponent") &&
								componentVerbName.Equals("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor"))
							{
									result = false;
									Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Operator [{0}] CanDo : {1},{2}:{3}", Name, componentFullName, componentVerbName, result));
									return result;
							}

							if (currentProcessedPrivilegeObject.PartitionID.Equals(ActivePartition) && currentProcessedPrivilegeObject.PartitionAll)
							{
									result = !componentVerbName.Equals(new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess"));
									Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Operator [{0}] CanDo : {1},{2}:{3}", Name, componentFullName, componentVerbName, result));
									return result;
							}
								if (!currentProcessedPrivilegeObject.PartitionID.Equals(ActivePartition) && currentProcessedPrivilegeObject.PartitionAll)
								{
									result = !componentVerbName.Equals(new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess"));
									Trace.WriteLineIf(_trace.TraceInfo, string.Format(CultureInfo.CurrentCulture, "Operator [{0}] CanDo : {1},{2}:{3}", Name, componentFullName, componentVerbName, result));
									return result;
								}
								var classSpec = _dictListClassPermissionSpecifiers[_activePrivilegeKeys[index]];
								var exSpec = _dictListExceptionPermissionSpecifiers[_activePrivilegeKeys[index]];
								var guidSpec = _dictListPermSpecExGuids[_activePrivilegeKeys[index]];
								indexResult = LookUp(strippedComponentFullName, strippedComponentVerbName, ref classSpec, ref exSpec, ref guidSpec, objectSpecifier, objectKey);
								result |= indexResult;
							}
						}
					}

					// Only NoAccess and ReadOnly verbs get a second chance through
					// CheckForMustHaves when no privilege granted them; every other verb stays
					// denied.
					if (!result && (strippedComponentVerbName.Equals(new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess"))
						|| strippedComponentVerbName.Equals(new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly"))))
					{
						result = CheckForMustHaves(strippedComponentFullName, partId, objectKey);
					}
				}
				else
				{
					// With no active privileges, only CheckForMustHaves can grant anything, and
					// only for NoAccess or ReadOnly verbs.
					result = false;
					if ((strippedComponentVerbName.Equals(new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess")) || strippedComponentVerbName.Equals(new CanDoString("LanneDex.CrossFire.Client.ClientComponentsFramework.ReadOnly"))))
					{
						result = CheckForMustHaves(strippedComponentFullName, partId, objectKey);
					}
				}
			}

			// The trace is written after the lock is released and records the first key value, the
			// resolved partId and, when timed, the elapsed time in constant format.
			if (_trace.TraceInfo)
			{
				if (sw != null)
				{
					sw.Stop();
					if (objectKey != null && objectKey.Values != null && objectKey.Values.Count() > 0)
					{
						Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Operator [{0}] CanDo : {1},{2},{3},{4}:{5} took {6:s\\.ffffffffff}",
							Name, componentFullName, componentVerbName, objectKey.Values[0].ToString(), partId.ToString(), result.ToString(), sw.Elapsed.ToString("c")));
					}
					else
					{
						Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Operator [{0}] CanDo : {1},{2},{3},{4}:{5} took {6:s\\.ffffffffff}",
							Name, componentFullName, componentVerbName,
							"NULL", partId.ToString(), result.ToString(), sw.Elapsed.ToString("c")));
					}
				}
				else
				{
					if (objectKey != null && objectKey.Values != null && objectKey.Values.Count() > 0)
					{
						Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Operator [{0}] CanDo : {1},{2},{3},{4}:{5}",
							Name, componentFullName, componentVerbName, objectKey.Values[0].ToString(), partId.ToString(), result.ToString()));
					}
					else
					{
						Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Operator [{0}] CanDo : {1},{2},{3},{4}:{5}",
							Name, componentFullName, componentVerbName,
							"null", partId.ToString(), result.ToString()));
					}
				}
			}

			return result;
		}

		#endregion

		#region Overrides...

		/// <summary>
		/// Overriden.
		/// </summary>
		/// <returns></returns>
		public override String ToString()
		{
				return Name;
		}

		#endregion


		#region Information Properties...

		/// <summary>
		/// Collection of Privileges belonging to this Operator.
		/// </summary>
		public ICollection PrivilegeCollection
		{
			get
			{
				// privIDs stays null when FindCollection does not return an
				// IDataServiceCollection, so callers get null in that case but an empty array when
				// no pairs match.
				object[] privIDs = null;
				List<object> privIDList = new List<object>();
				object[] opID = { ObjectID };

				// Privilege assignments are read from OperatorPrivilegePair rows filtered by this
				// operator's ObjectID; only their PrivilegeID values are kept.
				IDataServiceCollection privsAssignedColl = ClientServerConnection.Instance.FindCollection(typeof(OperatorPrivilegePair), OperatorPrivilegePair.FieldNames.OperatorID + "=?", opID) as IDataServiceCollection;
				if (privsAssignedColl != null)
				{
					foreach (IOperatorPrivilegePair privPair in privsAssignedColl)
					{
						privIDList.Add(privPair.PrivilegeID);
					}
					// The collection is disposed once the IDs have been copied out of it.
					privsAssignedColl.Dispose();
					privIDs = privIDList.ToArray();
				}
				return privIDs;
			}
		}

		/// <summary>
		/// Operators that use this operator as their active template.
		/// </summary>
		public System.Collections.ICollection GetReferenceActiveTemplates
		{
			get
			{
				var templates = new List<OperatorsFromActiveTemplate>();
				// An operator that is not an active template returns an empty array without
				// querying the server.
				if (ActiveTemplate)
				{
					// Only the ObjectID, Name and Description columns are requested, and rows are
					// read from the DataTable instead of building full operator objects.
					var coll =
						ClientServerConnection.Instance.FindCollection(typeof(LanneDex.CrossFire.Common.ObjectDefinitions.IOperator),
							Operator.FieldNames.ActiveTemplateID + " = ?",
							new object[] { ObjectID },
							new[]
							{
								DataServiceObject.FieldNames.ObjectID,
								Operator.FieldNames.Name,
								Operator.FieldNames.Description
							}) as IDataServiceCollection;
					if ((coll != null) && (coll.Count > 0))
					{
						foreach (DataRow dr in coll.DataTable.Rows)
						{
							// ObjectID is cast directly to int, while Name and Description use as
							// string, so a database null there becomes a null string.
							templates.Add(new OperatorsFromActiveTemplate() { OperatorObjectID = (int)dr[DataServiceObject.FieldNames.ObjectID], OperatorName = dr[Operator.FieldNames.Name] as string, OperatorDescription = dr[Operator.FieldNames.Description] as string });
						}

						coll.Dispose();
					}
				}
				// The result is always an array, empty when no operator references this template.
				return templates.ToArray();
			}
		}
		#endregion
	}
}
