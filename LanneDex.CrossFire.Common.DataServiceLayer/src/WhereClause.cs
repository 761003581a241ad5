using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Linq;
using System.Text;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

using System.Diagnostics.CodeAnalysis;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Contains CrossFire where clauses
    /// </summary>
    public class WhereClause
    {
        /// <summary>
        /// Create a where clause.
        /// </summary>
        /// <param name="clauses">Where clause</param>
        /// <param name="args">Where clause arguments</param>
        public WhereClause(string clauses, object[] args)
        {
            int index = 0;
            int argsIndex = 0;
            PopulateGroup(clauses, ref index, args, ref argsIndex);
        }


        /// <summary>
        /// Convert type name to the 2.2 syntax format. I.e. "Name1.Name2" to "Name1::Name2.Type[Name2]".
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static string GetTypeFromTableName(string tableName)
        {
            // When the descriptor type is not loaded, names pass through unchanged; otherwise its
            // static method is called by reflection.
            Type type = TypeManager.Instance[DataDescriptorTypeName];
            if (type == null)
            {
                return tableName;
            }
            return (string)type.InvokeMember(MakeClassTypeNameMethod, BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, type, new object[] { tableName });
        }

        /// <summary>
        /// Normalize TNames and PrimaryObjectTypes to include fully qualified names
        /// </summary>
        /// <param name="clause">The Clause</param>
        /// <returns>The fixed Clause</returns>
        public static string FixClause(string clause)
        {
            // With no descriptor type loaded the clause is returned as given.
            Type type = TypeManager.Instance[DataDescriptorTypeName];
            if (type == null)
            {
                return clause;
            }
            return (string)type.InvokeMember(FixClauseMethod, BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, type, new object[] { clause });
        }


        /// <summary>
        /// Table name for the condition
        /// </summary>
        public string TableName
        {
            get { return _fullTableName; }
            set { _fullTableName = value; }
        }

        /// <summary>
        /// Where clause for the condition
        /// </summary>
        public string Clause
        {
            get { return _clause; }
            set { _clause = value; }
        }

        /// <summary>
        /// Arguments for the where clause 
        /// </summary>
        public object[] Args
        {
            get { return _args; }
            set { _args = value; }
        }

        /// <summary>
        /// Sub-groupings
        /// </summary>
        public List<WhereClause> SubGroup
        {
            get { return _subgroup; }
            set { _subgroup = value; }
        }

        /// <summary>
        /// Combine sub-groupings that "belong together"
        /// What this means is that, if the _subgroup has a set of
        /// child groupings that all have the same table name then
        /// we can safely combine them into one grouping
        ///         (TName.Class1.Field[11] = 5 OR TName.Class1.Field[12] = 7) OR (TName.Class1.Field[15] = 11)
        /// Should become
        ///        (TName.Class1.Field[11] = 5 OR TName.Class1.Field[12] = 7 OR TName.Class1.Field[15] = 11)      
        /// </summary>
        public void CombineSubGroupings(string tablename)
        {
            List<string> tnames = new List<string>();

            getTnames(tablename, tnames);
            foreach (string tname in tnames)
            {
                CombineSubGroup(tname);
            }
        }

        private void addTname(string tablename, List<string> tnames, string testname)
        {
            // A table is collected only when the type derived from it equals the requested name;
            // duplicates are skipped by the caller's Contains check.
            if (testname.Equals(GetTypeFromTableName(tablename)))
            {
                tnames.Add(tablename);
            }
        }

        private void getTnames(string tablename, List<string> tnames)
        {
            // A null table name adds a single null entry, so CombineSubGroup runs once with null
            // and merges only through COMBINE operators.
            if (tablename == null)
            {
                tnames.Add(null);
                return;
            }

            if( TableName != null && !tnames.Contains(TableName))
            {
                addTname(TableName, tnames, tablename);
            }
            

            if (_subgroup != null)
            {
                foreach (WhereClause sg in _subgroup)
                {
                    if( sg != null)
                        sg.getTnames(tablename, tnames);
                }
            }
        }

        /// <summary>
        /// Combine sub-groupings that "belong together"
        /// What this means is that, if the _subgroup has a set of
        /// child groupings that all have the same table name then
        /// we can safely combine them into one grouping
        ///         (TName.Class1.Field[11] = 5 OR TName.Class1.Field[12] = 7) OR (TName.Class1.Field[15] = 11)
        /// Should become
        ///        (TName.Class1.Field[11] = 5 OR TName.Class1.Field[12] = 7 OR TName.Class1.Field[15] = 11)      
        /// </summary>
        public void CombineSubGroup(string tablename)
        {
            if (_subgroup == null)
            {
                return;
            }

            // merge the subgrouping

            foreach (WhereClause sg in _subgroup)
            {
                sg.CombineSubGroup(tablename);

                // check to see if we can convert the sub group
                sg.ConvertSingleSub();
            }
            // Two adjacent leaves merge only when they name the same table (ignoring case) and the
            // second uses a COMBINE operator or the table equals the requested one; i steps back
            // after a merge so the merged leaf is compared with its new neighbour.
            for (int i = 0; i < SubGroup.Count - 1; i++)
            {
                if (_subgroup[i]._fullTableName != null &&
                    _subgroup[i + 1]._fullTableName != null &&
                    _subgroup[i]._fullTableName.Equals(_subgroup[i + 1]._fullTableName, StringComparison.InvariantCultureIgnoreCase) && 
                    ( _subgroup[i+1].CombineOperand || _subgroup[i]._fullTableName.Equals(tablename)) )
                {
                    _subgroup[i]._clause = _subgroup[i]._clause + " " + _subgroup[i + 1].OperandString + " " + _subgroup[i + 1].Clause;
                    // The merged argument array keeps the left leaf's arguments first, matching
                    // the order of '?' in the joined clause text; for 2 and 1 arguments the result
                    // holds 3.
                    object[] newargs = new object[_subgroup[i].ArgLength + _subgroup[i + 1].ArgLength];
                    if (_subgroup[i].ArgLength > 0)
                    {
                        _subgroup[i]._args.CopyTo(newargs, 0);
                    }
                    if (_subgroup[i + 1].ArgLength > 0)
                    {
                        _subgroup[i + 1]._args.CopyTo(newargs, _subgroup[i].ArgLength);
                    }
                    _subgroup[i]._args = newargs;
                    _subgroup.RemoveAt(i + 1);
                    // count down as we will have to check the new group combination
                    --i; 
                }
            }

            // check to see if we can convert the sub group
            ConvertSingleSub();

        }

        private int ArgLength
        {
            get
            {
                if (_args == null)
                {
                    return 0;
                }
                else
                {
                    return _args.Length;
                }
            }

        }

        private static bool OperandCanConvertSingle(logicalOperator lo)
        {
            return ( lo != logicalOperator.AND_NOT_IN && lo != logicalOperator.NOT_IN && lo != logicalOperator.OR_NOT_IN);
        }
        /// <summary>
        /// Check if we have a group with a single sub-group.
        /// If so, push the single group up as we can save on parenthesis that way
        /// </summary>
        private void ConvertSingleSub()
        {
            // Groups whose operator is a NOT_IN form keep their parentheses, because lifting the
            // child would lose the grouping that the NOT_IN applies to.
            if (_subgroup != null && _subgroup.Count == 1 && OperandCanConvertSingle(_operand))
            {
                WhereClause sg = _subgroup[0];

                if (sg._subgroup != null)
                {
                    // just make the single sub group this level subgroup
                    // if the operator is not NONE, then keep it
                    _subgroup = sg._subgroup;
                    // The parent keeps its own operator unless the lifted child had one, and
                    // recursion repeats until no single-child chain is left.
                    if (sg._operand != logicalOperator.NONE)
                    {
                        _operand = sg._operand;
                    }
                    ConvertSingleSub();
                    return;

                }
                // A single leaf child is folded in with parentheses kept around its text, so its
                // operators still bind together once joined to siblings.
                _clause = "(" + sg._clause + ")";
                _args = sg._args;
                _applyToRetrieval = sg._applyToRetrieval;
                _primaryObjectType = sg._primaryObjectType;
                _fullTableName = sg._fullTableName;
                _subgroup = null;
            }
        }

        /// <summary>
        /// A flag used to set that a subtree is completely covering all filter arguments and
        /// is to be applied.
        /// </summary>
        public bool ApplyToRetrieval
        {
            get { return _applyToRetrieval; }
            set { _applyToRetrieval = value; }
        }

        ///<summary>
        /// Operand of the condition
        /// </summary>
        public logicalOperator Operand
        {
            get { return _operand; }
            set { _operand = value; }
        }

        /// <summary>
        /// See if the operand requires us to combine our subgroup
        /// </summary>
        public bool CombineOperand { get { return ( _operand == logicalOperator.COMBINEOR || _operand == logicalOperator.COMBINEAND);}}

        /// <summary>
        /// The name of the primary object (extracted from @TName)
        /// </summary>
        public string PrimaryObjectType { get { return _primaryObjectType; } set { _primaryObjectType = value; } }

        /// <summary>
        /// The name of the operand for this where clause.
        /// This does not include a trailing space.
        /// </summary>
        public string OperandString
        {
            get
            {
                return GetOperandString(_operand);
            }
        }

        /// <summary>
        /// Get a string respresentation of the operand
        /// </summary>
        /// <param name="operand"></param>
        /// <param name="fordebug">2nd parameter, if true gives a more unique string for combine</param>
        public static string GetOperandString(logicalOperator operand, bool fordebug = false)
        {
            if (fordebug)
            {
                switch (operand)
                {
                    case logicalOperator.COMBINEAND:
                        return "COMBINEAND";
                    case logicalOperator.COMBINEOR:
                        return "COMBINEOR";
                }
              
            }
            // COMBINE operators render as plain AND or OR in SQL text; only the debug form keeps
            // them distinct.
            switch (operand)
            {
                case logicalOperator.AND:
                case logicalOperator.COMBINEAND:
                    return "AND";
                case logicalOperator.OR:
                case logicalOperator.COMBINEOR:
                    return "OR";
                case logicalOperator.NOT_IN:
                    return "NOT_IN";
                case logicalOperator.AND_NOT_IN:
                    return "AND_NOT_IN";
                case logicalOperator.OR_NOT_IN:
                    return "OR_NOT_IN";
                default:
                    return "";
            }
        }

        // look through a Where Clause for spcified child table condition
        // and return just that, given the original Where Clauses
        /// <summary>
        /// Get Child Table
        /// </summary>
        public void ChildTableCriteria(ref string clause, ref object[] args, string typeName)
        {
            StringBuilder resultClause = new StringBuilder();
            List<object> resultArgs = new List<object>();

            if (args != null)
            {
                foreach (object o in args)
                {
                    resultArgs.Add(o);
                }
            }
            if (clause != null)
            {
                resultClause.Append(clause);
            }

            // Earlier text means this item needs its operator as a joiner; the first piece has
            // none, so the clause never starts with a dangling operator.
            string operand = "";
            if (resultClause.Length > 0)
            {
                operand = OperandString;
            }
            if (_subgroup == null)
            {
                // if we have no child groupings
                if (_fullTableName == null)
                {
                    // just ignore it
                    return;
                }

                // Only an exact, case-sensitive table name match is kept; leaves for other tables
                // are dropped without any text or arguments.
                if (_fullTableName.CompareTo(typeName) == 0)
                {
                    if (_args != null)
                    {
                        foreach (object o in _args)
                        {
                            resultArgs.Add(o);
                        }
                    }
                    resultClause.AppendFormat(CultureInfo.InvariantCulture, " {0} {1}", operand, _clause);
                }
            }
            else // we have child groupings (group rooted by parenthesis)
            {
                object[] vargs = null;
                string childClause = null;
                foreach (WhereClause v in _subgroup)
                {
                    v.ChildTableCriteria(ref childClause, ref vargs, typeName);
                }

                if (childClause != null)
                {
                    // A subgroup is kept only when some child matched, and its text is wrapped in
                    // parentheses to keep the children's grouping.
                    resultClause.AppendFormat(CultureInfo.InvariantCulture, " {0} ( {1} ) ", operand, childClause);
                }

                if (vargs != null)
                {
                    foreach (object o in vargs)
                    {
                        resultArgs.Add(o);
                    }
                }
            }

            // clause and args are left unchanged when nothing was gathered, so a caller's null
            // input stays null.
            if (resultClause.Length > 0)
            {
                clause = resultClause.ToString();
            }
            if (resultArgs.Count > 0)
            {
                args = resultArgs.ToArray();
            }
        }

        // For use locally by TM2

        /// <summary>
        /// Is Journal Inner Join
        /// </summary>
        public bool IsJournalInnerJoin
        {
            get
            {
                // Matches a journal leaf whose only condition is PrimaryObjectType <> ? with an
                // empty string argument; Clause and Args must then be non-null.
                return TableName != null && TableName.ToLower(CultureInfo.InvariantCulture).Contains("journal") &&
                        Clause.Contains("PrimaryObjectType <> ?") &&
                        Args.Length == 1 &&
                        (string)Args[0] == "";
            }
        }

        private bool OrOperand
        {
            get { return (Operand == logicalOperator.OR || Operand == logicalOperator.OR_NOT_IN); }
        }

        private bool AndOperand
        {
            get { return (Operand == logicalOperator.AND || Operand == logicalOperator.AND_NOT_IN); }
        }

        /// <summary>
        /// Fix operator precedence (CF-6725)
        /// </summary>
        public void FixOperatorPrecedence()
        {
            if (_subgroup == null)
            {
                return;
            }

            foreach (WhereClause wclause in _subgroup)
            {
                // Children are fixed first so that each level regroups already-correct subtrees.
                wclause.FixOperatorPrecedence();
            }

            WhereClause current, prev;
            bool redo = true;
            while (redo)
            {
                redo = false;

                for (int curindex = 1; curindex < _subgroup.Count; curindex++)
                {
                    current = _subgroup[curindex];
                    prev = _subgroup[curindex - 1];
                    // An OR followed by an AND is regrouped so the AND binds tighter: the OR item
                    // and the following run of AND items become one new group carrying the OR
                    // operator.
                    if (prev.OrOperand && current.AndOperand)
                    {
                        int i = curindex;
                        WhereClause wc = new WhereClause();
                        wc.Operand = prev.Operand;
                        wc._subgroup = new List<WhereClause>();
                        wc._subgroup.Add(prev);
                        // The OR moves onto the new group, so the first member inside it gets NONE
                        // and does not repeat the operator.
                        prev.Operand = logicalOperator.NONE;
                        wc._subgroup.Add(current);
                        int nextindex = curindex + 1;
                        while( nextindex < _subgroup.Count && _subgroup[nextindex].AndOperand)
                        {
                            wc._subgroup.Add(_subgroup[nextindex++]);
                        }
                        _subgroup[curindex - 1] = wc;
                        // Items after the AND run stay in place; the scan restarts because the new
                        // group may create another OR-then-AND pair.
                        _subgroup.RemoveRange(curindex, nextindex - curindex);
                        redo = true;

                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public WhereClause()
        {
        }

        /// <summary>
        /// Build a readable representation of the clause with its arguments filled in.
        /// </summary>
        /// <returns>The clause text</returns>
        public override string ToString()
        {
            StringBuilder clauseText = new StringBuilder(GetOperandString(_operand, true));
            if (_clause != null)
            {

                StringBuilder tmpClause = new StringBuilder(_clause);
                // remove ? and replace with local parameters since they are no longer valid in the text
                if (_args != null)
                {
                    foreach (object obj in _args)
                    {
                        // Each Replace swaps every remaining '?', so the first argument fills all
                        // placeholders; this text is for display only.
                        tmpClause.Replace("?", obj.ToString());
                    }
                }
                clauseText.Append( tmpClause.ToString() + " ");
            }
            else if (_subgroup != null)
            {
               
                clauseText.Append("(");
               
                foreach (WhereClause sg in _subgroup)
                {
                    clauseText.Append(sg.ToString() + " ");
                }

                clauseText.Append(")");
            }
            return clauseText.ToString();
        }

        /// <summary>
        /// Populate subgrouping
        /// </summary>
        /// <param name="clauses"></param>
        /// <param name="index"></param>
        /// <param name="args"></param>
        protected void PopulateGroup(string clauses, ref int index, object[] args, ref int argsIndex)
        {
            _subgroup = new List<WhereClause>(3);
            WhereClause newGroup;
            Regex regex = new Regex(searchCondRegExStr, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            string logOperand = "";


            // Each pass consumes one match from the current index, so a nested group advances the
            // shared index and the caller resumes after its closing parenthesis.
            while (index < clauses.Length)
            {
                Match match = regex.Match(clauses.Substring(index));
                newGroup = null;
                // The error alternative matches any remaining text, so whatever no other form
                // accepts reaches the ErrorString branch and raises a FormatException instead of
                // looping forever.
                if (match.Groups[PredicateString].Success)
                {
                    index = index + match.Length;
                    if (match.Groups[LogicalString].Success)
                    {
                        logOperand = match.Groups[LogicalString].Value;
                    }
                    if (match.Groups[OpenParenString].Success)
                    {
                        newGroup = new WhereClause();
                        newGroup.PopulateGroup(clauses, ref index, args, ref argsIndex);
                    }
                    else if (match.Groups[CloseParenString].Success)
                    {
                        // A closing parenthesis ends this nested group; at the top level it simply
                        // stops parsing, so unbalanced closing parentheses end the clause early
                        // without an error.
                        return;
                    }
                    else if (match.Groups[ErrorString].Success)
                    {                        
                        string errMsg = string.Format(CultureInfo.CurrentCulture, Properties.Resources.INVALID_WHERE, clauses);
                        throw new FormatException(errMsg);
                    }
                    else
                    {
                        newGroup = new WhereClause(match, args, ref argsIndex);
                    }
                }
                if (newGroup != null)
                {
                    // The operator read before a predicate belongs to that predicate and is
                    // cleared so that it cannot carry over to the next one; a predicate with no
                    // operator gets NONE.
                    newGroup.setOperand(logOperand);
                    logOperand = "";
                    _subgroup.Add(newGroup);
                }
            }
        }

        /// <summary>
        /// Set the operator.
        /// </summary>
        /// <param name="op"></param>
        protected void setOperand(string op)
        {
            _operand = LogOperator(op);
        }


        /// <summary>
        /// Covert operator string to logical operator
        /// </summary>
        /// <param name="op"></param>
        /// <returns></returns>
        public static logicalOperator LogOperator(string op)
        {
            
            // Matching ignores case; any unknown text, including the empty string for a missing
            // operator, yields NONE.
            switch (op.ToLower(CultureInfo.InvariantCulture))
            {
                case "and":
                    return logicalOperator.AND;
                case "combineand":
                    return logicalOperator.COMBINEAND;
                case "or":
                    return logicalOperator.OR;
                case "combineor":
                    return logicalOperator.COMBINEOR;
                
                case "and_not_in":
                    return logicalOperator.AND_NOT_IN;
                case "or_not_in":
                    return logicalOperator.OR_NOT_IN;
                case "not_in":
                    return logicalOperator.NOT_IN;
                default:
                    return logicalOperator.NONE;
            }
        }

        /// <summary>
        /// Contructor for a WhereClause
        /// </summary>
        /// <param name="clause"></param>
        protected WhereClause(Match clause, object[] args, ref int argsIndex)
        {
            // Structure is:
            //      { TableName } "." { className } . { fieldname } { operator } { value }
            
            int count, x;
            if (clause.Groups["negate"].Success)
            {
                _clause = "NOT ";
            }
            // With no type prefix both groups are empty and the table name becomes ".", which
            // still takes part in table comparisons.
            _fullTableName = clause.Groups[TypeNameString].Value + "." + clause.Groups[ClassString].Value;
            // A right-hand column must name the same type and class as the left-hand one, because
            // each leaf records only one table name.
            if ((clause.Groups[RTypeNameString].Success && string.Compare(clause.Groups[RTypeNameString].Value, clause.Groups[TypeNameString].Value, StringComparison.OrdinalIgnoreCase) != 0) ||
                (clause.Groups[RClassString].Success && string.Compare(clause.Groups[RClassString].Value, clause.Groups[ClassString].Value, StringComparison.OrdinalIgnoreCase) != 0))
            {
                string errMsg = string.Format(CultureInfo.CurrentCulture, Properties.Resources.INVALID_WHERE, "classes not equal");
                throw new FormatException(errMsg);
            }
            this._clause += clause.Groups[PredicateString].Value;
            _subgroup = null;
            count = 0;
            // Each '?' outside a quoted literal takes the next argument in order from the shared
            // args array, so args must hold at least as many values as the whole text has
            // placeholders, or indexing throws.
            x = this._clause.IndexOf('?', 0);
            while (x >= 0)
            {
                if (this._clause.Take(x).Count((ch) => ch == '\'') % 2 == 0)
                    ++count;
                x = this._clause.IndexOf('?', x + 1);
            }
            if (count > 0)
            {
                _args = new object[count];
                for (int i = 0; i < count; ++i)
                {
                    _args[i] = args[argsIndex + i];
                }
            }
            argsIndex += count;
        }

        /// <summary>
        /// Logical operands for ANDed and ORed clauses
        /// </summary>
        public enum logicalOperator
        {
            /// <summary>
            /// logical AND operator
            /// </summary>
            AND,
            /// <summary>
            /// logical OR operator
            /// </summary>
            OR,
            /// <summary>
            /// no operator
            /// </summary>
            NONE,
            /// <summary>
            /// combine logical AND operator
            /// </summary>
            COMBINEAND,
            /// <summary>
            /// test if not in list logical AND operator
            /// </summary>
            NOT_IN,
            /// <summary>
            /// test if not in list logical AND operator
            /// </summary>
            AND_NOT_IN,
            /// <summary>
            /// test if not in list logical OR operator
            /// </summary>
            OR_NOT_IN,
            /// <summary>
            /// combine logical OR operator
            /// </summary>
            COMBINEOR,
        };

        private string _fullTableName;
        private string _clause;
        private object[] _args;
        private bool _applyToRetrieval;
        private List<WhereClause> _subgroup;
        private string _primaryObjectType;
        private logicalOperator _operand = logicalOperator.NONE;

        /// Define a where clause for a specific object that should be run agains DB
        /// expressionRegExStr looks for the pattern leftExpression operator righExpression
        /// Where the leftExpression are columns and the rightexpression are value
        /// i.e ProgramName != "Global"
        /// we need to find if we get ProgramName != ? then swe should use TName.ObjectClass1.ProgramName[?]
        /// </summary>

        /// <summary>
        /// Regex string for class reference
        /// </summary>
        protected const string classRefRegExStr = @"(?<classRef>\s*(?<lval>((?<typename>[\w.]+)\." +
                                                    @"(?<class>\w+[\*]*)\.(?<property>\w+)(?<subExp>\[[^\]]+\]))" +
                                                    @"|((?<class>\w+[\*]*)(?<subExp>\[[^\]]+\])))\s*)";

        /// <summary>
        /// Regex string for expression
        /// </summary>
        protected const string expressionRegExStr = @"(?<expression>\s*(?<lval>((?<typename>[\w.]+)\." +
                                                    @"(?<class>\w+[\*]*)\.)?(?<property>\w+)" +
                                                    @"(\/\/(?<xmlClause>[\w\/]+))?)" +
                                                    @"(?<exprOp>\s*(=|>|<|<\s*>|!\s*=|>\s*=|<\s*=|!\s*>|!\s*<)\s*)" +
                                                    @"(?<rval>(?<numeric>-?[\d]+)|(?<literal>'[^'\r\n]*')|" +
                                                    @"(?<parameter>\?)|" +
                                                    @"((?<rtypename>[\w.]+)\.(?<rclass>\w+[\*]*)\.(?<rproperty>\w+)" +
                                                    @"(\/\/(?<xmlClause2>[\w\/]+))?))\s*)";

        private const string expressionBitWiseRegExStr = @"(?<bitWiseExpression>\s*(?<lval>((?<typename>[\w.]+)" +
                                                            @"\.(?<class>\w+[\*]*)\.)?(?<property>\w+)" +
                                                            @"(\/\/(?<xmlClause>[\w\/]+))?)" +
                                                            @"(?<exprOp>\s*(\&)\s*)" +
                                                            @"(?<rval>(?<numeric>-?[\d]+)|(?<literal>'[^'\r\n]*')|" +
                                                            @"(?<parameter>\?)|" +
                                                            @"(((?<class>\w+)\.)?(?<exprproperty>\w+)" +
                                                            @"(\/\/(?<xmlClause2>[\w\/]+))?))" +
                                                            @"(?<resExprOp>\s*(=|>|<|<\s*>|!\s*=|>\s*=|<\s*=|!\s*>|!\s*<)\s*)" +
                                                            @"(?<resExprVal>(?<numeric>-?[\d]+)|(?<literal>'[^'\r\n]*')|" +
                                                            @"(?<parameter>\?)|" +
                                                            @"(((?<class>\w+)\.)?(?<resproperty>\w+)" +
                                                            @"(\/\/(?<xmlClause3>[\w\/]+))?))\s*)";


        /// <summary>
        /// Regex string for LIKE comparison
        /// </summary>
        protected const string likeRegExStr = @"(?<like>\s*(?<lval>((?<typename>[\w.]+)\.(?<class>\w+[\*]*)\.)?" +
                                                @"(?<property>\w+)" +
                                                @"(\/\/(?<xmlClause>[\w\/]+))?)" +
                                                @"(?<likeOp>\s+(NOT\s+)?LIKE\s+)" +
                                                @"(?<pattern>(?<parameter>\?)|(?<literal>'[^'\r\n]*'))" +
                                                @"\s*)";


        /// <summary>
        /// Regex string for BETWEEN comparison
        /// </summary>
        protected const string betweenRegExStr = @"(?<between>\s*(?<lval>((?<typename>[\w.]+)\.(?<class>\w+[\*]*)\.)?" +
                                                 @"(?<property>\w+)" +
                                                 @"(\/\/(?<xmlClause>[\w\/]+))?)" +
                                                 @"(?<betweenOp>\s+(NOT\s+)?BETWEEN\s+)" +
                                                 @"(?<beginExp>(?<numeric>-?[\d]+)|(?<literal>'[^'\r\n]*')|" +
                                                 @"(?<parameter>\?))" +
                                                 @"(?<andOp>\s+AND\s+)" +
                                                 @"(?<endExp>(?<numeric>-?[\d]+)|(?<literal>'[^'\r\n]*')|" +
                                                 @"(?<parameter>\?))\s*)";

        /// <summary>
        /// Regex string for when the left expression is NULL
        /// </summary>
        protected const string isNullRegExStr = @"(?<isnull>\s*(?<lval>((?<typename>[\w.]+)\.(?<class>\w+[\*]*)\.)?" +
                                                @"(?<property>\w+)" +
                                                @"(\/\/(?<xmlClause>[\w\/]+))?)" +
                                                @"(?<nullOp>\s+IS\s+(NOT\s+)?NULL\s?)\s*)";

        /// <summary>
        /// Regex string for error situation
        /// </summary>
        protected const string errorRegExStr = @"(?<error>.+\s*)";

        /// <summary>
        /// Regex string for left and right parenthesis
        /// </summary>
        protected const string parenRegExStr = @"(?<openparens>\s*\(\s*)|(?<closeparens>\s*\)\s*)";

        /// <summary>
        /// Regex string for predicate loaded with different supported expressions
        /// </summary>
        protected const string predicateRegExStr = @"(?<predicate>" + classRefRegExStr + @"|" +
                                                   expressionRegExStr + @"|" +
                                                   expressionBitWiseRegExStr + @"|" +
                                                   likeRegExStr + @"|" +
                                                   betweenRegExStr + @"|" +
                                                   isNullRegExStr + @"|" +
                                                   parenRegExStr + @"|" +
                                                   errorRegExStr + @")";

        /// <summary>
        /// Regex string for search condition consiting of different expressions with AND/OR comparison operators
        /// </summary>
        protected const string searchCondRegExStr = @"\s*(?<logicalOp>\bAND_NOT_IN\b|\bOR_NOT_IN\b|\bNOT_IN\b|\bAND\b|" +
                                                    @"\bOR\b|\bCOMBINEAND\b|\bCOMBINEOR\b)?\s*" +
                                                    @"((?<negate>\bNOT\b)?\s*" +
                                                    predicateRegExStr + @")";

        private const string LogicalString = "logicalOp";
        private const string OpenParenString = "openparens";
        private const string CloseParenString = "closeparens";
        private const string TypeNameString = "typename";
        private const string RTypeNameString = "rtypename";
        private const string ClassString = "class";
        private const string RClassString = "rclass";
        private const string PredicateString = "predicate";
        private const string ErrorString = "error";
        private const string DataDescriptorTypeName = "LanneDex.CrossFire.Common.Shared.DataDescriptor";
        private const string MakeClassTypeNameMethod = "MakeClassTypeName";
        private const string FixClauseMethod = "FixClause";
    }

}
