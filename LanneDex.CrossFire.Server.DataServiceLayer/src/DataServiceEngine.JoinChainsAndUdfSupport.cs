/*
 * Builds the joins used to reach a related table from a query's primary type, and manages
 * user-defined-field (UDF) type extension together with the cache callbacks that keep it current.
 * MakeIntermediatesBack asks GetMapping for a parent-to-child mapping path. It copies each hop's
 * keys into a temp table ranked with Dense_Rank, and records each table in priorTables so later
 * calls resume from the furthest table already built. It then returns a JoinInfo joining the last
 * temp table to the target. On the UDF side, GetExtendedType builds extended types and fills
 * _UDFSupportMap, which the cache callbacks read to trace the UDF state or trigger
 * ReloadUDFClassInfo and table reconciliation.
 */
using System;
using GetCollectionOptions = LanneDex.CrossFire.Common.Core.CollectionOptions;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Threading;
using System.Transactions;
using System.Diagnostics;
using System.Security;
using System.Security.Principal;
using System.Security.Permissions;
using System.Linq;
using IsolationLevel = System.Data.IsolationLevel;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;
using TORLEVO.Enterprise.Common.Journal;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    public sealed partial class DataServiceEngine : IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
    {
        /// <summary>
        /// Returns a JoinInfo that reaches toTableName from criteria.PrimaryType through
        /// intermediate temp tables. Each mapping hop inserts the child rows that match the
        /// previous temp table into a new temp table, so the result joins only one temp table to
        /// the target. The row count of the last insert is carried in numRows.
        /// </summary>
        private JoinInfo MakeIntermediatesBack(ComplexCollectionCriteria criteria, string toTableName, DataServiceCollectionMapping[] mappings,ComplexCollectionManager ccm, JoinInfo joinInfo, Dictionary<string, PriorTable> priorTables,int timeout,List<string> pingList)
        {
            ProviderGrammar.minmaxdatetimes mx = joinInfo.mx;

            string fromTableName = criteria.PrimaryType;
            // When either end of the path is unknown there is nothing to chain, so the caller's
            // JoinInfo is handed back, or a fresh one carrying only the timeout.
            if (fromTableName == null || toTableName == null)
            {
                if (joinInfo == null)
                {
                    return new JoinInfo(timeout);
                }
                return joinInfo;
            }
            // GetMapping returns null when no path exists, which is treated as a configuration
            // error. It returns an empty array when both names are the same table ignoring case.
            DataServiceCollectionMapping[] maps = GetMapping(fromTableName, toTableName, mappings, 0);
            if (maps == null)
            {
                Exception e = new Exception(string.Format("Could not get from table {0} to table {1}", fromTableName, toTableName));
                throw new DataServiceException("MAPPING_EXCEPTION", e);
            }

            // The primary type is the target itself, so the incoming join needs no intermediates.
            if (maps.Length == 0)
            {
                return joinInfo;
            }

            int startindex = -1;

            string priorTableName = null;
            int priorRowCount = 0;

            // Reuse of earlier work: if the target was already materialized, startindex is set
            // past the last hop so the loop below does nothing and only the final join is built.
            if (priorTables.ContainsKey(toTableName))
            {
                priorTableName = priorTables[toTableName].Name;
                priorRowCount = priorTables[toTableName].numRows;
                startindex = maps.Length;
            }
            else
            {
                // Searches from the end so the furthest materialized parent wins. Example: for the
                // path A->B, B->C, C->D with B already in priorTables, startindex becomes 1, and
                // only the C and D temp tables are built, starting from B's table.
                for (int index = maps.Length - 1; index >= 0; index--)
                {
                    DataServiceCollectionMapping mapping = maps[index];
                    if (priorTables.ContainsKey(mapping.ParentTypeFullName))
                    {
                        startindex = index;
                        priorTableName = priorTables[mapping.ParentTypeFullName].Name;
                        priorRowCount = priorTables[mapping.ParentTypeFullName].numRows;
                        break;
                    }
                }
            }

            string[] sortKeys = null;
            WhereClause wc = joinInfo.wc;
            string childwhereClause = null;

            object[] childPropertyValues = null;
            // With the Journal option, criteria on the target child table are pulled out of the
            // where clause. They are applied later only where the target table is queried, and not
            // to the primary type unless joinInfo.notPrimary is set.
            if (((criteria.CollectionCriteria.CollectionOptions) & GetCollectionOptions.Journal) == GetCollectionOptions.Journal)
            {
                if (toTableName != criteria.PrimaryType || joinInfo.notPrimary)
                {
                    wc.ChildTableCriteria(ref childwhereClause, ref childPropertyValues, toTableName);


                }
            }

            // No earlier temp table covers any part of the path, so the primary table's own rows
            // are materialized first to seed the chain.
            if (startindex<0)//1 to nth
            {
                string tableName = fromTableName;

                Type classType = TypeManager.Instance[WhereClause.GetTypeFromTableName(tableName)];
                ClassInfoHolder classInfoHolder = Instance.GetClassInfo(classType);
                ProviderGrammar providerGrammar = classInfoHolder.ProviderGrammar;

                // Columns kept for the seed table are the primary table's link properties across
                // all mappings, so each later hop can join on them.
                string[] first = getAllParentProperties(mappings, tableName, null);


                priorTableName = CreateTempTable(first, classInfoHolder, ccm,true);
                DbCommand temptableCommand = ccm.Connection.CreateCommand();
                // An incoming JoinInfo with no join tables is dropped, so the seed select is
                // parsed without any extra join.
                if (joinInfo.joinTables.Count == 0)
                {
                    joinInfo = null;
                }

                // Sort keys come from the primary keys in order, each as "alias direction". They
                // feed the Dense_Rank window so rows with equal keys share one rank.
                OrderedDictionary keys = new OrderedDictionary();
                foreach (String primaryKey in classInfoHolder.PrimaryKeys)
                {
                    SortHelper.AddSort(keys, primaryKey, SortHelper.GetTableAlias(classInfoHolder, primaryKey), "");
                }

                sortKeys = new string[keys.Count];
                int index2 = 0;
                foreach (DictionaryEntry dictionaryEntry in keys)
                {
                    sortKeys[index2++] = dictionaryEntry.Key + " " + dictionaryEntry.Value;
                }
                if (joinInfo != null)
                {
                    joinInfo.sortClause = null;
                }
                providerGrammar.ParseComplexOPathSqlEX("", temptableCommand, null, first, false, joinInfo, false, mx);

                // An IN-list restriction is applied only when its type matches this class,
                // compared without regard to case.
                if (ccm.Criteria.CollectionCriteria.InStatementInfo != null)
                {
                    if (string.Compare(ccm.Criteria.CollectionCriteria.InStatementInfo.InStatementType, classType.FullName, true) == 0)
                    {
                        string commandText = temptableCommand.CommandText;
                        providerGrammar.ApplyInStatement(ref commandText, ccm.Criteria.CollectionCriteria.InStatementInfo);
                        temptableCommand.CommandText = commandText;
                    }
                }

                StringBuilder sb = new StringBuilder();
                // The rank column is spliced in by text: ", Dense_Rank() over (order by keys)" is
                // placed before " FROM ". String.Replace changes every occurrence of " FROM " in
                // the generated select.
                sb.AppendFormat(", Dense_Rank() over (order by {0}) FROM ",string.Join(",",sortKeys));
                temptableCommand.CommandText = temptableCommand.CommandText.Replace(" FROM ",sb.ToString());
                // Turns the select into an INSERT, so the temp table receives the selected columns
                // followed by the rank.
                temptableCommand.CommandText = "Insert into "+priorTableName+" "+ temptableCommand.CommandText;

                temptableCommand.CommandTimeout = TransactionTimeoutInSeconds;

                // The shared connection is locked around each execution so other users of
                // ccm.Connection cannot interleave commands on it.
                lock (ccm.Connection)
                {
                    tracecomplexinfo(temptableCommand.CommandText);
                    // ExecuteNonQuery returns the inserted row count, which is recorded with the
                    // table and later reported as numRows.
                    priorRowCount = temptableCommand.ExecuteNonQuery();
                }

                // Some providers need an explicit commit after filling an intermediate table; the
                // same command object is reused for it.
                if (providerGrammar.IntermediateNeedsCommit)
                {
                    temptableCommand.CommandText = "commit";
                    lock (ccm.Connection)
                    {
                        tracecomplexinfo(temptableCommand.CommandText);
                        temptableCommand.ExecuteNonQuery();
                    }
                }
                
                // After each materialization step, Find is called for every pingList entry with
                // the timeout multiplied by 60. The seed step uses TransactionTimeoutInSeconds
                // here, while the loop uses the timeout argument.
                foreach (string s in pingList)
                {
                   ComplexCollectionPageManager.Find(s, TransactionTimeoutInSeconds * 60);
                }

                // Registers the seed table under the primary table name. Dictionary.Add throws if
                // that name is already present.
                priorTables.Add(tableName, new PriorTable(priorTableName,priorRowCount));
            }


            string[] second = new string[0]; 

            // A seeded chain and a chain with no prior tables both start at the first hop, while a
            // found prior parent keeps its index.
            if (startindex < 0)
            {
                startindex = 0;
            }

            // Each hop joins the previous temp table to the child class and writes the matching
            // child rows into a new temp table. priorTableName then moves forward to that new
            // table.
            for (int index = startindex; index < maps.Length; index++)
            {
                DataServiceCollectionMapping mapping = maps[index];
                string tableName = mapping.ParentTypeFullName;
                string childTableName = mapping.ChildTypeFullName;
                string[] first = mapping.ParentLinkProperties;
                string[] second1 = mapping.ChildLinkProperties;


                Type classType = TypeManager.Instance[WhereClause.GetTypeFromTableName(childTableName)];

                ClassInfoHolder classInfoHolder = Instance.GetClassInfo(classType);
                ProviderGrammar providerGrammar = classInfoHolder.ProviderGrammar;
                
                // The child temp table keeps the child's primary keys plus its own outgoing link
                // properties. The next hop's parent is this hop's child, so both branches look up
                // the same table name.
                if (index == maps.Length-1)
                {
                    second = getAllParentProperties(mappings, childTableName, classInfoHolder.PrimaryKeys);
                }
                else
                {
                    second = getAllParentProperties(mappings, maps[index+1].ParentTypeFullName, classInfoHolder.PrimaryKeys);

                }

                // If no keys or links are found, every property of the class is copied so the next
                // join still has columns to use.
                if (second.Length == 0)
                {
                    second = classInfoHolder.Properties;
                }

                string newTempTable = CreateTempTable(second, classInfoHolder, ccm,true);

                DbCommand temptableCommand = ccm.Connection.CreateCommand();

                temptableCommand.CommandTimeout = timeout;
                // The ON clause pairs the parent link properties, read from the previous temp
                // table, with the child link properties by position. The two arrays are therefore
                // expected to be the same length.
                StringBuilder onClause = new StringBuilder();
                onClause.Append("(");
                for (int index3 = 0; index3 < second1.Length; index3++)
                {
                    if (index3 > 0)
                    {
                        onClause.Append(" AND");
                    }

                    onClause.Append(providerGrammar.CreateJoinStatement(priorTableName, first[index3], SortHelper.GetTableAlias(classInfoHolder, second1[index3]), second1[index3], classInfoHolder));
                }
                onClause.Append(")");
                JoinInfo joininfo = new JoinInfo(priorTableName, onClause.ToString(), ccm, timeout);

                OrderedDictionary keys = new OrderedDictionary();
                foreach (String primaryKey in classInfoHolder.PrimaryKeys)
                {
                    SortHelper.AddSort(keys, primaryKey, SortHelper.GetTableAlias(classInfoHolder, primaryKey), "");
                }

                sortKeys = new string[keys.Count];
                int index2 = 0;
                foreach (DictionaryEntry dictionaryEntry in keys)
                {
                    sortKeys[index2++] = dictionaryEntry.Key + " " + dictionaryEntry.Value;
                }

                // The journal child criteria are applied only on the hop that lands on the target
                // table. Other hops select without a filter.
                if (toTableName == childTableName && !string.IsNullOrEmpty(childwhereClause))
                {
                    providerGrammar.ParseComplexOPathSqlEX(WhereClause.FixClause(childwhereClause), temptableCommand, childPropertyValues, second,false, joininfo, false, mx);
                }
                else
                {
                    providerGrammar.ParseComplexOPathSqlEX("", temptableCommand, null, second, false, joininfo, false, mx);
                }
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat(", Dense_Rank() over (order by {0}) FROM ", string.Join(",", sortKeys));
                // Same rank splice as the seed step: it yields the rank column that the final
                // "Order by Ranking" sorts on.
                temptableCommand.CommandText = temptableCommand.CommandText.Replace(" FROM ", sb.ToString());
                temptableCommand.CommandText = "Insert into " + newTempTable + " " + temptableCommand.CommandText;


                lock (ccm.Connection)
                {
                    tracecomplexinfo(temptableCommand.CommandText);
                    priorRowCount = temptableCommand.ExecuteNonQuery();
                }

                if (providerGrammar.IntermediateNeedsCommit)
                {
                    temptableCommand.CommandText = "commit";
                    lock (ccm.Connection)
                    {
                        tracecomplexinfo(temptableCommand.CommandText);
                        temptableCommand.ExecuteNonQuery();
                    }
                }

                foreach (string s in pingList)
                {
                  ComplexCollectionPageManager.Find(s, timeout * 60);
                }

                // Each new temp table is registered under its child type name so later calls can
                // resume from it.
                priorTables.Add(childTableName, new PriorTable(newTempTable, priorRowCount));
                priorTableName = newTempTable;
            }

            // The final join links the last temp table to the real target table on every kept
            // column, using the same column name on both sides.
            StringBuilder onClause2 = new StringBuilder();
                onClause2.Append("(");
                String toTable = toTableName;

                Type auItemType = TypeManager.Instance[WhereClause.GetTypeFromTableName(toTable)];

                ClassInfoHolder auClassInfoHolder = Instance.GetClassInfo(auItemType);
                // The same column set that was used to build the last temp table is rebuilt here.
                // This matters when startindex skipped the loop and `second` would otherwise be
                // empty.
                second = getAllParentProperties(mappings, toTable, auClassInfoHolder.PrimaryKeys);
                if (second.Length == 0)
                {
                    second = auClassInfoHolder.Properties;
                }

                for (int index3 = 0; index3 < second.Length; index3++)
                {
                    if (index3 > 0)
                    {
                        onClause2.Append(" AND");
                    }

                    onClause2.Append(auClassInfoHolder.ProviderGrammar.CreateJoinStatement(priorTableName, second[index3], SortHelper.GetTableAlias(auClassInfoHolder, second[index3]), second[index3], auClassInfoHolder));
                }
                onClause2.Append(")");
                JoinInfo auJoininfo = new JoinInfo(priorTableName, onClause2.ToString(), ccm, timeout);

                // The child criteria are applied to the final join as well, through the
                // additional-join parse with auJoininfo.
                if (!string.IsNullOrEmpty(childwhereClause))
                {
                    ProviderGrammar providerGrammar = auClassInfoHolder.ProviderGrammar;
                    DbCommand temptableCommand = ccm.Connection.CreateCommand();
                    providerGrammar.ParseComplexOPathSqlEXForAdditionalJoin(WhereClause.FixClause(childwhereClause), temptableCommand, childPropertyValues, second, false, auJoininfo, false, mx);
                }

                // Results are ordered by the Ranking column, and numRows holds the count from the
                // last insert. When the target was already materialized, that count is the stored
                // row count of its temp table.
                auJoininfo.sortClause = "Order by Ranking";
                auJoininfo.numRows = priorRowCount;
                // For journal queries, join tables and conditions from an intermediate that ccm
                // already holds for the target are merged in, combined with AND.
                if (((criteria.CollectionCriteria.CollectionOptions) & GetCollectionOptions.Journal) == GetCollectionOptions.Journal)
                {
                    if (toTableName != criteria.PrimaryType || joinInfo.notPrimary)
                    {
                        JoinInfo r = ccm.findItermediate(toTableName);
                        if (r != null)
                        {
                            auJoininfo.joinTables.AddRange(r.joinTables);
                            auJoininfo.joinClause = auJoininfo.joinClause + " AND " + r.joinClause;
                        }
                    }
                }
                return auJoininfo;
        }

        /// <summary>
        /// Returns the union of `first` and every ParentLinkProperties entry from mappings whose
        /// parent is tablename, with no duplicates ignoring case. Example: first ["ObjectID"] and
        /// link properties ["objectid", "CustomerID"] give ObjectID and CustomerID.
        /// </summary>
        private string[] getAllParentProperties(DataServiceCollectionMapping[] mappings, string tablename,string[] first)
        {


            Dictionary<string, int> allParts = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

            // Entries in `first` are added with Add, so two entries that differ only by case would
            // throw.
            if (first != null)
            {
                foreach (string s in first)
                {
                    allParts.Add(s, 0);
                }
            }

            // The table name match here is case-sensitive, unlike the duplicate check on the
            // property names.
            foreach (DataServiceCollectionMapping mapping in mappings)
            {
                if (mapping.ParentTypeFullName == tablename)
                {
                    foreach (string parent in mapping.ParentLinkProperties)
                    {
                        if (!allParts.ContainsKey(parent))
                        {
                            allParts.Add(parent, 0);
                        }
                    }
                }
            }

            string[] newfirst = new string[allParts.Keys.Count];
            allParts.Keys.CopyTo(newfirst, 0);
            return newfirst;
        }

        /// <summary>
        /// Depth-first search for a chain of mappings from fromTable to toTable. It returns the
        /// chain in order, an empty array when the two names are equal, or null when no chain
        /// exists. Example: with A-&gt;B and B-&gt;C, GetMapping(A, C) returns [A-&gt;B, B-&gt;C].
        /// </summary>
        private DataServiceCollectionMapping[] GetMapping(String fromTable, String toTable, DataServiceCollectionMapping[] mappings,int depth)
        {
            // Depth above 50 stops the recursion, which otherwise never ends if the mappings
            // contain a cycle.
            if (depth > 50)
            {
                Exception e = new Exception(string.Format("get mapping runnaway Could not get from table {0} to table {1}", fromTable, toTable));
                throw new DataServiceException("MAPPING_EXCEPTION", e);
            }
            DataServiceCollectionMapping[] Maps = null;
            // Both names are lowercased with the invariant culture, so matching ignores case
            // without depending on the thread's culture.
            fromTable = fromTable.ToLower(System.Globalization.CultureInfo.InvariantCulture);
            toTable = toTable.ToLower(System.Globalization.CultureInfo.InvariantCulture);
            if (fromTable == toTable)
            {
                return new DataServiceCollectionMapping[]{};
            }
            else
            {
                // Every mapping out of fromTable is tried. When more than one leads to toTable,
                // the path found last replaces earlier ones.
                foreach (DataServiceCollectionMapping m in mappings)
                {
                    if (m.ParentTypeFullName.ToLower(System.Globalization.CultureInfo.InvariantCulture) == fromTable)
                    {
                        DataServiceCollectionMapping[] tmaps = GetMapping(m.ChildTypeFullName, toTable,mappings,depth+1);
                        if (tmaps != null)
                        {
                            // The current mapping is placed in front of the sub-path found from
                            // its child.
                            Maps = new DataServiceCollectionMapping[tmaps.Length+1];
                            Maps[0] = m;
                            tmaps.CopyTo(Maps, 1);
                        }

                    }
                }
            }
            return Maps;
        }



        /// <summary>
        /// Recursively rewrites every clause in the tree so that full table names become their last
        /// dotted segment.
        /// </summary>
        private void FixWhereClause( WhereClause wc)
        {
            if (wc.SubGroup != null)
            {
                foreach (WhereClause subWc in wc.SubGroup)
                {
                    FixWhereClause(subWc);
                }
            }

            if (!String.IsNullOrEmpty(wc.Clause))
            {
                // Example: TableName "Ns.Customer" turns "Ns.Customer.Name = ?" into
                // "Customer.Name = ?". A name with no dot yields index 0, so it is unchanged.
                wc.Clause = wc.Clause.Replace(wc.TableName, wc.TableName.Substring(wc.TableName.LastIndexOf('.')+1));
            }
        }

        /// <summary>
        /// Adds the join conditions for a journal child to joinInfo. It does so only when the where
        /// clause references a journal join and some mapping has a child matched by "journal".
        /// </summary>
        private void BuildJoinInnerJoin(ClassInfoHolder primaryCIH,  WhereClause whereClause, DataServiceCollectionMapping[] mappings, JoinInfo joinInfo)
        {
            if (SortHelper.HasJournalJoin(whereClause))
            {
                int index = SortHelper.HasChild(mappings, "journal");
                if (index >= 0)
                {
                    // Each hop on the path from the primary type to that journal child adds a
                    // condition for every pair of link properties.
                    DataServiceCollectionMapping[] maps = GetMapping(primaryCIH.ObjectType.FullName, mappings[index].ChildTypeFullName, mappings, 0);
                    foreach (DataServiceCollectionMapping mapping in maps)
                    {
                        string childTableName = mapping.ChildTypeFullName;
                        string parentTableName = mapping.ParentTypeFullName;
                        string[] parentLinkProperties = mapping.ChildLinkProperties;
                        string[] entityLinkProperties = mapping.ParentLinkProperties;
                        Type childClassType = TypeManager.Instance[WhereClause.GetTypeFromTableName(childTableName)];
                        ClassInfoHolder childCIH = Instance.GetClassInfo(childClassType);
                        Type parentClassType = TypeManager.Instance[WhereClause.GetTypeFromTableName(parentTableName)];
                        ClassInfoHolder parentCIH = Instance.GetClassInfo(parentClassType);


                        for (int i = 0; i < parentLinkProperties.Length; i++)
                        {
                            string aliasName;
                            string alias = SortHelper.GetTableAlias(childCIH, parentLinkProperties[i], out aliasName);

                            string entityAlias;

                            string entityName = SortHelper.GetTableAlias(parentCIH, entityLinkProperties[i], out entityAlias);

                            // Tables already listed, or that share the primary class's table, are
                            // not added again. The primary table is already in the query.
                            if (!joinInfo.joinTables.Contains(aliasName) && childCIH.Table != primaryCIH.Table)
                            {
                                joinInfo.joinTables.Add(aliasName);
                            }
                            if (!joinInfo.joinTables.Contains(entityAlias) && parentCIH.Table != primaryCIH.Table)
                            {
                                joinInfo.joinTables.Add(entityAlias);
                            }

                            // Conditions are appended with a leading " AND", so _joinClause must
                            // already hold a base condition for the result to be valid SQL.
                            joinInfo._joinClause = joinInfo._joinClause + string.Format(" AND {0}.{1} = {2}.{3}", alias, parentLinkProperties[i], entityName, entityLinkProperties[i]);
                        }
                    }
                }
            }
        }

        #region UDF Support

        /// <summary>
        /// UDF state counts as loaded once _supportedUDFMap has been assigned.
        /// </summary>
        private bool UdfInitialized
        {
            get
            {
                return _supportedUDFMap != null;
            }
        }


        /// <summary>
        /// Sets up the data used to extend the type information and properties for classed that have UDFs
        /// </summary>
        public void InitializeUDFs()
        {
            // Repeated calls return early, so the client callbacks below are registered only on a
            // call made while UdfInitialized is false.
            if (UdfInitialized)
            {
                return;
            }
            GetUDFSupportedType("FOO", true);


            _serviceOperatorCheck = true;

            // Client cache-trace and cache-remove events are routed to TraceCacheObject and
            // RemoveCacheObject.
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectTraceCacheEventArgs), null, TraceCacheObject);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectRemoveCacheEventArgs), null, RemoveCacheObject);
        }
        
        /// <summary>
        /// Writes a trace of one cache entry. When the key's type derives from CoreUdfFieldDef, it
        /// also writes the extended properties of that field's supported type.
        /// </summary>
        private void TraceCacheObject(object sender, EventArgs e)
        {
            ObjectTraceCacheEventArgs oe = e as ObjectTraceCacheEventArgs;
            if (oe == null)
            {
                return;
            }

            DataServiceObject op = ObjectCache[oe.Key];
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("DataServiceEngineCache trace {0}", oe.Key.ToString()));
            sb.AppendLine(op == null ? "  Not found in Cache" : string.Empty);
            if (op != null)
            {
                // UDF properties are attached to the cached object before TraceMe is read, so the
                // trace includes them.
                AddUDFProperties(op);
                sb.AppendLine(op.TraceMe);
            }

            Trace.WriteLine(sb.ToString());
            if (oe.Key.ClassType.IsInDerivationTree(typeof(CoreUdfFieldDef)))
            {
                traceUDF(oe.Key);
            }
        }

        /// <summary>
        /// Loads the field definition by key. It looks up its UDFSupport under the map lock and
        /// lists each extended property's name and data type; it does nothing if the field or the
        /// support is not found.
        /// </summary>
        private void traceUDF(ObjectKey k)
        {
            var fd = FindByPrimaryKey(k, false) as CoreUdfFieldDef;
            if (fd == null)
            {
                return;
            }
            UDFSupport us = null;

            lock (_UDFSupportMap)
            {
                _UDFSupportMap.TryGetValue(fd.UdfSupportedTypeID, out us);
            }

            if (us != null)
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine(string.Format("UDF support for {0}", us.UdfSuportedType.RelatedObjectType));
                foreach (PersistentPropertyAttribute ppa in us._extendedTableCIH.ProperyMap.Values)
                {
                    sb.AppendLine(string.Format(" {0} {1} ", ppa.PropertyName, ppa.DataType.Name));
                }

                Trace.WriteLine(sb.ToString());
            }
        }

        /// <summary>
        /// Evicts one object from the cache. A real eviction is journaled with the requesting
        /// operator, and removing a UDF field definition triggers a UDF reload.
        /// </summary>
        private void RemoveCacheObject(object sender, EventArgs e)
        {
            ObjectRemoveCacheEventArgs oe = e as ObjectRemoveCacheEventArgs;
            if (oe == null)
            {
                return;
            }

            DataServiceObject op = null;
            var cached = DataServiceEngine.ObjectCache[oe.Key];
            if (cached != null)
            {
                // Assigning null to the cache slot is how the entry is removed. The journal
                // message still carries the evicted object.
                ObjectCache[oe.Key] = null;
                op = FindByPrimaryKey(typeof(CoreOperator).FullName, new object[] { oe.OperatorID }, false);
                JournalTransport.CreateJournalTransportAndSend(typeof(JournalSystemActivity), new SystemActivityCacheRequest("DataServiceEngine", ApplicationServerClient.Instance.ApplicationServer, op, cached), JournalMessageSystemType.SystemActivity);
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("DataServiceEngineCache Remove {0}  ", oe.Key.ToString()));
            sb.AppendLine(cached == null ? "Not found in Cache" : "Removed From Cache");
            Trace.WriteLine(sb.ToString());
            // UDF field definitions are reloaded even when nothing was cached, because the
            // extended type may still reflect the old definition.
            if (oe.Key.ClassType.IsInDerivationTree(typeof(CoreUdfFieldDef)))
            {
                if (op == null)
                {
                    op = FindByPrimaryKey(typeof(CoreOperator).FullName, new object[] { oe.OperatorID }, false);
                }
                ForceReloadUDF(oe.Key, op);
            }
        }

        /// <summary>
        /// Reloads the class info of the supported type that the field belongs to and reconciles
        /// the UDF tables. The activity is journaled with the operator and the field definition.
        /// </summary>
        private void ForceReloadUDF(ObjectKey k, DataServiceObject op)
        {
            var fd = FindByPrimaryKey(k, false) as CoreUdfFieldDef;
            if (fd == null)
            {
                return;
            }
            UDFSupport us = null;

            lock (_UDFSupportMap)
            {
                _UDFSupportMap.TryGetValue(fd.UdfSupportedTypeID, out us);
            }

            if (us != null)
            {
                Trace.WriteLine(string.Format("UDF support for {0} Reloading...", us.UdfSuportedType.RelatedObjectType));
                ReloadUDFClassInfo(us.SupportedType);
                Trace.WriteLine("UDF Reconciling provisioning");
                ReconcileUDFTables(true);
                Trace.WriteLine("UDF Reconciling provisioning finished");
                JournalTransport.CreateJournalTransportAndSend(typeof(JournalSystemActivity), new SystemActivityCacheRequest2("UDF Data", ApplicationServerClient.Instance.ApplicationServer, op, fd), JournalMessageSystemType.SystemActivity);
            }
        }

        /// <summary>
        /// Returns a UDFExtendedType that carries the non-template UDF properties of classType, or
        /// classType itself for UDF metadata types, types that are already extended, types with no
        /// UDF support, or on error.
        /// </summary>
        private System.Type GetExtendedType(System.Type classType)
        {
            IPrincipal currentUser = Thread.CurrentPrincipal;
            bool ignorePrivSet = false;
            try
            {
                if (classType == typeof(CoreUdfFieldDef) ||
                    classType.IsSubclassOf(typeof(CoreUdfFieldDef))
                    || classType == typeof(CoreUdfSupportedType) ||
                    classType.IsSubclassOf(typeof(CoreUdfSupportedType)))
                {
                    return classType;
                }
                // IsInstanceOfType is applied to the Type object itself, so this catches a
                // classType that already is a UDFExtendedType or UDFType instance.
                if (typeof(UDFExtendedType).IsInstanceOfType(classType) || typeof(UDFType).IsInstanceOfType(classType))
                {
                    return classType;
                }
                CoreUdfSupportedType udfType = GetUDFSupportedType(classType.FullName, true);
                if (udfType != null)
                {
                    var ct = new UDFExtendedType(classType, udfType.TableName);
                    // The field definitions are read as the process's Windows identity with
                    // IgnorePriv set, so the caller's privileges do not filter out UDF fields.
                    Thread.CurrentPrincipal = new GenericPrincipal(WindowsIdentity.GetCurrent(), null);
                    ThreadData.SetValue("IgnorePriv", true, true);
                    ignorePrivSet = true;
                    var im = this.FindCollection(typeof(CoreUdfFieldDef).FullName, "UDFSupportedTypeID = ?",
                                                 udfType.ObjectID);
                    // The flag is cleared right after the normal Pop. If FindCollection throws
                    // first, the finally block still pops IgnorePriv once.
                    ignorePrivSet = false;
                    ThreadData.Pop("IgnorePriv");
                    im.LoadContainerOnEnumeration = false;
                    for (int c = 0; c < im.Count; c++)
                    {
                        try
                        {
                            DataServiceObject cfdo = im[c];
                            if (cfdo != null)
                            {
                                CoreUdfFieldDef i = cfdo as CoreUdfFieldDef;
                                // Template field definitions are excluded. An exception on any
                                // single item is swallowed, so one bad definition only drops that
                                // field.
                                if (i != null && !i.Template)
                                {
                                    ct.AddUDFProperty(i);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    Thread.CurrentPrincipal = currentUser;

                    UDFSupport u = new UDFSupport();
                    u.SupportedType = classType;
                    u.UdfSuportedType = udfType;
                    // The map is keyed by the supported type's ObjectID. Building the same class
                    // type again replaces its entry, while a different class sharing that ID is
                    // kept in the existing entry's derivedSupports.
                    lock (_UDFSupportMap)
                    {
                        if (_UDFSupportMap.ContainsKey(udfType.ObjectID))
                        {
                            var existing = _UDFSupportMap[udfType.ObjectID];
                            if (existing.SupportedType == classType)
                            {
                                _UDFSupportMap.Remove(udfType.ObjectID);
                                _UDFSupportMap.Add(udfType.ObjectID, u);
                            }
                            else
                            {
                                if (existing.derivedSupports.ContainsKey(classType))
                                {
                                    existing.derivedSupports.Remove(classType);
                                }
                                existing.derivedSupports.Add(classType, u);
                            }
                        }
                        else
                        {
                            _UDFSupportMap.Add(udfType.ObjectID, u);
                        }
                    }


                    return ct;
                }

            }
            catch (Exception e)
            {
                // Failures are logged rather than thrown, and the method falls through to return
                // the unextended classType.
                TraceAndLogException(e, "\nDataServiceEngine: GetExtendedType Error:");
            }
            finally
            {
                // The principal is restored on every exit path, including the early returns above.
                if (ignorePrivSet)
                {
                    ThreadData.Pop("IgnorePriv");
                }
                // Switch back to current principal
                Thread.CurrentPrincipal = currentUser;

            }

            return classType;

        }

        /// <summary>
        /// Drops and rebuilds class info for type t and for registered types related to it, then
        /// refreshes the known derived types recursively. All of this runs under
        /// _classInfoAccessLock, which Monitor lets the recursive calls re-enter.
        /// </summary>
        private void ReloadUDFClassInfo(Type t)
        {
            List<Type> strangers = new List<Type>();
            ClassInfoHolder ci = null;
            lock (_classInfoAccessLock)
            {
                ci = _classInfoManager[t];
                foreach (Type tr in _classInfoManager.Types)
                {
                    // Related means the same full name, a direct base with t's full name, or any
                    // subclass. Example: for Customer with listed derived PreferredCustomer,
                    // Customer and an unlisted subclass are removed, and PreferredCustomer is
                    // reloaded below.
                    if (tr.FullName == t.FullName || tr.BaseType.FullName == t.FullName || (tr.IsSubclassOf(t)))
                    {
                        if (ci == null || ci.DerrivedTypes == null || !ci.DerrivedTypes.Contains(tr))
                        {
                            strangers.Add(tr);
                        }
                    }

                }
                foreach (Type ty in strangers)
                {
                    
                    // A removal that reports failure is traced when error tracing is on and then
                    // tried once more.
                    if (!_classInfoManager.RemoveClassInfo(ty))
                    {
                        if (DataServiceEngine.DataServiceEngineTrace.TraceError)
                        {
                            try
                            {
                                Trace.WriteLine(
                                    String.Format("failed to remove classinfo {0} {1}", ty.FullName, ty.GetType().Name));
                            }
                            catch (Exception)
                            {
                            }
                        }
                        _classInfoManager.RemoveClassInfo(ty);


                    }
                }
                // t's class info is requested again after removal, and multi-server sync
                // properties on it are cleared.
                var c = GetClassInfo(t);
                if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                {
                    SynchronizationServices.ClearSyncProperties(c);
                }

                // ci is the info from before removal, so derived types are reloaded only when t
                // already had class info with a derived-type list.
                if (ci != null && ci.DerrivedTypes != null)
                {
                    foreach (Type tr in ci.DerrivedTypes)
                    {
                        ReloadUDFClassInfo(tr);
                    }
                }

                // Derived types are reloaded first so that the columns pushed down here and the
                // cleanup run against their fresh class info.
                c.addColumnsToDerivedTypes();

                c.PostParseCleanup();

            }
        }

        /// <summary>
        /// Builds the foreign key linking a class's UDF table to its base table, one-to-one on
        /// ObjectID.
        /// </summary>
        internal ForeignKey MakeUDFForeignKey(ClassInfoHolder cih, Type t)
        {

            CoreUdfSupportedType udfSupport = GetUDFSupportedType(cih.ObjectType.FullName, true);

            ForeignKey fk = new ForeignKey();
            fk.LocalColumn = "ObjectID";
            fk.ForeignColumn = "ObjectID";
            fk.LocalType = cih.ObjectType;
            fk.ForeignType = t;
            if (udfSupport != null)
            {
                fk.LocalTable = udfSupport.TableName;
                fk.LocalSchema = udfSupport.SchemaName;
                ClassInfoHolder cihe = GetClassInfo(t);
                if (t != null)
                {
                    cihe.SchemaName = udfSupport.SchemaName;
                }
            }
            else
            {
                // Without UDF support the table name is derived: a SyncTable of "Customer" gives
                // "CustomerUDF" in the base class's schema.
                fk.LocalTable = cih.SyncTable + "UDF";
                fk.LocalSchema = cih.SchemaName;
            }
            fk.ForeignTable = cih.SyncTable;
            fk.ForeignSchema = cih.SchemaName;
            fk.LocalProperty = "ObjectID";
            fk.ForeignProperty = "ObjectID";
            fk.ForeignConnectionString = cih.ConnectionString;
            return fk;
        }

        /// <summary>
        /// Linear search of the loaded supported types by ObjectID, returning null when none
        /// matches. It needs _supportedUDFMap to be assigned.
        /// </summary>
        private CoreUdfSupportedType FindSupportedType(int id)
        {
            foreach (CoreUdfSupportedType t in _supportedUDFMap.Values)
            {
                if (t.ObjectID == id)
                {
                        return t;
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Runs each SQL text in order on a new connection inside a WaitForPartner scope.
        /// DatabaseSuccess is called only after every command succeeds.
        /// </summary>
        private void ExecuteCommands(DbProviderFactory dataFactory, string connectionString, string[] commands)
        {
            using (SynchronizationServices.WaitForPartner())
            {
                DbConnection conn = dataFactory.CreateConnection();

                conn.ConnectionString = connectionString;
                conn.Open();
                try
                {
                    DbCommand cmd = conn.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandTimeout = TransactionTimeoutInSeconds;

                    // No transaction wraps the commands, so a failure stops the remaining ones,
                    // leaves earlier ones applied, and propagates after the connection is closed.
                    foreach (string command in commands)
                    {
                        cmd.CommandText = command;
                        cmd.ExecuteNonQuery();
                    }

                    DatabaseSuccess();
                }
                finally
                {
                    conn.Close();
                }
            }
        }

    }
}
