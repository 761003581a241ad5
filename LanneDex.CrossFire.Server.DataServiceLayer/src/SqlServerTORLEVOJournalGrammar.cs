/*
 * Journal grammar for the TORLEVO core database. It pins the connection's initial catalog to
 * DatabaseName. Before finalizing a statement it asks a stored procedure for a prefiltered journal
 * view matching the date bounds in the command parameters, ANDs the time clause onto the where
 * clause and points the statement at that view. Paging is not overridden, so CreateDataPageSql
 * comes from the base grammar, and the time clause itself is built by
 * SqlServerJournalGrammar.AdditionalJoinInfo.
 */
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    using System;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System.Data;
    using LanneDex.CrossFire.Common.Core;
    using System.Data.Common;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using System.Data.SqlClient;

    internal class SqlServerTORLEVOJournalGrammar : SqlServerGrammar
    {
          #region construction/destruction
        public SqlServerTORLEVOJournalGrammar()
        {
        }

        /// <summary>
        /// Only this constructor sets DatabaseName; the parameterless one leaves it as the base
        /// grammar has it.
        /// </summary>
        public SqlServerTORLEVOJournalGrammar(ClassInfoHolder classInfo)
            : base(classInfo)
        {
            DatabaseName = "TORLEVOCore";  // yep this is all hard coded! we can fix if we ever need to!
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
                return "SqlServerTORLEVOJournalGrammar";
            }
        }

        /// <summary>
        /// Normalizes through the base grammar, then overrides only the initial catalog and keeps
        /// the other connection settings.
        /// </summary>
        internal override string NormalizeConnectionString(string connectionString)
        {
            var connection = base.NormalizeConnectionString(connectionString);
            // assumes torlevo database name!!
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connection);
            builder.InitialCatalog = DatabaseName;
            return builder.ToString();
        }

        /// <summary>
        /// Follows the same rules as SqlServerJournalGrammar.GetDate: the earliest or latest entry
        /// that resolves, each entry tried as a parameter name before as date text, and any
        /// exception making the result null.
        /// </summary>
        internal static DateTime? GetDate(List<string> dateOrParam, DbParameterCollection parameters, bool min)
        {
            DateTime? best = null;
            try
            {
                foreach (var xdt in dateOrParam)
                {
                    DateTime? candidate = null;
                    if (!string.IsNullOrWhiteSpace(xdt))
                    {
                        // is it a parameter...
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


        private string AdditionalJoinInfo(ProviderGrammar.minmaxdatetimes mxdt,
                                                DbCommand command,
                                                string tableAlias)
        {
            // Delegates, so both journal grammars produce the same time clauses and the same
            // month-widened @P_ parameters.
            return SqlServerJournalGrammar.AdditionalJoinInfo(mxdt, command, tableAlias);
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

            // With no command there is no lookup: the view name is null and the time clause empty,
            // so FinalizeStatement leaves the table path alone.
            if (command == null)
                return null;
           

            if (command.Parameters != null && mxdt != null)
            {
                var parameters = command.Parameters;
                minMessage = GetDate(mxdt.minMessageUTC, parameters, true);
                maxMessage = GetDate(mxdt.maxMessageUTC, parameters, false);
                minServer = GetDate(mxdt.minServerUTC, parameters, true);
                maxServer = GetDate(mxdt.maxServerUTC, parameters, false);
                timeclause = AdditionalJoinInfo(mxdt,command,TableAlias);
                // Falls back once to the default bounds when the statement's own bounds give no
                // clause; the inner call has no default, so recursion stops there.
                if ( string.IsNullOrWhiteSpace(timeclause) && mxdefault!=null)
                {
                    return this.SubstituteView( mxdefault, command, out timeclause, null );
                }
            }

            // The view is requested for the fixed CoreOperator type, not for this grammar's class.
            // The name is the ViewName of the returned operation result, or null when that result
            // is not a GetUACVSJournalView.
            GetUACVSJournalView sproc = new GetUACVSJournalView(minServer, maxServer, minMessage, maxMessage, typeof(TORLEVO.Enterprise.Common.Services.CoreOperator));
            var viewResult = DataServiceEngine.Instance.ExecuteStoredProcedure(sproc);
            return (viewResult.OperationResult as GetUACVSJournalView)?.ViewName;
        }

     
        protected override string FinalizeStatement(SelectStatement selectStatement, string SelString = "SELECT", DbCommand command = null, ProviderGrammar.minmaxdatetimes mx = null)
        {


            // this section of code is used to redirect ujournal views to avoid excessive reads on the base table
            string timeclause = string.Empty;
            string viewname = SubstituteView(selectStatement._minmaxdt, command, out timeclause, mx);
            if (selectStatement.Join == null)
                selectStatement.Join = new JoinInfo(0);
            // A view name already stored on the join info takes precedence over the one just
            // looked up.
            if (selectStatement.Join.journalViewName == null)
            {
                selectStatement.Join.journalViewName = viewname;
            }
            else
            {
                // this path is used to signal that we're using a different journalview already and we need to speicfy the table!
                viewname = selectStatement.Join.journalViewName;
            }

           

            // There is no placeholder mode here: the time clause is always ANDed onto Where, and
            // an empty Where takes it with no leading AND.
            if (!string.IsNullOrEmpty(timeclause))
            {
                selectStatement.Where += string.Format(" {0} {1}",
                    (string.IsNullOrEmpty(selectStatement.Where) ? "" : " AND "),
                    timeclause);
            }
            string statementText = base.FinalizeStatement(selectStatement, SelString, null, mx);
            // Without a view name the base statement is returned as is; otherwise every occurrence
            // of FullTablePath is pointed at the view.
            return string.IsNullOrEmpty(viewname) ? statementText : statementText.Replace(FullTablePath, viewname);
       
        }
        #endregion
        /// <summary>
        /// Follows the same flow as in SqlServerJournalGrammar. It builds the nested select with a
        /// __SELECT__ marker and turns that into SELECT DISTINCT unless joinInfo has a sort clause.
        /// It then ANDs a time clause from the statement's bounds, or else from mx, onto
        /// joinInfo.joinClause and stores the command's parameters on joinInfo.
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
            if ( string.IsNullOrWhiteSpace(clause) && mx!=null)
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
