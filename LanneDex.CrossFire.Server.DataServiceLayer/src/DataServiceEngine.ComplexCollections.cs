/*
 * Builds multi-table result sets, one table per requested type, from either a stored query object
 * or a WHERE clause string. The public FindComplexCollection turns the request into a WhereClause.
 * The internal overload opens a connection for the primary type, regroups the clause, works out
 * journal date bounds, builds and sorts the join, and registers it with
 * ComplexCollectionPageManager under a paging GUID. GetComplexCollectionTables then uses that GUID
 * to read one page, build one DataServiceCollection per type and register extra GUIDs for related
 * tables. A call that passes a PagingGuid skips query building and reuses the stored join state,
 * including the stored WhereClause.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Globalization;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Data;
using System.Data.Common;    // for factory, avoid changing all Command/Connection
using System.Data.OleDb;    // just for convert exception messages.
using System.Linq;
using TORLEVO.Enterprise;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
	/// <summary>
	/// The actual underlying engine that does all the work of the DataServiceLayer.
	/// This class uses an internal TraceSwitch to direct various debug information.
	/// </summary>
	public sealed partial class DataServiceEngine : IDataServiceEngine, IPlatformComponent, IAuditServiceProvider, IRelationalProvider
	{
		#region IDataServiceEngine Members Implementation

		/// <summary>
		/// Retrieves a collection of objects that contains the related objects in each row of the collection.
		/// </summary>
		/// <param name="criteria">The criteria to use in executing the complex search.</param>
		/// <param name="dataConversions">The collection of data provider conversions to use to execute the search.</param>
        /// <param name="localizationInfo">The information to use to localize any metadata strings.</param>
		/// <returns>The collection of objects matching the criteria supplied.</returns>
		/// <exception cref="InvalidNumberOfArgumentsException">Thrown if the number of arguments required by the where clause does not match the supplied number of arguments.</exception>
		/// <exception cref="DataServiceException">Thrown if a database exception occurs when calling the method.</exception>
		public ComplexDataServiceCollection FindComplexCollection(ComplexCollectionCriteria criteria
                                                                , Dictionary<Type, Type> dataConversions
                                                                , LocalizationInfo localizationInfo)
        {
            // Each type name is paired with the Properties entry at the same index. A repeated
            // type name makes Dictionary.Add throw, and Properties must have at least as many
            // entries as Types. When Types is null the dictionary stays empty.
            Dictionary<string, string[]> tableNameOfCollectionMembersWithColumns = new Dictionary<string, string[]>(((criteria.Types != null) ? criteria.Types.Length : 0));

            int i = 0;
            if (criteria.Types != null)
            {
                foreach (string type in criteria.Types)
                {
                    tableNameOfCollectionMembersWithColumns.Add( type, criteria.Properties[i++]);
                }
            }

            WhereClause wc = null;
            // A null CollectionCriteria is replaced by a default one, so the QueryObjectID and
            // WhereClause reads below need no null checks.
            CollectionCriteria c = (criteria.CollectionCriteria != null) ? criteria.CollectionCriteria : new CollectionCriteria();
            // The stored query object path is taken only for a positive QueryObjectID and only on
            // a first call. When a PagingGuid is present, control falls through to the
            // blank-clause branch instead.
            if (c.QueryObjectID > 0)
            #region Using Query Object
            {
                // Only execute the query on the first call if more than one page is requested.
                if (criteria == null || string.IsNullOrEmpty(criteria.PagingGuid))
                {
                    // Every failure in this block is rethrown at the end as DATA_SERVICE_EXCEPTION
                    // with the original as the inner exception, including the INVALID_PRIMARY_KEY
                    // raised for a missing query object.
                    try
                    {
                         // Need to get the MD type for the query object.
                        Type qot = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.Query"];

                        // Retrieve the query object and execute the query.
                        DataServiceObject queryObject = FindByPrimaryKey(new ObjectKey(qot, c.QueryObjectID), false);
					    if (queryObject == null)
						    throw new DataServiceException("INVALID_PRIMARY_KEY", "LanneDex.CrossFire.Common.Objects.Query", c.QueryObjectID);

						// The query object's properties are read through reflection, with both
						// public and non-public flags, so the Query type need not be referenced at
						// compile time.
						object queryExpression = qot.InvokeMember("QueryExpression", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty, null, queryObject, null);
                        ArrayList qoArgs = (ArrayList) qot.InvokeMember("WhereArgs", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty, null, queryObject, null);

                        Type qoeType = TypeManager.Instance["LanneDex.CrossFire.Common.Shared.QueryExpression"];
                        // The static Encode method turns the query expression into bytes. These
                        // are read as ASCII text to form the where string for the overload that
                        // takes a string clause.
                        byte[] queryExpressionBytes = (byte[])qoeType.InvokeMember("Encode", BindingFlags.InvokeMethod|BindingFlags.NonPublic|BindingFlags.Public|BindingFlags.Static, null, null, new object[] {queryExpression});
                        ASCIIEncoding qeEncoding = new ASCIIEncoding();
                        string where = qeEncoding.GetString(queryExpressionBytes);

                        Type dqbType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.DataQueryBase"];
                        string primaryQueryType = (string) qoeType.InvokeMember("PrimaryQueryType", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty, null, queryExpression, null);

                        // A DataQueryBase instance is created through its default constructor, and
                        // its descriptor is built for the expression's primary query type before
                        // any mapping is requested.
                        object qob = dqbType.InvokeMember(null, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null);
						object desc = dqbType.InvokeMember("CreateDescriptor", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, qob, new object[] { primaryQueryType });
                        Type[] qtypes = (Type[]) qoeType.InvokeMember("QueryTypes", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty, null, queryExpression, null);

                        Dictionary<string, DataServiceCollectionMapping> map = new Dictionary<string,DataServiceCollectionMapping>();
                        // GetMapping fills map once per query type, receiving the same descriptor
                        // and table dictionary each time. Its return value is ignored, so map is
                        // its only output.
                        foreach (Type type in qtypes)
                        {
                            dqbType.InvokeMember("GetMapping", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod | BindingFlags.IgnoreReturn, null, qob, new object[] { type.FullName, desc, map, tableNameOfCollectionMembersWithColumns });
                        }
                        int len = (criteria.Mappings == null) ? 0 : criteria.Mappings.Length;
                        // Query-derived mappings fill the first map.Count slots and the caller's
                        // Mappings follow. For example, two map entries and one supplied mapping
                        // give three slots: indices 0 and 1 from map, index 2 from
                        // criteria.Mappings[0].
                        DataServiceCollectionMapping[] dscms = new DataServiceCollectionMapping[map.Count + len];
                        i = 0;
                        foreach (KeyValuePair<string, DataServiceCollectionMapping> entry in map)
                        {
                            dscms[i++] = entry.Value;
                        }
                        for (int j = 0; j < len; j++)
                        {
                            dscms[map.Count+j] = criteria.Mappings[j];
                        }

                        return FindComplexCollection(tableNameOfCollectionMembersWithColumns, where, c, dataConversions, localizationInfo, dscms);
                    }
                    catch (Exception exception)
                    {
                        throw new DataServiceException("DATA_SERVICE_EXCEPTION", exception);
                    }
                }
            }
            # endregion Using Query Object
            // A WhereClause is parsed only on a first call (no PagingGuid) with a non-blank
            // clause. Paging calls and calls without a clause get the blank clause below.
            if (string.IsNullOrEmpty(criteria.PagingGuid)
                && c.WhereClause != null && 0 < c.WhereClause.Trim().Length)
            #region Using WHERE Clause
            {
                try
                {
                    // Parsing binds the clause to its arguments. A failure is traced with the type
                    // names, raw clause, start row and GUID when the error trace level is on, and
                    // then rethrown.
                    wc = new WhereClause(c.WhereClause, c.Arguments);
                    wc.PrimaryObjectType = criteria.PrimaryType;   // set so group detection knows which cols to not have to precede with a table name.
                    FixWhereClause(wc);
                }
                catch (Exception e)
                {
                    if (traceComplex.TraceError)
                    {
                        StringBuilder types = new StringBuilder();
                        foreach (string type in tableNameOfCollectionMembersWithColumns.Keys)
                        {
                            types.AppendFormat("{0} ",type);
                        }
                        StringBuilder args = new StringBuilder();
                        args.AppendFormat("s:{0} pg:{1}", criteria.StartRow, (criteria.PagingGuid!= null) ? criteria.PagingGuid : "NOGUID");
                        Trace.WriteLine(
                                    String.Format(CultureInfo.CurrentCulture, "DataServiceEngine.FindComplexCollection({0}, {1}, {2})",
                                                    types,
                                                    c.WhereClause,
                                                    args),
                                                    "Method");
                    }
                    throw e;
                }
            }
            # endregion Using WHERE Clause
            else
            #region Create blank WhereClause
            {
                // The blank clause still carries the primary type, because the internal overload
                // and its join building read it from the clause.
                wc = new WhereClause();
                wc.PrimaryObjectType = criteria.PrimaryType;
            }
            #endregion Create blank WhereClause

            return FindComplexCollection(tableNameOfCollectionMembersWithColumns, wc, criteria, dataConversions, localizationInfo);
        }


        /// <summary>
        /// Retrieves a collection of objects that contains the related objects in each row of the collection.
        /// </summary>
        /// <param name="tableNameOfCollectionMembersWithColumns"></param>
        /// <param name="wc">The where clause.</param>
        /// <param name="criteria">The complex criteria to use in executing the complex search.</param>
        /// <param name="dataConversions">The collection of data provider conversions to use to execute the search.</param>
        /// <param name="localizationInfo">The information to use to localize any metadata strings.</param>
        /// <returns>The collection of objects matching the criteria supplied.</returns>
        /// <exception cref="InvalidNumberOfArgumentsException">Thrown if the number of arguments required by the where clause does not match the supplied number of arguments.</exception>
        /// <exception cref="DataServiceException">Thrown if a database exception occurs when calling the method.</exception>
        internal ComplexDataServiceCollection FindComplexCollection(Dictionary<string,string[]> tableNameOfCollectionMembersWithColumns
                                                                    , WhereClause wc
                                                                    , ComplexCollectionCriteria criteria
                                                                    , Dictionary<Type, Type> dataConversions
                                                                    , LocalizationInfo localizationInfo)
        {
            ComplexDataServiceCollection result = null;
            // A null Mappings array is replaced locally by one default mapping for join building.
            // criteria.Mappings itself is left unchanged.
            DataServiceCollectionMapping[] mappings = criteria.Mappings;
            if (criteria.CollectionCriteria == null)
            {
                // This replaces a null CollectionCriteria on the caller's criteria object, not on
                // a copy, so later page calls see it too.
                criteria.CollectionCriteria = new CollectionCriteria();
            }
            if (mappings == null)
            {
                mappings = new DataServiceCollectionMapping[] {new DataServiceCollectionMapping()};
            }
            ComplexCollectionManager ccm = null;

            // This entry trace is written only when the trace switch allows informational output.
            if (traceComplex.TraceInfo)
            {
                StringBuilder types = new StringBuilder();
                foreach (string type in tableNameOfCollectionMembersWithColumns.Keys)
                {
                    types .AppendFormat("{0} ",type);
                }
                StringBuilder args = new StringBuilder();
                args.AppendFormat("s:{0} pg:{1}", criteria.StartRow, (criteria.PagingGuid != null) ? criteria.PagingGuid : "NOGUID");
                Trace.WriteLine(
							string.Format ( CultureInfo.CurrentCulture, "DataServiceEngine.FindComplexCollection({0}, {1}, {2})",
											types,
											wc,
											args),
											"Method");
            }
            try
            {
                // An empty GUID marks a first request. In that case the join is built and
                // registered here; otherwise only the page read at the end runs.
                string guid = criteria.PagingGuid;
                if (string.IsNullOrEmpty(guid))
                {
                    // The provider factory and connection string both come from the class info of
                    // the primary type, so the whole join runs on that type's database.
                    Type type = TypeManager.Instance[WhereClause.GetTypeFromTableName(criteria.PrimaryType)];
                    ClassInfoHolder ch = Instance.GetClassInfo(type);
                    DbProviderFactory factory = DbProviderFactories.GetFactory(ch.ProviderName);
                    DbConnection con =  factory.CreateConnection();
                    // The manager is created with the connection before the connection is opened.
                    // It is then passed into BuildJoin and RunSortedJoin, and the connection is
                    // not closed in this method.
                    ccm = new ComplexCollectionManager(con, _use_temp_table, criteria);
                    con.ConnectionString = ch.ConnectionString;
                    con.Open();
                    // The clause is regrouped in a fixed order: general subgroups first, then the
                    // JournalLogBase and AuditLog groupings, then operator precedence is fixed,
                    // and last one subgroup is made for each type implementing IJournal.
                    wc.CombineSubGroup(null);
                    Type[] journalTypes = TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IJournal");
                    wc.CombineSubGroupings("LanneDex.CrossFire.Common.Objects.JournalLogBase");
                    wc.CombineSubGroupings("LanneDex.CrossFire.Common.Objects.AuditLog");
                    wc.FixOperatorPrecedence();
                    foreach (Type journalType in journalTypes)
                    {
                        wc.CombineSubGroup(journalType.FullName);
                    }
                    ProviderGrammar.minmaxdatetimes minmax;
                    // The journal date bounds come from the regrouped clause. They may be null,
                    // because fetchJournalMinMaxDates returns null on any failure.
                    minmax = fetchJournalMinMaxDates(wc, con);
                    // TransactionTimeout is taken as minutes and turned into seconds: 5 gives 300.
                    // Zero or a negative value falls back to TransactionTimeoutInSeconds.
                    int transactionTimeout = criteria.CollectionCriteria.TransactionTimeout * 60;
                    if (transactionTimeout <= 0)
                    {
                        transactionTimeout = TransactionTimeoutInSeconds;
                    }
                    // The SAppendJoin option is passed to BuildJoin as a flag.
                    bool isjoinfo = (criteria.CollectionCriteria.CollectionOptions & CollectionOptions.SAppendJoin) == CollectionOptions.SAppendJoin;
                    JoinInfo ji = BuildJoin(wc, criteria.PrimaryType, mappings, ccm, transactionTimeout, minmax, isjoinfo);
                    // The inner join is added only when BuildJoin did not report a negated join.
                    if (!ji.was_negate)
                    { 
                        BuildJoinInnerJoin(ch, wc, mappings, ji); 
                    }
                    // The sorted join replaces ji, so the object registered below is the sorted
                    // one.
                    ji = RunSortedJoin(ch, ji, criteria.CollectionCriteria.Sort, ccm, transactionTimeout, minmax);

	                // Add returns the new paging GUID. The regrouped clause and date bounds are
	                // then attached to the registered entry, because later page calls arrive with
	                // a blank WhereClause and read ji.wc from here instead.
	                guid = ComplexCollectionPageManager.Add(ji);
                    ComplexCollectionPageManager.Find(guid, transactionTimeout * 60).wc = wc;
                    ComplexCollectionPageManager.Find(guid, transactionTimeout * 60).mx = minmax;
                }
                // First calls and paging calls both end here, reading a page through the GUID.
                result =  GetComplexCollectionTables(tableNameOfCollectionMembersWithColumns, criteria, dataConversions, localizationInfo, guid);
            }
            
            catch(DataServiceException dse)
            {
                // A DataServiceException is always traced, whatever the switch level, and then
                // rethrown unchanged with its stack intact.
                StringBuilder types = new StringBuilder();
                foreach (string type in tableNameOfCollectionMembersWithColumns.Keys)
                {
                    types .AppendFormat("{0} ",type);
                }
                StringBuilder args = new StringBuilder();
                args.AppendFormat("s:{0} pg:{1}", criteria.StartRow, (criteria.PagingGuid != null) ? criteria.PagingGuid : "NOGUID");
                Trace.WriteLine(
							string.Format ( CultureInfo.CurrentCulture, "DataServiceEngine.FindComplexCollection({0}, {1}, {2})",
											types,
											wc,
											args),
											"Method");
                throw; 
            }
            catch(Exception e)
            {
                // Any other exception is traced the same way and wrapped as
                // INVALID_CLASSTYPE_VALUE.
                StringBuilder types = new StringBuilder();
                foreach (string type in tableNameOfCollectionMembersWithColumns.Keys)
                {
                    types .AppendFormat("{0} ",type);
                }
                StringBuilder args = new StringBuilder();
                args.AppendFormat("s:{0} pg:{1}", criteria.StartRow, (criteria.PagingGuid != null) ? criteria.PagingGuid : "NOGUID");
                Trace.WriteLine(
							string.Format ( CultureInfo.CurrentCulture, "DataServiceEngine.FindComplexCollection({0}, {1}, {2})",
											types,
											wc,
											args),
											"Method");
				throw new DataServiceException("INVALID_CLASSTYPE_VALUE", e, null);
            }

            return (result);
        }
        /// <summary>
        /// This works recursively over the clause tree. A clause with its own text is parsed
        /// directly. A group without text merges the four date lists of all its subgroups and
        /// reduces them together. Any exception, including one from a subgroup, makes the result
        /// null.
        /// </summary>
        private ProviderGrammar.minmaxdatetimes fetchJournalMinMaxDates(WhereClause wc, DbConnection conn)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(wc.Clause))
                {
                    return fetchOneJournalMinMaxDates(WhereClause.FixClause( wc.Clause), wc.Args, conn);
                }
                ProviderGrammar.minmaxdatetimes ret = new ProviderGrammar.minmaxdatetimes();
                if (wc.SubGroup != null)
                {
                    foreach (WhereClause subwc in wc.SubGroup)
                    {
                        ProviderGrammar.minmaxdatetimes submx = fetchJournalMinMaxDates(subwc, conn);
                        // The subgroup lists are appended, not reduced one at a time. Two
                        // subgroups with one minimum server date each leave two strings in
                        // ret.minServerUTC for FetchDateVals to reduce.
                        ret.maxMessageUTC.AddRange(submx.maxMessageUTC);
                        ret.minMessageUTC.AddRange(submx.minMessageUTC);
                        ret.maxServerUTC.AddRange(submx.maxServerUTC);
                        ret.minServerUTC.AddRange(submx.minServerUTC);
                    }
                }
                // The merged values are resolved against a fresh command that has no parameters
                // added in this method.
                DbCommand command = conn.CreateCommand();
                return FetchDateVals( ret, command);
            }
            catch ( Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// The clause is parsed with the provider grammar of JournalLogBase. The grammar fills the
        /// command's parameters and returns the date lists, which FetchDateVals then resolves
        /// against those parameters. Any failure returns null.
        /// </summary>
        private ProviderGrammar.minmaxdatetimes fetchOneJournalMinMaxDates(string clause, object[] args, DbConnection conn)
        {
            try
            {
                ClassInfoHolder ch = GetClassInfo(TypeManager.Instance["LanneDex.CrossFire.Common.Objects.JournalLogBase"]);
                ProviderGrammar journal_grammer = ch.ProviderGrammar;

                DbCommand command = conn.CreateCommand();
                List<string> tables_needed = new List<string>();

                ProviderGrammar.minmaxdatetimes ret = journal_grammer.ParseComplexOPathSqlEX(clause, command, args, new string[0], false, null, false, null);
                return FetchDateVals(ret, command);
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// Each of the four lists is resolved against the command's parameters into at most one
        /// date. true is passed for the minimum lists and false for the maximum lists.
        /// </summary>
        private ProviderGrammar.minmaxdatetimes FetchDateVals(ProviderGrammar.minmaxdatetimes mx, DbCommand command)
        {
            string prefix = String.Empty;
            DbParameterCollection pc = command.Parameters;

            DateTime? minmesg = SqlServerJournalGrammar.GetDate(mx.minMessageUTC, pc, true);
            DateTime? maxmesg = SqlServerJournalGrammar.GetDate(mx.maxMessageUTC, pc, false);
            DateTime? minsrvr = SqlServerJournalGrammar.GetDate(mx.minServerUTC, pc, true);
            DateTime? maxsrvr = SqlServerJournalGrammar.GetDate(mx.maxServerUTC, pc, false);
            ProviderGrammar.minmaxdatetimes ret = new ProviderGrammar.minmaxdatetimes();

            // Only dates that resolved are kept, each in the sortable "s" form
            // yyyy-MM-ddTHH:mm:ss. The returned lists therefore hold zero or one entry each.
            if (minmesg.HasValue)
                ret.minMessageUTC.Add(minmesg.Value.ToString("s"));
            if (maxmesg.HasValue)
                ret.maxMessageUTC.Add(maxmesg.Value.ToString("s"));
            if (minsrvr.HasValue)
                ret.minServerUTC.Add(minsrvr.Value.ToString("s"));
            if (maxsrvr.HasValue)
                ret.maxServerUTC.Add(maxsrvr.Value.ToString("s"));

            return ret;
        }


		/// <summary>
		/// Retrieves a collection of objects that contains the related objects in each row of the collection.
		/// </summary>
        /// <param name="tableNameOfCollectionMembersWithColumns">The typenames of the objects in the collection</param>
		/// <param name="criteria">The complex criteria to use in executing the complex search.</param>
		/// <param name="dataConversions">The collection of data provider conversions to use to execute the search.</param>
        /// <param name="localizationInfo">The information to use to localize any metadata strings.</param>
		/// <returns>The collection of objects matching the criteria supplied.</returns>
		/// <exception cref="InvalidNumberOfArgumentsException">Thrown if the number of arguments required by the where clause does not match the supplied number of arguments.</exception>
		/// <exception cref="DataServiceException">Thrown if a database exception occurs when calling the method.</exception>
        private ComplexDataServiceCollection GetComplexCollectionTables(Dictionary<string,string[]> tableNameOfCollectionMembersWithColumns
			                              , ComplexCollectionCriteria criteria
                                          , Dictionary<Type, Type> dataConversions
                                          , LocalizationInfo localizationInfo
                                          , string guid)

        {
            // Reads one page for every requested type through the paging GUID and returns them
            // together in one ComplexDataServiceCollection.
            try
            {
                DataServiceCollection primaryCollection = null;
                DataServiceCollectionMapping[] mappings = criteria.Mappings;
                // With more than one type, AddMappingTables may replace both the dictionary and
                // the mappings array through ref, so the loop below walks the replaced dictionary.
                if (tableNameOfCollectionMembersWithColumns.Count > 1) 
                {
                    AddMappingTables(ref tableNameOfCollectionMembersWithColumns, ref mappings, criteria.PrimaryType);
                }

                ComplexDataServiceCollection result = new ComplexDataServiceCollection();

                // A full cleanup request deletes everything registered under the GUID and returns
                // null without reading any rows.
                if (criteria.Cleanup == ComplexCollectionCleanup.All)
                {
                    ComplexCollectionPageManager.DeleteAll(guid);
                    return null;
                }

                // A null lookup means the GUID is no longer registered, and the call fails with
                // DATA_SERVICE_EXCEPTION carrying the GUID in its message.
                if (ComplexCollectionPageManager.Find(guid, 1) == null)
                {
                    Exception e = new Exception(string.Format("Could not find pagingGUID {0} perhaps it has expired", guid));
                    throw new DataServiceException("DATA_SERVICE_EXCEPTION", e, null);
                }
                // A new JoinInfo is made from the registered one. The row-range condition below is
                // appended to this instance's joinClause.
                JoinInfo ji = new JoinInfo( ComplexCollectionPageManager.Find(guid, criteria.CollectionCriteria.TransactionTimeout * 60));
                List<string> additionalGuids = new List<string>();
                additionalGuids.Add(guid);
                WhereClause wc = ji.wc;
                // When a page number is given without a page size, the size is the smallest of
                // MinimumCollectionSizeToPage and every type's MaxPageSize attribute. The start
                // row follows from the page: page 3 of size 50 gives StartRow (3-1)*50+1 = 101.
                if (criteria.CollectionCriteria.PageNumber > 0)
                {
                    if (criteria.CollectionCriteria.PageSize == 0)
                    {
                        int min = MinimumCollectionSizeToPage;
                        foreach (string type in tableNameOfCollectionMembersWithColumns.Keys)
                        {
                            Type ct = TypeManager.Instance[WhereClause.GetTypeFromTableName(type)];
                            ClassInfoHolder ch = Instance.GetClassInfo( ct);
                            MaxPageSize[] attrs = ch.ObjectType.GetCustomAttributes(typeof (MaxPageSize), true) as MaxPageSize[];
                            if (attrs != null && attrs.Length > 0)
                            {
                                min = Math.Min(min, attrs[0].Size);
                            }
                        }
                        criteria.CollectionCriteria.PageSize = min;
                    }
                    criteria.CollectionCriteria.ReturnRowLimit = criteria.CollectionCriteria.PageSize;
                    criteria.StartRow = ((criteria.CollectionCriteria.PageNumber - 1) * criteria.CollectionCriteria.ReturnRowLimit) + 1;
                }
                // Ranking is compared as a half-open range. StartRow 101 with limit 50 appends
                // "Ranking >= 101 and Ranking < 151". A StartRow of 0 is treated as 1, and the
                // SPageNoArgs option is cleared once a limit applies.
                if (criteria.CollectionCriteria.ReturnRowLimit > 0)
                {
                    if (0 == criteria.StartRow)
                        criteria.StartRow = 1;
                    string rcountClause = string.Format(" AND Ranking >= {0} and Ranking < {1}", 
                        criteria.StartRow, criteria.StartRow + criteria.CollectionCriteria.ReturnRowLimit);
                    if ((criteria.CollectionCriteria.CollectionOptions & CollectionOptions.SPageNoArgs) == CollectionOptions.SPageNoArgs)
                    {
                        criteria.CollectionCriteria.CollectionOptions -= CollectionOptions.SPageNoArgs;
                    }
                    ji.joinClause += rcountClause;
                }
                
                Dictionary<string, PriorTable> priorTables = new Dictionary<string, PriorTable>();
                List<DataServiceCollection> tables_to_build_on_thread = new List<DataServiceCollection>();
                foreach (string type in tableNameOfCollectionMembersWithColumns.Keys)
                {
                    // Each type gets its own join derived from a copy of the primary join.
                    // MakeIntermediatesBack also receives priorTables and additionalGuids, so
                    // earlier types can affect later ones.
                    JoinInfo jix = MakeIntermediatesBack(criteria, type, mappings, ji._ccm, new JoinInfo(ji), priorTables, ji.TransactionTimeout, additionalGuids);
                    Type ct = TypeManager.Instance[WhereClause.GetTypeFromTableName(type)];
                    ClassInfoHolder ch = Instance.GetClassInfo( ct);
                    if (jix.joinTables.Count == 0)
                    {
                        jix = null; // no related entries to this table, build canned query for whole table.
                    }
                    int startRow = criteria.StartRow;
                    JoinInfo joinInfo = null;
                    if (jix != null)
                    {
                        joinInfo = new JoinInfo(jix);
                        // A non-primary type with its own join clause is read from its first
                        // ranked row, not from the primary's start row. A limit of 50 appends
                        // "Ranking >= 1 and Ranking < 51" and sets startRow to 0.
                        if(type != criteria.PrimaryType &&
                            jix.joinClause != ji.joinClause &&
                            criteria.CollectionCriteria.ReturnRowLimit > 0)
                        {
                            startRow = 0;
                            joinInfo.joinClause += string.Format(" AND Ranking >= {0} and Ranking < {1}"
                                                    ,startRow + 1, 
                                                    startRow + 1 + criteria.CollectionCriteria.ReturnRowLimit);
                        }
                        else if (0 == criteria.CollectionCriteria.ReturnRowLimit)
                        {
                            // Without any row limit, a joined read is capped at
                            // MinimumCollectionSizeToPage ranked rows.
                            joinInfo.joinClause += string.Format(" And Ranking <= {0}", MinimumCollectionSizeToPage);
                        }
                     }
                    // This is the query to be run whenever we need another page from this DataServiceCollection, so get the TransactionTimeout.
                    CollectionCriteria cirtiria = new CollectionCriteria(ct.FullName, null, null, tableNameOfCollectionMembersWithColumns[type], criteria.CollectionCriteria.CollectionOptions)
                    {
                        TransactionTimeout = ji.TransactionTimeout / 60,
                        ReturnRowLimit = 1,
                        PageNumber = 2
                    };
                    DataServiceCollection table = null;
                    // Builds are serialized on the connection shared through the manager, since
                    // every table of this result uses that one connection.
                    lock(ji._ccm.Connection)
                    {
                        table = BuildDataServiceCollection(cirtiria, CollectionTypeToBuild.ComplexCollection, dataConversions, localizationInfo, ji._ccm, joinInfo, null);
                    }

                    // A single table that fails to build makes the whole result null, not a
                    // partial collection.
                    if (table == null)
                    {
                        return null;
                    }
                    table.DataTable.TableName = type;
                    if (startRow > 0)
                    {
                        table.Criteria.PageNumber = 2; // don't reread on first call
                    }
                    else
                    {
                        table.Criteria.PageNumber = 0; // do read from db on first call because we don't create a temp table to help it.
                    }
                    // The primary table keeps the request's GUID. A non-primary table with its own
                    // join is registered under a new GUID that records the request's GUID as its
                    // parent.
                    ComplexCollectionCriteria cc = new ComplexCollectionCriteria();
                    cc.PagingGuid = guid;
                    if (type != criteria.PrimaryType)
                    { 
                        if (jix != null)
                        {
                            cc.PagingGuid = ComplexCollectionPageManager.Add(jix);
                            jix.parentGuid = guid;
                        }
                    }
                    else
                    {
                        primaryCollection = table;
                    }

                    // When the rows read reach past the related table's total, its paging entry is
                    // deleted. Example: start 0 (counted as 1) plus 30 rows gives 31, which is
                    // more than numRows 30, so the entry goes. This happens only when Cleanup is
                    // None.
                    if (jix != null && type != criteria.PrimaryType && criteria.Cleanup == ComplexCollectionCleanup.None
                        && (startRow == 0 ? 1 : startRow) + table.DataTable.Rows.Count > jix.numRows)
                    {
                        ComplexCollectionPageManager.Delete(cc.PagingGuid, false);
                    }
                    else
                    {
                        // Otherwise a freshly read related table gets its own paging state. Total
                        // pages use ceiling division: 120 rows with page size 50 give (120+49)/50
                        // = 3. Its GUID is also tracked for the lookups below.
                        if (startRow == 0 && jix != null)
                        {
                            if (criteria.CollectionCriteria.ReturnRowLimit != 0)
                            {
                                table.Criteria.PageSize = criteria.CollectionCriteria.ReturnRowLimit;
                            }
                            table.TotalPages = (jix.numRows + table.Criteria.PageSize - 1 ) / table.Criteria.PageSize;
                            table.ComplexCriteria = cc;
                            cc.Properties = new string[][] {cirtiria.Properties};
                            cc.CollectionCriteria = cirtiria;
                            cc.Types = new string[] {cirtiria.TypeFullName};
                            cc.PrimaryType = type;
                            cc.Cleanup = criteria.Cleanup;
                            jix.wc = wc;
                            jix.notPrimary = true;
                            additionalGuids.Add(cc.PagingGuid);
                        }
                    }
                    // && binds tighter than ||. The data store is built whenever there is no WCF
                    // operation context, or when several types are requested with SAppendJoin.
                    if (OperationContext.Current == null || tableNameOfCollectionMembersWithColumns.Count > 1 && (criteria.CollectionCriteria.CollectionOptions & CollectionOptions.SAppendJoin) == CollectionOptions.SAppendJoin)
                    {
                        table.BuildDataStore(table.DataTable);
                        tables_to_build_on_thread.Add(table);
                    }
                    result.AddCollection(table);
                    // Every tracked GUID is looked up again with the request's timeout after each
                    // table, and the lookup results are discarded.
                    foreach (string g in additionalGuids)
                    {
                        ComplexCollectionPageManager.Find(g, criteria.CollectionCriteria.TransactionTimeout * 60);
                    }
                }

                if (tableNameOfCollectionMembersWithColumns.Count > 1)
                {
                    if ((criteria.CollectionCriteria.CollectionOptions & CollectionOptions.SAppendJoin) == CollectionOptions.SAppendJoin)
                    {
                        // With SAppendJoin this polls every 50 ms until the result reports
                        // completion, with no other exit from the loop. After that, each table
                        // built here is marked as one finished page.
                        while (!result.CompleteComplexCollection)
                        {
                            System.Threading.Thread.Sleep(50);
                        }
                        foreach (DataServiceCollection table in tables_to_build_on_thread)
                        {
                            table.Criteria.PageNumber = 2;
                            table.TotalPages = 1;
                        }
                        tables_to_build_on_thread.Clear();
                    }
                    // Mappings between the tables are applied only when more than one type was
                    // read, using the possibly replaced mappings array.
                    ProcessDataMappings(result, mappings, ((criteria.CollectionCriteria.CollectionOptions & CollectionOptions.SAppendJoin) == CollectionOptions.SAppendJoin));
                }
                // if cleanup is none we may have temp files that were cleaned up if there were less entries than pages requested
                if (criteria.Cleanup == ComplexCollectionCleanup.None)
                {
                    if (primaryCollection != null)
                    {
                        // The primary entry is deleted once this page reaches past the last row.
                        // Example: StartRow 101 plus 20 rows gives 121, which is more than numRows
                        // 120, so the entry goes.
                        int sRow = criteria.StartRow > 0 ? criteria.StartRow : 1;
                        if (sRow + primaryCollection.DataTable.Rows.Count > ji.numRows)
                        {
                            ComplexCollectionPageManager.Delete(guid, false);
                        }
                    }
                }

                // The total and page size describe the primary join. PageSize is the row limit
                // actually applied, which is 0 when no limit was set.
                result.TotalPrimaryRows = ji.numRows;
                result.PagingGuid = guid;
                result.PageSize = criteria.CollectionCriteria.ReturnRowLimit;
                foreach (string g in additionalGuids)
                {
                    ComplexCollectionPageManager.Find(g, criteria.CollectionCriteria.TransactionTimeout * 60);
                }

                return (result);
            }
            catch (DataServiceException e)
            {
                // DataServiceExceptions pass through. Any other failure is wrapped as
                // INVALID_CLASSTYPE_VALUE.
                throw e;
            }
            catch(Exception e)
            {
                throw new DataServiceException("INVALID_CLASSTYPE_VALUE", e, null);
            }
        }

        #endregion

        /// <summary>
        /// Calls to these tracing helpers are removed from builds without DEBUG defined. The
        /// one-argument form writes at Verbose.
        /// </summary>
        [Conditional("DEBUG")]
        internal static void tracecomplexinfo(string s)
        {
            tracecomplexinfo(s, TraceLevel.Verbose);
        }
        [Conditional("DEBUG")]
        internal static void tracecomplexinfo(string s, TraceLevel level)
        {
            // A message is written only when the switch level is at or above the requested level,
            // so Verbose messages need the most detailed setting.
            if (traceComplex.Level >= level)
                Trace.WriteLine(String.Format(CultureInfo.CurrentCulture, "DataServiceEngine.FindComplexCollection({0})", s));
        }

        /// <summary>
        /// Gathers the mappings that lead from the primary table to each other requested table and
        /// keeps each one once, since List.Contains compares with Equals. The passed-in array is
        /// replaced with the result, even when it is empty. PreProcessRelations may then change
        /// both the dictionary and the mappings through ref.
        /// </summary>
        void AddMappingTables(ref Dictionary<string, string[]> typeOfCollectionMembersWithColumns, 
                            ref DataServiceCollectionMapping[] mappings, 
                            string PrimaryTableName)
        {
            List<DataServiceCollectionMapping> dscms = new List<DataServiceCollectionMapping>();
            foreach (string type in typeOfCollectionMembersWithColumns.Keys)
            {
                if (type != PrimaryTableName)
                {
                    DataServiceCollectionMapping[] submaps = GetMapping(PrimaryTableName, type, mappings, 0);
                    if (submaps != null)
                    { 
                        for (int i = 0; i < submaps.Length; i++)
                        {
                            if (!dscms.Contains(submaps[i]))
                            {
                                dscms.Add(submaps[i]);
                            }
                        }
                    }
                }
            }
            mappings = dscms.ToArray();
            PreProcessRelations(ref typeOfCollectionMembersWithColumns, ref mappings);
        }
	}
}
