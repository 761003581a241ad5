/*
 * Turns object-path query strings and collection criteria into provider-specific SQL. Provider
 * subclasses supply the abstract hooks for predicates, paging, finalization and schema work. A
 * where clause is split into tokens by one composite regular expression, and each predicate goes
 * to an abstract parser that writes SQL text and command parameters. The result is merged into a
 * copied SelectStatement, whose Where then takes partition, IN-list, load-balancing and privilege
 * filters before FinalizeStatement renders the command text. A nested parser runs identity-range
 * queries on a connection kept in per-thread data, which OpenDatabaseConnection must store before
 * and CloseDatabaseConnection must pop after. The foreign-key table template, the missing-database
 * flags and the audit bulk object are static, so every grammar instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Globalization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using System.ServiceModel;
using System.Text;
using System.Transactions;
using System.Linq;
using LanneDex.CrossFire.Common.Extensions;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    #region ProviderGrammar

    /// <summary>
    /// Base class for provider specific SQL generation.
    /// </summary>
    /// <remarks>
    /// Internal class only for use by derived classes in DataServiceLayer.
    /// </remarks>
    internal abstract partial class ProviderGrammar
    {

        #region Members

        /// <summary>
        /// Holds the separate text fragments of one SELECT, which FinalizeStatement in a subclass
        /// assembles. The templates kept per grammar are copied through the copy constructor before
        /// each query, so per-query Where and privilege text is added to the copy and never builds
        /// up in the templates.
        /// </summary>
        internal class SelectStatement
        {
            public JoinInfo Join = null;
            public string PreSelect = string.Empty;
            public string Predicate = string.Empty;
            public string Fields = string.Empty;
            public string From = string.Empty;
            public string Where = string.Empty;
            public string Orderby = string.Empty;
            public string PostSelect = string.Empty;
            /// <summary>
            /// Privilege filter text written by ApplyPrivilegesToSelect. BuildWhereClause and
            /// ParseComplexOPathSql AND it onto Where as their last step, wrapping the existing
            /// Where in parentheses first.
            /// </summary>
            public string PreProcessPrivWhere = string.Empty;
            /// <summary>
            /// Starts empty in every instance. The copy constructor does not carry it over, so each
            /// copied statement has its own fresh lists, and ParseComplexOPathSqlEX returns the
            /// copy's lists after parsing.
            /// </summary>
            public ProviderGrammar.minmaxdatetimes _minmaxdt = new ProviderGrammar.minmaxdatetimes();

            public SelectStatement()
            {
            }

            /// <summary>
            /// Copies every string fragment and the Join reference, so the copy shares the same
            /// JoinInfo object with its source. Assigning a new Join to the copy leaves the source
            /// untouched, while changes made through the shared JoinInfo are visible from both.
            /// </summary>
            public SelectStatement(SelectStatement selectStatement)
            {
                this.PreSelect = selectStatement.PreSelect;
                this.Predicate = selectStatement.Predicate;
                this.Fields = selectStatement.Fields;
                this.From = selectStatement.From;
                this.Where = selectStatement.Where;
                this.Orderby = selectStatement.Orderby;
                this.PostSelect = selectStatement.PostSelect;
                this.PreProcessPrivWhere = selectStatement.PreProcessPrivWhere;
                this.Join = selectStatement.Join;
            }
        }

        /// <summary>
        /// Four string lists gathered per statement and passed as the mx argument to
        /// FinalizeStatement. Nothing in this class adds entries, so any content comes from the
        /// provider's predicate parsers or from the caller.
        /// </summary>
        public class minmaxdatetimes
        {
            /// <summary>
            /// MESSAGE.UTCDATETIME minimum
            /// </summary>
            public List<string> minMessageUTC = new List<string>();
            public List<string> maxMessageUTC = new List<string>();
            public List<string> minServerUTC = new List<string>();
            public List<string> maxServerUTC = new List<string>();

            public minmaxdatetimes()
            {
            }

        }
        /// <summary>
        /// Utility class to centralize provider specific manipulation of identity management framework.
        /// </summary>
        internal class IdentityManagementGrammarParser
        {
            /// <summary>
            /// Prototype parameters created by CreateRangeParameters. Commands receive clones of
            /// them through MinRangeParam and MaxRangeParam, never these objects themselves.
            /// </summary>
            IDbDataParameter _minRangeParam;
            IDbDataParameter _maxRangeParam;
            DbConnection _dbConnection;
            /// <summary>
            /// Counts callers that opened the private connection through OpenDatabaseConnection.
            /// The connection opens when this goes from 0 to 1 and closes when
            /// CloseDatabaseConnection brings it back to 0.
            /// </summary>
            int _dbConnectionUsers = 0;

            #region Public Methods

            /// <summary>
            /// Uses the class's provider factory to create three things: a private connection that
            /// is left closed, one adapter carrying the class's table mapping, and four empty
            /// commands. The command text is assigned later through the matching CommandText
            /// properties.
            /// </summary>
            public IdentityManagementGrammarParser(ClassInfoHolder classInfo)
            {
                _dbConnection = System.Data.Common.DbProviderFactories.GetFactory(classInfo.ProviderName).CreateConnection();
                _dbConnection.ConnectionString = classInfo.ConnectionString;
                this.Adapter = System.Data.Common.DbProviderFactories.GetFactory(classInfo.ProviderName).CreateDataAdapter();
                this.Adapter.TableMappings.Add(classInfo.DataTableMapping);

                CalculateMaxIdentityCommand = System.Data.Common.DbProviderFactories.GetFactory(classInfo.ProviderName).CreateCommand();
                CalculateMinIdentityCommand = System.Data.Common.DbProviderFactories.GetFactory(classInfo.ProviderName).CreateCommand();
                CalculateNextAvailableCommand = System.Data.Common.DbProviderFactories.GetFactory(classInfo.ProviderName).CreateCommand();
                CalculateNextCollisionCommand = System.Data.Common.DbProviderFactories.GetFactory(classInfo.ProviderName).CreateCommand();
            }

            /// <summary>
            /// Runs one identity query as a scalar on the connection stored for this thread. It
            /// returns -1 in two cases: no connection is stored because OpenDatabaseConnection was
            /// not called, or the query yields DBNull. For example, CalculateMinIdentity(1000,
            /// 1999) binds 1000 and 1999 to the first two parameters and returns the scalar
            /// converted to int.
            /// </summary>
            private int RunIdentityCommand(DbCommand command, int minValue, int maxValue)
            {
                DbConnection conn = ThreadData.GetValue("SQLIDMgrDBConn") as DbConnection;
                if (conn == null)
                {
                    return -1;
                }
                // Locking this parser serializes use of the shared Adapter and commands, and locking
                // the connection serializes its use, since a transaction's connection may be shared
                // with other callers.
                lock (this)
                lock (conn)
                {
                    command.Connection = conn;
                    this.Adapter.SelectCommand = command;
                    // Range values are bound by position and only when the command has that many
                    // parameters. This matches CreateRangeParameters adding the min clone before
                    // the max clone; a command without parameters runs unbound.
                    if (Adapter.SelectCommand.Parameters.Count > 0)
                        Adapter.SelectCommand.Parameters[0].Value = minValue;
                    if (Adapter.SelectCommand.Parameters.Count > 1)
                        Adapter.SelectCommand.Parameters[1].Value = maxValue;

                    // ExecuteScalar gives null, not DBNull, when there are no rows, and
                    // Convert.ToInt32 turns null into 0. So an empty result returns 0 rather than
                    // -1.
                    object result = Adapter.SelectCommand.ExecuteScalar();
                    if (DBNull.Value.Equals(result))
                        return -1;

                    return Convert.ToInt32(result);
                }
            }

            public int CalculateMinIdentity(int minValue, int maxValue)
            {
                return RunIdentityCommand(this.CalculateMinIdentityCommand, minValue, maxValue);
            }

            public int CalculateMaxIdentity(int minValue, int maxValue)
            {
                return RunIdentityCommand(this.CalculateMaxIdentityCommand, minValue, maxValue);
            }

            public int CalculateNextAvailable(int minValue, int maxValue)
            {
                return RunIdentityCommand(this.CalculateNextAvailableCommand, minValue, maxValue);
            }

            /// <summary>
            /// CreateRangeParameters adds no parameters to the collision command, so unless
            /// parameters are added to it, minValue and maxValue are not bound for this
            /// calculation.
            /// </summary>
            public int CalculateNextCollision(int minValue, int maxValue)
            {
                return RunIdentityCommand(this.CalculateNextCollisionCommand, minValue, maxValue);
            }

            #endregion

            #region Members
            /// <summary>
            /// Each of these CommandText properties writes through to its command object, so
            /// setting one changes the SQL that the matching Calculate method runs next.
            /// </summary>
            public string CalculateNextCollisionCommandText
            {
                get
                {
                    return CalculateNextCollisionCommand.CommandText;
                }
                set
                {
                    CalculateNextCollisionCommand.CommandText = value;
                }
            }

            public string CalculateNextAvailableCommandText
            {
                get
                {
                    return CalculateNextAvailableCommand.CommandText;
                }
                set
                {
                    CalculateNextAvailableCommand.CommandText = value;
                }
            }

            public string CalculateMinIdentityCommandText
            {
                get
                {
                    return CalculateMinIdentityCommand.CommandText;
                }
                set
                {
                    CalculateMinIdentityCommand.CommandText = value;
                }
            }

            public string CalculateMaxIdentityCommandText
            {
                get
                {
                    return CalculateMaxIdentityCommand.CommandText;
                }
                set
                {
                    CalculateMaxIdentityCommand.CommandText = value;
                }
            }

            DbCommand CalculateNextCollisionCommand { get; set; }
            DbCommand CalculateNextAvailableCommand { get; set; }
            DbCommand CalculateMinIdentityCommand { get; set; }
            DbCommand CalculateMaxIdentityCommand { get; set; }
            /// <summary>
            /// One adapter is shared by all four calculations. RunIdentityCommand swaps its
            /// SelectCommand while holding the lock on this parser.
            /// </summary>
            public DbDataAdapter Adapter { get; private set; }
            #endregion


            #region DB Connection Management
            /// <summary>
            /// Allows objects performing transactional processing to share the same database connection with the parser.
            /// </summary>
            public void OpenDatabaseConnection()
            {
                // The lock makes the user-count check, the open and the increment one step.
                // Without it, two threads could both see a count of 0 and open the connection
                // twice.
                lock (this)
                {
                    // We might already be in a transaction so let's bet on the one in place
                    if (Transaction.Current != null)
                    {
                        // If the ambient transaction's manager already holds an open connection,
                        // that connection is stored for this thread and the user count is not
                        // touched. CloseDatabaseConnection will later pop it without closing
                        // anything.
                        var tm = PersistenceServiceObject.GetTransactionManager(Transaction.Current.TransactionInformation.LocalIdentifier);
                        if (tm != null && tm.Connection.State == ConnectionState.Open)
                        {
                            ThreadData.SetValue("SQLIDMgrDBConn", tm.Connection, true);
                            return;
                        }
                    }

                    // Otherwise the private connection is stored for this thread, and only the
                    // first concurrent user actually opens it.
                    ThreadData.SetValue("SQLIDMgrDBConn", _dbConnection, true);
                    if (this._dbConnectionUsers == 0)
                    {
                        _dbConnection.Open();
                    }
                    this._dbConnectionUsers++;
                }

            }

            public void CloseDatabaseConnection()
            {
                lock (this)
                {
                    // Pop removes the value this thread stored in OpenDatabaseConnection. The
                    // count drops only when that value is the private connection, so a borrowed
                    // transaction connection is not closed here. Calls must pair one to one with
                    // OpenDatabaseConnection on the same thread.
                    DbConnection dbconn = ThreadData.Pop("SQLIDMgrDBConn") as DbConnection;
                    if (ReferenceEquals(dbconn, _dbConnection))
                    {
                        this._dbConnectionUsers--;
                        if (this._dbConnectionUsers == 0)
                        {
                            _dbConnection.Close();
                        }
                    }
                }
            }
            #endregion


            /// <summary>
            /// Builds the two range-parameter prototypes from the property's parameter factory. It
            /// attaches a fresh clone of each to the min, max and next-available commands, min
            /// first and then max, to match the positional binding in RunIdentityCommand. Each call
            /// appends two more parameters to each of those three commands.
            /// </summary>
            public void CreateRangeParameters(PersistentPropertyAttribute pPA, Type parameterType)
            {
                _minRangeParam = pPA.DbParameter(parameterType);
                _minRangeParam.ParameterName = "@C_MINRANGE";
                _minRangeParam.SourceVersion = DataRowVersion.Current;
                _minRangeParam.Direction = ParameterDirection.Input;

                _maxRangeParam = pPA.DbParameter(parameterType);
                _maxRangeParam.ParameterName = "@C_MAXRANGE";
                _maxRangeParam.SourceVersion = DataRowVersion.Current;
                _maxRangeParam.Direction = ParameterDirection.Input;

                CalculateMinIdentityCommand.Parameters.Add(MinRangeParam);
                CalculateMinIdentityCommand.Parameters.Add(MaxRangeParam);
                CalculateMaxIdentityCommand.Parameters.Add(MinRangeParam);
                CalculateMaxIdentityCommand.Parameters.Add(MaxRangeParam);
                CalculateNextAvailableCommand.Parameters.Add(MinRangeParam);
                CalculateNextAvailableCommand.Parameters.Add(MaxRangeParam);
            }

            /// <summary>
            /// Returns a clone of the prototype with DbType copied explicitly and Value reset to
            /// DBNull. Each command therefore owns a separate parameter object whose value can be
            /// set without affecting the others.
            /// </summary>
            public IDbDataParameter MinRangeParam
            {
                get
                {
                    IDbDataParameter p = ((ICloneable)_minRangeParam).Clone() as IDbDataParameter;
                    p.DbType = _minRangeParam.DbType;
                    p.Value = DBNull.Value;
                    return p;
                }
            }

            public IDbDataParameter MaxRangeParam
            {
                get
                {
                    IDbDataParameter p = ((ICloneable)_maxRangeParam).Clone() as IDbDataParameter;
                    p.DbType = this._minRangeParam.DbType;
                    p.Value = DBNull.Value;
                    return p;
                }
            }


        }
        #endregion

        #region Regex Strings

        /// <summary>
        /// String markers shared with derived grammars. TotalRowCount is internal and also visible
        /// to other types in the assembly, while the other three are protected.
        /// </summary>
        internal const string TotalRowCount = "_TOTALROWS_";

        protected const string RowFilter = "_ROWNUMBER_";

        protected const string FilteredKeys = "_FILTEREDKEYS_";

        protected const string FilteredRows = "_FILTEREDROWS_";

        /// <summary>
        /// Static, so all grammar instances share one audit bulk object. It is assigned only
        /// through the AuditBulkPersistenceObject setter.
        /// </summary>
        static BulkPersistenceObject _auditBulkInsertObject;

        /// <summary>
        /// Matches a class reference with a bracketed sub-expression, either Class.Property[...] or
        /// Class[...]. The bracket content is any run of characters other than ']', so a nested ']'
        /// ends it early.
        /// </summary>
        private const string classRefRegExStr = @"(?<classRef>\s*(?<lval>((?<class>\w+)\.(?<property>\w+)(?<subExp>\[[^\]]+\]))|((?<class>\w+)(?<subExp>\[[^\]]+\])))\s*)";
        /// <summary>
        /// Matches a comparison such as Order.Total &gt;= 100, Name = 'abc', Id = ? or A.X = B.Y.
        /// The left side is an optional class qualifier, a property and an optional //path clause,
        /// and two-character operators may contain spaces, as in '&gt; ='. The right side is a
        /// signed integer, a single-quoted literal without quotes or line breaks inside, a ?
        /// placeholder, or another property.
        /// </summary>
        private const string expressionRegExStr = @"(?<expression>\s*(?<lval>((?<class>\w+)\.)?(?<property>\w+)(\/\/(?<xmlClause>[\w\/]+))?)(?<exprOp>\s*(=|>|<|<\s*>|!\s*=|>\s*=|<\s*=|!\s*>|!\s*<)\s*)(?<rval>(?<numeric>-?[\d]+)|(?<literal>'[^'\r\n]*')|(?<parameter>\?)|(((?<class>\w+)\.)?(?<property>\w+)(\/\/(?<xmlClause2>[\w\/]+))?))\s*)";
        /// <summary>
        /// Matches a bitwise test of the form Flags &amp; 4 = 4: a left property, '&amp;', an
        /// operand, a comparison operator and a result value. The operand and result properties use
        /// their own group names, exprproperty and resproperty, so they stay separate from the
        /// left-side property group.
        /// </summary>
        private const string expressionBitWiseRegExStr = @"(?<bitWiseExpression>\s*(?<lval>((?<class>\w+)\.)?(?<property>\w+)(\/\/(?<xmlClause>[\w\/]+))?)(?<exprOp>\s*(\&)\s*)(?<rval>(?<numeric>-?[\d]+)|(?<literal>'[^'\r\n]*')|(?<parameter>\?)|(((?<class>\w+)\.)?(?<exprproperty>\w+)(\/\/(?<xmlClause2>[\w\/]+))?))(?<resExprOp>\s*(=|>|<|<\s*>|!\s*=|>\s*=|<\s*=|!\s*>|!\s*<)\s*)(?<resExprVal>(?<numeric>-?[\d]+)|(?<literal>'[^'\r\n]*')|(?<parameter>\?)|(((?<class>\w+)\.)?(?<resproperty>\w+)(\/\/(?<xmlClause3>[\w\/]+))?))\s*)";
        /// <summary>
        /// Matches Property [NOT] LIKE followed by a ? placeholder or a quoted literal. LIKE must
        /// have whitespace on both sides.
        /// </summary>
        private const string likeRegExStr = @"(?<like>\s*(?<lval>((?<class>\w+)\.)?(?<property>\w+)(\/\/(?<xmlClause>[\w\/]+))?)(?<likeOp>\s+(NOT\s+)?LIKE\s+)(?<pattern>(?<parameter>\?)|(?<literal>'[^'\r\n]*'))\s*)";
        /// <summary>
        /// Matches Property [NOT] BETWEEN low AND high, where each bound is a signed integer, a
        /// quoted literal or ?. The AND is consumed inside this predicate instead of being read as
        /// a logical operator.
        /// </summary>
        private const string betweenRegExStr = @"(?<between>\s*(?<lval>((?<class>\w+)\.)?(?<property>\w+)(\/\/(?<xmlClause>[\w\/]+))?)(?<betweenOp>\s+(NOT\s+)?BETWEEN\s+)(?<beginExp>(?<numeric>-?[\d]+)|(?<literal>'[^'\r\n]*')|(?<parameter>\?))(?<andOp>\s+AND\s+)(?<endExp>(?<numeric>-?[\d]+)|(?<literal>'[^'\r\n]*')|(?<parameter>\?))\s*)";
        private const string isNullRegExStr = @"(?<isnull>\s*(?<lval>((?<class>\w+)\.)?(?<property>\w+)(\/\/(?<xmlClause>[\w\/]+))?)(?<nullOp>\s+IS\s+(NOT\s+)?NULL\s?)\s*)";
        /// <summary>
        /// Catch-all alternative: it comes last in the alternation and matches any remaining text.
        /// Input that fits no other predicate form lands in the error group, and the callers throw
        /// FormatException for it.
        /// </summary>
        private const string errorRegExStr = @"(?<error>.+\s*)";
        /// <summary>
        /// Each parenthesis is matched as a token on its own, so grouping is tracked by the callers
        /// rather than by the regex.
        /// </summary>
        private const string parenRegExStr = @"(?<openparens>\s*\(\s*)|(?<closeparens>\s*\)\s*)";

        /// <summary>
        /// Alternatives are tried left to right, so order decides which one wins. For Flags &amp; 4
        /// = 4, the expression alternative fails at '&amp;' and matching falls through to the
        /// bitwise one. Likewise, Name LIKE ? fails expression at LIKE and reaches the like
        /// alternative.
        /// </summary>
        private const string predicateRegExStr = "(?<predicate>" + classRefRegExStr + "|" + expressionRegExStr + "|" + expressionBitWiseRegExStr + "|" + likeRegExStr + "|" + betweenRegExStr +
                                                 "|" + isNullRegExStr + "|" + parenRegExStr + "|" + errorRegExStr + ")";

        /// <summary>
        /// One match covers an optional leading NOT, one predicate, and an optional trailing
        /// logical operator kept in logicalOp for joining the next predicate. For example, 'NOT A =
        /// 1 AND B = ?' gives two matches: the first has negate 'NOT', expression 'A = 1' and
        /// logicalOp 'AND'; the second has expression 'B = ?' and no operator.
        /// </summary>
        private const string searchCondRegExStr = @"((?<negate>\bNOT\b)?\s*" + predicateRegExStr + @")(?<logicalOp>\bAND\b|\bCOMBINEAND\b|\bCOMBINEOR\b|\bOR\b)?\s*";

        #endregion

        #region Abstract Methods

        public abstract string ProviderName { get; }

        public abstract void BuildSqlStatements();

        internal abstract string CreateInstanceUpdateSql(PropertyChangedEventArgs[] changedProperties, ref DbCommand updateCommand, DataRow row);

        internal abstract string FormattedColumnName(string column, bool includeSchema);
        internal abstract void BuildBulkInsert(DbCommand insertCommand, string[] properties, object[] values);

        /// <summary>
        /// Lets the provider shape the statement copy for the requested properties. ParseOPathSql
        /// and the public ParseComplexOPathSql pass false for both flags, while
        /// ParseComplexOPathSqlEX passes skipKeys as true.
        /// </summary>
        internal abstract void CreateSpecificSelectSql(ref List<string> properties, CollectionCriteria criteria, ref SelectStatement selectStatement, bool limitForPaging, bool skipKeys);

        internal abstract void CreateSpecificDeleteCriteria(Dictionary<string, object> wherePropertiesAndValues, ref DbCommand deleteCommand);

        /// <summary>
        /// Renders a SelectStatement into final command text. selString is the keyword to use;
        /// ParseComplexOPathSqlEX passes the __SELECT__ placeholder and replaces it in the finished
        /// text.
        /// </summary>
        protected abstract string FinalizeStatement(SelectStatement selectStatement, string SelString = "SELECT", DbCommand command = null, minmaxdatetimes mx = null);

        protected abstract string ForeignKeyConstraintsCommandText { get; }

        internal abstract void SetTablePaths();

        internal abstract bool ValidateDatabaseLink(string connectionString);
        internal abstract bool UpdateDatabaseLink(string connectionString, DbConnection connection);

        internal abstract IdentityManagementGrammarParser IdentityManagementGrammar { get; }

        /// <summary>
        /// Each predicate parser writes SQL into the given builder and may add parameters to the
        /// command. It reports how many caller arguments the predicate consumes, and the callers
        /// advance their argument index by that count. ParseComplexOPathSql skips a predicate whose
        /// parser returns an exception, while BuildWhereClause throws it.
        /// </summary>
        protected abstract Exception ParseExpressionPredicate(Match predMatch, DbCommand selectCommand, StringBuilder selectText, object argument, ref int numberOfRequiredArgsForPredicate, ref int paramCount, SelectStatement selectStatement);

        protected abstract Exception ParseBitWiseExpressionPredicate(Match predMatch, DbCommand selectCommand, StringBuilder selectText, object argument, ref int numberOfRequiredArgsForPredicate, ref int paramCount);

        protected abstract Exception ParseLikePredicate(Match predMatch, DbCommand selectCommand, StringBuilder selectText, object argument, ref int numberOfRequiredArgsForPredicate, ref int paramCount);

        protected abstract Exception ParseBetweenPredicate(Match predMatch, DbCommand selectCommand, StringBuilder selectText, ref int numberOfRequiredArgsForPredicate, ref int paramCount, SelectStatement selectStatement);

        protected abstract Exception ParseIsNullPredicate(Match predMatch, DbCommand selectCommand, StringBuilder selectText, ref int numberOfRequiredArgsForPredicate, ref int paramCount);

        protected abstract void AppendOrderBy(ref StringBuilder selectText);

        #endregion

        #region Constructor

        /// <summary>
        /// Reads the engine-wide paging threshold for this instance. ParseOPathSql uses it both as
        /// the default page size and as the largest row limit that can still be served by a single
        /// unpaged select.
        /// </summary>
        protected ProviderGrammar()
        {
            if (_minimumCollectionSizeToPage == 0)
            {
                _minimumCollectionSizeToPage = DataServiceEngine.Instance.MinimumCollectionSizeToPage;
            }
            ForeignKeys = new List<ForeignKey>();
        }

        /// <summary>
        /// Starts every parameter list and conversion map empty. Until a subclass adds entries,
        /// DbTypeConversion throws and DbTypeName returns null for every type.
        /// </summary>
        protected ProviderGrammar(ClassInfoHolder classInfo) : this()
        {
            _classInfo = classInfo;
            _dbProviderFactory = DbProviderFactories.GetFactory(_classInfo.ProviderName);

            _selectByPrimaryKeyParams = new List<IDbDataParameter>();
            _insertParams = new List<IDbDataParameter>();
            _deleteParams = new List<IDbDataParameter>();
            _dbTypeConversionDictionary = new Dictionary<DbType, DbType>();
            _dbTypeNameConversionDictionary = new Dictionary<Type, string>();

            _intermediate_needs_commit = false;

            if (_dataConverter == null)
            {
                _dataConverter = new CrossFireDataConverter();
            }

            // ForeignKeyTable is static, so the first instance builds the four-column template and
            // later instances reuse it. BuildForeignKeyConstraints clones its schema for each
            // load.
            if (ForeignKeyTable == null)
            {
                ForeignKeyTable = new DataTable("ForeignKeyInfo");
                ForeignKeyTable.Locale = CultureInfo.InvariantCulture;
                ForeignKeyTable.Columns.Add("Local_Table_Name", typeof(string));
                ForeignKeyTable.Columns.Add("Local_Column_Name", typeof(string));
                ForeignKeyTable.Columns.Add("Referenced_Table_Name", typeof(string));
                ForeignKeyTable.Columns.Add("Referenced_Column_Name", typeof(string));
            }
        }

        #endregion

        #region Public Methods

        public bool NeedTypeConversions(DbType dbType)
        {
            return _dbTypeConversionDictionary.ContainsKey(dbType);
        }

        public static bool ValidatedCoreDatabaseLink
        {
            get;
            set;
        }

        public bool IntermediateNeedsCommit
        {
            get
            {
                return _intermediate_needs_commit;
            }
        }

        /// <summary>
        /// Throws ArgumentException instead of returning the input when no mapping exists, so
        /// callers check NeedTypeConversions first.
        /// </summary>
        public DbType DbTypeConversion(DbType typeToConvert)
        {
            if (_dbTypeConversionDictionary.ContainsKey(typeToConvert))
            {
                return _dbTypeConversionDictionary[typeToConvert];
            }
            else
            {
                throw new ArgumentException("Unsupported type conversion.", "typeToConvert");
            }
        }

        /// <summary>
        /// Returns null, not an exception, for a type with no mapped name.
        /// </summary>
        public string DbTypeName(Type type)
        {
            if (_dbTypeNameConversionDictionary.ContainsKey(type))
                return _dbTypeNameConversionDictionary[type];
            else
                return null;
        }

        /// <summary>
        /// Normalizes specific database provider object name.
        /// </summary>
        /// <param name="dataBaseObject">The particular database object name being normalized.</param>
        /// <returns>The normalized database object name.</returns>
        public virtual string DataBaseStringFormatting(string dataBaseObject)
        {
            return dataBaseObject;
        }

        public virtual IDataConverter DataConverter
        {
            get
            {
                return _dataConverter;
            }
        }

        public System.Data.Common.DbProviderFactory DbProviderFactory
        {
            get
            {
                return _dbProviderFactory;
            }
        }
        /// <summary>
        /// These text properties render their template again through FinalizeStatement with default
        /// arguments on every read, so the text reflects the template's current fragments.
        /// </summary>
        public string SelectManyStatement
        {
            get
            {
                return this.FinalizeStatement(this._selectManyStatement);
            }
        }

        public string SelectManyWithoutLimitStatement
        {
            get
            {
                return this.FinalizeStatement(this._selectManyWithoutLimitStatement);
            }
        }

        public string SelectByPrimaryKeyCommandText
        {
            get
            {
                return this.FinalizeStatement(this._selectByPrimaryKeyCommand);
            }
        }

        public string SelectCountByPrimaryKeyCommandText
        {
            get
            {
                return this.FinalizeStatement(this._selectCountByPrimaryKeyCommand);
            }
        }

        /// <summary>
        /// The parameter properties return DeepCopy clones with DBNull values, so each command gets
        /// its own objects and setting their values leaves the stored lists unchanged.
        /// </summary>
        public virtual IDbDataParameter[] SelectByPrimaryKeyParameters
        {
            get
            {
                return DeepCopy(this._selectByPrimaryKeyParams);
            }
        }

        public string InsertCommandText
        {
            get
            {
                return this._insertCommand;
            }
        }

        public string BulkInsertText
        {
            get
            {
                return this._bulkInsertCommand;
            }
        }

        public virtual IDbDataParameter[] InsertParameters
        {
            get
            {
                return DeepCopy(this._insertParams);
            }
        }

        public string DeleteCommandText
        {
            get
            {
                return this._deleteCommand;
            }
        }

        public virtual IDbDataParameter[] DeleteParameters
        {
            get
            {
                return DeepCopy(this._deleteParams);
            }
        }

        /// <summary>
        /// Upper bound for the number of values ApplyPrivilegesToSelect puts into an object-level
        /// IN list. Subclasses can override the default of 1000.
        /// </summary>
        internal virtual int MaxNumberOfInStatementItems
        {
            get
            {
                return 1000;
            }
        }

        /// <summary>
        /// Fills a DataTable by running commandText. It borrows the ambient transaction's
        /// connection when the transaction manager has one, and otherwise opens a new connection
        /// from the factory. Any failure is written to the trace and the table is returned anyway,
        /// so an empty table can mean either no rows or an error.
        /// </summary>
        public DataTable TableSchema(string commandText)
        {
            DbConnection conn = null;
            DbDataAdapter dataAdapter = null;
            DataTable tableSchema = new DataTable();
            try
            {
                try
                {
                    if (Transaction.Current != null)
                    {
                        var tm = PersistenceServiceObject.GetTransactionManager(Transaction.Current.TransactionInformation.LocalIdentifier);
                        if (tm != null)
                        {
                            conn = tm.Connection;
                        }
                    }

                    if (conn == null)
                    {
                        conn = this._dbProviderFactory.CreateConnection();
                        conn.ConnectionString = this._classInfo.ConnectionString;
                        conn.Open();
                    }
                    dataAdapter = this._dbProviderFactory.CreateDataAdapter();
                    dataAdapter.SelectCommand = this._dbProviderFactory.CreateCommand();
                    dataAdapter.SelectCommand.CommandText = commandText;
                    dataAdapter.SelectCommand.Connection = conn;
                    dataAdapter.Fill(tableSchema);
                }
                finally
                {
                    // The connection is closed and disposed only when there is no ambient
                    // transaction, so a borrowed transaction connection stays open for its owner.
                    if (Transaction.Current == null && conn != null)
                    {
                        conn.Close();
                        conn.Dispose();
                    }
                    if (dataAdapter != null)
                    {
                        dataAdapter.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("Error retrieving schema for table {0}: {1}", _tableAlias, ex.Message));
            }
            return tableSchema;
        }

        internal virtual bool TableExists
        {
            get { return true; }
        }

        /// <summary>
        /// Decides whether privilege filters are skipped for the current call. It returns true when
        /// the type is not permissioned or the thread flag IgnorePriv is true. Otherwise the
        /// current principal must equal the service identity's name, and then the result is true
        /// only if the active client info is missing or its client type is Unknown or Internal.
        /// </summary>
        private bool BypassPrivs
        {
            get
            {
                if (_classInfo.TypeIsPermissioned == false)
                    return true;
                // When IgnorePriv is present it is unboxed straight to bool, so the thread value
                // must be a boolean.
                var ipo = ThreadData.GetValue("IgnorePriv");
                if ((ipo != null) && (bool)ipo == true)
                    return true;
                if (DataServiceEngine.CurrentPrincipal == null || string.IsNullOrWhiteSpace(DataServiceEngine.CurrentPrincipal))
                    return false;
                if (DataServiceEngine.Instance.ServiceIdentity == null)
                    return false;
                if (DataServiceEngine.CurrentPrincipal != DataServiceEngine.Instance.ServiceIdentity.Name)
                    return false;
                ClientInfo principalDetails = CallerContext.ActiveClientInfo;
                if (principalDetails == null)
                {
                    return true;
                }
                if (principalDetails.ClientType == ClientType.Unknown)
                {
                    return true;
                }
                if (principalDetails.ClientType == ClientType.Internal)
                {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// Builds selectCommand's text for a collection query and returns the criteria, possibly
        /// wrapped as privilege-applied, with JournalViewName taken from the final join. It takes
        /// one of five paths: count only, single record, unlimited select for page 0 inside a
        /// transaction, a direct limited select, or paged SQL from CreateDataPageSql. The first
        /// four paths share the where-clause and argument steps at the end.
        /// </summary>
        public CollectionCriteria ParseOPathSql(CollectionCriteria criteria, DbCommand selectCommand, ref List<string> properties, JoinInfo joinInfo)
        {
            SelectStatement statement = null;
            if ((criteria.CollectionOptions & CollectionOptions.OnlyRetrieveObjectCount) ==
                CollectionOptions.OnlyRetrieveObjectCount)
            {
                statement = new SelectStatement(this._selectCountOnly);

                // if WORKDESK then allow Admin/Super to get privs applies/unapplied counts.
                if ((criteria.CollectionOptions & (CollectionOptions.OnlyRetrieveObjectCount | CollectionOptions.RetrieveWorkDeskObjects)) !=
                    (CollectionOptions.OnlyRetrieveObjectCount | CollectionOptions.RetrieveWorkDeskObjects))
                {
                    ApplyPrivilegesToSelect(ref statement, ref criteria);
                }
            }
            else
            {
                // A page size of 0 means unset. It becomes the smaller of the paging threshold and
                // the type's MaxPageSize attribute; for example, a threshold of 500 with
                // MaxPageSize(200) gives 200. The criteria object is changed in place.
                if (criteria.PageSize == 0)
                {
                    int minSize = _minimumCollectionSizeToPage;
                    MaxPageSize[] pageSize = _classInfo.ObjectType.GetCustomAttributes(typeof(MaxPageSize), true) as MaxPageSize[];
                    if (pageSize != null && pageSize.Length > 0)
                    {
                        minSize = Math.Min(minSize, pageSize[0].Size);
                    }
                    criteria.PageSize = minSize;
                }

                // Single-record criteria force a row limit of 1 and use the limited template. They
                // then go to the shared where-clause steps below without calling
                // ApplyPrivilegesToSelect.
                if (criteria is DataServiceEngine.SingleRecordCriteria)
                {
                    criteria.ReturnRowLimit = 1;
                    statement = new SelectStatement(this._selectManyStatement);
                }
                else
                {
                    if ((criteria.PageNumber == 0) && (Transaction.Current != null))
                    {
                        statement = new SelectStatement(this._selectManyWithoutLimitStatement);
                        ApplyPrivilegesToSelect(ref statement, ref criteria);
                    }
                    else
                    {
                        // With no join and a row limit such as 50 under a threshold of 500, the
                        // whole result fits one query, so the limited template is used directly
                        // and no paging SQL is built. A limit of 0 means no limit and goes to the
                        // paged path.
                        if ((joinInfo == null) && ((criteria.ReturnRowLimit != 0) &&
                            (criteria.ReturnRowLimit <= _minimumCollectionSizeToPage)))
                        {
                            statement = new SelectStatement(this._selectManyStatement);
                            CreateSpecificSelectSql(ref properties, criteria, ref statement, false, false);
                            ApplyPrivilegesToSelect(ref statement, ref criteria);
                        }
                        else
                        {
                            statement = new SelectStatement(this._selectManyStatement);
                            // origCriteria keeps the unwrapped criteria, because
                            // ApplyPrivilegesToSelect may replace criteria with a
                            // PrivilegesAppliedCriteria wrapper. CreateDataPageSql receives the
                            // original, while JournalViewName is written to the object that is
                            // returned.
                            var origCriteria = criteria;
                            ApplyPrivilegesToSelect(ref statement, ref criteria);
                            if (criteria is DataServiceEngine.PrivilegesAppliedCriteria)
                                origCriteria = (criteria as DataServiceEngine.PrivilegesAppliedCriteria).OriginalCriteria;

                            // This path returns early. It skips the shared BuildWhereClause and
                            // ProcessArguments steps below, so the statement from
                            // CreateDataPageSql is finalized as built.
                            var tempStmt = this.CreateDataPageSql(origCriteria, selectCommand, ref properties, statement, false, joinInfo);
                            statement.Join = joinInfo;
                            // On pages after the first, a journal view name from the previous call
                            // is put into the join, creating a JoinInfo when none exists, so
                            // FinalizeStatement receives it. Whatever name the join holds
                            // afterwards is copied back to the criteria for the next page.
                            if (criteria.PageNumber > 1 && !String.IsNullOrWhiteSpace(criteria.JournalViewName))
                            {
                                if (tempStmt.Join == null)
                                    tempStmt.Join = new JoinInfo(1);
                                tempStmt.Join.journalViewName = criteria.JournalViewName;
                            }
                            selectCommand.CommandText = this.FinalizeStatement(tempStmt, "SELECT", selectCommand, joinInfo != null ? joinInfo.mx : null);
                            criteria.JournalViewName = tempStmt.Join != null ? tempStmt.Join.journalViewName : null;
                            return criteria;
                        }
                    }
                }
            }

            // The where clause must be built before ProcessArguments. The predicate parsers add
            // the command parameters, which ProcessArguments then fills by position.
            BuildWhereClause(criteria, selectCommand, ref statement);
            statement.Join = joinInfo;
            this.ProcessArguments(ref selectCommand, criteria.Arguments, joinInfo != null ? joinInfo.parameters : null);

            if (criteria.PageNumber > 1 && !string.IsNullOrWhiteSpace(criteria.JournalViewName))
            {
                if (statement.Join == null)
                    statement.Join = new JoinInfo(1);
                statement.Join.journalViewName = criteria.JournalViewName;
            }
            selectCommand.CommandText = this.FinalizeStatement(statement, "SELECT", selectCommand, joinInfo != null ? joinInfo.mx : null);
            criteria.JournalViewName = statement.Join != null ? statement.Join.journalViewName : null;
            return criteria;
        }

        /// <summary>
        /// Adds partition and object-level access filters to PreProcessPrivWhere and wraps criteria
        /// as PrivilegesAppliedCriteria. It does nothing unless the type is partitioned, the
        /// service operator is loaded, and the type maps both PartitionID and ClassType. Bypassed
        /// callers get the wrapper with no filter, and when authorization fails neither the filter
        /// nor the wrapper is added.
        /// </summary>
        private void ApplyPrivilegesToSelect(ref SelectStatement selectStatement, ref CollectionCriteria criteria)
        {
            if (_classInfo.ObjectType.IsPartitioned() &&
                DataServiceEngine.ServiceOperatorLoaded)
            {
                // we need to add query constraints for privilege retrieval.

                List<Type> types = new List<Type>();

                types.Add(_classInfo.ObjectType);

                if (_classInfo.DerrivedTypes.Length != 0)
                    types.AddRange(_classInfo.DerrivedTypes);

                bool hasPartitionID = _classInfo.ProperyMap.ContainsKey("PartitionID");
                bool hasClassType = _classInfo.ProperyMap.ContainsKey("ClassType");
                // Object-level lists are matched against GUID when the type maps it, and against
                // ObjectID otherwise.
                string guid = _classInfo.ProperyMap.ContainsKey("GUID") ? "GUID" : "ObjectID";

                if (!hasPartitionID || !hasClassType)
                    return;

                if (BypassPrivs)
                {
                    criteria = new DataServiceEngine.PrivilegesAppliedCriteria(criteria);
                    return;
                }


                Dictionary<int, List<string>> partitionList = null;
                var objectsUserCanAccess = new HashSet<object>();
                var exclusionList = new HashSet<object>();

                // The authorization provider fills three outputs. partitionList keys are partition
                // ids, each with a list of class types excluded within that partition;
                // objectsUserCanAccess holds allowed object keys; exclusionList holds denied
                // object keys.
                var authorized = EnterpriseAuthorizationService.CurrentProvider.GetAccessInformationForUserByType(
                    DataServiceEngine.CurrentPrincipal,
                    types,
                    ref partitionList,
                    ref exclusionList,
                    ref objectsUserCanAccess);

                if (authorized)
                {
                    // if the inclusion/exclusion lists are larger than we can support, return once partition-level security has been included
                    bool listsTooLarge = exclusionList.Count > MaxNumberOfInStatementItems ||
                        objectsUserCanAccess.Count > MaxNumberOfInStatementItems;


                    if (partitionList != null &&
                        partitionList.Count > 0)
                    {
                        // now we need to add them to the select invocation.
                        bool firstFilter = true;
                        selectStatement.PreProcessPrivWhere += "( ";
                        // Partitions with no excluded types are merged into one PartitionID IN
                        // list, and each partition with excluded types gets its own clause. For
                        // example, {1:[], 2:[], 3:[X]} gives roughly ((PartitionID in 1,2) OR
                        // (PartitionID in 3 AND NOT ClassType in X)); the exact SQL depends on the
                        // ApplyInStatement override.
                        object[] partitionWithNoTypes = partitionList.Keys.Where(key => { return partitionList[key].Count == 0; }).Select(key => { return (object)key; }).ToArray();
                        if (partitionWithNoTypes.Length != 0)
                        {
                            selectStatement.PreProcessPrivWhere += "(";
                            var inStatement = new InStatementInfo();
                            inStatement.InStatementType = types[0].FullName;
                            inStatement.InStatementPropertyName = "PartitionID";
                            inStatement.InStatementValues = partitionWithNoTypes;
                            inStatement.Operator = InStatementInfo.InStatmentOperator.any;
                            this.ApplyInStatement(ref selectStatement.PreProcessPrivWhere, inStatement);
                            firstFilter = false;
                            selectStatement.PreProcessPrivWhere += ")";
                        }

                        foreach (var partition in partitionList.Keys.Where(c => partitionList[c].Count > 0))
                        {
                            if (!firstFilter)
                                selectStatement.PreProcessPrivWhere += " OR ";
                            firstFilter = false;
                            selectStatement.PreProcessPrivWhere += "(";
                            var inStatement = new InStatementInfo();
                            inStatement.InStatementType = types[0].FullName;
                            inStatement.InStatementPropertyName = "PartitionID";
                            inStatement.InStatementValues = new object[] { partition };
                            inStatement.Operator = InStatementInfo.InStatmentOperator.any;
                            this.ApplyInStatement(ref selectStatement.PreProcessPrivWhere, inStatement);
                            if (partitionList[partition].Count > 0)
                            {
                                selectStatement.PreProcessPrivWhere += " AND NOT ";
                                inStatement = new InStatementInfo();
                                inStatement.InStatementType = types[0].FullName;
                                inStatement.InStatementPropertyName = "ClassType";
                                inStatement.InStatementValues = partitionList[partition].ToArray();
                                inStatement.Operator = InStatementInfo.InStatmentOperator.any;
                                this.ApplyInStatement(ref selectStatement.PreProcessPrivWhere, inStatement);
                            }
                            selectStatement.PreProcessPrivWhere += ")";
                        }
                        selectStatement.PreProcessPrivWhere += ") ";
                    }
                    else if (partitionList != null)
                    {
                        // we have no access.
                        var inStatement = new InStatementInfo();
                        inStatement.InStatementType = types[0].FullName;
                        inStatement.InStatementPropertyName = "PartitionID";
                        inStatement.InStatementValues = new object[] { -1 };
                        inStatement.Operator = InStatementInfo.InStatmentOperator.any;
                        this.ApplyInStatement(ref selectStatement.PreProcessPrivWhere, inStatement);

                    }

                    if (listsTooLarge)
                        return;

                    if (objectsUserCanAccess.Count() > 0)
                    {
                        var inStatement = new InStatementInfo();
                        // Allowed objects are reduced by the excluded ones before use and passed
                        // with the 'all' operator, while exclusions use NONE. How each operator
                        // becomes SQL is decided by ApplyInStatement.
                        inStatement.InStatementValues = objectsUserCanAccess.Except(exclusionList).ToArray();
                        inStatement.InStatementType = types[0].FullName;
                        inStatement.InStatementPropertyName = guid;
                        inStatement.Operator = InStatementInfo.InStatmentOperator.all;
                        this.ApplyInStatement(ref selectStatement.PreProcessPrivWhere, inStatement);
                    }
                    if (exclusionList.Count > 0)
                    {
                        var inStatement = new InStatementInfo();
                        inStatement.InStatementValues = exclusionList.ToArray();
                        inStatement.InStatementType = types[0].FullName;
                        inStatement.InStatementPropertyName = guid;
                        inStatement.Operator = InStatementInfo.InStatmentOperator.NONE;
                        this.ApplyInStatement(ref selectStatement.PreProcessPrivWhere, inStatement);
                    }

                    criteria = new DataServiceEngine.PrivilegesAppliedCriteria(criteria);
                }
            }
        }

        internal virtual string ConvertCommandTextToUseDifferentDatabase(string commandText, string alternateDatabase)
        {
            return commandText;
        }

        /// <summary>
        /// Runs the provider's select shaping for the given properties on a copy of the unlimited
        /// template before parsing the where clause. The command therefore selects those properties
        /// with no row limit.
        /// </summary>
        public void ParseComplexOPathSql(ref string whereClause, DbCommand selectCommand, object[] args, ref List<string> properties, minmaxdatetimes mx)
        {
            SelectStatement statement = new SelectStatement(this._selectManyWithoutLimitStatement);
            var criteria = new CollectionCriteria(string.Empty, whereClause, args, properties.ToArray());
            this.CreateSpecificSelectSql(ref properties, criteria, ref statement, false, false);
            ParseComplexOPathSql(ref whereClause, selectCommand, args, statement, "SELECT", mx);
        }

        /// <summary>
        /// Builds an unlimited, unordered select for props with skipKeys set and attaches joinInfo.
        /// It parses the where clause with a __SELECT__ placeholder as the keyword, which becomes
        /// SELECT DISTINCT unless joinInfo has a sort clause, in which case it becomes plain
        /// SELECT. Returns the copied statement's min/max lists.
        /// </summary>
        internal virtual minmaxdatetimes ParseComplexOPathSqlEX(string whereClause, DbCommand selectCommand, object[] args, string[] props, bool asPrefix, JoinInfo joinInfo, bool applyprivs, minmaxdatetimes mx)
        {
            SelectStatement statement = new SelectStatement(this._selectManyWithoutLimitStatement);

            List<string> properties = new List<string>();
            foreach (string p in props)
                properties.Add(p);

            var criteria = new CollectionCriteria(string.Empty, whereClause, args, properties.ToArray());
            this.CreateSpecificSelectSql(ref properties, criteria, ref statement, false, true);
            statement.Orderby = "";
            statement.Join = joinInfo;
            ParseComplexOPathSql(ref whereClause, selectCommand, args, statement, "__SELECT__", mx);
            // String.Replace rewrites every occurrence of __SELECT__ in the finished command text,
            // not just the leading one.
            selectCommand.CommandText = selectCommand.CommandText.Replace("__SELECT__", (joinInfo == null || String.IsNullOrEmpty(joinInfo.sortClause)) ? "SELECT DISTINCT" : "SELECT");
            return statement._minmaxdt;
        }

        /// <summary>
        /// Parses against the unlimited template as is, without the provider's select shaping for
        /// properties.
        /// </summary>
        public void ParseComplexOPathSql(ref string whereClause, DbCommand selectCommand, object[] args, minmaxdatetimes mx)
        {
            SelectStatement statement = new SelectStatement(this._selectManyWithoutLimitStatement);

            this.ParseComplexOPathSql(ref whereClause, selectCommand, args, statement, "SELECT", mx);
        }

        /// <summary>
        /// Internal only for use by Journal preprocessing.
        /// </summary>
        /// <param name="whereClause"></param>
        /// <param name="selectCommand"></param>
        /// <param name="args"></param>
        /// <param name="selectStatement"></param>
        /// <param name="selString"></param>
        internal void ParseComplexOPathSql(ref string whereClause, DbCommand selectCommand, object[] args, SelectStatement selectStatement, string selString, minmaxdatetimes mx)
        {
            // Translates an object-path where clause more leniently than BuildWhereClause. A
            // predicate whose parser returns an exception or throws FormatException is skipped,
            // and its connector is kept for the next predicate that is kept. Arguments are
            // gathered only from predicates that are not skipped, so ProcessArguments binds just
            // those. When nothing is kept, whereClause is cleared for the caller.
            if (whereClause == null || whereClause.Length == 0)
            {
                selectCommand.CommandText = this.FinalizeStatement(selectStatement, selString, selectCommand, mx);
                return;
            }

            StringBuilder selectText = new StringBuilder("");
            bool argsUsed = false;

            Regex regEx = new Regex(searchCondRegExStr,
                                    RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            Match predMatch = regEx.Match(whereClause);
            int nextArg = 0;
            String logicalCondition = String.Empty;
            int numberOfRequiredArgsForPredicate = 0;
            var inputArgs = new List<object>();
            StringBuilder conditionText = new StringBuilder();
            var literalStringCount = 0;
            // The finally block moves to the next match and advances the argument index even when
            // continue is used. A skipped predicate that reported required arguments therefore
            // still consumes them from args, keeping later predicates aligned with their own
            // arguments.
            while (predMatch.Success)
            {
                try
                {
                    numberOfRequiredArgsForPredicate = 0;
                    conditionText.Length = 0;

                    selectText.Append(predMatch.Groups["negate"].Value);
                    Exception ex = null;
                    if (predMatch.Groups["predicate"].Success)
                    {
                        try
                        {
                            // The next argument is null when args is null or already fully
                            // consumed; each parser decides whether it accepts a null argument.
                            object nextArgument = (args == null || args.Length == nextArg) ? null : args[nextArg];
                            if (predMatch.Groups["expression"].Success)
                            {
                                ex = ParseExpressionPredicate(predMatch, selectCommand, conditionText, nextArgument, ref numberOfRequiredArgsForPredicate, ref literalStringCount, selectStatement);
                            }
                            else if (predMatch.Groups["bitWiseExpression"].Success)
                            {
                                ex = ParseBitWiseExpressionPredicate(predMatch, selectCommand, conditionText, nextArgument, ref numberOfRequiredArgsForPredicate, ref literalStringCount);
                            }
                            else if (predMatch.Groups["like"].Success)
                            {
                                ex = ParseLikePredicate(predMatch, selectCommand, conditionText, nextArgument, ref numberOfRequiredArgsForPredicate, ref literalStringCount);
                            }
                            else if (predMatch.Groups["between"].Success)
                            {
                                ex = ParseBetweenPredicate(predMatch, selectCommand, conditionText, ref numberOfRequiredArgsForPredicate, ref literalStringCount, selectStatement);
                            }
                            else if (predMatch.Groups["isnull"].Success)
                            {
                                ex = ParseIsNullPredicate(predMatch, selectCommand, conditionText, ref numberOfRequiredArgsForPredicate, ref literalStringCount);
                            }
                            else if (predMatch.Groups["openparens"].Success)
                            {
                                // An opening parenthesis is not written yet. It is queued on
                                // logicalCondition, so it appears only together with the next kept
                                // predicate.
                                logicalCondition += " (";
                            }
                            else if (predMatch.Groups["closeparens"].Success)
                            {
                                // A closing parenthesis is written only when selectText has more
                                // '(' than ')'; otherwise the opening one is still queued and is
                                // removed from logicalCondition instead. With one queued '(', the
                                // pending text becomes this token's operator. With several, only
                                // the last '(' and what follows it are dropped.
                                if (Regex.Matches(selectText.ToString(), Regex.Escape("(")).Count >
                                Regex.Matches(selectText.ToString(), Regex.Escape(")")).Count)
                                {
                                    selectText.Append(") ");
                                    logicalCondition = predMatch.Groups["logicalOp"].Value;
                                }
                                else
                                {
                                    var openCount = Regex.Matches(logicalCondition, Regex.Escape("(")).Count;
                                    if (openCount == 1)
                                        logicalCondition = predMatch.Groups["logicalOp"].Value;
                                    else if (openCount > 1)
                                        logicalCondition = logicalCondition.Remove(logicalCondition.LastIndexOf('('));
                                }
                            }
                            else if (predMatch.Groups["error"].Success)
                            {
                                // The error token means the clause contains text that fits no
                                // predicate form. The message built from the resource includes the
                                // whole where clause.
                                string exError = string.Format(CultureInfo.CurrentCulture, LanneDex.CrossFire.Common.DataServiceLayer.Properties.Resources.INVALID_WHERE, whereClause);
                                throw new FormatException(exError);
                            }

                            // A returned exception skips the predicate. If text has already been
                            // written and no connector is pending, this token's operator is kept.
                            // For example, in 'A = 1 AND Bad = ? OR C = 2' with Bad rejected, the
                            // pending AND from A survives and the result is A = 1 AND C = 2.
                            if (ex != null)
                            {
                                if (predMatch.Groups["error"].Success)
                                {
                                    throw ex;
                                }
                                else
                                {
                                    if (selectText.Length > 0)
                                    {
                                        if (string.IsNullOrEmpty(logicalCondition))
                                            logicalCondition = predMatch.Groups["logicalOp"].Value;
                                    }
                                    continue;
                                }
                            }
                        }
                        catch (FormatException)
                        {
                            // Only the error token's exception is rethrown. A FormatException
                            // thrown inside a predicate parser is handled like a returned
                            // exception, and the predicate is skipped.
                            if (predMatch.Groups["error"].Success)
                            {
                                throw;
                            }
                            else
                            {
                                if (selectText.Length > 0)
                                {
                                    if (string.IsNullOrEmpty(logicalCondition))
                                        logicalCondition = predMatch.Groups["logicalOp"].Value;
                                }
                                continue;
                            }
                        }
                    }

                    // A predicate counts as kept only when its parser wrote condition text. The
                    // pending connector is written first, with COMBINEAND and COMBINEOR mapped to
                    // AND and OR, then the condition, and this token's operator becomes the next
                    // pending connector.
                    if (conditionText.Length > 0)
                    {
                        argsUsed = true;
                        selectText.Append(logicalCondition.Replace("COMBINEAND", "AND").Replace("COMBINEOR", "OR"));
                        selectText.Append(conditionText);
                        logicalCondition = predMatch.Groups["logicalOp"].Value;
                    }

                    // Arguments from every predicate that was not skipped are collected in order,
                    // matching the parameters those predicates created.
                    for (int i = 0; i < numberOfRequiredArgsForPredicate; i++)
                    {
                        inputArgs.Add(args[nextArg + i]);
                    }
                }
                finally
                {
                    predMatch = predMatch.NextMatch();
                    nextArg += numberOfRequiredArgsForPredicate;
                }
            }

            // When at least one condition was kept, the arguments are bound and the parsed text,
            // in parentheses, is ANDed onto any Where the template already has.
            if (argsUsed == true)
            {
                ProcessArguments(ref selectCommand, inputArgs.ToArray());
                if (!String.IsNullOrEmpty(selectStatement.Where))
                    selectStatement.Where += " AND ";
                selectStatement.Where += "(" + selectText + ")";
            }
            else
            {
                whereClause = String.Empty;
            }

            // Privilege text is merged last: an existing Where is put in parentheses and ANDed
            // with it. For example, 'x = 1' with privilege text 'p' becomes '(x = 1) AND (p)'.
            if (!String.IsNullOrEmpty(selectStatement.PreProcessPrivWhere))
            {
                if (!String.IsNullOrEmpty(selectStatement.Where))
                    selectStatement.Where = "(" + selectStatement.Where + ") AND";
                selectStatement.Where += " (" + selectStatement.PreProcessPrivWhere + ")";
            }
            selectCommand.CommandText = this.FinalizeStatement(selectStatement, selString, selectCommand,mx);
        }

        internal virtual void ParseComplexOPathSqlEXForAdditionalJoin(string whereClause, DbCommand selectCommand, object[] args, string[] props, bool asPrefix, JoinInfo joinInfo, bool applyprivs, minmaxdatetimes mx)
        {
        }

        internal virtual void AppendPartitionResponsiblityFilter(ref string whereClause, CollectionOptions option) { }

        internal virtual void AppendGlobalFilter(ref string whereClause) { }
        /// <summary>
        /// These hooks do nothing in the base class. With this ApplyInStatement, privilege, IN-list
        /// and load-balancing filters add no SQL until a subclass overrides it.
        /// </summary>
        internal virtual void ApplyInStatement(ref string whereClause, InStatementInfo inStatementInfo) { }

        /// <summary>
        /// The base version returns a fresh copy of the limited template without adding any where
        /// text from criteria.
        /// </summary>
        internal virtual SelectStatement CreateDataPageSql(CollectionCriteria criteria, DbCommand command, ref List<string> properties, SelectStatement selectStatement, bool skipKeys, JoinInfo joinInfo)
        {
            return new SelectStatement(this._selectManyStatement);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Clones each parameter through ICloneable, so every element must implement it. DbType is
        /// then copied explicitly and Value reset to DBNull, and an empty list gives an empty
        /// array.
        /// </summary>
        public static IDbDataParameter[] DeepCopy(List<IDbDataParameter> list)
        {
            int numberOfParameters = list.Count;
            IDbDataParameter[] destParameterArray = new IDbDataParameter[numberOfParameters];
            for (int i = 0; i < numberOfParameters; i++)
            {
                destParameterArray[i] = ((ICloneable)list[i]).Clone() as IDbDataParameter;
                destParameterArray[i].DbType = list[i].DbType;
                destParameterArray[i].Value = DBNull.Value;
            }

            return destParameterArray;
        }

        internal virtual string MakeTableName(string seed, bool temporary)
        {
            return seed;
        }

        internal virtual string CreateTableStub(bool temporary)
        {
            return "Create Table";
        }

        internal virtual string CreateTableSuffix(bool temporary)
        {
            return "";
        }

        /// <summary>
        /// The default join text matches the two columns and also requires the second column to be
        /// non-null. For example, (A, Id, B, AId) gives ' A.Id = B.AId AND B.AId is not null'.
        /// </summary>
        internal virtual string CreateJoinStatement(string table1, string column1, string table2, string column2, ClassInfoHolder cih)
        {
            return string.Format(" {0}.{1} = {2}.{3} AND {2}.{3} is not null", table1, column1, table2, column2);
        }

        internal virtual string NormalizeConnectionString(string connectionString)
        {
            return connectionString;
        }

        /// <summary>
        /// When no audit object is set, the getter asks the engine for the audit class's class info
        /// and then returns the field whatever that lookup did. The result can therefore still be
        /// null.
        /// </summary>
        internal static BulkPersistenceObject AuditBulkPersistenceObject
        {
            get
            {
                if (_auditBulkInsertObject == null)
                    DataServiceEngine.Instance.GetClassInfo(typeof(TORLEVO.Enterprise.Common.Audit.CoreAudit));

                return _auditBulkInsertObject;
            }
            set
            {
                _auditBulkInsertObject = value;
            }
        }

        /// <summary>
        /// The base schema-change hooks return empty command arrays, so no column DDL is produced
        /// unless a subclass overrides them.
        /// </summary>
        internal virtual string[] ColumnCreateCommand(string tablename, string columnname, DbType coltype, int maxlength, int fieldDetail, string defaultValue, ClassInfoHolder cih)
        {
            return new string[0];
        }
        internal virtual string[] ColumnAlterCommand(string tablename, string columnname, DbType coltype, int maxlength, int fieldDetail, ClassInfoHolder cih)
        {
            return new string[0];
        }

        internal virtual string[] ColumnDeleteCommand(string tablename, string columnname, ClassInfoHolder cih)
        {
            return new string[0];
        }

        /// <summary>
        /// Allows the grammar to perform any actions on the table it needs on the calling program's behalf prior to use.
        /// </summary>
        /// <param name="table"></param>
        internal virtual void FormatDataTable(ref DataTable table)
        {

        }

        /// <summary>
        /// Every database exception is wrapped with the DATABASE_ERROR code here.
        /// ShouldRetryOnException below returns false, so no exception is retried unless a subclass
        /// changes it.
        /// </summary>
        internal virtual DataServiceException FormatDatabaseException(DbException dbException, DataServiceObject dso)
        {
            return new DataServiceException("DATABASE_ERROR", dbException);
        }


        internal virtual bool ShouldRetryOnException(DataServiceException ex)
        {
            return false;
        }

        #endregion

        /// <summary>
        /// InnerSelectTableName, FullTablePath and FullSyncTablePath default to the class info's
        /// table names. The latter two cache the first value they read and can be replaced through
        /// their setters.
        /// </summary>
        internal virtual string InnerSelectTableName
        {
            get
            {
                return _classInfo.Table;
            }
        }
        #region Protected Fields


        /// <summary>
        /// Statement templates kept per grammar. Query methods copy them with the SelectStatement
        /// copy constructor before changing fragments, and the text properties render them through
        /// FinalizeStatement.
        /// </summary>
        protected SelectStatement _selectManyStatement;
        protected SelectStatement _selectManyWithoutLimitStatement;
        protected SelectStatement _selectCountOnly;
        protected SelectStatement _selectCountByPrimaryKeyCommand;
        protected SelectStatement _selectByPrimaryKeyCommand;
        protected SelectStatement _selectByPrimaryKeyMultiTableCommand;
        protected List<IDbDataParameter> _selectByPrimaryKeyParams;
        protected string _insertCommand;
        protected string _bulkInsertCommand;

        protected List<IDbDataParameter> _insertParams;
        protected string _deleteCommand;
        protected List<IDbDataParameter> _deleteParams;
        /// <summary>
        /// Paging threshold: the default page size and the largest row limit served by a single
        /// unpaged select.
        /// </summary>
        protected int _minimumCollectionSizeToPage;

        protected ClassInfoHolder _classInfo;
        protected Dictionary<DbType, DbType> _dbTypeConversionDictionary;
        protected IDataConverter _dataConverter;
        protected Dictionary<Type, string> _dbTypeNameConversionDictionary;

        protected bool _intermediate_needs_commit;

        public List<ForeignKey> ForeignKeys
        {
            get;
            protected set;
        }

        /// <summary>
        /// Static template shared by all grammars; only its schema is used, through Clone.
        /// </summary>
        static DataTable ForeignKeyTable;


        /// <summary>
        /// Maps database names, compared without case, to whether an error message has shown that
        /// database to be missing. Both entries start false; once one is true,
        /// BuildForeignKeyConstraints skips that database.
        /// </summary>
        private static Dictionary<string, bool> _canBeMissingDB;
        private static Dictionary<string, bool> allowedMissing
        {
            get
            {
                if (_canBeMissingDB == null)
                {
                    _canBeMissingDB = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
                    _canBeMissingDB.Add("TORLEVOJournal", false);
                    _canBeMissingDB.Add("LORMEZASystemJournal", false);
                }
                return _canBeMissingDB;
            }
        }

        /// <summary>
        /// Returns true when msg contains any listed database name, ignoring case, and marks the
        /// first name found as missing. The value is set just before returning, so the key
        /// enumeration does not continue after the dictionary changes.
        /// </summary>
        internal static bool messageHasMissing(string msg)
        {
            foreach (var kvp in allowedMissing.Keys)
            {
                if (msg.IndexOf(kvp, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    allowedMissing[kvp] = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unknown names return false, because TryGetValue leaves val false on a miss.
        /// </summary>
        internal static bool DbIsMissing(string dbname)
        {
            bool val = false;
            allowedMissing.TryGetValue(dbname, out val);
            return val;
        }

        /// <summary>
        /// Rebuilds ForeignKeys from two sources. The first is the constraints read with
        /// ForeignKeyConstraintsCommandText. The second is the primary keys of persistent base
        /// classes stored in another location, which become keys on this type's columns of the same
        /// name. Database keys whose foreign type cannot be resolved are dropped, and every failure
        /// is swallowed, either marking a listed database missing or going to the trace when error
        /// tracing is on.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        internal void BuildForeignKeyConstraints()
        {
            DbConnection conn = null;
            DbDataAdapter dataAdapter = null;

            // Once the database has been marked missing, later calls return at once and leave
            // ForeignKeys unchanged.
            if (DbIsMissing(DatabaseName)) return;

            try
            {
                // ForeignKeys is cleared before the query, so a failure before the final AddRange
                // calls leaves it empty.
                ForeignKeys.Clear();
                DataTable fkTable = ForeignKeyTable.Clone();
                try
                {
                    if (Transaction.Current != null)
                    {
                        var tm = PersistenceServiceObject.GetTransactionManager(Transaction.Current.TransactionInformation.LocalIdentifier);
                        if (tm != null)
                        {
                            conn = tm.Connection;
                        }
                    }

                    if (conn == null)
                    {
                        conn = _dbProviderFactory.CreateConnection();
                        conn.ConnectionString = _classInfo.ConnectionString;
                        conn.Open();
                    }

                    dataAdapter = _dbProviderFactory.CreateDataAdapter();
                    dataAdapter.SelectCommand = _dbProviderFactory.CreateCommand();
                    dataAdapter.SelectCommand.CommandText = this.ForeignKeyConstraintsCommandText;
                    dataAdapter.SelectCommand.Connection = conn;
                    dataAdapter.Fill(fkTable);
                }
                finally
                {
                    if (Transaction.Current == null && conn != null)
                    {
                        conn.Close();
                        conn.Dispose();
                    }
                    if (dataAdapter != null)
                    {
                        dataAdapter.Dispose();
                    }
                }

                // Foreign Keys defined in the database for the object being processed.   However, these only capture foreign keys defined on the DB -
                // not those defined by partition grouping.
                List<ForeignKey> definedFKs = fkTable.Rows.Cast<DataRow>().Select(dr =>
                {
                    // Every column is cast straight to string, so each result row needs non-NULL
                    // values in all six columns. A DBNull raises an exception that the outer catch
                    // absorbs, ending the whole load.
                    return new ForeignKey() 
                    { 
                        ForeignColumn = (string)dr["Referenced_Column_Name"], 
                        LocalColumn = (string)dr["Local_Column_Name"], 
                        ForeignTable = (string)dr["Referenced_Table_Name"], 
                        LocalTable = (string)dr["Local_Table_Name"],
                        ForeignSchema = (string)dr["Referenced_Schema_Name"],
                        LocalSchema = (string)dr["Local_Schema_Name"],
                        LocalType = this._classInfo.ObjectType,
                        ForeignConnectionString = this._classInfo.ConnectionString
                    };
                }).ToList();

                // Foreign Keys in other DB's declared as part of partitions
                Type objectType = this._classInfo.ObjectType.BaseType;
                // The walk starts at the direct base type and stops at DataServiceObject, so the
                // type's own class info is not included. Each persistent base class stored in a
                // different location contributes its primary keys.
                List<ForeignKey> derivedFKs = new List<ForeignKey>();
                while (objectType.Equals(typeof(DataServiceObject)) == false)
                {

                    if (objectType.GetCustomAttributes(typeof(PersistentClassAttribute), false).Length > 0)
                    {
                        ClassInfoHolder derivedCIH = DataServiceEngine.Instance.GetClassInfo(objectType);
                        if (ClassInfoHolder.IsSameDataStorageLocation(this._classInfo, derivedCIH) == false)
                        {
                            foreach (PersistentPropertyAttribute prop in derivedCIH.ProperyMap.Values.Where(c => c.PrimaryKey == true))
                            {
                                ForeignKey derivedFK = new ForeignKey();
                                derivedFK.LocalColumn = prop.SourceColumn;
                                derivedFK.ForeignColumn = prop.SourceColumn;
                                derivedFK.LocalType = this._classInfo.ObjectType;
                                derivedFK.ForeignType = derivedCIH.ObjectType;
                                derivedFK.LocalTable = this._classInfo.SyncTable;
                                derivedFK.ForeignTable = derivedCIH.SyncTable;
                                derivedFK.LocalSchema = this._classInfo.SchemaName;
                                derivedFK.ForeignSchema = derivedCIH.SchemaName;
                                // First() throws when no property of this type maps to the base
                                // key's column, and the outer catch then ends the whole load.
                                derivedFK.LocalProperty = _classInfo.ProperyMap.Values.Where(c => c.SourceColumn.Equals(prop.SourceColumn)).First().PropertyName;
                                derivedFK.ForeignProperty = prop.PropertyName;
                                derivedFK.ForeignConnectionString = derivedCIH.ConnectionString;
                                // A derived key is added only when neither list already holds a
                                // key for this type on the same local column. A database
                                // constraint therefore takes precedence, and each column gets at
                                // most one derived key.
                                if (derivedFKs.Where(c => c.LocalType != null && c.LocalType.Equals(this._classInfo.ObjectType) &&
                                                          c.LocalColumn.Equals(derivedFK.LocalColumn)).Count() == 0 &&
                                    definedFKs.Where(c => c.LocalType != null && c.LocalType.Equals(this._classInfo.ObjectType) &&
                                                          c.LocalColumn.Equals(derivedFK.LocalColumn)).Count() == 0)
                                    derivedFKs.Add(derivedFK);
                            }
                        }
                    }
                    objectType = objectType.BaseType;
                }

                // Resolve the foreign type information for all foreign keys in the database.
                foreach (var fk in definedFKs)
                {
                    // Resolution errors are ignored per key. A key that throws stays without a
                    // ForeignType and is filtered out by the check below.
                    try { FixFKLink(fk); }
                    catch (Exception) { }
                }

                ForeignKeys.AddRange(definedFKs.Where(c => c.ForeignType != null));

                // Derived FKs are defined at a class/CIH level and hence should already be linked and resolved.
                ForeignKeys.AddRange(derivedFKs);
            }
            catch (Exception ex)
            {
                //swallow the error if it is a standard error indicating it's a sql server table that is missing.
                if (!messageHasMissing(ex.Message))
                {
                    if (DataServiceEngine.ClassInfoTrace.TraceError)
                        System.Diagnostics.Trace.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// Fills LocalProperty from the column-to-property map. It then searches the registered
        /// class infos for one in the same database as this grammar whose schema and sync table
        /// match the key's foreign side, ignoring case. A match sets ForeignType and, when the
        /// column maps, ForeignProperty; no match leaves ForeignType null and traces the key if
        /// error tracing is on.
        /// </summary>
        internal void FixFKLink(ForeignKey fk)
        {
            var classInfoMap = DataServiceEngine.Instance.ClassInfoMap;

            // Columns are compared with ==, so their case must match exactly, unlike the
            // case-insensitive database, schema and table comparison below.
            var localProp = _classInfo.ProperyMap.Values.FirstOrDefault(c => c.SourceColumn == fk.LocalColumn);
            if (localProp != null)
                fk.LocalProperty = localProp.PropertyName;

            var foreignType = classInfoMap.FirstOrDefault(c => (
                string.Compare(c.ProviderGrammar.DatabaseName, this._classInfo.ProviderGrammar.DatabaseName, true) == 0)
                && (string.Compare(c.ProviderGrammar.SchemaName, fk.ForeignSchema, true) == 0)
                && (string.Compare(c.SyncTable, fk.ForeignTable, true) == 0)
            );

            if (foreignType != null)
            {
                fk.ForeignType = foreignType.ObjectType;
                var foreignProp = foreignType.ProperyMap.Values.FirstOrDefault(c => c.SourceColumn == fk.ForeignColumn);
                if (foreignProp != null)
                    fk.ForeignProperty = foreignProp.PropertyName;
            }
            else
            {
                if (DataServiceEngine.ClassInfoTrace.TraceError)
                    System.Diagnostics.Trace.WriteLine(string.Format("Invalid Foreign Key found - could not update type information: {0}", fk.ToString()));
            }
        }


        /// <summary>
        /// Null here means no schema query; subclasses return SQL text for it.
        /// </summary>
        internal virtual string SchemaCommandText
        {
            get
            {
                return null;
            }
        }

        internal virtual string SchemaTypeCommandText
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Strict counterpart of ParseComplexOPathSql, used by ParseOPathSql: every returned
        /// exception is thrown, and parentheses and operators are written as they come. The result
        /// becomes Where, or is ANDed onto an existing Where in parentheses. The finally block then
        /// adds partition responsibility, IN-list, load-balancing and privilege filters in that
        /// order, even for an empty clause or after an exception.
        /// </summary>
        protected internal void BuildWhereClause(CollectionCriteria criteria, DbCommand selectCommand, ref SelectStatement selectStatement)
        {
            string whereClause = criteria.WhereClause;
            int numberOfRequiredArgsForPredicate = 0;
            object[] args = criteria.Arguments;
            try
            {
                if (whereClause == null || whereClause.Length == 0)
                {
                    return;
                }

                StringBuilder selectText = new StringBuilder();

                int currentArgList;
                Regex regEx = new Regex(searchCondRegExStr,
                                        RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                Match predMatch = regEx.Match(whereClause);
                int nextArg = 0;
                while (predMatch.Success)
                {
                    currentArgList = 0;
                    // currentArgList receives this predicate's argument count and advances
                    // nextArg. numberOfRequiredArgsForPredicate is passed as the paramCount
                    // argument, so one counter runs across all predicates of the clause.
                    object nextArgument = (args == null || args.Length == nextArg) ? null : args[nextArg];
                    selectText.Append(predMatch.Groups["negate"].Value);
                    Exception ex = null;

                    if (predMatch.Groups["predicate"].Success)
                    {
                        if (predMatch.Groups["expression"].Success)
                        {
                            ex = ParseExpressionPredicate(predMatch, selectCommand, selectText, nextArgument, ref currentArgList, ref numberOfRequiredArgsForPredicate, selectStatement);
                        }
                        else if (predMatch.Groups["bitWiseExpression"].Success)
                        {
                            ex = ParseBitWiseExpressionPredicate(predMatch, selectCommand, selectText, nextArgument, ref currentArgList, ref numberOfRequiredArgsForPredicate);
                        }
                        else if (predMatch.Groups["like"].Success)
                        {
                            ex = ParseLikePredicate(predMatch, selectCommand, selectText, nextArgument, ref currentArgList, ref numberOfRequiredArgsForPredicate);
                        }
                        else if (predMatch.Groups["between"].Success)
                        {
                            ex = ParseBetweenPredicate(predMatch, selectCommand, selectText, ref currentArgList, ref numberOfRequiredArgsForPredicate, selectStatement);
                        }
                        else if (predMatch.Groups["isnull"].Success)
                        {
                            ex = ParseIsNullPredicate(predMatch, selectCommand, selectText, ref currentArgList, ref numberOfRequiredArgsForPredicate);
                        }
                        else if (predMatch.Groups["openparens"].Success)
                        {
                            selectText.Append(" (");
                        }
                        else if (predMatch.Groups["closeparens"].Success)
                        {
                            selectText.Append(") ");
                        }
                        else if (predMatch.Groups["error"].Success)
                        {
                            //we only come here if error string does not match to any
                            //other possible token strings due to RegEx 
                            string exError = string.Format(CultureInfo.CurrentCulture, LanneDex.CrossFire.Common.DataServiceLayer.Properties.Resources.INVALID_WHERE, whereClause);
                            throw new FormatException(exError);
                        }
                    }

                    if (ex != null)
                    {
                        throw ex;
                    }
                    // Replace is called on the StringBuilder, so COMBINEAND and COMBINEOR are
                    // rewritten everywhere in the accumulated text, not only in the operator just
                    // appended.
                    selectText.Append(predMatch.Groups["logicalOp"].Value).Replace("COMBINEAND", "AND").Replace("COMBINEOR", "OR");

                    predMatch = predMatch.NextMatch();
                    nextArg += currentArgList;

                }

                if (string.IsNullOrEmpty(selectStatement.Where))
                {
                    selectStatement.Where = selectText.ToString();
                }
                else
                    selectStatement.Where += " AND (" + selectText.ToString() + ")";
            }
            finally
            {

                // The InStatement sets are evaluated LAST as part of the predicates.
                if (criteria.CollectionOptions.HasFlag(CollectionOptions.DatabaseContainsPartitionedObjects) || criteria.CollectionOptions.HasFlag(CollectionOptions.FilterOutPartitionedItems))
                {
                    // The partition responsibility filter is added only in a multi-server
                    // environment, and only when the options ask for partitioned filtering.
                    if (ApplicationServerClient.Instance.IsMultiServerEnvironment)
                        this.AppendPartitionResponsiblityFilter(ref selectStatement.Where, criteria.CollectionOptions);
                }
                // The criteria's IN list is used only when its property is mapped on this class.
                // An empty type name is set to this class's table name, which also changes the
                // caller's InStatementInfo. A type name that differs from the table name, compared
                // without case, is ignored.
                if (criteria.InStatementInfo != null && criteria.InStatementInfo.InStatementValues != null &&
                    _classInfo.ProperyMap.ContainsKey(criteria.InStatementInfo.InStatementPropertyName))
                {
                    if (String.IsNullOrEmpty(criteria.InStatementInfo.InStatementType))
                    {
                        criteria.InStatementInfo.InStatementType = _classInfo.DataTable.TableName;
                        this.ApplyInStatement(ref selectStatement.Where, criteria.InStatementInfo);
                    }
                    else if (String.Compare(criteria.InStatementInfo.InStatementType, _classInfo.DataTable.TableName, true) == 0)
                        this.ApplyInStatement(ref selectStatement.Where, criteria.InStatementInfo);
                }

                // now add "Load balancing filter" we need this as the last step as the in statement rules are logic filters.
                if (criteria.LoadBalancer != null && criteria.LoadBalancer.Length > 0)
                {
                    // only should support PKs for now.
                    var lbi = new InStatementInfo()
                    {
                        InStatementType = criteria.TypeFullName,
                        InStatementPropertyName = _classInfo.PrimaryKeys.First(),
                        Operator = default(InStatementInfo.InStatmentOperator),
                        InStatementValues = criteria.LoadBalancer.Select(c => (object)c).ToArray()
                    };
                    // Load-balancing values are matched against the first primary key using the
                    // default operator value. First() throws when the class has no primary keys.
                    this.ApplyInStatement(ref selectStatement.Where, lbi);

                }


                if (!String.IsNullOrEmpty(selectStatement.PreProcessPrivWhere))
                {
                    if (!String.IsNullOrEmpty(selectStatement.Where))
                        selectStatement.Where = "(" + selectStatement.Where + ") AND";
                    selectStatement.Where += " (" + selectStatement.PreProcessPrivWhere + ")";
                }

            }
        }

        /// <summary>
        /// Binds caller arguments by position. Parameter i keeps its existing value when that value
        /// is not null, otherwise takes args[i], and the result passes through DataConverter;
        /// DBNull counts as a value, since only a C# null falls back to the argument. A null
        /// argument throws ArgumentNullException, and the command needs at least as many parameters
        /// as args has items. Join parameters are copied as new parameters added after them.
        /// </summary>
        protected virtual void ProcessArguments(ref DbCommand command, object[] args, DbParameterCollection joinparams = null)
        {
            if (args != null)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] == null)
                    {
                        throw new ArgumentNullException("args", LanneDex.CrossFire.Common.DataServiceLayer.Properties.Resources.NULL_PARAMETER);
                    }

                    object argument = command.Parameters[i].Value != null ? command.Parameters[i].Value : args[i];
                    command.Parameters[i].Value = DataConverter.ConvertToSupportedType(argument);
                }
            }

            if (joinparams != null)
            {
                for (int i = 0; i < joinparams.Count; i++)
                {
                    var ip = command.CreateParameter();
                    ip.DbType = joinparams[i].DbType;
                    ip.Direction = joinparams[i].Direction;
                    ip.ParameterName = joinparams[i].ParameterName;
                    ip.Value = joinparams[i].Value;
                    command.Parameters.Add(ip);
                }
            }
        }

        /// <summary>
        /// Appends each missing primary key, then whichever of Guid and PartitionID the class has
        /// and the list lacks. Keys are checked case-sensitively, while Guid and PartitionID are
        /// compared ignoring case and added in the class's Properties order. For example, [Name]
        /// with key Id and a GUID property becomes [Name, Id, GUID].
        /// </summary>
        protected void AddRequriedColumns(List<string> properties)
        {
            // Make sure that the required columns for materialization are here; 
            // If caller already asked for these fields, they need to be part of the hashset.
            // additionally the order needs to be as requested by the user so that CIL, for example can appropriately map the results.
            for (int j = 0; j < _classInfo.PrimaryKeys.Length; j++)
            {
                if (!properties.Contains(_classInfo.PrimaryKeys[j]))
                    properties.Add(_classInfo.PrimaryKeys[j]);
            }
            var PropPriortyList = new List<string>();
            PropPriortyList.Add("Guid");
            PropPriortyList.Add("PartitionID");
            foreach (string prop in _classInfo.Properties)
            {
                if (PropPriortyList.Contains((prop), StringComparer.InvariantCultureIgnoreCase) && !properties.Contains((prop), StringComparer.InvariantCultureIgnoreCase))
                {
                    properties.Add(prop);
                }
            }
        }

        /// <summary>
        /// Setting this changes only this instance's threshold.
        /// </summary>
        internal int MinimumCollectionSizeToPage
        {
            get
            {
                return _minimumCollectionSizeToPage;
            }
            set
            {
                _minimumCollectionSizeToPage = value;
            }
        }

        /// <summary>
        /// Built on first read from the database, schema and table names joined by underscores,
        /// then cached; for example, Sales, dbo and Orders give Sales_dbo_Orders. Setting an empty
        /// value makes the next read rebuild it.
        /// </summary>
        internal virtual string TableAlias
        {
            get
            {
                if (String.IsNullOrEmpty(_tableAlias))
                {
                    _tableAlias = String.Format("{0}_{1}_{2}", this.DatabaseName, this._classInfo.SchemaName, this._classInfo.Table);
                }
                return _tableAlias;
            }
            set
            {
                _tableAlias = value;
            }
        }

        private string _fullTablePath;
        internal virtual string FullTablePath
        {
            get
            {
                if (String.IsNullOrEmpty(_fullTablePath))
                {
                    _fullTablePath = _classInfo.Table;
                }
                return _fullTablePath;
            }
            set
            {
                _fullTablePath = value;
            }
        }


        private string _fullSyncTablePath;
        internal virtual string FullSyncTablePath
        {
            get
            {
                if (String.IsNullOrEmpty(_fullSyncTablePath))
                {
                    _fullSyncTablePath = _classInfo.SyncTable;
                }
                return _fullSyncTablePath;
            }
            set
            {
                _fullSyncTablePath = value;
            }
        }
        private string _tableAlias = string.Empty;

        /// <summary>
        /// Prefixes the alias with O_, for example O_Sales_dbo_Orders, giving a second name
        /// distinct from TableAlias.
        /// </summary>
        internal virtual string OuterTableAlias
        {
            get
            {
                return "O_" + TableAlias;
            }
        }

        /// <summary>
        /// Set by subclasses; TableAlias, FixFKLink and the missing-database check in
        /// BuildForeignKeyConstraints read it.
        /// </summary>
        protected internal string DatabaseName
        {
            get;
            protected set;
        }

        protected internal string SchemaName
        {
            get;
            protected set;
        }

        /// <summary>
        /// Factory resolved from the class's provider name in the constructor. TableSchema and
        /// BuildForeignKeyConstraints create their connections, adapters and commands from it.
        /// </summary>
        protected System.Data.Common.DbProviderFactory _dbProviderFactory;
        #endregion
    }

    #endregion
}
