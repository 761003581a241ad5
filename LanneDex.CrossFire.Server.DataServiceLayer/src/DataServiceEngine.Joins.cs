/*
 * Builds the temporary tables that complex collection queries use to filter, combine, negate and
 * sort rows. Each step gets a numbered table from CreateTempTable and fills it with an INSERT
 * prefixed to a select that the provider grammar generates. It commits when the grammar asks for
 * it, and returns a JoinInfo whose clause joins the table's columns back to an entity alias.
 * BuildJoin walks a WhereClause tree: leaves go through MakeIntermediates, groups are folded
 * pairwise by the operand runJoin, and NOT IN operands swap in a complement from negateTable.
 * RunSortedJoin separately ranks primary keys by a sort string. The temp table counter is guarded
 * by _numLockObject, and each statement runs while locking the manager's connection.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Reflection;

using System.Security.Cryptography;

using System.Transactions;

using System.Data;
using System.Data.Common;

using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    public sealed partial class DataServiceEngine : IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
    {
        /// <summary>
        /// Creates an empty table with one column per entry of columnNames, typed from the class's
        /// property map, and returns the grammar's name for it. Every entry must be a key of
        /// ProperyMap. Primary key properties become NOT NULL and form the PRIMARY KEY. With
        /// addRank, an integer Ranking column is appended and becomes the only key instead.
        /// </summary>
        private string CreateTempTable(string[] columnNames, ClassInfoHolder classInfo, ComplexCollectionManager ccm, bool addRank)
        {
            ProviderGrammar pg = classInfo.ProviderGrammar;
            int lexicalId = 0;
            // The counter is shared by every caller of the engine, so the number is taken and
            // advanced under the lock. Past 999999 it restarts at 0, so numbers run 0 to 999999
            // and then repeat.
            lock (_numLockObject)
            {
                lexicalId = _tempTableNum++;
                if (_tempTableNum > 999999)
                    _tempTableNum = 0;
            }

            // The prefix is built once and reused. A machine name over 20 characters is replaced
            // by a random non-negative integer. Any character that is not a letter or digit
            // becomes an underscore: "web-01" gives "tmp_web_01", and table number 7 is then based
            // on "tmp_web_017".
            if (_tempTableRoot == null)
            {
                string machineName = CoreEnvironment.MachineName;
                if (machineName.Length > 20)
                {
                    Random rnd = new Random();
                    machineName = rnd.Next().ToString();
                }
                StringBuilder tableName = new StringBuilder("tmp_");
                foreach (char c in machineName)
                {
                    if (!Char.IsLetterOrDigit(c))
                        tableName.Append('_');
                    else
                        tableName.Append(c);
                }
                _tempTableRoot = tableName.ToString();
            }
            string tempTableName = pg.MakeTableName(_tempTableRoot + lexicalId.ToString(), ccm.UseTempTable);

            DbCommand command = ccm.Connection.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandTimeout = TransactionTimeoutInSeconds;


            // With real temp tables, a leftover table of the same name is dropped first so that
            // the CREATE does not fail on it.
            if (_use_temp_table)
                ccm.DropTable(tempTableName);

            StringBuilder cmdtext = new StringBuilder();
            StringBuilder primary = new StringBuilder();
            // The placeholders are swapped: {1} is the grammar's CREATE stub and {0} the table
            // name, giving "<stub> <name> (".
            cmdtext.AppendFormat("{1} {0} (", tempTableName, pg.CreateTableStub(ccm.UseTempTable));

            for (int i = 0; i < columnNames.Length; i++)
            {
                if (i > 0)
                    cmdtext.Append(", ");

                PersistentPropertyAttribute ppa = classInfo.ProperyMap[columnNames[i]];
                if (ppa.PrimaryKey)
                {
                    if (primary.Length > 0)
                        primary.Append(", ");

                    primary.AppendFormat("{0}", columnNames[i], lexicalId.ToString());
                }

                Type t = ppa.DataType;
                cmdtext.AppendFormat("{0} {1}{2}", columnNames[i], pg.DbTypeName(t), ppa.PrimaryKey ? " NOT NULL" : "");
            }
            // Ranking replaces the collected key list rather than extending it, so ranked rows are
            // keyed by rank alone.
            if (addRank)
            {
                cmdtext.AppendFormat(", Ranking {0} NOT NULL", pg.DbTypeName(typeof(int)));
                primary = new StringBuilder("Ranking");
            }

            // With no key columns and no rank, the table gets no PRIMARY KEY constraint; the
            // grammar's suffix closes the statement either way.
            if (primary.Length > 0)
                cmdtext.AppendFormat(" , PRIMARY KEY ({0}) ) {1}", primary, pg.CreateTableSuffix(ccm.UseTempTable));
            else
                cmdtext.AppendFormat(" ) {0}", pg.CreateTableSuffix(ccm.UseTempTable));

            command.CommandText = cmdtext.ToString();

            // Statements on the shared connection are serialized by locking the connection object,
            // and each is traced just before it runs.
            lock (ccm.Connection)
            {
                tracecomplexinfo(command.CommandText);
                command.ExecuteNonQuery();
            }
            return tempTableName;
        }

        /// <summary>
        /// Copies the class's primary keys into a ranked temp table in the order Sort asks for. It
        /// returns a JoinInfo that joins that table to the class alias and orders by Ranking. Sort
        /// is a comma separated list of "property [direction]" entries. A joinInfo with a non-empty
        /// clause supplies the existing filter that the ranked select is built on.
        /// </summary>
        private JoinInfo RunSortedJoin(ClassInfoHolder classinfo, JoinInfo joinInfo, string Sort, ComplexCollectionManager ccm, int timeout, ProviderGrammar.minmaxdatetimes mx)
        {
            string tempTable = CreateTempTable(classinfo.PrimaryKeys, classinfo, ccm, true);


            StringBuilder joinClause = new StringBuilder();

            Dictionary<string, string> leftJoins = new Dictionary<string, string>();
            Dictionary<string, string> leftJoinTypeAliases = new Dictionary<string, string>();
            List<string> joinClauses = new List<string>();

            // ORDER BY adds columns to the Select list, these will have names like 
            // "alias.ColumnName As ColumnName" 
            // This messes with our expectations. We therefore add all columns involved 
            // in sorting the temp table, to ensure we have columns with uniform names. 
            OrderedDictionary sortColumns = new OrderedDictionary();

            if (String.IsNullOrEmpty(Sort))
                Sort = "";
            string[] sortFragments = Sort.Trim().Split(',');

            // Lookup attributes, inherited ones included, let a sort on an ID property be
            // redirected to a readable column.
            LookUpIDAttribute[] attrs = (LookUpIDAttribute[])classinfo.ObjectType.GetCustomAttributes(typeof(LookUpIDAttribute), true);
            foreach (string so in sortFragments)
            {
                if (String.IsNullOrEmpty(so))
                    continue;

                // Fragments split on spaces or tabs. A "dsc" direction in any case becomes DESC;
                // any other text is passed on unchanged.
                string[] parts = so.Trim().Split(' ', '\t');
                string column = parts[0];
                string dir = parts.Length > 1 ? parts[1] : "";
                if (dir.ToLower(CultureInfo.InvariantCulture) == "dsc")
                    dir = "DESC";

                // The first matching attribute decides the sort. A type lookup sorts by its type
                // property. One without a target type sorts by the type property, then the
                // persisted ID. Otherwise the sort uses the target's name column, with a left join
                // from the persisted ID to the target's object ID, ANDed when several attributes
                // reach one table. A thrown exception moves on to the next attribute.
                foreach (LookUpIDAttribute attr in attrs)
                {
                    if (attr.PropertyName == column)
                    {
                        try
                        {
                            if (attr.IsTypeLookup)
                            {
                                SortHelper.AddSort(sortColumns, attr.PersistentTypeProperty, SortHelper.GetTableAlias(classinfo, attr.PersistentTypeProperty), dir);
                                column = null;
                            }
                            else if (attr.TargetType == null)
                            {
                                SortHelper.AddSort(sortColumns, attr.PersistentTypeProperty, SortHelper.GetTableAlias(classinfo, attr.PersistentTypeProperty), dir);
                                SortHelper.AddSort(sortColumns, attr.PersistProperty, SortHelper.GetTableAlias(classinfo, attr.PersistProperty), dir);
                                column = null;
                            }
                            else
                            {
                                ClassInfoHolder cih = DataServiceEngine.Instance.GetClassInfo(attr.TargetType);
                                SortHelper.AddSort(sortColumns, attr.TargetName, SortHelper.GetTableAlias(cih, attr.TargetName), dir);
                                string targetTable = SortHelper.GetFullTableNameForProp(cih, attr.TargetObjectID);
                                string clause = String.Format("{0}.{1} = {2}.{3}", SortHelper.GetTableAlias(classinfo, attr.PersistProperty), attr.PersistProperty, SortHelper.GetTableAlias(cih, attr.TargetObjectID), attr.TargetObjectID);

                                if (!leftJoins.ContainsKey(targetTable))
                                {
                                    leftJoins.Add(targetTable, clause);
                                    leftJoinTypeAliases.Add(targetTable, SortHelper.GetTableAlias(cih, attr.TargetName));
                                }
                                else
                                    leftJoins[targetTable] = leftJoins[targetTable] + " AND " + clause;

                                column = null;
                            }
                        }
                        catch
                        {
                            continue;
                        }
                        break;
                    }
                }
                // A name that is cached but has no direct persistent property is a complex
                // property. It sorts by each of its mapped persistent columns in turn, with the
                // same direction. Xml columns are never added.
                if (column != null && classinfo.CachedPropertyNames.ContainsKey(column) && !classinfo.ProperyMap.ContainsKey(column)) // it's a Complex
                {
                    foreach (string name in classinfo.CachedPropertyNames[column])
                    {
                        if (classinfo.ProperyMap.ContainsKey(name))
                        {
                            PersistentPropertyAttribute pi = classinfo.ProperyMap[name.ToUpper(CultureInfo.InvariantCulture)];
                            if (pi != null && pi.OriginalDbType != System.Data.DbType.Xml)
                                SortHelper.AddSort(sortColumns, pi.SourceColumn, SortHelper.GetTableAlias(classinfo, name), dir);
                        }
                    }
                    column = null;
                }
                if (column != null)
                {
                    // Whatever is left is looked up as a direct property by its upper-cased name;
                    // a null map entry or an Xml column adds nothing.
                    PersistentPropertyAttribute pi = classinfo.ProperyMap[column.ToUpper(CultureInfo.InvariantCulture)];
                    if (pi != null && pi.OriginalDbType != System.Data.DbType.Xml)
                        SortHelper.AddSort(sortColumns, pi.SourceColumn, SortHelper.GetTableAlias(classinfo, column), dir);
                }
            }

            // Appending every primary key last makes the order total. Rows with equal sort values
            // still differ by key, so Dense_Rank gives each distinct key its own Ranking, which
            // the Ranking primary key requires.
            foreach (string pk in classinfo.PrimaryKeys)
            {
                // must add all primary keys to the sort
                SortHelper.AddSort(sortColumns, pk, SortHelper.GetTableAlias(classinfo, pk), "");
            }

            // Each entry becomes key, space, direction, and the OrderedDictionary's insertion
            // order is the sort precedence.
            string[] sortColumnArray = new string[sortColumns.Count];
            int idx = 0;
            foreach (DictionaryEntry entry in sortColumns)
                sortColumnArray[idx++] = entry.Key + " " + entry.Value;

            // A left join to the class's own table is not emitted as a join; its condition moves
            // into the inner join clause instead.
            if (leftJoins.ContainsKey(classinfo.Table))
            {
                joinClauses.Add(leftJoins[classinfo.Table]);
                leftJoins.Remove(classinfo.Table);
            }
            DbCommand command = ccm.Connection.CreateCommand();

            ProviderGrammar pg = classinfo.ProviderGrammar;

            // A JoinInfo with an empty clause counts as none, and a fresh one holding only the
            // timeout carries the left joins.
            if (joinInfo != null && string.IsNullOrEmpty(joinInfo.joinClause))
                joinInfo = null;
            if (joinInfo == null)
                joinInfo = new JoinInfo(timeout);

            // Each left join becomes "<table> <alias> on <conditions>".
            foreach (KeyValuePair<string, string> entry in leftJoins)
            {
                string leftJoin = String.Format("{0} {1} on {2}", entry.Key, leftJoinTypeAliases[entry.Key], entry.Value);
                joinInfo.leftJoins.Add(leftJoin);
            }

            // Lookup conditions are appended to any existing clause with " and ".
            if (!string.IsNullOrEmpty(joinInfo._joinClause))
            {
                if (joinClauses.Count > 0)
                    joinInfo._joinClause += " and ";
            }
            else
                joinInfo._joinClause = "";

            joinInfo._joinClause += String.Join(" and ", joinClauses.ToArray());

            string isnull = "";
            // With no join condition at all, the select is limited to rows whose primary keys are
            // not null. If there are also no left joins, joinInfo is dropped so the grammar builds
            // a plain select.
            if (string.IsNullOrEmpty(joinInfo._joinClause))
            {
                if (joinInfo.leftJoins.Count == 0)
                    joinInfo = null;

                foreach (string pk in classinfo.PrimaryKeys)
                {
                    if (isnull.Length > 0)
                        isnull += " AND ";
                    isnull += String.Format("{0}.{1} is not null", SortHelper.GetTableAlias(classinfo, pk), pk);
                }
            }

            // With an empty where clause the grammar writes a select of the primary keys, shaped
            // by joinInfo, into command.CommandText.
            pg.ParseComplexOPathSqlEX("", command, null, classinfo.PrimaryKeys, false, joinInfo, true, mx);

            string sql = command.CommandText;

            // The not-null test adds WHERE only when no joinInfo was used and the text has no "
            // WHERE " yet; otherwise it is joined with AND.
            if (!string.IsNullOrEmpty(isnull))
                sql = sql + ((joinInfo == null && sql.IndexOf(" WHERE ") == -1) ? " WHERE " : " AND ") + isnull;

            // The rank is spliced in just before FROM, so the inserted columns are the keys
            // followed by the rank, matching the table made with addRank. Every " FROM " in the
            // text is replaced.
            StringBuilder denseRank = new StringBuilder();
            denseRank.AppendFormat(", Dense_Rank() over (order by {0}) FROM ", String.Join(",", sortColumnArray));

            sql = sql.Replace(" FROM ", denseRank.ToString());


            command.CommandText = "Insert into " + tempTable + " " + sql;
            command.CommandTimeout = timeout;

            int numRows = 0;
            lock (ccm.Connection)
            {
                tracecomplexinfo(command.CommandText);
                numRows = command.ExecuteNonQuery();
            }

            // Grammars flagged IntermediateNeedsCommit get a separate "commit" on the same command
            // and under the same lock; every insert in this file is followed the same way.
            if (pg.IntermediateNeedsCommit)
            {
                command.CommandText = "commit";
                lock (ccm.Connection)
                {
                    tracecomplexinfo(command.CommandText);
                    command.ExecuteNonQuery();
                }
            }


            // The returned clause joins each key of the temp table to the same key on the class
            // alias, separated by " AND".
            joinClause = new StringBuilder();
            foreach (string pk in classinfo.PrimaryKeys)
            {
                if (joinClause.Length > 0) joinClause.Append(" AND");
                joinClause.Append(pg.CreateJoinStatement(tempTable, pk, SortHelper.GetTableAlias(classinfo, pk), pk, classinfo));
            }

            JoinInfo ji = new JoinInfo(tempTable, joinClause.ToString(), ccm, timeout);
            ji.numRows = numRows;
            ji.sortClause = "Order by Ranking";
            // journalViewName comes from the caller's or the fresh JoinInfo, and is null when
            // joinInfo was dropped for having no conditions.
            ji.journalViewName = (joinInfo != null) ? joinInfo.journalViewName : null;
            return ji;
        }

        /// <summary>
        /// Filters cih's table by whereClause and stores the props values of matching rows in a new
        /// temp table. For each prop, " AND &lt;type name&gt;.&lt;prop&gt; is not null" is
        /// appended, qualified by the type's short name, so rows with null link values never enter
        /// the table.
        /// </summary>
        private JoinInfo runJoin(string[] props, ComplexCollectionManager ccm, ClassInfoHolder cih, JoinInfo ji, string whereClause, object[] whereArgs, int timeout, ProviderGrammar.minmaxdatetimes mx)
        {
            string tempTable = CreateTempTable(props, cih, ccm, false);

            DbCommand command = ccm.Connection.CreateCommand();

            ProviderGrammar pg = cih.ProviderGrammar;

            if (string.IsNullOrEmpty(whereClause))
                whereClause = "";
            foreach (string prop in props)
            {
                whereClause += string.Format(" AND {0}.{1} is not null", cih.ObjectType.Name, prop);
            }
            // The clause goes through WhereClause.FixClause first; the grammar then selects props
            // under ji's joins, and the insert prefix is added to that text.
            pg.ParseComplexOPathSqlEX(WhereClause.FixClause(whereClause), command, whereArgs, props, false, ji, false, mx);

            command.CommandText = "Insert into " + tempTable + " " + command.CommandText;
            command.CommandTimeout = timeout;
            lock (ccm.Connection)
            {
                tracecomplexinfo(command.CommandText);
                int rows = command.ExecuteNonQuery();
            }

            if (pg.IntermediateNeedsCommit)
            {
                command.CommandText = "commit";
                lock (ccm.Connection)
                {
                    tracecomplexinfo(command.CommandText);
                    command.ExecuteNonQuery();
                }
            }


            // The returned clause links each prop in the temp table back to the same prop on cih's
            // alias.
            StringBuilder joinClause = new StringBuilder();
            for (int i = 0; i < props.Length; i++)
            {
                if (i > 0) joinClause.Append(" AND");
                joinClause.Append(pg.CreateJoinStatement(tempTable, props[i], SortHelper.GetTableAlias(cih, props[i]), props[i], cih));
            }

            return new JoinInfo(tempTable, joinClause.ToString(), ccm, timeout);
        }

        /// <summary>
        /// Builds a table of the primary keys of cih's rows that have no match in table. It left
        /// joins the class table to table on all keys and keeps rows where table's first key came
        /// back null. It returns the new table's name and leaves table itself in place.
        /// </summary>
        private string negateTable(string table, ClassInfoHolder cih, ComplexCollectionManager ccm, int timeout, ProviderGrammar.minmaxdatetimes mx)
        {
            string tempTable = CreateTempTable(cih.PrimaryKeys, cih, ccm, false);
            DbCommand command = ccm.Connection.CreateCommand();

            ProviderGrammar pg = cih.ProviderGrammar;

            // The outer select lists bare key names. In the inner select the first key is
            // qualified by SchemaTableName and the rest by Table, through the separator given to
            // string.Join.
            command.CommandText = string.Format("Insert into {0} select {1} from ( select {2}.{3}, {4}.{5} as MightBeNull from {2} left outer join {4} ",
                tempTable, string.Join(",", cih.PrimaryKeys), cih.SchemaTableName, string.Join("," + cih.Table + ".", cih.PrimaryKeys), table, cih.PrimaryKeys[0]);

            List<string> joinClauses = new List<string>();
            foreach (string pk in cih.PrimaryKeys)
                joinClauses.Add(String.Format("{0}.{2} = {1}.{2}", cih.SchemaTableName, table, pk));

            string jw = string.Empty;
            // Journal time limits apply only when mx is given and the class has both MESSAGEUTC
            // and SERVERUTC, matched without case. The resulting where sits inside the derived
            // table, so it narrows rows before the null test; an empty result adds nothing.
            if (mx != null && cih.Properties.Contains("MESSAGEUTC", StringComparer.OrdinalIgnoreCase) &&
                              cih.Properties.Contains("SERVERUTC", StringComparer.OrdinalIgnoreCase))
            {
                jw = SqlServerJournalGrammar.AdditionalJoinInfo(mx, command, cih.SchemaTableName);
                if (!string.IsNullOrWhiteSpace(jw))
                    jw = " where " + jw;
                else
                    jw = string.Empty;
            }
            command.CommandText += string.Format("on {0} {1} ) as NegateJoin where NegateJoin.MightBeNull is null", string.Join(" AND ", joinClauses), jw);
            command.CommandTimeout = timeout;
            lock (ccm.Connection)
            {
                tracecomplexinfo(command.CommandText);
                int rows = command.ExecuteNonQuery();
            }

            if (pg.IntermediateNeedsCommit)
            {
                command.CommandText = "commit";
                lock (ccm.Connection)
                {
                    tracecomplexinfo(command.CommandText);
                    command.ExecuteNonQuery();
                }
            }
            return tempTable;
        }

        /// <summary>
        /// Merges the two tables in ji into a new one: INTERSECT for AND and AND_NOT_IN, UNION for
        /// OR and OR_NOT_IN. Any other operand copies just the first table. Both are read with
        /// select *, so their columns must match props in order. The negate flag is carried over.
        /// </summary>
        private JoinInfo runJoin(string[] props, ComplexCollectionManager ccm, ClassInfoHolder cih, JoinInfo ji, WhereClause.logicalOperator operand, int timeout, ProviderGrammar.minmaxdatetimes mx)
        {
            if (ji.joinTables.Count != 2)
            {
                throw new Exception("intermediate join works on two tables only.... ");
            }

            string tempTable = CreateTempTable(props, cih, ccm, false);

            DbCommand command = ccm.Connection.CreateCommand();

            ProviderGrammar pg = cih.ProviderGrammar;

            command.CommandText = "Insert into " + tempTable + " select * from " + ji.joinTables[0];
            switch (operand)
            {
                case WhereClause.logicalOperator.AND:
                case WhereClause.logicalOperator.AND_NOT_IN:
                    command.CommandText += string.Format(" INTERSECT Select * from {0}", ji.joinTables[1]);
                    break;
                case WhereClause.logicalOperator.OR:
                case WhereClause.logicalOperator.OR_NOT_IN:
                    command.CommandText += string.Format(" UNION Select * from {0}", ji.joinTables[1]);
                    break;

            }

            command.CommandTimeout = timeout;
            lock (ccm.Connection)
            {
                tracecomplexinfo(command.CommandText);
                int rows = command.ExecuteNonQuery();
            }

            if (pg.IntermediateNeedsCommit)
            {
                command.CommandText = "commit";
                lock (ccm.Connection)
                {
                    tracecomplexinfo(command.CommandText);
                    command.ExecuteNonQuery();
                }
            }

            // The returned clause ties each prop of the merged table to cih's alias.
            StringBuilder joinClause = new StringBuilder();
            for (int i = 0; i < props.Length; i++)
            {
                if (i > 0) joinClause.Append(" AND");
                joinClause.Append(pg.CreateJoinStatement(tempTable, props[i], SortHelper.GetTableAlias(cih, props[i]), props[i], cih));
            }

            JoinInfo tempTableJoin = new JoinInfo(tempTable, joinClause.ToString(), ccm, timeout);
            if (ji.was_negate) tempTableJoin.was_negate = true;
            return tempTableJoin;
        }

        /// <summary>
        /// Builds the temp table join for one where clause, with the operand that links it to its
        /// siblings. For the three NOT IN operands, the last table is swapped for its complement
        /// within the primary type. The old table is dropped when real temp tables are used. AND
        /// and AND_NOT_IN then get " AND " prefixed, OR and OR_NOT_IN get " OR ", and plain NOT_IN
        /// gets no prefix.
        /// </summary>
        private JoinInfo BuildJoin(WhereClause whereClause, string primaryTableName, DataServiceCollectionMapping[] mappings, ComplexCollectionManager ccm, int timeout, ProviderGrammar.minmaxdatetimes mx, bool saveIntermediates)
        {
            JoinInfo twigJoin = BuildJoin2(whereClause, primaryTableName, mappings, ccm, timeout, mx, saveIntermediates);

            switch (whereClause.Operand)
            {
                case WhereClause.logicalOperator.NOT_IN:
                case WhereClause.logicalOperator.AND_NOT_IN:
                case WhereClause.logicalOperator.OR_NOT_IN:

                    //last table should have a not join, rewire...
                    Type t = TypeManager.Instance[WhereClause.GetTypeFromTableName(primaryTableName)];
                    ClassInfoHolder cih = DataServiceEngine.Instance.GetClassInfo(t);

                    int index = twigJoin.joinTables.Count - 1;

                    string notjointable = negateTable(twigJoin.joinTables[index], cih, ccm, timeout, mx);

                    // The clause is rewritten by text replacement, so every occurrence of the old
                    // table name changes to the new one.
                    twigJoin.joinClause = twigJoin.joinClause.Replace(twigJoin.joinTables[index], notjointable);
                    if (_use_temp_table)
                        ccm.DropTable(twigJoin.joinTables[index]);

                    twigJoin.joinTables[index] = notjointable;
                    twigJoin.was_negate = true;
                    break;
            }

            switch (whereClause.Operand)
            {
                case WhereClause.logicalOperator.AND:
                case WhereClause.logicalOperator.AND_NOT_IN:
                    twigJoin._joinClause = " AND " + twigJoin._joinClause;
                    break;
                case WhereClause.logicalOperator.OR:
                case WhereClause.logicalOperator.OR_NOT_IN:
                    twigJoin._joinClause = " OR " + twigJoin._joinClause;
                    break;
            }

            return twigJoin;
        }

        /// <summary>
        /// A clause with no group goes straight to MakeIntermediates, from the primary table to the
        /// clause's table. For a group, each non-journal subclause is built recursively and its
        /// tables gathered. As soon as two are held, they are folded into one table using the later
        /// subclause's operand, and the clause text restarts from that table. For a, b, c this
        /// gives ((a op_b b) op_c c).
        /// </summary>
        private JoinInfo BuildJoin2(WhereClause whereClause, string primaryTableName, DataServiceCollectionMapping[] mappings, ComplexCollectionManager ccm, int timeout, ProviderGrammar.minmaxdatetimes mx, bool saveIntermediates)
        {
            if (whereClause.SubGroup != null)
            {
                JoinInfo ji = new JoinInfo(timeout);
                // A group that is empty, or holds only one journal inner join, yields a JoinInfo
                // with no tables.
                if (whereClause.SubGroup.Count == 0 || (whereClause.SubGroup.Count == 1 && whereClause.SubGroup[0].IsJournalInnerJoin))
                    return ji;
                StringBuilder joinClause = new StringBuilder();
                joinClause.Append("(");
                foreach (WhereClause subClause in whereClause.SubGroup)
                {
                    if (!subClause.IsJournalInnerJoin)
                    {
                        JoinInfo ji_r = BuildJoin(subClause, primaryTableName, mappings, ccm, timeout, mx, saveIntermediates);
                        ji.joinTables.AddRange(ji_r.joinTables);
                        joinClause.Append(ji_r.joinClause);
                        if (ji_r.was_negate)
                            ji.was_negate = true;

                        if (ji.joinTables.Count > 1)
                        {
                            Type t = TypeManager.Instance[WhereClause.GetTypeFromTableName(primaryTableName)];
                            ClassInfoHolder cih = DataServiceEngine.Instance.GetClassInfo(t);
                            ji = runJoin(cih.PrimaryKeys, ccm, cih, ji, subClause.Operand, timeout, mx);
                            joinClause = new StringBuilder();
                            joinClause.Append("(");
                            joinClause.Append(ji.joinClause);
                        }
                    }
                }

                // The group's clause is wrapped in parentheses; after a fold it holds only the
                // folded table's clause.
                joinClause.Append(") ");
                ji.joinClause = joinClause.ToString();
                return ji;
            }
            return MakeIntermediates(primaryTableName, whereClause.TableName, mappings, whereClause.Clause, whereClause.Args, ccm, null, timeout, mx, saveIntermediates);

        }

        /// <summary>
        /// Turns one condition on toTableName into a temp table of fromTableName's primary keys. It
        /// filters the target type first, then walks the mapping chain from its last link back to
        /// the first. Each hop joins the current table to the parent type and keeps the next link's
        /// columns. If either name is null nothing runs, and joinInfo, or an empty one, is
        /// returned.
        /// </summary>
        private JoinInfo MakeIntermediates(string fromTableName, string toTableName, DataServiceCollectionMapping[] mappings, string whereClause, object[] whereArgs, ComplexCollectionManager ccm, JoinInfo joinInfo, int timeout, ProviderGrammar.minmaxdatetimes mx, bool saveIntermediates)
        {
            if (fromTableName == null || toTableName == null)
            {
                if (joinInfo == null)
                    return new JoinInfo(timeout);

                return joinInfo;
            }

            // A null path throws MAPPING_EXCEPTION. An empty path is replaced by an identity
            // mapping from the from type to itself over its primary keys.
            DataServiceCollectionMapping[] emap = GetMapping(fromTableName, toTableName, mappings, 0);
            if (emap == null)
                throw new DataServiceException("MAPPING_EXCEPTION",
                    new Exception(string.Format("Could not get from table {0} to table {1}", fromTableName, toTableName)));

            if (emap.Length == 0)
            {
                Type identityType = TypeManager.Instance[WhereClause.GetTypeFromTableName(fromTableName)];
                ClassInfoHolder identityInfo = DataServiceEngine.Instance.GetClassInfo(identityType);

                DataServiceCollectionMapping identityMapping = new DataServiceCollectionMapping(identityType, identityType, identityInfo.PrimaryKeys, identityInfo.PrimaryKeys);
                emap = new DataServiceCollectionMapping[1];
                emap[0] = identityMapping;
            }

            string fromTable = toTableName;
            Type type = TypeManager.Instance[WhereClause.GetTypeFromTableName(fromTable)];
            ClassInfoHolder cih = DataServiceEngine.Instance.GetClassInfo(type);

            // The first table holds the last mapping's child link columns for every target row
            // matching the where clause.
            string[] columns = emap[emap.Length - 1].ChildLinkProperties;

            joinInfo = runJoin(columns, ccm, cih, joinInfo, whereClause, whereArgs, timeout, mx);

            string table = joinInfo.joinTables[0];
            string[] tableColumns = new string[0];
            // Example with path A to B to C and a condition on C: emap[1] maps B to C and emap[0]
            // maps A to B. At i = 1, the C table joins B and keeps emap[0]'s child columns. At i =
            // 0, that joins A and keeps A's primary keys, which are the result.
            for (int i = emap.Length - 1; i >= 0; i--)
            {
                DataServiceCollectionMapping dscm = emap[i];
                string toType = dscm.ChildTypeFullName;
                string fromType = dscm.ParentTypeFullName;
                columns = dscm.ChildLinkProperties;
                string[] parentColumns = dscm.ParentLinkProperties;

                Type parentType = TypeManager.Instance[WhereClause.GetTypeFromTableName(fromType)];
                ClassInfoHolder parentInfo = DataServiceEngine.Instance.GetClassInfo(parentType);
                ProviderGrammar pg = parentInfo.ProviderGrammar;

                if (i == 0)
                    tableColumns = parentInfo.PrimaryKeys;
                else
                    tableColumns = emap[i - 1].ChildLinkProperties;

                string newTable = CreateTempTable(tableColumns, parentInfo, ccm, false);

                DbCommand command = ccm.Connection.CreateCommand();

                // An empty clause becomes "1 = 1", and the same clause and arguments are parsed
                // again at every hop against the parent type.
                if (string.IsNullOrEmpty(whereClause))
                    whereClause = "1 = 1";

                // Child columns of the current table pair with parent columns on the parent alias
                // by index, so both lists must line up and parentColumns cannot be the longer.
                StringBuilder joinClause = new StringBuilder();
                joinClause.Append("(");
                for (int j = 0; j < parentColumns.Length; j++)
                {
                    if (j > 0)
                        joinClause.Append(" AND");
                    joinClause.Append(pg.CreateJoinStatement(table, columns[j], SortHelper.GetTableAlias(parentInfo, parentColumns[j]), parentColumns[j], parentInfo));
                }
                string isnull = "";
                foreach (string pk in tableColumns)
                {
                    if (isnull.Length > 0)
                        isnull += " AND ";
                    isnull += String.Format("{0}.{1} is not null", SortHelper.GetTableAlias(parentInfo, pk), pk);
                }
                joinClause.Append(")");
                JoinInfo ini = new JoinInfo(table, joinClause.ToString(), ccm, timeout);
                // With saveIntermediates, the join to each hop's parent is recorded on the manager
                // under the parent type name, except when the parent is the target type. Source
                // tables are then kept, not dropped.
                if (saveIntermediates && !fromType.Equals(toTableName, StringComparison.OrdinalIgnoreCase))
                    ccm.addIntermediate(fromType, ini);

                pg.ParseComplexOPathSqlEX(WhereClause.FixClause(whereClause), command, whereArgs,  tableColumns, false, ini, false, mx);

                // An IN statement from the collection criteria applies only at the hop whose
                // parent type full name equals its InStatementType, ignoring case.
                if (ccm.Criteria.CollectionCriteria.InStatementInfo != null && string.Compare(ccm.Criteria.CollectionCriteria.InStatementInfo.InStatementType, parentType.FullName, true) == 0)
                {
                    string statement = command.CommandText;
                    pg.ApplyInStatement(ref statement, ccm.Criteria.CollectionCriteria.InStatementInfo);
                    command.CommandText = statement;
                }

                // The not-null test on the kept columns is appended after the generated text with
                // "And", so that text must end in a condition.
                command.CommandText = "Insert into " + newTable + " " + command.CommandText + " And ( " + isnull + " )";

                command.CommandTimeout = timeout;
                lock (ccm.Connection)
                {
                    tracecomplexinfo(command.CommandText);
                    int rows = command.ExecuteNonQuery();
                }

                if (pg.IntermediateNeedsCommit)
                {
                    command.CommandText = "commit";
                    lock (ccm.Connection)
                    {
                        tracecomplexinfo(command.CommandText);
                        command.ExecuteNonQuery();
                    }
                }
                // Without saved intermediates and with real temp tables, each hop's input table is
                // dropped once the next is filled, so only the final table remains.
                if (_use_temp_table && !saveIntermediates)
                    ccm.DropTable(table);

                table = newTable;
            }

            // now get table columns
            StringBuilder jc = new StringBuilder();
            // After the loop, table holds the from type's primary keys from the i = 0 hop, and the
            // returned clause joins each of them to the from type's alias.
            jc.Append("(");

            string nfpType = fromTableName;
            Type fromTableType = TypeManager.Instance[WhereClause.GetTypeFromTableName(nfpType)];
            ClassInfoHolder fromTableInfo = DataServiceEngine.Instance.GetClassInfo(fromTableType);
            for (int i = 0; i < tableColumns.Length; i++)
            {
                if (i > 0)
                    jc.Append(" AND");
                jc.Append(fromTableInfo.ProviderGrammar.CreateJoinStatement(table, tableColumns[i], SortHelper.GetTableAlias(fromTableInfo, tableColumns[i]), tableColumns[i], fromTableInfo));
            }
            jc.Append(")");


            return new JoinInfo(table, jc.ToString(), ccm, timeout);
        }
    }
}
