/*
 * Serves server activity metrics and performance test results, and turns table-to-table mappings
 * into ADO.NET relations for complex collections. The metric, reset and performance-test calls
 * each answer from this server or, when another known server is named in a multi-server
 * environment, forward the same call through RemoteServiceRequest to that server. Activity metrics
 * live in the static ObjectCache, which is created on first use and shared by every instance. For
 * relation work, PreProcessRelations widens each type's column list with link columns or derives
 * mappings from relation attributes, FindComplexCollection merges where clauses before delegating,
 * and ProcessDataMappings calls OrderRelations and then adds one DataRelation per mapping,
 * optionally trimming child rows that no parent row reaches.
 */
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Security.Principal;
    using System.ServiceModel;
    using System.Transactions;
    using TORLEVO.Enterprise.Common.Audit;
    using TORLEVO.Enterprise.Common.Services;
    using Microsoft.Synchronization;
    using Microsoft.Synchronization.Data;
    using Microsoft.Synchronization.Data.SqlServer;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using SqlClient = System.Data.SqlClient;

    /// <summary>
    /// Instance of the engine created by the core component when initialising the DataServiceLayer .
    /// </summary>
    public sealed partial class DataServiceEngine : IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
    {
        internal int TransactionTimeoutInSeconds
        {
            get;
            private set;
        }
        internal int MaxTimeForSQLOperationInMS
        {
            get;
            private set;
        }
        internal int MinimumCollectionSizeToPage
        {
            get;
            private set;
        }

        /// <summary>
        /// True only when the private check flag is set and the current enterprise authorization
        /// provider reports itself initialized.
        /// </summary>
        internal static bool ServiceOperatorLoaded
        {
            get { return _serviceOperatorCheck && EnterpriseAuthorizationService.CurrentProvider.Initialized; }
        }

        internal WindowsIdentity ServiceIdentity
        {
            get;
            private set;
        }

        internal CoreOperator OperatorOne
        {
            get;
            private set;
        }

        /// <summary>
        /// Created on first read and then kept in _dslCache, so the size setting is read only when
        /// the cache is built; a later change to the setting does not resize it.
        /// </summary>
        internal static DataServiceObjectCache ObjectCache
        {
            get
            {
                if (_dslCache == null)
                {
                    int cacheSizeMB = 50;//Default 50 MB
                    // A null setting converts to 0, which keeps the 50 MB default; any non-zero
                    // value replaces it, e.g. "200" gives a 200 MB cache.
                    int result = Convert.ToInt32(CoreEnvironment.GetApplicationSetting("MaxCacheSizeInMB"));
                    if (result != 0)
                    {
                        cacheSizeMB = result;
                    }
                    _dslCache = new DataServiceObjectCache(cacheSizeMB);
                }
                return _dslCache;
            }
        }

        /// <summary>
        /// Retrieves the metrics related to server activity for global performance logging
        /// </summary>
        public List<INotifier> GetActivityMetrics(string server)
        {
            // Any exception in either branch is swallowed and turned into the empty list below. A
            // null return comes instead from an unknown server name or from a remote reply that is
            // null or not a List<INotifier>.
            try
            {
                List<INotifier> result = null;
                // The call is forwarded only when all three hold: multi-server use is authorized,
                // a server name is given, and it differs, ignoring case, from this machine's name;
                // otherwise this server answers for itself.
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                    && !string.IsNullOrEmpty(server)
                    && !ApplicationServerClient.Instance.ApplicationServer.MachineName.Equals(server, StringComparison.OrdinalIgnoreCase))
                {
					CoreApplicationServer targetAPPServer = ApplicationServerClient.Instance.GetApplicationServer(server);
                    if (targetAPPServer == null)
                    {
                        return null;
                    }
					// Null is passed as the server argument, so the receiving server takes the
					// local branch and returns its own cache metrics instead of forwarding again.
					ServerResult rsResult = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "RemoteServiceRequest", new object[] { targetAPPServer.ApplicationServerUri, typeof(IDataServiceEngine).FullName, "GetActivityMetrics", new object[] { null } });
                    if (rsResult.OperationResult != null)
                    {
                        result = rsResult.OperationResult as List<INotifier>;
                    }
                    return result;
                }
                if (DataServiceEngineTrace.TraceInfo)
                {
                    System.Diagnostics.Trace.WriteLine("Activity Metrics retrieved...");
                }
                return ObjectCache.ActivityMetrics;
            }
            catch (Exception)
            {
            }
            return new List<INotifier>();
        }
        /// <summary>
        /// Purges one entry by assigning null through the cache indexer and reports success without
        /// checking whether the key was cached.
        /// </summary>
        public ServerResult ClearCache(ObjectKey keyToPurgeFromCache)
        {
            ObjectCache[keyToPurgeFromCache] = null;
            return new ServerResult(true);
        }

        public bool ResetActivityMetrics(string server)
        {
            try
            {
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                    && !string.IsNullOrEmpty(server)
                    && !ApplicationServerClient.Instance.ApplicationServer.MachineName.Equals(server, StringComparison.OrdinalIgnoreCase))
                {
                    CoreApplicationServer targetAPPServer = ApplicationServerClient.Instance.GetApplicationServer(server);
                    if (targetAPPServer == null)
                    {
                        return false;
                    }
                    // Unlike GetActivityMetrics, the server name is passed on rather than null.
                    // The reply must be a boxed bool, or the cast throws and the catch below
                    // returns false.
                    ServerResult rsResult = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "RemoteServiceRequest", new object[] { targetAPPServer.ApplicationServerUri, typeof(IDataServiceEngine).FullName, "ResetActivityMetrics", new object[] { server } });
                    if (rsResult.OperationResult != null)
                    {
                        return (bool)rsResult.OperationResult;
                    }
                    return false;
                }
                if (DataServiceEngineTrace.TraceInfo)
                {
                    System.Diagnostics.Trace.WriteLine("Activity Metrics Reset...");
                }
                // Clears the metrics held by the shared cache on this server only.
                ObjectCache.ResetActivityMetrics();
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Follows the same forward-or-answer-locally pattern as GetActivityMetrics: null for an
        /// unknown server or an unusable remote reply, an empty list after any exception, otherwise
        /// the local or remote test results.
        /// </summary>
        public List<INotifier> GetPerformanceTests(string server)
        {
            try
            {
                List<INotifier> result = null;
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized
                    && !string.IsNullOrEmpty(server)
                    && !ApplicationServerClient.Instance.ApplicationServer.MachineName.Equals(server, StringComparison.OrdinalIgnoreCase))
                {
                    CoreApplicationServer targetAPPServer = ApplicationServerClient.Instance.GetApplicationServer(server);
                    if (targetAPPServer == null)
                    {
                        return null;
                    }
                    // Null is passed as the server argument, as in GetActivityMetrics, so the
                    // remote side answers from its own tests.
                    ServerResult rsResult = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "RemoteServiceRequest", new object[] { targetAPPServer.ApplicationServerUri, typeof(IDataServiceEngine).FullName, "GetPerformanceTests", new object[] { null } });
                    if (rsResult.OperationResult != null)
                    {
                        result = rsResult.OperationResult as List<INotifier>;
                    }
                    return result;
                }

                if (DataServiceEngineTrace.TraceInfo)
                {
                    System.Diagnostics.Trace.WriteLine("Activity Metrics retrieved...");
                }
                // Each read of PerformanceTests creates every discovered test type afresh and
                // reads its results again.
                return PerformanceTests;
            }
            catch (Exception)
            {
            }
            return new List<INotifier>();
        }

        /// <summary>
        /// Builds a new merged list on each read: every type implementing IPerformanceTest is
        /// created through its parameterless constructor, public or not, and its TestResult list is
        /// folded into the output by AddPerformanceResults.
        /// </summary>
        private static List<INotifier> PerformanceTests
        {
            get
            {
                List<INotifier> output = new List<INotifier>();

                Type[] ptestType = TypeManager.Instance.FindTypesByInterface(typeof(IPerformanceTest));
                foreach (Type type in ptestType)
                {
                    try
                    {
                        IPerformanceTest test = type.InvokeMember(null, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, null, null, null, System.Globalization.CultureInfo.InvariantCulture) as IPerformanceTest;
                        if (test == null)
                        {
                            string msg = string.Format("Could not instantiate ptest type {0}.", type.FullName);
                            System.Diagnostics.Trace.WriteLine(msg); //this is an error
                            continue;
                        }
                        AddPerformanceResults(output, test.TestResult);
                    }
                    catch (Exception eX)
                    {
                        // A failure in one test type, including one thrown while merging its
                        // results, is logged and the loop goes on with the next type, so one
                        // broken test does not hide the results of the others.
                        System.Diagnostics.Trace.WriteLine(string.Format("PerformanceTest Error: {0}", eX.ToString()));
                    }
                }

                return output;
            }
        }

        /// <summary>
        /// Merges entries from add into results by their "Name" value. Entries are cast to CoreDSO,
        /// so any other INotifier throws InvalidCastException. Object.Equals compares the boxed
        /// names by value, and a name seen for the first time adds that very object, so later
        /// merges change the entry taken from the first list that supplied it.
        /// </summary>
        public static void AddPerformanceResults(List<INotifier> results, List<INotifier> add)
        {
            foreach (var pr in add)
            {
                var pro = (CoreDSO)pr;
                var x = (CoreDSO)results.FirstOrDefault(c => Equals(((CoreDSO)c)["Name"], pro["Name"]));
                if (x == null)
                    results.Add(pro);
                else
                {
                    // Counts and success times are summed and the largest time kept; e.g. existing
                    // Tries 3, Success 2, SuccessTime 40, MaxTime 25 merged with Tries 2, Success
                    // 2, SuccessTime 30, MaxTime 18 gives 5, 4, 70 and 25. Tries and Success must
                    // be boxed int and the times boxed long, or the unboxing casts throw.
                    x["Tries"] = (int)x["Tries"] + (int)pro["Tries"];
                    x["Success"] = (int)x["Success"] + (int)pro["Success"];
                    x["SuccessTime"] = (long)x["SuccessTime"] + (long)pro["SuccessTime"];
                    x["MaxTime"] = Math.Max((long)x["MaxTime"], (long)pro["MaxTime"]);
                }
            }
        }

        /// <summary>
        /// Works in one of two modes. With mappings given, it adds each mapping's parent and child
        /// link properties to the column lists of those types so the link columns get loaded. With
        /// no mappings, it builds mappings from the relation attributes of the requested types and
        /// hands them back through the ref parameter. In both modes a type whose column array is
        /// null keeps null.
        /// </summary>
        private void PreProcessRelations(ref Dictionary<string, string[]> typeOfCollectionMembersWithColumns, ref DataServiceCollectionMapping[] mappings)
        {
            if (mappings != null && mappings.Length > 0)
            {
                // One list is reused and cleared before each type's merge, so the columns of one
                // type never carry into another.
                List<string> linkFields = null;
                for (int index = 0; index < mappings.Length; index++)
                {
                    var pdsMapping = mappings[index];

                    bool addNewCollection = false;
                    bool skipCollection = false;

                    if (linkFields == null)
                    {
                        linkFields = new List<string>();
                    }
                    else
                    {
                        linkFields.Clear();
                    }

                    #region Parent Entity
                    //ADD ENTITY LINK FIELDS                    
                    if (typeOfCollectionMembersWithColumns.ContainsKey(pdsMapping.ParentTypeFullName))
                    {
                        // An existing null entry marks the type for skipping, and skipping ends
                        // with null being written back, so the type keeps its null column list.
                        if (typeOfCollectionMembersWithColumns[pdsMapping.ParentTypeFullName] != null)
                        {
                            linkFields.AddRange(typeOfCollectionMembersWithColumns[pdsMapping.ParentTypeFullName]);
                        }
                        else
                            skipCollection = true;
                    }
                    else
                    {
                        // A type not yet listed is added with only the link properties as its
                        // columns.
                        addNewCollection = true;
                    }

                    // Link properties are appended after the existing columns without duplicates;
                    // e.g. ["Id","Date"] with link properties ["Id","CustomerId"] becomes
                    // ["Id","Date","CustomerId"].
                    if (!skipCollection)
                    {
                        foreach (var field in pdsMapping.ParentLinkProperties)
                        {
                            if (!linkFields.Contains(field))
                            {
                                linkFields.Add(field);
                            }
                        }
                    }

                    if (addNewCollection)
                    {
                        // An empty list is stored as null, so a new type with no link properties
                        // is recorded as null rather than as an empty array.
                        typeOfCollectionMembersWithColumns.Add(pdsMapping.ParentTypeFullName, (linkFields.Count == 0) ? null : linkFields.ToArray());
                    }
                    else
                    {
                        typeOfCollectionMembersWithColumns[pdsMapping.ParentTypeFullName] = (linkFields.Count == 0) ? null : linkFields.ToArray();
                    }
                    #endregion

                    #region Child Entity
                    // The child type goes through the same steps as the parent, with the flags and
                    // list reset first so the parent's state does not carry over.
                    addNewCollection = false;
                    skipCollection = false;
                    //ADD ENTITY LINK FIELDS                    
                    linkFields.Clear();
                    if (typeOfCollectionMembersWithColumns.ContainsKey(pdsMapping.ChildTypeFullName))
                    {
                        if (typeOfCollectionMembersWithColumns[pdsMapping.ChildTypeFullName] != null)
                        {
                            linkFields.AddRange(typeOfCollectionMembersWithColumns[pdsMapping.ChildTypeFullName]);
                        }
                        else
                            skipCollection = true;
                    }
                    else
                    {
                        addNewCollection = true;
                    }

                    if (!skipCollection)
                    {
                        foreach (var field in pdsMapping.ChildLinkProperties)
                        {
                            if (!linkFields.Contains(field))
                            {
                                linkFields.Add(field);
                            }
                        }
                    }

                    if (addNewCollection)
                    {
                        typeOfCollectionMembersWithColumns.Add(pdsMapping.ChildTypeFullName, (linkFields.Count == 0) ? null : linkFields.ToArray());
                    }
                    else
                    {
                        typeOfCollectionMembersWithColumns[pdsMapping.ChildTypeFullName] = (linkFields.Count == 0) ? null : linkFields.ToArray();
                    }

                    #endregion
                }
            }
            else
            {
                // No mappings were supplied, so they are derived from the ChildCollectionAttribute
                // relations declared on each requested type.
                var newMappings = new List<DataServiceCollectionMapping>();
                var memberNames = new string[typeOfCollectionMembersWithColumns.Count];
                // The keys are copied first because the loop writes new column arrays into the
                // dictionary while walking it.
                typeOfCollectionMembersWithColumns.Keys.CopyTo(memberNames, 0); //create fixed collection to iterate                             
                //& add relational mappings
                List<string> links = new List<string>();
                foreach (string key in memberNames)
                {
                    // Each key must resolve through TypeManager to a type with class info; a null
                    // DataRelations array means the type adds nothing.
                    var type = TypeManager.Instance[key];
                    var info = GetClassInfo(type);
                    ChildCollectionAttribute[] relationAttributes = info.DataRelations;
                    if (relationAttributes != null)
                    {
                        foreach (var attribute in relationAttributes)
                        {
                            // One mapping per attribute, from this type to the attribute's child
                            // type, linking ParentObjectID properties to ChildObjectID properties.
                            // It is kept further down only if its child type is among the
                            // requested keys and newMappings does not already hold an equal
                            // mapping.
                            DataServiceCollectionMapping map = new DataServiceCollectionMapping(type, TypeManager.Instance[attribute.ChildObjectType], attribute.ParentObjectID, attribute.ChildObjectID);

                            //now let's add any parent associative ids - in case we need to figure out a many to many child - we need all the link ids available on the parent - otherwise the collection is an empty result
                            if (typeOfCollectionMembersWithColumns[key] != null)
                            {
                                // The parent ids are added without duplicates and stored as a new
                                // array; links is cleared after each use because the parent and
                                // child steps share it.
                                links.AddRange(typeOfCollectionMembersWithColumns[key]);
                                foreach (var parentId in attribute.ParentObjectID)
                                {
                                    if (!links.Contains(parentId))
                                        links.Add(parentId);
                                }
                                typeOfCollectionMembersWithColumns[key] = links.ToArray();
                                links.Clear();
                            }

                            //and any child link columns                
                            if (typeOfCollectionMembersWithColumns.ContainsKey(attribute.ChildObjectType) && typeOfCollectionMembersWithColumns[attribute.ChildObjectType] != null)
                            {
                                // The child side is widened only if the child type was requested
                                // and its list is not null, so an unrequested child gets no entry
                                // here.
                                links.AddRange(typeOfCollectionMembersWithColumns[attribute.ChildObjectType]);
                                foreach (var childId in attribute.ChildObjectID)
                                {
                                    if (!links.Contains(childId))
                                        links.Add(childId);
                                }
                                typeOfCollectionMembersWithColumns[attribute.ChildObjectType] = links.ToArray();
                                links.Clear();
                            }

                            //and import...
                            if (!newMappings.Contains(map) && typeOfCollectionMembersWithColumns.ContainsKey(map.ChildTypeFullName))
                                newMappings.Add(map);
                        }
                    }
                }

                //and update the mappings in base method if we have any to propagate down
                if (newMappings.Count > 0)
                {
                    // The ref parameter is replaced only when at least one mapping was found;
                    // otherwise the caller keeps its null or empty array.
                    mappings = newMappings.ToArray();
                }
            }
        }        

        /// <summary>
        /// Adds one DataRelation per mapping to the collection's DataSet, after OrderRelations has
        /// fixed their order and added inner-join mappings. Every table name in a mapping must name
        /// a DataSet table and map back to a known type. With filter set, each relation also leaves
        /// in the child table only rows that have a parent row, rebuilding that table when needed.
        /// </summary>
        private static void ProcessDataMappings(ComplexDataServiceCollection complexCollection, DataServiceCollectionMapping[] mappings, bool filter)
        {
            DataSet dataSet = complexCollection.DataSet;

            // The mappings are copied into a new list so the reordering and insertions done by
            // OrderRelations do not touch the caller's array.
            List<DataServiceCollectionMapping> sortedMappings = new List<DataServiceCollectionMapping>(mappings);
            OrderRelations(complexCollection, ref sortedMappings);  

            for (int relationIterator = 0; relationIterator < sortedMappings.Count; relationIterator++)
            {
                DataServiceCollectionMapping m = sortedMappings[relationIterator];
                // Table names are turned back into types to get the class info that maps property
                // names to source columns.
                ClassInfoHolder parentInfo = Instance.GetClassInfo(TypeManager.Instance[WhereClause.GetTypeFromTableName(m.ParentTypeFullName)]);
                ClassInfoHolder childInfo = Instance.GetClassInfo(TypeManager.Instance[WhereClause.GetTypeFromTableName(m.ChildTypeFullName)]);

                DataColumn[] parentColumns = new DataColumn[m.ParentLinkProperties.Length];
                string[] pColumns = new string[m.ParentLinkProperties.Length];
                DataColumn[] childColumns = new DataColumn[m.ChildLinkProperties.Length];
                string[] cColumns = new string[m.ChildLinkProperties.Length];

                // Parent and child link properties are paired by position, so the child array must
                // be at least as long as the parent array; names are looked up upper-cased with
                // the invariant culture.
                for (int i = 0; i < m.ParentLinkProperties.Length; i++)
                {
                    PersistentPropertyAttribute parentMember = parentInfo.ProperyMap[m.ParentLinkProperties[i].ToUpper(CultureInfo.InvariantCulture)];
                    // Each property resolves to its SourceColumn, which must exist as a column of
                    // that mapping's table in the DataSet.
                    parentColumns[i] = dataSet.Tables[m.ParentTypeFullName].Columns[parentMember.SourceColumn];
                    pColumns[i] = parentColumns[i].ColumnName;

                    PersistentPropertyAttribute childMember = childInfo.ProperyMap[m.ChildLinkProperties[i].ToUpper(CultureInfo.InvariantCulture)];
                    childColumns[i] = dataSet.Tables[m.ChildTypeFullName].Columns[childMember.SourceColumn];
                    cColumns[i] = childColumns[i].ColumnName;
                }
                //Add the associated inner join mapping to resole many-to-many relations
                if (m.InnerJoinMapping != null)
                {
                    // Mappings that carry an inner join are also registered on the collection
                    // itself.
                    complexCollection.AddDataServiceCollectionMapping(m);
                }

                // The relation is created without constraints, so child rows with no matching
                // parent are allowed and parent key values need not be unique.
                DataRelation relation = new DataRelation(m.MappingName, parentColumns, childColumns, false);
                dataSet.Relations.Add(relation);
                //// this is an important part, it eliminates extra rows based on filtering of parent mapping
                if (filter)
                {
                    var childTable = dataSet.Tables[m.ChildTypeFullName];
                    var parentTable = dataSet.Tables[m.ParentTypeFullName];
                    // if parent rows are more than one, remove rows from child table
                    if (parentTable.Rows.Count > childTable.Rows.Count)
                    {
                        // When parents outnumber children, orphans are removed in place; walking
                        // backwards keeps the indexes of rows not yet visited unchanged. E.g. 5
                        // parent rows and 3 child rows, one of them with no parent: that one row
                        // is removed.
                        int cnt = childTable.Rows.Count - 1;
                        for (int childIter = cnt; childIter >= 0; childIter--)
                        {
                            DataRow row = childTable.Rows[childIter];

                            if (row.GetParentRows(relation).Length == 0)
                                childTable.Rows.Remove(row);
                        }
                    }
                    else // if child rows are more than one, create new datatable for child
                    {
                        // Otherwise a new table with the same schema is filled with the child rows
                        // reached from each parent, in parent order, so child rows with no parent
                        // are left out.
                        var childTableCopy = childTable.Clone();
                        object[] pKey = null;

                        // A composite key needs one reusable array holding all key values for
                        // Rows.Contains; a single key is checked by its value.
                        if (childTable.PrimaryKey.Length > 1)
                            pKey = new object[childTable.PrimaryKey.Length];

                        childTableCopy.BeginLoadData();

                        for (int parentIter = 0; parentIter < parentTable.Rows.Count; parentIter++)
                        {
                            var parentRow = parentTable.Rows[parentIter];
                            DataRow[] childRows = parentRow.GetChildRows(relation);
                            foreach (var childRow in childRows)
                            {
                                // A child row shared by several parents is imported once, checked
                                // against the primary key the copy cloned from the original. A
                                // table with no primary key matches neither branch, so a shared
                                // child row is imported once per parent.
                                if (childTable.PrimaryKey.Length == 1)
                                {
                                    if (childTableCopy.Rows.Contains(childRow[childTable.PrimaryKey[0]]))
                                        continue;
                                }
                                else if(childTable.PrimaryKey.Length > 1)
                                {
                                    for (int iter = 0; iter < childTable.PrimaryKey.Length; iter++)
                                        pKey[iter] = childRow[childTable.PrimaryKey[iter]];

                                    if (childTableCopy.Rows.Contains(pKey))
                                        continue;
                                }

                                // ImportRow copies the row's values and row state into the copy.
                                childTableCopy.ImportRow(childRow);
                            }

                        }
                        // The old table's relations are cleared before it is removed, because a
                        // table that still takes part in relations cannot be removed. They are
                        // noted by name first, so that they can be made again on the copy.
                        var droppedRelations = childTable.ChildRelations.Cast<DataRelation>().Union(childTable.ParentRelations.Cast<DataRelation>())
                            .Select(r => new { r.RelationName, Parent = r.ParentTable.TableName, ParentColumns = r.ParentColumns.Select(c => c.ColumnName).ToArray(),
                                               Child = r.ChildTable.TableName, ChildColumns = r.ChildColumns.Select(c => c.ColumnName).ToArray() }).ToList();
                        childTable.ChildRelations.Clear();
                        childTable.ParentRelations.Clear();
                        dataSet.Tables.Remove(childTable);
                        dataSet.Tables.Add(childTableCopy);
                        // The old table is disposed only after it has left the DataSet; the copy
                        // keeps the same table name, which the relations below are rebuilt
                        // against.
                        childTable.Dispose();

                        // Load mode, begun before filling the copy, ends once the copy is in the
                        // DataSet.
                        childTableCopy.EndLoadData();

                        foreach (var dropped in droppedRelations)
                        {
                            // Each dropped relation, including the one just made for this mapping,
                            // is rebuilt from its name and column names; tables are looked up by
                            // name again, so relations that used the old child table now use the
                            // copy, and again without constraints.
                            dataSet.Relations.Add(new DataRelation(dropped.RelationName,
                                dropped.ParentColumns.Select(c => dataSet.Tables[dropped.Parent].Columns[c]).ToArray(),
                                dropped.ChildColumns.Select(c => dataSet.Tables[dropped.Child].Columns[c]).ToArray(), false));
                        }

                        // The collection is pointed at the copy as the data table for the child
                        // type, since its earlier table was removed and disposed.
                        complexCollection.UpdateCollectionDataTable(TypeManager.Instance[WhereClause.GetTypeFromTableName(m.ChildTypeFullName)], childTableCopy);
                    }
                }
            }
        }

        /// <summary>
        /// Reorders the list in place through the ref parameter in four passes: append inner joins
        /// for many-to-many children, insert inner joins before mappings sharing a child, move
        /// mappings whose parent collection has a where clause to the front, and place each
        /// mapping's reverse directly after it.
        /// </summary>
        private static void OrderRelations(ComplexDataServiceCollection complexCollection, ref List<DataServiceCollectionMapping> mapList)
        {
            List<DataServiceCollectionMapping> mappings = new List<DataServiceCollectionMapping>();
            List<DataServiceCollectionMapping> normalMappings = new List<DataServiceCollectionMapping>();

            #region insert inner-joins for many-to-many relations
            // count is fixed before the loop, so inner-join mappings appended here are not
            // examined again.
            for (int i = 0, count = mapList.Count; i < count; i++)
            {
                DataServiceCollectionMapping map = mapList[i];
                //get if inner join with many-to-many mapping should be added
                bool addInnerJoin = complexCollection.HasQueryAssociated(map.ChildTypeFullName);
                // An inner join is added only for a mapping that is not an outer join and whose
                // child table has a query associated in the collection, and only if the list does
                // not already hold it.
                if (map.OuterJoin == false && addInnerJoin && !mapList.Contains(map.InnerJoinMapping))
                    mapList.Add(map.InnerJoinMapping);
            }
            #endregion

            // For each mapping whose inner join is not yet listed, the inner join is inserted in
            // front of the first other mapping with the same child type; the list length is read
            // each time, so inserted mappings are visited as well.
            for (int i = 0; i < mapList.Count; i++)
            {
                var m = mapList[i];

                for (int j = 0; j < mapList.Count; j++)
                {
                    if (j != i)
                    {
                        var n = mapList[j];
                        //if the child in the nth mapping is same ad the child in current mapping  && there is innerjoin associated
                        if (string.Compare(n.ChildTypeFullName, m.ChildTypeFullName) == 0 && m.InnerJoinMapping != null && !mapList.Contains(m.InnerJoinMapping))
                            mapList.Insert(j, m.InnerJoinMapping);
                    }
                }
            }

            #region Sort Mappings
            // Mappings whose parent type is the item type of a member collection with a where
            // clause go to mappings and leave normalMappings if already there; all others join
            // normalMappings once. Each member is cast to DataServiceCollection, so members must
            // be of that type.
            for (int i = 0; i < complexCollection.Count; i++)
            {
                var k = complexCollection[i] as DataServiceCollection;
                foreach (var m in mapList)
                {
                    if (string.Compare(m.ParentTypeFullName, k.ItemType.FullName) == 0 && !string.IsNullOrEmpty(k.WhereClause))
                    {
                        if (normalMappings.Contains(m))
                            normalMappings.Remove(m);
                        if (!mappings.Contains(m))
                            mappings.Add(m);
                    }
                    else
                    {
                        if ((!normalMappings.Contains(m) && !mappings.Contains(m)))
                            normalMappings.Add(m);
                    }
                }
            }

            // Mappings from parents with a where clause come first, then the rest, each group in
            // the order its entries were first placed.
            var newMappings = new List<DataServiceCollectionMapping>();
            newMappings.AddRange(mappings);
            newMappings.AddRange(normalMappings);
            #endregion

            // The list is cleared and refilled from newMappings; null entries are skipped, which
            // covers the reverse mappings already placed and nulled below.
            mapList.Clear();

            for (int i = 0; i < newMappings.Count; i++)
            {
                var current = newMappings[i];

                if (current == null) continue;

                mapList.Add(current);

                // Any later mapping that is the exact reverse of the current one, parent and child
                // swapped, is appended right after it and nulled so it is placed once; e.g. [A→B,
                // C→D, B→A] becomes [A→B, B→A, C→D].
                for (int j = i + 1; j < newMappings.Count; j++)
                {
                    var next = newMappings[j];
                    if (next != null && current.ChildTypeFullName.Equals(next.ParentTypeFullName)
                        && current.ParentTypeFullName.Equals(next.ChildTypeFullName))
                    {
                        //insert next in my map - but only once
                        mapList.Add(next);
                        newMappings[j] = null;
                    }
                }
            }
        }

        #region amended method
        /// <summary>
        /// Wraps the collection options in a new CollectionCriteria with only the options set and
        /// delegates to the criteria overload.
        /// </summary>
        public ComplexDataServiceCollection FindComplexCollection(Dictionary<string, string[]> tableNameOfCollectionMembersWithColumns, string queryExpression, CollectionOptions options, Dictionary<Type, Type> dataConversions, LocalizationInfo localizationInfo, DataServiceCollectionMapping[] mappings)
        {
            var cc = new CollectionCriteria();
            cc.CollectionOptions = options;
            return FindComplexCollection(tableNameOfCollectionMembersWithColumns, queryExpression, cc, dataConversions, localizationInfo, mappings);
        }

        /// <summary>
        /// Builds the where clause from the query expression, joins any where clause from the
        /// criteria, then packs primary type, mappings and criteria into a
        /// ComplexCollectionCriteria for the final overload.
        /// </summary>
        internal ComplexDataServiceCollection FindComplexCollection(Dictionary<string, string[]> tableNameOfCollectionMembersWithColumns, string queryExpression, CollectionCriteria cc, Dictionary<Type, Type> dataConversions, LocalizationInfo localizationInfo, DataServiceCollectionMapping[] mappings)
        {
            // The clause object is created from the first type TypeManager returns for
            // WhereClause, through a constructor taking the query expression; if there is no such
            // type, NotSupportedException is thrown.
            Type[] clauseTypes = TypeManager.Instance.FindTypesByBase(typeof(WhereClause).FullName);
            if (clauseTypes == null || clauseTypes.Length == 0)
            {
                throw new NotSupportedException();
            }
            WhereClause whereClause = (WhereClause)clauseTypes[0].InvokeMember(null, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, null, null, new object[] { queryExpression });
            // If the query clause has text or a non-empty sub-group, both clauses become
            // sub-groups of a new AND group that takes the query's primary type; otherwise the
            // criteria clause, with its arguments, replaces the query clause and inherits its
            // primary type.
            if (!string.IsNullOrWhiteSpace(cc.WhereClause))
            {
                WhereClause updatedClause = new WhereClause(cc.WhereClause, cc.Arguments);
                //and join with first clause if either the first clause is a sub-group or when the first clause has an expression
                if (!string.IsNullOrEmpty(whereClause.Clause) || (whereClause.SubGroup != null && whereClause.SubGroup.Count > 0))
                {
                    WhereClause andClause = new WhereClause();
                    updatedClause.Operand = WhereClause.logicalOperator.AND;
                    andClause.SubGroup = new List<WhereClause>();
                    andClause.SubGroup.Add(whereClause);
                    andClause.SubGroup.Add(updatedClause);
                    andClause.PrimaryObjectType = whereClause.PrimaryObjectType;
                    whereClause = andClause;
                }
                else
                {
                    updatedClause.PrimaryObjectType = whereClause.PrimaryObjectType;
                    whereClause = updatedClause;
                }
            }

            // FixWhereClause runs on the combined clause before its primary type is read for the
            // criteria below.
            FixWhereClause(whereClause);

            #region Initialize colection criteria
            ComplexCollectionCriteria ccc = new ComplexCollectionCriteria();
            ccc.PrimaryType = whereClause.PrimaryObjectType;
            ccc.Mappings = mappings;
            ccc.CollectionCriteria = cc;
            #endregion
            return FindComplexCollection(tableNameOfCollectionMembersWithColumns, whereClause, ccc, dataConversions, localizationInfo);
        }
        #endregion
    }
}
