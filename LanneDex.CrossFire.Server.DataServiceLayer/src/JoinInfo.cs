/*
 * Carries the pieces of one joined query under construction: join and sort clauses, joined and
 * left-joined tables, where clause, parameters and timeout, plus the ComplexCollectionManager
 * whose tables dropTables removes. The copy constructor gives the copy its own table lists but
 * shares the where clause, parameters, manager and mx with the source.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal class JoinInfo
    {
        public string _joinClause;
        public Int32 numRows;
        public List<string> joinTables;
        public WhereClause wc = null;
        public int _transactionTimeout;
        public string parentGuid = null;
        public Boolean was_negate = false;
        public ProviderGrammar.minmaxdatetimes mx = null;
        public List<string> leftJoins;
        public string journalViewName = null;
        public Boolean notPrimary = false;
        public string _sortclause = null;
        public ComplexCollectionManager _ccm = null;
        public DateTime lastFind;
        public System.Data.Common.DbParameterCollection parameters;

        /// <summary>
        /// Only the two table lists are duplicated, so tables added to the copy do not show up in
        /// the source; lastFind is reset to now rather than copied.
        /// </summary>
        public JoinInfo(JoinInfo ji)
        {
            joinClause = ji.joinClause;
            numRows = ji.numRows;
            sortClause = ji.sortClause;
            joinTables = new List<string>(ji.joinTables);
            leftJoins = new List<string>(ji.leftJoins);
            _ccm = ji._ccm;
            lastFind = DateTime.Now;
            wc = ji.wc;
            notPrimary = ji.notPrimary;
            _transactionTimeout = ji._transactionTimeout;
            parentGuid = ji.parentGuid;
            was_negate = ji.was_negate;
            parameters = ji.parameters;
            mx = ji.mx;
            journalViewName = ji.journalViewName;
        }

        /// <summary>
        /// Starts with an empty join clause, not null, no tables and no manager, so dropTables does
        /// nothing for it.
        /// </summary>
        public JoinInfo(int timeout)
        {
            joinClause = "";
            sortClause = null;
            joinTables = new List<string>();
            leftJoins = new List<string>();
            lastFind = DateTime.Now;
            _transactionTimeout = timeout;
        }

        public JoinInfo(string table, string clause, ComplexCollectionManager ccm, int timeout)
        {
            joinClause = clause;
            joinTables = new List<string>();
            leftJoins = new List<string>();
            joinTables.Add(table);
            _ccm = ccm;
            lastFind = DateTime.Now;
            _transactionTimeout = timeout;
        }

        /// <summary>
        /// Both clause setters trim trailing spaces; a null value stays null.
        /// </summary>
        public string sortClause
        {
            get { return _sortclause; }
            set
            {
                _sortclause = value?.TrimEnd(" ".ToCharArray());
            }
        }

        public string joinClause
        {
            get { return _joinClause; }
            set
            {
                _joinClause = value?.TrimEnd(" ".ToCharArray());
            }
        }

        public Int32 TransactionTimeout
        {
            get { return _transactionTimeout; }
            set
            {
                _transactionTimeout = value;
            }
        }

        /// <summary>
        /// Asks the manager to drop every table in joinTables, including the one given to the
        /// constructor; left-join tables are not dropped, and nothing happens without a manager.
        /// </summary>
        internal void dropTables()
        {
            if (_ccm != null)
            {
                foreach (var tablename in this.joinTables)
                {
                    _ccm.DropTable(tablename);
                }
            }
        }
    }
}
