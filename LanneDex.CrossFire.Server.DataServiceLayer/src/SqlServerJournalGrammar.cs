/*
 * Builds SQL Server statements for journal classes. CreateDataPageSql pages in up to three parts:
 * an optional row count, an insert of one page of GUIDs into a table variable, and a select of the
 * full rows joined to those GUIDs. It leaves placeholders such as _SELECT_HERE_ in the text for
 * FinalizeStatement to fill. FinalizeStatement also swaps the table path for a prefiltered view,
 * which a stored procedure names from the date bounds found in the command parameters.
 * AdditionalJoinInfo turns those bounds into a time clause whose parameters are widened by a
 * month. When UseBase picks the older mechanism, paging goes to the base grammar.
 */
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    #region Directives

    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.Text;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.Core;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;

    #endregion Directives

    /// <summary>
    /// This class is the sql server provider grammar.
    /// </summary>
    internal class SqlServerJournalGrammar : SqlServerGrammar
    {
        #region construction/destruction
        public SqlServerJournalGrammar()
        {
        }

        public SqlServerJournalGrammar(ClassInfoHolder classInfo)
            : base(classInfo)
        {
        }
        #endregion

        #region IProviderGrammar Members

        /// <summary>
        /// This is the provider name for the SQL Server type.
        /// </summary>
        /// <value>DatabaseProvider</value>
        public override string ProviderName
        {
            get
            {
                return "SqlServerJournalGrammar";
            }
        }
        /// <summary>
        /// Static, so once worked out it is shared by every instance, and the first grammar to read
        /// UseBase decides for the whole process; null means not yet decided.
        /// </summary>
        static bool? _useBase = null;
        bool UseBase
        {
            get
            {
                if (!_useBase.HasValue)
                {
                    try
                    {
                        // A missing setting counts as false. A value that bool.Parse rejects
                        // throws into the catch, which picks the base mechanism; so does any
                        // failure of the version query.
                        _useBase = bool.Parse(CoreEnvironment.GetApplicationSetting("JournalSQL.Pre2012" ) ?? bool.FalseString);
                        if (!_useBase.Value)
                            _useBase = !CheckSqlVersion(11); // if we're not using the old mechanism, check the actual version, anything prior to 11 gets the old one!
                    }
                    catch
                    {
                        _useBase = true;
                    }
                }
                return (bool)_useBase;
            }
        }

        /// <summary>
        /// Reads the connected server's ProductVersion and compares only its major part: a major
        /// part of 10 gives false for minval 11. No row, or text that Version.TryParse rejects,
        /// also gives false.
        /// </summary>
        private bool CheckSqlVersion(int minval)
        {
            var v = this.TableSchema("select SERVERPROPERTY('ProductVersion') ProductVersion");
            if (v.Rows.Count > 0)
            {
                string ver = v.Rows[0]["ProductVersion"] as string;
                Version version;
                if (Version.TryParse(ver, out version))
                    return version.Major>=minval;
            }
            return false;
        }


        /// <summary>
        /// This method is used to create a custom sql statement to return only a page of data.
        /// The method returns a string.
        /// </summary>
        /// <param name="criteria">CollectionCriteria</param>
        /// <param name="properties">List</param>
        /// <returns>System.String</returns>
        internal override SelectStatement CreateDataPageSql(CollectionCriteria criteria,
                                                                DbCommand command,
                                                                ref List<string> properties,
                                                                SelectStatement selectStatement,
                                                                bool skipKeys,
                                                                JoinInfo joinInfo)
        {
            if (UseBase)
                return base.CreateDataPageSql( criteria, command, ref properties, selectStatement, skipKeys, joinInfo );

            // This check uses PrimaryKeys even for read-only classes, whose ordering keys come
            // from the view property below.
            if (_classInfo.PrimaryKeys == null || _classInfo.PrimaryKeys.Length == 0)
            {
                throw new DataServiceException("Paging requires at least 1 primary key column");
            }


            string[] keycolumns = null;
            if (_classInfo.ReadOnlyPersistence)
            {
                // ViewPrimaryKeys is a comma-separated list whose entries are not trimmed. If the
                // property is missing, the cast yields null and Split throws.
                keycolumns = (((string)_classInfo.DataTable.ExtendedProperties["ViewPrimaryKeys"])).Split(',');
            }
            else
            {
                keycolumns = _classInfo.PrimaryKeys;
            }

            string Fields = BuildProperties(ref properties, skipKeys).ToString();

            List<Type> derivationList = new List<Type>();

            if (_classInfo.IsMultiTable)
            {
                foreach (var personType in _classInfo.OrderedDerivationList)
                {
                    if (personType.Equals(_classInfo.ObjectType) || !ClassInfoHolder.IsSameDataStorageLocation(_classInfo, DataServiceEngine.Instance.GetClassInfo(personType)))
                    {
                        derivationList.Add(personType);
                    }
                }
            }

            List<string> optionalprematchingorderfields = new List<string>();
            // Extra order columns are collected only when an override sort column and additional
            // sort columns are both set, a where clause exists, and that where clause does not
            // mention the override column. Example: AdditionalSortColumns "serverutc,messageutc"
            // with a where clause containing MESSAGEUTC collects ["messageutc"]. The match is a
            // case-insensitive substring test.
            if ( !string.IsNullOrEmpty( _classInfo.OverrideSortColumn ) && !string.IsNullOrEmpty (_classInfo.AdditionalSortColumns) && !string.IsNullOrEmpty( criteria.WhereClause))
            {
                string wc = criteria.WhereClause.ToUpperInvariant();
                if ( !wc.Contains(_classInfo.OverrideSortColumn.ToUpperInvariant() ))
                {
                    string[] fldaTypes = _classInfo.AdditionalSortColumns.Split(',');
                    foreach( var fld in fldaTypes )
                    {
                        if ( wc.Contains(fld.ToUpperInvariant()))
                        {
                            optionalprematchingorderfields.Add(fld);
                        }
                    }
                }
            }

            SelectStatement subselect = new SelectStatement();

            // The where clause is built into a throwaway statement, and only its Where text is
            // reused in each part below.
            BuildWhereClause(criteria, command, ref subselect);
            string whereClause = subselect.Where;

            // add the "_RowCount" field for the total number of rows, but only if we didn't cache it
            bool addtotal = false;
            // PageNumber 0 or 1 qualifies. From page 2 on, or when PreventUseOfCache is set, there
            // is no count batch and the final select has no total column.
            if (criteria.PageNumber <= 1 && (criteria.CollectionOptions & LanneDex.CrossFire.Common.Core.CollectionOptions.PreventUseOfCache) != LanneDex.CrossFire.Common.Core.CollectionOptions.PreventUseOfCache)
                addtotal = true;

            string gettotalselect= string.Empty;
            if ( addtotal )
                gettotalselect = BuildGetCount(whereClause);

            
            // One order-by string is shared by the GUID select and the final select, so the page
            // is cut and returned in the same order.
            string orderby=BuildRowCountOrderBy(criteria, keycolumns, optionalprematchingorderfields, TableAlias).ToString();
            // A RANKING sort clause with an empty where clause selects the rows in a single
            // statement with no GUID table variable; otherwise the two-step GUID paging is used.
            bool singleselect = joinInfo != null && !string.IsNullOrWhiteSpace(joinInfo.sortClause) && joinInfo.sortClause.IndexOf("RANKING", 0, StringComparison.InvariantCultureIgnoreCase)>=0 && string.IsNullOrWhiteSpace(whereClause);

            string firstselect = singleselect ? "" : BuildPrimaryKeyPagingSelect(criteria, whereClause, orderby, joinInfo);

            // finallly we build the final part of the statemnet....and replace my 'join' field space helder with real joins stuff
            selectStatement.Fields = Fields;
            // FinalizeStatement fills the join placeholders and stores the view name on this join
            // info.
            selectStatement.Join = joinInfo;
            string finalpart = singleselect ? this.BuildFinalSinglePagingSelect(criteria, whereClause, orderby) : this.BuildFinalPagingSelect(criteria,whereClause,orderby,addtotal);

            // The whole batch is stored in Where in this order: count declaration, GUID insert,
            // final select. The paged final select reads @GUID, and @count when a total is wanted,
            // so both must be declared before it.
            selectStatement.Where = string.Format("{0} {1} {2}", gettotalselect, firstselect, finalpart);

            // Parameters stored on the join info, such as the time bounds added by
            // ParseComplexOPathSqlEXForAdditionalJoin, are handed to ProcessArguments together
            // with the criteria arguments.
            this.ProcessArguments(ref command, criteria.Arguments, joinInfo != null ? joinInfo.parameters : null);

            return selectStatement;
        }

        /// <summary>
        /// Returns the earliest date among the entries when min is true, otherwise the latest. Each
        /// entry is first looked up as a parameter name and otherwise parsed as date text; blank or
        /// unparseable entries are skipped. Example: entries resolving to A and a later B give A
        /// for min and B otherwise. A null list, or a matching parameter whose value is not a
        /// DateTime, throws inside the try and makes the whole result null.
        /// </summary>
        internal static DateTime? GetDate(List<string> dateOrParam, DbParameterCollection parameters, bool min)
        {
            DateTime? best=null;
            try
            {
                foreach (var xdt in dateOrParam)
                {
                    DateTime? candidate = null;
                    if (!string.IsNullOrWhiteSpace(xdt))
                    {
                        if (parameters != null && parameters.Contains(xdt))
                            candidate = ((DateTime)parameters[xdt].Value);
                        else
                        {
                            DateTime tmpdt;
                            if (DateTime.TryParse(xdt, out tmpdt))
                                candidate = tmpdt;
                        }
                    }

                    if (candidate.HasValue)
                    {
                        if (!best.HasValue)
                            best = candidate;
                        else if (min && candidate.Value < best.Value)
                            best = candidate;
                        else if (!min && candidate.Value > best.Value)
                            best = candidate;
                    }
                }
                return best;
            }
            catch
            {
                return null;
            }

        }

        public static string AdditionalJoinInfo(
                                                ProviderGrammar.minmaxdatetimes mxdt,
                                                DbCommand command,
                                                string TableAlias)
        {
            string ret = string.Empty;
            if (command == null || command.Parameters == null)
                return ret;
            var parameters = command.Parameters;
            DateTime? minMessage = GetDate(mxdt.minMessageUTC, parameters, true);
            DateTime? maxMessage = GetDate(mxdt.maxMessageUTC, parameters, false);
            DateTime? minServer = GetDate(mxdt.minServerUTC, parameters, true);
            DateTime? maxServer = GetDate(mxdt.maxServerUTC, parameters, false);

            if (minMessage.HasValue || maxMessage.HasValue || minServer.HasValue || maxServer.HasValue)
            {
                StringBuilder sb=new StringBuilder("(");
                // Stays empty until a term is written, so the first term gets no leading AND,
                // whichever bound it comes from.
                string conj = string.Empty; //AND or OR

                if (minMessage.HasValue)
                {
                    // The parameter holds the found minimum moved back one month, so rows up to a
                    // month before the bound still pass the strict comparison; each max bound
                    // below moves forward one month instead.
                    adjustDate(command, "@P_minMessageUTC", -1, minMessage.Value);
                    sb.Append(string.Format("{0}.messageutc > @P_minMessageUTC", TableAlias));
                    conj=" AND ";
                }

                if (minServer.HasValue)
                {
                    adjustDate(command, "@P_minServerUTC", -1, minServer.Value);
                    sb.Append(string.Format("{1}{0}.serverutc > @P_minServerUTC", TableAlias, conj));
                    conj=" AND ";
                }

                if (maxServer.HasValue)
                {
                    adjustDate(command, "@P_maxServerUTC", 1, maxServer.Value);
                    sb.Append(string.Format("{1}{0}.serverutc < @P_maxServerUTC", TableAlias, conj));
                    conj=" AND ";
                }

                if (maxMessage.HasValue)
                {
                    adjustDate(command, "@P_maxMessageUTC", 1, maxMessage.Value);
                    sb.Append(string.Format("{1}{0}.messageutc < @P_maxMessageUTC", TableAlias, conj));
                }
                sb.Append(")");
                ret = sb.ToString();
            }
            return ret;
        }

        /// <summary>
        /// this is used to subsitute the ujournal with the right prefiltered view
        /// </summary>
        /// <param name="mxdt"></param>
        /// <param name="command"></param>
        /// <param name="timeclause"></param>
        /// <param name="mxdefault"></param>
        /// <returns></returns>
        string SubstituteView(ProviderGrammar.minmaxdatetimes mxdt, DbCommand command, out string timeclause, ProviderGrammar.minmaxdatetimes mxdefault)
        {
            DateTime? minMessage = null;
            DateTime? maxMessage = null;
            DateTime? minServer = null;
            DateTime? maxServer = null;
            timeclause = string.Empty;

            // With no command it returns null and leaves timeclause empty, so FinalizeStatement
            // keeps the table path.
            if (command == null)
                return null;
            if (command.Parameters != null && mxdt != null)
            {
                var parameters = command.Parameters;
                minMessage = GetDate(mxdt.minMessageUTC, parameters, true);
                maxMessage = GetDate(mxdt.maxMessageUTC, parameters, false);
                minServer = GetDate(mxdt.minServerUTC, parameters, true);
                maxServer = GetDate(mxdt.maxServerUTC, parameters, false);
                timeclause= AdditionalJoinInfo( mxdt, command, TableAlias);
                // If the statement's own bounds give no time clause, it retries once with the
                // default bounds; the inner call has a null default, so recursion stops there.
                if (string.IsNullOrWhiteSpace(timeclause) && mxdefault != null)
                {
                    return SubstituteView(mxdefault, command, out timeclause, null);
                }

            }

            // When mxdt or the command parameters are null, all four bounds go to the procedure as
            // null. The view name is the procedure's Result when that is a string, otherwise null.
            GetUJournalView sproc = new GetUJournalView(minServer, maxServer, minMessage, maxMessage, this._classInfo);
            DataServiceEngine.Instance.ExecuteStoredProcedure(sproc);
            return sproc.Result as string;
        }

            /// <summary>
            /// Adds a DateTime input parameter set to val shifted by months, unless command already
            /// has one of that name. In that case the existing value stays, so repeated calls keep
            /// the first value.
            /// </summary>
            private static void adjustDate(System.Data.Common.DbCommand command, string name, int months, DateTime val)
            {
                if (command.Parameters.Contains(name))
                    return;
                DateTime dtime = val;
                DbParameter parameter = command.CreateParameter();
                parameter.DbType = System.Data.DbType.DateTime;
                parameter.Direction = System.Data.ParameterDirection.Input;
                parameter.ParameterName = name;
                parameter.Value = dtime.AddMonths(months);
                command.Parameters.Add(parameter);
            }



        private string BuildGetCount(string clause)
        {
            return string.Format("Declare @count int;\r\n" +
                         "Select @count = count(GUID) from {0} {1} with (NOLOCK)\r\n" +
                         "where {2}", FullTablePath, TableAlias, string.IsNullOrWhiteSpace(clause)?"1=1":clause);

        }
        private string BuildPrimaryKeyPagingSelect(CollectionCriteria criteria, string whereclause, string orderby, JoinInfo joininfo)
        {

            string offsetfetch = string.Empty, cnfetch=string.Empty;
            // if there's a sortclause, there's not much point in the offset & fetch parts
            if ( joininfo == null || string.IsNullOrWhiteSpace(joininfo.sortClause) || joininfo.sortClause.IndexOf("RANKING", 0, StringComparison.InvariantCultureIgnoreCase)<0 )
            {
                // PageNumber 0 is treated as page 1. Example: page 3 with PageSize 50 gives
                // "offset 100 rows" and "fetch next 50 rows only". SQL Server accepts OFFSET only
                // after an ORDER BY, so orderby must not be empty on this path.
                int pageNumber = criteria.PageNumber == 0 ? 1 : criteria.PageNumber;
                offsetfetch = string.Format("offset {0} rows", (pageNumber - 1) * criteria.PageSize);
                cnfetch = string.Format("fetch next  {0} rows only", criteria.PageSize);
            }
            return string.Format(@"
Declare @GUID table (GUID__ Uniqueidentifier);
insert into @GUID 
Select {0}.GUID from  {1} {2} with (NOLOCK)
_JOIN_TABLES_HERE_ 
where {3} 
_JOIN_CLAUSE_HERE_
{4} 
{5}  {6}
option (recompile);", TableAlias,
                         FullTablePath,
                         TableAlias,
                         string.IsNullOrWhiteSpace(whereclause)?"1=1":whereclause, orderby,
                         offsetfetch, cnfetch);
        }

        /// <summary>
        /// Selects the full rows straight from the table with the where clause and order, using no
        /// GUID table and no OFFSET/FETCH of its own. FinalizeStatement fills the select, column,
        /// join, preselect and postselect placeholders.
        /// </summary>
        private string BuildFinalSinglePagingSelect(CollectionCriteria criteria, string whereClause, string orderby)
        {
            int pageNumber = criteria.PageNumber == 0 ? 1 : criteria.PageNumber;
            int firstRow = (pageNumber - 1) * criteria.PageSize;

            return string.Format(
//  _COLUMNS_HERE_ allows us to modify the base "rows" set of columns.
@"
_PRESELECT_HERE_
_SELECT_HERE_  _COLUMNS_HERE_ from {0} {1} with (NOLOCK)
_JOIN_TABLES_HERE_ 
where {2}
_JOIN_CLAUSE_HERE_
{3} 
option (recompile);
_POSTSELECT_HERE_",
                FullTablePath,
                TableAlias,
                string.IsNullOrWhiteSpace(whereClause) ? "1=1" : whereClause,
                orderby);
        }

        private string BuildFinalPagingSelect(CollectionCriteria criteria, string whereClause, string orderby, bool addtotal )
        {
            int pageNumber = criteria.PageNumber == 0 ? 1 : criteria.PageNumber;
            string total = addtotal ? string.Format( "@count as {0}, ", TotalRowCount): "";
            int firstRow = (pageNumber - 1) * criteria.PageSize;

            return string.Format(
//  _COLUMNS_HERE_ allows us to modify the base "rows" set of columns.
@"
_PRESELECT_HERE_
_SELECT_HERE_ {0} _COLUMNS_HERE_ from {1} {2} with (NOLOCK)
inner join @GUID G on {3}.GUID = G.GUID__
_WHERECLAUSE_HERE_
{4} 
option (recompile);
_POSTSELECT_HERE_",
                total,
                FullTablePath,
                TableAlias,
                TableAlias,
                orderby);
        }

        /// <summary>
        /// The mode depends on whether Where holds _SELECT_HERE_. Plain statements get the time
        /// clause ANDed onto Where and go through the base grammar. Paging batches from
        /// CreateDataPageSql have their placeholders filled here. In both modes, FullTablePath is
        /// finally replaced with the journal view name.
        /// </summary>
        protected override string FinalizeStatement(SelectStatement selectStatement, string SelString = "SELECT", DbCommand command = null, ProviderGrammar.minmaxdatetimes mx = null)
        {


            // this section of code is used to redirect ujournal views to avoid excessive reads on the base table
            string timeclause=string.Empty;
            string viewname = SubstituteView(selectStatement._minmaxdt, command, out timeclause, mx);
            // A statement without join info gets an empty one so the view name can be stored on
            // it.
            if (selectStatement.Join == null)
                selectStatement.Join = new JoinInfo(0);
            // A view name already stored on the join info wins over the one just looked up.
            if (selectStatement.Join.journalViewName == null)
            {
                selectStatement.Join.journalViewName = viewname;
            }
            else
            {
                // this path is used to signal that we're using a different journalview already and we need to speicfy the table!
                viewname = selectStatement.Join.journalViewName;
            }

            // Without a view name the table path is kept, so the statement still names its table.
            if (string.IsNullOrEmpty(viewname))
                viewname = FullTablePath;

            if (!selectStatement.Where.Contains("_SELECT_HERE_"))
            {
                if (!string.IsNullOrEmpty(timeclause))
                {
                    selectStatement.Where += string.Format(" {0} {1}",
                        (string.IsNullOrEmpty(selectStatement.Where) ? "" : " AND "),
                        timeclause);
                }
                // The command is not passed to the base grammar; the time clause has already been
                // added to Where above.
                return base.FinalizeStatement(selectStatement, SelString, null, mx).Replace(FullTablePath, viewname);
            }
            else
            {
                var finstatement= new StringBuilder(selectStatement.Where);
                StringBuilder jointables = new StringBuilder();
                string joinclause = "";
                // Join tables become comma-separated table references and the join clause is ANDed
                // in, so the join condition works as an extra filter of the where clause.
                if (selectStatement.Join != null && !string.IsNullOrWhiteSpace(selectStatement.Join.joinClause))
                {
                    joinclause = " AND " + selectStatement.Join.joinClause;

                    foreach (var jt in selectStatement.Join.joinTables)
                    {
                        jointables.AppendFormat(", {0}", jt);
                    }

                    if (string.IsNullOrEmpty(selectStatement.Where))
                        selectStatement.Where = "1=1";

                    if (!string.IsNullOrEmpty(selectStatement.Join.sortClause))
                    {
                        selectStatement.Predicate = "";
                        selectStatement.Orderby = selectStatement.Join.sortClause;
                    }
                }

                // we'll tack it on the jointables, but only if we aren't also looking at the where clauses...

               string additionalwhereclause = finstatement.ToString().IndexOf("_WHERECLAUSE_HERE_") < 0 && !string.IsNullOrWhiteSpace(timeclause) ? " AND " + timeclause : string.Empty;


                // what is left is replacing _SELECT_HERE_ and othe parts of the join
                finstatement = finstatement.Replace("_WHERECLAUSE_HERE_", string.IsNullOrWhiteSpace(timeclause)?"":(" WHERE " + timeclause));
                // The time clause goes to one place only. When the batch has _WHERECLAUSE_HERE_
                // (two-step paging) it becomes a WHERE there, and the GUID insert's join slot gets
                // just the join clause. Otherwise (single select) it is ANDed into the join clause
                // slot.
                finstatement = finstatement.Replace("_SELECT_HERE_", SelString);
                finstatement = finstatement.Replace("_COLUMNS_HERE_", selectStatement.Fields);
                finstatement = finstatement.Replace("_JOIN_TABLES_HERE_", jointables.ToString());
                finstatement = finstatement.Replace("_JOIN_CLAUSE_HERE_", joinclause + additionalwhereclause );
                finstatement = finstatement.Replace("_PRESELECT_HERE_", selectStatement.PreSelect==null ? "":selectStatement.PreSelect);
                finstatement = finstatement.Replace("_POSTSELECT_HERE_", selectStatement.PostSelect == null ? "" : selectStatement.PostSelect);

                // Done last, so every part of the batch, including the count, the GUID insert and
                // text brought in through the placeholders, reads from the view.
                finstatement = finstatement.Replace(FullTablePath, viewname);


                return finstatement.ToString();
            }

        }
        #endregion

        /// <summary>
        /// Does nothing without join info. The properties and where clause go into a select-many
        /// statement, which ParseComplexOPathSql writes into selectCommand with a __SELECT__
        /// marker. The marker becomes SELECT DISTINCT, or plain SELECT when joinInfo has a sort
        /// clause. A time clause from the statement's bounds, or else from mx, is ANDed onto
        /// joinInfo.joinClause. The command's parameters are stored on joinInfo so
        /// CreateDataPageSql passes them to ProcessArguments.
        /// </summary>
        internal override void ParseComplexOPathSqlEXForAdditionalJoin(string whereClause,
                                                                   DbCommand selectCommand,
                                                                   object[] args,
                                                                   string[] props,
                                                                   bool asPrefix,
                                                                   JoinInfo joinInfo,
                                                                   bool applyprivs,
                                                                   ProviderGrammar.minmaxdatetimes mx)
        {
            if (joinInfo == null)
                return;

            SelectStatement selectManyStatement = new SelectStatement(_selectManyWithoutLimitStatement);
            List<string> propsList = new List<string>();

            foreach (string propertyName in props)
            {
                propsList.Add(propertyName);
            }


            var criteria = new CollectionCriteria(String.Empty, whereClause, args, propsList.ToArray());

            CreateSpecificSelectSql(ref propsList, criteria, ref selectManyStatement, false, true);

            selectManyStatement.Join = joinInfo;

            ParseComplexOPathSql(ref whereClause,
                                 selectCommand,
                                 args,
                                 selectManyStatement,
                                 "__SELECT__", mx);

            // replace the _SELECT_ with a real select...
            // if the query has a sort clause we can't use DISTINCT
            selectCommand.CommandText = selectCommand.CommandText.Replace("__SELECT__", joinInfo == null || string.IsNullOrEmpty(joinInfo.sortClause) ? "SELECT DISTINCT" : "SELECT");
            string clause = AdditionalJoinInfo(selectManyStatement._minmaxdt, selectCommand, TableAlias);
            if (string.IsNullOrWhiteSpace(clause) && mx != null)
            {
                //mx passed in should be a sane thing to use if we didn't have a time cluse here
                clause = AdditionalJoinInfo(mx, selectCommand, TableAlias);
            }
            if (!string.IsNullOrEmpty(clause))
            {
                joinInfo.joinClause += " AND " + clause;
                joinInfo.parameters = selectCommand.Parameters;
            }

        }
    }
}
